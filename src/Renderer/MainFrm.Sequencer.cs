/*
 * Drives a media preview and a segment cutter on the main form. Playback buttons and a timer steer
 * the VlcMediaPlayer held in player, keep the Play, Pause and Stop buttons in step with its state
 * and mirror its position on progressBar2, where a click seeks. A mark button turns the player's
 * position into "start to end" entries in checkedListBox1, and each new entry starts where the
 * previous one ended. The join and clip buttons first read the encoder options from the combos or
 * the preset boxes into shared string fields on the UI thread, then start a background worker that
 * passes each checked segment's times to QExecuter.subclip; the join path then appends every file
 * in the temp folder into one output file. Two checkbox handlers refill the option combos.
 */
using System;
using System.IO;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.ComponentModel;
using System.Globalization;
using System.Diagnostics;
using MyLibVLC;

namespace Renderer
{
    public partial class MainFrm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Play handler; it does nothing while player is null. A paused or stopped player resumes
        /// with its current media. Otherwise the queue entry at playIndex is loaded: its path is
        /// fetched, the thread sleeps one second, the media is attached to the existing player,
        /// rendered into panel7's window handle and started, and progressBar2's maximum is taken
        /// from the player's length. While media plays, Play stays disabled and Pause and Stop are
        /// enabled.
        /// </summary>
        private void button8_Click(object sender, System.EventArgs e)
        {
            if (player != null)
            {
                if (player.IsPaused)
                {

                    Stop.Enabled = true;
                    Pause.Enabled = true;
                    Play.Enabled = false;
                    player.Play();
                }
                else if (player.IsStopped)
                {
                    player.Play();
                    Stop.Enabled = true;
                    Pause.Enabled = true;
                    Play.Enabled = false;

                }
                else
                {
                    try
                    {
                        Play.Enabled = false;


                        // mediaPath is a shared field, and ExecuteJoin and FormClips overwrite it
                        // with their own source path.
                        mediaPath = uith.GetSelectQueueTaskPath(playIndex);
                        Thread.Sleep(1000);
                        using (VlcMedia item = new VlcMedia(instance, mediaPath))
                        {
                            if (player == null)
                                player = new VlcMediaPlayer(item);
                            else
                                player.Media = item;

                            player.Drawable = panel7.Handle;


                            Play.Enabled = false;
                            Pause.Enabled = true;
                            Stop.Enabled = true;
                            player.Play();
                            // The length is cast to int for the bar. timer1_Tick reassigns Maximum
                            // on every tick while playing, so it follows any later change in the
                            // reported length.
                            progressBar2.Maximum = (int)player.length;


                        }
                    }
                    catch (Exception)
                    {
                        // Any failure while loading or starting playback hands over to PlayWithFfplay on
                        // a background thread.
                        QueueThread1 = new Thread(new ThreadStart(this.PlayWithFfplay));
                        QueueThread1.IsBackground = true;
                        QueueThread1.Start();
                    }

                }


            }

        }
        /// <summary>
        /// Pause handler. All three buttons are enabled, so Play can resume and Stop can still
        /// reset.
        /// </summary>
        private void button9_Click(object sender, System.EventArgs e)
        {
            Play.Enabled = true;
            Pause.Enabled = true;
            Stop.Enabled = true;
            // Assumes a player already exists, because player is not checked for null here. After
            // a seek past the end the position can be above the bar's maximum.
            player.Pause();
            progressBar2.Value = (int)Math.Min(player.position, progressBar2.Maximum);


        }
        /// <summary>
        /// Stop handler. Besides stopping, it zeroes the bar and setprogress, the member
        /// ChangePositon1 writes seek targets to, so no earlier seek target remains set.
        /// </summary>
        private void button10_Click(object sender, System.EventArgs e)
        {
            Play.Enabled = true;
            Pause.Enabled = false;
            Stop.Enabled = false;
            player.Stop();
            progressBar2.Value = 0;
            player.setprogress = 0;

        }
        /// <summary>
        /// Runs only while the player exists and reports IsPlaying. Its two sleeps hold the calling
        /// thread for about 1.1 seconds per tick. The position is sampled and compared again one
        /// second later; if it has not moved and is above zero, playback has stalled although
        /// IsPlaying is true, and the buttons switch to the stopped layout. A position of 0 is
        /// excluded, so media that has not begun yet is not treated as stalled.
        /// </summary>
        private void timer1_Tick(object sender, System.EventArgs e)
        {
            if (player != null)
            {
                if (player.IsPlaying)
                {
                    progressBar2.Maximum = (int)player.length;
                    Thread.Sleep(100);
                    // The bar is updated only while the position is below Maximum, because setting
                    // ProgressBar.Value above Maximum throws ArgumentOutOfRangeException. For
                    // example, with Maximum 60000 and position 60000 the block is skipped and the
                    // bar keeps its last value.
                    if (progressBar2.Maximum > (int)player.position)
                    {
                        long lastPosition = player.position;
                        Thread.Sleep(1000);
                        if (lastPosition == player.position)
                        {
                            if (lastPosition > 0)
                            {
                                Play.Enabled = true;
                                Pause.Enabled = false;
                                Stop.Enabled = false;
                            }
                        }

                        // The position is read again after the wait, so the bar shows the newest
                        // value rather than lastPosition.
                        progressBar2.Value = (int)player.position;
                    }
                }
            }


        }
        /// <summary>
        /// Does nothing; seeking from the bar is done in ChangePositon1, which receives the click's
        /// coordinates.
        /// </summary>
        private void ChangePositon(object sender, EventArgs e)
        {


        }
        /// <summary>
        /// Seeks only while playing; a click on a paused or stopped player is ignored.
        /// </summary>
        private void ChangePositon1(object sender, MouseEventArgs e)
        {
            if (player != null)
                if (player.IsPlaying)
                {
                    // A click is mapped to a position in proportion to its X offset. With Maximum
                    // 600000, width 400 and X 100, the result is 150000. Multiplying before
                    // dividing keeps the integer result from truncating Maximum / Width first, and
                    // the product is a long so that a long video does not overflow it.
                    player.setprogress = (long)((ProgressBar)sender).Maximum * e.X / ((ProgressBar)sender).Size.Width;
                    // The player is paused, the bar is moved to the target and playback is
                    // restarted, in that order. seeked changes from 0 to 1 on the first seek and
                    // stays 1 afterward in this handler.
                    player.Pause();
                    progressBar2.Value = (int)player.setprogress;
                    player.Play();
                    if (seeked == 0)
                        seeked = 1;

                }

        }
        /// <summary>
        /// Empty drag handler; a drop routed here has no effect.
        /// </summary>
        private void PlayORConvert(object sender, DragEventArgs e)
        {



        }
        /// <summary>
        /// A drop routed here runs the same action as button4 and passes null for both sender and
        /// arguments, so button4_Click must work without either.
        /// </summary>
        private void Play1(object sender, DragEventArgs e)
        {
            button4_Click(null, null);
        }
        /// <summary>
        /// Accepts the drag as a copy; a drag whose effect stays None cannot be dropped.
        /// </summary>
        private void mouseChange(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Copy;
        }
        #region "Code for Label Click"
        /// <summary>
        /// Mark handler: records the player's current position as the end of a new segment, and
        /// player is read without a null check. TimeSpan.ToString gives "hh:mm:ss" for whole
        /// seconds and adds seven fractional digits otherwise. With markStart "00:00:05" and a
        /// position of 10500 ms, the entry is "00:00:05 to 00:00:10.5000000". ExecuteJoin and
        /// FormClips split entries on this " to " separator.
        /// </summary>
        private void button8_Click_1(object sender, EventArgs e)
        {
            TimeSpan position = TimeSpan.FromMilliseconds(player.position);
            CheckBox c = new CheckBox();
            // The join button is enabled only when Output_format holds mpg, flv, vob or wmv,
            // compared case-insensitively through ToLower, and this preset box is checked even in
            // manual mode. The clip button is enabled for any format.
            if (Output_format.Text.ToLower() == "mpg" || Output_format.Text.ToLower() == "flv" || Output_format.Text.ToLower() == "vob" || Output_format.Text.ToLower() == "wmv")
                button9.Enabled = true;
            button10.Enabled = true;
            checkedListBox1.Visible = true;

            // marked is 0 only before the first mark. That branch also retitles label19, and both
            // branches disable button5, hide richTextBox1 and leave marked at 1.
            if (marked == 0)
            {
                button5.Enabled = false;
                richTextBox1.Visible = false;
                c.Text = markStart + " to " + position.ToString();
                marked = 1;
                label19.Text = "Sequencer";
                c.Location = new Point(40, 40);

                // locationY starts at 20 although the first checkbox sits at 40, so the second
                // mark lands at 20 plus one checkbox height.
                locationY = 20;
            }
            else
            {
                button5.Enabled = false;
                richTextBox1.Visible = false;
                locationY = locationY + c.Size.Height;
                c.Text = markStart + " to " + position.ToString();
                marked = 1;
                c.Location = new Point(40, locationY);

            }


            // The next mark starts where this one ends. Consecutive clicks therefore produce
            // back-to-back segments, and the first one starts from whatever markStart held before.
            markStart = position.ToString();

            // Only the text is stored. The CheckBox object itself is not added to any control
            // collection here.
            checkedListBox1.Items.Add(c.Text);
            
        }
        #endregion
        #region "Code for Execution of video"
        /// <summary>
        /// Join handler. The option fields are filled here on the UI thread before the worker
        /// starts, because ExecuteJoin reads the fields on the worker thread and never touches the
        /// combos.
        /// </summary>
        private void button9_Click_1(object sender, EventArgs e)
        {

            // In manual mode, each option is taken from its combo only when that combo is enabled
            // and has a selection. "Default", "Lossless" and "Same Size" leave the option unset.
            // The options are cleared first, so no value from an earlier run is reused.
            format = audioChannel = audioFrequency = audioBitrate = size = aspect = framerate = Videobitrate = videoCodec = audioCodec = "";
            if (Use_Preset.Checked == false)
            {
                // The format is the only manual option read without an Enabled check.
                if (format_combo.SelectedItem != null)
                    format = "-f" + ' ' + format_combo.SelectedItem;
                if (Channel_Combo.SelectedItem != null && Channel_Combo.Enabled == true)
                    if (Channel_Combo.SelectedItem.ToString() != "Default")
                        audioChannel = "-ac" + ' ' + Channel_Combo.SelectedItem;
                if (Frequency_Combo.SelectedItem != null && Frequency_Combo.Enabled == true)
                    if (Frequency_Combo.SelectedItem.ToString() != "Default")
                        audioFrequency = "-ar" + ' ' + Frequency_Combo.SelectedItem;
                if (Audio_Combo.SelectedItem != null && Audio_Combo.Enabled == true)
                    if (Audio_Combo.SelectedItem.ToString() != "Lossless")
                        audioBitrate = "-ab" + ' ' + Audio_Combo.SelectedItem + "k";

                if (Size_Combo.Enabled == true)
                    if (Size_Combo.SelectedItem != null)
                        if (Size_Combo.SelectedItem.ToString() != "Same Size")
                            size = "-s" + ' ' + Size_Combo.SelectedItem;



                if (Aspect_combo.SelectedItem != null && Aspect_combo.Enabled == true)
                    if (Aspect_combo.SelectedItem.ToString() != "Default")
                        aspect = "-aspect" + ' ' + Aspect_combo.SelectedItem;

                if (Frame_combo.SelectedItem != null && Frame_combo.Enabled == true)
                    if (Frame_combo.SelectedItem.ToString() != "Default")
                        framerate = "-r" + ' ' + Frame_combo.SelectedItem;



                if (Bit_combo.SelectedItem != null && Bit_combo.Enabled == true)
                    if (Bit_combo.SelectedItem.ToString() != "Default")
                        Videobitrate = "-b" + ' ' + Bit_combo.SelectedItem + "k";

                // Even in manual mode the video and audio codecs come from the text boxes, and the
                // combos only gate them. The checkbox handlers disable a combo and clear its text
                // box, so checking checkBox4 or checkBox5 drops that codec option.
                if (codec_text.Text != "" && Vcodec_Combo.Enabled == true)
                    videoCodec = "-vcodec" + ' ' + codec_text.Text;
                if (Audio_Codec.Text != "" && Acodec_combo.Enabled == true)
                    audioCodec = "-acodec" + ' ' + Audio_Codec.Text;
            }
            else
            {
                // In preset mode each box is used whenever it is non-empty, with no Enabled check.
                // Size and aspect join two boxes: SizeW "640" and SizeH "480" give "-s 640x480",
                // and AspectW "16" and AspectH "9" give "-aspect 16:9". Bitrates are taken as
                // typed, while the manual branch appends "k", so Bit_combo "128" gives "-b 128k".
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
            // The log box replaces the segment list while the join runs; the next mark makes the
            // list visible again.
            richTextBox1.Visible = true;
            checkedListBox1.Visible = false;
            // A click while an earlier join still runs starts nothing.
            if (!backgroundWorker1.IsBusy)
                backgroundWorker1.RunWorkerAsync();

        }
        //ExecuteJoin execution starts here
        public void ExecuteJoin()
        {
            // Cuts each checked segment and then concatenates the results byte by byte. Each pass
            // splits one entry into start and end, builds cmd aimed at a numbered intermediate
            // file in the temp folder beside the executable, and calls QExecuter.subclip with the
            // two times. A failure in one segment is shown in a message box and the loop moves on,
            // and count rises only for segments that get through.
            int count = 0;

            int originalTrim = 0;
            // tempformat is format with the "-f" option removed for wmv, dv, mpg, gif, mkv, ts and
            // m2ts, so for those formats the command carries no explicit container, while the
            // output extension still comes from the unstripped format. For example, "-f mp4" is
            // kept and "-f mkv" becomes "". A gif format also sets target to "-pix_fmt rgb24".
            string tempformat = format.Replace("-f wmv", "");
            tempformat = tempformat.Replace("-f dv", "");
            tempformat = tempformat.Replace("-f mpg", "");
            if (tempformat.Contains("gif"))
                target = "-pix_fmt rgb24";
            tempformat = tempformat.Replace("-f gif", "");
            tempformat = tempformat.Replace("-f mkv", "");
            tempformat = tempformat.Replace("-f ts", "");
            tempformat = tempformat.Replace("-f m2ts", "");
            Thread.Sleep(1000);


            int j = 0;
            // GetCheckedSegmentCount is read again on each pass. j rises even when a pass throws,
            // so a bad entry is skipped rather than retried.
            while (j < uith.GetCheckedSegmentCount())
            {
                try
                {
                    // Replacing "to" with "=" and splitting gives the two times with spaces around
                    // them: "00:00:05 to 00:00:10" gives "00:00:05 " and " 00:00:10". An entry
                    // without "to" yields one element, so reading ss[1] throws and the catch
                    // reports it.
                    string z = uith.GetCheckedSegment(j).Replace("to", "=");

                    string[] ss = z.Split('=');
                    if (!System.IO.Directory.Exists(Application.StartupPath + "\\temp"))
                    {
                        System.IO.Directory.CreateDirectory(Application.StartupPath + "\\temp");
                    }

                    // intime and Outtime are shared fields holding the -ss and -to options, so the
                    // last segment's values remain set after the loop.
                    intime = " -ss " + ss[0];
                    Outtime = " -to " + ss[1];

                    // The source is the currently selected queue task, so every segment is cut
                    // from the same file.
                    mediaPath = uith.GetQueueTaskPath(uith.GetSelectQueueTaskIndex());

                    cmd = " -i \"" + mediaPath + "\" -ss " + ss[0] + " -t " + ss[1] + "  -sameq  \"" + Application.StartupPath + "\\temp\\intermediate" + count.ToString() + "." + Output_format.Text + "\"";
                    // Options left empty still add their separating spaces, so the string can hold
                    // runs of blanks. The target name adds the segment number and the extension
                    // derived from format: "-f mp4" loses its space and "-f" becomes ".", giving
                    // ".mp4", so segment 2 is named intermediate2.mp4. With no format set, the
                    // name has no extension.
                    cmd = " -i " + "\"" + mediaPath + "\"" + ' ' + deinterlace + ' ' + ' ' + intime + ' ' + Outtime
                            + ' ' + Videobitrate + ' '
                            + tempformat + ' '
                            + framerate + ' '
                            + size + ' '
                            + videoCodec + ' '
                            + audioCodec + ' '
                            + aspect + ' '
                            + audioFrequency + ' '
                            + audioBitrate + ' '
                            + audioRequired + ' '
                            + videoRequired + ' '
                            + audioChannel + ' '
                            + videoFrame + ' '
                            + aq + ' '
                            + vtag + ' '
                            + g + ' '
                            + cropbottom + ' '
                            + cropTop + ' '
                            + target + ' '
                            + async + ' '
                            + maxrate + ' '
                            + qmin + ' '
                            + qmax + ' '
                                + bufsize + ' '
                                + mbd + ' '
                                + bf + ' ' + ' '
                                + flags + ' '
                                + trellis + ' '
                                + mv + ' '
                                + aic + ' '
                                + cmp + ' '
                                + subcmp + ' '

                                + "\"" + Application.StartupPath + "\\temp\\intermediate"
                                + count.ToString() + format.Replace(" ", "").Replace("-f", ".") + "\"";

                    string inDigits = ss[0].Replace(":", "").Replace(".", "");
                    string outDigits = ss[1].Replace(":", "").Replace(".", "");
                    originalTrim += (int)((long.Parse(outDigits) - long.Parse(inDigits)) / 100000);

                    uith.SetProgressValue(0);

                    QExecuter.subclip(ss[0], ss[1]);
                    // The bar value is set to the segment's digit-based length after subclip
                    // returns; unlike FormClips, this path never sets the bar maximum.
                    uith.SetProgressValue((int)((long.Parse(outDigits) - long.Parse(inDigits)) / 100000));

                    count++;
                }
                catch (System.Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }

                j++;
            }

            // After the loop, cmd is cleared and the output name is taken from the selected queue
            // task's text.
            cmd = "";
            string templist = "";
            int st = uith.GetSelectQueueTaskIndex();
            QExecuter.outputName = uith.GetQueueTaskText(st);
            uith.SetProgressValue(0);
            // This runs on the worker thread, so the form's controls and the dialog are reached
            // through Invoke on the UI thread.
            Invoke((MethodInvoker)(() => outputFile = Output_Folder.Text + "\\"));
            // CreateDirectory does nothing if the folder already exists, so an existing output
            // folder is reused.
            System.IO.Directory.CreateDirectory(outputFile);
            // GetFileNameWithoutExtension drops only the last extension, so "my.clip.avi" becomes
            // "my.clip".
            if (File.Exists(outputFile + Path.GetFileNameWithoutExtension(QExecuter.outputName) + format.Replace(" ", "").Replace("-f", ".")))
            {
                // If a file with the final name exists, the rename dialog is shown modally on the
                // UI thread, and outputName becomes whatever rename_file holds after it closes.
                // Invoke blocks the worker until then.
                QExecuter.rename_file = QExecuter.outputName;
                Rename__Form Rname = new Rename__Form(this);
                Invoke((MethodInvoker)(() => Rname.ShowDialog()));
                QExecuter.outputName = QExecuter.rename_file;
            }
            // FileMode.Append creates the file when it is missing and otherwise writes after its
            // existing end. If the dialog leaves the name unchanged, the segments are added after
            // the old contents.
            System.IO.FileStream w = null;

            // open the output file for appending (create it if missing)
            w = System.IO.File.Open(outputFile + Path.GetFileNameWithoutExtension(QExecuter.outputName) + format.Replace(" ", "").Replace("-f", "."), System.IO.FileMode.Append);

            // Every file in the temp folder is appended, in the order Directory.GetFiles returns
            // them. Each file is read into one buffer sized to its whole length and written out in
            // a single call.
            string[] filePaths = Directory.GetFiles(Application.StartupPath + "\\temp");
            foreach (string filePath in filePaths)
            {
                System.IO.FileStream r = null;

                try
                {
                    r = System.IO.File.Open(filePath, System.IO.FileMode.Open);
                   

                    // create new array of appropiate size and load r into it
                    
                    byte[] content = new byte[(int)r.Length];
                    r.Read(content, 0, (int)r.Length);
                    w.Write(content, 0, (int)r.Length);

                }

                catch (Exception ex)
                {
                    // An error on one file is reported and the loop goes on with the next, and
                    // finally closes the reader either way.
                    MessageBox.Show(ex.Message + " : " + ex.StackTrace);
                }

                finally
                {
                    if (r != null)
                        r.Close();
                }
            }
          
            w.Close();
            // The folder is listed again after writing. Every file except intermediate.mpg is
            // deleted, and then the folder itself.
            filePaths = Directory.GetFiles(Application.StartupPath + "\\temp");
            foreach (string filePath in filePaths)
            {
                if (filePath != Application.StartupPath + "\\temp\\intermediate.mpg")
                {
                    File.Delete(filePath);
                }
                
            }
            Directory.Delete(Application.StartupPath + "\\temp");
            // The wait cursor is cleared on the UI thread as the last step.
            Invoke((MethodInvoker)(() => this.UseWaitCursor = false));

        }
        //Kill the running encoder processes when the form closes
        private void ProcessExit(object sender, FormClosedEventArgs e)
        {

            // The outer try also swallows a failure from killing proc1, so the form-closed handler
            // ends without an exception in either case.
            try
            {


                // Kill throws for a process that never started or has already exited. Those
                // exceptions are swallowed here, the first one on its own so that the second
                // process is still killed.
                try { QExecuter.proc.Kill(); } catch (System.Exception) { }
                QExecuter.proc1.Kill();



            }
            catch (System.Exception)
            {

            }



        }
        /// <summary>
        /// ExecuteJoin runs here on the worker thread, not on the UI thread.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {

            ExecuteJoin();
        }
        #endregion
        #region"Code for Form Clip"
        /// <summary>
        /// Clip handler: builds the options with the same rules as the join handler, but it leaves
        /// checkedListBox1 visible and starts backgroundWorker2 instead of backgroundWorker1.
        /// </summary>
        private void button10_Click_1(object sender, EventArgs e)
        {

            format = audioChannel = audioFrequency = audioBitrate = size = aspect = framerate = Videobitrate = videoCodec = audioCodec = "";
            if (Use_Preset.Checked == false)
            {
                if (format_combo.SelectedItem != null)
                    format = "-f" + ' ' + format_combo.SelectedItem;
                if (Channel_Combo.SelectedItem != null && Channel_Combo.Enabled == true)
                    if (Channel_Combo.SelectedItem.ToString() != "Default")
                        audioChannel = "-ac" + ' ' + Channel_Combo.SelectedItem;
                if (Frequency_Combo.SelectedItem != null && Frequency_Combo.Enabled == true)
                    if (Frequency_Combo.SelectedItem.ToString() != "Default")
                        audioFrequency = "-ar" + ' ' + Frequency_Combo.SelectedItem;
                if (Audio_Combo.SelectedItem != null && Audio_Combo.Enabled == true)
                    if (Audio_Combo.SelectedItem.ToString() != "Lossless")
                        audioBitrate = "-ab" + ' ' + Audio_Combo.SelectedItem + "k";

                if (Size_Combo.Enabled == true)
                    if (Size_Combo.SelectedItem != null)
                        if (Size_Combo.SelectedItem.ToString() != "Same Size")
                            size = "-s" + ' ' + Size_Combo.SelectedItem;



                if (Aspect_combo.SelectedItem != null && Aspect_combo.Enabled == true)
                    if (Aspect_combo.SelectedItem.ToString() != "Default")
                        aspect = "-aspect" + ' ' + Aspect_combo.SelectedItem;

                if (Frame_combo.SelectedItem != null && Frame_combo.Enabled == true)
                    if (Frame_combo.SelectedItem.ToString() != "Default")
                        framerate = "-r" + ' ' + Frame_combo.SelectedItem;



                if (Bit_combo.SelectedItem != null && Bit_combo.Enabled == true)
                    if (Bit_combo.SelectedItem.ToString() != "Default")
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
            richTextBox1.Visible = true;
            // As with the join, a click while backgroundWorker2 is busy starts nothing.
            if (!backgroundWorker2.IsBusy)
                backgroundWorker2.RunWorkerAsync();

        }
        /// <summary>
        /// Runs the same segment loop as ExecuteJoin but does not concatenate. Each checked segment
        /// is written straight to Output_Folder under its own numbered name, and the output name,
        /// folder and rename check are redone for every segment. A failing segment shows a message
        /// box and the loop continues.
        /// </summary>
        private void FormClips(object sender, DoWorkEventArgs e)
        {
            int count = 0;

            // Strips the same container options as ExecuteJoin and sets the same pixel format for
            // gif.
            string tempformat = format.Replace("-f wmv", "");
            tempformat = tempformat.Replace("-f mpg", "");
            tempformat = tempformat.Replace("-f dv", "");
            if (tempformat.Contains("gif"))
                target = "-pix_fmt rgb24";
            tempformat = tempformat.Replace("-f gif", "");
            tempformat = tempformat.Replace("-f mkv", "");
            tempformat = tempformat.Replace("-f ts", "");
            tempformat = tempformat.Replace("-f m2ts", "");
            Thread.Sleep(1000);
            count = 0;

            int j = 0;
            while (j < uith.GetCheckedSegmentCount())
            {

                try
                {
                    string z = uith.GetCheckedSegment(j).Replace("to", "=");

                    string[] ss = z.Split('=');
                    if (!System.IO.Directory.Exists(Application.StartupPath + "\\temp"))
                    {
                        System.IO.Directory.CreateDirectory(Application.StartupPath + "\\temp");
                    }

                    intime = " -ss " + ss[0];
                    Outtime = " -to " + ss[1];

                    // Here the selected path is fetched with no index argument, while ExecuteJoin
                    // passes GetSelectQueueTaskIndex.
                    mediaPath = uith.GetSelectQueueTaskPath();


                    int st = uith.GetSelectQueueTaskIndex();
                    // outputName is reset from the queue task text at the start of each segment,
                    // so a rename chosen for one segment does not carry over to the next.
                    QExecuter.outputName = uith.GetQueueTaskText(st);


                    Invoke((MethodInvoker)(() => outputFile = Output_Folder.Text + "\\"));
                    System.IO.Directory.CreateDirectory(outputFile);
                    // The check looks for this segment's numbered output name.
                    if (File.Exists(outputFile + Path.GetFileNameWithoutExtension(QExecuter.outputName) + count.ToString() + format.Replace(" ", "").Replace("-f", ".")))
                    {
                        QExecuter.rename_file = QExecuter.outputName;
                        Rename__Form Rname = new Rename__Form(this);
                        // The dialog is shown through Invoke, so the worker waits until it closes
                        // before building cmd.
                        Invoke((MethodInvoker)(() => Rname.ShowDialog()));
                        QExecuter.outputName = QExecuter.rename_file;
                    }

                    // The output name is the queued file name without its extension, then the
                    // segment number, then the extension. For example, "clip.avi" with "-f mp4"
                    // and count 0 gives "clip0.mp4" in Output_Folder.
                    cmd = " -i " + "\"" + mediaPath + "\"" + ' ' + deinterlace + ' ' + ' ' + intime + ' ' + Outtime
                            + ' ' + Videobitrate + ' '
                            + tempformat + ' '
                            + framerate + ' '
                            + size + ' '
                            + videoCodec + ' '
                            + audioCodec + ' '
                            + aspect + ' '
                            + audioFrequency + ' '
                            + audioBitrate + ' '
                            + audioRequired + ' '
                            + videoRequired + ' '
                            + audioChannel + ' '
                            + videoFrame + ' '
                            + aq + ' '
                            + vtag + ' '
                            + g + ' '
                            + cropbottom + ' '
                            + cropTop + ' '
                            + target + ' '
                            + async + ' '
                            + maxrate + ' '
                            + qmin + ' '
                            + qmax + ' '
                                + bufsize + ' '
                                + mbd + ' '
                                + bf + ' ' + ' '
                            + flags + ' '
                            + trellis + ' '
                            + mv + ' '
                                + aic + ' '
                                + cmp + ' '
                                + subcmp + ' '
                                + "\"" + outputFile + Path.GetFileNameWithoutExtension(QExecuter.outputName)
                                + count.ToString() + format.Replace(" ", "").Replace("-f", ".") + "\"";



                    string inDigits = ss[0].Replace(":", "").Replace(".", "");
                    string outDigits = ss[1].Replace(":", "").Replace(".", "");
                    // Each time becomes an integer by dropping ':' and '.' from the digits, so
                    // "00:02:10.500" gives 210500 and "00:01:05.250" gives 105250. The difference,
                    // 105250, divided by 100000 in integer arithmetic gives 1. long.Parse accepts
                    // the leading and trailing spaces that the " to " split leaves behind.
                    uith.SetProgressMaximum((int)((long.Parse(outDigits) - long.Parse(inDigits)) / 100000));

                    uith.SetProgressValue(0);
                    QExecuter.subclip(ss[0], ss[1]);
                    // The bar maximum goes back to 0 once subclip returns, ready for the next
                    // segment's maximum.
                    uith.SetProgressMaximum(0);
                    // count rises only after subclip returns, so when a segment fails the next
                    // segment reuses its number.
                    count++;
                }

                catch (System.Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
                j++;
            }

        }
        #endregion
        private void LBL_export_Click(object sender, EventArgs e)
        {

        }
        #region"Sequencer"
        private void label17_Click(object sender, EventArgs e)
        {


        }
        #endregion
        private void label18_Click(object sender, EventArgs e)
        {

        }

        private void label8_Click(object sender, System.EventArgs e)
        {

        }

        private void label10_Click(object sender, System.EventArgs e)
        {

        }

        private void label11_Click(object sender, System.EventArgs e)
        {

        }

        private void label12_Click(object sender, System.EventArgs e)
        {

        }

        private void label13_Click(object sender, System.EventArgs e)
        {

        }

        private void label15_Click(object sender, System.EventArgs e)
        {

        }

        private void label16_Click(object sender, System.EventArgs e)
        {

        }

        private void label14_Click(object sender, System.EventArgs e)
        {

        }

        private void label1_Click(object sender, EventArgs e)
        {

        }

        private void label4_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Rebuilds the aspect, frame rate, size and video bitrate lists on every change, clearing
        /// them first so no item is ever duplicated. Clearing also drops any selection, so the
        /// manual options take nothing from these combos until the user picks again. "Default" and
        /// "Same Size" are the entries that give no option. Frame_combo has no "Default", so any
        /// frame-rate pick adds "-r".
        /// </summary>
        private void checkBox4_CheckedChanged(object sender, System.EventArgs e)
        {

            Aspect_combo.Items.Clear();
            Aspect_combo.Items.AddRange(new object[] {
                                    
												   "Default"
                                                    ,"1:1",
                                                    "3:2",
                                                    "4:3",
                                                    "5:4",
                                                    "11:9",
                                                    "12:5",
                                                    "16:9"});
            Frame_combo.Items.Clear();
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
            Size_Combo.Items.Clear();
            Bit_combo.Items.Clear();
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
            // The manual handlers append "k" to the picked value, so "1200" gives "-b 1200k".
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
            // Checking the box disables the video codec combo and clears codec_text, so both
            // handlers omit "-vcodec" in manual and preset mode. Unchecking re-enables the combo,
            // but codec_text stays empty until it is filled again.
            if (checkBox4.Checked == true)
            {
                Vcodec_Combo.Enabled = false;
                codec_text.Text = "";
            }
            else
                Vcodec_Combo.Enabled = true;
        }

        /// <summary>
        /// The audio counterpart refills the frequency, channel and audio bitrate lists on every
        /// change. None of them contains "Default" or "Lossless", so any selection becomes an
        /// option: "44100" gives "-ar 44100" and "128" gives "-ab 128k".
        /// </summary>
        private void checkBox5_CheckedChanged(object sender, EventArgs e)
        {
            Frequency_Combo.Items.Clear();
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
            Channel_Combo.Items.Clear();
            Channel_Combo.Items.AddRange(new object[] {
												
            									"1",
                                                "2"});
            Audio_Combo.Items.Clear();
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
            // Checking disables the audio codec combo and clears Audio_Codec. Preset mode also
            // reads that box, so "-acodec" is omitted in both modes.
            if (checkBox5.Checked == true)
            {
                Acodec_combo.Enabled = false;
                Audio_Codec.Text = "";
            }
            else
                Acodec_combo.Enabled = true;
        }

    }
}
