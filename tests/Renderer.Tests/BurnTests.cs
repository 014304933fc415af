/*
 * Tests the burn dialog that MainFrm's button6 opens, with MsftDiscMaster2 and MsftDiscRecorder2
 * of stubs/IMAPI2 as the recorder, whose disc is the file disc.iso. The tests burn two converted
 * clips and read the image back with DiscUtils' CDReader, erase the disc, feed the progress
 * handlers directly, and empty the static recorder list, which the last test puts back.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DiscUtils.Iso9660;
using IMAPI2.Interop;
using Renderer;
using Xunit;

namespace Renderer.Tests
{
    public class BurnTests
    {
        static string Disc => Path.Combine(Ui.Dir, "disc.iso");

        static Button Button(Form d, string text) => d.Controls.OfType<Button>().First(b => b.Text == text);

        static string Status(Form d) => d.Controls.OfType<Label>().Last().Text;

        /// <summary>Opens the burn dialog as button6 does, clicks one of its buttons and waits for it.</summary>
        static string Run(MainFrm f, string button, string done)
        {
            // Returns "combo text|status|bar value"; the status and bar are read once the status
            // equals done or 60 s pass, and the combo shows the recorder's vendor and product id.
            string seen = null;
            Ui.Answer(() => Ui.Click(f, "button6_Click_1"), d =>
            {
                seen = d.Controls.OfType<ComboBox>().First().Text;
                Button(d, button).PerformClick();
                Ui.Until(() => Status(d) == done, 60);
                seen += "|" + Status(d) + "|" + d.Controls.OfType<ProgressBar>().First().Value;
                d.Close();
            });
            return seen;
        }

        [Fact]
        public void Burn_writes_the_converted_files_under_the_volume_label()
        {
            var f = Ui.Start();
            // Wrapped in an object[] because a bare string[] would bind as Call's params array and
            // pass two arguments.
            Ui.Call(f, "ShowVideo", new object[] { new[] { Ui.Clip("a.avi"), Ui.Clip("b.mp3", video: false) } });
            string dir = Path.Combine(Ui.NewFolder(), "Films");
            Ui.Get<TextBox>(f, "Output_Folder").Text = dir;
            Ui.Click(f, "button5_Click");
            // Waits up to 120 s for both lanes to end and Convert to come back.
            Assert.True(Ui.Until(() => f.QExecuter.queueEnd1 == 1 && f.QExecuter.queueEnd2 == 1 && f.button5.Enabled, 120));

            Assert.Equal("Stand-in Image recorder|Burn complete|100", Run(f, "Burn", "Burn complete"));
            using (var iso = File.OpenRead(Disc))
            using (var cd = new CDReader(iso, true))
            {
                Assert.Equal("Films", cd.VolumeLabel);
                // ISO9660 names carry a version suffix, hence \a.wav;1.
                Assert.Equal(new[] { "\\a.wav;1", "\\b.wav;1" }, cd.GetFiles("\\").OrderBy(n => n).ToArray());
                Assert.Equal(new FileInfo(Path.Combine(dir, "a.wav")).Length, cd.GetFileLength("\\a.wav"));
            }
            f.Close();
        }

        [Fact]
        public void Erase_empties_the_disc()
        {
            // The disc is filled first, so a length of 0 afterwards shows that the erase emptied
            // it.
            File.WriteAllBytes(Disc, new byte[4096]);
            var f = Ui.Start();
            Assert.Equal("Stand-in Image recorder|Erase complete|100", Run(f, "Erase", "Erase complete"));
            Assert.Equal(0, new FileInfo(Disc).Length);
            f.Close();
        }

        class Progress : IDiscFormat2DataEventArgs
        {
            public int StartLba { get; set; }
            public int SectorCount { get; set; }
            public int LastWrittenLba { get; set; }
            public int RemainingTime { get; set; }
        }

        [Fact]
        public void Progress_comes_from_the_Update_arguments()
        {
            var d = new MainForm(Ui.NewFolder());
            d.Show();
            var bar = d.Controls.OfType<ProgressBar>().First();
            // (200 − 100) of 400 sectors written gives 25%, shown with the 7 s left.
            Ui.Call(d, "data_Update", d, new Progress { StartLba = 100, SectorCount = 400, LastWrittenLba = 200, RemainingTime = 7 });
            Ui.Until(() => bar.Value == 25, 5);
            Assert.Equal(25, bar.Value);
            Assert.Equal("Writing: 25%, 7 s left", Status(d));
            // 30 of 120 s is also 25%, so only the status shows the change.
            Ui.Call(d, "erase_Update", d, 30, 120);
            Ui.Until(() => bar.Value == 25 && Status(d).StartsWith("Erasing"), 5);
            Assert.Equal("Erasing: 30 of 120 s", Status(d));
            // A total of 0 gives a bar of 0, not a division by zero.
            Ui.Call(d, "erase_Update", d, 5, 0);
            Ui.Until(() => bar.Value == 0, 5);
            Assert.Equal(0, bar.Value);
            d.Close();
        }

        [Fact]
        public void Without_a_recorder_it_says_so_and_Burn_and_Erase_stay_disabled()
        {
            // Recorders is static, so a copy is put back in finally even when an assert fails.
            var all = MsftDiscMaster2.Recorders.ToList();
            MsftDiscMaster2.Recorders.Clear();
            try
            {
                var d = new MainForm(Ui.NewFolder());
                Assert.Equal("No recorder found", Status(d));
                Assert.False(Button(d, "Burn").Enabled);
                Assert.False(Button(d, "Erase").Enabled);
                d.Close();
            }
            finally
            {
                MsftDiscMaster2.Recorders.AddRange(all);
            }
        }
    }
}
