/*
 * A borderless dialog asks for a new password twice, checks the two entries, and passes the
 * outcome on through SweetLibraryNetwork.NewPassword before it closes. The OK button stores the
 * encoded result of the user name and the first box, but only after validation passes. The close
 * button stores an empty string.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Fennoro.EncodeObject;
using System.Data.SqlClient;
using SweetLibrary;

namespace Fennoro
{
    public class ChangePassword : Form
    {
        private IContainer components;
        protected MyButton OkBtn;
        private Label label2;
        private TextBox password1;
        private TextBox password2;
        private Label label1;
        protected MyButton closeBtn;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ChangePassword));
            this.OkBtn = new MyButton();
            this.label2 = new Label();
            this.password1 = new TextBox();
            this.password2 = new TextBox();
            this.label1 = new Label();
            this.closeBtn = new MyButton();
            ((ISupportInitialize)(this.OkBtn)).BeginInit();
            ((ISupportInitialize)(this.closeBtn)).BeginInit();
            SuspendLayout();
            this.OkBtn.AlwaysClicked = false;
            this.OkBtn.BackgroundImage = (Image)resources.GetObject("OkBtn.BackgroundImage");
            this.OkBtn.BackgroundImageLayout = ImageLayout.Stretch;
            this.OkBtn.ClickImageFileName = "okbtnclick.jpg";
            this.OkBtn.Has3StateImages = true;
            this.OkBtn.Index = 0;
            this.OkBtn.IsImageFromAVPath = false;
            this.OkBtn.Location = new Point(138, 210);
            this.OkBtn.Name = "OkBtn";
            this.OkBtn.NormalImageFileName = "okbtnnorm.jpg";
            this.OkBtn.OverImageFileName = "okbtnover.jpg";
            this.OkBtn.RightTooltipAlign = false;
            this.OkBtn.Size = new Size(120, 32);
            this.OkBtn.TabIndex = 77;
            this.OkBtn.TabStop = false;
            this.OkBtn.Click += new EventHandler(OkBtn_Click);
            this.label2.AutoSize = true;
            this.label2.BackColor = Color.Transparent;
            this.label2.Font = new Font("Arial", 15.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label2.ForeColor = Color.Yellow;
            this.label2.Location = new Point(306, 72);
            this.label2.Name = "label2";
            this.label2.Size = new Size(74, 24);
            this.label2.TabIndex = 86;
            this.label2.Text = "رمز جدید";
            this.password1.Font = new Font("Wingdings", 12f, FontStyle.Bold, GraphicsUnit.Point, 2);
            this.password1.Location = new Point(12, 68);
            this.password1.MaxLength = 10;
            this.password1.Name = "password1";
            this.password1.PasswordChar = 'µ';
            this.password1.Size = new Size(246, 25);
            this.password1.TabIndex = 87;
            this.password2.Font = new Font("Wingdings", 12f, FontStyle.Bold, GraphicsUnit.Point, 2);
            this.password2.Location = new Point(12, 140);
            this.password2.MaxLength = 10;
            this.password2.Name = "password2";
            this.password2.PasswordChar = 'µ';
            this.password2.Size = new Size(246, 25);
            this.password2.TabIndex = 88;
            this.label1.AutoSize = true;
            this.label1.BackColor = Color.Transparent;
            this.label1.Font = new Font("Arial", 15.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label1.ForeColor = Color.Yellow;
            this.label1.Location = new Point(263, 142);
            this.label1.Name = "label1";
            this.label1.Size = new Size(120, 24);
            this.label1.TabIndex = 89;
            this.label1.Text = "تکرار رمز جدید";
            this.closeBtn.AlwaysClicked = false;
            this.closeBtn.BackColor = Color.Transparent;
            this.closeBtn.BackgroundImage = (Image)resources.GetObject("closeBtn.BackgroundImage");
            this.closeBtn.BackgroundImageLayout = ImageLayout.Stretch;
            this.closeBtn.ClickImageFileName = "EXITBTNSELECTLEVELClick.jpg";
            this.closeBtn.Has3StateImages = true;
            this.closeBtn.Index = 0;
            this.closeBtn.IsImageFromAVPath = false;
            this.closeBtn.Location = new Point(9, 9);
            this.closeBtn.Margin = new Padding(0);
            this.closeBtn.Name = "closeBtn";
            this.closeBtn.NormalImageFileName = "EXITBTNSELECTLEVELNorm.jpg";
            this.closeBtn.OverImageFileName = "EXITBTNSELECTLEVELOver.jpg";
            this.closeBtn.RightTooltipAlign = false;
            this.closeBtn.Size = new Size(33, 27);
            this.closeBtn.TabIndex = 90;
            this.closeBtn.TabStop = false;
            this.closeBtn.Click += new EventHandler(closeBtn_Click);
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.ControlDark;
            this.BackgroundImage = (Image)resources.GetObject("$this.BackgroundImage");
            this.BackgroundImageLayout = ImageLayout.Stretch;
            base.ClientSize = new Size(402, 266);
            base.ControlBox = false;
            base.Controls.Add(this.closeBtn);
            base.Controls.Add(this.label1);
            base.Controls.Add(this.password2);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.password1);
            base.Controls.Add(this.OkBtn);
            this.FormBorderStyle = FormBorderStyle.None;
            base.Name = "ChangePassword";
            this.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "ChangePassword";
            ((ISupportInitialize)(this.OkBtn)).EndInit();
            ((ISupportInitialize)(this.closeBtn)).EndInit();
            ResumeLayout(false);
            this.PerformLayout();
        }

        public ChangePassword()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// The checks run in order and stop at the first failure, showing a single message: first
        /// box blank after trimming, then second box blank, then an exact match. Trimming is used
        /// only in the blank checks, so "a " and "a" still count as different.
        /// </summary>
        protected bool isDataValid()
        {
            if (password1.Text.Trim() == "")
            {
                FarsiMsg farsiMsg = new FarsiMsg();
                farsiMsg.ShowMsg("کلمه رمز نمیتواند خالی باشد","",MessageBoxButtons.OK,FarsiMsg.MsgType.INFORMATION);
                return false;
            }
            if (password2.Text.Trim() == "")
            {
                FarsiMsg farsiMsg = new FarsiMsg();
                farsiMsg.ShowMsg("تکرار کلمه رمز نمیتواند خالی باشد", "", MessageBoxButtons.OK, FarsiMsg.MsgType.INFORMATION);
                return false;
            }
            if (password1.Text != password2.Text)
            {
                FarsiMsg farsiMsg = new FarsiMsg();
                farsiMsg.ShowMsg("کلمه رمزهای وارد شده یکسان نیست!", null, MessageBoxButtons.OK, FarsiMsg.MsgType.INFORMATION);
                return false;
            }
            return true;
            
            
        }
        private void OkBtn_Click(object sender, EventArgs e)
        {
            // If validation fails, the form stays open and NewPassword keeps whatever value it
            // had.
            if (isDataValid())
            {
                

                SweetLibraryNetwork.NewPassword = LoginNetwork.Encode(SweetLibrary.UserName,password1.Text);
                Close();
            }
        }

        private void closeBtn_Click(object sender, EventArgs e)
        {
            // Cancelling clears NewPassword instead of leaving an earlier value in place.
            SweetLibraryNetwork.NewPassword = "";
            Close();
        }
    }
}
