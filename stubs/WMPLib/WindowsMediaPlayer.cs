// Stand-in for Windows Media Player's COM library (WMPLib), which is not available here.
// It plays nothing: play() only records the state and writes one console line.
namespace WMPLib
{
    public class WindowsMediaPlayer
    {
        public string URL { get; set; } = "";

        public Settings settings { get; }

        public Controls controls { get; }

        public WMPPlayState playState { get; internal set; } = WMPPlayState.wmppsUndefined;

        public WindowsMediaPlayer()
        {
            settings = new Settings();
            controls = new Controls(this);
        }

        public class Settings
        {
            public int volume { get; set; } = 50;

            public void setMode(string mode, bool value)
            {
            }
        }

        public class Controls
        {
            private readonly WindowsMediaPlayer player;

            internal Controls(WindowsMediaPlayer player)
            {
                this.player = player;
            }

            public void play()
            {
                player.playState = WMPPlayState.wmppsPlaying;
                System.Console.WriteLine($"WMPLib stand-in: play {player.URL} (volume {player.settings.volume})");
            }

            public void stop()
            {
                player.playState = WMPPlayState.wmppsStopped;
            }
        }
    }
}
