// Stand-in for the Windows Media Player COM library (WMPLib), which does not exist off Windows.
// It keeps the URL, the settings, the position and the play state that the program sets, and
// tells its listeners when the state changes. It plays no sound.
namespace WMPLib
{
    public enum WMPPlayState
    {
        wmppsUndefined = 0,
        wmppsStopped = 1,
        wmppsPaused = 2,
        wmppsPlaying = 3
    }

    public delegate void PlayStateChangeHandler(int NewState);

    public class Settings
    {
        public int volume = 50;
        public int playCount = 1;
    }

    public class Controls
    {
        private readonly WindowsMediaPlayer player;
        public double currentPosition;

        public Controls(WindowsMediaPlayer p)
        {
            player = p;
        }

        public void play()
        {
            if (!string.IsNullOrEmpty(player.URL)) player.setState(WMPPlayState.wmppsPlaying);
        }

        public void pause()
        {
            if (player.playState == WMPPlayState.wmppsPlaying) player.setState(WMPPlayState.wmppsPaused);
        }

        public void stop()
        {
            currentPosition = 0;
            if (player.playState != WMPPlayState.wmppsUndefined) player.setState(WMPPlayState.wmppsStopped);
        }
    }

    public class WindowsMediaPlayer
    {
        public string URL = "";
        public Settings settings = new Settings();
        public Controls controls;
        public WMPPlayState playState = WMPPlayState.wmppsUndefined;
        public event PlayStateChangeHandler PlayStateChange;

        public WindowsMediaPlayer()
        {
            controls = new Controls(this);
        }

        internal void setState(WMPPlayState s)
        {
            if (playState == s) return;
            playState = s;
            if (PlayStateChange != null) PlayStateChange((int)s);
        }
    }
}
