// Stand-in for the Windows Media Player ActiveX control (wmp.dll: the WMPLib interop types and the
// AxWMPLib.AxWindowsMediaPlayer wrapper), which Mono does not have. It is a stand-in: it plays no
// sound or picture, but keeps time as the player would. A WAV file's length is read from its header
// (any other file has no length and ends at once); play() raises PlayStateChange with Playing, and
// when the length has passed, MediaEnded and then Stopped; currentPosition advances while playing.
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;

namespace WMPLib
{
    public enum WMPPlayState
    {
        wmppsUndefined = 0,
        wmppsStopped = 1,
        wmppsPaused = 2,
        wmppsPlaying = 3,
        wmppsScanForward = 4,
        wmppsScanReverse = 5,
        wmppsBuffering = 6,
        wmppsWaiting = 7,
        wmppsMediaEnded = 8,
        wmppsTransitioning = 9,
        wmppsReady = 10,
        wmppsReconnecting = 11
    }

    public interface IWMPControls
    {
        /// <summary>
        /// Seconds from the start of the media.
        /// </summary>
        double currentPosition { get; set; }
        void play();
        void pause();
        void stop();
    }

    public interface IWMPSettings
    {
        double rate { get; set; }
    }
}

namespace AxWMPLib
{
    public class _WMPOCXEvents_ClickEvent
    {
    }

    public class _WMPOCXEvents_DoubleClickEvent
    {
    }

    public class _WMPOCXEvents_PlayStateChangeEvent
    {
        public int newState;

        public _WMPOCXEvents_PlayStateChangeEvent(int newState)
        {
            this.newState = newState;
        }
    }

    public delegate void _WMPOCXEvents_ClickEventHandler(object sender, _WMPOCXEvents_ClickEvent e);
    public delegate void _WMPOCXEvents_DoubleClickEventHandler(object sender, _WMPOCXEvents_DoubleClickEvent e);
    public delegate void _WMPOCXEvents_PlayStateChangeEventHandler(object sender, _WMPOCXEvents_PlayStateChangeEvent e);

    public class AxWindowsMediaPlayer : Control, ISupportInitialize
    {
        private string url = "";
        /// <summary>
        /// Media length in seconds; 0 when it is not known.
        /// </summary>
        private double length;
        /// <summary>
        /// Position in seconds when the clock last started, or the position while not playing.
        /// </summary>
        private double position;
        private double rate = 1.0;
        private bool isFullScreen;
        private WMPLib.WMPPlayState state = WMPLib.WMPPlayState.wmppsUndefined;
        private Stopwatch clock = new Stopwatch();
        private System.Windows.Forms.Timer endTimer = new System.Windows.Forms.Timer();
        private PlayerControls controls;
        private PlayerSettings playerSettings;

        public event _WMPOCXEvents_ClickEventHandler ClickEvent;
        public event _WMPOCXEvents_DoubleClickEventHandler DoubleClickEvent;
        public event _WMPOCXEvents_PlayStateChangeEventHandler PlayStateChange;

        public AxWindowsMediaPlayer()
        {
            controls = new PlayerControls(this);
            playerSettings = new PlayerSettings(this);
            endTimer.Interval = 50;
            endTimer.Tick += new EventHandler(endTimer_Tick);
        }

