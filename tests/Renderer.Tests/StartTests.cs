/*
 * Tests of MainFrm's state right after start and of buttons that hand work to outside programs.
 * Opened puts a fake xdg-open script first on PATH that appends its first argument to a log, runs
 * the action, waits for the log and restores PATH, and the tests compare that log with the
 * expected address or folder. The last test runs a queue conversion on a background thread and
 * checks that closing the form ends its ffmpeg process.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Renderer;
using Xunit;

namespace Renderer.Tests
{
    public class StartTests
    {
        [Fact]
        public void Starts_with_queue_player_log_and_settings_in_preset_mode()
        {
            var f = Ui.Start();
            Assert.Equal("Renderer", f.Text);
            Assert.True(Ui.Get<CheckBox>(f, "Use_Preset").Checked);
            Assert.False(Ui.Get<ComboBox>(f, "format_combo").Enabled);
            Assert.False(Ui.Get<ComboBox>(f, "Vcodec_Combo").Visible);
            // The preset list holds 25 entries, and the default preset writes wav, shown with a
            // leading space.
            Assert.Equal(25, Ui.Get<ComboBox>(f, "Preset").Items.Count);
            Assert.Equal("Wav for CD", Ui.Get<ComboBox>(f, "Preset_label").Text);
            Assert.Equal(" wav", Ui.Get<TextBox>(f, "Output_format").Text);
            Assert.EndsWith("Converted_Films", Ui.Get<TextBox>(f, "Output_Folder").Text);
            Assert.Equal(12, f.listView1.Columns.Count);
            Assert.True(f.richTextBox1.Visible);
            f.Close();
        }

        [Fact]
        public void About_shows_the_name_and_version()
        {
            var f = Ui.Start();
            string seen = Ui.Answer(() => Ui.Click(f, "button17_Click"), d => d.Close());
            Assert.Contains("Renderer", seen);
            Assert.Contains("Version", seen);
            f.Close();
        }

        /// <summary>
        /// A fake xdg-open early on PATH records what the desktop's opener is handed.
        /// </summary>
        static string Opened(Action action)
        {
            string bin = Ui.NewFolder(), log = Path.Combine(bin, "opened");
            // echo adds a newline after each argument, which is why the Open Folder test expects
            // the folder followed by "\n".
            File.WriteAllText(Path.Combine(bin, "xdg-open"), "#!/bin/sh\necho \"$1\" >> '" + log + "'\n");
            // The script must be executable for the shell to run it from PATH.
            Process.Start("chmod", "+x " + bin + "/xdg-open").WaitForExit();
            string path = Environment.GetEnvironmentVariable("PATH");
            Environment.SetEnvironmentVariable("PATH", bin + ":" + path);
            try
            {
                action();
                // The opener may be launched after the click returns, so the log is awaited; if it
                // never appears the result is an empty string.
                Ui.Until(() => File.Exists(log), 10);
                return File.Exists(log) ? File.ReadAllText(log) : "";
            }
            finally
            {
                // PATH is restored in finally so a failing action still leaves later tests with
                // the real opener.
                Environment.SetEnvironmentVariable("PATH", path);
            }
        }

        [Fact]
        public void Formats_Twitter_and_Facebook_hand_their_address_to_the_opener()
        {
            var f = Ui.Start();
            Assert.Contains("ffmpeg.org/general.html", Opened(() => Ui.Click(f, "button18_Click")));
            Assert.Contains("twitter.com", Opened(() => Ui.Click(f, "button20_Click")));
            Assert.Contains("Facebook.com", Opened(() => Ui.Click(f, "button21_Click")));
            f.Close();
        }

        [Fact]
        public void Open_Folder_hands_the_output_folder_to_explorer()
        {
            var f = Ui.Start();
            string dir = Ui.NewFolder();
            Ui.Get<TextBox>(f, "Output_Folder").Text = dir;
            Environment.SetEnvironmentVariable("windir", Ui.Dir);
            Assert.Equal(dir + "\n", Opened(() => Ui.Click(f, "button19_Click")));
            f.Close();
        }

        [Fact]
        public void Closing_the_window_ends_the_queue_ffmpeg()
        {
            var f = Ui.Start();
            // The lavfi testsrc input has no end, so the conversion keeps running until something
            // stops it; a background thread does not keep the test process alive.
            var run = new System.Threading.Thread(() => f.QExecuter.ConvertNow(" -f lavfi -i testsrc -f null -", 0)) { IsBackground = true };
            run.Start();
            // Reading proc or its Id throws until the process has started, which is counted as not
            // ready yet.
            Assert.True(Ui.Until(() => { try { return f.QExecuter.proc.Id > 0; } catch (Exception) { return false; } }));
            f.Close();
            // Waits up to 10 seconds for the ffmpeg process to exit after the form closes.
            Assert.True(f.QExecuter.proc.WaitForExit(10000));
        }
    }
}
