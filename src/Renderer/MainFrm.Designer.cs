using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using VLCInterface;

namespace Renderer
{
	public partial class MainFrm : Form
	{
		private void preset_active(object sender, EventArgs e)
		{
			switch (Preset.SelectedIndex) {
				case 0:
					this.Preset_label.Items.Clear();
					this.Preset_label.Items.AddRange(new object[] {
						"Wav for CD",
						"Mpeg4 Audio",
						"Ac3 Dvd-192kbps Stereo",
						"Ac3Dvd -384kbps",
						"MP3",
						"OGG",
						"WMA"
					});
					break;
				case 1:
					this.Preset_label.Items.Clear();
					this.Preset_label.Items.AddRange(new object[] {
						"Xvid fullscreen",
						"Xvid Widescreen",
						"Xvid Widescreen Anamorphic",
						"MS Compatible Avi"
					});
					break;
				case 2:
					this.Preset_label.Items.Clear();
					this.Preset_label.Items.AddRange(new object[] {
						"Blackberry Curve FullScreen",
						"Blackberry Curve WideScreen",
						"Blackberry Video FullScreen",
						"Black Music",
						"Black Video widescreen"
					});
					break;
				case 3:
					this.Preset_label.Items.Clear();
					this.Preset_label.Items.AddRange(new object[] {
						"Zen Fullscreen",
						"Zen Widescreen"
					});
					break;
				case 4:
					this.Preset_label.Items.Clear();
					this.Preset_label.Items.AddRange(new object[] {
						"Raw Dv for NTSC FullScreen",
						"Raw Dv for PAL  Fullscreen"
					});
					break;
				case 5:
					this.Preset_label.Items.Clear();
					this.Preset_label.Items.AddRange(new object[] {
						"NTSC DVD Fullscreen",
						"NTSC DVD Widescreen",
						"NTSC DVD HQ Fullscreen",
						"NTSC DVD HQ Widescreen",
						"NTSC DVD Fast(LQ)",
						"PAL DVD Fullscreen",
						"PAL DVD Widescreen",
						"PAL DVD HQ Fullscreen",
						"PAL DVD HQ Widescreen",
						"PAL DVD Fast(LQ)"
					});
					break;
				case 6:
					this.Preset_label.Items.Clear();
					this.Preset_label.Items.AddRange(new object[] {
						"Google Android compatable video",
						"Google Android Compatible Video bitrate:480"
					});
					break;
				case 7:
					this.Preset_label.Items.Clear();
					this.Preset_label.Items.AddRange(new object[] {
						"iPod Small WideScreen",
						"iPod Small WideScreen Anamorphic",
						"iPod Small Converted to WideScreen",
						"iPod TV Out FullScreen",
						"iPod TV Out WideScreen",
						"iPod TV Out FullScreen Anamorphic",
						"iPod TV out Converted to Widescreen",
						"iPod wideScreen"
					});
					break;
				case 8:
					this.Preset_label.Items.Clear();
					this.Preset_label.Items.AddRange(new object[] { "LG Choclate" });
					break;
				case 9:
					this.Preset_label.Items.Clear();
					this.Preset_label.Items.AddRange(new object[] {
						"WMV2 Generic",
						"WMV for WEB USE",
						"XBox 360",
						"Zune",
						"Powerpoint"
					});
					break;
				case 10:
					this.Preset_label.Items.Clear();
					this.Preset_label.Items.AddRange(new object[] {
						"CDMA Phone Audio(3g2)",
						"MP3(Mono)",
						"3GPP H.263 128X96 4:3 AAC Mono",
						"3GPP H.263 176X144 4:3 AAC Mono",
						"3GPP H.263 176X144 16:9  crop AAC Mono",
						"3GPP H.263 176X144 16:9 letterbox AAC Mono",
						"3GPP H.264 320X240 16:9 AAC stereo",
						"3GPP H.264 320X240 4:3 AAC stereo",
						"3GPP H.264 320X240 16:9 crop AAC stereo",
						"3GPP H.264 320X240 16:9 letterbox AAc stereo"
					});
					break;
				case 11:
					this.Preset_label.Items.Clear();
					this.Preset_label.Items.AddRange(new object[] {
						"MP4 FUllscreen",
						"MP4 Widesccreen",
						"MPEG-4 H.264 video(high quality)",
						"MPEG-4 H.264 video(very high quality)",
						"MPEG-4 H.264 video(Super high quality)"
					});
					break;
				case 12:
					this.Preset_label.Items.Clear();
					this.Preset_label.Items.AddRange(new object[] {
						"Neuros HQ NTSC Fullscreen",
						"Neuros HQ PAL FUllscreen",
						"Neuros Small File NTSC Fullscreen",
						"Neuros Small File PAl Fullscreen",
						"Neuros HQ NTSC Widescreen",
						"Neuros HQ PAL Widescreen",
						"Neuros Small File NTSC Widescreen",
						"Neuros Small File PAL Widescreen"
					});
					break;
				case 13:
					this.Preset_label.Items.Clear();
					this.Preset_label.Items.AddRange(new object[] {
						"Nokia N810 Mplayer 4:3",
						"Nokia N810 Mplayer 16:9",
						"Nokia N810 Mplayer CinemaScope 24:10",
						"Nokia Nxx Video Widescreen",
						"Nokia Nxx Video FullScreen"
					});
					break;
				case 14:
					this.Preset_label.Items.Clear();
					this.Preset_label.Items.AddRange(new object[] {
						"Palm Fullscreen",
						"Palm Widescreen"
					});
					break;
				case 15:
					this.Preset_label.Items.Clear();
					this.Preset_label.Items.AddRange(new object[] {
						"Ps3 720p widescreen ",
						"Ps3 720p Fullscreen"
					});
					break;
				case 16:
					this.Preset_label.Items.Clear();
					this.Preset_label.Items.AddRange(new object[] {
						"PSP  widescreen ",
						"PSP  Fullscreen"
					});
					break;
				case 17:
					this.Preset_label.Items.Clear();
					this.Preset_label.Items.AddRange(new object[] {
						"Quicktime Mov",
						"QuickTime H.264 Video(high Quality)",
						"QuickTime H.264 video(Very High Quality)",
						"QuickTime H.264 video(Super high Quality)"
					});
					break;
				case 18:
					this.Preset_label.Items.Clear();
					this.Preset_label.Items.AddRange(new object[] {
						"RB Toshiba Gigabeat F/x Fullscreen",
						"RB Toshiba Gigabeat F/x Widescreen",
						"RB iRiver H10 20GB FUllscreen",
						"RB iRiver H10 20GB Widescreen",
						"RB iRiver H10 5/6GB FUllscreen",
						"RB iRiver H10 5/6GB Widescreen",
						"RB iRiver H300 FUllscreen",
						"RB iRiver H300 Widescreen",
						"RB Apple iPod Video FUllscreen",
						"RB Apple iPod Video Widescreen",
						"RB Apple iPod Photo/color FUllscreen",
						"RB Apple iPod Photo/color Widescreen",
						"RB Cowon iAudio X5 FUllscreen",
						"RB Cowon iAudio X5 Widescreen",
						"RB Sandisj Sansa e200 Fullscreen",
						"RB Sandisj Sansa e200 widescreen",
						"RB Apple iPod Nano Fullscreen",
						"RB Apple iPod Nano Widescreen"
					});
					break;
				case 19:
					this.Preset_label.Items.Clear();
					this.Preset_label.Items.AddRange(new object[] { "Tuna-vIDS" });
					break;
				case 20:
					this.Preset_label.Items.Clear();
					this.Preset_label.Items.AddRange(new object[] {
						"NTSCVCD(HQ)",
						"PAL VCD(HQ)"
					});
					break;
				case 21:
					this.Preset_label.Items.Clear();
					this.Preset_label.Items.AddRange(new object[] { "Xvid walkman(4:3)" });
					break;
				case 22:
					this.Preset_label.Items.Clear();
					this.Preset_label.Items.AddRange(new object[] {
						"Flash Video(FLV) for Webuse FullScreen",
						"Flash Video(FLV) for Webuse WideScreen"
					});
					break;
				case 23:
					this.Preset_label.Items.Clear();
					this.Preset_label.Items.AddRange(new object[] {
						"Mts to AVI",
						"MTS to MPEG",
						"MTS to Mov",
						"MTS to WAV"
					});
					break;
				case 24:
					this.Preset_label.Items.Clear();
					this.Preset_label.Items.AddRange(new object[] { "Dat to  Mpeg" });
					break;
			}
			this.Preset_label.SelectedIndex = 0;
			this.Preset_label_commit(null,null);
		}

