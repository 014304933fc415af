/*
 * Runs a media-conversion window. The user picks files, and each one is probed by running
 * ffmpeg.exe and parsing its standard error. One row per file, with codec, bitrate, size and
 * duration details, goes into listView1. After a batch is added, ShowVideo may start one of
 * QExecuter's queue methods on a new background thread. It chooses by the queueEnd1 and queueEnd2
 * flags and sets the other counter from the parity of the current one. Owner-draw handlers paint
 * the list rows and turn cell text containing a percent sign into a filled bar, and the
 * constructor waits three seconds, builds the controls, creates a libVLC instance and hands the
 * form itself to QueueExecuter and UIThreadInvoker.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Img_App;
using System.Threading;
using System.Collections;
using System.Runtime.InteropServices;
using System.Diagnostics;
using Microsoft.Win32;
using System.IO;
using MyLibVLC;

namespace Renderer
{
    public partial class MainFrm : Form
    {
        /// <summary>
        /// Win32 window-style bits and message numbers; WM_GRAPHNOTIFY works out to 0x8000 + 1 =
        /// 0x8001, the first value after WM_APP in the application-defined message range.
        /// </summary>
        private const int WS_CHILD = 0x40000000;
        private const int WS_CLIPCHILDREN = 0x02000000;
        private const int EC_COMPLETE = 1;
        private const int WM_APP = 0x8000;
        private const int WM_GRAPHNOTIFY = WM_APP + 1;

        #region<!---FORM DESIGN ITEMS--->
        /// <summary>
        /// These seven headers are created when the field is initialized, unlike the fields below
        /// that have no initializer, so they exist before InitializeComponent runs.
        /// </summary>
        public ColumnHeader COperation = new ColumnHeader();
        public ColumnHeader CFrom = new ColumnHeader();
        public ColumnHeader CTo = new ColumnHeader();
        public ColumnHeader CSize = new ColumnHeader();
        public ColumnHeader CProgress = new ColumnHeader();
        public ColumnHeader CSpeed = new ColumnHeader();
        public ColumnHeader CStatus = new ColumnHeader();

        private OpenFileDialog openFileDialog1;
        private Panel panel1;
        private Panel panel2;
        private Panel panel3;
        private Label LBL_export;
        private Label label2;
        private Label label3;
        private Panel panel6;
        private Button button3;
        private Button button2;
        private Button button4;
        public ColumnHeader file;
        public ColumnHeader Format;
        public ColumnHeader VCodec;
        public ColumnHeader VBitrate;
        public ColumnHeader Resolution;
        public ColumnHeader Fps;
        public ColumnHeader Size;
        public ColumnHeader Time;
        public ColumnHeader Acodec;
        public ColumnHeader ABitrate;
        private TextBox codec_text;
        private Label label8;
        private Label label7;
        private Label label6;
        private TextBox SizeH;
        private TextBox SizeW;
        private Label label12;
        private TextBox Bit_rate;
        private Label label11;
        private TextBox Fr_rate;
        private Label label10;
        private TextBox AspectW;
        private TextBox Audio_Codec;
        private Label label13;
        private Label label16;
        private TextBox Audio_channel;
        private Label label15;
        private Label label14;
        private TextBox audio_frequency;
        private TextBox AUdio_Bitrate;
        private Label label18;
        private Label label17;
        private Button Browse;
        private TextBox Output_Folder;
        private Label label9;
        private TextBox AspectH;
        public ListView listView1;
        public ProgressBar progressBar1;
        private FolderBrowserDialog DLGOpen_Out;
        private CheckBox checkBox2;
        private CheckBox checkBox1;
        private Panel panel7;
        private Panel panel8;
        private CheckBox checkBox3;
        public RichTextBox richTextBox1;
        private Label label19;
        private Panel panel5;
        private Panel panel9;
        private VLanControl.VlcUserControl vlcUserControl;
        private Button button6;
        private ComboBox Vcodec_Combo;
        private ComboBox Acodec_combo;
        private ComboBox Aspect_combo;
        private ComboBox Frame_combo;
        private ComboBox Audio_Combo;
        private ComboBox Channel_Combo;
        private ComboBox Frequency_Combo;
        private ComboBox Bit_combo;
        private ComboBox Size_Combo;
        private Button Stop;
        private Button Pause;
        private Button Play;
        private System.Windows.Forms.Timer timer1;
        private ProgressBar progressBar2;
        private Button button8;
        private Button button9;
        public Button button5;
        private BackgroundWorker backgroundWorker1;
        private Button button10;
        private BackgroundWorker backgroundWorker2;
        private CheckBox checkBox4;
        private CheckBox checkBox5;
        private Button button13;
        private Button button12;
        private BackgroundWorker backgroundWorker3;
        private Button button11;
        public CheckedListBox checkedListBox1;
        private ColumnHeader Progress;
        private ColumnHeader Status;
        private ComboBox Preset;
        private ComboBox Preset_label;
        private TextBox Output_format;
        private Label label1;
        private Label label4;
        private Label label5;
        private CheckBox Use_Preset;
        private Panel panel4;
        public Process process1;
        public Process process2;
        private ComboBox format_combo;
        private Button button7;
        private Button button16;
        private Button button15;
        private Button button14;
        private Button button1;
        public Button button17;
        public Button button18;
        private Button button19;
        public Button button21;
        public Button button20;
        #endregion
        #region<!--- Global Var ----->
        public int seeked = 0;
        public ColumnHeader CtimeLeft = new ColumnHeader();
        /// <summary>
        /// P/Invoke to the Win32 ShowWindow; nCmdShow takes a Win32 show-state code and the result
        /// reports whether the window was visible before the call.
        /// </summary>
        [DllImport("user32.dll")]
        static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);
        public int marked = 0;

        public string markStart = "0";
        public int locationY = 0;
        public string cmd = "";
        public string frameSplitRate = "";
        public string frameInputRate = "";

        public string inputFile = "";
        public string outputFile = "";
        public string Videobitrate = "";
        public string format = "";
        public string framerate = "";
        public string size = "";
        public string videoCodec = "";
        public string audioCodec = "";
        public string aspect = "";
        public string audioFrequency = "";
        public string audioBitrate = "";
        public string audioRequired = "";
        public string videoRequired = "";
        public string audioChannel = "";
        public string videoFrame = "";
        public string aq = "";
        public string vtag = "";
        public string g = "";
        public int speed = 1;
        public string cropbottom = "";
        public string cropTop = "";
        public string target = "";
        public string mv = "";
        public string mediaPath = "";
        public string async = "";
        public string deinterlace = " -deinterlace";
        public string intime = "";
        public string Outtime = "";
        /// <summary>
        /// Probe results for the file ShowVideo is currently reading; they are copied into that
        /// file's row and then overwritten while the next file is read.
        /// </summary>
        public string vcodec1 = "NA";
        public string resolution1 = "NA";
        public string vbitrate1 = "NA";
        public string fps1 = "NA";
        public string size1 = "NA";
        public string acodec1 = "NA";
        public string abitrate1 = "NA";
        public string time1 = "NA";
        public int Advanced_flag = 0;

        public string maxrate = "";
        public string qmin = "";
        public string qmax = "";
        public string bufsize = "";
        public string mbd = "";
        public string bf = "";
        public string flags = "";
        public string trellis ="";
        public string aic = "";
        public string cmp="";
        public string subcmp = "";
        #endregion 

        /// <summary>
        /// ShowVideo starts queuethread with ExecuteQueue1 and QueueThread with ExecuteQueue; each
        /// start replaces the Thread reference held before in that field.
        /// </summary>
        public Thread QueueThread;
        public Thread QueueThread2;
        UIThreadInvoker uith;
        public QueueExecuter QExecuter;
        public Thread QueueThread1;
        /// <summary>
        /// Created once in the constructor; player stays null there and is only assigned by code
        /// that is not in this document.
        /// </summary>
        public VlcInstance instance;
        VlcMediaPlayer player;
        private int playIndex = 0;
        public Thread queuethread;

        private System.ComponentModel.IContainer components = null;

        public MainFrm()
        {

             // The splash form is created and disposed in the constructor, and the thread is held
             // for about three seconds between the two.
             FrmSplash frm1 = new FrmSplash();
             
             DateTime SystemTime,SplashTime;
              // The current time, plus three seconds for the target. Whole dates are compared, so
              // a start just before midnight waits three seconds too.
              SystemTime=DateTime.Now;
              SplashTime=SystemTime.AddSeconds(3);
              while(SystemTime<SplashTime) //System Time must  be less than Splash Time
              {
                // Busy-wait: the loop re-reads the clock without sleeping, so one CPU core stays
                // busy and the form cannot appear until three seconds have passed.
                SystemTime=DateTime.Now;
              }
            frm1.Dispose();
            // Must run before the settings below, which use control fields that have no
            // initializer here.
            InitializeComponent();
            #region<!---VLC Instance--->
            // libVLC options: the dummy interface, no user configuration file, and a deinterlace
            // video filter in blend mode.
            string[] options = new string[]{"-I", "dummy", "--ignore-config", "--vout-filter=deinterlace", "--deinterlace-mode=blend"};
            instance = new VlcInstance(options);
            player = null;
            #endregion
            #region <!--- Init Stuff--->
            // QExecuter must exist before ShowVideo runs, because ShowVideo reads its queueEnd1,
            // queueEnd2, currTask and currTask1 fields.
            QExecuter = new QueueExecuter(this);
            uith = new UIThreadInvoker(this);
            // The default output folder is Converted_Films on the current user's desktop; nothing
            // in this constructor creates it.
            Output_Folder.Text = Environment.GetFolderPath(Environment.SpecialFolder.Desktop) + "\\" + "Converted_Films";
            // With OwnerDraw set, WinForms raises the three Draw events below, and those handlers
            // do all painting of headers, rows and cells.
            listView1.OwnerDraw = true;
            listView1.DrawColumnHeader += new DrawListViewColumnHeaderEventHandler(lstView_DrawColumnHeader);
            listView1.DrawItem += new DrawListViewItemEventHandler(lstView_DrawItem);
            listView1.DrawSubItem += new DrawListViewSubItemEventHandler(lstView_DrawSubItem);
            listView1.AllowDrop = true;
           
            // Selects the first preset and then calls preset_active directly with a null sender
            // and null arguments.
            Preset.SelectedIndex = 0;
            preset_active(null, null);
            checkBox2.Checked = false;
         
            #endregion
        }

        #region <!--ListView Design and Owner Draw -->
        void lstView_DrawColumnHeader(object sender, System.Windows.Forms.DrawListViewColumnHeaderEventArgs e)
        {
            //your drawing of header
            Pen p = new Pen(Color.FromArgb(70, 70, 70));
            // Draws a one-pixel grey frame around the header, then the header text clipped to the
            // same bounds in 8-point Arial; the header background is not filled.
            e.Graphics.DrawRectangle(p, e.Bounds.X, e.Bounds.Y, e.Bounds.Width, e.Bounds.Height);
            e.Graphics.DrawString(e.Header.Text, new Font("Arial", 8), new SolidBrush(Color.FromArgb(70, 70, 70)), e.Bounds);
        }

        /// <summary>
        /// Selected rows are drawn with a dark background and white text. All other rows get a
        /// white background and grey text. A colour is set only when it changes: Mono repaints the
        /// row on every set, which would raise these handlers again without end.
        /// </summary>
        void lstView_DrawItem(object sender, System.Windows.Forms.DrawListViewItemEventArgs e)
        {
            if (e.Item.Selected == true)
            {
                if (e.Item.BackColor != Color.FromArgb(70, 70, 70))
                    e.Item.BackColor = Color.FromArgb(70, 70, 70);
                // Only the text is drawn here; the cell backgrounds are filled by DrawBackground
                // in lstView_DrawSubItem.
                e.Graphics.DrawString(e.Item.Text, new Font("Arial", 8), new SolidBrush(Color.White), e.Bounds);
            }
            else
            {
                if (e.Item.BackColor != Color.White)
                    e.Item.BackColor = Color.White;
                e.Graphics.DrawString(e.Item.Text, new Font("Arial", 8), new SolidBrush(Color.FromArgb(70, 70, 70)), e.Bounds);

            }
        }
        void lstView_DrawSubItem(object sender, System.Windows.Forms.DrawListViewSubItemEventArgs e)
        {
            //subitem depends on your lstView'sdesign and what you want to draw.

            if (e.Item.Selected == true)
            {
                // Same colour rule as lstView_DrawItem, applied per cell; DrawBackground then
                // fills the cell with that BackColor before the text goes on top.
                if (e.SubItem.BackColor != Color.FromArgb(70, 70, 70))
                    e.SubItem.BackColor = Color.FromArgb(70, 70, 70);
                e.DrawBackground();
                e.Graphics.DrawString(e.SubItem.Text, new Font("Arial", 8), new SolidBrush(Color.White), e.Bounds);
            }
            else
            {
                if (e.SubItem.BackColor != Color.White)
                    e.SubItem.BackColor = Color.White;
                e.DrawBackground();
                e.Graphics.DrawString(e.SubItem.Text, new Font("Arial", 8), new SolidBrush(Color.FromArgb(70, 70, 70)), e.Bounds);
            }

            // A cell whose text contains a percent sign is treated as a progress value: its text
            // has already been drawn above, and a bar and a second label are painted over it.
            if (e.SubItem.Text.Contains("%") == true)
            {
                string text = e.SubItem.Text.Replace("%", "");
                float temp = 0;
                try
                {
                    // Only a decimal point is allowed: "42.5%" gives 42.5, but a sign, spaces or a
                    // thousands separator make the parse throw. The empty catch then leaves temp
                    // at 0, so no bar is drawn, and the decimal separator follows the current
                    // culture.
                    temp = float.Parse(text, System.Globalization.NumberStyles.AllowDecimalPoint);
                }

                catch (Exception)
                { }


                // Zero or unparsable values skip the bar and leave just the plain text drawn
                // above.
                if (temp > 0)
                {
                    // Both gradient ends are the same blue, so the fill is a solid colour.
                    System.Drawing.Drawing2D.LinearGradientBrush brush = new System.Drawing.Drawing2D.LinearGradientBrush(e.Bounds, Color.FromArgb(3, 96, 140), Color.FromArgb(3, 96, 140), 270);
                    e.Graphics.DrawRectangle(new Pen(Color.FromArgb(236, 236, 236)), e.Bounds.X, e.Bounds.Y, e.Bounds.Width - 5, e.Bounds.Height - 5);
                    // The bar width scales Width - 5 by the percentage. For a 105-pixel cell at
                    // 40%, (105 - 5) * 40 / 100 = 40 pixels, starting two pixels below the top and
                    // seven pixels shorter than the cell.
                    e.Graphics.FillRectangle(brush, e.Bounds.X, e.Bounds.Y + 2, (e.Bounds.Width - 5) * temp / 100, e.Bounds.Height - 7);
                    // temp + "%" prints the parsed float, so a cell reading "40.0%" is labelled
                    // "40%".
                    e.Graphics.DrawString(temp + "%", new Font("Arial", 8), new SolidBrush(Color.FromArgb(224, 224, 224)), e.Bounds);


                }
            }
            else
            {
                // Cells without a percent sign get their text in white on selected rows and grey
                // otherwise.
                if (e.Item.Selected == true)
                    e.Graphics.DrawString(e.SubItem.Text, new Font("Arial", 8), new SolidBrush(Color.White), e.Bounds);
                else
                    e.Graphics.DrawString(e.SubItem.Text, new Font("Arial", 8), new SolidBrush(Color.FromArgb(70, 70, 70)), e.Bounds);
            }
        }
        #endregion
        #region <!---Select Input Files --->
        private void button1_Click_1(object sender, EventArgs e)
        {
            // FileName is cleared so the dialog does not open with the previous selection filled
            // in.
            openFileDialog1.Multiselect = true;
            openFileDialog1.Title = "Select Files To Convert";
            openFileDialog1.FileName = "";
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                {
                    // All chosen paths go to ShowVideo in one call, so the queue check at its end
                    // runs once per dialog and not once per file.
                    ShowVideo(openFileDialog1.FileNames);
                }
            }
        }
        /// <summary>
        /// Probes each path with ffmpeg, adds one row per file, then may start a queue worker. Each
        /// probe waits for ffmpeg to exit on the calling thread; from button1_Click_1 that is the
        /// UI thread, so the window does not respond until every file is probed.
        /// </summary>
        private void ShowVideo(string[] strPath)
        {
            int j = 0;
            for (j = 0; j < strPath.Length; j++)
            {
                // Each file starts from "NA", so a value missing from its probe is not taken from
                // the file before it.
                vcodec1 = resolution1 = vbitrate1 = fps1 = size1 = acodec1 = abitrate1 = time1 = "NA";
                ListViewItem lvItem = new ListViewItem();
                String input = strPath[j];
                // Tag keeps the full path, while Name and Text get only the file name, so two
                // files with the same name in different folders share a Name.
                lvItem.Tag = strPath[j];
                FileInfo myFile = new FileInfo(input);
              

                    // ffmpeg gets an input but no output, so it prints the input's details on
                    // standard error and exits; that stream is what the loop below parses.
                    string arguments = " -i \"" + input + "\"";

                    Process p1 = new Process();
                    // ffmpeg.exe has to sit beside the application executable; Process.Start
                    // throws if the file is not there.
                    p1.StartInfo.FileName = Application.StartupPath + @"\ffmpeg.exe";
                    p1.StartInfo.Arguments = arguments;
                    p1.StartInfo.UseShellExecute = false;
                    p1.StartInfo.CreateNoWindow = true;
                    p1.StartInfo.RedirectStandardOutput = true;
                    p1.StartInfo.RedirectStandardError = true;
                    p1.Start();

                        string[] tokens;
                  System.IO.StreamReader s = p1.StandardError;
                        lvItem.Name = myFile.Name;
                        lvItem.Text = myFile.Name;

                        //Get Video Details.

                        String source;
                        // Each stderr line is tested against three markers in turn. A video or
                        // audio line loses everything up to its first colon before being split on
                        // commas, and a later matching token overwrites an earlier one.
                        do
                        {

                            source = s.ReadLine();
                            int i;
                            // For a line such as " Stream #0:0: Video: mpeg4, yuv420p, 640x480
                            // [SAR 1:1 DAR 4:3], 25 tbr", the first colon is the one in "#0:0". So
                            // tokens[0] is "0: Video: mpeg4", and vcodec1 becomes "0:  mpeg4".
                            if (source.Contains("Video:") == true)
                            {
                                i = source.IndexOf(':');

                                source = source.Remove(0, i + 1);
                                tokens = source.Split(',');
                                for (int t = 0; t < tokens.Length; t++)
                                {
                                    if (tokens[t].Contains("Video:") == true)
                                        vcodec1 = tokens[t].Replace("Video:", "");
                                    else if (tokens[t].Contains("x") == true)
                                    {
                                        // Any other token containing "x" is taken as the frame
                                        // size. " 640x480 [SAR 1:1 DAR 4:3]" splits at "[" into
                                        // size1 " 640x480 " and resolution1 "SAR 1:1 DAR 4:3";
                                        // without a bracket both parts are equal, so resolution1
                                        // keeps its value.
                                        string[] args = tokens[t].Split('[');
                                        {
                                            size1 = args[0];
                                            if (size1 != args[args.Length - 1].Replace("]", ""))
                                                resolution1 = args[args.Length - 1].Replace("]", "");
                                        }
                                    }
                                    // This test is outside the else-if chain; the whole token, for
                                    // example " 25 tbr", becomes fps1 with its number and suffix
                                    // together.
                                    if (tokens[t].Contains("tbr") == true)
                                        fps1 = tokens[t];
                                    
                                }
                            }

                            // Tested against source after any trimming above. Audio tokens follow
                            // the same scheme, and any token containing "b/s", which also matches
                            // "kb/s" and "mb/s", becomes abitrate1.
                            if (source.Contains("Audio:") == true)
                            {
                                i = source.IndexOf(':');

                                source = source.Remove(0, i + 1);
                                tokens = source.Split(',');
                                for (int t = 0; t < tokens.Length; t++)
                                {
                                    if (tokens[t].Contains("Audio:") == true)
                                        acodec1 = tokens[t].Replace("Audio:", "");
                                    else if (tokens[t].Contains("kb/s") == true || tokens[t].Contains("b/s") == true || tokens[t].Contains("mb/s") == true)
                                    {
                                        abitrate1 = tokens[t];
                                    }

                                }
                            }
                            // The duration line is split without trimming. For "  Duration:
                            // 00:01:30.00, start: 0.000000, bitrate: 1200 kb/s", time1 is "
                            // 00:01:30.00" with its leading spaces. vbitrate1 becomes "  1200
                            // kb/s", the bitrate given on that line and not one from a video
                            // stream line.
                            if (source.Contains("Duration:") == true)
                            {
                                tokens = source.Split(',');
                                time1 = tokens[0].Replace("Duration:", "");

                                for (int t = 0; t < tokens.Length; t++)
                                {
                                    if (tokens[t].Contains("kb/s") || tokens[t].Contains("b/s")|| tokens[t].Contains("mb/s"))
                                    {
                                        vbitrate1 = tokens[t].Replace("bitrate:", "");
                                    }
                                }
                            }
                        
                    }
                    while (!s.EndOfStream);

                    // Standard output is read line by line and discarded before waiting for the
                    // process to exit.
                    s = p1.StandardOutput;
                    do
                    {
                        s.ReadLine();
                    }
                    while (!s.EndOfStream);
                    p1.WaitForExit();
                    p1.Dispose();

                    // Sub-items map to columns by index. "In Queue" lands at index 1 and "0" at
                    // index 2, which has no percent sign, so lstView_DrawSubItem shows it as text
                    // and not as a bar; the extension and the eight probe values follow.
                    lvItem.SubItems.Add("In Queue");
                    lvItem.SubItems.Add("0");
                    lvItem.SubItems.Add(myFile.Extension);
                    lvItem.SubItems.Add(vcodec1);
                    lvItem.SubItems.Add(vbitrate1);
                    lvItem.SubItems.Add(resolution1);
                    lvItem.SubItems.Add(fps1);
                    lvItem.SubItems.Add(size1);
                    lvItem.SubItems.Add(time1);
                    lvItem.SubItems.Add(acodec1);
                    lvItem.SubItems.Add(abitrate1);
                    // Rows are added in the order the paths were given; nothing checks whether a
                    // file is already in the list.
                    listView1.Items.Add(lvItem);
                }
                // After all files are added, a worker starts only when one of queueEnd1 and
                // queueEnd2 is 0 and the other is 1; when both are 0 or both are 1, no thread
                // starts.
                if (QExecuter.queueEnd1 == 0 && QExecuter.queueEnd2 == 1)
                {
                    // currTask1 takes the opposite parity of currTask: currTask 4 gives currTask1
                    // = 1, and currTask 3 gives 0.
                    if (QExecuter.currTask % 2 == 0)
                        QExecuter.currTask1 = 1;
                    else
                        QExecuter.currTask1 = 0;
                    queuethread = new Thread(new ThreadStart(QExecuter.ExecuteQueue1));
                    // As a background thread it does not keep the process alive once the
                    // foreground threads end, and Highest puts it above the UI thread's normal
                    // priority.
                    queuethread.IsBackground = true;
                    queuethread.Priority = ThreadPriority.Highest;
                    queuethread.Start();
                }
                if (QExecuter.queueEnd1 == 1 && QExecuter.queueEnd2 == 0)
                {
                    // Mirror of the branch above: currTask1 even gives currTask = 1, odd gives 0,
                    // and then ExecuteQueue runs on QueueThread.
                    if (QExecuter.currTask1 % 2 == 0)
                        QExecuter.currTask = 1;
                    else
                        QExecuter.currTask = 0;
                    QueueThread = new Thread(new ThreadStart(QExecuter.ExecuteQueue));
                    QueueThread.IsBackground = true;
                    QueueThread.Priority = ThreadPriority.Highest;
                    QueueThread.Start();
                }
            
        }
        #endregion
    }
}
