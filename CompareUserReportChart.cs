using System.Windows.Forms;

namespace Fennoro
{
    /// <summary>
    /// Network edition chart that compares the users' progress.
    /// ConfigurationNetwork only opens it with ShowDialog.
    /// </summary>
    public class CompareUserReportChart : Form
    {
        public CompareUserReportChart()
        {
            this.Name = "CompareUserReportChart";
            this.Text = "مقایسه کاربران";
            this.StartPosition = FormStartPosition.CenterParent;
            this.RightToLeft = RightToLeft.Yes;
        }
    }
}
