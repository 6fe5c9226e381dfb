using System;
using System.Drawing;
using System.Windows.Forms;

namespace Fennoro
{
    /// <summary>
    /// Shown while a lesson part loads. Its ProgressBar, looked up by the name
    /// "loadingProgressBar", runs from 0 to 100; the loaders set Value and call PerformStep.
    /// </summary>
    public class LoadingProgress : Form
    {
        public LoadingProgress()
        {
            this.Name = "LoadingProgress";
            this.FormBorderStyle = FormBorderStyle.None;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ShowInTaskbar = false;
            this.TopMost = true;
            this.ClientSize = new Size(320, 70);

            Label waitLabel = new Label();
            waitLabel.Text = "لطفا صبر کنید";
            waitLabel.RightToLeft = RightToLeft.Yes;
            waitLabel.TextAlign = ContentAlignment.MiddleCenter;
            waitLabel.Font = new Font("Tahoma", 10F);
            waitLabel.Bounds = new Rectangle(10, 8, 300, 24);
            this.Controls.Add(waitLabel);

            ProgressBar loadingProgressBar = new ProgressBar();
            loadingProgressBar.Name = "loadingProgressBar";
            loadingProgressBar.Minimum = 0;
            loadingProgressBar.Maximum = 100;
            loadingProgressBar.Step = 6;
            loadingProgressBar.Bounds = new Rectangle(10, 38, 300, 22);
            this.Controls.Add(loadingProgressBar);
        }
    }
}
