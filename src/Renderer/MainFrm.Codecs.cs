/*
 * Event handlers for the main form: they edit the job list and the two task positions kept on
 * QExecuter, switch audio or video output off, and fill the codec option boxes. The video and
 * audio codec handlers first refill their dependent combo boxes with full lists. They then narrow
 * those lists for the chosen codec, write the codec's short name into a text box and select the
 * first entry of each list. String fields such as audioRequired, videoRequired, deinterlace and
 * target hold option text, or are emptied when an option is off. Other buttons open a second form
 * or start a background thread.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;

namespace Renderer
{
	public partial class MainFrm : System.Windows.Forms.Form
	{
		private void button2_Click(object sender, System.EventArgs e)
		{
			// The count is read once before the loop, and every pass works on SelectedItems[0].
			// Each Remove drops that item from the selection, so the next selected row moves to
			// position 0.
			for(int i = 0, count = this.listView1.SelectedItems.Count; i < count; i++)
			{
				// currTask follows the same row after a removal. A row removed before it shifts it
				// down by one. For example, with currTask 3, removing row 1 gives 2. Removing the
				// row at currTask itself sets stop and moves the position back by one.
				if(listView1.SelectedItems[0].Index < this.QExecuter.currTask)
					QExecuter.currTask -= 1;
				else if (listView1.SelectedItems[0].Index == this.QExecuter.currTask)
				{	
					this.QExecuter.stop = 1;
					this.QExecuter.currTask -= 1;
				}
				
				// currTask1 is adjusted by the same rule with its own stop1 flag, so both
				// positions keep pointing at their rows.
				if(listView1.SelectedItems[0].Index < this.QExecuter.currTask1)
					QExecuter.currTask1 -= 1;  
				else if (listView1.SelectedItems[0].Index == this.QExecuter.currTask1)
				{
					this.QExecuter.stop1 = 1;
					this.QExecuter.currTask1 -= 1;
				}
				
				// The row is removed only after both comparisons, because its Index must be read
				// while it is still in the list.
				listView1.SelectedItems[0].Remove();
			}
			
			// After this block the two positions are never equal. If both are -1, currTask1
			// becomes -2. If they match at any other value, currTask is not -1, so setting
			// currTask1 to -1 separates them.
			if (this.QExecuter.currTask1 == -1 && this.QExecuter.currTask == -1)
			{
				this.QExecuter.currTask = -1;
				this.QExecuter.currTask1 = -2;
			}
			else if (this.QExecuter.currTask1 == this.QExecuter.currTask)
			{
				this.QExecuter.currTask1 = -1;
			}
		}

		/// <summary>
		/// Clears the job list, sets the two positions to the distinct values 0 and 1, then kills
		/// both processes. The list and positions are reset before any Kill runs, so the reset
		/// holds even if a Kill throws.
		/// </summary>
		private void button3_Click(object sender, System.EventArgs e)
		{
			// The catch swallows every exception. The first Kill has a catch of its own, so a
			// process that never started or has exited does not keep the second one alive.
			try
			{
				this.listView1.Items.Clear();
				this.QExecuter.currTask = 0;
				this.QExecuter.currTask1 = 1;
				try { this.QExecuter.proc.Kill(); } catch(Exception){}
				this.QExecuter.proc1.Kill();
			}
			catch(Exception){}
		}

		private void button6_Click(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Checking the box stores "-an" in audioRequired and disables the four audio option boxes.
		/// Unchecking empties the field and enables them again, so the field and the controls
		/// always change together.
		/// </summary>
		private void checkBox1_CheckedChanged(object sender, System.EventArgs e)
		{
			if(checkBox1.Checked)
			{
				this.audioRequired = "-an";
				this.Acodec_combo.Enabled = false;
				this.Frequency_Combo.Enabled = false;
				this.Audio_Combo.Enabled = false;
				this.Channel_Combo.Enabled = false;
			}
			else
			{
				this.audioRequired = "";
				this.Acodec_combo.Enabled = true;
				this.Frequency_Combo.Enabled = true;
				this.Audio_Combo.Enabled = true;
				this.Channel_Combo.Enabled = true;
			}
		}
		
		/// <summary>
		/// Works like the audio box: "-vn" goes into videoRequired and the eight video size, rate
		/// and codec controls are disabled. Unchecking reverses both.
		/// </summary>
		private void checkBox2_CheckedChanged(object sender, System.EventArgs e)
		{
			if(checkBox2.Checked)
			{
				this.videoRequired = "-vn";
				this.Frame_combo.Enabled = false;
				this.Bit_rate.Enabled = false;
				this.Size_Combo.Enabled = false;
				this.Bit_combo.Enabled = false;
				this.SizeW.Enabled = false;
				this.SizeH.Enabled = false;
				this.Aspect_combo.Enabled = false;
				this.Vcodec_Combo.Enabled = false;
				
			}
			else
			{
				this.videoRequired = "";
				this.Frame_combo.Enabled = true;
				this.Bit_rate.Enabled = true;
				this.Size_Combo.Enabled = true;
				this.Bit_combo.Enabled = true;
				this.SizeW.Enabled = true;
				this.SizeH.Enabled = true;
				this.Aspect_combo.Enabled = true;
				this.Vcodec_Combo.Enabled = true;
			}
		}
		

		private void richTextBox1_TextChanged(object sender, System.EventArgs e)
		{
			
		}

		private void panel5_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			
		}
		//set "-deinterlace" when deinterlace is checked
		private void checkBox3_CheckedChanged(object sender, System.EventArgs e)
		{
			if(checkBox3.Checked)
				deinterlace = "-deinterlace";
			else
				deinterlace = "";
		}
		
		/// <summary>
		/// Opens MainForm as a modal dialog with the current output folder text. ShowDialog blocks
		/// until that form closes. A form shown this way is not disposed on close, so Dispose is
		/// called here.
		/// </summary>
		private void button6_Click_1(object sender, System.EventArgs e)
		{
				
			MainForm v = new MainForm(this.Output_Folder.Text);
			v.ShowDialog();
			v.Dispose();
                        
		}

		private void comboBox1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			
		}

		private void panel1_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			
		}
		
		/// <summary>
		/// Runs whenever the video codec choice changes. It first rebuilds the aspect, frame rate,
		/// size and bit rate lists in full, so narrowing left by an earlier codec is undone. It
		/// then applies the chosen codec's limits and finally selects defaults.
		/// </summary>
		private void Video_codec_Changed(object sender, System.EventArgs e)
		{
			// Every list is cleared before AddRange; without the clear, each codec change would
			// append a second copy of the entries.
			Aspect_combo.Items.Clear();
			
			Aspect_combo.Items.AddRange(new object[] {
														  "Default",
														  "1:1",
														  "3:2", 
														  "4:3", 
														  "5:4", 
														  "11:9",
														  "12:5",
														  "16:9"});
			
			Frame_combo.Items.Clear();
			
			Frame_combo.Items.AddRange(new object[] {
														"Default",
														"5.994",
														"15",
														"7.25",
														"10",
														"11.958",
														"12.5",
														"14.985",
														"23.976",
														"25",
														"29.97",
														"30",
														"50",
														"60"});
			
			//clear the normal size when user switches to some other codec 
			Size_Combo.Items.Clear();
			// Bit_combo is refilled here. No codec case below narrows it, so every codec offers
			// the same bit rate list.
			Bit_combo.Items.Clear();
	  
			Size_Combo.Items.AddRange(new object[] {
													 "Same Size",
													 "320x240",
													 "560x304",
													 "608x336",
													 "624x352" ,
													 "640x480",
													 "704x480" ,
													 "704x576" ,
													 "720x480" ,
													 "720x576",
													 "768x576",
													 "960x528",
													 "960x720",
													 "1280x720"});
			
			//setting up bit rates

			Bit_combo.Items.AddRange (new object[] {
														"64", 
														"75", 
														"85", 
														"96", 
														"128", 
														"144",
														"160", 
														"192", 
														"240",
														"288",
														"336",
														"384",
														"432", 
														"480",
														"528", 
														"576", 
														"624", 
														"672", 
														"720" , 
														"768", 
														"816",
														"864" , 
														"912" , 
														"960", 
														"1008",
														"1056", 
														"1104", 
														"1152", 
														"1200",
														"1248",
														"1296",
														"1344",
														"1392",
														"1440",
														"1488",
														"1536",
														"1584",
														"1632",
														"1680",
														"1728",
														"1776",
														"1824" , 
														"1872", 
														"1920", 
														"1968", 
														"2016",
														"2064",
														"2112",
														"2160",
														"2208",
														"2256" , 
														"2304" , 
														"2352" , 
														"2400" , 
														"2448", 
														"2496", 
														"2544", 
														"2592", 
														"2640", 
														"2688", 
														"2736", 
														"2784", 
														"2832", 
														"2880" , 
														"2928", 
														"2976", 
														"3024", 
														"3072" , 
														"3120", 
														"3168", 
														"3216", 
														"3264", 
														"3312", 
														"3360" , 
														"3408" , 
														"3456" , 
														"3504" , 
														"3552" , 
														"3600", 
														"3648", 
														"3696", 
														"3744", 
														"3792", 
														"3840",
														"3888", 
														"3936", 
														"3984", 
														"4032", 
														"4080", 
														"4128", 
														"4176", 
														"4224", 
														"4272", 
														"4320",
														"4368", 
														"4416", 
														"4464", 
														"4512",
														"4560", 
														"4608", 
														"4656", 
														"4704" , 
														"4752" , 
														"4800",
														"4848", 
														"4896", 
														"4944", 
														"4992", 
														"5040", 
														"5088", 
														"5136",
														"5184", 
														"5232", 
														"5280", 
														"5328",
														"5376",  
														"5424", 
														"5472", 
														"5520", 
														"5568", 
														"5616", 
														"5664", 
														"5712", 
														"5760",  
														"5808" , 
														"5856", 
														"5904", 
														"5952", 
														"6000",  
														"6048" , 
														"6096" , 
														"6144", 
														"6192",
														"6240", 
														"6288", 
														"6336" , 
														"6384" , 
														"6432" , 
														"6480", 
														"6528" , 
														"6576" , 
														"6624", 
														"6672",
														"6720" , 
														"6768" , 
														"6816" , 
														"6864", 
														"6912",
														"6960" , 
														"7008", 
														"7056", 
														"7104", 
														"7152" , 
														"7200" , 
														"7248" , 
														"7296", 
														"7344", 
														"7392", 
														"7440",  
														"7488", 
														"7536" , 
														"7584", 
														"7632", 
														"7680" , 
														"7728" , 
														"7776", 
														"7824", 
														"7872", 
														"7920" , 
														"7968", 
														"8016", 
														"8064" ,  
														"8112" , 
														"8160", 
														"8208", 
														"8256", 
														"8304", 
														"8352", 
														"8400", 
														"8448" , 
														"8496" , 
														"8544", 
														"8592", 
														"8640" , 
														"8688" , 
														"8736", 
														"8784", 
														"8832" ,
														"8880" , 
														"8928", 
														"8976", 
														"9024", 
														"9072",  
														"9120", 
														"9168" , 
														"9216", 
														"9264", 
														"9312", 
														"9360", 
														"9408", 
														"9456", 
														"9504" , 
														"9552" , 
														"9600" , 
														"9648" , 
														"9696" , 
														"9744" , 
														"29040"});
		
			// Expects a video codec to be selected; ToString is called on SelectedItem directly. A
			// label with no case here leaves codec_text as it was and keeps the full lists.
			switch(this.Vcodec_Combo.SelectedItem.ToString())
			{
				// DV is limited to two sizes and two aspect ratios. Both lists are cleared again,
				// because they were just refilled in full above.
				case "DV Digital":
					this.codec_text.Text = "dvvideo";
					this.Size_Combo.Items.Clear();
					Aspect_combo.Items.Clear();
					this.Size_Combo.Items.AddRange(new object[] {"720x480","720x576"});
					Aspect_combo.Items.AddRange(new object[] {"3:2","5:4"});
					break;
		
				case "FFV1":
					this.codec_text.Text = "ffv1";
					break;
					
				case "XVID":
					this.codec_text.Text = "libxvid";
					break;
					
				case "Sorenson": 
					this.codec_text.Text = "svq1";
					break;
			
				case "Flash Video":
					this.codec_text.Text = "flv";
					break;
					
				// H.263 replaces both the size and the frame rate lists. Its first size, "128x96",
				// becomes the default selection below.
				case "H.263":
					this.codec_text.Text = "h263p";
					Size_Combo.Items.Clear();
					Frame_combo.Items.Clear();
					
					//redefining normal size
					
					Size_Combo.Items.AddRange(new object[] {"128x96","352x288" , "176x144"});
					
					Frame_combo.Items.AddRange(new object[] {"11.988",	"12.5",	"14.985","15",	"23.976","25","29.97","30"});
					break;
					
				case "H.264/AVC":
					this.codec_text.Text = "libx264";
					break;
					
				case "Huff YUV": 
					this.codec_text.Text="huffyuv";
					break;
					
				// This case clears codec_text instead of naming a codec, and stores a pixel format
				// option in target.
				case "Animated Gif":
					Frame_combo.Items.Clear();
					Frame_combo.Items.AddRange(new object[] {"23.976","25","29.97","30"});
					this.codec_text.Text = "";
					target = "-pix_fmt rgb24";
					break;
					
				case "M-JPEG" :
					this.codec_text.Text = "mjpeg";
					Frame_combo.Items.Clear();
					Frame_combo.Items.AddRange(new object[] { "23.976", "25", "29.97", "30"});
					break;
					
				case "MPEG-1": 
					this.codec_text.Text = "mpeg1video";
					Frame_combo.Items.Clear();
					Frame_combo.Items.AddRange(new object[] { "23.976", "25", "29.97", "30"});
					break;
					
				case "MPEG-2": 
					this.codec_text.Text = "mpeg2video";
					Frame_combo.Items.Clear();
					Frame_combo.Items.AddRange(new object[] {   "23.976", "25", "29.97", "30"});

					break;
					
				case "MPEG-4": 
					this.codec_text.Text="mpeg4";
					break;
					
				case "MS-MPEG4-V2":
					this.codec_text.Text = "msmpeg4v2";
					break;
					
				case "MS-MPEG4-V1":
					this.codec_text.Text="msmpeg4v1";
					break;
				
				case "targa":
					this.codec_text.Text="targa";
					break;
					
				case "Real Video 1.0":
					this.codec_text.Text="rv10";
					break;
					
				case "Real Video 2.0":
					this.codec_text.Text = "rv20";
						break;
						
				// Each pair of labels maps to one codec name, so either spelling in the combo box
				// gives the same result.
				case "WMV 7":
				case "WMV7":
					this.codec_text.Text = "wmv1";
					Frame_combo.Items.Clear();
					Frame_combo.Items.AddRange(new object[] { "23.976", "25", "29.97", "30"});
					break;

				case "WMV 8":
				case "WMV8":
					this.codec_text.Text = "wmv2";
					Frame_combo.Items.Clear();
					Frame_combo.Items.AddRange(new object[] { "23.976", "25", "29.97", "30"});
					break;
					
				case "WMV 9":
				case "WMV9":
					this.codec_text.Text = "wmv3";
					Frame_combo.Items.Clear();
					Frame_combo.Items.AddRange(new object[] { "23.976", "25", "29.97", "30"});

					break;
				
				case "RAW":
					this.codec_text.Text = "rawvideo";
					break;
				
			}
			
			
			// Selection happens only after the switch, so index 0 is the first entry of whichever
			// list the codec left in place.
			if (this.Size_Combo.Items.Count != 0)
				this.Size_Combo.SelectedIndex = 0;
			
			
			if (this.Aspect_combo.Items.Count != 0)
			{
				this.Aspect_combo.SelectedIndex = 0;//should be the first aspect ratio
				
				// The default aspect follows from the default size. For H.263, size "128x96" gives
				// SizeToAspect() "4:3", which is in the eight-entry aspect list, so it becomes
				// selected. With "Same Size" the aspect stays at index 0, "Default".
				switch (this.Size_Combo.SelectedItem.ToString()) 
				{
					case "":
						break;
					
					case "Same Size":
						break;
					
					default:
						this.Aspect_combo.SelectedItem = SizeToAspect();
						break;
				}
			}
			
			
			// Index 0 is "Default" for the full list. For the codecs that narrow the frame rates,
			// it is their first listed rate, such as "23.976" or "11.988".
			if (this.Frame_combo.Items.Count != 0)
				this.Frame_combo.SelectedIndex = 0;//should be the first frame rate
				
			
			if (this.Bit_combo.Items.Count != 0)
				this.Bit_combo.SelectedIndex = 0;
		}
		
		/// <summary>
		/// Maps the selected frame size text to an aspect ratio label through a fixed table. For
		/// example, "704x576" gives "11:9" and "1280x720" gives "16:9". Expects Size_Combo to have
		/// a selection, since ToString is called on SelectedItem.
		/// </summary>
		public string SizeToAspect()
		{
			switch (this.Size_Combo.SelectedItem.ToString())
			{
				case "560x304":
					return "16:9";
					
				case "608x336":
					return "16:9";
					
				case "624x352":
					return "16:9";
					
				case "640x368":
					return "16:9";
					
				case "640x480":
					return "4:3";
					
				case "320x240":
					return "4:3";
				
				case "704x480":
					return "3:2";
				
				case "704x576":
					return "11:9";
				
				case "720x576":
					return "5:4";
				
				case "768x576":
					return "4:3";
				
				case "960x528":
					return "16:9";
				
				case "960x720":
					return "4:3";
				
				case "1280x720":
					return "16:9";
						
				case "352x288":
					return "11:9";
				
				case "176x144":
					return "11:9";
				
				case "128x96":
					return "4:3";
					
				// Any size not in the table gives an empty string. This includes "Same Size" and
				// "720x480", the first DV size.
				default:
					return "";
			}
		}
		

		/// <summary>
		/// Runs when the audio codec choice changes. It rebuilds the sample rate, channel and bit
		/// rate lists in full, lets the chosen codec narrow or replace them, then selects the first
		/// entry of each non-empty list.
		/// </summary>
		private void acodec_changed_commit(object sender, System.EventArgs e)
		{
			// These full lists are what a codec keeps when its case does not clear a given box.
			// Examples are the sample rates for "mp3" and "AAC LC", and all three lists for "WAV".
			Frequency_Combo.Items.Clear();
			
			
			
			Frequency_Combo.Items.AddRange(new object[] {
															"8000",
															"11025", 
															"12000",	
															"16000",
															"22050",
															"24000", 
															"32000",
															"44100", 
															"48000" });
			
			Channel_Combo.Items.Clear();
			
			Channel_Combo.Items.AddRange(new object[] {"1", "2"});
			
			Audio_Combo.Items.Clear();
			
			Audio_Combo.Items.AddRange(new object[] {
														"24",
														"32",
														"48",
														"76",
														"64",
														"96",
														"113",
														"128",
														"160" });
			
			
			

			// Expects an audio codec to be selected. A label with no case leaves Audio_Codec text
			// unchanged and keeps the full lists.
			switch (this.Acodec_combo.SelectedItem.ToString())
			{
				// AAC LC widens the bit rate list up to "256" and adds "6" to the channel choices.
				// The sample rates stay at the full defaults.
				case "AAC LC":
					this.Audio_Codec.Text = "libfaac";
					Channel_Combo.Items.Clear();
					Audio_Combo.Items.Clear();
					Audio_Combo.Items.AddRange(new object[] { "24", "32", "48", "76", "64", "96", "113", "128", "160", "192", "224", "256"});
					Channel_Combo.Items.AddRange(new object[] {"1", "2", "6"});

					break;

				// AC3 refills the sample rates with the same nine values and replaces the bit
				// rates. It does not touch the channels, so "1" and "2" remain.
				case "ac3":
				case "AC3":
					this.Audio_Codec.Text = "ac3";
						Frequency_Combo.Items.Clear();
						Frequency_Combo.Items.AddRange(new object[] {
																		"8000",
																		"11025", 
																		"12000",
																		"16000",
																		"22050",
																		"24000", 
																		"32000",
																		"44100", 
																		"48000" });
						Audio_Combo.Items.Clear();
						Audio_Combo.Items.AddRange(new object[] { "48", "76", "64", "96", "113", "128", "160", "192", "224", "256", "320", "384", "448"});
						break;

				case "ADCM IMA":
				case "ADPCM IMA WAV":
					this.Audio_Codec.Text = "adpcm_ima_wav";
					Channel_Combo.Items.Clear();
					Audio_Combo.Items.Clear();
					Frequency_Combo.Items.Clear();
					Frequency_Combo.Items.AddRange(new object[] {"8000", "11025", "22050", "44100"});
					Channel_Combo.Items.AddRange(new object[] {"1", "2"});
					// ADPCM offers a single bit rate entry, so the default selection below picks
					// it and there is no other choice.
					Audio_Combo.Items.AddRange(new object[] { "176"});
					break;

				case "ADCM Microsoft":
				case "ADPCM MICROSOFT":
					this.Audio_Codec.Text = "adpcm_ms";
					Channel_Combo.Items.Clear();
					Audio_Combo.Items.Clear();
					Frequency_Combo.Items.Clear();
					Frequency_Combo.Items.AddRange(new object[] {"8000", "11025", "22050", "44100"});
					Channel_Combo.Items.AddRange(new object[] { "1", "2"});
					Audio_Combo.Items.AddRange(new object[] { "176"});
					break;

				case "Flac(Lossless)":
					this.Audio_Codec.Text = "flac";
					Channel_Combo.Items.Clear();
					Audio_Combo.Items.Clear();
					Frequency_Combo.Items.Clear();
					Frequency_Combo.Items.AddRange(new object[] {"11025", "22050", "44100", "48000"});
					Channel_Combo.Items.AddRange(new object[] {"1", "2"});
					Audio_Combo.Items.AddRange(new object[] { "Lossless"});
					break;

				case "mp2":
				case "MP2":
					this.Audio_Codec.Text = "mp2";
					Channel_Combo.Items.Clear();
					Audio_Combo.Items.Clear();
					Frequency_Combo.Items.Clear();
					Frequency_Combo.Items.AddRange(new object[] {"16000", "22050", "32000", "44100", "48000"});
					Channel_Combo.Items.AddRange(new object[] {"1", "2"});
					Audio_Combo.Items.AddRange(new object[] { "32", "48", "76", "64", "96", "113", "128"});
					break;

				case "mp3":
				case "MP3":
					this.Audio_Codec.Text = "mp3";
					Channel_Combo.Items.Clear();
					Audio_Combo.Items.Clear();
					Channel_Combo.Items.AddRange(new object[] {"1", "2"});
					Audio_Combo.Items.AddRange(new object[] { "32", "48", "76", "64", "96", "113", "128"});
					break;

				case "VIRBOS":
					this.Audio_Codec.Text = "vorbis";
					Channel_Combo.Items.Clear();
					Audio_Combo.Items.Clear();
					Frequency_Combo.Items.Clear();
					Frequency_Combo.Items.AddRange(new object[] {"11025", "22050", "44100", "48000"});
					Channel_Combo.Items.AddRange(new object[] { "2"});
					Audio_Combo.Items.AddRange(new object[] { "32", "48", "76", "64", "96", "113", "128", "160", "192", "224", "256", "320"});
					break;

				case "WMAV 2":
				case "WMAV2":
					this.Audio_Codec.Text = "wmav2";
					Channel_Combo.Items.Clear();
					Audio_Combo.Items.Clear();
					Frequency_Combo.Items.Clear();
					Frequency_Combo.Items.AddRange(new object[] {"22050", "32000", "44100", "48000"});
					Channel_Combo.Items.AddRange(new object[] {"1", "2"});
					Audio_Combo.Items.AddRange(new object[] { "32", "48", "76", "64", "96", "113", "128", "160", "192", "224", "256", "320"});
					break;

				// "WAV" keeps all default lists, while the little-endian WAV label further down
				// gives the same codec name but narrows the lists. The two labels therefore lead
				// to different option sets.
				case "WAV":
					this.Audio_Codec.Text = "pcm_s16le";
					break;

				case "wav(pcm u8)":
					this.Audio_Codec.Text = "pcm_u8";
					break;

				case "WMAV 3":
					this.Audio_Codec.Text = "wmav3";
					Channel_Combo.Items.Clear();
					Audio_Combo.Items.Clear();
					Frequency_Combo.Items.Clear();
					Frequency_Combo.Items.AddRange(new object[] {"44100", "48000"});
					Channel_Combo.Items.AddRange(new object[] { "2"});
					Audio_Combo.Items.AddRange(new object[] { "48", "64", "80", "96", "113", "128", "160", "192", "256", "384"});
					break;

				case "wav(pcm 16 little -endian)":
					this.Audio_Codec.Text = "pcm_s16le";
					Channel_Combo.Items.Clear();
					Audio_Combo.Items.Clear();
					Frequency_Combo.Items.Clear();
					Frequency_Combo.Items.AddRange(new object[] {"11025", "12000", "16000", "22050", "32000", "44100", "48000"});
					Channel_Combo.Items.AddRange(new object[] {"1", "2"});
					Audio_Combo.Items.AddRange(new object[] { "705"});
					break;

				case "wav(pcm 16 big -endian)":
					this.Audio_Codec.Text = "pcm_s16be";
					Channel_Combo.Items.Clear();
					Audio_Combo.Items.Clear();
					Frequency_Combo.Items.Clear();
					Frequency_Combo.Items.AddRange(new object[] {"11025", "12000", "16000", "22050", "32000", "44100", "48000"});
					Channel_Combo.Items.AddRange(new object[] {"1", "2"});
					Audio_Combo.Items.AddRange(new object[] { "705"});
					break;

				case "A-law":
					this.Audio_Codec.Text = "alaw";
					Channel_Combo.Items.Clear();
					Audio_Combo.Items.Clear();
					Frequency_Combo.Items.Clear();
					Frequency_Combo.Items.AddRange(new object[] {"11025", "12000", "16000", "22050", "24000", "32000", "44100", "48000"});
					Channel_Combo.Items.AddRange(new object[] {"1", "2"});
					Audio_Combo.Items.AddRange(new object[] { "352"});
					break;

				case "Alac":
					this.Audio_Codec.Text = "alac";
					Channel_Combo.Items.Clear();
					Audio_Combo.Items.Clear();
					Frequency_Combo.Items.Clear();
					Frequency_Combo.Items.AddRange(new object[] {"11025", "12000", "16000", "22050", "24000", "32000", "44100", "48000"});
					Channel_Combo.Items.AddRange(new object[] {"1", "2"});
					Audio_Combo.Items.AddRange(new object[] { });
					break;
			}
			
			//set the default audio settings for the selected format
			
			if (this.Channel_Combo.Items.Count != 0)
				this.Channel_Combo.SelectedIndex = 0;
			
			if (this.Frequency_Combo.Items.Count != 0)
				this.Frequency_Combo.SelectedIndex = 0;
			

			// The "Alac" case adds an empty array and leaves Audio_Combo with no items. This guard
			// keeps SelectedIndex from being set to 0 on an empty list. For example, "WMAV 3" ends
			// with 44100, "2" and "48" selected.
			if (this.Audio_Combo.Items.Count != 0)
				this.Audio_Combo.SelectedIndex = 0;
		}
		
		private void Vcodec_Combo_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			
		}

		/// <summary>
		/// Each click creates and starts a new thread and stores it in QueueThread, replacing the
		/// previous reference. IsBackground is set before Start, so the thread does not keep the
		/// process running once the foreground threads end.
		/// </summary>
		private void button7_Click(object sender, System.EventArgs e)
		{
			QueueThread = new Thread(new ThreadStart(ExecuteQueue1));
			QueueThread.IsBackground = true;
			QueueThread.Start();
		}
		
		private void ExecuteQueue1()
		{
		
		}
	}
}
