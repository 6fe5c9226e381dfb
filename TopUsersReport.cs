using System.Windows.Forms;

namespace Fennoro
{
    /// <summary>
    /// Network edition report of the users with the most points.
    /// ConfigurationNetwork only opens it with ShowDialog.
    /// </summary>
    public class TopUsersReport : Form
    {
        public TopUsersReport()
        {
            this.Name = "TopUsersReport";
            this.Text = "گزارش کاربران برتر";
            this.StartPosition = FormStartPosition.CenterParent;
            this.RightToLeft = RightToLeft.Yes;
        }
    }
}