        //==================================================================
        // What the designer code sets
        //==================================================================
        public AxHost.State OcxState { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        //==================================================================
        // The player's members
        //==================================================================
        public WMPLib.IWMPControls Ctlcontrols
        {
            get { return controls; }
        }

        public WMPLib.IWMPSettings settings
        {
            get { return playerSettings; }
        }

        public WMPLib.WMPPlayState playState
        {
            get { return state; }
        }

        public bool fullScreen
        {
            get { return isFullScreen; }
            set { isFullScreen = value; }
        }

        /// <summary>
        /// Setting a file name opens it (Transitioning) and, as settings.autoStart is true by
        /// default, starts playing it. An empty name or null stops and closes the media.
        /// </summary>
        public string URL
        {
            get { return url; }
            set
            {
                bool wasRunning = (state == WMPLib.WMPPlayState.wmppsPlaying || state == WMPLib.WMPPlayState.wmppsPaused);
                endTimer.Enabled = false;
                clock.Reset();
                url = (value == null) ? "" : value;
                length = WaveLength(url);
                position = 0;
                if (url.Length > 0)
                {
                    SetState(WMPLib.WMPPlayState.wmppsTransitioning);
                    Play();
                }
                else if (wasRunning)
                {
                    SetState(WMPLib.WMPPlayState.wmppsStopped);
                }
            }
        }

        public void close()
        {
            endTimer.Enabled = false;
            clock.Reset();
            url = "";
            length = 0;
            position = 0;
            state = WMPLib.WMPPlayState.wmppsUndefined;
        }

        //==================================================================
        // The clock
        //==================================================================
        private double CurrentPosition
        {
            get
            {
                if (state == WMPLib.WMPPlayState.wmppsPlaying)
                {
                    return position + clock.Elapsed.TotalSeconds * rate;
                }
                return position;
            }
            set
            {
                position = value;
                if (state == WMPLib.WMPPlayState.wmppsPlaying)
                {
                    clock.Reset();
                    clock.Start();
                }
            }
        }

        private double Rate
        {
            get { return rate; }
            set
            {
                position = CurrentPosition;
                if (state == WMPLib.WMPPlayState.wmppsPlaying)
                {
                    clock.Reset();
                    clock.Start();
                }
                rate = value;
            }
        }

        private void Play()
        {
            if (url.Length == 0 || state == WMPLib.WMPPlayState.wmppsPlaying)
            {
                return;
            }
            clock.Reset();
            clock.Start();
            endTimer.Enabled = true;
            SetState(WMPLib.WMPPlayState.wmppsPlaying);
        }

        private void Pause()
        {
            if (state != WMPLib.WMPPlayState.wmppsPlaying)
            {
                return;
            }
            position = CurrentPosition;
            endTimer.Enabled = false;
            clock.Reset();
            SetState(WMPLib.WMPPlayState.wmppsPaused);
        }

        /// <summary>
        /// Stop rewinds to the start, as the player does.
        /// </summary>
        private void Stop()
        {
            endTimer.Enabled = false;
            clock.Reset();
            position = 0;
            if (state == WMPLib.WMPPlayState.wmppsPlaying || state == WMPLib.WMPPlayState.wmppsPaused)
            {
                SetState(WMPLib.WMPPlayState.wmppsStopped);
            }
        }

        /// <summary>
        /// When the length has passed: media ended, then stopped at the start. A handler of the
        /// Stopped change may start playing again, so nothing is changed after it.
        /// </summary>
        private void endTimer_Tick(object sender, EventArgs e)
        {
            if (state != WMPLib.WMPPlayState.wmppsPlaying || CurrentPosition < length)
            {
                return;
            }
            endTimer.Enabled = false;
            clock.Reset();
            position = length;
            SetState(WMPLib.WMPPlayState.wmppsMediaEnded);
            position = 0;
            SetState(WMPLib.WMPPlayState.wmppsStopped);
        }

        private void SetState(WMPLib.WMPPlayState newState)
        {
            state = newState;
            if (PlayStateChange != null)
            {
                PlayStateChange(this, new _WMPOCXEvents_PlayStateChangeEvent((int)newState));
            }
        }

        /// <summary>
        /// Seconds of sound in a PCM WAV file: the data chunk's size over the bytes per second of
        /// its fmt chunk. 0 for a missing file or one that is not a WAV file.
        /// </summary>
        private static double WaveLength(string fileName)
        {
            try
            {
                int bytesPerSecond, dataBytes;
                if (Microsoft.DirectX.DirectSound.SecondaryBuffer.ReadWaveHeader(fileName, out bytesPerSecond, out dataBytes) && bytesPerSecond > 0)
                {
                    return (double)dataBytes / bytesPerSecond;
                }
            }
            catch (Exception)
            {
            }
            return 0;
        }

        //==================================================================
        // Mouse events of the player window
        //==================================================================
        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            if (ClickEvent != null)
            {
                ClickEvent(this, new _WMPOCXEvents_ClickEvent());
            }
        }

        protected override void OnDoubleClick(EventArgs e)
        {
            base.OnDoubleClick(e);
            if (DoubleClickEvent != null)
            {
                DoubleClickEvent(this, new _WMPOCXEvents_DoubleClickEvent());
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                endTimer.Dispose();
            }
            base.Dispose(disposing);
        }

        //==================================================================
        // Ctlcontrols and settings
        //==================================================================
        private class PlayerControls : WMPLib.IWMPControls
        {
            private AxWindowsMediaPlayer player;

            public PlayerControls(AxWindowsMediaPlayer player)
            {
                this.player = player;
            }

            public double currentPosition
            {
                get { return player.CurrentPosition; }
                set { player.CurrentPosition = value; }
            }

            public void play()
            {
                player.Play();
            }

            public void pause()
            {
                player.Pause();
            }

            public void stop()
            {
                player.Stop();
            }
        }

        private class PlayerSettings : WMPLib.IWMPSettings
        {
            private AxWindowsMediaPlayer player;

            public PlayerSettings(AxWindowsMediaPlayer player)
            {
                this.player = player;
            }

            public double rate
            {
                get { return player.Rate; }
                set { player.Rate = value; }
            }
        }
    }
}
