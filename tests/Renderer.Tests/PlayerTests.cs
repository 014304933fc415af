/*
 * Tests MainFrm's VLC preview through handlers called by name: play with the timer moving the bar,
 * pause, resume and stop, a click on the bar and the five-second steps, next and previous row, and
 * a drop on the queue. Playing starts the preview of every row with timer1 off and ticks it once,
 * and each test ends by closing the form.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using MyLibVLC;
using Renderer;
using Xunit;

namespace Renderer.Tests
{
    public class PlayerTests
    {
        /// <summary>
        /// Starts the preview of every row. timer1_Tick holds the UI thread for over its own interval
        /// while playing, so a pump would not return: the timer is stopped and ticked once by hand.
        /// </summary>
        static MainFrm Playing(params string[] files)
        {
            var f = Ui.Start();
            Ui.Get<System.Windows.Forms.Timer>(f, "timer1").Enabled = false;
            Ui.Call(f, "ShowVideo", new object[] { files });
            foreach (ListViewItem i in f.listView1.Items)
                i.Selected = true;
            Ui.Click(f, "button4_Click");
            // Waits up to 20 s until playback runs and the length is known, before the single
            // tick.
            Assert.True(Ui.Until(() => Player(f).IsPlaying && Player(f).length > 0, 20));
            Ui.Click(f, "timer1_Tick");
            return f;
        }

        static VlcMediaPlayer Player(MainFrm f) => Ui.Get<VlcMediaPlayer>(f, "player");

        static void Stop(MainFrm f)
        {
            Player(f).Stop();
            f.Close();
        }

        [Fact]
        public void Preview_plays_the_selected_row_and_the_timer_moves_the_bar()
        {
            var f = Playing(Ui.Clip("a.avi"));
            var bar = Ui.Get<ProgressBar>(f, "progressBar2");
            // Turned back on so that the pumping in Until ticks it and moves the bar.
            Ui.Get<System.Windows.Forms.Timer>(f, "timer1").Enabled = true;
            Assert.True(Ui.Until(() => bar.Value > 0, 10));
            // The 2 s clip gives a maximum near 2000, the length in milliseconds.
            Assert.InRange(bar.Maximum, 1900, 2100);
            Assert.True(Ui.Get<Button>(f, "Pause").Enabled);
            Stop(f);
        }

        [Fact]
        public void Pause_holds_Play_resumes_and_Stop_resets()
        {
            var f = Playing(Ui.Clip("long.avi", seconds: 10));
            Ui.Click(f, "button9_Click");
            Assert.True(Ui.Until(() => Player(f).IsPaused, 5));
            long held = Player(f).position;
            // A condition that never holds makes Until a plain 1 s pump; after it, the paused
            // position must not have moved.
            Ui.Until(() => false, 1);
            Assert.Equal(held, Player(f).position);
            Ui.Click(f, "button8_Click");
            Assert.True(Ui.Until(() => Player(f).IsPlaying && Player(f).position > held, 5));
            Ui.Click(f, "button10_Click");
            Assert.True(Ui.Until(() => Player(f).IsStopped, 5));
            Assert.Equal(0, Ui.Get<ProgressBar>(f, "progressBar2").Value);
            Assert.True(Ui.Get<Button>(f, "Play").Enabled);
            f.Close();
        }

        [Fact]
        public void A_click_on_the_bar_seeks_and_five_seconds_either_way()
        {
            var f = Playing(Ui.Clip("long.avi", seconds: 10));
            var bar = Ui.Get<ProgressBar>(f, "progressBar2");
            // A click at 7/10 of the bar on the 10 s clip seeks near 7000 ms, and the check allows
            // 500 ms less.
            Ui.Call(f, "ChangePositon1", bar, new MouseEventArgs(MouseButtons.Left, 1, bar.Width * 7 / 10, 5, 0));
            Assert.True(Ui.Until(() => Player(f).IsPlaying && Player(f).position >= 6500, 5), "seek " + Player(f).position);
            // button7_Click_1 steps back 5 s, from about 7000 to below 5000; button14_Click then
            // steps forward again.
            Ui.Click(f, "button7_Click_1");
            Assert.True(Ui.Until(() => Player(f).IsPlaying && Player(f).position < 5000, 5), "back " + Player(f).position + Player(f).IsPlaying);
            Ui.Click(f, "button14_Click");
            Assert.True(Ui.Until(() => Player(f).position >= 6500, 5), "on " + Player(f).position);

            // Before the start the seek stops at 0; past the end the bar stops at its maximum.
            Ui.Call(f, "ChangePositon1", bar, new MouseEventArgs(MouseButtons.Left, 1, bar.Width / 10, 5, 0));
            Assert.True(Ui.Until(() => Player(f).IsPlaying && Player(f).position < 4000, 5), "start " + Player(f).position);
            // From about 1000 ms, a 5 s step back would go below 0, so setprogress and the bar are
            // expected at 0.
            Ui.Click(f, "button7_Click_1");
            Assert.Equal(0, Player(f).setprogress);
            Assert.Equal(0, bar.Value);
            Assert.True(Ui.Until(() => Player(f).IsPlaying, 5));
            Ui.Call(f, "ChangePositon1", bar, new MouseEventArgs(MouseButtons.Left, 1, bar.Width * 8 / 10, 5, 0));
            Assert.True(Ui.Until(() => Player(f).IsPlaying && Player(f).position >= 7500, 5), "end " + Player(f).position);
            // From about 8000 ms, a step forward passes the 10 s end, so the bar stops at its
            // maximum and stays there while paused.
            Ui.Click(f, "button14_Click");
            Assert.Equal(bar.Maximum, bar.Value);
            Ui.Click(f, "button9_Click");
            Assert.Equal(bar.Maximum, bar.Value);

            // A click far along a long video does not overflow.
            Ui.Click(f, "button4_Click");
            Assert.True(Ui.Until(() => Player(f).IsPlaying, 10));
            // With a maximum of 20,000,000, the product maximum × x overflows an int once x passes
            // 107, so the expected value is worked in long: on a bar 500 px wide, x = 450 and
            // 20,000,000 × 450 / 500 = 18,000,000.
            bar.Maximum = 20000000;
            int x = bar.Width * 9 / 10;
            Ui.Call(f, "ChangePositon1", bar, new MouseEventArgs(MouseButtons.Left, 1, x, 5, 0));
            Assert.Equal(20000000L * x / bar.Width, Player(f).setprogress);
            Assert.Equal((int)Player(f).setprogress, bar.Value);
            Stop(f);
        }

        [Fact]
        public void Next_and_Previous_play_the_other_selected_rows()
        {
            var f = Playing(Ui.Clip("long.avi", seconds: 10), Ui.Clip("a.avi"));
            // The 10 s clip, the first row, plays first.
            Assert.InRange(Player(f).length, 9000, 11000);
            // button16_Click_1 moves to the 2 s clip, under 3000 ms long; button15_Click goes
            // back.
            Ui.Click(f, "button16_Click_1");
            Assert.True(Ui.Until(() => Player(f).IsPlaying && Player(f).length > 0 && Player(f).length < 3000, 10));
            Ui.Click(f, "button15_Click");
            Assert.True(Ui.Until(() => Player(f).IsPlaying && Player(f).length > 9000, 10));
            Stop(f);
        }

        [Fact]
        public void A_drop_on_the_queue_plays_the_selected_row()
        {
            var f = Ui.Start();
            Ui.Call(f, "ShowVideo", new object[] { new[] { Ui.Clip("a.avi") } });
            f.listView1.Items[0].Selected = true;
            // The drop handler, called with a null sender and null arguments.
            Ui.Call(f, "Play1", null, null);
            Assert.True(Ui.Until(() => Player(f).IsPlaying, 10));
            Stop(f);
        }
    }
}
