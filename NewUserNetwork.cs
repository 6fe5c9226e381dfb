/*
 * A Windows Forms dialog that extends the base new-user form with a password box, a normal/admin
 * radio pair and a must-change-password checkbox. When OK is pressed, OkButtonOperation runs the
 * base checks plus a non-blank password check, then InsertNewUser writes one SweetUser row. The
 * row goes through an OLE DB connection that the constructor builds from SweetLibrary's connection
 * string.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Data.OleDb;
namespace Fennoro
{
	public class NewUserNetwork : NewUser
	{
		protected OleDbConnection oleDbConnection1;
		protected DataSet ds;
		protected OleDbDataAdapter daUser;
		private IContainer components;
		private RadioButton normalUser;
		private RadioButton adminUser;
		private CheckBox userHaveToChangePassword;
		private Panel panel1;
		private TextBox password;
		private Label label2;
		public NewUserNetwork()
		{
			this.InitializeComponent();
			this.oleDbConnection1 = new OleDbConnection();
			this.oleDbConnection1.ConnectionString = SweetLibrary.dbConnectionString;
		}
		protected override bool isDataValid()
		{
			if (!base.isDataValid())
			{
				return false;
			}
			// Base validation runs first and stops here on failure; Trim makes an all-space
			// password count as empty.
			if (this.password.Text.Trim() == "")
			{
				FarsiMsg msg = new FarsiMsg();
				msg.ShowMsg("کلمه رمز نمیتواند خالی باشد", "", MessageBoxButtons.OK, FarsiMsg.MsgType.Question);
				return false;
			}
			return true;
		}

		private void InsertNewUser()
		{
			string networkFlag;
			if (SweetLibrary.NetworkVersion)
			{
				networkFlag = "1";
			}
			else
			{
				networkFlag = "0";
			}
			string adminFlag;
			if (this.adminUser.Checked)
			{
				adminFlag = "1";
			}
			else
			{
				adminFlag = "0";
			}
			string passwordResetFlag;
			if (this.userHaveToChangePassword.Checked)
			{
				passwordResetFlag = "1";
			}
			else
			{
				passwordResetFlag = "0";
			}
			// OLE DB placeholders are positional, so the two parameters added below must stay in
			// Name, Passwordd order. With a network version, admin checked and no reset, the tail
			// reads values(?,?,1,0,<BookNo>,1,1,1,1,1,0,0,1).
			string selectCommandText = "Insert into SweetUser (Name,Passwordd,IsNetWorkUser,SpeechConfidenceLevel,BookNo,IsClassBook,LessonNo,PartNo,SubpartNo,ShowResolutionMsg,IsInroductionMovieSeen,IsPasswordReset,HasAdminRights) values(?,?," + networkFlag + ",0," + SweetLibrary.BookNo.ToString() + ",1,1,1,1,1,0," + passwordResetFlag + "," + adminFlag + ")";
			OleDbCommand oleDbCommand = new OleDbCommand(selectCommandText, this.oleDbConnection1);
			oleDbCommand.Parameters.AddWithValue("@Name", this.userName.Text);
			oleDbCommand.Parameters.AddWithValue("@Passwordd", LoginNetwork.Encode(this.userName.Text, this.password.Text));
			// Open sits outside the try, so an open failure propagates to the caller instead of
			// reaching the message box.
			this.oleDbConnection1.Open();
			try
			{
				oleDbCommand.ExecuteNonQuery();
			}
			catch (Exception ex)
			{
				// Insert errors are shown and swallowed, so OkButtonOperation still returns true.
				MessageBox.Show(ex.ToString());
			}
			finally
			{
				this.oleDbConnection1.Close();
				// Runs whether or not the insert succeeded.
				SweetLibrary.SpeechConfidenceLevel = 0;
			}
		}
		protected override bool OkButtonOperation()
		{
			if (!this.isDataValid())
			{
				return false;
			}
			this.InsertNewUser();
			return true;
		}
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(NewUserNetwork));
			this.normalUser = new RadioButton();
			this.adminUser = new RadioButton();
			this.userHaveToChangePassword = new CheckBox();
			this.panel1 = new Panel();
			this.password = new TextBox();
			this.label2 = new Label();
			((ISupportInitialize)this.closeBtn).BeginInit();
			((ISupportInitialize)this.OkBtn).BeginInit();
			this.panel1.SuspendLayout();
			base.SuspendLayout();
			this.closeBtn.Location = new System.Drawing.Point(18, 12);
			this.OkBtn.Location = new System.Drawing.Point(162, 362);
			this.userName.Location = new System.Drawing.Point(75, 93);
			this.label1.Location = new System.Drawing.Point(335, 96);
			this.normalUser.AutoSize = true;
			this.normalUser.BackColor = Color.Transparent;
			this.normalUser.Checked = true;
			this.normalUser.Font = new System.Drawing.Font("Arial", 15f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.normalUser.Location = new System.Drawing.Point(80, 16);
			this.normalUser.Name = "normalUser";
			this.normalUser.RightToLeft = RightToLeft.Yes;
			this.normalUser.Size = new System.Drawing.Size(108, 28);
			this.normalUser.TabIndex = 84;
			this.normalUser.TabStop = true;
			this.normalUser.Text = "کاربر عادی";
			this.normalUser.UseVisualStyleBackColor = false;
			this.adminUser.AutoSize = true;
			this.adminUser.BackColor = Color.Transparent;
			this.adminUser.Font = new System.Drawing.Font("Arial", 15f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.adminUser.Location = new System.Drawing.Point(77, 59);
			this.adminUser.Name = "adminUser";
			this.adminUser.RightToLeft = RightToLeft.Yes;
			this.adminUser.Size = new System.Drawing.Size(111, 28);
			this.adminUser.TabIndex = 85;
			this.adminUser.Text = "مدیر سیستم";
			this.adminUser.UseVisualStyleBackColor = false;
			this.userHaveToChangePassword.AutoSize = true;
			this.userHaveToChangePassword.BackColor = Color.Transparent;
			this.userHaveToChangePassword.Font = new System.Drawing.Font("Arial", 15f, FontStyle.Bold, GraphicsUnit.Point, 178);
			this.userHaveToChangePassword.Location = new System.Drawing.Point(54, 310);
			this.userHaveToChangePassword.Name = "userHaveToChangePassword";
			this.userHaveToChangePassword.RightToLeft = RightToLeft.Yes;
			this.userHaveToChangePassword.Size = new System.Drawing.Size(347, 28);
			this.userHaveToChangePassword.TabIndex = 86;
			this.userHaveToChangePassword.Text = "کاربر در اولین ورود به سیستم تغییر رمز دهد";
			this.userHaveToChangePassword.UseVisualStyleBackColor = false;
			this.panel1.BackColor = Color.Transparent;
			this.panel1.Controls.Add(this.normalUser);
			this.panel1.Controls.Add(this.adminUser);
			this.panel1.Location = new System.Drawing.Point(213, 195);
			this.panel1.Name = "panel1";
			this.panel1.RightToLeft = RightToLeft.Yes;
			this.panel1.Size = new System.Drawing.Size(197, 100);
			this.panel1.TabIndex = 87;
			this.password.Font = new System.Drawing.Font("Wingdings", 12f, FontStyle.Bold, GraphicsUnit.Point, 2);
			this.password.Location = new System.Drawing.Point(75, 152);
			this.password.MaxLength = 15;
			this.password.Name = "password";
			this.password.PasswordChar = 'µ';
			this.password.Size = new System.Drawing.Size(232, 25);
			this.password.TabIndex = 83;
			this.label2.AutoSize = true;
			this.label2.BackColor = Color.Transparent;
			this.label2.Font = new System.Drawing.Font("Arial", 15.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.label2.Location = new System.Drawing.Point(333, 155);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(74, 24);
			this.label2.TabIndex = 82;
			this.label2.Text = "کلمه رمز";
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			this.BackgroundImage = ((System.Drawing.Image)(componentResourceManager.GetObject("$this.BackgroundImage")));
			base.ClientSize = new System.Drawing.Size(472, 437);
			base.Controls.Add(this.label2);
			base.Controls.Add(this.password);
			base.Controls.Add(this.panel1);
			base.Controls.Add(this.userHaveToChangePassword);
			base.Name = "NewUserNetwork";
			this.Text = "NewUserNetwork";
			base.Controls.SetChildIndex(this.OkBtn, 0);
			base.Controls.SetChildIndex(this.userHaveToChangePassword, 0);
			base.Controls.SetChildIndex(this.panel1, 0);
			base.Controls.SetChildIndex(this.label1, 0);
			base.Controls.SetChildIndex(this.password, 0);
			base.Controls.SetChildIndex(this.userName, 0);
			base.Controls.SetChildIndex(this.label2, 0);
			base.Controls.SetChildIndex(this.closeBtn, 0);
			((ISupportInitialize)this.closeBtn).EndInit();
			((ISupportInitialize)this.OkBtn).EndInit();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
