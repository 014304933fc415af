/*
 * Rebuilds the encoding option controls of the main form each time a different output format is
 * chosen in format_combo. formatchanged first blanks the stored option strings, copies the chosen
 * format's text into Output_format, re-enables every option control and unchecks both check boxes.
 * A switch on the selected index, from 0 to 15, then clears and refills the lists that format
 * offers, disables some controls and leaves some lists as they were. Each branch selects the first
 * video and audio codec when those lists hold entries. Last, Video_codec_Changed and
 * acodec_changed_commit are called directly, so codec handling runs on the rebuilt lists.
 */
#region Using Directives
using System;
using System.Drawing;
using System.Windows.Forms;
#endregion

namespace Renderer
{
    public partial class MainFrm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Reads neither sender nor e and takes everything it needs from format_combo, so it can
        /// also be called directly with null arguments. It works in three steps that depend on
        /// their order: reset the option strings and control states, rebuild the lists for the
        /// chosen index, and then run the two codec handlers on whatever the lists now hold.
        /// Reversing the first two steps would let the reset undo the disabling that the audio-only
        /// and animated branches do.
        /// </summary>
        private void formatchanged(object sender, EventArgs e)
        {
            // Every stored option string, including inputFile and outputFile, is set to an empty
            // string before anything else runs. Because the codec handlers are only called at the
            // very end, anything they write into these fields starts from empty values rather than
            // from values left over by the previous format.
            inputFile = "";
            outputFile = "";
            Videobitrate = "";
            format = "";
            framerate = "";
            size = "";
            videoCodec = "";
            audioCodec = "";
            aspect = "";
            audioFrequency = "";
            audioBitrate = "";
            audioRequired = "";
            videoRequired = "";
            audioChannel = "";
            videoFrame = "";
            aq = "";
            vtag = "";
            g = "";
            cropbottom = "";
            cropTop = "";
            target = "";
            deinterlace = "";
            mv = "";
            async = "";
            maxrate = "";
            qmin = "";
            qmax = "";
            bufsize = "";
            mbd = "";
            bf = "";
            flags = "";
            trellis = "";
            aic = "";
            cmp = "";
            // This is the last field reset. A new option field has to get its own reset line in
            // this block, or the value it held for the previous format would survive the format
            // change and reach the codec handlers.
            subcmp = "";
            // Needs an item to be selected. When SelectedIndex is -1, SelectedItem is null and
            // ToString throws a NullReferenceException.
            Output_format.Text = format_combo.SelectedItem.ToString();
            // Every list and the bitrate and size boxes are re-enabled before the switch because
            // the audio-only cases disable the video lists and case 10 disables the audio lists.
            // Without this, picking one of those formats and then a video format would leave the
            // lists greyed out. The cases count on starting from this all-enabled state and only
            // turn off what their format cannot use.
            Vcodec_Combo.Enabled = true;
            Acodec_combo.Enabled = true;
            Audio_Combo.Enabled = true;
            Frequency_Combo.Enabled = true;
            Frame_combo.Enabled = true;
            Aspect_combo.Enabled = true;
            Channel_Combo.Enabled = true;
            Bit_combo.Enabled = true;
            Size_Combo.Enabled = true;
            // Only the Enabled state of Bit_rate, SizeW and SizeH is restored here. Nothing in
            // this method changes their contents, so values typed in for the previous format stay
            // in place when the format changes.
            Bit_rate.Enabled = true;
            SizeW.Enabled = true;
            SizeH.Enabled = true;
            // If either box was checked, setting Checked to false raises its CheckedChanged event
            // at this point. Any handler attached to those events therefore runs before the
            // switch, while the lists still hold the entries of the previous format.
            checkBox1.Checked = false;
            checkBox2.Checked = false;
            // Only indexes 0 to 15 have a branch. Any other index matches no case, so the lists
            // keep their old entries and stay enabled, and the codec handlers below still run on
            // them. An index of -1 never gets this far, because SelectedItem.ToString() has
            // already thrown.
            switch (format_combo.SelectedIndex)
            {
                // This index has the widest setup: all nine lists are cleared and refilled, so no
                // list keeps an entry from the previous format, and every control stays enabled.
                case 0:
                    // Clear is needed because AddRange appends. Without it, choosing this format
                    // twice in a row would double every list, and the same holds for the clears in
                    // each later branch.
                    Vcodec_Combo.Items.Clear();
                    Acodec_combo.Items.Clear();
                    Audio_Combo.Items.Clear();
                    Frequency_Combo.Items.Clear();
                    Frame_combo.Items.Clear();
                    Aspect_combo.Items.Clear();
                    Channel_Combo.Items.Clear();
                    Bit_combo.Items.Clear();
                    Size_Combo.Items.Clear();
                    // The order of these 16 entries matters, because the selection step at the end
                    // of the branch picks index 0. Here that is DV Digital, so that codec is the
                    // starting choice for this format.
                    Vcodec_Combo.Items.AddRange(new object[] {
			        "DV Digital",
			        "FFV1",
			        "Flash Video",
			        "H.263",
			        "H.264/AVC",
			        "Huff YUV",
			        "M-JPEG",
			        "MPEG-1",
			        "MPEG-2",
			        "MPEG-4",
			        "MS-MPEG4-V1",
			        "MS-MPEG4-V2",
			        "RAW",
			        "XVID",
			        "WMV7",
			        "WMV8"});
                    // This list holds 207 entries. It starts with 64, 75, 85, 96 and 128, then
                    // runs from 144 upward in steps of 48 up to 9744 (144 + 48 × 200 = 9744, which
                    // gives 201 values), and ends with 29040. The same list is added again in
                    // cases 1, 10, 11, 12, 13, 14 and 15, so a change to it has to be copied into
                    // each of those branches.
                    Bit_combo.Items.AddRange(new object[] {
			        "64",
			        "75",
			        "85",
			        "96",
			        "128",
			        "144",
			        "160",
			        "192",
			        "240",
			        "288",
			        "336",
			        "384",
			        "432",
			        "480",
			        "528",
			        "576",
			        "624",
			        "672",
			        "720",
			        "768",
			        "816",
			        "864",
			        "912",
			        "960",
			        "1008",
			        "1056",
			        "1104",
			        "1152",
			        "1200",
			        "1248",
			        "1296",
			        "1344",
			        "1392",
			        "1440",
			        "1488",
			        "1536",
			        "1584",
			        "1632",
			        "1680",
			        "1728",
			        "1776",
			        "1824",
			        "1872",
			        "1920",
			        "1968",
			        "2016",
			        "2064",
			        "2112",
			        "2160",
			        "2208",
			        "2256",
			        "2304",
			        "2352",
			        "2400",
			        "2448",
			        "2496",
			        "2544",
			        "2592",
			        "2640",
			        "2688",
			        "2736",
			        "2784",
			        "2832",
			        "2880",
			        "2928",
			        "2976",
			        "3024",
			        "3072",
			        "3120",
			        "3168",
			        "3216",
			        "3264",
			        "3312",
			        "3360",
			        "3408",
			        "3456",
			        "3504",
			        "3552",
			        "3600",
			        "3648",
			        "3696",
			        "3744",
			        "3792",
			        "3840",
			        "3888",
			        "3936",
			        "3984",
			        "4032",
			        "4080",
			        "4128",
			        "4176",
			        "4224",
			        "4272",
			        "4320",
			        "4368",
			        "4416",
			        "4464",
			        "4512",
			        "4560",
			        "4608",
			        "4656",
			        "4704",
			        "4752",
			        "4800",
			        "4848",
			        "4896",
			        "4944",
			        "4992",
			        "5040",
			        "5088",
			        "5136",
			        "5184",
			        "5232",
			        "5280",
			        "5328",
			        "5376",
			        "5424",
			        "5472",
			        "5520",
			        "5568",
			        "5616",
			        "5664",
			        "5712",
			        "5760",
			        "5808",
			        "5856",
			        "5904",
			        "5952",
			        "6000",
			        "6048",
			        "6096",
			        "6144",
			        "6192",
			        "6240",
			        "6288",
			        "6336",
			        "6384",
			        "6432",
			        "6480",
			        "6528",
			        "6576",
			        "6624",
			        "6672",
			        "6720",
			        "6768",
			        "6816",
			        "6864",
			        "6912",
			        "6960",
			        "7008",
			        "7056",
			        "7104",
			        "7152",
			        "7200",
			        "7248",
			        "7296",
			        "7344",
			        "7392",
			        "7440",
			        "7488",
			        "7536",
			        "7584",
			        "7632",
			        "7680",
			        "7728",
			        "7776",
			        "7824",
			        "7872",
			        "7920",
                    "7968",
                    "8016",
                    "8064",
                    "8112",
                    "8160",
                    "8208",
                    "8256",
                    "8304",
                    "8352",
                    "8400",
                    "8448",
                    "8496",
                    "8544",
                    "8592",
                    "8640",
                    "8688",
                    "8736",
                    "8784",
                    "8832",
                    "8880",
                    "8928",
                    "8976",
                    "9024",
                    "9072",
                    "9120",
                    "9168",
                    "9216",
                    "9264",
                    "9312",
                    "9360",
                    "9408",
                    "9456",
                    "9504",
                    "9552",
                    "9600",
                    "9648",
                    "9696",
			        "9744",
			        "29040"});
                    // There are eight audio codecs, with AAC LC at index 0. AAC LC is therefore
                    // the codec that the default selection below picks for this format.
                    Acodec_combo.Items.AddRange(new object[] {
                    "AAC LC",
			        "AC3",
			        "ADPCM IMA WAV",
			        "ADPCM MICROSOFT",
			        "MP2",
			        "MP3",
			        "WMAV2",
                    "wav(pcm 16 little -endian)"});

                    // Default sits at index 0, ahead of the numeric ratios. No SelectedIndex is
                    // set on this list, so the branch picks none of its entries.
                    Aspect_combo.Items.AddRange(new object[] {
			        "Default",
			        "1:1",
			        "3:2",
			        "4:3",
			        "5:4",
			        "11:9",
			        "12:5",
			        "16:9"});
                    // The 13 frame rates are not in ascending order. For example, 15 comes before
                    // 7.25, so a position in this list does not tell whether a rate is higher or
                    // lower than its neighbours.
                    Frame_combo.Items.AddRange(new object[] {
			        "5.994",
			        "15",
			        "7.25",
			        "10",
			        "11.958",
			        "12.5",
			        "14.985",
			        "23.976",
			        "25",
			        "29.97",
			        "30",
			        "50",
			        "60"});
                    // Each entry except Same Size is written as width x height. The 14 entries
                    // here match the size lists of cases 1, 10, 12, 13, 14 and 15, but not the
                    // 13-entry list of case 11.
                    Size_Combo.Items.AddRange(new object[] {
			        "Same Size",
			        "320x240",
			        "560x304",
			        "608x336",
			        "624x352",
			        "640x480",
			        "704x480",
			        "704x576",
	                "720x480",
			        "720x576",
			        "768x576",
			        "960x528",
			        "960x720",
			        "1280x720"});
                    // These are nine sample rates from 8000 to 48000. The list is cleared above,
                    // so any sample rate list that a narrower format left behind is replaced in
                    // full.
                    Frequency_Combo.Items.AddRange(new object[] {
			        "8000",
			        "11025",
			        "12000",
			        "16000",
			        "22050",
			        "24000",
			        "32000",
			        "44100",
			        "48000"});
                    // Only mono and stereo are offered here. Cases 1, 2, 4 and 6 add "6" as a
                    // third entry.
                    Channel_Combo.Items.AddRange(new object[] {
			        "1",
                    "2"});
                    // These are eight bitrate values. As with the other non-codec lists, no entry
                    // is selected here, so the user has to pick one.
                    Audio_Combo.Items.AddRange(new object[] {
			            "32",
			            "48",
			            "76",
			            "64",
			            "96",
			            "113",
			            "128",
                        "160"});

                    // The count check guards the SelectedIndex assignment, because setting
                    // SelectedIndex to 0 on an empty ComboBox throws ArgumentOutOfRangeException.
                    // When the index does change, the combo raises SelectedIndexChanged.
                    if (Vcodec_Combo.Items.Count != 0)
                        Vcodec_Combo.SelectedIndex = 0;
                    if (Acodec_combo.Items.Count != 0)
                        Acodec_combo.SelectedIndex = 0;
                   // Leaving here means all nine lists hold this format's entries, and control
                   // continues to the codec handler calls after the switch.
                   break;
                // This branch clears and refills the same nine lists as case 0, but with a
                // different set of video and audio codecs, a third channel entry and a lower first
                // audio bitrate.
                case 1://avi
                    Vcodec_Combo.Items.Clear();
                    Acodec_combo.Items.Clear();
                    Audio_Combo.Items.Clear();
                    Frequency_Combo.Items.Clear();
                    Frame_combo.Items.Clear();
                    Size_Combo.Items.Clear();
                    Bit_combo.Items.Clear();
                    Aspect_combo.Items.Clear();
                    Channel_Combo.Items.Clear();

                    // These are the same 207 bitrate entries as in case 0.
                    Bit_combo.Items.AddRange(new object[] {
			        "64",
			        "75",
			        "85",
			        "96",
			        "128",
			        "144",
			        "160",
			        "192",
			        "240",
			        "288",
			        "336",
			        "384",
			        "432",
			        "480",
			        "528",
			        "576",
			        "624",
			        "672",
			        "720",
			        "768",
			        "816",
			        "864",
			        "912",
			        "960",
			        "1008",
			        "1056",
			        "1104",
			        "1152",
			        "1200",
			        "1248",
			        "1296",
			        "1344",
			        "1392",
			        "1440",
			        "1488",
			        "1536",
			        "1584",
			        "1632",
			        "1680",
			        "1728",
			        "1776",
			        "1824",
			        "1872",
			        "1920",
			        "1968",
			        "2016",
			        "2064",
			        "2112",
			        "2160",
			        "2208",
			        "2256",
			        "2304",
			        "2352",
			        "2400",
			        "2448",
			        "2496",
			        "2544",
			        "2592",
			        "2640",
			        "2688",
			        "2736",
			        "2784",
			        "2832",
			        "2880",
			        "2928",
			        "2976",
			        "3024",
			        "3072",
			        "3120",
			        "3168",
			        "3216",
			        "3264",
			        "3312",
			        "3360",
			        "3408",
			        "3456",
			        "3504",
			        "3552",
			        "3600",
			        "3648",
			        "3696",
			        "3744",
			        "3792",
			        "3840",
			        "3888",
			        "3936",
			        "3984",
			        "4032",
			        "4080",
			        "4128",
			        "4176",
			        "4224",
			        "4272",
			        "4320",
			        "4368",
			        "4416",
			        "4464",
			        "4512",
			        "4560",
			        "4608",
			        "4656",
			        "4704",
			        "4752",
			        "4800",
			        "4848",
			        "4896",
			        "4944",
			        "4992",
			        "5040",
			        "5088",
			        "5136",
			        "5184",
			        "5232",
			        "5280",
			        "5328",
			        "5376",
			        "5424",
			        "5472",
			        "5520",
			        "5568",
			        "5616",
			        "5664",
			        "5712",
			        "5760",
			        "5808",
			        "5856",
			        "5904",
			        "5952",
			        "6000",
			        "6048",
			        "6096",
			        "6144",
			        "6192",
			        "6240",
			        "6288",
			        "6336",
			        "6384",
			        "6432",
			        "6480",
			        "6528",
			        "6576",
			        "6624",
			        "6672",
			        "6720",
			        "6768",
			        "6816",
			        "6864",
			        "6912",
			        "6960",
			        "7008",
			        "7056",
			        "7104",
			        "7152",
			        "7200",
			        "7248",
			        "7296",
			        "7344",
			        "7392",
			        "7440",
			        "7488",
			        "7536",
			        "7584",
			        "7632",
			        "7680",
			        "7728",
			        "7776",
			        "7824",
			        "7872",
			        "7920",
                    "7968",
                    "8016",
                    "8064",
                    "8112",
                    "8160",
                    "8208",
                    "8256",
                    "8304",
                    "8352",
                    "8400",
                    "8448",
                    "8496",
                    "8544",
                    "8592",
                    "8640",
                    "8688",
                    "8736",
                    "8784",
                    "8832",
                    "8880",
                    "8928",
                    "8976",
                    "9024",
                    "9072",
                    "9120",
                    "9168",
                    "9216",
                    "9264",
                    "9312",
                    "9360",
                    "9408",
                    "9456",
                    "9504",
                    "9552",
                    "9600",
                    "9648",
                    "9696",
			        "9744",
			        "29040"});
                    // These are the same 14 size entries as in case 0, so a given index gives the
                    // same size in both formats.
                    Size_Combo.Items.AddRange(new object[] {
			        "Same Size",
			        "320x240",
			        "560x304",
			        "608x336",
			        "624x352",
			        "640x480",
			        "704x480",
			        "704x576",
			        "720x480",
			        "720x576",
			        "768x576",
			        "960x528",
			        "960x720",
			        "1280x720"});
                    
                    // There are 14 codecs. Sorenson and targa are included, while RAW,
                    // MS-MPEG4-V1, WMV7 and WMV8 from case 0 are not. DV Digital is still at index
                    // 0, so the default video codec is the same as in case 0.
                    Vcodec_Combo.Items.AddRange(new object[] {
			        "DV Digital",
			        "FFV1",
			        "Sorenson",
			        "Flash Video",
			        "H.263",
			        "H.264/AVC",
			        "Huff YUV",
			        "M-JPEG",
			        "MPEG-1",
			        "MPEG-2",
			        "MPEG-4",
			        "MS-MPEG4-V2",
                    "targa",
			        "XVID"});
                    // There are seven audio codecs, including Alac and a pair of PCM entries that
                    // differ only in byte order. AAC LC is at index 0 and becomes the default.
                    Acodec_combo.Items.AddRange(new object[] {
                    "AAC LC",
			        "WMAV2",
                    "Alac",
			        "MP2",
			        "MP3",
			        "wav(pcm 16 little -endian)",
			        "wav(pcm 16 big -endian)"});
                    Aspect_combo.Items.AddRange(new object[] {
			        "Default",
			        "1:1",
			        "3:2",
			        "4:3",
			        "5:4",
			        "11:9",
			        "12:5",
			        "16:9"});
                    Frame_combo.Items.AddRange(new object[] {
			        "5.994",
			        "15",
			        "7.25",
			        "10",
			        "11.958",
			        "12.5",
			        "14.985",
			        "23.976",
			        "25",
			        "29.97",
			        "30",
			        "50",
			        "60"});
                    Frequency_Combo.Items.AddRange(new object[] {
			        "8000",
			        "11025",
			        "12000",
			        "16000",
			        "22050",
			        "24000",
			        "32000",
			        "44100",
			        "48000"});
                    // This list adds "6" to the usual "1" and "2", giving three channel choices.
                    Channel_Combo.Items.AddRange(new object[] {
			        "1",
                    "2",
                    "6"});
                    // This list starts at 24, so it has nine entries against the eight of case 0.
                    // The later entries follow the same order as in case 0.
                    Audio_Combo.Items.AddRange(new object[] {
                        "24",
			            "32",
			            "48",
			            "76",
			            "64",
			            "96",
			            "113",
			            "128",
                        "160"});

                    // The two selections are made before the switch ends. That way, the handler
                    // calls after the switch see a selected codec and not an index of -1.
                    if (Vcodec_Combo.Items.Count != 0)
                        Vcodec_Combo.SelectedIndex = 0;
                    if (Acodec_combo.Items.Count != 0)
                        Acodec_combo.SelectedIndex = 0;
                    break;
                // Size_Combo and Bit_combo are cleared here but never refilled, so both lists end
                // up empty, even though the reset before the switch left them enabled.
                case 2://flv
                    Vcodec_Combo.Items.Clear();
                    Acodec_combo.Items.Clear();
                    Audio_Combo.Items.Clear();
                    Frequency_Combo.Items.Clear();
                    Frame_combo.Items.Clear();
                    Size_Combo.Items.Clear();
                    Bit_combo.Items.Clear();
                    Aspect_combo.Items.Clear();
                    Channel_Combo.Items.Clear();
                    // This list has only two codecs, with H.264/AVC first, so H.264/AVC becomes
                    // the default video codec for this format.
                    Vcodec_Combo.Items.AddRange(new object[] {
			        "H.264/AVC",
			        "Flash Video"});
                    // Three audio codecs are offered here, and AAC LC at index 0 is the default.
                    Acodec_combo.Items.AddRange(new object[] {
			        "AAC LC",
			        "MP2",
			        "MP3"});
                    Aspect_combo.Items.AddRange(new object[] {
			        "Default",
			        "1:1",
			        "3:2",
			        "4:3",
			        "5:4",
			        "11:9",
			        "12:5",
			        "16:9"});
                    Frame_combo.Items.AddRange(new object[] {
			        "5.994",
			        "15",
			        "7.25",
			        "10",
			        "11.958",
			        "12.5",
			        "14.985",
			        "23.976",
			        "25",
			        "29.97",
			        "30",
			        "50",
			        "60"});
                    Frequency_Combo.Items.AddRange(new object[] {
			        "8000",
			        "11025",
			        "12000",
			        "16000",
			        "22050",
			        "24000",
			        "32000",
			        "44100",
			        "48000"});
                    // As in case 1, "6" is offered as a third channel entry.
                    Channel_Combo.Items.AddRange(new object[] {
			        "1",
                    "2",
                    "6"});
                    Audio_Combo.Items.AddRange(new object[] {
                        "24",
			            "32",
			            "48",
			            "76",
			            "64",
			            "96",
			            "113",
			            "128",
                        "160"});

                    if (Vcodec_Combo.Items.Count != 0)
                        Vcodec_Combo.SelectedIndex = 0;
                    if (Acodec_combo.Items.Count != 0)
                        Acodec_combo.SelectedIndex = 0;
                    break;
                // This branch follows the pattern of case 2: Size_Combo and Bit_combo are cleared
                // and left empty. The video codecs are limited to MPEG-1 and MPEG-2, so MPEG-1 is
                // the default.
                case 3:
                    Vcodec_Combo.Items.Clear();
                    Acodec_combo.Items.Clear();
                    Audio_Combo.Items.Clear();
                    Frequency_Combo.Items.Clear();
                    Frame_combo.Items.Clear();
                    Size_Combo.Items.Clear();
                    Bit_combo.Items.Clear();
                    Aspect_combo.Items.Clear();
                    Channel_Combo.Items.Clear();
                    Vcodec_Combo.Items.AddRange(new object[] {
			        "MPEG-1",
			        "MPEG-2"});
                    Acodec_combo.Items.AddRange(new object[] {
			        "AAC LC",
			        "MP2",
			        "MP3"});
                    Aspect_combo.Items.AddRange(new object[] {
			        "Default",
			        "1:1",
			        "3:2",
			        "4:3",
			        "5:4",
			        "11:9",
			        "12:5",
			        "16:9"});
                    // Only four frame rates are offered here: 23.976, 25, 29.97 and 30.
                    Frame_combo.Items.AddRange(new object[] {
			        "23.976",
			        "25",
			        "29.97",
                    "30"});
                    Frequency_Combo.Items.AddRange(new object[] {
			        "8000",
			        "11025",
			        "12000",
			        "16000",
			        "22050",
			        "24000",
			        "32000",
			        "44100",
			        "48000"});
                    // Unlike case 2, only mono and stereo are offered here.
                    Channel_Combo.Items.AddRange(new object[] {
			        "1",
                    "2"});
                    Audio_Combo.Items.AddRange(new object[] {
                        "24",
			            "32",
			            "48",
			            "76",
			            "64",
			            "96",
			            "113",
			            "128",
                        "160"});

                    if (Vcodec_Combo.Items.Count != 0)
                        Vcodec_Combo.SelectedIndex = 0;
                    if (Acodec_combo.Items.Count != 0)
                        Acodec_combo.SelectedIndex = 0;
                    break;
                // Size_Combo and Bit_combo are neither cleared nor refilled in this branch, so
                // they keep what the previous format left. For example, coming from case 0 they
                // still hold 14 sizes and 207 bitrates, while coming from case 3 both are empty.
                case 4://svcd
                    Vcodec_Combo.Items.Clear();
                    Acodec_combo.Items.Clear();
                    Audio_Combo.Items.Clear();
                    Frequency_Combo.Items.Clear();
                    Frame_combo.Items.Clear();
                    Aspect_combo.Items.Clear();
                    Channel_Combo.Items.Clear();
                    Vcodec_Combo.Items.AddRange(new object[] {
			        "MPEG-1",
			        "MPEG-2"});
                    // MP2 is listed first here, so it becomes the default audio codec, not AAC LC
                    // as in cases 0 to 3.
                    Acodec_combo.Items.AddRange(new object[] {
			        "MP2",
			        "MP3"});
                   
                    Aspect_combo.Items.AddRange(new object[] {
			        "Default",
			        "1:1",
			        "3:2",
			        "4:3",
			        "5:4",
			        "11:9",
			        "12:5",
			        "16:9"});
                    // Only two frame rates are offered, 25 and 29.97.
                    Frame_combo.Items.AddRange(new object[] {
			        "25",
			        "29.97"});
                    // A single sample rate is offered. No SelectedIndex is set for this list, so
                    // even this one entry starts out unselected.
                    Frequency_Combo.Items.AddRange(new object[] {
			        "48000"});
                    Channel_Combo.Items.AddRange(new object[] {
			        "1",
                    "2",
                    "6"});
                    Audio_Combo.Items.AddRange(new object[] {
                        "24",
			            "32",
			            "48",
			            "76",
			            "64",
			            "96",
			            "113",
			            "128",
                        "160"});

                    if (Vcodec_Combo.Items.Count != 0)
                        Vcodec_Combo.SelectedIndex = 0;
                    if (Acodec_combo.Items.Count != 0)
                        Acodec_combo.SelectedIndex = 0;
                    break;
                // This branch clears all nine lists but refills only seven of them. Size_Combo and
                // Bit_combo end up empty, as in cases 2 and 3.
                case 5:
                    Vcodec_Combo.Items.Clear();
                    Acodec_combo.Items.Clear();
                    Audio_Combo.Items.Clear();
                    Frequency_Combo.Items.Clear();
                    Frame_combo.Items.Clear();
                    Size_Combo.Items.Clear();
                    Bit_combo.Items.Clear();
                    Aspect_combo.Items.Clear();
                    Channel_Combo.Items.Clear();
                    // Five codecs are offered, with MS-MPEG4-V1 as the default. These labels use a
                    // space, as in WMV 7, while cases 0 and 12 write WMV7, so any code that
                    // compares the selected text has to match the exact spelling of this list.
                    Vcodec_Combo.Items.AddRange(new object[] {
			        "MS-MPEG4-V1",
			        "MS-MPEG4-V2",
			        "WMV 7",
			        "WMV 8",
                    "WMV 9"});
                    // Five audio codecs are offered, with ADPCM IMA WAV first, so it becomes the
                    // default. The WMAV labels are also written with a space.
                    Acodec_combo.Items.AddRange(new object[] {
			        "ADPCM IMA WAV",
			        "ADPCM MICROSOFT",
			        "MP3",
			        "WMAV 2",
			        "WMAV 3"});
                    Aspect_combo.Items.AddRange(new object[] {
			        "Default",
			        "1:1",
			        "3:2",
			        "4:3",
			        "5:4",
			        "11:9",
			        "12:5",
			        "16:9"});
                    Frame_combo.Items.AddRange(new object[] {
			        "25",
			        "29.97"});
                    Frequency_Combo.Items.AddRange(new object[] {
			        "44100",
			        "48000"});
                    // Stereo is the only channel entry offered here.
                    Channel_Combo.Items.AddRange(new object[] {
			        "2"});
                    // This list has ten entries, running from 48 up to 440, and differs from the
                    // audio bitrate lists of the other video formats.
                    Audio_Combo.Items.AddRange(new object[] {
                         "48",
			            "80",
			            "64",
			            "96",
			            "128",
			            "160",
			            "192",
			            "256",
			            "384",
			            "440"});

                    if (Vcodec_Combo.Items.Count != 0)
                        Vcodec_Combo.SelectedIndex = 0;
                    if (Acodec_combo.Items.Count != 0)
                        Acodec_combo.SelectedIndex = 0;
                    break;
                // This is the first audio-only branch. The video controls are disabled rather than
                // cleared, so they still show the previous format's entries while greyed out. Only
                // the audio lists are rebuilt.
                case 6://ac3
                    // Vcodec_Combo keeps its old items. The count check below and the one after
                    // the switch therefore still see them, so its index is reset to 0 and
                    // Video_codec_Changed still runs whenever the earlier format had filled this
                    // list.
                    Vcodec_Combo.Enabled = false;
                    Acodec_combo.Items.Clear();
                    Audio_Combo.Items.Clear();
                    Frequency_Combo.Items.Clear();
                    Frame_combo.Enabled = false;
                    Bit_rate.Enabled = false;
                    Size_Combo.Enabled = false;
                    Bit_combo.Enabled = false;
                    SizeW.Enabled = false;
                    SizeH.Enabled = false;
                    Aspect_combo.Enabled = false;
                    Channel_Combo.Items.Clear();
                    // A single codec entry, which the index-0 selection below picks, so the user
                    // has no other choice.
                    Acodec_combo.Items.AddRange(new object[] {
			        "ac3"});
                    // Four sample rates are offered, from 22050 to 48000.
                    Frequency_Combo.Items.AddRange(new object[] {
			        "22050",
			        "24000",
			        "44100",
			        "48000"});
                    Channel_Combo.Items.AddRange(new object[] {
			        "1",
                    "2",
                    "6"});
                    // There are 13 bitrates, from 48 to 448. The trailing comma after the last
                    // entry is allowed in a C# array initializer and adds no extra item.
                    Audio_Combo.Items.AddRange(new object[] {
			            "48",
			            "56",
			            "64",
			            "96",
			            "112",
			            "128",
			            "160",
			            "192",
			            "224",
			            "256",
			            "320",
			            "384",
			            "448",});
                    // Here the check looks at the old, disabled video list. If the earlier format
                    // left entries in it, its selection jumps back to that list's first entry.
                    if (Vcodec_Combo.Items.Count != 0)
                        Vcodec_Combo.SelectedIndex = 0;
                    if (Acodec_combo.Items.Count != 0)
                        Acodec_combo.SelectedIndex = 0;
                    break;
                // This branch works like case 6, except the only audio codec is mp2 and the audio
                // lists differ. Vcodec_Combo is again disabled but keeps its old entries.
                case 7://mp2
                    Vcodec_Combo.Enabled = false;
                    Acodec_combo.Items.Clear();
                    Audio_Combo.Items.Clear();
                    Frequency_Combo.Items.Clear();
                    Frame_combo.Enabled = false;
                    Bit_combo.Enabled = false;
                    Bit_rate.Enabled = false;
                    Bit_rate.Enabled = false;
                    Size_Combo.Enabled = false;
                    SizeW.Enabled = false;
                    SizeH.Enabled = false;
                    Aspect_combo.Enabled = false;
                    Channel_Combo.Items.Clear();
                    Acodec_combo.Items.AddRange(new object[] {
			        "mp2"});
                    // Six sample rates are offered, from 16000 to 48000.
                    Frequency_Combo.Items.AddRange(new object[] {
			        "16000",
			        "22050",
			        "24000",
                    "32000",
			        "44100",
			        "48000",});
                    Channel_Combo.Items.AddRange(new object[] {
			        "1",
                    "2"});
                    // Twelve bitrates are offered, from 32 to 320. Case 8 uses the same list.
                    Audio_Combo.Items.AddRange(new object[] {
			            "32",
			            "48",
			            "56",
			            "64",
			            "96",
			            "112",
			            "128",
			            "160",
			            "192",
			            "224",
			            "256",
			            "320"});
                    if (Vcodec_Combo.Items.Count != 0)
                        Vcodec_Combo.SelectedIndex = 0;
                    if (Acodec_combo.Items.Count != 0)
                        Acodec_combo.SelectedIndex = 0;
                    break;
                // This audio-only branch works like cases 6 and 7. The only codec is mp3, and all
                // nine sample rates of the video formats are offered.
                case 8:
                    Vcodec_Combo.Enabled = false;
                    Acodec_combo.Items.Clear();
                    Audio_Combo.Items.Clear();
                    Frequency_Combo.Items.Clear();
                    Frame_combo.Enabled = false;
                    Bit_combo.Enabled = false;
                    Bit_rate.Enabled = false;
                    SizeW.Enabled = false;
                    SizeH.Enabled = false;
                    Bit_rate.Enabled = false;
                    Size_Combo.Enabled = false;
                    Aspect_combo.Enabled = false;
                    Channel_Combo.Items.Clear();
                    // This single entry becomes the selected audio codec through the index-0
                    // assignment below.
                    Acodec_combo.Items.AddRange(new object[] {
			        "mp3"});
                    Frequency_Combo.Items.AddRange(new object[] {
			        "8000",
			        "11025",
			        "12000",
			        "16000",
			        "22050",
			        "24000",
			        "32000",
			        "44100",
			        "48000",});
                    Channel_Combo.Items.AddRange(new object[] {
			        "1",
                    "2"});
                    Audio_Combo.Items.AddRange(new object[] {
			            "32",
			            "48",
			            "56",
			            "64",
			            "96",
			            "112",
			            "128",
			            "160",
			            "192",
			            "224",
			            "256",
			            "320"});
                    if (Vcodec_Combo.Items.Count != 0)
                        Vcodec_Combo.SelectedIndex = 0;
                    if (Acodec_combo.Items.Count != 0)
                        Acodec_combo.SelectedIndex = 0;
                    break;
                // This audio-only branch offers four codecs instead of one.
                case 9://wav
                    Vcodec_Combo.Enabled = false;
                    Acodec_combo.Items.Clear();
                    Audio_Combo.Items.Clear();
                    Frequency_Combo.Items.Clear();
                    Frame_combo.Enabled = false;
                    Bit_combo.Enabled = false;
                    Bit_rate.Enabled = false;
                    Aspect_combo.Enabled = false;
                    Channel_Combo.Items.Clear();
                    // Unlike cases 6 to 8, this branch disables neither SizeW nor SizeH, so they
                    // stay enabled after the reset before the switch.
                    Size_Combo.Enabled = false;
                    // Four codecs are offered, and the little-endian PCM entry at index 0 becomes
                    // the default.
                    Acodec_combo.Items.AddRange(new object[] {
			        "wav(pcm 16 little -endian)",
			        "wav(pcm u8)",
			        "ADCM IMA",
			        "ADCM Microsoft"});
                    Frequency_Combo.Items.AddRange(new object[] {
			        "8000",
			        "11025",
			        "22050",
			        "44100"});
                    Channel_Combo.Items.AddRange(new object[] {
			        "1",
			        "2"});
                    // The bitrate list has a single entry, 352, which stays unselected.
                    Audio_Combo.Items.AddRange(new object[] {
			            "352"});
                    if (Vcodec_Combo.Items.Count != 0)
                        Vcodec_Combo.SelectedIndex = 0;
                    if (Acodec_combo.Items.Count != 0)
                        Acodec_combo.SelectedIndex = 0;
                    break;
                // This branch mirrors the audio-only cases. The video lists are rebuilt, while the
                // audio controls are disabled without being cleared.
                case 10: //gif
                    Vcodec_Combo.Items.Clear();
                    // Acodec_combo keeps the previous format's codecs. The index-0 assignment
                    // below resets that old list, and acodec_changed_commit still runs after the
                    // switch whenever the old list had entries.
                    Acodec_combo.Enabled = false;
                    Frequency_Combo.Enabled = false;
                    Frame_combo.Items.Clear();
                    Audio_Combo.Enabled = false;
                    Aspect_combo.Items.Clear();
                    Channel_Combo.Enabled = false;
                    Bit_combo.Items.Clear();
                    Size_Combo.Items.Clear();
                      // These are the same 207 bitrate entries as in case 0.
                      Bit_combo.Items.AddRange(new object[] {
			        "64",
			        "75",
			        "85",
			        "96",
			        "128",
			        "144",
			        "160",
			        "192",
			        "240",
			        "288",
			        "336",
			        "384",
			        "432",
			        "480",
			        "528",
			        "576",
			        "624",
			        "672",
			        "720",
			        "768",
			        "816",
			        "864",
			        "912",
			        "960",
			        "1008",
			        "1056",
			        "1104",
			        "1152",
			        "1200",
			        "1248",
			        "1296",
			        "1344",
			        "1392",
			        "1440",
			        "1488",
			        "1536",
			        "1584",
			        "1632",
			        "1680",
			        "1728",
			        "1776",
			        "1824",
			        "1872",
			        "1920",
			        "1968",
			        "2016",
			        "2064",
			        "2112",
			        "2160",
			        "2208",
			        "2256",
			        "2304",
			        "2352",
			        "2400",
			        "2448",
			        "2496",
			        "2544",
			        "2592",
			        "2640",
			        "2688",
			        "2736",
			        "2784",
			        "2832",
			        "2880",
			        "2928",
			        "2976",
			        "3024",
			        "3072",
			        "3120",
			        "3168",
			        "3216",
			        "3264",
			        "3312",
			        "3360",
			        "3408",
			        "3456",
			        "3504",
			        "3552",
			        "3600",
			        "3648",
			        "3696",
			        "3744",
			        "3792",
			        "3840",
			        "3888",
			        "3936",
			        "3984",
			        "4032",
			        "4080",
			        "4128",
			        "4176",
			        "4224",
			        "4272",
			        "4320",
			        "4368",
			        "4416",
			        "4464",
			        "4512",
			        "4560",
			        "4608",
			        "4656",
			        "4704",
			        "4752",
			        "4800",
			        "4848",
			        "4896",
			        "4944",
			        "4992",
			        "5040",
			        "5088",
			        "5136",
			        "5184",
			        "5232",
			        "5280",
			        "5328",
			        "5376",
			        "5424",
			        "5472",
			        "5520",
			        "5568",
			        "5616",
			        "5664",
			        "5712",
			        "5760",
			        "5808",
			        "5856",
			        "5904",
			        "5952",
			        "6000",
			        "6048",
			        "6096",
			        "6144",
			        "6192",
			        "6240",
			        "6288",
			        "6336",
			        "6384",
			        "6432",
			        "6480",
			        "6528",
			        "6576",
			        "6624",
			        "6672",
			        "6720",
			        "6768",
			        "6816",
			        "6864",
			        "6912",
			        "6960",
			        "7008",
			        "7056",
			        "7104",
			        "7152",
			        "7200",
			        "7248",
			        "7296",
			        "7344",
			        "7392",
			        "7440",
			        "7488",
			        "7536",
			        "7584",
			        "7632",
			        "7680",
			        "7728",
			        "7776",
			        "7824",
			        "7872",
			        "7920",
                    "7968",
                    "8016",
                    "8064",
                    "8112",
                    "8160",
                    "8208",
                    "8256",
                    "8304",
                    "8352",
                    "8400",
                    "8448",
                    "8496",
                    "8544",
                    "8592",
                    "8640",
                    "8688",
                    "8736",
                    "8784",
                    "8832",
                    "8880",
                    "8928",
                    "8976",
                    "9024",
                    "9072",
                    "9120",
                    "9168",
                    "9216",
                    "9264",
                    "9312",
                    "9360",
                    "9408",
                    "9456",
                    "9504",
                    "9552",
                    "9600",
                    "9648",
                    "9696",
			        "9744",
			        "29040"});
                    Size_Combo.Items.AddRange(new object[] {
			        "Same Size",
			        "320x240",
			        "560x304",
			        "608x336",
			        "624x352",
			        "640x480",
			        "704x480",
			        "704x576",
			        "720x480",
			        "720x576",
			        "768x576",
			        "960x528",
			        "960x720",
			        "1280x720"});
                    // The only video codec is Animated Gif, so the default selection has nothing
                    // else to pick.
                    Vcodec_Combo.Items.AddRange(new object[] {
			        "Animated Gif"});
                    Aspect_combo.Items.AddRange(new object[] {
			        "Default",
			        "1:1",
			        "3:2",
			        "4:3",
			        "5:4",
			        "11:9",
			        "12:5",
			        "16:9"});
                    Frame_combo.Items.AddRange(new object[] {
			        "23.976",
			        "25",
			        "29.97",
			        "30"});
                    if (Vcodec_Combo.Items.Count != 0)
                        Vcodec_Combo.SelectedIndex = 0;
                    // This check applies to the old, disabled audio list kept from the previous
                    // format.
                    if (Acodec_combo.Items.Count != 0)
                        Acodec_combo.SelectedIndex = 0;
                    break;
                // This branch clears and refills only the video lists and the audio codec list.
                // Audio_Combo, Frequency_Combo and Channel_Combo are not touched, so they keep the
                // previous format's entries and are enabled again by the reset before the switch.
                case 11:
                    Vcodec_Combo.Items.Clear();
                    Acodec_combo.Items.Clear();
                    Frame_combo.Items.Clear();
                    Aspect_combo.Items.Clear();
                    Bit_combo.Items.Clear();
                    Size_Combo.Items.Clear();
                    // These are the same 207 bitrate entries as in case 0.
                    Bit_combo.Items.AddRange(new object[] {
			        "64",
			        "75",
			        "85",
			        "96",
			        "128",
			        "144",
			        "160",
			        "192",
			        "240",
			        "288",
			        "336",
			        "384",
			        "432",
			        "480",
			        "528",
			        "576",
			        "624",
			        "672",
			        "720",
			        "768",
			        "816",
			        "864",
			        "912",
			        "960",
			        "1008",
			        "1056",
			        "1104",
			        "1152",
			        "1200",
			        "1248",
			        "1296",
			        "1344",
			        "1392",
			        "1440",
			        "1488",
			        "1536",
			        "1584",
			        "1632",
			        "1680",
			        "1728",
			        "1776",
			        "1824",
			        "1872",
			        "1920",
			        "1968",
			        "2016",
			        "2064",
			        "2112",
			        "2160",
			        "2208",
			        "2256",
			        "2304",
			        "2352",
			        "2400",
			        "2448",
			        "2496",
			        "2544",
			        "2592",
			        "2640",
			        "2688",
			        "2736",
			        "2784",
			        "2832",
			        "2880",
			        "2928",
			        "2976",
			        "3024",
			        "3072",
			        "3120",
			        "3168",
			        "3216",
			        "3264",
			        "3312",
			        "3360",
			        "3408",
			        "3456",
			        "3504",
			        "3552",
			        "3600",
			        "3648",
			        "3696",
			        "3744",
			        "3792",
			        "3840",
			        "3888",
			        "3936",
			        "3984",
			        "4032",
			        "4080",
			        "4128",
			        "4176",
			        "4224",
			        "4272",
			        "4320",
			        "4368",
			        "4416",
			        "4464",
			        "4512",
			        "4560",
			        "4608",
			        "4656",
			        "4704",
			        "4752",
			        "4800",
			        "4848",
			        "4896",
			        "4944",
			        "4992",
			        "5040",
			        "5088",
			        "5136",
			        "5184",
			        "5232",
			        "5280",
			        "5328",
			        "5376",
			        "5424",
			        "5472",
			        "5520",
			        "5568",
			        "5616",
			        "5664",
			        "5712",
			        "5760",
			        "5808",
			        "5856",
			        "5904",
			        "5952",
			        "6000",
			        "6048",
			        "6096",
			        "6144",
			        "6192",
			        "6240",
			        "6288",
			        "6336",
			        "6384",
			        "6432",
			        "6480",
			        "6528",
			        "6576",
			        "6624",
			        "6672",
			        "6720",
			        "6768",
			        "6816",
			        "6864",
			        "6912",
			        "6960",
			        "7008",
			        "7056",
			        "7104",
			        "7152",
			        "7200",
			        "7248",
			        "7296",
			        "7344",
			        "7392",
			        "7440",
			        "7488",
			        "7536",
			        "7584",
			        "7632",
			        "7680",
			        "7728",
			        "7776",
			        "7824",
			        "7872",
			        "7920",
                    "7968",
                    "8016",
                    "8064",
                    "8112",
                    "8160",
                    "8208",
                    "8256",
                    "8304",
                    "8352",
                    "8400",
                    "8448",
                    "8496",
                    "8544",
                    "8592",
                    "8640",
                    "8688",
                    "8736",
                    "8784",
                    "8832",
                    "8880",
                    "8928",
                    "8976",
                    "9024",
                    "9072",
                    "9120",
                    "9168",
                    "9216",
                    "9264",
                    "9312",
                    "9360",
                    "9408",
                    "9456",
                    "9504",
                    "9552",
                    "9600",
                    "9648",
                    "9696",
			        "9744",
			        "29040"});
                    // This size list has 13 entries because 320x240 is missing. Every later entry
                    // therefore sits one position earlier than in the other formats: for example,
                    // index 1 is 560x304 here, but 320x240 elsewhere.
                    Size_Combo.Items.AddRange(new object[] {
			        "Same Size",
			        "560x304",
			        "608x336",
			        "624x352",
			        "640x480",
			        "704x480",
			        "704x576",
                    "720x480",
			        "720x576",
			        "768x576",
			        "960x528",
			        "960x720",
			        "1280x720"
			        });
                    // Only mp2 and mp3 are offered, so mp2 becomes the default audio codec.
                    Acodec_combo.Items.AddRange(new object[] {
			        "mp2",
			        "mp3"});
                    // Two codecs are offered, and the first one becomes the default.
                    Vcodec_Combo.Items.AddRange(new object[] {
			        "Real Video 1.0",
			        "Real Video 2.0"});
                    Aspect_combo.Items.AddRange(new object[] {
			        "Default",
			        "1:1",
			        "3:2",
			        "4:3",
			        "5:4",
			        "11:9",
			        "12:5",
			        "16:9"});
                    Frame_combo.Items.AddRange(new object[] {
			        "23.976",
			        "25",
			        "29.97",
			        "30"});
                    if (Vcodec_Combo.Items.Count != 0)
                        Vcodec_Combo.SelectedIndex = 0;
                    if (Acodec_combo.Items.Count != 0)
                        Acodec_combo.SelectedIndex = 0;
                    break;
                // This branch fills all nine lists, like case 0.
                case 12://asf
                    Vcodec_Combo.Items.Clear();
                    Acodec_combo.Items.Clear();
                    Audio_Combo.Items.Clear();
                    Frequency_Combo.Items.Clear();
                    Frame_combo.Items.Clear();
                    Aspect_combo.Items.Clear();
                    Channel_Combo.Items.Clear();
                    Bit_combo.Items.Clear();
                    Size_Combo.Items.Clear();
                    // This is the case 0 list with Sorenson added at the end, giving 17 entries.
                    // Because Sorenson is appended, every other codec keeps the same index as in
                    // case 0.
                    Vcodec_Combo.Items.AddRange(new object[] {
			        "DV Digital",
			        "FFV1",
			        "Flash Video",
			        "H.263",
			        "H.264/AVC",
			        "Huff YUV",
			        "M-JPEG",
			        "MPEG-1",
			        "MPEG-2",
			        "MPEG-4",
			        "MS-MPEG4-V1",
			        "MS-MPEG4-V2",
			        "RAW",
			        "XVID",
			        "WMV7",
			        "WMV8",
                    "Sorenson"});
                    // These are the same 207 bitrate entries as in case 0.
                    Bit_combo.Items.AddRange(new object[] {
			        "64",
			        "75",
			        "85",
			        "96",
			        "128",
			        "144",
			        "160",
			        "192",
			        "240",
			        "288",
			        "336",
			        "384",
			        "432",
			        "480",
			        "528",
			        "576",
			        "624",
			        "672",
			        "720",
			        "768",
			        "816",
			        "864",
			        "912",
			        "960",
			        "1008",
			        "1056",
			        "1104",
			        "1152",
			        "1200",
			        "1248",
			        "1296",
			        "1344",
			        "1392",
			        "1440",
			        "1488",
			        "1536",
			        "1584",
			        "1632",
			        "1680",
			        "1728",
			        "1776",
			        "1824",
			        "1872",
			        "1920",
			        "1968",
			        "2016",
			        "2064",
			        "2112",
			        "2160",
			        "2208",
			        "2256",
			        "2304",
			        "2352",
			        "2400",
			        "2448",
			        "2496",
			        "2544",
			        "2592",
			        "2640",
			        "2688",
			        "2736",
			        "2784",
			        "2832",
			        "2880",
			        "2928",
			        "2976",
			        "3024",
			        "3072",
			        "3120",
			        "3168",
			        "3216",
			        "3264",
			        "3312",
			        "3360",
			        "3408",
			        "3456",
			        "3504",
			        "3552",
			        "3600",
			        "3648",
			        "3696",
			        "3744",
			        "3792",
			        "3840",
			        "3888",
			        "3936",
			        "3984",
			        "4032",
			        "4080",
			        "4128",
			        "4176",
			        "4224",
			        "4272",
			        "4320",
			        "4368",
			        "4416",
			        "4464",
			        "4512",
			        "4560",
			        "4608",
			        "4656",
			        "4704",
			        "4752",
			        "4800",
			        "4848",
			        "4896",
			        "4944",
			        "4992",
			        "5040",
			        "5088",
			        "5136",
			        "5184",
			        "5232",
			        "5280",
			        "5328",
			        "5376",
			        "5424",
			        "5472",
			        "5520",
			        "5568",
			        "5616",
			        "5664",
			        "5712",
			        "5760",
			        "5808",
			        "5856",
			        "5904",
			        "5952",
			        "6000",
			        "6048",
			        "6096",
			        "6144",
			        "6192",
			        "6240",
			        "6288",
			        "6336",
			        "6384",
			        "6432",
			        "6480",
			        "6528",
			        "6576",
			        "6624",
			        "6672",
			        "6720",
			        "6768",
			        "6816",
			        "6864",
			        "6912",
			        "6960",
			        "7008",
			        "7056",
			        "7104",
			        "7152",
			        "7200",
			        "7248",
			        "7296",
			        "7344",
			        "7392",
			        "7440",
			        "7488",
			        "7536",
			        "7584",
			        "7632",
			        "7680",
			        "7728",
			        "7776",
			        "7824",
			        "7872",
			        "7920",
                    "7968",
                    "8016",
                    "8064",
                    "8112",
                    "8160",
                    "8208",
                    "8256",
                    "8304",
                    "8352",
                    "8400",
                    "8448",
                    "8496",
                    "8544",
                    "8592",
                    "8640",
                    "8688",
                    "8736",
                    "8784",
                    "8832",
                    "8880",
                    "8928",
                    "8976",
                    "9024",
                    "9072",
                    "9120",
                    "9168",
                    "9216",
                    "9264",
                    "9312",
                    "9360",
                    "9408",
                    "9456",
                    "9504",
                    "9552",
                    "9600",
                    "9648",
                    "9696",
			        "9744",
			        "29040"});
                    // There are nine audio codecs, including a lossless Flac entry. AAC LC is
                    // still first and remains the default.
                    Acodec_combo.Items.AddRange(new object[] {
			        "AAC LC",
			        "AC3",
			        "ADPCM IMA WAV",
			        "ADPCM MICROSOFT",
			        "Flac(Lossless)",
			        "MP2",
			        "MP3",
			        "WMAV2",
			        "wav(pcm 16 little -endian)"});
                    Aspect_combo.Items.AddRange(new object[] {
			        "Default",
			        "1:1",
			        "3:2",
			        "4:3",
			        "5:4",
			        "11:9",
			        "12:5",
			        "16:9"});
                    Frame_combo.Items.AddRange(new object[] {
			        "5.994",
			        "15",
			        "7.25",
			        "10",
			        "11.958",
			        "12.5",
			        "14.985",
			        "23.976",
			        "25",
			        "29.97",
			        "30",
			        "50",
			        "60"});
                    // These are the same 14 size entries as in case 0.
                    Size_Combo.Items.AddRange(new object[] {
			        "Same Size",
			        "320x240",
			        "560x304",
			        "608x336",
			        "624x352",
			        "640x480",
			        "704x480",
			        "704x576",
			        "720x480",
			        "720x576",
			        "768x576",
			        "960x528",
			        "960x720",
			        "1280x720"});
                    Frequency_Combo.Items.AddRange(new object[] {
			        "8000",
			        "11025",
			        "12000",
			        "16000",
			        "22050",
			        "24000",
			        "32000",
			        "44100",
			        "48000"});
                    Channel_Combo.Items.AddRange(new object[] {
			        "1",
                    "2"});
                    // These are the same eight bitrates as in case 0.
                    Audio_Combo.Items.AddRange(new object[] {
                        "32",
			            "48",
			            "76",
			            "64",
			            "96",
			            "113",
			            "128",
			            "160" });

                    if (Vcodec_Combo.Items.Count != 0)
                        Vcodec_Combo.SelectedIndex = 0;
                    if (Acodec_combo.Items.Count != 0)
                        Acodec_combo.SelectedIndex = 0;
                    break;
                // Audio_Combo, Frequency_Combo and Channel_Combo are cleared but never refilled,
                // so they stay empty while enabled, even though an audio codec is selected.
                case 13://hdv
                    Vcodec_Combo.Items.Clear();
                    Acodec_combo.Items.Clear();
                    Frequency_Combo.Items.Clear();
                    Frame_combo.Items.Clear();
                    Audio_Combo.Items.Clear();
                    Aspect_combo.Items.Clear();
                    Channel_Combo.Items.Clear();
                    Bit_combo.Items.Clear();
                    Size_Combo.Items.Clear();
                    Bit_combo.Items.AddRange(new object[] {
			        "64",
			        "75",
			        "85",
			        "96",
			        "128",
			        "144",
			        "160",
			        "192",
			        "240",
			        "288",
			        "336",
			        "384",
			        "432",
			        "480",
			        "528",
			        "576",
			        "624",
			        "672",
			        "720",
			        "768",
			        "816",
			        "864",
			        "912",
			        "960",
			        "1008",
			        "1056",
			        "1104",
			        "1152",
			        "1200",
			        "1248",
			        "1296",
			        "1344",
			        "1392",
			        "1440",
			        "1488",
			        "1536",
			        "1584",
			        "1632",
			        "1680",
			        "1728",
			        "1776",
			        "1824",
			        "1872",
			        "1920",
			        "1968",
			        "2016",
			        "2064",
			        "2112",
			        "2160",
			        "2208",
			        "2256",
			        "2304",
			        "2352",
			        "2400",
			        "2448",
			        "2496",
			        "2544",
			        "2592",
			        "2640",
			        "2688",
			        "2736",
			        "2784",
			        "2832",
			        "2880",
			        "2928",
			        "2976",
			        "3024",
			        "3072",
			        "3120",
			        "3168",
			        "3216",
			        "3264",
			        "3312",
			        "3360",
			        "3408",
			        "3456",
			        "3504",
			        "3552",
			        "3600",
			        "3648",
			        "3696",
			        "3744",
			        "3792",
			        "3840",
			        "3888",
			        "3936",
			        "3984",
			        "4032",
			        "4080",
			        "4128",
			        "4176",
			        "4224",
			        "4272",
			        "4320",
			        "4368",
			        "4416",
			        "4464",
			        "4512",
			        "4560",
			        "4608",
			        "4656",
			        "4704",
			        "4752",
			        "4800",
			        "4848",
			        "4896",
			        "4944",
			        "4992",
			        "5040",
			        "5088",
			        "5136",
			        "5184",
			        "5232",
			        "5280",
			        "5328",
			        "5376",
			        "5424",
			        "5472",
			        "5520",
			        "5568",
			        "5616",
			        "5664",
			        "5712",
			        "5760",
			        "5808",
			        "5856",
			        "5904",
			        "5952",
			        "6000",
			        "6048",
			        "6096",
			        "6144",
			        "6192",
			        "6240",
			        "6288",
			        "6336",
			        "6384",
			        "6432",
			        "6480",
			        "6528",
			        "6576",
			        "6624",
			        "6672",
			        "6720",
			        "6768",
			        "6816",
			        "6864",
			        "6912",
			        "6960",
			        "7008",
			        "7056",
			        "7104",
			        "7152",
			        "7200",
			        "7248",
			        "7296",
			        "7344",
			        "7392",
			        "7440",
			        "7488",
			        "7536",
			        "7584",
			        "7632",
			        "7680",
			        "7728",
			        "7776",
			        "7824",
			        "7872",
			        "7920",
                    "7968",
                    "8016",
                    "8064",
                    "8112",
                    "8160",
                    "8208",
                    "8256",
                    "8304",
                    "8352",
                    "8400",
                    "8448",
                    "8496",
                    "8544",
                    "8592",
                    "8640",
                    "8688",
                    "8736",
                    "8784",
                    "8832",
                    "8880",
                    "8928",
                    "8976",
                    "9024",
                    "9072",
                    "9120",
                    "9168",
                    "9216",
                    "9264",
                    "9312",
                    "9360",
                    "9408",
                    "9456",
                    "9504",
                    "9552",
                    "9600",
                    "9648",
                    "9696",
			        "9744",
			        "29040"});
                    Size_Combo.Items.AddRange(new object[] {
			        "Same Size",
			        "320x240",
			        "560x304",
			        "608x336",
			        "624x352",
			        "640x480",
			        "704x480",
			        "704x576",
			        "720x480",
			        "720x576",
			        "768x576",
			        "960x528",
			        "960x720",
			        "1280x720"});
                    // MPEG-2 comes first here, so it becomes the default video codec ahead of
                    // H.264/AVC.
                    Vcodec_Combo.Items.AddRange(new object[] {
			        "MPEG-2",
			        "H.264/AVC"});
                    // Three audio codecs are offered, with AAC LC as the default.
                    Acodec_combo.Items.AddRange(new object[] {
			        "AAC LC",
			        "AC3",
			        "MP2"});
                    Aspect_combo.Items.AddRange(new object[] {
			        "Default",
			        "1:1",
			        "3:2",
			        "4:3",
			        "5:4",
			        "11:9",
			        "12:5",
			        "16:9"});
                    // The trailing comma ends the initializer without adding a fifth item, so four
                    // frame rates are offered.
                    Frame_combo.Items.AddRange(new object[] {
			        "23.976",
			        "25",
			        "29.97",
			        "30",
			        });

                    if (Vcodec_Combo.Items.Count != 0)
                        Vcodec_Combo.SelectedIndex = 0;
                    if (Acodec_combo.Items.Count != 0)
                        Acodec_combo.SelectedIndex = 0;
                    break;
                // This branch fills the same lists with the same entries as case 13, and the audio
                // bitrate, sample rate and channel lists are again left empty. A change to either
                // branch has to be repeated in the other to keep them equal.
                case 14://mp4
                    Vcodec_Combo.Items.Clear();
                    Acodec_combo.Items.Clear();
                    Frequency_Combo.Items.Clear();
                    Frame_combo.Items.Clear();
                    Audio_Combo.Items.Clear();
                    Aspect_combo.Items.Clear();
                    Channel_Combo.Items.Clear();
                    Bit_combo.Items.Clear();
                    Size_Combo.Items.Clear();
                    Bit_combo.Items.AddRange(new object[] {
			        "64",
			        "75",
			        "85",
			        "96",
			        "128",
			        "144",
			        "160",
			        "192",
			        "240",
			        "288",
			        "336",
			        "384",
			        "432",
			        "480",
			        "528",
			        "576",
			        "624",
			        "672",
			        "720",
			        "768",
			        "816",
			        "864",
			        "912",
			        "960",
			        "1008",
			        "1056",
			        "1104",
			        "1152",
			        "1200",
			        "1248",
			        "1296",
			        "1344",
			        "1392",
			        "1440",
			        "1488",
			        "1536",
			        "1584",
			        "1632",
			        "1680",
			        "1728",
			        "1776",
			        "1824",
			        "1872",
			        "1920",
			        "1968",
			        "2016",
			        "2064",
			        "2112",
			        "2160",
			        "2208",
			        "2256",
			        "2304",
			        "2352",
			        "2400",
			        "2448",
			        "2496",
			        "2544",
			        "2592",
			        "2640",
			        "2688",
			        "2736",
			        "2784",
			        "2832",
			        "2880",
			        "2928",
			        "2976",
			        "3024",
			        "3072",
			        "3120",
			        "3168",
			        "3216",
			        "3264",
			        "3312",
			        "3360",
			        "3408",
			        "3456",
			        "3504",
			        "3552",
			        "3600",
			        "3648",
			        "3696",
			        "3744",
			        "3792",
			        "3840",
			        "3888",
			        "3936",
			        "3984",
			        "4032",
			        "4080",
			        "4128",
			        "4176",
			        "4224",
			        "4272",
			        "4320",
			        "4368",
			        "4416",
			        "4464",
			        "4512",
			        "4560",
			        "4608",
			        "4656",
			        "4704",
			        "4752",
			        "4800",
			        "4848",
			        "4896",
			        "4944",
			        "4992",
			        "5040",
			        "5088",
			        "5136",
			        "5184",
			        "5232",
			        "5280",
			        "5328",
			        "5376",
			        "5424",
			        "5472",
			        "5520",
			        "5568",
			        "5616",
			        "5664",
			        "5712",
			        "5760",
			        "5808",
			        "5856",
			        "5904",
			        "5952",
			        "6000",
			        "6048",
			        "6096",
			        "6144",
			        "6192",
			        "6240",
			        "6288",
			        "6336",
			        "6384",
			        "6432",
			        "6480",
			        "6528",
			        "6576",
			        "6624",
			        "6672",
			        "6720",
			        "6768",
			        "6816",
			        "6864",
			        "6912",
			        "6960",
			        "7008",
			        "7056",
			        "7104",
			        "7152",
			        "7200",
			        "7248",
			        "7296",
			        "7344",
			        "7392",
			        "7440",
			        "7488",
			        "7536",
			        "7584",
			        "7632",
			        "7680",
			        "7728",
			        "7776",
			        "7824",
			        "7872",
			        "7920",
                    "7968",
                    "8016",
                    "8064",
                    "8112",
                    "8160",
                    "8208",
                    "8256",
                    "8304",
                    "8352",
                    "8400",
                    "8448",
                    "8496",
                    "8544",
                    "8592",
                    "8640",
                    "8688",
                    "8736",
                    "8784",
                    "8832",
                    "8880",
                    "8928",
                    "8976",
                    "9024",
                    "9072",
                    "9120",
                    "9168",
                    "9216",
                    "9264",
                    "9312",
                    "9360",
                    "9408",
                    "9456",
                    "9504",
                    "9552",
                    "9600",
                    "9648",
                    "9696",
			        "9744",
			        "29040"});
                    Size_Combo.Items.AddRange(new object[] {
			        "Same Size",
			        "320x240",
			        "560x304",
			        "608x336",
			        "624x352",
			        "640x480",
			        "704x480",
			        "704x576",
			        "720x480",
			        "720x576",
			        "768x576",
			        "960x528",
			        "960x720",
			        "1280x720"});
                    // MPEG-2 is at index 0, as in case 13, so it is the default video codec.
                    Vcodec_Combo.Items.AddRange(new object[] {
			        "MPEG-2",
			        "H.264/AVC"});
                    Acodec_combo.Items.AddRange(new object[] {
			        "AAC LC",
			        "AC3",
			        "MP2"});
                    Aspect_combo.Items.AddRange(new object[] {
			        "Default",
			        "1:1",
			        "3:2",
			        "4:3",
			        "5:4",
			        "11:9",
			        "12:5",
			        "16:9"});
                    Frame_combo.Items.AddRange(new object[] {
			        "23.976",
			        "25",
			        "29.97",
			        "30"});

                    if (Vcodec_Combo.Items.Count != 0)
                        Vcodec_Combo.SelectedIndex = 0;
                    if (Acodec_combo.Items.Count != 0)
                        Acodec_combo.SelectedIndex = 0;
                    break;
                // This branch follows case 14 in every list except the video codec list. The audio
                // bitrate, sample rate and channel lists are again cleared and left empty.
                case 15://mov
                    Vcodec_Combo.Items.Clear();
                    Acodec_combo.Items.Clear();
                    Frequency_Combo.Items.Clear();
                    Frame_combo.Items.Clear();
                    Audio_Combo.Items.Clear();
                    Aspect_combo.Items.Clear();
                    Channel_Combo.Items.Clear();
                    Bit_combo.Items.Clear();
                    Size_Combo.Items.Clear();
                    Bit_combo.Items.AddRange(new object[] {
			        "64",
			        "75",
			        "85",
			        "96",
			        "128",
			        "144",
			        "160",
			        "192",
			        "240",
			        "288",
			        "336",
			        "384",
			        "432",
			        "480",
			        "528",
			        "576",
			        "624",
			        "672",
			        "720",
			        "768",
			        "816",
			        "864",
			        "912",
			        "960",
			        "1008",
			        "1056",
			        "1104",
			        "1152",
			        "1200",
			        "1248",
			        "1296",
			        "1344",
			        "1392",
			        "1440",
			        "1488",
			        "1536",
			        "1584",
			        "1632",
			        "1680",
			        "1728",
			        "1776",
			        "1824",
			        "1872",
			        "1920",
			        "1968",
			        "2016",
			        "2064",
			        "2112",
			        "2160",
			        "2208",
			        "2256",
			        "2304",
			        "2352",
			        "2400",
			        "2448",
			        "2496",
			        "2544",
			        "2592",
			        "2640",
			        "2688",
			        "2736",
			        "2784",
			        "2832",
			        "2880",
			        "2928",
			        "2976",
			        "3024",
			        "3072",
			        "3120",
			        "3168",
			        "3216",
			        "3264",
			        "3312",
			        "3360",
			        "3408",
			        "3456",
			        "3504",
			        "3552",
			        "3600",
			        "3648",
			        "3696",
			        "3744",
			        "3792",
			        "3840",
			        "3888",
			        "3936",
			        "3984",
			        "4032",
			        "4080",
			        "4128",
			        "4176",
			        "4224",
			        "4272",
			        "4320",
			        "4368",
			        "4416",
			        "4464",
			        "4512",
			        "4560",
			        "4608",
			        "4656",
			        "4704",
			        "4752",
			        "4800",
			        "4848",
			        "4896",
			        "4944",
			        "4992",
			        "5040",
			        "5088",
			        "5136",
			        "5184",
			        "5232",
			        "5280",
			        "5328",
			        "5376",
			        "5424",
			        "5472",
			        "5520",
			        "5568",
			        "5616",
			        "5664",
			        "5712",
			        "5760",
			        "5808",
			        "5856",
			        "5904",
			        "5952",
			        "6000",
			        "6048",
			        "6096",
			        "6144",
			        "6192",
			        "6240",
			        "6288",
			        "6336",
			        "6384",
			        "6432",
			        "6480",
			        "6528",
			        "6576",
			        "6624",
			        "6672",
			        "6720",
			        "6768",
			        "6816",
			        "6864",
			        "6912",
			        "6960",
			        "7008",
			        "7056",
			        "7104",
			        "7152",
			        "7200",
			        "7248",
			        "7296",
			        "7344",
			        "7392",
			        "7440",
			        "7488",
			        "7536",
			        "7584",
			        "7632",
			        "7680",
			        "7728",
			        "7776",
			        "7824",
			        "7872",
			        "7920",
                    "7968",
                    "8016",
                    "8064",
                    "8112",
                    "8160",
                    "8208",
                    "8256",
                    "8304",
                    "8352",
                    "8400",
                    "8448",
                    "8496",
                    "8544",
                    "8592",
                    "8640",
                    "8688",
                    "8736",
                    "8784",
                    "8832",
                    "8880",
                    "8928",
                    "8976",
                    "9024",
                    "9072",
                    "9120",
                    "9168",
                    "9216",
                    "9264",
                    "9312",
                    "9360",
                    "9408",
                    "9456",
                    "9504",
                    "9552",
                    "9600",
                    "9648",
                    "9696",
			        "9744",
			        "29040"});
                    Size_Combo.Items.AddRange(new object[] {
			        "Same Size",
			        "320x240",
			        "560x304",
			        "608x336",
			        "624x352",
			        "640x480",
			        "704x480",
			        "704x576",
			        "720x480",
			        "720x576",
			        "768x576",
			        "960x528",
			        "960x720",
			        "1280x720"});
                    // DV Digital is the only video codec, so it is always the one selected.
                    Vcodec_Combo.Items.AddRange(new object[] {
			        "DV Digital"});
                    Acodec_combo.Items.AddRange(new object[] {
			        "AAC LC",
			        "AC3",
			        "MP2"});
                    Aspect_combo.Items.AddRange(new object[] {
			        "Default",
			        "1:1",
			        "3:2",
			        "4:3",
			        "5:4",
			        "11:9",
			        "12:5",
			        "16:9"});
                    Frame_combo.Items.AddRange(new object[] {
			        "23.976",
			        "25",
			        "29.97",
			        "30"});

                    if (Vcodec_Combo.Items.Count != 0)
                        Vcodec_Combo.SelectedIndex = 0;
                    if (Acodec_combo.Items.Count != 0)
                        Acodec_combo.SelectedIndex = 0;
                    break;
            }
            // Video_codec_Changed is called with null sender and e, so it must not dereference
            // either argument. The call runs whenever the list has entries, including old entries
            // kept by the audio-only branches.
            if (Vcodec_Combo.Items.Count != 0)
                Video_codec_Changed(null, null);
            // acodec_changed_commit is called with null arguments in the same way. After case 10
            // it runs on the previous format's audio codec list, because that branch disables the
            // list without clearing it.
            if (Acodec_combo.Items.Count != 0)
                acodec_changed_commit(null, null);

        }     
    }
}
