/*
 * Turns a chosen preset into a set of encoder command-line fragments and shows those values in the
 * form's editing controls. The single handler first blanks every option field and display box. It
 * then uses the category index from Preset and the exact item text from Preset_label to assign
 * strings such as "-f mp4" or "-ab 128kb" to fields shared across the MainFrm partial class.
 * Afterwards it strips each flag prefix, splits size at 'x' and aspect at ':', and fills the
 * format, codec, size, aspect, rate and bitrate boxes. Last, it sets three check boxes from
 * substring tests on option fields. The fields remain on the form holding the last selection's
 * values.
 */
using System;
using System.Windows.Forms;
using System.IO;
using Microsoft.Win32;
using System.Security.Cryptography;

namespace Renderer
{
	public partial class MainFrm:Form
	{
					
		/// <summary>
		/// Rebuilds the option fields from scratch on every call, so the outcome depends only on
		/// the current Preset index and Preset_label text, not on the previous selection. The
		/// sender and event arguments are not read. Nothing is returned; the result is the updated
		/// fields plus the refreshed text boxes and check boxes.
		/// </summary>
		void Preset_label_commit(object sender, EventArgs e)
		{
			// Every option field is blanked before the switch because each preset assigns only the
			// fields it uses. Without this reset, choosing Xvid fullscreen and then MP3 would keep
			// qmin, qmax, size and the other Xvid values next to the MP3 ones.
			Videobitrate="";
			format ="";
			framerate="";
			size="";
			videoCodec="";
			audioCodec="";
			aspect="";
			audioFrequency="";
			audioBitrate="";
			audioRequired="";
			videoRequired="";
			audioChannel="";
			videoFrame="";
			aq="";
			vtag="";
			g="";
			cropbottom="";
			cropTop="";
            target="";
            deinterlace="";
            mv="";
            @async="";
            maxrate="";
            qmin="";
            qmax="";
            bufsize="";
            mbd="";
            bf="";
            flags="";
            trellis="";
            aic="";
            cmp="";
            subcmp="";
			// The display boxes are cleared too, so an index with no case or a preset name with no
			// matching label ends with empty boxes rather than stale text. AspectH depends on
			// this, because the code at the end writes it only when the aspect string contains a
			// colon.
			Output_format.Text="";
			Audio_Codec.Text="";
			Audio_channel.Text="";
			audio_frequency.Text="";
			AUdio_Bitrate.Text="";
			codec_text.Text="";
			SizeW.Text="";
			SizeH.Text="";
			AspectW.Text="";
			AspectH.Text="";
			Fr_rate.Text="";
			Bit_rate.Text="";
            // b receives the pieces of size and later of aspect when they are split for display. p
            // holds the chosen preset's text for the inner switches.
            string[] b;
            string p;
            // The outer switch picks a category by index, and each inner switch matches the item
            // text with ordinary case-sensitive string comparison, so spaces and capitals count.
            // Renaming a list entry without editing its case label leaves that preset with all
            // fields empty. An index with no case, such as -1, skips all assignments and goes
            // straight to the display code.
            switch(Preset.SelectedIndex)
			{
				case 0:
				// Requires Preset_label to have a selected item: calling ToString on a null
				// SelectedItem throws a NullReferenceException before any field is set. Every
				// category branch except 24 reads the name this way.
				p=Preset_label.SelectedItem.ToString();
				switch(p)
				{
					// Audio-only presets. Wav for CD sets only the container, the -vn switch and
					// the sample rate, so the codec, bitrate and channel boxes show nothing for
					// it.
					case "Wav for CD":
						
						format="-f wav";
						
						// videoRequired holding -vn is what later ticks checkBox2. Mpeg4 Audio,
						// OGG and WMA set it the same way, while the Ac3 and MP3 cases in this
						// group do not.
						videoRequired="-vn";
						
						audioFrequency="-ar 44100";
						
						break;
					case "Mpeg4 Audio":
						format="-f m4a";

						audioCodec="-acodec libfaac";
						videoRequired="-vn";
						audioBitrate= "-ab 112kb";
						audioChannel="-ac 2";

						break;
					
					case "Ac3 Dvd-192kbps Stereo":
						format="-f ac3";
						audioCodec="-acodec ac3";
						
						audioBitrate= "-ab 192kb";
						
						audioChannel="-ac 2";
						
						audioFrequency="-ar 48000";
						break;
					case "Ac3Dvd -384kbps":
						format="-f ac3";
						audioCodec="-acodec ac3";
						
						audioBitrate="-ab 384kb";

						audioChannel="-ac 2";
						
						audioFrequency="-ar 48000";
						break;
					case "MP3":
						format="-f mp3";
						audioCodec="-acodec libmp3lame";
						audioBitrate="-ab 160kb";
						audioChannel="-ac 2";
						audioFrequency="-ar 44100";
						break;
                        case "OGG":
				        format="-f ogg";
				        audioCodec="-acodec vorbis";
				       aq="-aq 60 ";
				        videoRequired="-vn";
				        audioChannel="-ac 2";
				        break;

					case "WMA":
						format="-f wma";
						audioCodec="-acodec  wmav2";
						aq="-aq 60 ";
						videoRequired="-vn";
						audioBitrate="-ab 160kb";
                        break;
						
				}
				break;
				// The three Xvid cases below share the same rate-control and motion values and
				// differ in size, aspect and, for the anamorphic one, crop values. A change to one
				// shared value has to be copied into the other two cases to keep them alike.
				case 1:
				p=Preset_label.SelectedItem.ToString();
				switch(p)
				{
				case "Xvid fullscreen":
					{
				format="-f avi";
				videoFrame="-r 29.97 ";
				vtag="-vtag XVID";	
				size="-s 640x480";
				aspect="-aspect 4:3";
				videoCodec="-vcodec libxvid";
					maxrate="-maxrate 1800kb";
					Videobitrate="-b 1500kb";
					qmin="-qmin 3";
					qmax="-qmax 5";
					bufsize="-bufsize 4096";
					mbd="-mbd 2";
					bf="-bf 2 ";
					flags="-flags +4mv";
					trellis="-trellis";
					aic="-aic";
					cmp="-cmp 2";
					subcmp="-subcmp 2";
					g="-g 300";
				//audiocodecs
					audioCodec="-acodec libmp3lame";
					audioFrequency="-ar 48000";
					audioBitrate="-ab 128kb";
					audioChannel="-ac 2";
				break;
					}
				case "Xvid Widescreen":
					{
				format="-f avi";
				videoFrame="-r 29.97 ";
				vtag="-vtag XVID";
				size="-s 704x384";
				
				aspect="-aspect 16:9"; 
				videoCodec="-vcodec libxvid";
					
					maxrate="-maxrate 1800kb";
					Videobitrate="-b 1500kb";
					qmin="-qmin 3";
					qmax="-qmax 5";
					bufsize="-bufsize 4096";
					mbd="-mbd 2";
					bf="-bf 2 ";
					flags="-flags +4mv";
					trellis="-trellis";
					aic="-aic";
					cmp="-cmp 2";
					subcmp="-subcmp 2";
					g="-g 300";
				//audiocodecs
					audioCodec="-acodec libmp3lame";
					audioBitrate="-ab 128kb";
					audioFrequency="-ar 48000";
					audioChannel="-ac 2";

				break;
					}
				case "Xvid Widescreen Anamorphic":
					{
				format="-f avi";
				videoFrame="-r 29.97 ";
				// The anamorphic case crops 58 rows from the top and 62 from the bottom, 120 rows
				// in all. Its "-aspect 2.35" has no colon, so only AspectW is filled at the end.
				cropbottom="-cropbottom 62";
			cropTop="-croptop 58";
				vtag="-vtag XVID";
				size="-s 640x272";
				
				aspect="-aspect 2.35";
				videoCodec="-vcodec libxvid";
		
					maxrate="-maxrate 1800kb";
					Videobitrate="-b 1500kb";
					qmin="-qmin 3";
					qmax="-qmax 5";
					bufsize="-bufsize 4096";
					mbd="-mbd 2";
					bf="-bf 2 ";
					flags="-flags +4mv";
					trellis="-trellis";
					aic="-aic";
					cmp="-cmp 2";
					subcmp="-subcmp 2";
					g="-g 300";
				//audiocodecs
					audioCodec="-acodec libmp3lame";
					audioFrequency="-ar 48000";
					audioBitrate="-ab 128kb";
					audioChannel="-ac 2";
				break;
					}
				// MS Compatible Avi sets no frame rate or aspect, so Fr_rate and both aspect boxes
				// stay empty after this choice.
				case "MS Compatible Avi":
				format="-f avi";
					
				audioCodec="-acodec libmp3lame";
				videoCodec="-vcodec msmpeg4";
				audioBitrate="-ab 192kb";
				Videobitrate="-b 1000kb";
				size="-s 640x480";
				
				audioFrequency="-ar 44100";
				break;
				}
				break;
				// The two Curve cases use the mpeg4 encoder and differ only in aspect over the
				// same 320x240 size. The Video cases switch to libx264 and add maxrate and
				// bufsize. Black Music fills only audio fields but does not set -vn, so checkBox2
				// stays clear for it.
				case 2:
				p=Preset_label.SelectedItem.ToString();
				switch(p)
				{
				case "Blackberry Curve FullScreen":
					{
				format="-f mp4";
				videoFrame="-r 24 ";
				size="-s 320x240";
				
				aspect="-aspect 4:3";
				videoCodec="-vcodec mpeg4";
				
					Videobitrate="-b 400kb";
				//audiocodecs
					audioCodec="-acodec libfaac";
					audioFrequency="-ar 22050";
					audioBitrate="-ab 48kb";
					audioChannel="-ac 2";
				break;
					}
				case "Blackberry Curve WideScreen":
					{
				format="-f mp4";
				videoFrame="-r 24 ";
				size="-s 320x240";
				
				aspect="-aspect 16:9";
				videoCodec="-vcodec mpeg4";
				
					Videobitrate="-b 400kb";
				//audiocodecs
					audioCodec="-acodec libfaac";
					audioFrequency="-ar 22050";
					audioBitrate="-ab 48kb";
					audioChannel="-ac 2";
				break;
					}
				case "Blackberry Video FullScreen":
					{
				format="-f mp4";
				videoFrame="-r 24 ";
				size="-s 240x180";
				
				aspect="-aspect 4:3";
				videoCodec="-vcodec libx264";
				
					Videobitrate="-b 400kb";
					maxrate="-maxrate 800kb";
					bufsize="-bufsize 80k";
				//audiocodecs
					audioCodec="-acodec libfaac";
					audioFrequency="-ar 44100";
					audioBitrate="-ab 80kb";
					audioChannel="-ac 2";
				break;
					}
				case "Black Music":
					format="-f mp3";
				
				audioCodec="-acodec libmp3lame";
				
				audioFrequency="-ar 44100";
				audioBitrate="-ab 160kb";
				audioChannel="-ac 2";
				break;
				case "Black Video widescreen":
					{
				format="-f mp4";
				videoFrame="-r 24 ";
				size="-s 320x180";
				
				aspect="-aspect 16:9";
				videoCodec="-vcodec libx264";
				
					Videobitrate="-b 400kb";
					maxrate="-maxrate 800kb";
					bufsize="-bufsize 80k";
				//audiocodecs
					audioCodec="-acodec libfaac";
					audioFrequency="-ar 44100";
					audioBitrate="-ab 80kb";
					audioChannel="-ac 2";
				break;
					}
				}
				break;
				// Zen Fullscreen assigns no audio fields and no video bitrate, so the audio boxes
				// and Bit_rate come out empty; Zen Widescreen sets them. Both size strings end in
				// a space, which carries into SizeH as "240 ".
				case 3:
				p=Preset_label.SelectedItem.ToString();
				switch(p)
				{
				case "Zen Fullscreen":
					{
				format="-f avi";
				videoFrame="-r 29.97 ";
				size="-s 320x240 ";
				
				aspect="-aspect 4:3";
				videoCodec="-vcodec libxvid";
				vtag="-vtag XVID";
				maxrate="-maxrate 800kb";
					break;
					}
				case "Zen Widescreen":
					{
				format="-f avi";
				videoFrame="-r 29.97 ";
				size="-s 320x240 ";
				
				aspect="-aspect 16:9";
				videoCodec="-vcodec libxvid";
				vtag="-vtag XVID";
					Videobitrate="-b 1500kb";
					maxrate="-maxrate 800kb";
					bufsize="-bufsize 80k";
					//audiocodecs
					audioCodec="-acodec libmp3lame";
					audioFrequency="-ar 48000";
					audioBitrate="-ab 128kb";
					audioChannel="-ac 2";
				break;
					}
				}
				break;
				// The DV presets set only format, target and aspect. Target is not copied to any
				// box, so size, frame rate, codec and bitrate show empty after this choice.
				case 4:
				p=Preset_label.SelectedItem.ToString();
				switch(p)
				{
				case "Raw Dv for NTSC FullScreen":
					format="-f dv";
				
				target="-target ntsc-dv";
				aspect="-aspect 4:3";
				break;
				case "Raw Dv for PAL  Fullscreen":
					format="-f dv";

				target="-target pal-dv";
				aspect="-aspect 4:3";
				break;
					
				}
				break;
				case 5:
				p=Preset_label.SelectedItem.ToString();
				switch(p)
				{
				// In this group the plain DVD cases scale to 352 wide. The HQ cases add a target
				// string, and the Fast(LQ) cases set only a bitrate and audio values beside the
				// target. NTSC DVD HQ Widescreen is the only case here that also sets g.
				case "NTSC DVD Fullscreen":
				format="-f dvd";
				
				videoFrame="-r 29.97 ";
				size="-s 352x480";
				
				aspect="-aspect 4:3";
				videoCodec="-vcodec mpeg2video";
				
					Videobitrate="-b 4000kb";
					
					mbd="-mbd rd";
					
					mv="-mv0";
					trellis="-trellis";
					cmp="-cmp 2";
					subcmp="-subcmp 2";
				//audiocodecs
					audioCodec="-acodec mp2";
					audioFrequency="-ar 48000";
					audioBitrate="-ab 192kb";
					audioChannel="-ac 2";
				break;
				case "NTSC DVD Widescreen":
					format="-f dvd";
				videoFrame="-r 29.97 ";
				size="-s 352x480";
				
				aspect="-aspect 16:9";
				videoCodec="-vcodec mpeg2video";
				
					Videobitrate="-b 4000kb";
					
					mbd="-mbd rd";
					
					mv="-mv0";
					trellis="-trellis";
					cmp="-cmp 2";
					subcmp="-subcmp 2";
				//audiocodecs
					audioCodec="-acodec mp2";
					audioFrequency="-ar 48000";
					audioBitrate="-ab 192kb";
					audioChannel="-ac 2";
				break;
				case "NTSC DVD HQ Fullscreen":
				format="-f dvd";
				videoFrame="-r 29.97 ";
				target="-target ntsc-dvd";
				size="-s 720x480";
				
				aspect="-aspect 4:3";
				videoCodec="-vcodec mpeg2video";
				
					Videobitrate="-b 8000kb";
					
					mbd="-mbd rd";
					
					mv="-mv0";
					trellis="-trellis";
					cmp="-cmp 0";
					subcmp="-subcmp 2";
					break;
				case "NTSC DVD HQ Widescreen":
					format="-f dvd";
				videoFrame="-r 29.97 ";
				target="-target ntsc-dvd";
				size="-s 720x480";
				
				aspect="-aspect 16:9";
				videoCodec="-vcodec mpeg2video";
				g="-g 12";
					Videobitrate="-b 8000kb";
					
					mbd="-mbd rd";
					
					mv="-mv0";
					trellis="-trellis";
					cmp="-cmp 0";
					subcmp="-subcmp 2";
					break;
				// NTSC DVD Fast(LQ) sets a 16:9 aspect, but PAL DVD Fast(LQ) below sets none, so
				// after the PAL choice both aspect boxes are blank.
				case "NTSC DVD Fast(LQ)":
				format="-f dvd";
				videoFrame="-r 29.97 ";
				target="-target ntsc-dvd";
				size="-s 720x480";
				
				aspect="-aspect 16:9";
				videoCodec="-vcodec mpeg2video";
				
					Videobitrate="-b 5000kb";
					audioFrequency="-ar 48000";
					audioBitrate="-ab 384kb";
					break;
			     case "PAL DVD Fullscreen":
				format="-f dvd";
				
				videoFrame="-r 25 ";
				size="-s 352x576";
				
				aspect="-aspect 4:3";
				videoCodec="-vcodec mpeg2video";
				
					Videobitrate="-b 4000kb";
					
					mbd="-mbd rd";
					
					mv="-mv0";
					bf="-bf 2 ";
					trellis="-trellis";
					cmp="-cmp 2";
					subcmp="-subcmp 2";
				//audiocodecs
					audioCodec="-acodec mp2";
					audioFrequency="-ar 48000";
					audioBitrate="-ab 192kb";
					audioChannel="-ac 2";
				break;
				case "PAL DVD Widescreen":
					format="-f dvd";
				
				videoFrame="-r 25 ";
				size="-s 352x576";
				
				aspect="-aspect 16:9";
				videoCodec="-vcodec mpeg2video";
				
					Videobitrate="-b 4000kb";
					
					mbd="-mbd rd";
					
					mv="-mv0";
					trellis="-trellis";
					cmp="-cmp 2";
					subcmp="-subcmp 2";
				//audiocodecs
					audioCodec="-acodec mp2";
					audioFrequency="-ar 48000";
					audioBitrate="-ab 192kb";
					audioChannel="-ac 2";
				break;
				case "PAL DVD HQ Fullscreen":
				format="-f dvd";
				target="-target pal-dvd";
				size="-s 352x576";
				
				aspect="-aspect 4:3";
				videoCodec="-vcodec mpeg2video";
				
					Videobitrate="-b 8000kb";
					
					mbd="-mbd rd";
					
					mv="-mv0";
					trellis="-trellis";
					cmp="-cmp 0";
					subcmp="-subcmp 2";
					break;
				case "PAL DVD HQ Widescreen":
					format="-f dvd";
				target="-target pal-dvd";
				size="-s 352x576";
				
				aspect="-aspect 16:9";
				videoCodec="-vcodec mpeg2video";
				
					Videobitrate="-b 8000kb";
					
					mbd="-mbd rd";
					
					mv="-mv0";
					trellis="-trellis";
					cmp="-cmp 0";
					subcmp="-subcmp 2";
					break;
				case "PAL DVD Fast(LQ)":
				format="-f dvd";
				target="-target pal-dvd";
				size="-s 720x576";
				
					Videobitrate="-b 5000kb";
					audioFrequency="-ar 48000";
					audioBitrate="-ab 384kb";
				break;
					
				}
				break;
				// The first Android case sets no video bitrate. The second sets "-b 480" with no
				// unit, which Bit_rate shows as " 480". Both use "-aspect 3:2", shown as AspectW "
				// 3" and AspectH "2".
				case 6:
					p=Preset_label.SelectedItem.ToString();
				switch(p)
				{
				case "Google Android compatable video":
					{
				format="-f mp4";
				

				
				size="-s 480x320";
				
				aspect="-aspect 3:2";
				videoCodec="-vcodec mpeg4";
				
				audioCodec="-acodec libfaac";
					audioFrequency="-ar 16000";
					audioBitrate="-ab 32000";
					audioChannel="-ac 1";
				break;
					}
				case "Google Android Compatible Video bitrate:480":
					{
				format="-f mp4";
				Videobitrate="-b 480";
				
				size="-s 480x320";
				
				aspect="-aspect 3:2";
				videoCodec="-vcodec mpeg4";
				
				audioCodec="-acodec libfaac";
					audioFrequency="-ar 16000";
					audioBitrate="-ab 32000";
					audioChannel="-ac 1";
				break;
					}
				}
				break;
				// The iPod cases each put a long block of encoder options into vtag and a string
				// carrying -sc_threshold and -i_qfactor into trellis, so those fields hold several
				// options at once. Of these values only format, codec, size, aspect, frame rate
				// and audio settings reach the display boxes.
				case 7:
				p=Preset_label.SelectedItem.ToString();
				switch(p)
				{
				case "iPod Small WideScreen":
					{ 
						format="-f m4v";
					videoFrame="-r 29.97 ";
					vtag="-flags +loop -cmp +chroma -deblockalpha 0 -deblockbeta 0 -crf 21 -bt 256k -refs 1 -coder 0 -me_method full -me_range 16 -subq 5 -partitions +parti4x4+parti8x8+partp8x8 -g 250 -keyint_min 25 -level 30";
					size="-s 320x240";
					
					aspect="-aspect 4:3";
					videoCodec="-vcodec libx264 ";
					trellis="-trellis 2 -sc_threshold 40 -i_qfactor 0.71";
					
					//audiocodecs
						audioCodec="-acodec libfaac";
						audioFrequency="-ar 48000";
						audioBitrate="-ab 112kb";
						audioChannel="-ac 2";
					break;
					}
				case "iPod Small WideScreen Anamorphic":
					{ 
						format="-f m4v";
					videoFrame="-r 29.97 ";
					vtag="-flags +loop -cmp +chroma -deblockalpha 0 -deblockbeta 0 -crf 21 -bt 256k -refs 1 -coder 0 -me_method full -me_range 16 -subq 5 -partitions +parti4x4+parti8x8+partp8x8 -g 250 -keyint_min 25 -level 30";
					size="-s 320x144";
					
					aspect="-aspect 2.35";
					videoCodec="-vcodec libx264";
					trellis="-trellis 2 -sc_threshold 40 -i_qfactor 0.71";
					// The anamorphic and converted iPod Small cases assign identical values: a
					// 60-row crop top and bottom, a 320x144 scale and a 2.35 aspect.
					cropbottom="-cropbottom 60";
						cropTop="-croptop 60";
						
					//audiocodecs
						audioCodec="-acodec libfaac";
						audioFrequency="-ar 48000";
						audioBitrate="-ab 112kb";
						audioChannel="-ac 2";
					break;
				}
					case "iPod Small Converted to WideScreen":
					{ 
						format="-f m4v";
					videoFrame="-r 29.97 ";
					vtag="-flags +loop -cmp +chroma -deblockalpha 0 -deblockbeta 0 -crf 21 -bt 256k -refs 1 -coder 0 -me_method full -me_range 16 -subq 5 -partitions +parti4x4+parti8x8+partp8x8 -g 250 -keyint_min 25 -level 30";
					size="-s 320x144";
					
					aspect="-aspect 2.35";
					videoCodec="-vcodec libx264";
					trellis="-trellis 2 -sc_threshold 40 -i_qfactor 0.71";
					cropbottom="-cropbottom 60";
						cropTop="-croptop 60";
						
					//audiocodecs
						audioCodec="-acodec libfaac";
						audioFrequency="-ar 48000";
						audioBitrate="-ab 112kb";
						audioChannel="-ac 2";
					break;
				}
							case "iPod TV Out FullScreen":
					{ 
						format="-f m4v";
					videoFrame="-r 29.97 ";
					vtag="-flags +loop -cmp +chroma -deblockalpha 0 -deblockbeta 0 -crf 21 -bt 256k -refs 1 -coder 0 -me_method full -me_range 16 -subq 5 -partitions +parti4x4+parti8x8+partp8x8 -g 250 -keyint_min 25 -level 30";
					size="-s 512x384";
					
					aspect="-aspect 4:3";
					videoCodec="-vcodec libx264";
					trellis="-trellis 2 -sc_threshold 40 -i_qfactor 0.71";
					audioCodec="-acodec libfaac";
						audioFrequency="-ar 48000";
						audioBitrate="-ab 112kb";
						audioChannel="-ac 2";
					break;
				}
				case "iPod TV Out WideScreen":
					{ 
						format="-f m4v";
					videoFrame="-r 29.97 ";
					vtag="-flags +loop -cmp +chroma -deblockalpha 0 -deblockbeta 0 -crf 21 -bt 256k -refs 1 -coder 0 -me_method full -me_range 16 -subq 5 -partitions +parti4x4+parti8x8+partp8x8 -g 250 -keyint_min 25 -level 30";
					size="-s 624x352";
					
					aspect="-aspect 16:9";
					videoCodec="-vcodec libx264";
					trellis="-trellis 2 -sc_threshold 40 -i_qfactor 0.71";
					
						audioCodec="-acodec libfaac";
						audioFrequency="-ar 48000";
						audioBitrate="-ab 112kb";
						audioChannel="-ac 2";
					break;
				}
				case "iPod TV Out FullScreen Anamorphic":
					{ 
						format="-f m4v";
					videoFrame="-r 29.97 ";
					vtag="-flags +loop -cmp +chroma -deblockalpha 0 -deblockbeta 0 -crf 21 -bt 256k -refs 1 -coder 0 -me_method full -me_range 16 -subq 5 -partitions +parti4x4+parti8x8+partp8x8 -g 250 -keyint_min 25 -level 30";
					size="-s 640x272";
					// Two assignments share this line. The anamorphic and converted TV Out cases
					// differ only in size (640x272 or 640x352) and aspect (2.35 or 16:9). Both
					// crop 60 rows from each edge.
					cropTop="-croptop 60 ";cropbottom="-cropbottom 60";
					
					aspect="-aspect 2.35";
					videoCodec="-vcodec libx264";
					trellis="-trellis 2 -sc_threshold 40 -i_qfactor 0.71";
					
						audioCodec="-acodec libfaac";
						audioFrequency="-ar 48000";
						audioBitrate="-ab 112kb";
						audioChannel="-ac 2";
					break;
				}
				case "iPod TV out Converted to Widescreen":
					{ 
						format="-f m4v";
					videoFrame="-r 29.97 ";
					vtag="-flags +loop -cmp +chroma -deblockalpha 0 -deblockbeta 0 -crf 21 -bt 256k -refs 1 -coder 0 -me_method full -me_range 16 -subq 5 -partitions +parti4x4+parti8x8+partp8x8 -g 250 -keyint_min 25 -level 30";
					size="-s 640x352";
					cropTop="-croptop 60 ";cropbottom="-cropbottom 60";
					
					aspect="-aspect  16:9";
					videoCodec="-vcodec libx264";
					trellis="-trellis 2 -sc_threshold 40 -i_qfactor 0.71";
				
						audioCodec="-acodec libfaac";
						audioFrequency="-ar 48000";
						audioBitrate="-ab 112kb";
						audioChannel="-ac 2";
					break;
				}
				// iPod wideScreen is the only iPod case that also sets g, bf and flags next to the
				// options already held in vtag.
				case "iPod wideScreen":
					{ 
						format="-f m4v";
					videoFrame="-r 29.97 ";
					vtag="-flags +loop -cmp +chroma -deblockalpha 0 -deblockbeta 0 -crf 21 -bt 256k -refs 1 -coder 0 -me_method full -me_range 16 -subq 5 -partitions +parti4x4+parti8x8+partp8x8 -g 250 -keyint_min 25 -level 30";
					size="-s 480x320";
					
					aspect="-aspect  16:9";
					videoCodec="-vcodec libx264";
					g="-g 250";
					bf="-bf 2 ";
					flags="-flags +4mv";
					trellis="-trellis 2 -sc_threshold 40 -i_qfactor 0.71";
				
						audioCodec="-acodec libfaac";
						audioFrequency="-ar 48000";
						audioBitrate="-ab 112kb";
						audioChannel="-ac 2";
					break;
				}
					
				}
				break;
				// LG Choclate's bitrate string ends in a space, so Bit_rate shows " 192kb ". Its
				// case label spelling must match the list entry exactly for any field here to be
				// set.
				case 8:
				p=Preset_label.SelectedItem.ToString();
				switch(p)
				{
				case "LG Choclate":
					format="-f mp4";
					videoFrame="-r 11.988 ";
					
					size="-s 240x192";
					
					aspect="-aspect  16:9";
					videoCodec="-vcodec libxvid";
						Videobitrate="-b 192kb ";
						audioCodec="-acodec libfaac";
						audioBitrate="-ab 56kb";
						break;
					
				}
				break;
				// Every WMV case uses wmv2 and wmav2. Generic sets no size or aspect, so those
				// boxes stay blank. Powerpoint is the only one here that sets an aspect, mono
				// audio and a sample rate.
				case 9:
				p=Preset_label.SelectedItem.ToString();
				switch(p)
				{
				case "WMV2 Generic":
					format="-f wmv";
					videoFrame="-r 25 ";
					videoCodec="-vcodec wmv2";
						Videobitrate="-b 1000kb ";
						//audiocodecs
					audioCodec="-acodec wmav2";
						audioBitrate="-ab 160kb";
						break;
				case "WMV for WEB USE":
					format="-f wmv";
					videoFrame="-r 29.97 ";
					size="-s 320x240";
					videoCodec="-vcodec wmv2";
						Videobitrate="-b 640kb ";
						audioCodec="-acodec wmav2";
						audioBitrate="-ab 128kb";
						break;
				case "XBox 360":
					format="-f wmv";
					videoFrame="-r 25 ";
					size="-s 720x480";
					videoCodec="-vcodec wmv2";
						Videobitrate="-b 1200kb ";
						audioCodec="-acodec wmav2";
						audioBitrate="-ab 160kb";
						break;
				case "Zune":
					format="-f wmv";
					videoFrame="-r 23.97 ";
					size="-s 320x240";
					videoCodec="-vcodec wmv2";
						Videobitrate="-b 640kb ";
						audioCodec="-acodec wmav2";
						audioBitrate="-ab 128kb";
						break;
				case "Powerpoint":
					format="-f wmv";
					aspect="-aspect 4:3";
					size="-s 320x240";
					videoCodec="-vcodec wmv2";
						Videobitrate="-b 500kb ";
						audioCodec="-acodec wmav2";
						audioBitrate="-ab 32kb";
						audioChannel="-ac 1";
						audioFrequency="-ar 22050 ";
						break;
						
					
				}
				break;
				case 10:
				p=Preset_label.SelectedItem.ToString();
				switch(p)
				{
					
				// CDMA Phone Audio sets -vn, so checkBox2 is ticked, while Fr_rate and Bit_rate
				// still get values from it. It and MP3(Mono) put "-s qcif " into vtag rather than
				// size, so SizeW and SizeH remain blank.
				case "CDMA Phone Audio(3g2)":
					format="-f 3g2";
					aspect="-aspect 4:3";
					videoFrame="-r 14.985 ";
					videoRequired="-vn";
						Videobitrate="-b 500kb ";
						audioCodec="-acodec libfaac";
						vtag="-s qcif ";
						audioBitrate="-ab 128kb";
						audioChannel="-ac 1";
						audioFrequency="-ar 22050 ";
						break;
				case "MP3(Mono)":
					format="-f mp3";
					audioCodec="-acodec libmp3lame";
					vtag="-s qcif ";
						audioBitrate="-ab 32kb";
						audioChannel="-ac 1";
						audioFrequency="-ar 22050 ";
						break;
				case "3GPP H.263 128X96 4:3 AAC Mono":
					format="-f 3gp";
					videoFrame="-r 15 ";
					size="-s 128x96";
					videoCodec="-vcodec  h263";
						Videobitrate="-b 64kb";
						audioCodec="-acodec libfaac";
						audioFrequency="-ar 16000";
						audioBitrate="-ab 32kb";
						audioChannel="-ac 1";
						break;
				case "3GPP H.263 176X144 4:3 AAC Mono":
					format="-f 3gp";
					videoFrame="-r 15 ";
					// Here cropbottom and cropTop carry pad options. Six rows above and six below
					// the 132-row scale make 144 rows, which is the height in the preset name.
					cropbottom="-padbottom 6";
						cropTop="-padtop 6";
						size="-s 176x132";
					videoCodec="-vcodec  h263";
						Videobitrate="-b 64kb";
						audioCodec="-acodec libfaac";
						audioFrequency="-ar 16000";
						audioBitrate="-ab 32kb";
						audioChannel="-ac 1";
						break;
				case "3GPP H.263 176X144 16:9  crop AAC Mono":
					format="-f 3gp";
					videoFrame="-r 15 ";
					// Here the two crop fields hold left and right crops. 256 minus 40 and 40 is
					// 176, the width in the preset name.
					cropbottom="-cropright 40";
						cropTop="-cropleft 40";
						size="-s 256x144";
					videoCodec="-vcodec  h263";
						Videobitrate="-b 64kb";
						audioCodec="-acodec libfaac";
						audioFrequency="-ar 16000";
						audioBitrate="-ab 32kb";
						audioChannel="-ac 1";
						break;
				case "3GPP H.263 176X144 16:9 letterbox AAC Mono":
					format="-f 3gp";
					videoFrame="-r 15 ";
					// Letterbox variant: 22 rows on each side of the 100-row scale give 100 + 44 =
					// 144. This case sets no video bitrate or channel count, so Bit_rate and
					// Audio_channel stay empty.
					cropbottom="-padtop 22";
						cropTop="-padbottom 22";
						size="-s 176x100";
					videoCodec="-vcodec  h263";
					
						audioCodec="-acodec libfaac";
						audioFrequency="-ar 16000";
						audioBitrate="-ab 32kb";
						break;
				// This 16:9 case sets an aspect but no channel count. The 4:3 case below sets mono
				// audio and no aspect.
				case "3GPP H.264 320X240 16:9 AAC stereo":
					format="-f 3gp";
					videoFrame="-r 15 ";
					Videobitrate="-b 128kb";
					vtag="-coder 1 -flags +loop -cmp +chroma -partitions +parti4x4+partp8x8+partb8x8 -me_method hex -subq 6 -me_range 16 -g 250 -keyint_min 25 -sc_threshold 40 -i_qfactor 0.71 -b_strategy 1 -threads 0";
					size="-s 320x240";
					
					aspect="-aspect  16:9";
					videoCodec="-vcodec libx264";
						audioCodec="-acodec libfaac";
						audioFrequency="-ar 22050";
						audioBitrate="-ab 64kb";
						break;
				case "3GPP H.264 320X240 4:3 AAC stereo":
				{
					format="-f 3gp";
					videoFrame="-r 15 ";
					Videobitrate="-b 128kb";
					vtag="-coder 1 -flags +loop -cmp +chroma -partitions +parti4x4+partp8x8+partb8x8 -me_method hex -subq 6 -me_range 16 -g 250 -keyint_min 25 -sc_threshold 40 -i_qfactor 0.71 -b_strategy 1 -threads 0";
					size="-s 320x240";
					
					videoCodec="-vcodec libx264";
					
						audioCodec="-acodec libfaac";
						audioFrequency="-ar 22050";
						audioBitrate="-ab 64kb";
						audioChannel="-ac 1";
						break;
				}
					case "3GPP H.264 320X240 16:9 crop AAC stereo":
				{
					format="-f 3gp";
					videoFrame="-r 15 ";
					Videobitrate="-b 128kb";
					vtag="-coder 1 -flags +loop -cmp +chroma -partitions +parti4x4+partp8x8+partb8x8 -me_method hex -subq 6 -me_range 16 -g 250 -keyint_min 25 -sc_threshold 40 -i_qfactor 0.71 -b_strategy 1 -threads 0";
					// The 52-column and 54-column crops add up to 106, which is the difference
					// between the 426-column scale and the width of 320 in the preset name.
					size="-s 426x240";
					cropTop="-cropleft 52";
					cropbottom="-cropright 54";
					videoCodec="-vcodec libx264";
					
						audioCodec="-acodec libfaac";
						audioFrequency="-ar 22050";
						audioBitrate="-ab 64kb";
						audioChannel="-ac 1";
						break;
				}
					case "3GPP H.264 320X240 16:9 letterbox AAc stereo":
				{
					format="-f 3gp";
					videoFrame="-r 15 ";
					Videobitrate="-b 128kb";
					vtag="-coder 1 -flags +loop -cmp +chroma -partitions +parti4x4+partp8x8+partb8x8 -me_method hex -subq 6 -me_range 16 -g 250 -keyint_min 25 -sc_threshold 40 -i_qfactor 0.71 -b_strategy 1 -threads 0";
					size="-s 320x180";
					// The two pads add up to 30 + 30 = 60 extra rows on top of the 180-row scale,
					// which gives 320x240.
					cropTop="-padtop 30";
					cropbottom="-padbottom 30";
					videoCodec="-vcodec libx264";
					
						audioCodec="-acodec libfaac";
						audioFrequency="-ar 22050";
						audioBitrate="-ab 64kb";
						audioChannel="-ac 1";
						break;
				}
				}
				break;
				case 11:
				p=Preset_label.SelectedItem.ToString();
				switch(p)
				{
				case "MP4 FUllscreen":
					{
					format="-f mp4";
				videoFrame="-r 29.97 ";
				// Only Videobitrate reaches Bit_rate, so this case shows " 1000kb" even though the
				// vtag block holds its own -b value.
				vtag="-flags +loop -cmp +chroma -deblockalpha 0 -deblockbeta 0 -b 1250k -maxrate 1500k -bufsize 4M -bt 256k -refs 1 -bf 3 -coder 1 -me_method umh -me_range 16 -subq 7 -partitions +parti4x4+parti8x8+partp8x8+partb8x8 -g 250 -keyint_min 25 -level 30 -qmin 10 -qmax 51 -qcomp 0.6 -trellis 2 -sc_threshold 40 -i_qfactor 0.71";
				
				size="-s 640x480";
				
				aspect="-aspect 4:3";
				videoCodec="-vcodec libx264";
				
					Videobitrate="-b 1000kb";
				bf="-bf 2 ";
				flags="-flags +4mv";
				trellis="-trellis 2 -sc_threshold 40 -i_qfactor 0.71";
					
					//audiocodecs
						audioCodec="-acodec libfaac";
						audioFrequency="-ar 48000";
						audioBitrate="-ab 112kb";
						audioChannel="-ac 2";
						break;
					}
				case "MP4 Widesccreen":
					{
					format="-f mp4";
				videoFrame="-r 29.97 ";
				vtag="-flags +loop -cmp +chroma -deblockalpha 0 -deblockbeta 0 -b 1250k -maxrate 1500k -bufsize 4M -bt 256k -refs 1 -bf 3 -coder 1 -me_method umh -me_range 16 -subq 7 -partitions +parti4x4+parti8x8+partp8x8+partb8x8 -g 250 -keyint_min 25 -level 30 -qmin 10 -qmax 51 -qcomp 0.6 -trellis 2 -sc_threshold 40 -i_qfactor 0.71";
				size="-s 704x384";
				
				aspect="-aspect 16:9";
				videoCodec="-vcodec libx264";
					Videobitrate="-b 1000kb";
					
					//audiocodecs
						audioCodec="-acodec libfaac";
						audioFrequency="-ar 48000";
						audioBitrate="-ab 112kb";
						audioChannel="-ac 2";
						break;
					}
				case "MPEG-4 H.264 video(high quality)":
					{
					format="-f mp4";
			
				// The three H.264 quality cases differ only in the -crf value inside vtag (35, 25,
				// 15). They set no size, frame rate or aspect, so those boxes are blank for them.
				vtag="-crf 35.0 -coder 1 -flags +loop -cmp +chroma -partitions +parti4x4+partp8x8+partb8x8 -me_method hex -subq 6 -me_range 16 -g 250 -keyint_min 25 -sc_threshold 40 -i_qfactor 0.71 -b_strategy 1 -threads 0";
				audioCodec="-acodec libfaac";
				videoCodec="-vcodec libx264";
				//audiocodecs
						
						audioBitrate="-ab 128kb";
						break;
					}
				case "MPEG-4 H.264 video(very high quality)":
					{
					format="-f mp4";
				
				vtag="-crf 25.0 -coder 1 -flags +loop -cmp +chroma -partitions +parti4x4+partp8x8+partb8x8 -me_method hex -subq 6 -me_range 16 -g 250 -keyint_min 25 -sc_threshold 40 -i_qfactor 0.71 -b_strategy 1 -threads 0";
				audioCodec="-acodec libfaac";
				videoCodec="-vcodec libx264";
				//audiocodecs
						
						audioBitrate="-ab 128kb";
						break;
					}
				case "MPEG-4 H.264 video(Super high quality)":
					{
					format="-f mp4";
				
				vtag="-crf 15.0 -coder 1 -flags +loop -cmp +chroma -partitions +parti4x4+partp8x8+partb8x8 -me_method hex -subq 6 -me_range 16 -g 250 -keyint_min 25 -sc_threshold 40 -i_qfactor 0.71 -b_strategy 1 -threads 0";
				audioCodec="-acodec libfaac";
				videoCodec="-vcodec libx264";
				//audiocodecs
						
						audioBitrate="-ab 128kb";
						break;
					}
					
				}
				break;
				// The Neuros cases come in NTSC and PAL pairs that differ only in frame rate,
				// 29.97 or 25. The small-file cases write "-r 29.97" and "-r 25" without a
				// trailing space, so Fr_rate shows " 29.97" rather than " 29.97 ".
				case 12:
				p=Preset_label.SelectedItem.ToString();
				switch(p)
				{
				case "Neuros HQ NTSC Fullscreen":
				format="-f mp4";
				videoFrame="-r 29.97 ";
				size="-s 640x480";
				
				aspect="-aspect 4:3";
				videoCodec="-vcodec libxvid";
				maxrate="-maxrate 2500kb";
					Videobitrate="-b 2000kb";
					qmin="-qmin 3";
					qmax="-qmax 5";
					bufsize="-bufsize 4096";
					mbd="-mbd 2";
					bf="-bf 2 ";
					flags="-flags +4mv";
					trellis="-trellis";
					aic="-aic";
					cmp="-cmp 2";
					subcmp="-subcmp 2";
					g="-g 300";
					audioCodec="-acodec libfaac";
					audioFrequency="-ar 48000";
					audioBitrate="-ab 128kb";
					audioChannel="-ac 2";
					break;
				case "Neuros HQ PAL FUllscreen":
				format="-f mp4";
				videoFrame="-r 25 ";
				size="-s 640x480";
				
				aspect="-aspect 4:3";
				videoCodec="-vcodec libxvid";
				maxrate="-maxrate 2500kb";
					Videobitrate="-b 2000kb";
					qmin="-qmin 3";
					qmax="-qmax 5";
					bufsize="-bufsize 4096";
					mbd="-mbd 2";
					bf="-bf 2 ";
					flags="-flags +4mv";
					trellis="-trellis";
					aic="-aic";
					cmp="-cmp 2";
					subcmp="-subcmp 2";
					g="-g 300";
					audioCodec="-acodec libfaac";
					audioFrequency="-ar 48000";
					audioBitrate="-ab 128kb";
					audioChannel="-ac 2";
					break;
				case "Neuros Small File NTSC Fullscreen":
				format="-f mp4";
				videoFrame="-r 29.97";
				size="-s 320x240";
				
				aspect="-aspect 4:3";
				videoCodec="-vcodec libxvid";
					Videobitrate="-b 800kb";
					audioCodec="-acodec libfaac";
					audioFrequency="-ar 48000";
					audioBitrate="-ab 80kb";
					audioChannel="-ac 2";
					break;
				case "Neuros Small File PAl Fullscreen":
				format="-f mp4";
				videoFrame="-r 25";
				size="-s 320x240";
			
				aspect="-aspect 4:3";
				videoCodec="-vcodec libxvid";
					Videobitrate="-b 800kb";
					audioCodec="-acodec libfaac";
					audioFrequency="-ar 48000";
					audioBitrate="-ab 80kb";
					audioChannel="-ac 2";
					break;
				case "Neuros HQ NTSC Widescreen":
				format="-f mp4";
				videoFrame="-r 29.97 ";
				size="-s 704x380";
				
				aspect="-aspect 16:9";
				videoCodec="-vcodec libxvid";
				maxrate="-maxrate 3000kb";
					Videobitrate="-b 2000kb";
					qmin="-qmin 3";
					qmax="-qmax 5";
					bufsize="-bufsize 4096";
					mbd="-mbd 2";
					bf="-bf 2 ";
					flags="-flags +4mv";
					trellis="-trellis";
					aic="-aic";
					cmp="-cmp 2";
					subcmp="-subcmp 2";
					g="-g 300";
					audioCodec="-acodec libfaac";
					audioFrequency="-ar 48000";
					audioBitrate="-ab 128kb";
					audioChannel="-ac 2";
					break;
				case "Neuros HQ PAL Widescreen":
				format="-f mp4";
				videoFrame="-r 25 ";
				size="-s 704x380";
				
				aspect="-aspect 16:9";
				videoCodec="-vcodec libxvid";
				maxrate="-maxrate 3000kb";
					Videobitrate="-b 2000kb";
					qmin="-qmin 3";
					qmax="-qmax 5";
					bufsize="-bufsize 4096";
					mbd="-mbd 2";
					bf="-bf 2 ";
					flags="-flags +4mv";
					trellis="-trellis";
					aic="-aic";
					cmp="-cmp 2";
					subcmp="-subcmp 2";
					g="-g 300";
					audioCodec="-acodec libfaac";
					audioFrequency="-ar 48000";
					audioBitrate="-ab 128kb";
					audioChannel="-ac 2";
					break;
				case "Neuros Small File NTSC Widescreen":
				format="-f mp4";
				videoFrame="-r 29.97";
				size="-s 352x240";
				
				aspect="-aspect 16:9";
				videoCodec="-vcodec libxvid";
					Videobitrate="-b 800kb";
					audioCodec="-acodec libfaac";
					audioFrequency="-ar 48000";
					audioBitrate="-ab 80kb";
					audioChannel="-ac 2";
					break;
				case "Neuros Small File PAL Widescreen":
				format="-f mp4";
				videoFrame="-r 25";
				size="-s 352x240";
			
				aspect="-aspect 16:9";
				videoCodec="-vcodec libxvid";
					Videobitrate="-b 800kb";
					audioCodec="-acodec libfaac";
					audioFrequency="-ar 48000";
					audioBitrate="-ab 80kb";
					audioChannel="-ac 2";
					break;
				}
				break;
				case 13:
				p=Preset_label.SelectedItem.ToString();
				switch(p)
				{
				// The three N810 cases differ only in aspect (4:3, 16:9, 24:10). Every case in
				// this group sets @async, which is the field async written with C#'s
				// verbatim-identifier prefix.
				case "Nokia N810 Mplayer 4:3":
				format="-f avi";
				videoFrame="-r 29.97";
				size="-s 400x240";
				
				aspect="-aspect 4:3";
				videoCodec="-vcodec libxvid";
				vtag="-vtag XVID";
				maxrate="-maxrate 1200k";
					Videobitrate="-b 1200kb";
					qmin="-qmin 3";
					qmax="-qmax 5";
					bufsize="-bufsize 4096";
					mbd="-mbd 2";
					bf="-bf 2 ";
					flags="-flags +4mv";
					trellis="-trellis";
					aic="-aic";
					cmp="-cmp 2";
					subcmp="-subcmp 2";
					g="-g 300";
					audioCodec="-acodec libmp3lame";
					audioFrequency="-ar 44100";
					audioBitrate="-ab 160kb";
					audioChannel="-ac 2 ";
					@async=" -async 1";
					break;
				case "Nokia N810 Mplayer 16:9":
				format="-f avi";
				videoFrame="-r 29.97";
				size="-s 400x240";
				
				aspect="-aspect 16:9";
				videoCodec="-vcodec libxvid";
				vtag="-vtag XVID";
				maxrate="-maxrate 1200k";
					Videobitrate="-b 1200kb";
					qmin="-qmin 3";
					qmax="-qmax 5";
					bufsize="-bufsize 4096";
					mbd="-mbd 2";
					bf="-bf 2 ";
					flags="-flags +4mv";
					trellis="-trellis";
					aic="-aic";
					cmp="-cmp 2";
					subcmp="-subcmp 2";
					g="-g 300";
					audioCodec="-acodec libmp3lame";
					audioFrequency="-ar 44100";
					audioBitrate="-ab 160kb";
					audioChannel="-ac 2 ";
					@async=" -async 1";
					break;
				case "Nokia N810 Mplayer CinemaScope 24:10":
				format="-f avi";
				videoFrame="-r 29.97";
				size="-s 400x240";
				
				aspect="-aspect 24:10";
				videoCodec="-vcodec libxvid";
				vtag="-vtag XVID";
				maxrate="-maxrate 1200k";
					Videobitrate="-b 1200kb";
					qmin="-qmin 3";
					qmax="-qmax 5";
					bufsize="-bufsize 4096";
					mbd="-mbd 2";
					bf="-bf 2 ";
					flags="-flags +4mv";
					trellis="-trellis";
					aic="-aic";
					cmp="-cmp 2";
					subcmp="-subcmp 2";
					g="-g 300";
					audioCodec="-acodec libmp3lame";
					audioFrequency="-ar 44100";
					audioBitrate="-ab 160kb";
					audioChannel="-ac 2 ";
					@async=" -async 1";
					break;
				case "Nokia Nxx Video Widescreen":
				format="-f mp4";
				videoFrame="-r 15";
				size="-s 320x240";
				
				aspect="-aspect 16:9";
				videoCodec="-vcodec mpeg4";
					Videobitrate="-b 320kb";
					audioCodec="-acodec libfaac";
					audioFrequency="-ar 44100";
					audioBitrate="-ab 96kb";
					audioChannel="-ac 2 ";
					@async=" -async 1";
					break;
				case "Nokia Nxx Video FullScreen":
				format="-f mp4";
				videoFrame="-r 15";
				size="-s 320x240";
				
				aspect="-aspect 4:3";
				videoCodec="-vcodec mpeg4";
					Videobitrate="-b 320kb";
					audioCodec="-acodec libfaac";
					audioFrequency="-ar 44100";
					audioBitrate="-ab 96kb";
					audioChannel="-ac 2 ";
					@async=" -async 1";
					break;
				}
				break;
				case 14:
				p=Preset_label.SelectedItem.ToString();
				switch(p)
				{
				// The two Palm cases share the 428x320 size. They differ in aspect (4:3 or 3:2),
				// maxrate (550k or 450k) and bitrate (500kb or 430kb).
				case "Palm Fullscreen":
				format="-f mp4";
				videoFrame="-r 29.97";
				size="-s 428x320";
				
				
				aspect="-aspect 4:3";
				videoCodec="-vcodec libxvid";
				maxrate="-maxrate 550k";
					Videobitrate="-b 500kb";
					qmin="-qmin 3";
					qmax="-qmax 5";
					bufsize="-bufsize 4096";
					mbd="-mbd 2";
					
					
					flags="-flags +4mv";
					trellis="-trellis";
					aic="-aic";
					cmp="-cmp 2";
					subcmp="-subcmp 2";
					g="-g 300";
					audioCodec="-acodec libfaac";
					audioFrequency="-ar 44100";
					audioBitrate="-ab 80kb";
					audioChannel="-ac 2 ";
	
					break;
				case "Palm Widescreen":
				format="-f mp4";
				videoFrame="-r 29.97";
				size="-s 428x320";
				
				aspect="-aspect 3:2";
				videoCodec="-vcodec libxvid";
				maxrate="-maxrate 450k";
					Videobitrate="-b 430kb";
					qmin="-qmin 3";
					qmax="-qmax 5";
					bufsize="-bufsize 4096";
					mbd="-mbd 2";
					
					flags="-flags +4mv";
					trellis="-trellis";
					aic="-aic";
					cmp="-cmp 2";
					subcmp="-subcmp 2";
					g="-g 300";
					audioCodec="-acodec libfaac";
					audioFrequency="-ar 44100";
					audioBitrate="-ab 80kb";
					audioChannel="-ac 2 ";
					break;
				}
				break;
				case 15:
				p=Preset_label.SelectedItem.ToString();
				switch(p)
				{
				// This case label ends in a space, and the list entry must end the same way for
				// the case to match.
				case "Ps3 720p widescreen ":
				format="-f mp4";
				videoFrame="-r 23.976 ";
				size="-s 1280x720";
				Videobitrate="-b 3000kb";
				// The aspect string starts and ends with a space, so " -aspect 16:9 " splits into
				// " -aspect 16" and "9 ". That gives AspectW "  16" and AspectH "9 ".
				aspect=" -aspect 16:9 ";
				vtag="-flags +loop -cmp +chroma -deblockalpha 0 -deblockbeta 0  -maxrate 3500k -bufsize 4M -bt 256k -refs 1 -bf 3 -coder 1 -me_method umh -me_range 16 -subq 7 -partitions +parti4x4+parti8x8+partp8x8+partb8x8 -g 250 -keyint_min 25 -level 30 -qmin 10 -qmax 51 -qcomp 0.6 -trellis 2 -sc_threshold 40 -i_qfactor 0.71";
						audioCodec="-acodec libfaac";
						videoCodec="-vcodec libx264";
						audioFrequency="-ar 48000";
						audioChannel="-ac 2";
						audioBitrate="-ab 384kb";
						break;
				case "Ps3 720p Fullscreen":
				format="-f mp4";
				videoFrame="-r 23.976 ";
				size="-s 1280x720";
				Videobitrate="-b 3000kb";
				aspect=" -aspect 4:3 ";
				vtag="-flags +loop -cmp +chroma -deblockalpha 0 -deblockbeta 0  -maxrate 3500k -bufsize 4M -bt 256k -refs 1 -bf 3 -coder 1 -me_method umh -me_range 16 -subq 7 -partitions +parti4x4+parti8x8+partp8x8+partb8x8 -g 250 -keyint_min 25 -level 30 -qmin 10 -qmax 51 -qcomp 0.6 -trellis 2 -sc_threshold 40 -i_qfactor 0.71";
						audioCodec="-acodec libfaac";
						videoCodec="-vcodec libx264";
						audioFrequency="-ar 48000";
						audioChannel="-ac 2";
						audioBitrate="-ab 384kb";
						break;
				}
				break;
				case 16:
				p=Preset_label.SelectedItem.ToString();
				switch(p)
				{
				// Both PSP labels have two spaces after PSP, and the widescreen one also ends in a
				// space. Apart from aspect, the two cases differ only in size, 480x272 or 640x480.
				case "PSP  widescreen ":
				format="-f mp4";
				videoFrame="-r 29.976 ";
				size="-s 480x272";
				Videobitrate="-b 1250kb";
				aspect=" -aspect 16:9 ";
				vtag=" -maxrate 4M -bufsize 4M -flags +loop -cmp +chroma -partitions +parti4x4+partp8x8+partb8x8 -me_method umh -subq 6 -trellis 1 -refs 2 -bf 1 -coder 1 -me_range 16 -g 300 -keyint_min 25 -sc_threshold 40 -i_qfactor 0.71 -bt 1250k -qcomp 0.6 -qmin 10 -qmax 51 -qdiff 4 -level 21";
						audioCodec="-acodec libfaac";
						videoCodec="-vcodec libx264";
						audioFrequency="-ar 48000";
						audioChannel="-ac 2";
						audioBitrate="-ab 128kb";
						break;
				case "PSP  Fullscreen":
				format="-f mp4";
				videoFrame="-r 29.976 ";
				size="-s 640x480";
				Videobitrate="-b 1250kb";
				aspect=" -aspect 4:3 ";
				vtag=" -maxrate 4M -bufsize 4M -flags +loop -cmp +chroma -partitions +parti4x4+partp8x8+partb8x8 -me_method umh -subq 6 -trellis 1 -refs 2 -bf 1 -coder 1 -me_range 16 -g 300 -keyint_min 25 -sc_threshold 40 -i_qfactor 0.71 -bt 1250k -qcomp 0.6 -qmin 10 -qmax 51 -qdiff 4 -level 21";
						audioCodec="-acodec libfaac";
						videoCodec="-vcodec libx264";
						audioFrequency="-ar 48000";
						audioChannel="-ac 2";
						audioBitrate="-ab 128kb";
						break;
				}
				break;
				case 17:
				p=Preset_label.SelectedItem.ToString();
				switch(p)
				{
				// Quicktime Mov sets a fixed size and bitrate. The three H.264 cases below set no
				// size, use -crf 35, 25 or 15 in vtag, and raise the audio bitrate from 128kb to
				// 160kb and 192kb.
				case "Quicktime Mov":
				format="-f mov";
				videoFrame="-r 25 ";
				size="-s 640x480";
				
			
				Videobitrate="-b 1250kb";
				audioCodec="-acodec libfaac";
						videoCodec="-vcodec libx264";
						audioFrequency="-ar 48000";
						audioChannel="-ac 2";
						audioBitrate="-ab 128kb";
						break;
				case "QuickTime H.264 Video(high Quality)":
				format="-f mov";
				videoFrame="-r 29.97 ";
				
				vtag="-crf 35.0 -coder 1 -flags +loop -cmp +chroma -partitions +parti4x4+partp8x8+partb8x8 -me_method hex -subq 6 -me_range 16 -g 250 -keyint_min 25 -sc_threshold 40 -i_qfactor 0.71 -b_strategy 1 -threads 0";
				audioCodec="-acodec libfaac";
				videoCodec="-vcodec libx264";
						
						audioBitrate="-ab 128kb";
						break;
				case "QuickTime H.264 video(Very High Quality)":
				format="-f mov";
				videoFrame="-r 29.97 ";
				
				vtag="-crf 25.0 -coder 1 -flags +loop -cmp +chroma -partitions +parti4x4+partp8x8+partb8x8 -me_method hex -subq 6 -me_range 16 -g 250 -keyint_min 25 -sc_threshold 40 -i_qfactor 0.71 -b_strategy 1 -threads 0";
				audioCodec="-acodec libfaac";
				videoCodec="-vcodec libx264";
						audioBitrate="-ab 160kb";
						break;
				case "QuickTime H.264 video(Super high Quality)":
				format="-f mov";
				videoFrame="-r 29.97 ";
				
				vtag="-crf 15.0 -coder 1 -flags +loop -cmp +chroma -partitions +parti4x4+partp8x8+partb8x8 -me_method hex -subq 6 -me_range 16 -g 250 -keyint_min 25 -sc_threshold 40 -i_qfactor 0.71 -b_strategy 1 -threads 0";
				audioCodec="-acodec libfaac";
				videoCodec="-vcodec libx264";
						audioBitrate="-ab 192kb";
						break;
				}
				break;
				case 18:
				p=Preset_label.SelectedItem.ToString();
				switch(p)
				{
				// Every case in this group writes mpg with mpeg2video and libmp3lame at 44100,
				// with -strict -1 in vtag. Only the two Gigabeat cases set videoFrame and aspect;
				// the others leave Fr_rate and both aspect boxes blank.
				case "RB Toshiba Gigabeat F/x Fullscreen":
				format="-f mpg";
				videoFrame="-r 29.97";
				size="-s 320x240";
				
				aspect="-aspect 4:3";
				videoCodec="-vcodec mpeg2video";
					Videobitrate="-b 600kb";
					vtag="-strict -1";
					audioCodec="-acodec libmp3lame";
					audioFrequency="-ar 44100";
					audioBitrate="-ab 128kb";
					break;
				case "RB Toshiba Gigabeat F/x Widescreen":
				format="-f mpg";
				videoFrame="-r 29.97";
				size="-s 320x176";
				
				aspect="-aspect 16:9";
				videoCodec="-vcodec mpeg2video";
					Videobitrate="-b 600kb";
					vtag="-strict -1";
					audioCodec="-acodec libmp3lame";
					audioFrequency="-ar 44100";
					audioBitrate="-ab 128kb";
					break;
				case "RB iRiver H10 20GB FUllscreen":
				format="-f mpg";
				
				size="-s 160x128";
				
				
				videoCodec="-vcodec mpeg2video";
					Videobitrate="-b 224kb";
					vtag="-strict -1";
					audioCodec="-acodec libmp3lame";
					audioFrequency="-ar 44100";
					audioBitrate="-ab 128kb";
					break;
				case "RB iRiver H10 20GB Widescreen":
				format="-f mpg";
				
				size="-s 160x96";
				
				
				videoCodec="-vcodec mpeg2video";
					Videobitrate="-b 224kb";
					vtag="-strict -1";
					audioCodec="-acodec libmp3lame";
					audioFrequency="-ar 44100";
					audioBitrate="-ab 128kb";
					break;
				case "RB iRiver H10 5/6GB FUllscreen":
				format="-f mpg";
				
				size="-s 128x96";
				
				
				videoCodec="-vcodec mpeg2video";
					Videobitrate="-b 224kb";
					vtag="-strict -1";
					audioCodec="-acodec libmp3lame";
					audioFrequency="-ar 44100";
					audioBitrate="-ab 128kb";
					break;
				case "RB iRiver H10 5/6GB Widescreen":
				format="-f mpg";
				
				size="-s 128x80";
				
				
				videoCodec="-vcodec mpeg2video";
					Videobitrate="-b 224kb";
					vtag="-strict -1";
					audioCodec="-acodec libmp3lame";
					audioFrequency="-ar 44100";
					audioBitrate="-ab 128kb";
					break;
				case "RB iRiver H300 FUllscreen":
				format="-f mpg";
				
				size="-s 224x176";
				
				
				videoCodec="-vcodec mpeg2video";
					Videobitrate="-b 224kb";
					// For the H300, Photo/color and iAudio X5 cases the frame rate sits inside
					// vtag ("-r 10", "-r 15", "-r 24"). Fr_rate is filled only from videoFrame, so
					// it stays empty for them.
					vtag="-r 10 -strict -1";
					audioCodec="-acodec libmp3lame";
					audioFrequency="-ar 44100";
					audioBitrate="-ab 96kb";
					break;
				case "RB iRiver H300 Widescreen":
				format="-f mpg";
				
				size="-s 224x128";
				
				
				videoCodec="-vcodec mpeg2video";
					Videobitrate="-b 256kb";
					vtag="-r 10 -strict -1";
					audioCodec="-acodec libmp3lame";
					audioFrequency="-ar 44100";
					audioBitrate="-ab 96kb";
					break;
				case "RB Apple iPod Video FUllscreen":
				format="-f mpg";
				
				size="-s 320x240";
				
				
				videoCodec="-vcodec mpeg2video";
					Videobitrate="-b 400kb";
					vtag="-strict -1";
					audioCodec="-acodec libmp3lame";
					audioFrequency="-ar 44100";
					audioBitrate="-ab 128kb";
					break;
				case "RB Apple iPod Video Widescreen":
				format="-f mpg";
				
				size="-s 320x176";
				
				
				videoCodec="-vcodec mpeg2video";
					Videobitrate="-b 400kb";
					vtag="-strict -1";
					audioCodec="-acodec libmp3lame";
					audioFrequency="-ar 44100";
					audioBitrate="-ab 128kb";
					break;
				case "RB Apple iPod Photo/color FUllscreen":
				format="-f mpg";
				
				size="-s 224x176";
				
				
				videoCodec="-vcodec mpeg2video";
					Videobitrate="-b 320kb";
					vtag="-r 15 -strict -1";
					audioCodec="-acodec libmp3lame";
					audioFrequency="-ar 44100";
					audioBitrate="-ab 128kb";
					break;
				case "RB Cowon iAudio X5 FUllscreen":
				format="-f mpg";
				
				size="-s 224x128";
				
				
				videoCodec="-vcodec mpeg2video";
					Videobitrate="-b 320kb";
					vtag="-r 15 -strict -1";
					audioCodec="-acodec libmp3lame";
					audioFrequency="-ar 44100";
					audioBitrate="-ab 128kb";
					break;
				case "RB Cowon iAudio X5 Widescreen":
				format="-f mpg";
				
				size="-s 160x128";
				
				
				videoCodec="-vcodec mpeg2video";
					Videobitrate="-b 176kb";
					vtag="-r 24 -strict -1";
					audioCodec="-acodec libmp3lame";
					audioFrequency="-ar 44100";
					audioBitrate="-ab 128kb";
					break;
				case "RB Sandisj Sansa e200 Fullscreen":
				format="-f mpg";
				
				size="-s 224x176";
				
				
				videoCodec="-vcodec mpeg2video";
					Videobitrate="-b 320kb";
					vtag=" -strict -1";
					audioCodec="-acodec libmp3lame";
					audioFrequency="-ar 44100";
					audioBitrate="-ab 128kb";
					break;
				case "RB Sandisj Sansa e200 widescreen":
				format="-f mpg";
				
				size="-s 176x128";
				
				
				videoCodec="-vcodec mpeg2video";
					Videobitrate="-b 256kb";
					vtag=" -strict -1";
					audioCodec="-acodec libmp3lame";
					audioFrequency="-ar 44100";
					audioBitrate="-ab 128kb";
					break;
				case "RB Apple iPod Nano Fullscreen":
				format="-f mpg";
				
				size="-s 176x128";
				
				
				videoCodec="-vcodec mpeg2video";
					Videobitrate="-b 256kb";
					vtag=" -strict -1";
					audioCodec="-acodec libmp3lame";
					audioFrequency="-ar 44100";
					audioBitrate="-ab 128kb";
					break;
				// The Nano Fullscreen and Widescreen cases assign identical values.
				case "RB Apple iPod Nano Widescreen":
				format="-f mpg";
				
				size="-s 176x128";
				
				
				videoCodec="-vcodec mpeg2video";
					Videobitrate="-b 256kb";
					vtag=" -strict -1";
					audioCodec="-acodec libmp3lame";
					audioFrequency="-ar 44100";
					audioBitrate="-ab 128kb";
					break;
				}
				break;
				case 19:
				p=Preset_label.SelectedItem.ToString();
				switch(p)
				{
				// This is the only case in its category. The braces only scope the statements and
				// do not change how the label is matched.
				case "Tuna-vIDS":
					{
					format="-f mpg";
				videoFrame="-r 10";
				size="-s 256x192";
					videoCodec="-vcodec libxvid";
					Videobitrate="-b 192k";
					vtag=" -strict -1";
					audioCodec="-acodec libmp3lame";
					audioFrequency="-ar 32000";
					audioBitrate="-ab 96k";
					audioChannel="-ac 2";
					break;
					}
					
				}
				break;
				case 20:
				p=Preset_label.SelectedItem.ToString();
				switch(p)
				{
				// The VCD cases put the target and every encoder option into vtag and set only
				// format besides. After either choice every box except Output_format is blank.
				case "NTSCVCD(HQ)":
					{
					format="-f vcd";
					
					
					vtag="-target ntsc-vcd -mbd rd -trellis -mv0 -cmp 0 -subcmp 2";
					
					break;
					}
				case "PAL VCD(HQ)":
					{
					format="-f vcd";
					
					vtag="-target pal-vcd -mbd rd -trellis -mv0 -cmp 0 -subcmp 2";
					
					break;
					}
					
				}
				break; 
				case 21:
				p=Preset_label.SelectedItem.ToString();
				switch(p)
				{
				// This case packs qmin, qmax, bufsize and similar options into the single vtag
				// string, where the category 1 Xvid cases use separate fields for them.
				case "Xvid walkman(4:3)":
				format="-f mpg";
				videoFrame="-r 29.97";
				size="-s 320x240";
				
				aspect="-aspect 4:3";
				videoCodec="-vcodec libxvid";
					maxrate="-maxrate 1500k";
					Videobitrate="-b 1250k";
					vtag="-qmin 3 -qmax 5 -bufsize 4096 -mbd 2 -cmp 2 -subcmp 2 -g 300";
					audioCodec="-acodec libfaac";
					audioFrequency="-ar 48000";
					audioBitrate="-ab 80k";
					audioChannel="-ac 2";
					break;
					
				}
				break;
				case 22:
				p=Preset_label.SelectedItem.ToString();
				switch(p)
				{
				case "Flash Video(FLV) for Webuse FullScreen":
				format="-f flv";
				
				videoFrame="-r 29.97 ";
				
				size="-s 320x240";
				
				aspect="-aspect 4:3";
				videoCodec="-vcodec flv";
				// The FLV cases store an option string starting " -mbd 2 -flags" in bufsize.
				// FullScreen sets no Videobitrate while WideScreen sets -b 300k. Neither sets an
				// audio codec, so Audio_Codec stays blank.
				bufsize=" -mbd 2 -flags +aic+cbp+mv0+mv4";
				trellis="-trellis 1";
					cmp="-cmp dct";
					subcmp="-subcmp dct  ";
					g="-g 160";
					audioFrequency="-ar 22050";
					audioBitrate="-ab 56kb";
					audioChannel="-ac 1";
					break;
				case "Flash Video(FLV) for Webuse WideScreen":
				format="-f flv";
				
				videoFrame="-r 29.97 ";
				Videobitrate="-b 300k";
				size="-s 320x180";
				
				aspect="-aspect 16:9";
				videoCodec="-vcodec flv";
				bufsize=" -mbd 2 -flags +aic+cbp+mv0+mv4";
				trellis="-trellis 1";
				cmp="-cmp dct";
				subcmp="-subcmp dct";
				g="-g 160";
				audioFrequency="-ar 22050";
				audioBitrate="-ab 56kb";
				audioChannel="-ac 1";
				break;
					
				}
				break;
				case 23:
				p=Preset_label.SelectedItem.ToString();
				switch(p)
				{
				// Mts to AVI asks for six channels, shown as " 6". MTS to Mov sets only the
				// format. MTS to MPEG puts -sameq and a target into one string. MTS to WAV sets
				// pcm_s16be at 44100 without -vn, so checkBox2 stays clear.
				case "Mts to AVI":
				format="-f avi";
				
				videoFrame="-r 29.97 ";
					
					videoCodec="-vcodec libxvid ";
					Videobitrate="-b 18000k";
					
					audioCodec="-acodec ac3";
					
					audioFrequency="-ar 22050";
					audioBitrate="-ab 448kb";
					audioChannel="-ac 6";
					break;
				case "MTS to MPEG":
				format="-f mpeg";
				
					target=" -sameq -target ntsc-dvd";
					break;
				case "MTS to Mov":
				format="-f mov";
					break;
				case "MTS to WAV":
					format="-f wav";
					
					audioCodec="-acodec pcm_s16be";
					audioFrequency="-ar 44100";
					break;
					
				}
				break;
				// Category 24 does not read Preset_label and sets only the mpg format, so it is
				// the one branch that does not need a selected preset name.
				case 24:
					format="-f mpg";
					break;
									
			}
			
			// From here the fields are turned back into plain values for display. Replace removes
			// every occurrence of the flag text and keeps everything else, spaces included, so "-f
			// wav" becomes " wav" and an empty field gives an empty box.
			Output_format.Text=format.Replace("-f","");
			Audio_Codec.Text=audioCodec.Replace("-acodec","");
			Audio_channel.Text=audioChannel.Replace("-ac","");
			audio_frequency.Text=audioFrequency.Replace("-ar","");
			AUdio_Bitrate.Text=audioBitrate.Replace("-ab","");
			codec_text.Text=videoCodec.Replace("-vcodec","");
			// Splitting on 'x' turns "-s 640x480" into "-s 640" and "480", giving SizeW " 640" and
			// SizeH "480". An empty size splits into one empty piece, so b[0] and b[b.Length-1]
			// are the same empty string and both boxes go blank. Split always returns at least one
			// piece, so the indexing stays in range.
			b=size.Split('x');
			SizeW.Text=b[0].Replace("-s","");
			SizeH.Text=b[b.Length-1];
			// "-aspect 16:9" splits into "-aspect 16" and "9", giving AspectW " 16". "-aspect
			// 2.35" has no colon and yields one piece, so AspectW shows " 2.35".
			b=aspect.Split(':');
			AspectW.Text=b[0].Replace("-aspect","");
			// There is a second piece only when a colon was present. Otherwise AspectH keeps the
			// empty text set at the top instead of repeating the width value.
			if(b.Length-1>0)
			AspectH.Text=b[b.Length-1];
			// The presets above put their "-r" values into videoFrame, so the frame-rate box shows
			// that field.
			Fr_rate.Text=videoFrame.Replace("-r","");
			// "-b 1500kb" shows as " 1500kb". Bitrate strings that end in a space, as in the WMV
			// cases, keep that space in the box.
			Bit_rate.Text=Videobitrate.Replace("-b","");
			// audioRequired is cleared at entry, so checkBox1 ends up ticked only if a branch
			// assigns it a string containing -an.
			if(audioRequired.Contains("-an"))
			checkBox1.Checked=true;
			else
			checkBox1.Checked=false;
			// Contains is a substring test, so any value that includes -vn ticks checkBox2. Among
			// the cases above that means Wav for CD, Mpeg4 Audio, OGG, WMA and CDMA Phone
			// Audio(3g2).
			if(videoRequired.Contains("-vn"))
			checkBox2.Checked=true;
			else
			checkBox2.Checked=false;
			// deinterlace follows the same pattern for checkBox3. Each of the three check boxes is
			// written on every call, so none keeps its state from a previous selection.
			if(deinterlace.Contains("-deinterlace"))
			checkBox3.Checked=true;
			else
			checkBox3.Checked=false;
		}
		
	}
}
