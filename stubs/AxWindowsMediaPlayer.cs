// Stand-in for the Windows Media Player ActiveX control (AxWMPLib / WMPLib), a host
// program that is not rebuilt here. It plays nothing: it keeps the URL and the play
// state, raises PlayStateChange on each change and ErrorEvent when the URL names no file.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

namespace WMPLib
{
    public enum WMPPlayState
    {
        wmppsUndefined = 0,
        wmppsStopped = 1,
        wmppsPaused = 2,
        wmppsPlaying = 3,
        wmppsReady = 10
    }
}

namespace AxWMPLib
{
    public class _WMPOCXEvents_PlayStateChangeEvent
    {
        public int newState;
        public _WMPOCXEvents_PlayStateChangeEvent(int newState)
        {
            this.newState = newState;
        }
    }

    public delegate void _WMPOCXEvents_PlayStateChangeEventHandler(object sender, _WMPOCXEvents_PlayStateChangeEvent e);

    public class AxWindowsMediaPlayer : Control, ISupportInitialize
    {
        private string url = "";
        private WMPLib.WMPPlayState state = WMPLib.WMPPlayState.wmppsUndefined;

        public event _WMPOCXEvents_PlayStateChangeEventHandler PlayStateChange;
        public event EventHandler ErrorEvent;

        public AxWindowsMediaPlayer()
        {
            Ctlcontrols = new PlayerControls(this);
            Error = new MediaErrors();
        }

        public AxHost.State OcxState { get; set; }
        public PlayerControls Ctlcontrols { get; private set; }
        public MediaErrors Error { get; private set; }
        public WMPLib.WMPPlayState playState { get { return state; } }

        public string URL
        {
            get { return url; }
            set
            {
                url = value ?? "";
                if (url == "")
                {
                    SetState(WMPLib.WMPPlayState.wmppsUndefined);
                    return;
                }
                if (!File.Exists(url))
                {
                    Error.Add("Cannot find the file: " + url);
                    SetState(WMPLib.WMPPlayState.wmppsUndefined);
                    if (ErrorEvent != null)
                        ErrorEvent(this, EventArgs.Empty);
                    return;
                }
                // Here an existing file only reaches the ready state. The real control, with its
                // default autoStart setting, begins playing as soon as URL is set.
                SetState(WMPLib.WMPPlayState.wmppsReady);
            }
        }

        public void close()
        {
            SetState(WMPLib.WMPPlayState.wmppsUndefined);
        }

        internal void SetState(WMPLib.WMPPlayState newState)
        {
            if (state == newState)
                return;
            state = newState;
            if (PlayStateChange != null)
                PlayStateChange(this, new _WMPOCXEvents_PlayStateChangeEvent((int)newState));
        }

        public void BeginInit() { }
        public void EndInit() { }

        public class PlayerControls
        {
            private readonly AxWindowsMediaPlayer player;
            internal PlayerControls(AxWindowsMediaPlayer p) { player = p; }

            public void play()
            {
                if (player.url != "" && File.Exists(player.url))
                    player.SetState(WMPLib.WMPPlayState.wmppsPlaying);
            }

            public void pause()
            {
                if (player.state == WMPLib.WMPPlayState.wmppsPlaying)
                    player.SetState(WMPLib.WMPPlayState.wmppsPaused);
            }

            public void stop()
            {
                if (player.url != "")
                    player.SetState(WMPLib.WMPPlayState.wmppsStopped);
            }
        }

        public class MediaError
        {
            public string errorDescription;
        }

        public class MediaErrors
        {
            private readonly List<MediaError> items = new List<MediaError>();
            public int errorCount { get { return items.Count; } }
            public MediaError this[int i] { get { return items[i]; } }
            internal void Add(string text) { items.Insert(0, new MediaError { errorDescription = text }); }
        }
    }
}
