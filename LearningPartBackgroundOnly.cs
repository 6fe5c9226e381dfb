using System;
using System.Windows.Forms;

namespace Fennoro
{
    /// <summary>
    /// A plain cover that LessonDescription puts over a lesson form's place while it rescales
    /// it; the caller sets its bounds and shows and hides it.
    /// </summary>
    public class LearningPartBackgroundOnly : Form
    {
        public LearningPartBackgroundOnly()
        {
            this.Name = "LearningPartBackgroundOnly";
            this.FormBorderStyle = FormBorderStyle.None;
            this.StartPosition = FormStartPosition.Manual;
            this.ShowInTaskbar = false;
        }
    }
}
