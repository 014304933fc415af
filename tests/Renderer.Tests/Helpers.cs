using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Renderer;

namespace Renderer.Tests
{
    /// <summary>
    /// Drives MainFrm as the program builds it: its private controls and handlers by name, the UI
    /// thread's messages pumped while a worker runs, and modal dialogs answered from a timer.
    /// </summary>
    static class Ui
    {
        public static readonly string Dir = Application.StartupPath;

        public static MainFrm Start()
        {
            // The closed forms of earlier tests leave Fonts to the finalizer. libgdiplus can abort
            // when it deletes them while this thread draws, so they are finalized before the next form.
            GC.Collect();
            GC.WaitForPendingFinalizers();
            var f = new MainFrm();
            f.Show();
            Application.DoEvents();
            return f;
        }

        public static T Get<T>(object o, string name) =>
            (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(o);

        public static void Set(object o, string name, object value) =>
            o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(o, value);

        public static object Call(object o, string name, params object[] args) =>
            o.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                .First(m => m.Name == name && m.GetParameters().Length == args.Length).Invoke(o, args);

        /// <summary>Clicks a handler by name with the arguments a click would bring.</summary>
        public static void Click(MainFrm f, string handler) => Call(f, handler, null, EventArgs.Empty);

        public static bool Until(Func<bool> done, int seconds = 60)
        {
            var sw = Stopwatch.StartNew();
            while (!done())
            {
                if (sw.Elapsed.TotalSeconds > seconds)
                    return false;
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return true;
        }

        /// <summary>
        /// Runs action while a timer answers the first modal form that opens with answer, and returns
        /// that form's text (a message box's message) or null if none opened.
        /// </summary>
        public static string Answer(Action action, Action<Form> answer)
        {
            string seen = null;
            var before = Application.OpenForms.Cast<Form>().ToList();
            var t = new System.Windows.Forms.Timer { Interval = 200 };
            t.Tick += (s, e) =>
            {
                var f = Application.OpenForms.Cast<Form>().FirstOrDefault(x => !before.Contains(x) && x.Visible);
                if (f == null) return;
                t.Stop();
                seen = f.GetType().Name + "|" + f.Text + "|" + string.Join("|", f.Controls.Cast<Control>().Select(c => c.Text));
                answer(f);
            };
            t.Start();
            action();
            Until(() => seen != null, 10);
            t.Stop();
            return seen;
        }

        /// <summary>A short clip made with ffmpeg: video and audio, or audio only.</summary>
        public static string Clip(string name, bool video = true, int seconds = 2)
        {
            string path = Path.Combine(Path.GetTempPath(), "renderer-tests", name);
            if (File.Exists(path))
                return path;
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            string v = video ? "-f lavfi -i testsrc=size=320x240:rate=25 " : "";
            var p = Process.Start(new ProcessStartInfo("ffmpeg", "-v error -y " + v + "-f lavfi -i sine=frequency=440:sample_rate=44100 -t " + seconds + " -shortest \"" + path + "\"") { UseShellExecute = false });
            p.WaitForExit();
            return path;
        }

        /// <summary>What ffprobe prints for the given entries of file, one value a line.</summary>
        public static string Probe(string file, string entries)
        {
            var p = Process.Start(new ProcessStartInfo("ffprobe", "-v error " + entries + " -of csv=p=0 \"" + file + "\"") { UseShellExecute = false, RedirectStandardOutput = true });
            string s = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            return s.Trim();
        }

        public static string NewFolder()
        {
            string d = Path.Combine(Path.GetTempPath(), "renderer-tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(d);
            return d;
        }
    }
}
