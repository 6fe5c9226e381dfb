using System;
using System.Drawing;
using System.Windows.Forms;

namespace Fennoro
{
    /// <summary>
    /// The translation tooltip of a PictureWithScroll band. Shw shows the Text centred on x with
    /// its bottom at y (under y when there is no room above), at most maxWidth wide, or
    /// PreferedWidth wide for the one Shw that follows setting it. It hides itself after a few
    /// seconds, or when clicked, and then raises Disappeared.
    /// </summary>
    public class MyTooltip : Label
    {
        public delegate void DisappearedHandler();
        public event DisappearedHandler Disappeared;

        private const int ShowTime = 4000;
        private int maxWidth;
        private int preferedWidth;
        private Timer hideTimer = new Timer();

        public MyTooltip(int maxWidth)
        {
            this.maxWidth = maxWidth;
            this.AutoSize = false;
            this.BorderStyle = BorderStyle.FixedSingle;
            this.BackColor = SystemColors.Info;
            this.ForeColor = SystemColors.InfoText;
            this.RightToLeft = RightToLeft.Yes;
            this.TextAlign = ContentAlignment.MiddleCenter;
            this.Visible = false;
            hideTimer.Interval = ShowTime;
            hideTimer.Tick += new EventHandler(hideTimer_Tick);
        }

        public int PreferedWidth
        {
            get { return preferedWidth; }
            set { preferedWidth = value; }
        }

        public void Shw(int x, int y)
        {
            int width = maxWidth;
            if (preferedWidth > 0)
                width = preferedWidth;
            preferedWidth = 0;
            Size size = TextRenderer.MeasureText(this.Text, this.Font);
            if (width > 0 && size.Width > width)
                size = TextRenderer.MeasureText(this.Text, this.Font, new Size(width, 0), TextFormatFlags.WordBreak);
            this.Width = size.Width + 8;
            this.Height = size.Height + 6;

            int left = x - this.Width / 2;
            int top = y - this.Height;
            if (top < 0)
                top = y;
            if (this.Parent != null && left + this.Width > this.Parent.ClientSize.Width)
                left = this.Parent.ClientSize.Width - this.Width;
            if (left < 0)
                left = 0;
            this.Location = new Point(left, top);
            this.Visible = true;
            this.BringToFront();
            hideTimer.Stop();
            hideTimer.Start();
        }

        //==============================================================================

        private void Disappear()
        {
            hideTimer.Stop();
            this.Visible = false;
            if (Disappeared != null)
                Disappeared();
        }

        private void hideTimer_Tick(object sender, EventArgs e)
        {
            Disappear();
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            Disappear();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                hideTimer.Dispose();
            base.Dispose(disposing);
        }
    }
}
