// Stand-in for the AMP3DJ ActiveX control (AMP3DJLib / AxAMP3DJLib) that the role play uses to
// analyse and draw sound waves; Mono has no ActiveX. It is a stand-in: a plain control that keeps
// the settings it is given, draws nothing more than a plain control and does no wave analysis.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace AMP3DJLib
{
    public interface IWaveform
    {
        void set_ColorBackground(int index, uint color);
    }
}

namespace AxAMP3DJLib
{
    public delegate void _DAmp3djEvents_WaveAnalysisDoneEventHandler(object sender, EventArgs e);

    public class AxAmp3dj : Control, ISupportInitialize
    {
        private WaveformSettings waveform = new WaveformSettings();

        /// <summary>
        /// Raised when a wave analysis ends; the stand-in analyses no waves.
        /// </summary>
        public event _DAmp3djEvents_WaveAnalysisDoneEventHandler WaveAnalysisDone;

        public AxHost.State OcxState { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        /// <summary>
        /// Starts the control's sound system for the window hwnd; there is none to start.
        /// </summary>
        public void InitDJSystem(int a, int hwnd, int b, int c, int d, int e)
        {
        }

        public object Waveform
        {
            get { return waveform; }
        }

        /// <summary>
        /// The wave display's colours by index.
        /// </summary>
        private class WaveformSettings : AMP3DJLib.IWaveform
        {
            private Dictionary<int, uint> colorBackground = new Dictionary<int, uint>();

            public void set_ColorBackground(int index, uint color)
            {
                colorBackground[index] = color;
            }
        }
    }
}
