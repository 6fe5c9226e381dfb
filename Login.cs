using System;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;

namespace Fennoro
{
    /// <summary>
    /// Choosing the user of the current level (BookNo) from table SweetUser, or making a new one.
    /// Choosing a name in the list sets SweetLibrary.UserName and UserCode; OK then remembers the
    /// user as the level's last logged-in user, loads the user's data (GetUserInfo) and closes.
    /// The close button restores the previous name and leaves UserCode = -1, which the callers
    /// read as cancelled. LoginNetwork adds the password and the licence key through the
    /// virtual methods.
    /// </summary>
    public class Login : Form
    {
        protected DataSet ds;
        protected OleDbConnection oleDbConnection1;
        protected OleDbDataAdapter daUser;
        protected ComboBox usersCombo;
        protected MyButton OkBtn;
        protected MyButton closeBtn;
        protected MyButton newUserBtn;
        protected MyButton helpBtn;
        private Label label1;
        private string savedUserName;

        public Login()
        {
            InitializeComponent();
            this.oleDbConnection1.ConnectionString = SweetLibrary.dbConnectionString;
            savedUserName = SweetLibrary.UserName;
            OkBtn.Tooltp.Text = "ورود";
            newUserBtn.Tooltp.Text = "کاربر جدید";
            helpBtn.Tooltp.Text = "راهنما";
            closeBtn.Tooltp.Text = "انصراف";
            this.Controls.Add(OkBtn.Tooltp);
            this.Controls.Add(newUserBtn.Tooltp);
            this.Controls.Add(helpBtn.Tooltp);
            this.Controls.Add(closeBtn.Tooltp);
        }

        //==============================================================================

        /// <summary>
        /// Opens NewUser; when a name was given there, inserts the user and closes as logged in.
        /// </summary>
        protected virtual void ActivateUserForm()
        {
            newUserBtn.ShowClicked();
            Form frm = new NewUser();
            frm.ShowDialog();
            if (SweetLibrary.newUserDefined)
            {
                InsertNewUser();
                if (SweetLibrary.UserCode != -1)
                {
                    WriteLastloggedInUser(SweetLibrary.UserCode);
                    SweetLibrary.GetUserInfo(SweetLibrary.UserCode);
                }
                Close();
            }
        }

        /// <summary>
        /// Lists the users of the level and chooses the level's last logged-in user, else the
        /// first one.
        /// </summary>
        protected virtual void ReadUserNames()
        {
            ds = new DataSet();
            OleDbCommand selectCommand = new OleDbCommand("SELECT * FROM SweetUser where BookNo=? order by Name", oleDbConnection1);
            selectCommand.Parameters.AddWithValue("@BookNo", SweetLibrary.BookNo);
            daUser = new OleDbDataAdapter(selectCommand);
            try
            {
                oleDbConnection1.Open();
                daUser.Fill(ds, "SweetUser");
            }
            catch (System.Exception e)
            {
                System.Windows.Forms.MessageBox.Show(e.ToString());
            }
            finally
            {
                oleDbConnection1.Close();
            }
            usersCombo.DisplayMember = "Name";
            usersCombo.ValueMember = "Code";
            usersCombo.DataSource = ds.Tables["SweetUser"];
            int lastUserCode = ReadLastloggedInUser();
            for (int i = 0; i < usersCombo.Items.Count; i++)
            {
                if (Convert.ToInt32(((DataRowView)usersCombo.Items[i]).Row["Code"]) == lastUserCode)
                {
                    usersCombo.SelectedIndex = i;
                    return;
                }
            }
            if (usersCombo.Items.Count > 0)
                usersCombo.SelectedIndex = 0;
        }

