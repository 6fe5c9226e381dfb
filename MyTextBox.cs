using System;
using System.Drawing;
using System.Windows.Forms;

namespace Fennoro
{
    /// <summary>
    /// An answer box of PracticeWithAnswerBoxCollection. It makes its own caption, label, which
    /// shows the box number; the collection sets its text, image and place and adds it to the
    /// same parent as the box.
    /// </summary>
    public class MyTextBox : TextBox
    {
        private Label captionLabel = new Label();

        public MyTextBox()
        {
            captionLabel.AutoSize = false;
            captionLabel.TextAlign = ContentAlignment.MiddleCenter;
        }

        public Label label
        {
            get { return captionLabel; }
            set { captionLabel = value; }
        }
    }
}
