using System;
using System.Drawing;
using System.Windows.Forms;

namespace Fennoro
{
    /// <summary>
    /// The tooltip of a MyButton or MyLabel: a right-to-left MyLabel with a border, hidden until
    /// its owner shows it. It is a control of the form (the form adds it to its Controls) and has
    /// no Name, so ResizeForm leaves it alone.
    /// </summary>
    public class TooltpLabel : MyLabel
    {
        public TooltpLabel()
        {
            this.BorderStyle = BorderStyle.FixedSingle;
            this.BackColor = SystemColors.Info;
            this.ForeColor = SystemColors.InfoText;
            this.RightToLeft = RightToLeft.Yes;
            this.WordWrap = true;
            this.Visible = false;
        }

        /// <summary>
        /// Sizes the label to its Text; a maxWidth above 0 wraps longer text at that width.
        /// </summary>
        public void FitText(int maxWidth)
        {
            Size size = TextRenderer.MeasureText(this.Text, this.Font);
            if (maxWidth > 0 && size.Width > maxWidth)
                size = TextRenderer.MeasureText(this.Text, this.Font, new Size(maxWidth, 0), TextFormatFlags.WordBreak);
            this.Width = size.Width + 8;
            this.Height = size.Height + 6;
        }

        /// <summary>
        /// Shows the label with its top-left corner at (left, top) in the coordinates of the
        /// owner's parent, kept inside its own parent.
        /// </summary>
        public void ShowAt(Control owner, int left, int top)
        {
            if (this.Parent == null || owner.Parent == null)
                return;
            Point p = this.Parent.PointToClient(owner.Parent.PointToScreen(new Point(left, top)));
            if (p.X + this.Width > this.Parent.ClientSize.Width)
                p.X = this.Parent.ClientSize.Width - this.Width;
            if (p.Y + this.Height > this.Parent.ClientSize.Height)
                p.Y = this.Parent.ClientSize.Height - this.Height;
            if (p.X < 0)
                p.X = 0;
            if (p.Y < 0)
                p.Y = 0;
            this.Location = p;
            this.Visible = true;
            this.BringToFront();
        }
    }
}