        /// <summary>
        /// Inserts SweetUser.UserName as a user of the level; UserCode becomes its Code, or -1
        /// when the insert fails.
        /// </summary>
        protected virtual void InsertNewUser()
        {
            SweetLibrary.UserCode = -1;
            OleDbCommand command = new OleDbCommand("Insert into SweetUser (Name,Passwordd,IsNetWorkUser,SpeechConfidenceLevel,BookNo,IsClassBook,LessonNo,PartNo,SubpartNo,ShowResolutionMsg,IsInroductionMovieSeen,IsPasswordReset,HasAdminRights) values(?,?,?,0,?,1,1,1,1,1,0,0,0)", oleDbConnection1);
            command.Parameters.AddWithValue("@Name", SweetLibrary.UserName ?? "");
            command.Parameters.AddWithValue("@Passwordd", "");
            command.Parameters.AddWithValue("@IsNetWorkUser", (byte)(SweetLibrary.NetworkVersion ? 1 : 0));
            command.Parameters.AddWithValue("@BookNo", SweetLibrary.BookNo);
            try
            {
                oleDbConnection1.Open();
                if (command.ExecuteNonQuery() == 1)
                {
                    command.Parameters.Clear();
                    command.CommandText = "SELECT @@IDENTITY AS 'UserCode'";
                    SweetLibrary.UserCode = Convert.ToInt32(command.ExecuteScalar());
                }
            }
            catch (System.Exception e)
            {
                System.Windows.Forms.MessageBox.Show(e.ToString());
            }
            finally
            {
                oleDbConnection1.Close();
                SweetLibrary.SpeechConfidenceLevel = 0;
            }
        }

        /// <summary>
        /// True when a user is chosen.
        /// </summary>
        protected virtual bool isDataValid()
        {
            return usersCombo.SelectedIndex >= 0;
        }

        /// <summary>
        /// What the chosen user's row gives besides name and code; nothing in this edition.
        /// </summary>
        protected virtual void GetNeededData()
        {
        }

        /// <summary>
        /// Done on OK before the user is remembered and loaded; nothing in this edition.
        /// </summary>
        protected virtual void OkButtonOperation()
        {
        }

        /// <summary>
        /// The level's last logged-in user (Configuration.LastLoggedInUserCodeForBook[BookNo]),
        /// or -1 when none is stored.
        /// </summary>
        protected int ReadLastloggedInUser()
        {
            int userCode = -1;
            OleDbCommand command = new OleDbCommand("select LastLoggedInUserCodeForBook" + SweetLibrary.BookNo.ToString() + " from Configuration", oleDbConnection1);
            try
            {
                oleDbConnection1.Open();
                object value = command.ExecuteScalar();
                if (value != null && value != DBNull.Value)
                    userCode = Convert.ToInt32(value);
            }
            catch (System.Exception e)
            {
                System.Windows.Forms.MessageBox.Show(e.ToString());
            }
            finally
            {
                oleDbConnection1.Close();
            }
            return userCode;
        }

        protected void WriteLastloggedInUser(int userCode)
        {
            OleDbCommand command = new OleDbCommand("update Configuration set LastLoggedInUserCodeForBook" + SweetLibrary.BookNo.ToString() + " = ?", oleDbConnection1);
            command.Parameters.AddWithValue("@UserCode", userCode);
            try
            {
                oleDbConnection1.Open();
                command.ExecuteNonQuery();
            }
            catch (System.Exception e)
            {
                System.Windows.Forms.MessageBox.Show(e.ToString());
            }
            finally
            {
                oleDbConnection1.Close();
            }
        }

        //==============================================================================

        private void Login_Load(object sender, EventArgs e)
        {
            ReadUserNames();
        }

        private void usersCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (usersCombo.SelectedIndex < 0)
                return;
            DataRow row = ((DataRowView)usersCombo.Items[usersCombo.SelectedIndex]).Row;
            SweetLibrary.UserName = row["Name"].ToString();
            SweetLibrary.UserCode = Convert.ToInt32(row["Code"]);
            GetNeededData();
        }

        private void OkBtn_Click(object sender, EventArgs e)
        {
            if (!isDataValid())
                return;
            OkButtonOperation();
            WriteLastloggedInUser(SweetLibrary.UserCode);
            SweetLibrary.GetUserInfo(SweetLibrary.UserCode);
            Close();
        }

        private void newUserBtn_Click(object sender, EventArgs e)
        {
            ActivateUserForm();
        }

        private void helpBtn_Click(object sender, EventArgs e)
        {
            new Help("STARTHLP.JPG").ShowDialog();
        }

