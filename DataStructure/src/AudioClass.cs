/*
 * Wraps one Windows Media Player instance: Play points it at FileName, sets the volume and starts
 * it, Stop halts it, and GetState reduces the player's state to the three State values.
 */
using WMPLib;

namespace DataStructure
{
    /// <summary>
    /// One channel of Audio: a media player that plays the file named by FileName.
    /// </summary>
    public class AudioClass
    {
        public enum State
        {
            mStopped,
            mPlaying,
            mPaused
        }

        private readonly WindowsMediaPlayer player = new WindowsMediaPlayer();

        public string FileName { get; set; }

        public void Play(int volume)
        {
            player.URL = FileName;
            player.settings.volume = volume;
            player.controls.play();
        }

        public void Stop()
        {
            player.controls.stop();
        }

        public State GetState()
        {
            switch (player.playState)
            {
                case WMPPlayState.wmppsPlaying: return State.mPlaying;
                case WMPPlayState.wmppsPaused: return State.mPaused;
                // Every other player state, including transitional ones, is reported as mStopped.
                default: return State.mStopped;
            }
        }
    }
}
