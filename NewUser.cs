using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Fennoro
{
    /// <summary>
    /// Asks for a new user's name. OK, when OkButtonOperation accepts, puts the name in
    /// SweetLibrary.UserName and sets SweetLibrary.newUserDefined; the opener inserts the user.
    /// Closing otherwise leaves newUserDefined false. NewUserNetwork adds a password and a role
    /// and inserts the user itself.
    /// </summary>
    public class NewUser : Form
    {
        protected TextBox userName;
        protected Label label1;
        protected MyButton OkBtn;
        protected MyButton closeBtn;

        public NewUser()
        {
            InitializeComponent();
            SweetLibrary.newUserDefined = false;
            OkBtn.Tooltp.Text = "تایید";
            closeBtn.Tooltp.Text = "انصراف";
            this.Controls.Add(OkBtn.Tooltp);
            this.Controls.Add(closeBtn.Tooltp);
        }

        //==============================================================================

        /// <summary>
        /// A name must be given.
        /// </summary>
        protected virtual bool isDataValid()
        {
            if (userName.Text.Trim() == "")
            {
                FarsiMsg msg = new FarsiMsg();
                msg.ShowMsg("نام کاربر نمیتواند خالی باشد", "", MessageBoxButtons.OK, FarsiMsg.MsgType.None);
                return false;
            }
            return true;
        }

        /// <summary>
        /// True when the user may be made.
        /// </summary>
        protected virtual bool OkButtonOperation()
        {
            return isDataValid();
        }

        private void OkBtn_Click(object sender, EventArgs e)
        {
            if (!OkButtonOperation())
                return;
            SweetLibrary.UserName = userName.Text;
            SweetLibrary.newUserDefined = true;
            Close();
        }

        private void closeBtn_Click(object sender, EventArgs e)
        {
            SweetLibrary.newUserDefined = false;
            Close();
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.userName = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.OkBtn = new Fennoro.MyButton();
            this.closeBtn = new Fennoro.MyButton();
            ((System.ComponentModel.ISupportInitialize)(this.OkBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.closeBtn)).BeginInit();
            this.SuspendLayout();
            // 
            // userName
            // 
            this.userName.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.userName.Location = new System.Drawing.Point(75, 93);
            this.userName.MaxLength = 20;
            this.userName.Name = "userName";
            this.userName.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.userName.Size = new System.Drawing.Size(232, 26);
            this.userName.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold);
            this.label1.ForeColor = System.Drawing.Color.Yellow;
            this.label1.Location = new System.Drawing.Point(335, 96);
            this.label1.Name = "label1";
            this.label1.Text = "نام کاربر";
            // 
            // OkBtn
            // 
            this.OkBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.OkBtn.ClickImageFileName = "okbtnclick.jpg";
            this.OkBtn.Location = new System.Drawing.Point(162, 170);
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
            // NewUser
            // 
            this.BackColor = System.Drawing.Color.FromArgb(0, 51, 102);
            this.ClientSize = new System.Drawing.Size(472, 230);
            this.Controls.Add(this.userName);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.OkBtn);
            this.Controls.Add(this.closeBtn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "NewUser";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "NewUser";
            ((System.ComponentModel.ISupportInitialize)(this.OkBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.closeBtn)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
