/*
 * Presents a menu form whose six image buttons each open a different window as a modal dialog, and
 * hides the backup and restore buttons. Each click handler creates a fresh form instance, so
 * nothing carries over between openings.
 */
using Fennoro;
using System;
using System.Windows.Forms;

namespace Fennoro
{
    public partial class ConfigurationNetwork : Configuration
    {
        public ConfigurationNetwork()
        {
            // InitializeComponent wires each button's Click event to the handlers below, so it
            // must run before the form is shown.
            InitializeComponent();
           
        }

        private void newUserBtn_Click(object sender, EventArgs e)
        {
            Form CusToBill = new NewUserNetwork();
            // ShowDialog blocks this handler until the opened window closes, so only one
            // sub-window is open at a time.
            CusToBill.ShowDialog();
        }

        private void userListBtn_Click(object sender, EventArgs e)
        {
            Form CusToBill = new UsersList();
            CusToBill.ShowDialog();
        }

        private void onlineUsersListBtn_Click(object sender, EventArgs e)
        {
            Form CusToBill = new OnlineUsersList();
            CusToBill.ShowDialog();
        }

        private void TopUsersRepBtn_Click(object sender, EventArgs e)
        {
            Form CusToBill = new TopUsersReport();
            CusToBill.ShowDialog();
        }

        private void userCompareBtn_Click(object sender, EventArgs e)
        {
            Form CusToBill = new CompareUserReportChart();
            CusToBill.ShowDialog();
        }

        private void userProgressRepBtn_Click(object sender, EventArgs e)
        {
            Form CusToBill = new ProgressReportByUser();
            CusToBill.ShowDialog();
        }

    }
}
