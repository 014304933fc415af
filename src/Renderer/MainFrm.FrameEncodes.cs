/*
 * Turns a queued video into still frames and re-encodes those frames into an output file, and
 * drives playback and folder choices on the main form. Two buttons fill shared option fields such
 * as format, size and codecs from either the combo boxes or the preset text boxes, set the two
 * frame rates, and start backgroundWorker3. Its DoWork runs two passes through
 * QExecuter.ConvertNow: the first writes numbered JPEG frames into a temp folder, and the second
 * encodes them with the collected options. The playback buttons move through the selected queue
 * items with a shared VLC player and start PlayWithFfplay on a background thread when VLC throws.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using MyLibVLC;
using System.Diagnostics;
using Img_App;

namespace Renderer
{
    public partial class MainFrm : Form
    {
        /// <summary>
        /// Builds the option strings and starts the conversion with a fixed sampling of 3 frames
        /// per second for both the frame split and the re-encode. The options are cleared first,
        /// so a control left blank or at Default adds nothing from an earlier run.
        /// </summary>
        private void button13_Click(object sender, EventArgs e)
        {
            #region Preset
            format = audioChannel = audioFrequency = audioBitrate = size = aspect = framerate = Videobitrate = videoCodec = audioCodec = "";
            if (!Use_Preset.Checked)
            {
                // The format is taken whenever an item is selected, with no Enabled or Default
                // check, so it is always in effect in this branch.
                if (format_combo.SelectedItem != null)
                    format = "-f" + ' ' + format_combo.SelectedItem;

                if (Channel_Combo.SelectedItem != null && Channel_Combo.Enabled == true && Channel_Combo.SelectedItem.ToString() != "Default")
                    audioChannel = "-ac" + ' ' + Channel_Combo.SelectedItem;

                if (Frequency_Combo.SelectedItem != null && Frequency_Combo.Enabled == true && Frequency_Combo.SelectedItem.ToString() != "Default")
                    audioFrequency = "-ar" + ' ' + Frequency_Combo.SelectedItem;

                // A chosen bitrate such as 128 becomes "-ab 128k", and Lossless leaves the audio
                // bitrate option out.
                if (Audio_Combo.SelectedItem != null && Audio_Combo.Enabled == true && Audio_Combo.SelectedItem.ToString() != "Lossless")
                    audioBitrate = "-ab" + ' ' + Audio_Combo.SelectedItem + "k";

                if (Size_Combo.Enabled && Size_Combo.SelectedItem != null && Size_Combo.SelectedItem.ToString() != "Same Size")
                    size = "-s" + ' ' + Size_Combo.SelectedItem;

                if (Aspect_combo.SelectedItem != null && Aspect_combo.Enabled == true && Aspect_combo.SelectedItem.ToString() != "Default")
                    aspect = "-aspect" + ' ' + Aspect_combo.SelectedItem;

                if (Frame_combo.SelectedItem != null && Frame_combo.Enabled == true && Frame_combo.SelectedItem.ToString() != "Default")
                    framerate = "-r" + ' ' + Frame_combo.SelectedItem;

                if (Bit_combo.SelectedItem != null && Bit_combo.Enabled == true && Bit_combo.SelectedItem.ToString() != "Default")
                    Videobitrate = "-b" + ' ' + Bit_combo.SelectedItem + "k";

                // The codec name comes from the text box, but it only counts while the matching
                // combo is enabled.
                if (codec_text.Text != "" && Vcodec_Combo.Enabled == true)
                    videoCodec = "-vcodec" + ' ' + codec_text.Text;

                if (Audio_Codec.Text != "" && Acodec_combo.Enabled == true)
                    audioCodec = "-acodec" + ' ' + Audio_Codec.Text;

            }
            else
            {
                // In preset mode the text boxes are used as written, so bitrates get no k suffix
                // and any box left empty adds nothing.
                if (Output_format.Text != "")
                    format = "-f" + ' ' + Output_format.Text;

                if (Audio_Codec.Text != "")
                    audioCodec = "-acodec" + ' ' + Audio_Codec.Text;

                if (Audio_channel.Text != "")
                    audioChannel = "-ac" + ' ' + Audio_channel.Text;

                if (audio_frequency.Text != "")
                    audioFrequency = "-ar" + ' ' + audio_frequency.Text;

                if (AUdio_Bitrate.Text != "")
                    audioBitrate = "-ab" + ' ' + AUdio_Bitrate.Text;

                if (codec_text.Text != "")
                    videoCodec = "-vcodec" + ' ' + codec_text.Text;

                // Only the width box is checked, so a width of 640 and a height of 480 give "-s
                // 640x480".
                if (SizeW.Text != "")
                    size = "-s" + ' ' + SizeW.Text + "x" + SizeH.Text;

                // Widths and heights of 16 and 9 give "-aspect 16:9".
                if (AspectW.Text != "")
                    aspect = "-aspect" + ' ' + AspectW.Text + ":" + AspectH.Text;

                if (Fr_rate.Text != "")
                    framerate = "-r" + ' ' + Fr_rate.Text;

                if (Bit_rate.Text != "")
                    Videobitrate = "-b" + ' ' + Bit_rate.Text;
            }
           #endregion
            richTextBox1.Visible = true;
            // The spaces on both sides matter because this value goes straight between the quoted
            // input path and "-vcodec" in the first-pass command.
            frameSplitRate = " -r  3 ";
            // This rate is placed before the frame input in the second pass, so the three saved
            // frames per second play back as three per second.
            frameInputRate = "-r 3";
            // A second click while a conversion is still running does not start another one.
            if (!backgroundWorker3.IsBusy)
                backgroundWorker3.RunWorkerAsync();
        }

        private void button12_Click(object sender, EventArgs e)
        {
            #region Preset
            // The same option reset and option building as the other convert button, so each
            // button runs from a clean set of option fields.
            format = audioChannel = audioFrequency = audioBitrate = size = aspect = framerate = Videobitrate = videoCodec = audioCodec = "";

            if (!Use_Preset.Checked)
            {
                if (format_combo.SelectedItem != null)
                    format = "-f" + ' ' + format_combo.SelectedItem;

                if (Channel_Combo.SelectedItem != null && Channel_Combo.Enabled == true && Channel_Combo.SelectedItem.ToString() != "Default")
                    audioChannel = "-ac" + ' ' + Channel_Combo.SelectedItem;

                if (Frequency_Combo.SelectedItem != null && Frequency_Combo.Enabled == true && Frequency_Combo.SelectedItem.ToString() != "Default")
                    audioFrequency = "-ar" + ' ' + Frequency_Combo.SelectedItem;

                if (Audio_Combo.SelectedItem != null && Audio_Combo.Enabled == true && Audio_Combo.SelectedItem.ToString() != "Lossless")
                    audioBitrate = "-ab" + ' ' + Audio_Combo.SelectedItem + "k";

                if (Size_Combo.Enabled && Size_Combo.SelectedItem != null && Size_Combo.SelectedItem.ToString() != "Same Size")
                    size = "-s" + ' ' + Size_Combo.SelectedItem;

                if (Aspect_combo.SelectedItem != null && Aspect_combo.Enabled == true && Aspect_combo.SelectedItem.ToString() != "Default")
                    aspect = "-aspect" + ' ' + Aspect_combo.SelectedItem;

                if (Frame_combo.SelectedItem != null && Frame_combo.Enabled == true && Frame_combo.SelectedItem.ToString() != "Default")
                    framerate = "-r" + ' ' + Frame_combo.SelectedItem;

                if (Bit_combo.SelectedItem != null && Bit_combo.Enabled == true && Bit_combo.SelectedItem.ToString() != "Default")
                    Videobitrate = "-b" + ' ' + Bit_combo.SelectedItem + "k";

                if (codec_text.Text != "" && Vcodec_Combo.Enabled == true)
                    videoCodec = "-vcodec" + ' ' + codec_text.Text;

                if (Audio_Codec.Text != "" && Acodec_combo.Enabled == true)
                    audioCodec = "-acodec" + ' ' + Audio_Codec.Text;

            }
            else
            {
                if (Output_format.Text != "")
                    format = "-f" + ' ' + Output_format.Text;

                if (Audio_Codec.Text != "")
                    audioCodec = "-acodec" + ' ' + Audio_Codec.Text;

                if (Audio_channel.Text != "")
                    audioChannel = "-ac" + ' ' + Audio_channel.Text;

                if (audio_frequency.Text != "")
                    audioFrequency = "-ar" + ' ' + audio_frequency.Text;

                if (AUdio_Bitrate.Text != "")
                    audioBitrate = "-ab" + ' ' + AUdio_Bitrate.Text;

                if (codec_text.Text != "")
                    videoCodec = "-vcodec" + ' ' + codec_text.Text;

                if (SizeW.Text != "")
                    size = "-s" + ' ' + SizeW.Text + "x" + SizeH.Text;

                if (AspectW.Text != "")
                    aspect = "-aspect" + ' ' + AspectW.Text + ":" + AspectH.Text;

                if (Fr_rate.Text != "")
                    framerate = "-r" + ' ' + Fr_rate.Text;

                if (Bit_rate.Text != "")
                    Videobitrate = "-b" + ' ' + Bit_rate.Text;
            }
            #endregion
            #region Advanced
                // The advanced dialog gets this form, and the conversion starts only when
                // Advanced_flag is 1 after the dialog closes.
                Advanced_Form form1 = new Advanced_Form(this);
                form1.ShowDialog();
                if (Advanced_flag == 1)
                {
                    richTextBox1.Visible = true;
                    frameSplitRate = " ";
                    // The first pass keeps every source frame, and the output rate is the source
                    // rate divided by speed. For example, "30 tbr" with a speed of 2 gives "-r
                    // 15". This needs a selected list item whose eighth column holds the rate, and
                    // float.Parse uses the current culture's decimal separator.
                    frameInputRate = " -r " + ((float.Parse((listView1.SelectedItems[0].SubItems[7].Text).Replace("tbr", "")) / speed).ToString());
                    if (!backgroundWorker3.IsBusy)
                        backgroundWorker3.RunWorkerAsync();
                }

                #endregion
		}
		
		/// <summary>
		/// Runs on the worker thread, so any form dialog must be shown through Invoke.
		/// </summary>
		private void backgroundWorker3_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            #region Starting from 2
            // The temp folder under the startup path holds the frames between the two passes.
            if (!Directory.Exists(Application.StartupPath + "\\temp"))
            {
                Directory.CreateDirectory(Application.StartupPath + "\\temp");
            }

            // The source path comes from the selected queue task, and the same index is used for
            // both passes and for the output name.
            mediaPath = uith.GetQueueTaskPath(uith.GetSelectQueueTaskIndex());
            // The first pass writes frames as temp\1.jpg, temp\2.jpg and so on; frameSplitRate is inserted
            // before the output options, so " -r  3 " samples three frames per second, while an
            // empty frameSplitRate keeps the source rate.
            cmd = " -i \"" + mediaPath + "\"" + frameSplitRate + "-vcodec  mjpeg \"" + Application.StartupPath + "\\temp\\%d.jpg\"";
            int arg = uith.GetSelectQueueTaskIndex();
            QExecuter.ConvertNow(cmd, arg);
            // The output name starts as the queue entry's text and may be changed by the rename
            // dialog below.
            QExecuter.outputName = uith.GetQueueTaskText(arg);
            // The progress value goes back to 0 before the second pass starts.
            uith.SetProgressValue(0);
            outputFile = Output_Folder.Text + "\\";
            // CreateDirectory does nothing if the folder already exists, so a folder chosen
            // earlier is reused.
            Directory.CreateDirectory(outputFile);
            // The output name is the queue entry's name without its extension plus an extension
            // built from the format option, so "clip.avi" with "-f mp4" becomes "clip.mp4".
            if (File.Exists(outputFile + Path.GetFileNameWithoutExtension(QExecuter.outputName) + format.Replace(" ", "").Replace("-f", ".")))
            {
                QExecuter.rename_file = QExecuter.outputName;
                Rename__Form f = new Rename__Form(this);
                // Invoke blocks until the dialog closes, so rename_file is read only after the
                // user has answered.
                Invoke((MethodInvoker)(() => f.ShowDialog()));
                QExecuter.outputName = QExecuter.rename_file;
            }

            // These "-f" values are removed from the command, so ffmpeg chooses the container from
            // the output file's extension. The extension itself is still built from the full
            // format string.
            string tempformat = format.Replace("-f wmv", "");
            tempformat = tempformat.Replace("-f dv", "");
            tempformat = tempformat.Replace("-f mpg", "");//mpg  :: doesnt wrk
            // This check must come before "-f gif" is removed, or a GIF output would never get the
            // rgb24 pixel format.
            if (tempformat.Contains("gif"))
                target = "-pix_fmt rgb24";
            tempformat = tempformat.Replace("-f gif", "");
            tempformat = tempformat.Replace("-f mkv", "");//mkv :: doesnt wrk

            tempformat = tempformat.Replace("-f ts", "");

            tempformat = tempformat.Replace("-f m2ts", "");
            // mediaPath is the field that the playback buttons also read, so after a conversion it
            // holds the frame pattern and not the source path.
            mediaPath = Application.StartupPath + "\\temp\\%d.jpg";
            // The second pass uses a fixed quantizer scale of 1 for the frames it reads.
            deinterlace = " -qscale 1";
            // Option fields left empty, including those the advanced dialog may set, add only
            // extra spaces. The quoted output path has the same name and extension as the one
            // checked for the rename.
            cmd = frameInputRate + ' ' + " -i  \"" + mediaPath + "\"" + ' ' + deinterlace + ' ' + Videobitrate + ' ' + tempformat + ' ' + framerate + ' ' + size + ' ' + "-loop_output 0" + ' ' + videoCodec + ' ' + audioCodec + ' ' + aspect + ' ' + audioFrequency + ' ' + audioBitrate + ' ' + audioRequired + ' ' + videoRequired + ' ' + audioChannel + ' ' + videoFrame + ' ' + aq + ' ' + vtag + ' ' + g + ' ' + cropbottom + ' ' + cropTop + ' ' + target + ' ' + async + ' ' + maxrate + ' ' + qmin + ' ' + qmax + ' ' + bufsize + ' ' + mbd + ' ' + bf + ' ' + ' ' + flags + ' ' + trellis + ' ' + mv + ' ' + aic + ' ' + cmp + ' ' + subcmp + ' ' + "\"" + outputFile + Path.GetFileNameWithoutExtension(QExecuter.outputName) + format.Replace(" ", "").Replace("-f", ".") + "\"";

            QExecuter.ConvertNow(cmd, arg);
            string[] alreadyExisting;
            string alreadyExistingFile;
            // The temp folder is emptied after the second pass, and only intermediate.mpg is kept.
            alreadyExisting = System.IO.Directory.GetFiles(Application.StartupPath + "\\temp");
            for (int x = 0; x < alreadyExisting.Length; x++)
            {
                alreadyExistingFile = alreadyExisting[x];
                if (alreadyExistingFile != Application.StartupPath + "\\temp\\intermediate.mpg")
                {
                    File.Delete(alreadyExistingFile);
                }
            }
            // The temp folder is removed so the next conversion starts with frame numbering at 1
            // again.
            Directory.Delete(Application.StartupPath + "\\temp");

            #endregion
        }

        /// <summary>
        /// Any size other than Same Size or an empty entry sets the aspect combo to the fraction
        /// returned by SizeToAspect.
        /// </summary>
        private void Size_Combo_SelectionChangeCommitted(object sender, EventArgs e)
        {
            #region Change Option

            // SelectedItem is converted to text before the switch, so an item must be selected.
            switch (Size_Combo.SelectedItem.ToString())
            {
                case "Same Size":
                    break;
                case "":
                    break;
                default:
                    Aspect_combo.SelectedItem = SizeToAspect();
                    break;
            }

            #endregion
           

        }

        private void MainFrm_Load(object sender, EventArgs e)
        {

        }

        private void process1_ErrorDataReceived(object sender, DataReceivedEventArgs e)
        {

        }

        private void backgroundWorker4_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
        }

        /// <summary>
        /// Runs the whole conversion queue on the worker thread, which keeps the form responsive.
        /// </summary>
        private void backgroundWorker4_DoWork(object sender, DoWorkEventArgs e)
        {
            QExecuter.ExecuteQueue();
        }

        /// <summary>
        /// The same as the other queue worker, but it calls the second queue runner.
        /// </summary>
        private void backgroundWorker5_DoWork(object sender, DoWorkEventArgs e)
        {
            QExecuter.ExecuteQueue1();
        }

        private void backgroundWorker5_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {

        }

        private void panel8_Paint(object sender, PaintEventArgs e)
        {

        }

        private void panel4_Paint(object sender, PaintEventArgs e)
        {

        }

        private void Acodec_combo_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void Frequency_Combo_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void label2_Click(object sender, EventArgs e)
        {

        }

        private void panel3_Paint(object sender, PaintEventArgs e)
        {

        }

        private void LBL_360_IM_Click(object sender, EventArgs e)
        {

        }

        private void queuestatus(object sender, DataReceivedEventArgs e)
        {

        }

        private void queuestatusreceived(object sender, DataReceivedEventArgs e)
        {

        }
        private void Output_format_TextChanged(object sender, EventArgs e)
        {

        }

        private void button15_Click(object sender, EventArgs e)
        {
            try
            {
                // At index 0 the path is not changed, and the current mediaPath plays again.
                if (playIndex > 0)
                {
                    // playIndex is lowered before use, and only while it is above 0, so the
                    // index never goes below 0.
                    mediaPath = uith.GetSelectQueueTaskPath(playIndex = playIndex - 1);
                }

                // Sleeping here blocks the UI thread for one second before the media is opened.
                System.Threading.Thread.Sleep(1000);
                {
                    // The media is built on the shared VLC instance from whatever mediaPath now
                    // holds.
                    VlcMedia m = new VlcMedia(instance,mediaPath);

                    try
                    {
                        // One player is created on first use and then reused by giving it new
                        // media.
                        if (player == null)
                            player = new VlcMediaPlayer(m);
                        else
                            player.Media = m;

                        // Video is drawn into panel7 by its window handle.
                        player.Drawable = panel7.Handle;
                        Play.Enabled = false;
                        Pause.Enabled = true;
                        Stop.Enabled = true;
                        player.Play();
                        // The player length is cast to int, which drops any fraction.
                        progressBar2.Maximum = (int)player.length;
                    }
                    finally
                    {
                        // The media object is disposed after it has been handed to the player,
                        // whether or not playing succeeded.
                        if (m != null) m.Dispose();
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception in the VLC path sends playback to PlayWithFfplay on a background
                // thread, so that thread does not keep the process alive at exit.
                QueueThread1 = new Thread(new ThreadStart(PlayWithFfplay));
                QueueThread1.IsBackground = true;
                QueueThread1.Start();

            }

        }

        private void button16_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Steps forward to the next file, but only while playIndex is below the number of
        /// selected items minus 1. An empty path skips playback.
        /// </summary>
        private void button16_Click_1(object sender, EventArgs e)
        {
            
            try
            {
                // With 3 selected items and playIndex at 1, the index moves to 2, and at 2 it
                // stays there and the current path plays again.
                if (listView1.SelectedItems.Count - 1 > playIndex)
                {
                    mediaPath = uith.GetSelectQueueTaskPath(playIndex = playIndex + 1);
                }
                System.Threading.Thread.Sleep(1000);
                if (mediaPath != "")
                {
                    VlcMedia m = new VlcMedia(instance, mediaPath);
                    try
                    {
                        if (player == null)
                            player = new VlcMediaPlayer(m);
                        else
                            player.Media = m;

                        player.Drawable = panel7.Handle;
                        Play.Enabled = false;
                        Pause.Enabled = true;
                        Stop.Enabled = true;
                        player.Play();
                        progressBar2.Maximum = (int)player.length;
                    }
                    finally
                    {
                        if (m != null) m.Dispose();
                    }
                }
            }

            catch (Exception ex)
            {
                // The same ffplay fallback as the back button.
                QueueThread1 = new Thread(new ThreadStart(PlayWithFfplay));
                QueueThread1.IsBackground = true;
                QueueThread1.Start();

            }
        }

        /// <summary>
        /// Moves the playback position 5000 ahead, pausing around the change, and only while a file
        /// is playing. seeked is set to 1 on the first seek.
        /// </summary>
        private void button14_Click(object sender, EventArgs e)
        {
            if (player != null)
            {
                if (player.IsPlaying == true)
                {
                    // The new position is stored in setprogress while the player is paused and
                    // then resumed.
                    player.setprogress = player.position + 5000;
                    player.Pause();
                    // The progress bar value is clamped to its Maximum, because a ProgressBar
                    // throws when Value is set above Maximum.
                    progressBar2.Value = (int)Math.Min(player.setprogress, progressBar2.Maximum);
                    player.Play();
                    if (seeked == 0)
                        seeked = 1;
                }
            }
        }

        /// <summary>
        /// Moves the playback position 5000 back in the same way, but not before the start.
        /// </summary>
        private void button7_Click_1(object sender, EventArgs e)
        {
            if (player != null)
            {
                if (player.IsPlaying == true)
                {
                    // Math.Max keeps the position at 0 or more, so a position of 3000 goes to 0
                    // and not to -2000.
                    player.setprogress = Math.Max(player.position - 5000, 0);
                    player.Pause();
                    progressBar2.Value = (int)player.setprogress;
                    player.Play();
                    if (seeked == 0)
                        seeked = 1;
                }
            }



        }

        private void button17_Click(object sender, EventArgs e)
        {
            // The about form is shown modally.
            about b = new about();
            b.ShowDialog();
        }

        private void button18_Click(object sender, EventArgs e)
        {
            // A fixed web page is opened through OpenLink, so the same code works on Windows and
            // on Unix.
            OpenLink("http://www.ffmpeg.org/general.html");
        }

        private void Output_Folder_TextChanged(object sender, EventArgs e)
        {

        }

        private void Output_Folder_MouseClick(object sender, MouseEventArgs e)
        {
            // The folder dialog starts in the process's current directory.
            DLGOpen_Out.SelectedPath = Directory.GetCurrentDirectory();

            if (DLGOpen_Out.ShowDialog(this) == DialogResult.OK && DLGOpen_Out.SelectedPath.Length > 0)
            {
                Output_Folder.Text = DLGOpen_Out.SelectedPath;
            }
            else
            {

                // Cancelling the dialog or getting an empty path sets the desktop Converted_Films
                // folder, which replaces any folder chosen earlier.
                Output_Folder.Text = Environment.GetFolderPath(Environment.SpecialFolder.Desktop) + "\\Converted_Films";
            }

        }

        private void button19_Click(object sender, EventArgs e)
        {
            // Explorer is found through the windir environment variable.
            string explorer = string.Format("{0}\\explorer.exe", Environment.GetEnvironmentVariable("windir"));
            // Path.GetFullPath turns a relative folder into a full path against the current
            // directory, and it throws ArgumentException when the folder text is empty.
            System.Diagnostics.Process.Start(new ProcessStartInfo(explorer) { Arguments = Path.GetFullPath(Output_Folder.Text) });
        }

        private void button20_Click(object sender, EventArgs e)
        {
            // Opens a fixed web address through OpenLink.
            OpenLink("http://twitter.com/syritra");
        }

        private void button21_Click(object sender, EventArgs e)
        {
            // Opens a fixed web address through OpenLink.
            OpenLink("http://Facebook.com/syritra");
        }

        /// <summary>
        /// Hands an address to the desktop's opener. Mono's shell execute never reaches xdg-open,
        /// so off Windows that opener is started by name.
        /// </summary>
        static void OpenLink(string url)
        {
            // Mono reports Unix for Linux, and on that platform the address is passed to xdg-open
            // as its argument.
            if (Environment.OSVersion.Platform == PlatformID.Unix)
                System.Diagnostics.Process.Start("xdg-open", url);
            else
                System.Diagnostics.Process.Start(url);
        }

        protected override void Dispose(bool disposing)
        {
            // Designer components are disposed only on an explicit Dispose, not from the finalizer
            // path.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // The base Form is disposed last, after the designer components.
            base.Dispose(disposing);
        }
    }
}