        private void closeBtn_Click(object sender, EventArgs e)
        {
            SweetLibrary.UserName = savedUserName;
            SweetLibrary.UserCode = -1;
            Close();
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.ds = new System.Data.DataSet();
            this.oleDbConnection1 = new System.Data.OleDb.OleDbConnection();
            this.usersCombo = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.OkBtn = new Fennoro.MyButton();
            this.closeBtn = new Fennoro.MyButton();
            this.newUserBtn = new Fennoro.MyButton();
            this.helpBtn = new Fennoro.MyButton();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OkBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.closeBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.newUserBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.helpBtn)).BeginInit();
            this.SuspendLayout();
            // 
            // ds
            // 
            this.ds.DataSetName = "NewDataSet";
            // 
            // usersCombo
            // 
            this.usersCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.usersCombo.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.usersCombo.Location = new System.Drawing.Point(85, 117);
            this.usersCombo.Name = "usersCombo";
            this.usersCombo.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.usersCombo.Size = new System.Drawing.Size(241, 27);
            this.usersCombo.TabIndex = 1;
            this.usersCombo.SelectedIndexChanged += new System.EventHandler(this.usersCombo_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold);
            this.label1.ForeColor = System.Drawing.Color.Yellow;
            this.label1.Location = new System.Drawing.Point(350, 120);
            this.label1.Name = "label1";
            this.label1.Text = "نام کاربر";
            // 
            // OkBtn
            // 
            this.OkBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.OkBtn.ClickImageFileName = "okbtnclick.jpg";
            this.OkBtn.Location = new System.Drawing.Point(330, 293);
            this.OkBtn.Name = "OkBtn";
            this.OkBtn.NormalImageFileName = "okbtnnorm.jpg";
            this.OkBtn.OverImageFileName = "okbtnover.jpg";
            this.OkBtn.Size = new System.Drawing.Size(120, 32);
            this.OkBtn.TabStop = false;
            this.OkBtn.Click += new System.EventHandler(this.OkBtn_Click);
            // 
            // closeBtn
            // 
            this.closeBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.closeBtn.ClickImageFileName = "EXITBTNSELECTLEVELClick.jpg";
            this.closeBtn.Location = new System.Drawing.Point(18, 12);
            this.closeBtn.Name = "closeBtn";
            this.closeBtn.NormalImageFileName = "EXITBTNSELECTLEVELNorm.jpg";
            this.closeBtn.OverImageFileName = "EXITBTNSELECTLEVELOver.jpg";
            this.closeBtn.Size = new System.Drawing.Size(40, 40);
            this.closeBtn.TabStop = false;
            this.closeBtn.Click += new System.EventHandler(this.closeBtn_Click);
            // 
            // newUserBtn
            // 
            this.newUserBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.newUserBtn.ClickImageFileName = "Newuseraccountclick.jpg";
            this.newUserBtn.Location = new System.Drawing.Point(85, 293);
            this.newUserBtn.Name = "newUserBtn";
            this.newUserBtn.NormalImageFileName = "Newuseraccountnorm.jpg";
            this.newUserBtn.OverImageFileName = "Newuseraccountover.jpg";
            this.newUserBtn.Size = new System.Drawing.Size(120, 32);
            this.newUserBtn.TabStop = false;
            this.newUserBtn.Click += new System.EventHandler(this.newUserBtn_Click);
            // 
            // helpBtn
            // 
            this.helpBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.helpBtn.ClickImageFileName = "helpkmc.jpg";
            this.helpBtn.Location = new System.Drawing.Point(464, 12);
            this.helpBtn.Name = "helpBtn";
            this.helpBtn.NormalImageFileName = "helpkn.jpg";
            this.helpBtn.OverImageFileName = "helpkmo.jpg";
            this.helpBtn.RightTooltipAlign = true;
            this.helpBtn.Size = new System.Drawing.Size(40, 40);
            this.helpBtn.TabStop = false;
            this.helpBtn.Click += new System.EventHandler(this.helpBtn_Click);
            // 
            // Login
            // 
            this.BackColor = System.Drawing.Color.FromArgb(0, 51, 102);
            this.ClientSize = new System.Drawing.Size(522, 414);
            this.Controls.Add(this.usersCombo);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.OkBtn);
            this.Controls.Add(this.closeBtn);
            this.Controls.Add(this.newUserBtn);
            this.Controls.Add(this.helpBtn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Login";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Login";
            this.Load += new System.EventHandler(this.Login_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OkBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.closeBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.newUserBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.helpBtn)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
