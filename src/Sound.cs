/*
 * Static audio control using two Windows Media Player instances: one loops background music, the
 * other plays one-shot effects. Both are gated by the enable flags that LoadSetting copies from
 * the saved settings. The ending sequence stops the music and plays a result effect, then starts
 * looping ending music when a 3-second timer fires.
 */
using System;
using System.Media;
using System.Threading;
using System.Windows.Forms;
using WMPLib;
using NumberPlaceBrainTraining.Setting;

namespace NumberPlaceBrainTraining
{
	public class Sound
	{
		public static WindowsMediaPlayer mediaPlayerBGM = new WindowsMediaPlayer();
		public static WindowsMediaPlayer mediaPlayerSE = new WindowsMediaPlayer();
		public static bool EnableBGM = true;
		public static bool EnableSE = true;
		public static bool NowEndingBGM = false;
		public static System.Windows.Forms.Timer TimerEnding = new System.Windows.Forms.Timer();

		public static void LoadSetting(ApplicationSetting applicationSetting)
		{
			Sound.ChangeVolume(applicationSetting.Volume);
			Sound.EnableBGM = applicationSetting.BGM;
			Sound.EnableSE = applicationSetting.SE;
		}

		public static void ChangeVolume(int newValue)
		{
			// Settings store volume as 0 to 10, while the player uses 0 to 100, so 7 becomes 70.
			mediaPlayerBGM.settings.volume = newValue * 10;
			mediaPlayerSE.settings.volume = newValue * 10;
		}


		public static void BGM()
		{
			if(!EnableBGM)
			{
				return;
			}

			mediaPlayerBGM.URL = Const.BGM_ROOT + "MusMus-BGM-103.mp3";
			mediaPlayerBGM.settings.setMode("loop", true);
			mediaPlayerBGM.controls.play();
		}

		public static void BGM_OFF()
		{
			mediaPlayerBGM.controls.stop();
		}

		public static void OK()
		{
			if(!EnableSE)
			{
				return;
			}

			mediaPlayerSE.URL = Const.BGM_ROOT + "Phrase03-1.mp3";
			mediaPlayerSE.settings.setMode("loop", false);
			mediaPlayerSE.controls.play();
		}

		public static void SetEndingBGM()
		{
			// The flag is set first because EndingBGM plays only while it is true.
			Sound.NowEndingBGM = true;
			Sound.BGM_OFF();
			Sound.EndingSE();
		}
		public static void EndingSE()
		{
			if(!EnableSE)
			{
				return;
			}

			mediaPlayerSE.URL = Const.BGM_ROOT + "Quiz-Results01-1.mp3";
			mediaPlayerSE.settings.setMode("loop", false);
			mediaPlayerSE.controls.play();

			// This is a Windows Forms timer, so Tick runs on the UI thread 3000 ms later, and the
			// handler stops the timer before starting the ending music.
			TimerEnding.Interval = 3000;
			TimerEnding.Start();
			// Removed first, so repeated endings keep one handler.
			TimerEnding.Tick -= new System.EventHandler(TimerEnding_Tick);
			TimerEnding.Tick += new System.EventHandler(TimerEnding_Tick);
		}

		public static void EndingBGM()
		{
			if(!NowEndingBGM)
			{
				return;
			}

			if(!EnableBGM)
			{
				return;
			}

			mediaPlayerBGM.URL = Const.BGM_ROOT + "makiba no kaze.mp3";
			mediaPlayerBGM.settings.setMode("loop", true);
			mediaPlayerBGM.controls.play();
		}

		private static void TimerEnding_Tick(object sender, EventArgs e)
		{
			TimerEnding.Stop();
			Sound.EndingBGM();
		}
	}
}
