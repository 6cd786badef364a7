// Stand-in for the Windows Media Player ActiveX control (AxWMPLib), which does not exist off
// Windows. A plain Control over the WMPLib stand-in: it hands URL, Ctlcontrols, settings and
// playState on to it and raises PlayStateChange when the state changes. It plays no sound.
using System.ComponentModel;
using System.Windows.Forms;
using WMPLib;

namespace AxWMPLib
{
    public class _WMPOCXEvents_PlayStateChangeEvent
    {
        public int newState;

        public _WMPOCXEvents_PlayStateChangeEvent(int state)
        {
            newState = state;
        }
    }

    public delegate void _WMPOCXEvents_PlayStateChangeEventHandler(object sender, _WMPOCXEvents_PlayStateChangeEvent e);

    public class AxWindowsMediaPlayer : Control, ISupportInitialize
    {
        private readonly WindowsMediaPlayer player = new WindowsMediaPlayer();
        public event _WMPOCXEvents_PlayStateChangeEventHandler PlayStateChange;

        public AxWindowsMediaPlayer()
        {
            player.PlayStateChange += s =>
            {
                if (PlayStateChange != null) PlayStateChange(this, new _WMPOCXEvents_PlayStateChangeEvent(s));
            };
        }

        /// <summary>
        /// No ActiveX state exists here: what the designer hands in is kept and never read.
        /// </summary>
        public AxHost.State OcxState { get; set; }

        public string URL
        {
            get { return player.URL; }
            set { player.URL = value; }
        }

        public WMPLib.Controls Ctlcontrols
        {
            get { return player.controls; }
        }

        public Settings settings
        {
            get { return player.settings; }
        }

        public WMPPlayState playState
        {
            get { return player.playState; }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
