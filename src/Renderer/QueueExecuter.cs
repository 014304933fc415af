/*
 * Runs ffmpeg.exe from the application folder over a queue of conversion rows, reading ffmpeg's
 * error stream line by line to drive progress and to set each row's status. ExecuteQueue takes the
 * even rows (0, 2, 4, ...) through ConvertNow and proc, and ExecuteQueue1 the odd rows (1, 3, 5,
 * ...) through ConvertNow1 and proc1. Each builds its command line from the option strings held on
 * MainFrm. Each lane has its own Process, task cursor, stop flag and end flag, while frm, uith,
 * rename_file and maximum are shared. The convert button is handed back only once both queueEnd
 * flags are 1, and subclip is a separate single run of frm.cmd that reuses proc.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Diagnostics;
using System.Windows.Forms;
using System.IO;


namespace Renderer
{
    public class QueueExecuter
    {

        #region fields

        /// <summary>
        /// Outcome of the current ConvertNow1 run. Any frame= or time= line sets it to 1, an error
        /// or failure line sets it back to 0, and 0 at the end marks the row Error.
        /// </summary>
        int success = 0;
        public MainFrm frm;
        UIThreadInvoker uith;
        public QueueExecuter QExecuter;
        public 
        Thread QueueThread;
        /// <summary>
        /// Even-lane cursor. It starts at 0, steps by 2 in ExecuteQueue and is reset to 0 when that
        /// lane ends; ConvertNow reads it to pick the row it reports on.
        /// </summary>
        public int currTask = 0;
        /// <summary>
        /// Set to 0 when ExecuteQueue starts and to 1 when it finishes; queueEnd2 does the same for
        /// ExecuteQueue1. Both must be 1 before the button is given back.
        /// </summary>
        public int queueEnd1 = 0;
        public int queueEnd2 = 0;
        public int open_flag = 0;
        /// <summary>
        /// Used by both subclip and ConvertNow, so a subclip and an even-lane conversion share one
        /// Process object; proc1 belongs only to ConvertNow1.
        /// </summary>
        public  Process proc = new Process();
        public Process proc1 = new Process();
        /// <summary>
        /// Scratch values for ConvertNow's parsing; s3a keeps the duration digits from one line to
        /// the next.
        /// </summary>
        string[] split1a;
        string s1a, s2a, s3a;
        /// <summary>
        /// Copied into maximum_progress and maximum1_progress after each conversion in the queue
        /// loops.
        /// </summary>
        public int maximum = 0;
        public nint pr;
        public int CurrentTask;
        public string rename_file;
        public string outputName = "";
        /// <summary>
        /// Outcome of the current ConvertNow run, following the same rules as success does for
        /// ConvertNow1.
        /// </summary>
        public int flag = 0;
        public int flag1 = 0;

        /// <summary>
        /// Stop requests per lane: stop for ConvertNow, stop1 for ConvertNow1. Each is checked once
        /// per line read, kills ffmpeg when it is 1, and is cleared just after the process starts
        /// and again when the run ends.
        /// </summary>
        public int stop = 0;
        public int stop1 = 0;
        /// <summary>
        /// Odd-lane cursor. It starts at 1, steps by 2 in ExecuteQueue1 and is reset to 1 when that
        /// lane ends; ConvertNow1 reports on this row.
        /// </summary>
        public int currTask1 = 1;
        public string op = "";
        public int currTask2 = 0;
        int rename1 = 0;
        int rename2 = 0;
        string[] split1;
        string s1, s2;
        public int temp1 = 0, temp2 = 0;
        string s3 = "0";
        /// <summary>
        /// Duration in seconds from the last Duration line: seconds1 serves ConvertNow1 and
        /// seconds2 serves ConvertNow. subclip declares locals with these names instead.
        /// </summary>
        float seconds1 = 0;
        float seconds2 = 0;
        public int maximum_progress = 0;
        public int maximum1_progress = 0;
  #endregion

        /// <summary>
        /// One UIThreadInvoker is created per executer, wrapping the same form that supplies the
        /// option strings.
        /// </summary>
        public QueueExecuter(MainFrm frm)
        {
            this.frm = frm;
            uith = new UIThreadInvoker(frm);
        }

        
        #region cut_subclip


        /// <summary>
        /// Cuts a clip using the arguments already held in frm.cmd. intime and outtime only
        /// feed the progress display.
        /// </summary>
        public void subclip(string intime, string outtime)
        {
            int get = 0;
            proc.StartInfo.FileName = Application.StartupPath + "\\ffmpeg.exe";
            proc.StartInfo.Arguments = frm.cmd;
            proc.StartInfo.UseShellExecute = false;
            proc.StartInfo.CreateNoWindow = true;
            proc.StartInfo.RedirectStandardOutput = true;
            proc.StartInfo.RedirectStandardError = true;
            proc.Start();
            StreamReader reader = proc.StandardError;

            // These locals hide the fields of the same name, so subclip does not disturb the queue
            // lanes' values.
            float seconds1 = 0;
            float seconds2 = 0;
            string s3 = "0";
            do
            {
                // At end of stream this can be null. The Contains call below then throws, and the
                // empty catch swallows it, as it does for any line that fails to parse.
                string line = reader.ReadLine();


                // The clip bounds with ':' and '.' removed, as digit strings; for example
                // "01:02:03.45" becomes "01020345".
                string inDigits = intime.Replace(":", "");
                inDigits = inDigits.Replace(".", "");
                string outDigits = outtime.Replace(":", "");
                outDigits = outDigits.Replace(".", "");

                try
                {
                    if (line.Contains("Duration:"))
                    {
                        string[] split2 = line.Split(' ', ',');
                        string s1 = split2[3];
                        // When intime is exactly "0 ", the start offset stays 0. Otherwise it is
                        // hours, minutes and seconds from the colon-split parts, so intime
                        // "00:00:10" with outtime "00:00:40" gives seconds2 = 40 - 10 = 30.
                        if(intime != "0 ")
                        {
                            string[] diff_time = intime.Split(':');
                            seconds1 = (float.Parse(diff_time[0]) * 60 * 60) + (float.Parse(diff_time[1]) * 60) + float.Parse(diff_time[2]);
                        }
                        string[] diff_time1 = outtime.Split(':');
                        seconds2 = (float.Parse(diff_time1[0]) * 60 * 60) + (float.Parse(diff_time1[1]) * 60) + float.Parse(diff_time1[2]);

                        seconds2 = seconds2 - seconds1;
                        s3 = intime.Replace(".", "");
                    }
                    // The line after "Output #0" is consumed here. Its second-to-last token is
                    // treated as a per-second rate, and times the clip length it gives a maximum
                    // in frame units, such as 25 × 30 = 750.
                    if (line.Contains("Output #0"))
                    {
                        line = reader.ReadLine();
                        string[] split1 = line.Split(' ', ',');
                        string s1 = split1[split1.Length - 2];

                        try
                        {

                            uith.SetProgressMaximum((int)(float.Parse(s1) * seconds2));
                        }
                        catch (Exception er)
                        {
                            uith.SetProgressMaximum(int.Parse(s3));
                        }
                    }
                    // Because of the else-if chain, frame lines win over time lines. The text
                    // after the first '=' with "fps" removed is the frame number, so "frame=  750
                    // fps= 25" gives 750.
                    if (line.Contains("frame="))
                    {

                        string[] split1 = line.Split('=');
                        uith.SetProgressValue(int.Parse(split1[1].Replace("fps", "")));

                    }

                    else if (line.Contains("time="))
                    {
                        get = 1;
                        string[] split1 = line.Split('=');
                        // Without a frame count, the text after the second '=' with ':', '.' and
                        // "bitrate" removed becomes a time in digit form, so "00:00:04.00 bitrate"
                        // gives 400.
                        string s4 = split1[2].Replace(":", "").Replace(".", "").Replace("bitrate", "");

                        // Integer division by 100000 drops the last five digits of each bound
                        // before subtracting; "01020345" gives 10.
                        uith.SetProgressMaximum(int.Parse(outDigits) / 100000 - int.Parse(inDigits) / 100000);
                        uith.SetProgressValue(int.Parse(s4));
                    }
                    else if (line.Contains("Error"))
                    {

                        // Error and failure lines are only shown, and reading goes on, unlike in
                        // the queue runs.
                        MessageBox.Show(line);
                    }
                    else if (line.ToLower().Contains("failed"))
                    {
                        MessageBox.Show(line);
                    }
                }
                catch (Exception ex)
                {

                }
            }

            while (!reader.EndOfStream);
            // Called with false once the stream ends, as the queue loops do before each row.
            uith.ConvertButton5(false);

        }
        #endregion


        #region executeQueue
        /// <summary>
        /// Even lane. The row count is read again on every pass, so rows added while the lane runs
        /// are still reached.
        /// </summary>
        public void ExecuteQueue()
        {
            queueEnd1 = 0;

            string name, path;
            int[] frame = new int[100];

            string p = frm.outputFile + "\\";
            while (uith.GetNumberOfTasksInQueue() > currTask)
            {
                uith.ConvertButton5(false);
                string cmd = "";
                // Rows marked In Progress or Success are skipped, while any other status, Error
                // included, is converted again. A row stopped through the stop flag keeps In
                // Progress, so later passes skip it.
                if (uith.GetQueueTaskstatus(currTask, 1) != "In Progress")
                {
                    if (uith.GetQueueTaskstatus(currTask, 1) != "Success")
                    {
                        // These "-f" container flags are stripped from the options. The format
                        // still reaches ffmpeg through the output extension, which is built from
                        // frm.format below.
                        string temp = frm.format.Replace("-f wmv", "");
                        temp = frm.format.Replace("-f dv", "");
                        temp = temp.Replace("-f mpg", "");
                        // GIF output gets "-pix_fmt rgb24" through frm.target. Because that
                        // value is written on the form, it stays set for rows built afterwards.
                        if (temp.Contains("gif"))
                            frm.target = "-pix_fmt rgb24";
                        temp = temp.Replace("-f gif", "");
                        temp = temp.Replace("-f mkv", "");
                        temp = temp.Replace("-f ts", "");
                        temp = temp.Replace("-f mp2", "");
                        temp = temp.Replace("-f  wmv", "");
                        temp = temp.Replace("-f  mpg", "");
                        temp = temp.Replace("-f wmv", "");

                        // The path is the input file; the display text is what the output name is
                        // built from.
                        path =uith.GetQueueTaskPath(currTask);
                        name =uith.GetQueueTaskText(currTask);
                        // The output name is the input display name without its extension, plus an
                        // extension taken from the format. For example, "-f mkv" becomes "-fmkv"
                        // and then ".mkv", so "clip.avi" gives "clip.mkv".
                        if (File.Exists(p + Path.GetFileNameWithoutExtension(name) + frm.format.Replace(" ", "").Replace("-f", ".")))
                        {
                            // The Rename__Form dialog runs modally on the UI thread through
                            // frm.Invoke, blocking this lane until it closes. name is then read
                            // back from rename_file, so it stays the same unless rename_file
                            // changes while the dialog is open.
                            rename_file = name;
                            Rename__Form r = new Rename__Form(frm);
                            frm.Invoke((MethodInvoker)(() => r.ShowDialog()));
                            name = rename_file;


                            p = frm.outputFile + "\\";


                        }
                        
                        // The quoted input comes first, then every option string from the form
                        // separated by spaces (empty ones leave extra spaces), and the quoted
                        // output path last. temp carries the format options with the -f flags
                        // removed.
                        cmd = " -i \"" +
                            path + "\"" + ' ' + frm.deinterlace + ' ' + ' ' + frm.intime + ' ' + frm.Outtime + frm.Videobitrate + ' ' + temp
                            + ' ' + frm.framerate + ' ' + frm.size + ' ' + frm.videoCodec
                            + ' ' + frm.audioCodec + ' ' + frm.aspect + ' ' + frm.audioFrequency + ' ' + frm.audioBitrate + ' '
                            + frm.audioRequired + ' ' + frm.videoRequired + ' ' + frm.audioChannel + ' ' + frm.videoFrame
                            + ' ' + frm.aq + ' ' + frm.vtag + ' ' + frm.g + ' ' + frm.cropbottom + ' ' + frm.cropTop + ' '
                            + frm.target + ' ' + frm.@async + ' ' + frm.maxrate + ' ' + frm.qmin + ' ' + frm.qmax + ' ' + frm.bufsize + ' ' + frm.mbd + ' '
                            + frm.bf + ' ' + ' ' + frm.flags + ' ' + frm.trellis + ' ' + frm.mv +
                            ' ' + frm.aic + ' ' + frm.cmp + ' ' + frm.subcmp + ' ' + "\"" + p + Path.GetFileNameWithoutExtension(name) +
                            frm.format.Replace(" ", "").Replace("-f", ".") + "\"";

                        // ConvertNow runs ffmpeg to the end on this thread and sets the row status
                        // before it returns.
                        ConvertNow(cmd, currTask);
                        maximum_progress = maximum;
                        if (currTask >= 0)
                            uith.SetTaskPercentUncapped(0, currTask, maximum_progress);

                    }
                }
                // Stepping by 2 leaves the odd rows to ExecuteQueue1.
                currTask+=2;
            }
            // Resetting the cursor lets a later call start again from row 0. Raising queueEnd1
            // gives the button back here only if the odd lane has already ended.
            currTask = 0;
            queueEnd1 = 1;

            if (queueEnd2 == 1)
                uith.ConvertButton5(true);
        }

        #endregion

        #region executeQueue1
        public void ExecuteQueue1()
        {
            queueEnd2 = 0;
            string name, path;
            int[] frame = new int[100];

            string p = frm.outputFile + "\\";
            while (uith.GetNumberOfTasksInQueue() > currTask1)
            {
                uith.ConvertButton5(false);
                string cmd = "";
                if (uith.GetQueueTaskstatus(currTask1, 1) != "In Progress")
                {
                    if (uith.GetQueueTaskstatus(currTask1, 1) != "Success")
                    {
                        string temp = frm.format.Replace("-f wmv", "");
                        temp = frm.format.Replace("-f dv", "");
                        temp = temp.Replace("-f mpg", "");
                        if(temp.Contains("gif"))
                            frm.target = "-pix_fmt rgb24";
                        temp = temp.Replace("-f gif", "");
                        temp = temp.Replace("-f mkv", "");
                        temp = temp.Replace("-f ts", "");
                        // This lane also strips "-f m2ts", which ExecuteQueue leaves in the
                        // options.
                        temp = temp.Replace("-f m2ts", "");
                        temp = temp.Replace("-f mp2", "");
                        temp = temp.Replace("-f  wmv", "");
                        temp = temp.Replace("-f  mpg", "");
                        temp = temp.Replace("-f wmv", "");

                        path = uith.GetQueueTaskPath(currTask1);
                        name =uith.GetQueueTaskText(currTask1);
                        if (File.Exists(p + Path.GetFileNameWithoutExtension(name) + frm.format.Replace(" ", "").Replace("-f", ".")))
                        {
                            rename_file = name;
                            Rename__Form r = new Rename__Form(frm);
                            frm.Invoke((MethodInvoker)(() => r.ShowDialog()));
                            name = rename_file;


                            p = frm.outputFile + "\\";


                        }
                        cmd = " -i \"" +
                            path + "\"" + ' ' + frm.deinterlace + ' ' + ' ' + frm.intime + ' ' + frm.Outtime + frm.Videobitrate + ' ' + temp
                            + ' ' + frm.framerate + ' ' + frm.size + ' ' + frm.videoCodec
                            + ' ' + frm.audioCodec + ' ' + frm.aspect + ' ' + frm.audioFrequency + ' ' + frm.audioBitrate + ' '
                            + frm.audioRequired + ' ' + frm.videoRequired + ' ' + frm.audioChannel + ' ' + frm.videoFrame
                            + ' ' + frm.aq + ' ' + frm.vtag + ' ' + frm.g + ' ' + frm.cropbottom + ' ' + frm.cropTop + ' '
                            + frm.target + ' ' + frm.@async + ' ' + frm.maxrate + ' ' + frm.qmin + ' ' + frm.qmax + ' ' + frm.bufsize + ' ' + frm.mbd + ' '
                            + frm.bf + ' ' + ' ' + frm.flags + ' ' + frm.trellis + ' ' + frm.mv +
                            ' ' + frm.aic + ' ' + frm.cmp + ' ' + frm.subcmp + ' ' + "\"" + p + Path.GetFileNameWithoutExtension(name) +
                            frm.format.Replace(" ", "").Replace("-f", ".") + "\"";

                        ConvertNow1(cmd, currTask1);
                        maximum1_progress = maximum;
                        // Sets the single progress value back to 0 after each odd-lane row.
                        uith.SetProgressValue(0);
                    }
                }
                currTask1+=2;

            }
            currTask1 = 1;
            queueEnd2 = 1;
            // Mirrors the end check in ExecuteQueue, from the odd lane's side.
            if (queueEnd1 == 1)
            {
                uith.ConvertButton5(true);
            }
        }
        #endregion

        /// <summary>
        /// Runs one odd-lane conversion and blocks until the error stream ends, a stop is seen or
        /// an error line arrives, then writes the row's final status.
        /// </summary>
        private void ConvertNow1(string cmd, int currTask)
        {
            proc1.StartInfo.FileName = Application.StartupPath + "\\ffmpeg.exe";
            proc1.StartInfo.Arguments = cmd;
            proc1.StartInfo.UseShellExecute = false;
            proc1.StartInfo.CreateNoWindow = true;
            proc1.StartInfo.RedirectStandardOutput = true;
            proc1.StartInfo.RedirectStandardError = true;
            // Removing the handler before adding it keeps a single subscription even though proc1
            // is reused for every row.
            proc1.Exited -= new EventHandler(proc1_Exited);
            proc1.Exited += new EventHandler(proc1_Exited);

            // The parameter is overwritten with the lane cursor, so this method reports on
            // currTask1 whatever was passed.
            currTask = currTask1;
            uith.setQueueTaskstatus(currTask, 1, "In Progress");
            // Without this the Exited event is not raised.
            proc1.EnableRaisingEvents = true;
            // Reset before each run, so only a progress line from this run can mark it a success.
            success = 0;
            proc1.Start();
            stop1 = 0;
            // ffmpeg writes its stream details and progress to the error stream, which is read one
            // line at a time.
            StreamReader reader = proc1.StandardError;
            // get keeps the duration digits from one line to the next.
            string get = "0";
            do
            {
                string line = reader.ReadLine();
                // Every line, including the null at end of stream, is passed to the log before
                // parsing.
                uith.AppendLog(line);

                #region execute_conversion
                // A null line skips parsing, while a stop request leads to the kill branch below.
                if ((line != null) && (stop1 == 0))
                {
                    if (line.Contains("Duration:"))
                    {
                        // Splitting on spaces and commas turns the leading spaces of the line into
                        // empty tokens, so index 3 holds the HH:mm:ss.ff duration.
                        split1 = line.Split(' ', ',');
                        s1 = split1[3];
                        // An unknown duration ("N/A") fails the parse and leaves time at zero, so
                        // the digits below are "00000000".
                        DateTime.TryParseExact(s1, "HH:mm:ss.ff", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out DateTime time);
                        // Millisecond / 100 / 10 is Millisecond / 1000, the fraction of a second.
                        // For "00:01:30.50" that is 500 ms, or 0.5, and seconds1 becomes 90.5.
                        float millisec = time.Millisecond / 100f;
                        millisec = millisec / 10;
                        seconds1 = (time.Hour * 60 * 60) + (time.Minute * 60) + time.Second + millisec;

                        s2 = s1.Replace(":", "");
                        // The same duration in digit form, here "00013050", kept in get for the
                        // fallbacks below.
                        get = time.ToString("HHmmssff");
                    }
                    else if (line.Contains("Output #0"))
                    {
                        // The next line is consumed here. Its second-to-last token is treated as a
                        // per-second rate, so 25 × 90.5 gives a frame maximum of 2262 after
                        // truncation.
                        line = reader.ReadLine();
                        split1 = line.Split(' ', ',');
                        s1 = split1[split1.Length - 2];

                        try
                        {
                            maximum1_progress = (int)(float.Parse(s1) * seconds1);
                        }
                        catch (Exception er)
                        {
                            // When that token is not a number, the maximum falls back to the
                            // duration digits, such as 13050.
                            maximum1_progress = int.Parse(get);
                        }

                    }


                    if (line.Contains("frame="))
                    {

                        // The frame number after the first '=' is measured against
                        // maximum1_progress.
                        string[] split1 = line.Split('=');
                        currTask = currTask1;
                        uith.SetTaskPercent(int.Parse(split1[1].Replace("fps", "")),currTask,maximum1_progress);
                        success = 1;
                    }
                    else if (line.Contains("time="))
                    {
                        success = 1;
                        string[] split1 = line.Split('=');
                        // For time-only lines the value and the maximum are both HHmmssff digit
                        // forms. At 00:00:45.00 of a 00:01:30.50 input they are 4500 and 13050.
                        string s4 = split1[2].Replace(":", "").Replace(".", "").Replace("bitrate", "");

                        maximum1_progress = int.Parse(get);
                        currTask = currTask1;

                        uith.SetTaskPercentUncapped(int.Parse(s4),currTask1, maximum1_progress);
                    }
                    else if (line.Contains("Error"))
                    {
                        // This match is case-sensitive, unlike the one in ConvertNow. The run ends
                        // at the first error or failure line, and success = 0 marks the row Error.
                        success = 0;
                        MessageBox.Show(line);
                        break;
                    }
                    else if (line.ToLower().Contains("failed"))
                    {
                        success = 0;
                        MessageBox.Show(line);
                        break;
                    }
                    #endregion
                }


                else if (stop1 == 1)
                {
                    // A stop takes effect at the next line read, and the row keeps its In Progress
                    // status.
                    proc1.Kill();
                    break;

                }
            }

            while (!reader.EndOfStream);

            currTask = currTask1;
            // No progress line and no stop gives Error, and progress without a stop gives Success;
            // a stopped row stays In Progress.
            if ((success == 0) && (stop1 == 0))
            {
                uith.setQueueTaskstatus(currTask, 1, "Error");
                uith.SetTaskPercentUncapped(0, currTask, 0);
            }

            else
                if (stop1 == 0)
                    uith.setQueueTaskstatus(currTask, 1, "Success");
            // The row's progress is zeroed in every case.
            uith.SetTaskPercentUncapped(0, currTask, 0);
            // Clearing stop1 lets the next row in this lane start unstopped. The button comes back
            // here only when neither lane runs; a running queue gives it back at its end.
            stop1 = 0;
            if (queueEnd1 == 1 && queueEnd2 == 1)
                uith.ConvertButton5(true);
        }
        /// <summary>
        /// Empty body; the end of a run is found from the error stream instead.
        /// </summary>
        private void proc1_Exited(object sender, EventArgs e)
        {

        }
        private void proc1_ErrorDataReceived(object sender, DataReceivedEventArgs e)
        {

        }



        #region show
        public void show()
        {

        }
        #endregion


        #region remove
        private void remove(int currTask)
        {

        }
        #endregion



        /// <summary>
        /// Even-lane counterpart of ConvertNow1, using proc, stop, flag1, seconds2, s3a and
        /// maximum_progress. taskno only marks the row In Progress, and later updates take the row
        /// from the currTask field.
        /// </summary>
        public void ConvertNow(string cmd, int taskno)
        {
            currTask2 = taskno;


            proc.StartInfo.FileName = Application.StartupPath + "\\ffmpeg.exe";
            proc.StartInfo.Arguments = cmd;
            proc.StartInfo.UseShellExecute = false;
            proc.StartInfo.CreateNoWindow = true;
            proc.StartInfo.RedirectStandardOutput = true;
            proc.StartInfo.RedirectStandardError = true;
            // Each handler is removed before it is added, so reusing proc keeps one subscription
            // of each.
            proc.ErrorDataReceived -= new DataReceivedEventHandler(proc_ErrorDataReceived);
            proc.ErrorDataReceived += new DataReceivedEventHandler(proc_ErrorDataReceived);
            proc.Exited -= new EventHandler(proc_Exited);
            proc.Exited += new EventHandler(proc_Exited);


            uith.setQueueTaskstatus(taskno, 1, "In Progress");
            proc.EnableRaisingEvents = true;
            // Cleared before the start and set to 1 by any frame= or time= line.
            flag1 = 0;
            proc.Start();
            stop = 0;
            StreamReader reader = proc.StandardError;

            do
            {


                string line = reader.ReadLine();

                #region execute_conversion


                // Empty lines are skipped here as well as null ones.
                if ((line != "") && (line != null) && (stop == 0))
                {


                    if (line.Contains("Duration:"))
                    {
                        split1a = line.Split(' ', ',');
                        s1a = split1a[3];
                        // An unparsable value leaves time1 at its default, which gives 0 seconds
                        // and "00000000".
                        DateTime.TryParseExact(s1a, "HH:mm:ss.ff", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out DateTime time1);
                        float millisec1 = time1.Millisecond / 100f;
                        millisec1 = millisec1 / 10;
                        seconds2 = (time1.Hour * 60 * 60) + (time1.Minute * 60) + time1.Second + millisec1;

                        s2a = s1a.Replace(":", "");
                        s3a = time1.ToString("HHmmssff");
                    }
                    else if (line.Contains("Output #0"))
                    {
                        line = reader.ReadLine();
                        split1a = line.Split(' ', ',');
                        s1a = split1a[split1a.Length - 2];

                        try
                        {
                            maximum_progress = (int)(float.Parse(s1a) * seconds2);
                        }
                        catch (Exception er)
                        {
                            // Falls back to the duration digits when the rate token does not
                            // parse.
                            maximum_progress = int.Parse(s3a);
                        }

                    }


                    if (line.Contains("frame="))
                    {

                        flag1 = 1;
                        string[] split1 = line.Split('=');
                        // The row comes from the currTask field, which ExecuteQueue holds at the
                        // row being run.
                        taskno = currTask;
                        uith.SetTaskPercent(int.Parse(split1[1].Replace("fps", "")),taskno,maximum_progress);
                    }
                    else if (line.Contains("time="))
                    {
                        flag1 = 1;
                        string[] split1 = line.Split('=');
                        string s4 = split1[2].Replace(":", "").Replace(".", "").Replace("bitrate", "");

                        currTask2 = currTask;
                        // The value and the maximum are both HHmmssff digit forms here, as in
                        // ConvertNow1.
                        maximum_progress = int.Parse(s3a);
                        uith.SetTaskPercentUncapped(int.Parse(s4),currTask2, maximum_progress);
                    }
                    else if (line.ToLower().Contains("error"))
                    {
                        // Lower-casing makes "error" match in any case. The run then ends, and
                        // flag1 = 0 marks the row Error.
                        flag1 = 0;
                        MessageBox.Show(line);
                        break;
                    }
                    else if (line.ToLower().Contains("failed"))
                    {
                        flag1 = 0;
                        MessageBox.Show(line);
                        break;
                    }
                    #endregion
                }
                else if (stop == 1)
                {
                    // As in ConvertNow1, the stop is acted on only when a line has been read.
                    proc.Kill();
                    break;

                }


            }


            while (!reader.EndOfStream);


            taskno = currTask;
            // Same status rules as ConvertNow1: no progress and no stop gives Error, progress
            // gives Success, and a stop leaves In Progress.
            if ((flag1 == 0) && (stop == 0))
            {
                taskno = currTask;
                uith.setQueueTaskstatus(taskno, 1, "Error");
                uith.SetTaskPercentUncapped(0,taskno, 0);
            }

            else
                if (stop == 0)
                    uith.setQueueTaskstatus(taskno, 1, "Success");

            // The row's progress is zeroed whatever the outcome.
            uith.SetTaskPercentUncapped(0, taskno, 0);
            stop = 0;
            // As in ConvertNow1, the button comes back here only when neither lane runs.
            if (queueEnd1 == 1 && queueEnd2 == 1)
                uith.ConvertButton5(true);

        }

        /// <summary>
        /// Empty body; the end of a run is found from the error stream instead.
        /// </summary>
        private void proc_Exited(object sender, EventArgs e)
        {


        }


        private void proc_ErrorDataReceived(object sender, DataReceivedEventArgs e)
        {


        }
    }

}
