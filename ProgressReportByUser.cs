using System.Windows.Forms;

namespace Fennoro
{
    /// <summary>
    /// Network edition progress report of a chosen user.
    /// ConfigurationNetwork only opens it with ShowDialog.
    /// </summary>
    public class ProgressReportByUser : Form
    {
        public ProgressReportByUser()
        {
            this.Name = "ProgressReportByUser";
            this.Text = "گزارش پیشرفت کاربران";
            this.StartPosition = FormStartPosition.CenterParent;
            this.RightToLeft = RightToLeft.Yes;
        }
    }
}
