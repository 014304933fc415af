/*
 * xUnit tests that drive MainFrm's sequencer and speed features through the Ui helpers. Manual
 * builds a form with one queued, selected clip and manual format and codec settings, and Mark or
 * Segments then fills checkedListBox1 with checked segment strings. Each test clicks a handler,
 * waits through Idle for that handler's BackgroundWorker, and checks the written files by probing
 * their duration or frame count. Where a click meets an existing output or asks for a value,
 * Ui.Answer fills in or closes the dialog, and its returned text is checked for the clip name.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MyLibVLC;
using Renderer;
using Xunit;

namespace Renderer.Tests
{
    public class SequencerTests
    {
        /// <summary>
        /// The queue holds one clip, selected, with manual settings for the given format and codecs.
        /// The output folder does not exist yet, as on a desktop before the first Convert.
        /// </summary>
        static MainFrm Manual(string clip, string format, string vcodec, string acodec, out string dir)
        {
            var f = Ui.Start();
            Ui.Get<System.Windows.Forms.Timer>(f, "timer1").Enabled = false;
            Ui.Call(f, "ShowVideo", new object[] { new[] { clip } });
            f.listView1.Items[0].Selected = true;
            dir = Path.Combine(Ui.NewFolder(), "Converted_Films");
            Ui.Get<TextBox>(f, "Output_Folder").Text = dir;
            Ui.Get<CheckBox>(f, "Use_Preset").Checked = false;
            Ui.Get<ComboBox>(f, "format_combo").SelectedItem = format;
            // The combos are set in the order format, video codec, audio codec, and each change
            // handler runs right after its own selection, so each handler sees the choices made
            // above it.
            Ui.Call(f, "formatchanged", null, EventArgs.Empty);
            Ui.Get<ComboBox>(f, "Vcodec_Combo").SelectedItem = vcodec;
            Ui.Call(f, "Video_codec_Changed", null, EventArgs.Empty);
            Ui.Get<ComboBox>(f, "Acodec_combo").SelectedItem = acodec;
            Ui.Call(f, "acodec_changed_commit", null, EventArgs.Empty);
            return f;
        }

        /// <summary>Marks two segments while the clip plays and checks them.</summary>
        static void Mark(MainFrm f)
        {
            Ui.Click(f, "button4_Click");
            var player = Ui.Get<VlcMediaPlayer>(f, "player");
            // The first click of button8_Click_1 comes once position reaches 1000 and the second
            // once it reaches 2000, so each click closes one segment and the next starts where it
            // ended.
            Assert.True(Ui.Until(() => player.IsPlaying && player.position >= 1000, 20));
            Ui.Click(f, "button8_Click_1");
            Assert.True(Ui.Until(() => player.position >= 2000, 20));
            Ui.Click(f, "button8_Click_1");
            // Playback is stopped and every segment is checked so that Join and Clips, which use
            // only checked items, take both.
            player.Stop();
            for (int i = 0; i < f.checkedListBox1.Items.Count; i++)
                f.checkedListBox1.SetItemChecked(i, true);
        }

        /// <summary>
        /// Returns true once the named worker stops being busy, using the limit 120 passed to
        /// Ui.Until, and false if it is still busy then.
        /// </summary>
        static bool Idle(MainFrm f, string worker) => Ui.Until(() => !Ui.Get<System.ComponentModel.BackgroundWorker>(f, worker).IsBusy, 120);

        [Fact]
        public void Mark_adds_back_to_back_segments_and_enables_Join_and_Clips()
        {
            var f = Manual(Ui.Clip("long.avi", seconds: 10), "mpg", "MPEG-1", "MP2", out _);
            Mark(f);
            var items = f.checkedListBox1.Items.Cast<string>().ToList();
            Assert.Equal(2, items.Count);
            Assert.StartsWith("0 to 00:00:0", items[0]);
            // "0 to " is five characters, so Substring(5) is the first segment's end time; for
            // example "0 to 00:00:01.2" gives "00:00:01.2", which the second segment must start
            // with.
            Assert.StartsWith(items[0].Substring(5) + " to 00:00:0", items[1]);
            Assert.True(Ui.Get<Button>(f, "button9").Enabled);
            Assert.True(Ui.Get<Button>(f, "button10").Enabled);
            Assert.False(f.button5.Enabled);
            Assert.Equal("Sequencer", Ui.Get<Label>(f, "label19").Text);
            f.Close();
        }

        /// <summary>Puts checked segments into checkedListBox1 as Mark writes them.</summary>
        static void Segments(MainFrm f, params string[] items)
        {
            foreach (string s in items)
                f.checkedListBox1.Items.Add(s, true);
        }

        /// <summary>
        /// Two-second segments in the same "start to end" shape Mark writes; Late starts at 2:16,
        /// so the clip must run at least 138 seconds, which the 150-second clip covers.
        /// </summary>
        const string Early = "00:00:04.0000000 to 00:00:06.0000000", Late = "00:02:16.0000000 to 00:02:18.0000000";

        /// <summary>
        /// The invariant culture makes the probe's decimal point parse the same on any locale.
        /// </summary>
        static double Seconds(string file) => double.Parse(Ui.Probe(file, "-show_entries format=duration"), System.Globalization.CultureInfo.InvariantCulture);

        [Fact]
        public void Join_cuts_each_checked_segment_from_start_to_end_into_one_file_and_renames_on_a_clash()
        {
            var f = Manual(Ui.Clip("longer.avi", seconds: 150), "mpg", "MPEG-1", "MP2", out string dir);
            Segments(f, Early, Late);
            // The join's worker reaches the form's controls and the rename dialog only through Invoke.
            Control.CheckForIllegalCrossThreadCalls = true;
            Ui.Click(f, "button9_Click_1");
            Assert.True(Idle(f, "backgroundWorker1"));
            // After the join, intime and Outtime hold the last checked segment, Late, including
            // the double space after -to.
            Assert.Equal(" -ss 00:02:16.0000000 ", f.intime);
            Assert.Equal(" -to  00:02:18.0000000", f.Outtime);
            string joined = Path.Combine(dir, "longer.mpg");
            // Two 2-second segments give about 100 frames, that is 25 per second, with a tolerance
            // of five frames either way.
            Assert.InRange(int.Parse(Ui.Probe(joined, "-count_frames -select_streams v -show_entries stream=nb_read_frames")), 95, 105);
            Assert.False(Directory.Exists(Path.Combine(Ui.Dir, "temp")));

            long length = new FileInfo(joined).Length;
            // Joining again into the existing longer.mpg raises a dialog showing the clip name;
            // the answer types longer_2.avi, yet the output appears as longer_2.mpg because the
            // extension follows the chosen mpg format.
            string seen = Ui.Answer(() => Ui.Click(f, "button9_Click_1"), d => { d.Controls.OfType<TextBox>().First().Text = "longer_2.avi"; d.AcceptButton.PerformClick(); });
            Assert.Contains("longer.avi", seen);
            Assert.True(Idle(f, "backgroundWorker1"));
            // The second join yields the same bytes count as the first, and the first file is left
            // at its earlier length.
            Assert.Equal(length, new FileInfo(Path.Combine(dir, "longer_2.mpg")).Length);
            Assert.Equal(length, new FileInfo(joined).Length);
            // Restored so later tests run with the usual cross-thread checking.
            Control.CheckForIllegalCrossThreadCalls = false;
            f.Close();
        }

        [Fact]
        public void Clips_writes_each_checked_segment_as_a_numbered_file_of_its_marked_length()
        {
            var f = Manual(Ui.Clip("longer.avi", seconds: 150), "avi", "MPEG-4", "MP3", out string dir);
            Segments(f, Early, Late);
            Ui.Click(f, "button10_Click_1");
            Assert.True(Idle(f, "backgroundWorker2"));
            // cmd keeps only the last command, so it names the second segment; files are numbered
            // from 0 in list order.
            Assert.Contains("-f avi", f.cmd);
            Assert.EndsWith("longer1.avi\"", f.cmd);
            // Each clip should last close to its marked 2 seconds, allowing 1.8 to 2.3.
            Assert.InRange(Seconds(Path.Combine(dir, "longer0.avi")), 1.8, 2.3);
            Assert.InRange(Seconds(Path.Combine(dir, "longer1.avi")), 1.8, 2.3);
            f.Close();
        }

        [Fact]
        public void Three_fps_re_encodes_through_frames_removes_temp_and_renames_on_a_clash()
        {
            var f = Manual(Ui.Clip("a.avi"), "avi", "MPEG-4", "MP3", out string dir);
            Ui.Click(f, "button13_Click");
            Ui.Click(f, "button13_Click");
            Assert.True(Idle(f, "backgroundWorker3"));
            string output = Path.Combine(dir, "a.avi");
            Assert.InRange(Seconds(output), 1.5, 3.0);
            Assert.False(Directory.Exists(Path.Combine(Ui.Dir, "temp")));

            string seen = Ui.Answer(() => Ui.Click(f, "button13_Click"), d => { d.Controls.OfType<TextBox>().First().Text = "a_2.avi"; d.AcceptButton.PerformClick(); });
            Assert.Contains("a.avi", seen);
            Assert.True(Idle(f, "backgroundWorker3"));
            Assert.InRange(Seconds(Path.Combine(dir, "a_2.avi")), 1.5, 3.0);
            Assert.False(Directory.Exists(Path.Combine(Ui.Dir, "temp")));
            f.Close();
        }

        [Fact]
        public void Slow_motion_runs_at_the_source_rate_divided_by_the_speed()
        {
            var f = Manual(Ui.Clip("a.avi"), "avi", "MPEG-4", "MP3", out string dir);
            // Closing the speed dialog without accepting starts no worker and writes no output.
            Ui.Answer(() => Ui.Click(f, "button12_Click"), d => d.Close());
            Assert.False(Ui.Get<System.ComponentModel.BackgroundWorker>(f, "backgroundWorker3").IsBusy);
            Assert.False(File.Exists(Path.Combine(dir, "a.avi")));

            Ui.Answer(() => Ui.Click(f, "button12_Click"), d => { d.Controls.OfType<NumericUpDown>().First().Value = 2; d.AcceptButton.PerformClick(); });
            // A speed of 2 halves the 25 frames per second read from the source, giving 12.5 as
            // the input rate.
            Assert.Equal(" -r 12.5", f.frameInputRate);
            Assert.True(Idle(f, "backgroundWorker3"));
            // At half speed the output is expected to last 3.5 to 4.5 seconds.
            Assert.InRange(Seconds(Path.Combine(dir, "a.avi")), 3.5, 4.5);
            f.Close();
        }
    }
}