		/// <summary>
		/// Creates and lays out the controls and wires them to their handlers. The settings start
		/// in preset mode, as the else branch of Use_Preset_CheckedChanged leaves them.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.openFileDialog1 = new OpenFileDialog();
			this.DLGOpen_Out = new FolderBrowserDialog();
			this.timer1 = new System.Windows.Forms.Timer(this.components) { Interval = 1000, Enabled = true };
			this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
			this.backgroundWorker2 = new System.ComponentModel.BackgroundWorker();
			this.backgroundWorker3 = new System.ComponentModel.BackgroundWorker();
			this.process1 = new System.Diagnostics.Process();
			this.process2 = new System.Diagnostics.Process();

			// tool bar
			this.panel1 = new Panel { Location = new Point(0, 0), Size = new Size(1010, 36) };
			this.button1 = new Button { Text = "Add Files", Location = new Point(10, 6), Size = new Size(80, 25) };
			this.button2 = new Button { Text = "Remove", Location = new Point(95, 6), Size = new Size(80, 25) };
			this.button3 = new Button { Text = "Clear", Location = new Point(180, 6), Size = new Size(80, 25) };
			this.button5 = new Button { Text = "Convert", Location = new Point(265, 6), Size = new Size(80, 25) };
			this.button6 = new Button { Text = "Burn", Location = new Point(350, 6), Size = new Size(80, 25) };
			this.button17 = new Button { Text = "About", Location = new Point(655, 6), Size = new Size(80, 25) };
			this.button18 = new Button { Text = "Formats", Location = new Point(740, 6), Size = new Size(80, 25) };
			this.button20 = new Button { Text = "Twitter", Location = new Point(825, 6), Size = new Size(80, 25) };
			this.button21 = new Button { Text = "Facebook", Location = new Point(910, 6), Size = new Size(80, 25) };
			this.panel1.Controls.AddRange(new Control[] { button1, button2, button3, button5, button6, button17, button18, button20, button21 });

