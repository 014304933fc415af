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
        /// </summary>
        static MainFrm Manual(string clip, string format, string vcodec, string acodec, out string dir)
        {
            var f = Ui.Start();
            Ui.Get<System.Windows.Forms.Timer>(f, "timer1").Enabled = false;
            Ui.Call(f, "ShowVideo", new object[] { new[] { clip } });
            f.listView1.Items[0].Selected = true;
            dir = Ui.NewFolder();
            Ui.Get<TextBox>(f, "Output_Folder").Text = dir;
            Ui.Get<CheckBox>(f, "Use_Preset").Checked = false;
            Ui.Get<ComboBox>(f, "format_combo").SelectedItem = format;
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
            Assert.True(Ui.Until(() => player.IsPlaying && player.position >= 1000, 20));
            Ui.Click(f, "button8_Click_1");
            Assert.True(Ui.Until(() => player.position >= 2000, 20));
            Ui.Click(f, "button8_Click_1");
            player.Stop();
            for (int i = 0; i < f.checkedListBox1.Items.Count; i++)
                f.checkedListBox1.SetItemChecked(i, true);
        }

        static bool Idle(MainFrm f, string worker) => Ui.Until(() => !Ui.Get<System.ComponentModel.BackgroundWorker>(f, worker).IsBusy, 120);

        [Fact]
        public void Mark_adds_back_to_back_segments_and_enables_Join_and_Clips()
        {
            var f = Manual(Ui.Clip("long.avi", seconds: 10), "mpg", "MPEG-1", "MP2", out _);
            Mark(f);
            var items = f.checkedListBox1.Items.Cast<string>().ToList();
            Assert.Equal(2, items.Count);
            Assert.StartsWith("0 to 00:00:0", items[0]);
            Assert.StartsWith(items[0].Substring(5) + " to 00:00:0", items[1]);
            Assert.True(Ui.Get<Button>(f, "button9").Enabled);
            Assert.True(Ui.Get<Button>(f, "button10").Enabled);
            Assert.False(f.button5.Enabled);
            Assert.Equal("Sequencer", Ui.Get<Label>(f, "label19").Text);
            f.Close();
        }

        [Fact]
        public void Join_cuts_the_checked_segments_into_one_file()
        {
            var f = Manual(Ui.Clip("long.avi", seconds: 10), "mpg", "MPEG-1", "MP2", out string dir);
            Mark(f);
            Ui.Click(f, "button9_Click_1");
            Assert.True(Idle(f, "backgroundWorker1"));
            string second = f.checkedListBox1.Items[1].ToString();
            Assert.Equal(" -ss " + second.Substring(0, second.IndexOf(" to ") + 1), f.intime);
            Assert.Equal(" -t  " + second.Substring(second.IndexOf(" to ") + 4), f.Outtime);
            string joined = Path.Combine(dir, "long.mpg");
            Assert.True(new FileInfo(joined).Length > 10000);
            Assert.False(Directory.Exists(Path.Combine(Ui.Dir, "temp")));
            f.Close();
        }

        [Fact]
        public void Clips_writes_each_checked_segment_as_a_numbered_file()
        {
            var f = Manual(Ui.Clip("long.avi", seconds: 10), "avi", "MPEG-4", "MP3", out string dir);
            Mark(f);
            Ui.Click(f, "button10_Click_1");
            Assert.True(Idle(f, "backgroundWorker2"));
            Assert.Contains("-f avi", f.cmd);
            Assert.EndsWith("long1.avi\"", f.cmd);
            Assert.True(new FileInfo(Path.Combine(dir, "long0.avi")).Length > 1000);
            Assert.True(new FileInfo(Path.Combine(dir, "long1.avi")).Length > 1000);
            f.Close();
        }

        static double Seconds(string file)
        {
            var p = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("ffprobe", "-v error -show_entries format=duration -of csv=p=0 \"" + file + "\"") { UseShellExecute = false, RedirectStandardOutput = true });
            string s = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            return double.Parse(s.Trim(), System.Globalization.CultureInfo.InvariantCulture);
        }

        [Fact]
        public void Three_fps_re_encodes_through_frames_and_removes_temp()
        {
            var f = Manual(Ui.Clip("a.avi"), "avi", "MPEG-4", "MP3", out string dir);
            Ui.Click(f, "button13_Click");
            Assert.True(Idle(f, "backgroundWorker3"));
            string output = Path.Combine(dir, "a.avi");
            Assert.InRange(Seconds(output), 1.5, 3.0);
            Assert.False(Directory.Exists(Path.Combine(Ui.Dir, "temp")));
            f.Close();
        }

        [Fact]
        public void Slow_motion_runs_at_the_source_rate_divided_by_the_speed()
        {
            var f = Manual(Ui.Clip("a.avi"), "avi", "MPEG-4", "MP3", out string dir);
            Ui.Answer(() => Ui.Click(f, "button12_Click"), d => d.Close());
            Assert.False(Ui.Get<System.ComponentModel.BackgroundWorker>(f, "backgroundWorker3").IsBusy);
            Assert.False(File.Exists(Path.Combine(dir, "a.avi")));

            Ui.Answer(() => Ui.Click(f, "button12_Click"), d => { d.Controls.OfType<NumericUpDown>().First().Value = 2; d.AcceptButton.PerformClick(); });
            Assert.Equal(" -r 12.5", f.temp2);
            Assert.True(Idle(f, "backgroundWorker3"));
            Assert.InRange(Seconds(Path.Combine(dir, "a.avi")), 3.5, 4.5);
            f.Close();
        }
    }
}
