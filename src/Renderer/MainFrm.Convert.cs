/*
 * Turns the form's settings into command-line option fragments such as "-ac 2" or "-s 640x480",
 * saves them with the output folder in form fields, and starts two background threads on
 * QExecuter.ExecuteQueue and QExecuter.ExecuteQueue1. Which controls are read depends on
 * Use_Preset: manual mode reads combo boxes, and preset mode reads text boxes.
 * Use_Preset_CheckedChanged clears those text boxes and switches which controls are shown or
 * enabled, so it decides what button5_Click will find. Playback first tries the MyLibVLC player
 * inside panel7, and if anything in that path throws, it runs ffplay.exe from the startup folder
 * on a background thread instead.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.Diagnostics;
using System.Runtime;
using System.IO;
using System.IO.Ports;
using System.Net.Sockets;


namespace Renderer
{
    /// <summary>
    /// define main frame of the appication
    /// </summary>
    public partial class MainFrm : Form
    {
        private void label6_Click(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// Builds the option strings and starts the queue threads. If listView1 has no items, it
        /// only shows a message and leaves every field unchanged.
        /// </summary>
        private void button5_Click(object sender, System.EventArgs e)
        {

            if (listView1.Items.Count > 0)
            {
                // The button is disabled before the threads start and is not re-enabled anywhere
                // in this method.
                button5.Enabled = false;

                // Cleared here so a switch left on "Default" or disabled, or an empty preset box,
                // adds nothing, and no value from a previous run is reused.
                format = "";
                audioChannel = "";
                audioFrequency = "";
                audioBitrate = "";
                size = "";
                aspect = "";
                framerate = "";
                Videobitrate = "";
                videoCodec = "";
                audioCodec = "";
                //Check if use preset is clicked
                if (Use_Preset.Checked == false)
                {
                    //format
                    if (format_combo.SelectedItem != null)
                    {
                        // Format has no Enabled or "Default" check, so any selected item is used;
                        // selecting mp4 gives "-f mp4".
                        format = "-f" + ' ' + format_combo.SelectedItem;
                    }
                    //audio channel
                    if ((Channel_Combo.SelectedItem != null))
                    {
                        // Each manual option needs a selection, an enabled combo and a value other
                        // than its sentinel; if any of the three fails, the field stays "".
                        if ((Channel_Combo.Enabled == true))
                        {
                            if (Channel_Combo.SelectedItem.ToString() != "Default")
                            {
                                audioChannel = "-ac" + ' ' + Channel_Combo.SelectedItem;
                            }
                            
                        }
                    }
                    //audio frequency
                    if ((Frequency_Combo.SelectedItem != null))
                    {
                        if ((Frequency_Combo.Enabled == true))
                        {
                            if (Frequency_Combo.SelectedItem.ToString() != "Default")
                            {
                                audioFrequency = "-ar" + ' ' + Frequency_Combo.SelectedItem;
                            }

                        }
                    }
                    //audio bitrate
                    if ((Audio_Combo.SelectedItem != null))
                    {
                        if ((Audio_Combo.Enabled == true))
                        {
                            // "Lossless" is the sentinel here; any other value gets a "k" suffix,
                            // so 128 becomes "-ab 128k".
                            if (Audio_Combo.SelectedItem.ToString() != "Lossless")
                            {
                                audioBitrate = "-ab" + ' ' + Audio_Combo.SelectedItem + "k";
                            }

                        }
                    }
                    //size
                    if (Size_Combo.Enabled == true)
                    {
                        // Unlike the other combos, Enabled is tested before SelectedItem, but the
                        // result is the same; "Same Size" leaves size empty.
                        if (Size_Combo.SelectedItem != null)
                        {
                            if (Size_Combo.SelectedItem.ToString() != "Same Size")
                            {
                                size = "-s" + ' ' + Size_Combo.SelectedItem;

                            }
                        }
                    }
                    //aspect
                    if ((Aspect_combo.SelectedItem != null))
                    {
                        if ((Aspect_combo.Enabled == true))
                        {
                            if (Aspect_combo.SelectedItem.ToString() != "Default")
                            {
                                aspect = "-aspect" + ' ' + Aspect_combo.SelectedItem;
                            }

                        }
                    }
                    // framerate
                    if ((Frame_combo.SelectedItem != null))
                    {
                        if ((Frame_combo.Enabled == true))
                        {
                            if (Frame_combo.SelectedItem.ToString() != "Default")
                            {
                                framerate = "-r" + ' ' + Frame_combo.SelectedItem;
                            }
                        }
                    }
                    //video bitrate
                    if ((Bit_combo.SelectedItem != null))
                    {
                        if ((Bit_combo.Enabled == true))
                        {
                            if (Bit_combo.SelectedItem.ToString() != "Default")
                            {
                                // The suffix is "kb", so choosing 800 gives "-b 800kb".
                                Videobitrate = "-b" + ' ' + Bit_combo.SelectedItem + "kb";
                            }
                        }
                    }
                    //vcodec
                    if (codec_text.Text != "")
                    {
                        // The codec text comes from codec_text, and Vcodec_Combo only acts as the
                        // enable gate; its selection is not read here.
                        if (Vcodec_Combo.Enabled == true)
                        {
                            videoCodec = "-vcodec" + ' ' + codec_text.Text;
                        }
                    }

                    //acodec
                    if (Audio_Codec.Text != "")
                    {
                        // In the same way, Audio_Codec supplies the text and Acodec_combo's
                        // Enabled state gates it.
                        if (Acodec_combo.Enabled == true)
                        {
                            audioCodec = "-acodec" + ' ' + Audio_Codec.Text;
                        }
                    }

                }

                else
                {
                    //format
                    if (Output_format.Text != "")
                    {
                        // Preset mode copies each text box verbatim, with no Enabled checks,
                        // sentinels or unit suffixes; an empty box leaves its field as "".
                        format = "-f" + ' ' + Output_format.Text;
                    }
                    //audio codec
                    if (Audio_Codec.Text != "")
                    {
                        audioCodec = "-acodec" + ' ' + Audio_Codec.Text;
                    }
                    // add audio channel
                    if (Audio_channel.Text != "")
                    {
                        audioChannel = "-ac" + ' ' + Audio_channel.Text;
                    }

                    //add audio frequency
                    if (audio_frequency.Text != "")
                    {
                        audioFrequency = "-ar" + ' ' + audio_frequency.Text;
                    }

                    //add audio bitrate
                    if (AUdio_Bitrate.Text != "")
                    {
                        // Nothing is appended here, so "128k" must be typed or filled in whole,
                        // and "128" stays "-ab 128".
                        audioBitrate = "-ab" + ' ' + AUdio_Bitrate.Text;
                    }

                    //video codec
                    if (codec_text.Text != "")
                    {
                        videoCodec = "-vcodec" + ' ' + codec_text.Text;
                    }

                    //video arguments
                    //size
                    if (SizeW.Text != "")
                    {
                        // Only SizeW is tested, and SizeH is joined after an "x"; widths 640 and
                        // 480 give "-s 640x480".
                        size = "-s" + ' ' + SizeW.Text + "x" + SizeH.Text;
                    }

                    //aspect
                    if (AspectW.Text != "")
                    {
                        if (AspectH.Text != "")
                        {
                            // With both parts filled, 16 and 9 give "-aspect 16:9".
                            aspect = "-aspect" + ' ' + AspectW.Text + ":" + AspectH.Text;
                        }
                    }

                    // This test and the one above differ only on AspectH being empty, so at most
                    // one of the two aspect assignments runs; a lone width such as 1.7777 gives
                    // "-aspect 1.7777".
                    if (AspectW.Text != "")
                    {
                        if (AspectH.Text == "")
                        {
                            aspect = "-aspect" + ' ' + AspectW.Text;
                        }
                    }


                    //framerate
                    if (Fr_rate.Text != "")
                    {
                        framerate = "-r" + ' ' + Fr_rate.Text;
                    }
                    //video bitrate
                    if (Bit_rate.Text != "")
                    {
                        Videobitrate = "-b" + ' ' + Bit_rate.Text;
                    }
                }

                // An empty folder box falls back to the default folder on the desktop.
                if (Output_Folder.Text == "")
                    Output_Folder.Text = Environment.GetFolderPath(Environment.SpecialFolder.Desktop) + "\\Converted_Films";
                //make output directory if not exists
                if (!Directory.Exists(Output_Folder.Text))
                {
                    // CreateDirectory also creates any missing parent folders on the path.
                    Directory.CreateDirectory(Output_Folder.Text);
                }
                //get output directory
                outputFile = Output_Folder.Text;


                //execute first task
                QExecuter.currTask = 0;

                // Both counters are set before either thread starts, so each queue method sees its
                // starting value from its first read.
                QExecuter.currTask1 = 1;
                //Start new thread 
                this.QueueThread = new Thread(QExecuter.ExecuteQueue);
                //thread will run in the background

                this.QueueThread.IsBackground = true;
                // Both threads are background threads, so they do not keep the process alive after
                // the form closes.
                this.QueueThread.Priority = ThreadPriority.Highest;
                this.QueueThread.Start();

                //Start new thread 
                this.queuethread = new Thread(QExecuter.ExecuteQueue1);
                //thread will run in the background
                this.queuethread.IsBackground = true;
                this.queuethread.Priority = ThreadPriority.Highest;
                this.queuethread.Start();
            }
            else
            {
                MessageBox.Show("Please add files");
            }


        }

        /// <summary>
        /// Shows the given form without owning it or waiting for it to close.
        /// </summary>
        public void show(Rename__Form fr)
        {
            fr.Show();
        }

        private void Preset_SelectedIndexChanged(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// Plays the queue entry at playIndex in panel7, reusing one player and only swapping its
        /// media on later clicks.
        /// </summary>
        private void button4_Click(object sender, System.EventArgs e)
        {
            try
            {
                Play.Enabled = false;
                //Get Selected File and play
                mediaPath = uith.GetSelectQueueTaskPath(playIndex);
                // This sleep runs on the UI thread, so the form is unresponsive for one second on
                // each click.
                Thread.Sleep(1000);
                using (var media = new MyLibVLC.VlcMedia(instance, mediaPath))
                {
                    if (player == null)
                        player = new MyLibVLC.VlcMediaPlayer(media);
                    else
                        player.Media = media;

                    // Drawable is set on every play, so video always renders into panel7's window
                    // handle.
                    player.Drawable = panel7.Handle;
                    Play.Enabled = false;
                    Pause.Enabled = true;
                    Stop.Enabled = true;


                    player.Play();
                    // The progress bar's maximum is player.length cast to int, read just after
                    // Play is called.
                    progressBar2.Maximum = (int)player.length;
                }


            }
            catch (Exception)
            {
                //Get Selected File and play

                this.QueueThread1 = new Thread(PlayWithFfplay);
                //thread will run in the background

                this.QueueThread1.IsBackground = true;

                // The fallback leaves Play disabled and runs ffplay off the UI thread, because
                // PlayWithFfplay blocks until the player exits.
                this.QueueThread1.Start();
            }
        }

        private void PlayWithFfplay()
        {
            Thread.Sleep(1000);
            // This uses the parameterless GetSelectQueueTaskPath, not playIndex, so the fallback
            // may choose its file differently from the VLC path; an empty result shows a message
            // instead.
            string file = uith.GetSelectQueueTaskPath();



            if (file == "")
            {
                MessageBox.Show("Please select an Item to play");
            }
            else
            {
                // The path is wrapped in quotes so a file name with spaces reaches ffplay as a
                // single argument.
                string input = "\"" + file + "\"";


                System.Diagnostics.Process proc = new System.Diagnostics.Process();
                proc.StartInfo.FileName = System.Windows.Forms.Application.StartupPath + "\\ffplay.exe";
                proc.StartInfo.Arguments = input;
                // UseShellExecute must be false for the standard output and error streams to be
                // redirected.
                proc.StartInfo.UseShellExecute = false;

                proc.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Maximized;

                proc.StartInfo.RedirectStandardOutput = true;
                proc.StartInfo.RedirectStandardError = true;

                proc.Start();
                StreamReader errorreader = proc.StandardError;
                // ReadToEnd blocks this thread until ffplay closes its error stream, normally when
                // it exits; the text is discarded.
                errorreader.ReadToEnd();
                proc.WaitForExit();
                proc.Dispose();
            }
        }

        private void Browse_Click(object sender, System.EventArgs e)
        {


            // The dialog opens at the process's current directory rather than the last chosen
            // folder.
            DLGOpen_Out.SelectedPath = System.IO.Directory.GetCurrentDirectory();

            // A cancelled dialog or an empty selection falls back to a "Converted_Films" folder on
            // the desktop, which button5 creates if it is missing.
            if (DLGOpen_Out.ShowDialog(this) == DialogResult.OK && DLGOpen_Out.SelectedPath.Length > 0)
            {


                Output_Folder.Text = DLGOpen_Out.SelectedPath;


            }
            else
            {

                Output_Folder.Text = Environment.GetFolderPath(Environment.SpecialFolder.Desktop) + "\\Converted_Films";
            }
        }

        /// <summary>
        /// Runs on every toggle of Use_Preset. Clearing all preset text boxes first means no value
        /// typed in one mode is carried into the other.
        /// </summary>
        private void Use_Preset_CheckedChanged(object sender, System.EventArgs e)
        {
            Output_format.Text = "";
            Audio_Codec.Text = "";
            Audio_channel.Text = "";
            audio_frequency.Text = "";
            AUdio_Bitrate.Text = "";
            codec_text.Text = "";
            SizeW.Text = "";
            SizeH.Text = "";
            AspectW.Text = "";
            AspectH.Text = "";
            Fr_rate.Text = "";
            Bit_rate.Text = "";

            // Manual mode shows the combos, re-enables format_combo and codec_text, and disables
            // the preset pickers.
            if (Use_Preset.Checked == false)
            {
                Vcodec_Combo.Visible = true;
                Acodec_combo.Visible = true;

                Audio_Combo.Visible = true;

                Frequency_Combo.Visible = true;

                Frame_combo.Visible = true;
                Bit_rate.Visible = true;
                Size_Combo.Visible = true;
                Bit_combo.Visible = true;
                Aspect_combo.Visible = true;
                Output_format.Enabled = false;
                Audio_Codec.Visible = true;
                codec_text.Enabled = true;
                Channel_Combo.Visible = true;
                format_combo.Enabled = true;
                Vcodec_Combo.Visible = true;
                Preset.Enabled = false;
                // Setting SelectedIndex to -1 leaves both preset lists with no selection while
                // they are disabled.
                Preset.SelectedIndex = -1;

                Preset_label.Enabled = false;
                Preset_label.SelectedIndex = -1;
                // Also unchecks checkBox2 whenever manual mode is entered.
                checkBox2.Checked = false;

                // Selects the first format, then calls formatchanged directly with null arguments
                // so the format-dependent settings are applied right away; that handler must
                // therefore not depend on sender or e.
                format_combo.SelectedIndex = 0;
                formatchanged(null, null);
            }
            else
            {

                format_combo.Enabled = false;
                Output_format.Enabled = true;
                // In preset mode, Audio_Codec, codec_text and Bit_rate stay visible but disabled,
                // so the user cannot edit the text that the preset branch of button5_Click reads;
                // it was cleared above and can only be filled by code.
                Audio_Codec.Enabled = false;
                Channel_Combo.Visible = false;
                codec_text.Enabled = false;
                Bit_rate.Enabled = false;
                Size_Combo.Visible = false;

                Bit_combo.Visible = false;
                Vcodec_Combo.Visible = false;
                Acodec_combo.Visible = false;
                Audio_Combo.Visible = false;
                Frequency_Combo.Visible = false;

                Frame_combo.Visible = false;
                Bit_rate.Visible = true;
                Aspect_combo.Visible = false;

                Audio_Codec.Visible = true;
                Preset.Enabled = true;
                // Selecting the first preset and calling preset_active with nulls applies that
                // preset at once, before the user picks another.
                Preset.SelectedIndex = 0;
                preset_active(null, null);
                Preset_label.Enabled = true;
            }
        }
    }
}