			// queue
			this.panel2 = new Panel { Location = new Point(0, 36), Size = new Size(640, 228) };
			this.label2 = new Label { Text = "Queue", Location = new Point(10, 2), AutoSize = true };
			this.file = new ColumnHeader { Text = "File", Width = 120 };
			this.Status = new ColumnHeader { Text = "Status", Width = 75 };
			this.Progress = new ColumnHeader { Text = "Progress", Width = 60 };
			this.Format = new ColumnHeader { Text = "Format", Width = 50 };
			this.VCodec = new ColumnHeader { Text = "VCodec", Width = 80 };
			this.VBitrate = new ColumnHeader { Text = "VBitrate", Width = 70 };
			this.Resolution = new ColumnHeader { Text = "Resolution", Width = 100 };
			this.Fps = new ColumnHeader { Text = "Fps", Width = 60 };
			this.Size = new ColumnHeader { Text = "Size", Width = 70 };
			this.Time = new ColumnHeader { Text = "Time", Width = 80 };
			this.Acodec = new ColumnHeader { Text = "Acodec", Width = 70 };
			this.ABitrate = new ColumnHeader { Text = "ABitrate", Width = 70 };
			this.listView1 = new ListView { View = View.Details, FullRowSelect = true, MultiSelect = true, HideSelection = false, Location = new Point(10, 20), Size = new Size(620, 185) };
			this.listView1.Columns.AddRange(new ColumnHeader[] { file, Status, Progress, Format, VCodec, VBitrate, Resolution, Fps, Size, Time, Acodec, ABitrate });
			this.progressBar1 = new ProgressBar { Location = new Point(10, 208), Size = new Size(620, 16) };
			this.panel2.Controls.AddRange(new Control[] { label2, listView1, progressBar1 });

