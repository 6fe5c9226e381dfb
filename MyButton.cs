using System;
using System.Drawing;
using System.Windows.Forms;

namespace Fennoro
{
    /// <summary>
    /// Three-state image button (normal, over, click) shown in BackgroundImage, with a tooltip of
    /// its own. Tooltp is a TooltpLabel made by the button; it shows only after the form has added
    /// it to its Controls, and only while the mouse is over the button and its Text is not empty.
    /// By default it shows under the button, its left edge at the button's left edge, or its right
    /// edge at the button's right edge with RightTooltipAlign; TooltipPosition fixes the place.
    /// </summary>
    public class MyButton : MyPictureBox
    {
        private string overImageFileName = "";
        private bool has3StateImages = true;
        private bool rightTooltipAlign;
        private Control tooltp = new TooltpLabel();
        private bool isTooltipPositionSet;
        private Point tooltipPosition;

        public MyButton()
        {
            this.Cursor = SweetLibrary.GetButtonMouseIcon();
        }

        public string OverImageFileName
        {
            get { return overImageFileName; }
            set { overImageFileName = value; }
        }

        /// <summary>
        /// False: the button has no over image, so hovering keeps the normal one.
        /// </summary>
        public bool Has3StateImages
        {
            get { return has3StateImages; }
            set { has3StateImages = value; }
        }

        public bool RightTooltipAlign
        {
            get { return rightTooltipAlign; }
            set { rightTooltipAlign = value; }
        }

        public Control Tooltp
        {
            get { return tooltp; }
            set { tooltp = value; }
        }

        /// <summary>
        /// Fixes the tooltip's top-left corner, in the coordinates of the button's parent.
        /// </summary>
        public void TooltipPosition(int left, int top)
        {
            isTooltipPositionSet = true;
            tooltipPosition = new Point(left, top);
        }

        /// <summary>
        /// Shows the click image without latching it; the next mouse move over or off the button
        /// brings back the over or normal image.
        /// </summary>
        public void ShowClicked()
        {
            ShowImage(ClickImageFileName);
        }

        //==============================================================================

        protected override void SetShownImage(Image image)
        {
            this.BackgroundImage = image;
        }

        protected override void ShowReleased(MouseEventArgs e)
        {
            if (has3StateImages && this.ClientRectangle.Contains(e.Location))
                ShowImage(overImageFileName);
            else
                ShowImage(NormalImageFileName);
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            if (!AlwaysClicked && has3StateImages)
                ShowImage(overImageFileName);
            ShowTooltip();
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            if (!AlwaysClicked)
                ShowImage(NormalImageFileName);
            HideTooltip();
            base.OnMouseLeave(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            HideTooltip();
            base.OnMouseDown(e);
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            if (!this.Visible)
                HideTooltip();
            base.OnVisibleChanged(e);
        }

        //==============================================================================

        private void ShowTooltip()
        {
            TooltpLabel label = tooltp as TooltpLabel;
            if (label == null || label.Parent == null || label.Text == "")
                return;
            label.FitText(0);
            Point p;
            if (isTooltipPositionSet)
                p = tooltipPosition;
            else if (rightTooltipAlign)
                p = new Point(this.Right - label.Width, this.Bottom + 2);
            else
                p = new Point(this.Left, this.Bottom + 2);
            label.ShowAt(this, p.X, p.Y);
        }

        private void HideTooltip()
        {
            if (tooltp != null)
                tooltp.Visible = false;
        }
    }
}
