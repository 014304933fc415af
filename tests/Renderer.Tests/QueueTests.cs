/*
 * Tests MainFrm's conversion queue through its private controls and handlers: adding files, Remove
 * and Clear, the folder box, manual and preset settings filling the option fields, and runs
 * through QExecuter's two lanes whose output is checked with ffprobe. Clips made by Ui.Clip are
 * cached in the temp folder and shared by all tests. Convert clicks button5 and waits for both
 * lanes, so the tests that use it read finished results.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Renderer;
using Xunit;

namespace Renderer.Tests
{
    public class QueueTests
    {
        static MainFrm WithFiles(params string[] files)
        {
            var f = Ui.Start();
            // The array is wrapped in an object[] so that Call passes it as ShowVideo's one
            // argument.
            Ui.Call(f, "ShowVideo", new object[] { files });
            return f;
        }

        /// <summary>
        /// All columns joined with "|": name, status, progress, extension, then the probe's
        /// details, so a prefix check fixes their order.
        /// </summary>
        static string Row(MainFrm f, int i) => string.Join("|", f.listView1.Items[i].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text));

        [Fact]
        public void Add_files_probes_each_into_a_row()
        {
            var f = WithFiles(Ui.Clip("a.avi"), Ui.Clip("b.mp3", video: false));
            Assert.Equal(2, f.listView1.Items.Count);
            string a = Row(f, 0);
            Assert.StartsWith("a.avi|In Queue|0|.avi|", a);
            Assert.Contains("mpeg4", a);
            Assert.Contains("320x240", a);
            // The 320x240 size, 25 tbr and 00:00:02 come from Ui.Clip's testsrc size and rate and
            // its default of 2 seconds.
            Assert.Contains("25 tbr", a);
            Assert.Contains("00:00:02", a);
            Assert.Contains("kb/s", a);
            Assert.Equal(Ui.Clip("b.mp3", video: false), f.listView1.Items[1].Tag);
            // An audio-only file shows NA in the fifth column.
            Assert.StartsWith("b.mp3|In Queue|0|.mp3|NA|", Row(f, 1));
            Assert.Contains("mp3", f.listView1.Items[1].SubItems[10].Text);
            f.Close();
        }

        [Fact]
        public void Remove_takes_the_selected_rows_and_Clear_the_rest()
        {
            // The same clip twice gives two rows; with rows 0 and 2 selected, Remove leaves one
            // and Clear empties the list.
            var f = WithFiles(Ui.Clip("a.avi"), Ui.Clip("a.avi"), Ui.Clip("b.mp3", video: false));
            f.listView1.Items[0].Selected = true;
            f.listView1.Items[2].Selected = true;
            Ui.Click(f, "button2_Click");
            Assert.Single(f.listView1.Items.Cast<ListViewItem>());
            Ui.Click(f, "button3_Click");
            Assert.Empty(f.listView1.Items);
            Assert.Equal(0, f.QExecuter.currTask);
            Assert.Equal(1, f.QExecuter.currTask1);
            f.Close();
        }

        [Fact]
        public void Browse_and_a_click_in_the_folder_box_set_the_output_folder()
        {
            var f = Ui.Start();
            var box = Ui.Get<TextBox>(f, "Output_Folder");
            box.Text = "x";
            // Joined with a literal backslash, so the box must hold exactly this text on any
            // platform.
            string desktop = Environment.GetFolderPath(Environment.SpecialFolder.Desktop) + "\\Converted_Films";
            // The folder dialog is closed without a choice; NotNull shows that one opened, and the
            // box still gets this folder.
            Assert.NotNull(Ui.Answer(() => Ui.Click(f, "Browse_Click"), d => d.Close()));
            Assert.Equal(desktop, box.Text);
            box.Text = "x";
            Assert.NotNull(Ui.Answer(() => Ui.Call(f, "Output_Folder_MouseClick", box, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0)), d => d.Close()));
            Assert.Equal(desktop, box.Text);
            f.Close();
        }

        [Fact]
        public void Manual_settings_fill_narrow_and_switch_the_lists()
        {
            var f = Ui.Start();
            // Unchecking Use_Preset enables the manual lists, which start on mkv.
            Ui.Get<CheckBox>(f, "Use_Preset").Checked = false;
            var format = Ui.Get<ComboBox>(f, "format_combo");
            Assert.True(format.Enabled);
            Assert.Equal("mkv", format.Text);
            format.SelectedItem = "avi";
            Ui.Call(f, "formatchanged", null, EventArgs.Empty);
            var vcodec = Ui.Get<ComboBox>(f, "Vcodec_Combo");
            Assert.True(vcodec.Visible);
            Assert.Contains("MPEG-4", vcodec.Items.Cast<string>());
            vcodec.SelectedItem = "MPEG-4";
            Ui.Call(f, "Video_codec_Changed", null, EventArgs.Empty);
            Assert.Equal("mpeg4", Ui.Get<TextBox>(f, "codec_text").Text);
            var size = Ui.Get<ComboBox>(f, "Size_Combo");
            size.SelectedItem = "1280x720";
            // 1280x720 is 16:9 (1280/720 = 16/9), and the aspect list is expected to follow.
            Ui.Call(f, "Size_Combo_SelectionChangeCommitted", null, EventArgs.Empty);
            Assert.Equal("16:9", Ui.Get<ComboBox>(f, "Aspect_combo").SelectedItem);
            var acodec = Ui.Get<ComboBox>(f, "Acodec_combo");
            acodec.SelectedItem = "MP3";
            Ui.Call(f, "acodec_changed_commit", null, EventArgs.Empty);
            Assert.Equal("mp3", Ui.Get<TextBox>(f, "Audio_Codec").Text);

            // checkBox1 turns audio off ("-an", audio list disabled), checkBox2 turns video off
            // ("-vn", size disabled) and checkBox3 adds deinterlacing; checkBox4 and checkBox5
            // empty the codec boxes.
            Ui.Get<CheckBox>(f, "checkBox1").Checked = true;
            Assert.Equal("-an", f.audioRequired);
            Assert.False(acodec.Enabled);
            Ui.Get<CheckBox>(f, "checkBox2").Checked = true;
            Assert.Equal("-vn", f.videoRequired);
            Assert.False(size.Enabled);
            Ui.Get<CheckBox>(f, "checkBox3").Checked = true;
            Assert.Equal("-deinterlace", f.deinterlace);
            Ui.Get<CheckBox>(f, "checkBox2").Checked = false;
            Ui.Get<CheckBox>(f, "checkBox4").Checked = true;
            Assert.False(vcodec.Enabled);
            Assert.Equal("", Ui.Get<TextBox>(f, "codec_text").Text);
            Ui.Get<CheckBox>(f, "checkBox5").Checked = true;
            Assert.Equal("", Ui.Get<TextBox>(f, "Audio_Codec").Text);

            void Format(string name)
            {
                format.SelectedItem = name;
                Ui.Call(f, "formatchanged", null, EventArgs.Empty);
            }
            // The audio format ac3 disables the size boxes; avi enables size and bit rate again.
            Format("ac3");
            Assert.False(Ui.Get<TextBox>(f, "SizeW").Enabled);
            Format("avi");
            Assert.True(Ui.Get<TextBox>(f, "SizeW").Enabled && Ui.Get<TextBox>(f, "SizeH").Enabled && Ui.Get<TextBox>(f, "Bit_rate").Enabled);
            // rm is chosen twice to show that the audio list is refilled, not appended to: it
            // holds mp2 and mp3 once each.
            Format("rm");
            Format("rm");
            Assert.Equal(new[] { "mp2", "mp3" }, acodec.Items.Cast<string>());
            Assert.Equal("mp2", Ui.Get<TextBox>(f, "Audio_Codec").Text);
            f.Close();
        }

        [Fact]
        public void Codec_labels_of_wmv_ac3_and_wav_set_the_codec_box()
        {
            var f = WithFiles(Ui.Clip("a.avi"));
            string dir = Ui.NewFolder();
            Ui.Get<TextBox>(f, "Output_Folder").Text = dir;
            Ui.Get<CheckBox>(f, "Use_Preset").Checked = false;
            void Format(string format)
            {
                Ui.Get<ComboBox>(f, "format_combo").SelectedItem = format;
                Ui.Call(f, "formatchanged", null, EventArgs.Empty);
            }
            // Selects label in a list, runs its handler and returns the codec box that the handler
            // fills.
            string Pick(string list, string label, string handler, string box)
            {
                Ui.Get<ComboBox>(f, list).SelectedItem = label;
                Ui.Call(f, handler, null, EventArgs.Empty);
                return Ui.Get<TextBox>(f, box).Text;
            }
            string Video(string label) => Pick("Vcodec_Combo", label, "Video_codec_Changed", "codec_text");
            string Audio(string label) => Pick("Acodec_combo", label, "acodec_changed_commit", "Audio_Codec");
            Format("wmv");
            Assert.Equal("wmv1", Video("WMV 7"));
            Assert.Equal("wmv2", Video("WMV 8"));
            Assert.Equal("wmv3", Video("WMV 9"));
            Assert.Equal("wmav2", Audio("WMAV 2"));
            Format("avi");
            Assert.Equal("pcm_s16be", Audio("wav(pcm 16 big -endian)"));
            Format("wav");
            Assert.Equal("adpcm_ima_wav", Audio("ADCM IMA"));
            Assert.Equal("adpcm_ms", Audio("ADCM Microsoft"));
            Assert.Equal("pcm_u8", Audio("wav(pcm u8)"));
            Format("ac3");
            Assert.Equal("ac3", Ui.Get<TextBox>(f, "Audio_Codec").Text);
            Ui.Get<ComboBox>(f, "Frequency_Combo").SelectedItem = "48000";
            Convert(f);
            Assert.Equal("Success", f.listView1.Items[0].SubItems[1].Text);
            // ffprobe prints one codec name per stream, so a lone "ac3" means the output holds
            // only the audio stream.
            Assert.Equal("ac3", Ui.Probe(Path.Combine(dir, "a.ac3"), "-show_entries stream=codec_name"));
            f.Close();
        }

        [Fact]
        public void A_preset_group_fills_the_presets_and_a_preset_the_fields()
        {
            var f = Ui.Start();
            var group = Ui.Get<ComboBox>(f, "Preset");
            var preset = Ui.Get<ComboBox>(f, "Preset_label");
            // Choosing group 7 and running preset_active is expected to show iPod Small WideScreen
            // first.
            group.SelectedIndex = 7;
            Ui.Call(f, "preset_active", null, EventArgs.Empty);
            Assert.Equal("iPod Small WideScreen", preset.Text);
            preset.SelectedItem = "iPod wideScreen";
            Ui.Call(f, "Preset_label_commit", null, EventArgs.Empty);
            Assert.NotEqual("", Ui.Get<TextBox>(f, "Output_format").Text);
            Assert.NotEqual("", Ui.Get<TextBox>(f, "codec_text").Text);
            Assert.NotEqual("", Ui.Get<TextBox>(f, "SizeW").Text);

            void Pick(int index, string label)
            {
                group.SelectedIndex = index;
                Ui.Call(f, "preset_active", null, EventArgs.Empty);
                preset.SelectedItem = label;
                Ui.Call(f, "Preset_label_commit", null, EventArgs.Empty);
            }
            Pick(10, "3GPP H.263 176X144 16:9 letterbox AAC Mono");
            Assert.Equal("-s 176x100", f.size);
            // Preset option strings keep two spaces between option and value, and the asserts
            // compare them exactly.
            Assert.Equal("-vcodec  h263", f.videoCodec);
            Assert.Equal("", f.aspect);
            Pick(10, "3GPP H.264 320X240 16:9 letterbox AAc stereo");
            // A 320x240 frame letterboxed to 16:9 is 320 × 9/16 = 180 high, leaving 30 lines of
            // padding above and below; the pad options come from cropTop and cropbottom.
            Assert.Equal("-s 320x180 -padtop 30 -padbottom 30", f.size + " " + f.cropTop + " " + f.cropbottom);
            Pick(4, "Raw Dv for PAL  Fullscreen");
            Assert.Equal("-target pal-dv", f.target);
            Pick(5, "NTSC DVD Widescreen");
            // The full-screen and widescreen presets set -aspect 4:3 or 16:9, while the letterbox
            // ones above leave it empty.
            Assert.Equal("-aspect 16:9", f.aspect);
            Pick(18, "RB Toshiba Gigabeat F/x Fullscreen");
            Assert.Equal("-aspect 4:3", f.aspect);
            f.Close();
        }

        static void Convert(MainFrm f)
        {
            // Waits up to 120 s until both lanes report their end and button5 is enabled again.
            Ui.Click(f, "button5_Click");
            Assert.True(Ui.Until(() => f.QExecuter.queueEnd1 == 1 && f.QExecuter.queueEnd2 == 1 && f.button5.Enabled, 120));
        }

        [Fact]
        public void Convert_with_a_preset_runs_two_lanes_into_the_output_folder()
        {
            // A copy of a.avi with no extension, to show that such a file is still converted, to
            // plain.wav.
            string plain = Path.Combine(Path.GetDirectoryName(Ui.Clip("a.avi")), "plain");
            File.Copy(Ui.Clip("a.avi"), plain, true);
            var f = WithFiles(Ui.Clip("a.avi"), Ui.Clip("b.mp3", video: false), plain);
            string dir = Path.Combine(Ui.NewFolder(), "out");
            Ui.Get<TextBox>(f, "Output_Folder").Text = dir;
            Convert(f);
            Assert.Equal("Success", f.listView1.Items[0].SubItems[1].Text);
            Assert.Equal("Success", f.listView1.Items[1].SubItems[1].Text);
            Assert.Equal("-f  wav", f.format);
            Assert.Equal("-ar  44100", f.audioFrequency);
            Assert.True(File.Exists(Path.Combine(dir, "a.wav")));
            Assert.True(File.Exists(Path.Combine(dir, "b.wav")));
            Assert.True(File.Exists(Path.Combine(dir, "plain.wav")));
            Assert.Contains("Output #0", f.richTextBox1.Text);

            // A second run after a preset box was emptied leaves that option out.
            Ui.Get<TextBox>(f, "audio_frequency").Text = "";
            // Row 0 goes back to In Queue so that it runs again, and a new folder keeps the
            // earlier a.wav from clashing.
            f.listView1.Items[0].SubItems[1].Text = "In Queue";
            Ui.Get<TextBox>(f, "Output_Folder").Text = Ui.NewFolder();
            Convert(f);
            // An emptied frequency box leaves audioFrequency empty, so -ar is left out.
            Assert.Equal("", f.audioFrequency);
            f.Close();
        }

        [Fact]
        public void Convert_with_manual_settings_and_rename_on_a_clash()
        {
            var f = WithFiles(Ui.Clip("a.avi"));
            string dir = Ui.NewFolder();
            Ui.Get<TextBox>(f, "Output_Folder").Text = dir;
            Ui.Get<CheckBox>(f, "Use_Preset").Checked = false;
            var format = Ui.Get<ComboBox>(f, "format_combo");
            format.SelectedItem = "avi";
            Ui.Call(f, "formatchanged", null, EventArgs.Empty);
            Ui.Get<ComboBox>(f, "Vcodec_Combo").SelectedItem = "MPEG-4";
            Ui.Call(f, "Video_codec_Changed", null, EventArgs.Empty);
            Ui.Get<ComboBox>(f, "Acodec_combo").SelectedItem = "MP3";
            Ui.Call(f, "acodec_changed_commit", null, EventArgs.Empty);
            Ui.Get<ComboBox>(f, "Frequency_Combo").SelectedItem = "44100";
            Convert(f);
            Assert.Equal("Success", f.listView1.Items[0].SubItems[1].Text);
            Assert.True(File.Exists(Path.Combine(dir, "a.avi")));
            Assert.Equal("-f avi", f.format);
            Assert.Equal("-vcodec mpeg4", f.videoCodec);
            Assert.Equal("-acodec mp3", f.audioCodec);
            Assert.Equal("-ar 44100", f.audioFrequency);
            // The test sets neither bit rate; these are the values the form fills in by itself.
            Assert.Equal("-ab 32k", f.audioBitrate);
            Assert.Equal("-b 64kb", f.Videobitrate);

            // The row is run again into the same folder, where a.avi exists; Answer types
            // renamed.avi into the dialog's first text box and accepts, and the dialog's text must
            // mention a.avi.
            f.listView1.Items[0].SubItems[1].Text = "In Queue";
            string seen = Ui.Answer(() => Convert(f), d => { d.Controls.OfType<TextBox>().First().Text = "renamed.avi"; d.AcceptButton.PerformClick(); });
            Assert.Contains("a.avi", seen);
            Assert.True(Ui.Until(() => File.Exists(Path.Combine(dir, "renamed.avi"))));
            f.Close();
        }

        [Fact]
        public void Convert_on_an_empty_queue_asks_for_files()
        {
            var f = Ui.Start();
            // Answer's result starts with the opened form's type name, so this shows that a
            // message box appeared.
            string seen = Ui.Answer(() => Ui.Click(f, "button5_Click"), d => d.Close());
            Assert.StartsWith("MessageBox", seen);
            Assert.Empty(f.listView1.Items);
            Assert.True(f.button5.Enabled);
            f.Close();
        }
    
        [Fact]
        public void Old_option_spellings_of_a_preset_are_mapped_by_the_stand_in()
        {
            var f = WithFiles(Ui.Clip("a.avi"));
            string dir = Ui.NewFolder();
            Ui.Get<TextBox>(f, "Output_Folder").Text = dir;
            Ui.Get<ComboBox>(f, "Preset").SelectedIndex = 1;
            Ui.Call(f, "preset_active", null, EventArgs.Empty);
            Assert.Equal("Xvid fullscreen", Ui.Get<ComboBox>(f, "Preset_label").Text);
            // The Xvid preset carries -flags +4mv and -trellis, and a run with them must still
            // succeed.
            Assert.Equal("-flags +4mv", f.flags);
            Assert.Equal("-trellis", f.trellis);
            Convert(f);
            Assert.Equal("Success", f.listView1.Items[0].SubItems[1].Text);
            Assert.True(new FileInfo(Path.Combine(dir, "a.avi")).Length > 0);
            f.Close();
        }

        [Fact]
        public void A_lane_logs_every_line_takes_an_unknown_duration_and_leaves_Convert_to_the_queue_end()
        {
            var f = WithFiles(Ui.Clip("a.avi"), Ui.Clip("b.mp3", video: false));
            // button5 is disabled and queueEnd1 cleared as during a run; ConvertNow1 then converts
            // row 1, and Convert must stay disabled because enabling it is left to the queue's
            // end.
            f.button5.Enabled = false;
            f.QExecuter.queueEnd1 = 0;
            string output = Path.Combine(Ui.NewFolder(), "tone.wav");
            // The asserts follow at once, so the call is expected to return only when ffmpeg is
            // done.
            Ui.Call(f.QExecuter, "ConvertNow1", " -f lavfi -i sine=duration=1 \"" + output + "\"", 1);
            Assert.Equal("Success", f.listView1.Items[1].SubItems[1].Text);
            Assert.True(File.Exists(output));
            // The lavfi sine input has no duration in its header, so ffmpeg logs Duration: N/A.
            Assert.Contains("Duration: N/A", f.richTextBox1.Text);
            Assert.Contains("Output #0", f.richTextBox1.Text);
            Assert.False(f.button5.Enabled);
            f.Close();
        }

        [Fact]
        public void Row_progress_is_shown_as_a_whole_percent()
        {
            var f = WithFiles(Ui.Clip("a.avi"));
            object uith = Ui.Get<object>(f, "uith");
            string Progress(string method, int p, int max)
            {
                Ui.Call(uith, method, p, 0, max);
                return f.listView1.Items[0].SubItems[2].Text;
            }
            // 37 of 150 is 24.67%, shown as 24%, so the percent is truncated. Above the maximum,
            // or with a maximum of 0, the capped method shows 0; the uncapped one gives 300 of 200
            // as 150% and 0 as a bare 0.
            Assert.Equal("24%", Progress("SetTaskPercent", 37, 150));
            Assert.Equal("0", Progress("SetTaskPercent", 300, 200));
            Assert.Equal("0", Progress("SetTaskPercent", 5, 0));
            Assert.Equal("150%", Progress("SetTaskPercentUncapped", 300, 200));
            Assert.Equal("0", Progress("SetTaskPercentUncapped", 0, 200));
            f.Close();
        }
    }
}