			// output folder
			this.panel3 = new Panel { Location = new Point(0, 264), Size = new Size(640, 28) };
			this.label9 = new Label { Text = "Output Folder", Location = new Point(10, 6), AutoSize = true };
			this.Output_Folder = new TextBox { Location = new Point(110, 3), Size = new Size(330, 20) };
			this.Browse = new Button { Text = "Browse", Location = new Point(445, 1), Size = new Size(80, 25) };
			this.button19 = new Button { Text = "Open Folder", Location = new Point(530, 1), Size = new Size(100, 25) };
			this.panel3.Controls.AddRange(new Control[] { label9, Output_Folder, Browse, button19 });

			// log, and the sequencer's segments in the same place
			this.panel5 = new Panel { Location = new Point(0, 292), Size = new Size(640, 138) };
			this.label19 = new Label { Text = "Log", Location = new Point(10, 2), AutoSize = true };
			this.richTextBox1 = new RichTextBox { Location = new Point(10, 20), Size = new Size(620, 115) };
			this.checkedListBox1 = new CheckedListBox { Location = new Point(10, 20), Size = new Size(620, 115), CheckOnClick = true, Visible = false };
			this.panel5.Controls.AddRange(new Control[] { label19, richTextBox1, checkedListBox1 });

			// sequencer and frame re-encodes
			this.panel6 = new Panel { Location = new Point(0, 430), Size = new Size(640, 32) };
			this.label17 = new Label { Text = "Sequencer", Location = new Point(10, 9), AutoSize = true };
			this.button8 = new Button { Text = "Mark", Location = new Point(85, 3), Size = new Size(70, 25) };
			this.button9 = new Button { Text = "Join", Location = new Point(160, 3), Size = new Size(70, 25), Enabled = false };
			this.button10 = new Button { Text = "Clips", Location = new Point(235, 3), Size = new Size(70, 25), Enabled = false };
			this.LBL_export = new Label { Text = "Re-encode", Location = new Point(330, 9), AutoSize = true };
			this.button13 = new Button { Text = "3 fps", Location = new Point(405, 3), Size = new Size(70, 25) };
			this.button12 = new Button { Text = "Slow Motion", Location = new Point(480, 3), Size = new Size(90, 25) };
			this.button11 = new Button { Location = new Point(575, 3), Size = new Size(55, 25), Visible = false };
			this.panel6.Controls.AddRange(new Control[] { label17, button8, button9, button10, LBL_export, button13, button12, button11 });

