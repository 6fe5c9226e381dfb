using System;
using System.Drawing;
using System.Windows.Forms;

namespace Fennoro
{
    /// <summary>
    /// A slider for a value from 0 to 100 (RolePlay's recognition threshold). The learner drags the
    /// thumb with the left mouse button; TrackValueChanged is raised at once, or with WithTimer
    /// once TrackerTimer ticks after the last change, so a drag raises it only once. Setting
    /// TrackValue in code raises nothing. The thumb is TrackerPictureFileName's image after
    /// LoadTrackerPicture, else a plain bar.
    /// </summary>
    public class MyTracker : UserControl
    {
        public delegate void TrackValueChangedHandler();
        public event TrackValueChangedHandler TrackValueChanged;

        public const short MaxValue = 100;
        private const int ThumbSize = 6;
        private short trackValue;
        private bool withTimer;
        private string trackerPictureFileName;
        private Timer trackerTimer = new Timer();
        private Image trackerPicture;
        // True for MyVerticalTracker: 0 at the bottom, 100 at the top.
        protected bool vertical;

        public MyTracker()
        {
            this.DoubleBuffered = true;
            trackerTimer.Interval = 200;
            trackerTimer.Tick += new EventHandler(trackerTimer_Tick);
        }

        public short TrackValue
        {
            get { return trackValue; }
            set
            {
                trackValue = Math.Max((short)0, Math.Min(MaxValue, value));
                Invalidate();
            }
        }

        public bool WithTimer
        {
            get { return withTimer; }
            set { withTimer = value; }
        }

        public string TrackerPictureFileName
        {
            get { return trackerPictureFileName; }
            set { trackerPictureFileName = value; }
        }

        public Timer TrackerTimer
        {
            get { return trackerTimer; }
            set { trackerTimer = value; }
        }

        public void LoadTrackerPicture()
        {
            trackerPicture = null;
            if (trackerPictureFileName != null && trackerPictureFileName != "")
                trackerPicture = SharedResources.LoadImageFromResourceFile(trackerPictureFileName);
            Invalidate();
        }

        //==============================================================================

        private Rectangle ThumbRectangle()
        {
            Size area = this.ClientSize;
            if (vertical)
                return new Rectangle(0, (MaxValue - trackValue) * (area.Height - ThumbSize) / MaxValue, area.Width, ThumbSize);
            return new Rectangle(trackValue * (area.Width - ThumbSize) / MaxValue, 0, ThumbSize, area.Height);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle thumb = ThumbRectangle();
            if (trackerPicture != null)
                e.Graphics.DrawImage(trackerPicture, thumb);
            else
                e.Graphics.FillRectangle(SystemBrushes.ControlDarkDark, thumb);
        }

        private void SetValueFromMouse(Point location)
        {
            int value;
            if (vertical)
                value = MaxValue - location.Y * MaxValue / Math.Max(1, this.ClientSize.Height);
            else
                value = location.X * MaxValue / Math.Max(1, this.ClientSize.Width);
            value = Math.Max(0, Math.Min(MaxValue, value));
            if (value == trackValue)
                return;
            TrackValue = (short)value;
            if (withTimer)
            {
                trackerTimer.Stop();
                trackerTimer.Start();
            }
            else if (TrackValueChanged != null)
                TrackValueChanged();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button == MouseButtons.Left)
                SetValueFromMouse(e.Location);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (e.Button == MouseButtons.Left)
                SetValueFromMouse(e.Location);
        }

        private void trackerTimer_Tick(object sender, EventArgs e)
        {
            trackerTimer.Stop();
            if (TrackValueChanged != null)
                TrackValueChanged();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                trackerTimer.Dispose();
            base.Dispose(disposing);
        }
    }
}
