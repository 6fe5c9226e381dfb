using System;
using System.Drawing;
using System.Windows.Forms;

namespace Fennoro
{
    /// <summary>
    /// A piece of lesson text: a read-only, borderless, one-line text box that callers size and
    /// place themselves (NoteMovement reads it as a TextBox). Made with a tooltip, it carries a
    /// TooltpLabel (usually the translation) that callers add to the form; it shows under the
    /// piece while the mouse is over it, at most maxTooltipWidth wide. MyLabel() has no tooltip.
    /// </summary>
    public class MyLabel : TextBox
    {
        private int index;
        private Control tooltp;
        private bool hasTooltip;
        private int maxTooltipWidth;

        public MyLabel()
        {
            this.ReadOnly = true;
            this.BorderStyle = BorderStyle.None;
            this.TabStop = false;
            // Multiline lets callers set any Height; WordWrap off keeps a measured piece on one line.
            this.Multiline = true;
            this.WordWrap = false;
            this.Cursor = Cursors.Default;
            // Callers give the pieces a transparent BackColor, which a TextBox refuses otherwise.
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }

        public MyLabel(bool hasTooltip, int maxTooltipWidth)
            : this()
        {
            this.hasTooltip = hasTooltip;
            this.maxTooltipWidth = maxTooltipWidth;
            // Made even without a tooltip: callers set Tooltp.Text and add it to the form anyway.
            this.tooltp = new TooltpLabel();
        }

        public int Index
        {
            get { return index; }
            set { index = value; }
        }

        public Control Tooltp
        {
            get { return tooltp; }
            set { tooltp = value; }
        }

        //==============================================================================

        protected override void OnMouseEnter(EventArgs e)
        {
            TooltpLabel label = tooltp as TooltpLabel;
            if (hasTooltip && label != null && label.Parent != null && label.Text != "")
            {
                label.FitText(maxTooltipWidth);
                label.ShowAt(this, this.Left, this.Bottom + 2);
            }
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            if (tooltp != null)
                tooltp.Visible = false;
            base.OnMouseLeave(e);
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            if (!this.Visible && tooltp != null)
                tooltp.Visible = false;
            base.OnVisibleChanged(e);
        }
    }
}