			// settings
			this.panel4 = new Panel { Location = new Point(0, 462), Size = new Size(640, 210) };
			this.Use_Preset = new CheckBox { Text = "Use Preset", Location = new Point(10, 3), Size = new Size(95, 22), Checked = true };
			this.Preset = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(110, 3), Size = new Size(200, 21) };
			this.Preset.Items.AddRange(new object[] { "Audio", "AVI (Xvid)", "Blackberry", "Creative Zen", "DV", "DVD", "Google Android", "iPod", "LG", "Microsoft", "Mobile phones", "MP4", "Neuros", "Nokia", "Palm", "PS3", "PSP", "QuickTime", "Rockbox", "Tuna", "VCD", "Walkman", "Flash Video", "MTS", "DAT" });
			this.Preset_label = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(320, 3), Size = new Size(310, 21) };
			this.label1 = new Label { Text = "Format", Location = new Point(10, 32), AutoSize = true };
			this.format_combo = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(110, 29), Size = new Size(100, 21), Enabled = false };
			this.format_combo.Items.AddRange(new object[] { "mkv", "avi", "flv", "mpg", "svcd", "wmv", "ac3", "mp2", "mp3", "wav", "gif", "rm", "asf", "m2ts", "mp4", "mov" });
			this.label4 = new Label { Text = "Output format", Location = new Point(220, 32), AutoSize = true };
			this.Output_format = new TextBox { Location = new Point(320, 29), Size = new Size(100, 20) };
			this.label18 = new Label { Text = "Settings", Location = new Point(430, 32), AutoSize = true };
			this.label8 = new Label { Text = "Video codec", Location = new Point(10, 59), AutoSize = true };
			this.codec_text = new TextBox { Location = new Point(110, 56), Size = new Size(80, 20), Enabled = false };
			this.Vcodec_Combo = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(195, 56), Size = new Size(115, 21), Visible = false };
			this.label12 = new Label { Text = "Size", Location = new Point(10, 84), AutoSize = true };
			this.SizeW = new TextBox { Location = new Point(110, 81), Size = new Size(36, 20) };
			this.label6 = new Label { Text = "x", Location = new Point(147, 84), Size = new Size(10, 15) };
			this.SizeH = new TextBox { Location = new Point(158, 81), Size = new Size(32, 20) };
			this.Size_Combo = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(195, 81), Size = new Size(115, 21), Visible = false };
			this.label11 = new Label { Text = "Aspect", Location = new Point(10, 109), AutoSize = true };
			this.AspectW = new TextBox { Location = new Point(110, 106), Size = new Size(36, 20) };
			this.label5 = new Label { Text = ":", Location = new Point(147, 109), Size = new Size(10, 15) };
			this.AspectH = new TextBox { Location = new Point(158, 106), Size = new Size(32, 20) };
			this.Aspect_combo = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(195, 106), Size = new Size(115, 21), Visible = false };
			this.label10 = new Label { Text = "Frame rate", Location = new Point(10, 134), AutoSize = true };
			this.Fr_rate = new TextBox { Location = new Point(110, 131), Size = new Size(80, 20) };
			this.Frame_combo = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(195, 131), Size = new Size(115, 21), Visible = false };
			this.label7 = new Label { Text = "Video bitrate", Location = new Point(10, 159), AutoSize = true };
			this.Bit_rate = new TextBox { Location = new Point(110, 156), Size = new Size(80, 20), Enabled = false };
			this.Bit_combo = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(195, 156), Size = new Size(115, 21), Visible = false };
			this.label13 = new Label { Text = "Audio codec", Location = new Point(320, 59), AutoSize = true };
			this.Audio_Codec = new TextBox { Location = new Point(420, 56), Size = new Size(80, 20), Enabled = false };
			this.Acodec_combo = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(505, 56), Size = new Size(125, 21), Visible = false };
			this.label16 = new Label { Text = "Channels", Location = new Point(320, 84), AutoSize = true };
			this.Audio_channel = new TextBox { Location = new Point(420, 81), Size = new Size(80, 20) };
			this.Channel_Combo = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(505, 81), Size = new Size(125, 21), Visible = false };
			this.label15 = new Label { Text = "Frequency", Location = new Point(320, 109), AutoSize = true };
			this.audio_frequency = new TextBox { Location = new Point(420, 106), Size = new Size(80, 20) };
			this.Frequency_Combo = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(505, 106), Size = new Size(125, 21), Visible = false };
			this.label14 = new Label { Text = "Audio bitrate", Location = new Point(320, 134), AutoSize = true };
			this.AUdio_Bitrate = new TextBox { Location = new Point(420, 131), Size = new Size(80, 20) };
			this.Audio_Combo = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(505, 131), Size = new Size(125, 21), Visible = false };
			this.checkBox1 = new CheckBox { Text = "No audio", Location = new Point(10, 184), Size = new Size(90, 22) };
			this.checkBox2 = new CheckBox { Text = "No video", Location = new Point(105, 184), Size = new Size(90, 22) };
			this.checkBox3 = new CheckBox { Text = "Deinterlace", Location = new Point(200, 184), Size = new Size(100, 22) };
			this.checkBox4 = new CheckBox { Text = "Default video codec", Location = new Point(305, 184), Size = new Size(160, 22) };
			this.checkBox5 = new CheckBox { Text = "Default audio codec", Location = new Point(470, 184), Size = new Size(160, 22) };
			this.panel4.Controls.AddRange(new Control[] { Use_Preset, Preset, Preset_label, label1, format_combo, label4, Output_format, label18,
				label8, codec_text, Vcodec_Combo, label12, SizeW, label6, SizeH, Size_Combo, label11, AspectW, label5, AspectH, Aspect_combo,
				label10, Fr_rate, Frame_combo, label7, Bit_rate, Bit_combo, label13, Audio_Codec, Acodec_combo, label16, Audio_channel, Channel_Combo,
				label15, audio_frequency, Frequency_Combo, label14, AUdio_Bitrate, Audio_Combo, checkBox1, checkBox2, checkBox3, checkBox4, checkBox5 });

			// player
			this.panel9 = new Panel { Location = new Point(645, 36), Size = new Size(360, 380) };
			this.label3 = new Label { Text = "Preview", Location = new Point(0, 2), AutoSize = true };
			this.panel7 = new Panel { Location = new Point(0, 20), Size = new Size(360, 270), BackColor = Color.Black };
			this.vlcUserControl = new VLanControl.VlcUserControl { Visible = false };
			this.progressBar2 = new ProgressBar { Location = new Point(0, 295), Size = new Size(360, 16) };
			this.panel8 = new Panel { Location = new Point(0, 315), Size = new Size(360, 60) };
			this.button4 = new Button { Text = "Preview", Location = new Point(0, 0), Size = new Size(86, 25) };
			this.Play = new Button { Text = "Play", Location = new Point(91, 0), Size = new Size(86, 25) };
			this.Pause = new Button { Text = "Pause", Location = new Point(182, 0), Size = new Size(86, 25), Enabled = false };
			this.Stop = new Button { Text = "Stop", Location = new Point(273, 0), Size = new Size(86, 25), Enabled = false };
			this.button7 = new Button { Text = "-5 s", Location = new Point(0, 30), Size = new Size(86, 25) };
			this.button14 = new Button { Text = "+5 s", Location = new Point(91, 30), Size = new Size(86, 25) };
			this.button15 = new Button { Text = "Previous", Location = new Point(182, 30), Size = new Size(86, 25) };
			this.button16 = new Button { Text = "Next", Location = new Point(273, 30), Size = new Size(86, 25) };
			this.panel8.Controls.AddRange(new Control[] { button4, Play, Pause, Stop, button7, button14, button15, button16 });
			this.panel9.Controls.AddRange(new Control[] { label3, panel7, vlcUserControl, progressBar2, panel8 });

			// handlers
			this.button1.Click += new EventHandler(this.button1_Click_1);
			this.button2.Click += new EventHandler(this.button2_Click);
			this.button3.Click += new EventHandler(this.button3_Click);
			this.button5.Click += new EventHandler(this.button5_Click);
			this.button6.Click += new EventHandler(this.button6_Click_1);
			this.button17.Click += new EventHandler(this.button17_Click);
			this.button18.Click += new EventHandler(this.button18_Click);
			this.button20.Click += new EventHandler(this.button20_Click);
			this.button21.Click += new EventHandler(this.button21_Click);
			this.listView1.DragEnter += new DragEventHandler(this.mouseChange);
			this.listView1.DragDrop += new DragEventHandler(this.Play1);
			this.richTextBox1.TextChanged += new EventHandler(this.richTextBox1_TextChanged);
			this.Output_Folder.MouseClick += new MouseEventHandler(this.Output_Folder_MouseClick);
			this.Output_Folder.TextChanged += new EventHandler(this.Output_Folder_TextChanged);
			this.Browse.Click += new EventHandler(this.Browse_Click);
			this.button19.Click += new EventHandler(this.button19_Click);
			this.Use_Preset.CheckedChanged += new EventHandler(this.Use_Preset_CheckedChanged);
			this.Preset.SelectionChangeCommitted += new EventHandler(this.preset_active);
			this.Preset.SelectedIndexChanged += new EventHandler(this.Preset_SelectedIndexChanged);
			this.Preset_label.SelectionChangeCommitted += new EventHandler(this.Preset_label_commit);
			this.format_combo.SelectionChangeCommitted += new EventHandler(this.formatchanged);
			this.Output_format.TextChanged += new EventHandler(this.Output_format_TextChanged);
			this.Vcodec_Combo.SelectionChangeCommitted += new EventHandler(this.Video_codec_Changed);
			this.Vcodec_Combo.SelectedIndexChanged += new EventHandler(this.Vcodec_Combo_SelectedIndexChanged);
			this.Size_Combo.SelectionChangeCommitted += new EventHandler(this.Size_Combo_SelectionChangeCommitted);
			this.Acodec_combo.SelectionChangeCommitted += new EventHandler(this.acodec_changed_commit);
			this.Acodec_combo.SelectedIndexChanged += new EventHandler(this.Acodec_combo_SelectedIndexChanged);
			this.Frequency_Combo.SelectedIndexChanged += new EventHandler(this.Frequency_Combo_SelectedIndexChanged);
			this.checkBox1.CheckedChanged += new EventHandler(this.checkBox1_CheckedChanged);
			this.checkBox2.CheckedChanged += new EventHandler(this.checkBox2_CheckedChanged);
			this.checkBox3.CheckedChanged += new EventHandler(this.checkBox3_CheckedChanged);
			this.checkBox4.CheckedChanged += new EventHandler(this.checkBox4_CheckedChanged);
			this.checkBox5.CheckedChanged += new EventHandler(this.checkBox5_CheckedChanged);
			this.progressBar2.MouseClick += new MouseEventHandler(this.ChangePositon1);
			this.progressBar2.Click += new EventHandler(this.ChangePositon);
			this.button4.Click += new EventHandler(this.button4_Click);
			this.Play.Click += new EventHandler(this.button8_Click);
			this.Pause.Click += new EventHandler(this.button9_Click);
			this.Stop.Click += new EventHandler(this.button10_Click);
			this.button7.Click += new EventHandler(this.button7_Click_1);
			this.button14.Click += new EventHandler(this.button14_Click);
			this.button15.Click += new EventHandler(this.button15_Click);
			this.button16.Click += new EventHandler(this.button16_Click_1);
			this.timer1.Tick += new EventHandler(this.timer1_Tick);
			this.button8.Click += new EventHandler(this.button8_Click_1);
			this.button9.Click += new EventHandler(this.button9_Click_1);
			this.button10.Click += new EventHandler(this.button10_Click_1);
			this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
			this.backgroundWorker2.DoWork += new System.ComponentModel.DoWorkEventHandler(this.FormClips);
			this.button13.Click += new EventHandler(this.button13_Click);
			this.button12.Click += new EventHandler(this.button12_Click);
			this.backgroundWorker3.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker3_DoWork);
			this.LBL_export.Click += new EventHandler(this.LBL_export_Click);
			this.process1.ErrorDataReceived += new System.Diagnostics.DataReceivedEventHandler(this.process1_ErrorDataReceived);
			this.label1.Click += new EventHandler(this.label1_Click);
			this.label2.Click += new EventHandler(this.label2_Click);
			this.label4.Click += new EventHandler(this.label4_Click);
			this.label6.Click += new EventHandler(this.label6_Click);
			this.label8.Click += new EventHandler(this.label8_Click);
			this.label10.Click += new EventHandler(this.label10_Click);
			this.label11.Click += new EventHandler(this.label11_Click);
			this.label12.Click += new EventHandler(this.label12_Click);
			this.label13.Click += new EventHandler(this.label13_Click);
			this.label14.Click += new EventHandler(this.label14_Click);
			this.label15.Click += new EventHandler(this.label15_Click);
			this.label16.Click += new EventHandler(this.label16_Click);
			this.label17.Click += new EventHandler(this.label17_Click);
			this.label18.Click += new EventHandler(this.label18_Click);
			this.panel1.Paint += new PaintEventHandler(this.panel1_Paint);
			this.panel3.Paint += new PaintEventHandler(this.panel3_Paint);
			this.panel4.Paint += new PaintEventHandler(this.panel4_Paint);
			this.panel5.Paint += new PaintEventHandler(this.panel5_Paint);
			this.panel8.Paint += new PaintEventHandler(this.panel8_Paint);

			// MainFrm
			this.ClientSize = new Size(1010, 676);
			this.Text = "Renderer";
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Controls.AddRange(new Control[] { panel1, panel2, panel3, panel5, panel6, panel4, panel9 });
			this.FormClosed += new FormClosedEventHandler(this.ProcessExit);
			this.Load += new EventHandler(this.MainFrm_Load);
		}
	}
}
