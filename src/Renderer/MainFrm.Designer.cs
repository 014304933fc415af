using System;
using System.IO;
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
						"iPod wideScree"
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
	}
}
