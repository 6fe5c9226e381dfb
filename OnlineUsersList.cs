/*
 * Shows, in a borderless dialog, the users whose SweetUser row has IsLogin=1, and lets the viewer
 * refresh the list, change its sort order, or log another user out. ReadUsersNames queries the
 * table into a new DataSet and binds it to the grid. SetGridColorAndData then fills the three
 * unbound columns, stripes the rows and hides the raw columns. Each action that reloads data calls
 * these two in that order, because rebinding rebuilds the rows and drops the unbound values. The
 * constructor only binds; the first decoration runs on the first Activated event.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Drawing;

using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using System.ComponentModel;

#endregion

namespace Fennoro
{
    public class OnlineUsersList : System.Windows.Forms.Form {

        protected OleDbConnection oleDbConnection1;
        protected DataSet ds;
        protected OleDbDataAdapter daUser;

        /// <summary>
        /// Makes the Activated handler decorate the grid once; later activations, such as returning
        /// from another window, leave it as it is.
        /// </summary>
        private bool firstActivate = true;
        private IContainer components;
        protected MyButton closeBtn;
        protected System.Windows.Forms.DataGridView reportGrid;
        private System.Windows.Forms.DataGridViewCheckBoxColumn OnlineStatus;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ActiveStatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn LevelStr;
        protected MyButton refreshBtn;
        protected MyButton makeUserLogoutBtn;
        /// <summary>
        /// Holds the grid column header last clicked, so clicking the same header again does not
        /// reload.
        /// </summary>
        private string lastOrderByStr = "";
        /// <summary>
        /// Holds the SQL ORDER BY column and is reused by every reload; it only ever holds "Name",
        /// "BookNo" or "Minutes".
        /// </summary>
        private string orderByStr = "Name";
        

        public OnlineUsersList()
        {
            InitializeComponent();
            oleDbConnection1 = new OleDbConnection();
            oleDbConnection1.ConnectionString = SweetLibrary.dbConnectionString;
            ReadUsersNames(orderByStr);
            // Widens the data-bound Name column by half, e.g. 100 to 150 pixels. The column exists
            // only after ReadUsersNames has bound the table, so this line must come after that
            // call.
            reportGrid.Columns["Name"].Width += reportGrid.Columns["Name"].Width / 2;

            refreshBtn.Tooltp.Text = "بازیابی کاربران آنلاین";
            this.Controls.Add(refreshBtn.Tooltp);
            

            makeUserLogoutBtn.Tooltp.Text = "خارج کردن کاربر از نرم افزار";
            // Places the tooltip above the button by one and a half button heights, e.g. Top 522
            // and Height 32 give 474.
            makeUserLogoutBtn.TooltipPosition(makeUserLogoutBtn.Left, Convert.ToInt32(makeUserLogoutBtn.Top - makeUserLogoutBtn.Height * 1.5));
            this.Controls.Add(makeUserLogoutBtn.Tooltp); 
        
        }

        private void closeBtn_Click(object sender, System.EventArgs e)
		{
            this.Close();
		}

        private void newUserBtn_Click(object sender, EventArgs e)
        {
            Form NewUser = new NewUserNetwork();
            NewUser.ShowDialog();
            this.ReadUsersNames(orderByStr);
            this.SetGridColorAndData();
        }
        /// <summary>
        /// Builds the query by putting orderby into the SQL text, so it must be a column name of
        /// the result. Minutes is an expression from the database-function helper, computed from
        /// LastInteractionTime.
        /// </summary>
        private void ReadUsersNames(string orderby)
        {
            oleDbConnection1.Open();
            try
            {
                ds = new DataSet();
                daUser = new OleDbDataAdapter
                    ("SELECT Code,Name,BookNo,LastInteractionTime," + SweetLibraryNetwork.dbFunction.DateDifferenceFrowNow("LastInteractionTime") + " as Minutes FROM SweetUser where IsLogin=1  order by " + orderby, oleDbConnection1);
                daUser.Fill(ds, "SweetUser");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
            finally
            {
                oleDbConnection1.Close();
            }

            // If Fill failed, an empty table with the same columns is bound and the grid is left empty.
            if (ds.Tables["SweetUser"] == null)
                ds.Tables.Add("SweetUser").Columns.AddRange(new DataColumn[] { new DataColumn("Code", typeof(int)), new DataColumn("Name"), new DataColumn("BookNo"), new DataColumn("LastInteractionTime"), new DataColumn("Minutes") });
            // Setting DataSource regenerates the grid rows and the bound columns from the table.
            reportGrid.DataSource = ds.Tables["SweetUser"];
        }
        private void UsersList_Activated(object sender, EventArgs e)
        {
            if (firstActivate == true)
            {
                this.SetGridColorAndData();
            }
            firstActivate = false;
        }
        private void SetGridColorAndData()
        {
            // Rows with an odd index (1, 3, 5…) get a light blue back color. BookNo values 1 to 4
            // map to a level label; any other value leaves LevelStr empty.
            for (short i = 0; i < reportGrid.RowCount; i++)
            {
                if (i % 2 == 1)
                {
                    for (int column = 0; column < reportGrid.ColumnCount; column++)
                    {
                        reportGrid[column, i].Style.BackColor = Color.LightBlue;
                    }
                }

                byte BookNo = Convert.ToByte(reportGrid["BookNo", i].Value);
                string levelStr = "";
                switch (BookNo)
                {
                    case 1:
                        levelStr = "Intro";
                        break;
                    case 2:
                        levelStr = "Level 1";
                        break;
                    case 3:
                        levelStr = "Level 2";
                        break;
                    case 4:
                        levelStr = "Level 3";
                        break;
                }
                reportGrid["LevelStr", i].Value = levelStr;
                // Always true, since the query returns only rows with IsLogin=1.
                reportGrid["OnlineStatus", i].Value = true;
                // A user counts as active when fewer minutes than the interval have passed. With
                // an interval of 5, Minutes 3 is active and Minutes 5 is not.
                if (Convert.ToInt32(reportGrid["Minutes", i].Value) < SweetLibraryNetwork.UserCheckActivationInterval)
                    reportGrid["ActiveStatus", i].Value = true;
                else
                    reportGrid["ActiveStatus", i].Value = false;

            }
            // Header text and visibility are set here, not in the designer, because the bound
            // columns only exist after binding.
            reportGrid.Columns["LevelStr"].HeaderText = "سطح";
            reportGrid.Columns["OnlineStatus"].HeaderText = "Online";
            reportGrid.Columns["ActiveStatus"].HeaderText = "فعال";
            reportGrid.Columns["Name"].HeaderText = "نام";
            reportGrid.Columns["BookNo"].Visible=false;
            reportGrid.Columns["Minutes"].Visible = false;
            reportGrid.Columns["LastInteractionTime"].Visible = false;
            reportGrid.Columns["Code"].Visible = false;
            
        }
        private void refreshBtn_Click(object sender, EventArgs e)
        {
            this.ReadUsersNames(orderByStr);
            this.SetGridColorAndData();
        }

        private void reportGrid_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Maps the clicked display column to an SQL column: LevelStr sorts by BookNo and
            // ActiveStatus by Minutes. lastOrderByStr is updated before the default branch
            // returns. So clicking Name, then OnlineStatus, then Name again reloads on the third
            // click.
            string columnName = reportGrid.Columns[e.ColumnIndex].Name;
            if (columnName == lastOrderByStr)
        		return;
            lastOrderByStr = columnName;
            switch (columnName) {
                case "LevelStr" :
                orderByStr = "BookNo";
                break;
                case "ActiveStatus" :
                orderByStr = "Minutes";
                break;
                case "Name" :
                orderByStr = "Name";
                break;
                default :
                return;
            }
            ReadUsersNames(orderByStr);
            SetGridColorAndData();
        }

        private void makeUserLogoutBtn_Click(object sender, EventArgs e)
        {
            FarsiMsg farsiMsg=new FarsiMsg();
            // Stops the current user from logging out their own session by comparing the row's
            // Code with SweetLibrary.UserCode. The cast needs Code to be a boxed int.
            if ((int)reportGrid.CurrentRow.Cells["Code"].Value==SweetLibrary.UserCode)
            {
                farsiMsg.ShowMsg("مجاز به Logout خودتان نیستید !!!","",MessageBoxButtons.OK,FarsiMsg.MsgType.Error);
                return;
            }
            int tableCode=(int)reportGrid.CurrentRow.Cells["Code"].Value;
            if (farsiMsg.ShowMsg("آیا مطمئنید میخواهید کاربر  «" + reportGrid.CurrentRow.Cells["Name"].Value.ToString() + "» را Logout کنید؟", "", MessageBoxButtons.YesNo, FarsiMsg.MsgType.Error) == FarsiMsg.MsgResults.Yes)
            {
                // Clearing IsLogin takes the user out of the next query result, so the reload
                // below drops their row.
                string sqlStr =  "update SweetUser set IsLogin = 0 where Code=" + tableCode;

                
                OleDbCommand command = new OleDbCommand(sqlStr, oleDbConnection1);
                oleDbConnection1.Open();
                try
                {
                    command.ExecuteNonQuery();
                }
                catch (Exception ex)
                {

                    farsiMsg.ShowMsg(ex.ToString(), "", MessageBoxButtons.OK, FarsiMsg.MsgType.Error);
                }
                finally
                {

                    oleDbConnection1.Close();
                }
                // Reads the name from CurrentRow before ReadUsersNames rebuilds the rows.
                farsiMsg.ShowMsg(" کاربر  «" + reportGrid.CurrentRow.Cells["Name"].Value.ToString() + "»  Logout شد" ,"", MessageBoxButtons.OK, FarsiMsg.MsgType.Error);
                this.ReadUsersNames(orderByStr);
                this.SetGridColorAndData();
            }

        }


        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        
        /// <summary>
        /// Declares only the three unbound columns; the bound ones are added when the table is
        /// bound. The grid is read-only with single-cell selection and no user row adding or
        /// deleting.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OnlineUsersList));
            this.reportGrid = new System.Windows.Forms.DataGridView();
            this.OnlineStatus = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ActiveStatus = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.LevelStr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.makeUserLogoutBtn = new Fennoro.MyButton();
            this.refreshBtn = new Fennoro.MyButton();
            this.closeBtn = new Fennoro.MyButton();
            ((System.ComponentModel.ISupportInitialize)(this.reportGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // reportGrid
            // 
            this.reportGrid.AllowUserToAddRows = false;
            this.reportGrid.AllowUserToDeleteRows = false;
            this.reportGrid.AllowUserToOrderColumns = true;
            this.reportGrid.BackgroundColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.reportGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.reportGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.OnlineStatus,
            this.ActiveStatus,
            this.LevelStr});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.reportGrid.DefaultCellStyle = dataGridViewCellStyle2;
            this.reportGrid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.reportGrid.Location = new System.Drawing.Point(24, 81);
            this.reportGrid.MultiSelect = false;
            this.reportGrid.Name = "reportGrid";
            this.reportGrid.ReadOnly = true;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.reportGrid.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.reportGrid.RowTemplate.ReadOnly = true;
            this.reportGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.reportGrid.Size = new System.Drawing.Size(537, 424);
            this.reportGrid.TabIndex = 91;
            this.reportGrid.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.reportGrid_ColumnHeaderMouseClick);
            // 
            // OnlineStatus
            // 
            this.OnlineStatus.HeaderText = "OnlineStatus";
            this.OnlineStatus.Name = "OnlineStatus";
            this.OnlineStatus.ReadOnly = true;
            this.OnlineStatus.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.OnlineStatus.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // ActiveStatus
            // 
            this.ActiveStatus.HeaderText = "ActiveStatus";
            this.ActiveStatus.Name = "ActiveStatus";
            this.ActiveStatus.ReadOnly = true;
            // 
            // LevelStr
            // 
            this.LevelStr.HeaderText = "LevelStr";
            this.LevelStr.Name = "LevelStr";
            this.LevelStr.ReadOnly = true;
            // 
            // makeUserLogoutBtn
            // 
            this.makeUserLogoutBtn.AlwaysClicked = false;
            this.makeUserLogoutBtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("makeUserLogoutBtn.BackgroundImage")));
            this.makeUserLogoutBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.makeUserLogoutBtn.ClickImageFileName = "Logoutclick.jpg";
            this.makeUserLogoutBtn.Has3StateImages = true;
            this.makeUserLogoutBtn.Index = ((byte)(0));
            this.makeUserLogoutBtn.IsImageFromAVPath = false;
            this.makeUserLogoutBtn.Location = new System.Drawing.Point(228, 522);
            this.makeUserLogoutBtn.Name = "makeUserLogoutBtn";
            this.makeUserLogoutBtn.NormalImageFileName = "Logoutnorm.jpg";
            this.makeUserLogoutBtn.OverImageFileName = "Logoutover.jpg";
            this.makeUserLogoutBtn.RightTooltipAlign = false;
            this.makeUserLogoutBtn.Size = new System.Drawing.Size(120, 32);
            this.makeUserLogoutBtn.TabIndex = 93;
            this.makeUserLogoutBtn.TabStop = false;
            this.makeUserLogoutBtn.Click += new System.EventHandler(this.makeUserLogoutBtn_Click);
            // 
            // refreshBtn
            // 
            this.refreshBtn.AlwaysClicked = false;
            this.refreshBtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("refreshBtn.BackgroundImage")));
            this.refreshBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.refreshBtn.ClickImageFileName = "Refreshclick.jpg";
            this.refreshBtn.Has3StateImages = true;
            this.refreshBtn.Index = ((byte)(0));
            this.refreshBtn.IsImageFromAVPath = false;
            this.refreshBtn.Location = new System.Drawing.Point(505, 12);
            this.refreshBtn.Name = "refreshBtn";
            this.refreshBtn.NormalImageFileName = "Refreshnorm.jpg";
            this.refreshBtn.OverImageFileName = "Refreshover.jpg";
            this.refreshBtn.RightTooltipAlign = false;
            this.refreshBtn.Size = new System.Drawing.Size(40, 32);
            this.refreshBtn.TabIndex = 92;
            this.refreshBtn.TabStop = false;
            this.refreshBtn.Click += new System.EventHandler(this.refreshBtn_Click);
            // 
            // closeBtn
            // 
            this.closeBtn.AlwaysClicked = false;
            this.closeBtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("closeBtn.BackgroundImage")));
            this.closeBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.closeBtn.ClickImageFileName = "specialexitbtnClick.jpg";
            this.closeBtn.Has3StateImages = true;
            this.closeBtn.Index = ((byte)(0));
            this.closeBtn.IsImageFromAVPath = false;
            this.closeBtn.Location = new System.Drawing.Point(9, 28);
            this.closeBtn.Margin = new System.Windows.Forms.Padding(0);
            this.closeBtn.Name = "closeBtn";
            this.closeBtn.NormalImageFileName = "specialexitbtnNorm.jpg";
            this.closeBtn.OverImageFileName = "specialexitbtnOver.jpg";
            this.closeBtn.RightTooltipAlign = false;
            this.closeBtn.Size = new System.Drawing.Size(33, 27);
            this.closeBtn.TabIndex = 90;
            this.closeBtn.Click += new System.EventHandler(this.closeBtn_Click);
            // 
            // OnlineUsersList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlDark;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(585, 566);
            this.ControlBox = false;
            this.Controls.Add(this.makeUserLogoutBtn);
            this.Controls.Add(this.refreshBtn);
            this.Controls.Add(this.reportGrid);
            this.Controls.Add(this.closeBtn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "OnlineUsersList";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ChangePassword";
            this.Activated += new System.EventHandler(this.UsersList_Activated);
            ((System.ComponentModel.ISupportInitialize)(this.reportGrid)).EndInit();
            this.ResumeLayout(false);

        }
    }


}
