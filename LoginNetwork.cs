/*
 * Implements the network login form: it lists the users stored for the current book, checks the
 * typed password against the stored one, and lets users add accounts or change passwords. On show,
 * ReadUserNames and GetNeededData load the user's name, stored password and flags, and isDataValid
 * compares them with the password box. The reset flag (isNewPasswordNeeded) is checked on show and
 * during validation, and forces a new password before login continues. After a successful login,
 * OkButtonOperation reads settings from the axTiny1 control into shared SweetLibrary state and
 * records the login time.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;
using SweetLibrary;


namespace Fennoro
{
	public class LoginNetwork : Login
	{
		/// <summary>
		/// True when the selected user's IsPasswordReset column is above zero; set by ReadUserNames
		/// and GetNeededData and cleared after UpdatePassword succeeds.
		/// </summary>
		bool isNewPasswordNeeded;
		private Label label2;
		private System.Windows.Forms.TextBox password;
		protected MyButton changePasswordBtn;
        private IContainer components;
        private AxTINYLib.AxTiny axTiny1;
		/// <summary>
		/// Stored (encoded) password of the selected user, as read from the Passwordd column;
		/// compared after Decode in isDataValid.
		/// </summary>
		string userPassword = "";

		public LoginNetwork():base()
		{
            InitializeComponent();
		}

        /// <summary>
        /// InsertNewUser must run before WriteLastloggedInUser, because the insert is what sets
        /// SweetLibrary.UserCode to the new row's identity.
        /// </summary>
        protected override void ActivateUserForm()
        {
            newUserBtn.ShowClicked();
            Form frm = new NewUserNetwork();
            frm.ShowDialog();
            if (SweetLibrary.newUserDefined)
            {
                Hide();
                InsertNewUser();
                WriteLastloggedInUser(SweetLibrary.UserCode);
                Close();
            }
        }


        #region password encoding and decoding:
        public static string Encode(string name, string password)
		{
			if (password.Trim().Length == 0 )
			{
					return password.Length.ToString() + "@@g*&@8%";
						
			}
			string deStr = "";

            
            // Any input containing "@@" is read as that marker: the digits before it are parsed as
            // a count and that many spaces are returned. For example, "3@@g*&@8%" yields "   ".
            int index = password.IndexOf("@@");
			if (index != -1)
			{
				int heShift =0;
				heShift   = Convert.ToInt32(password.Substring(0,index));
				for ( int i = 0; i < heShift; i ++ )
				{
					deStr += " ";
					
				}
				
				return deStr;
	

			}
			
			string realPass = name.Trim();
			int c = 0;
			// The key index wraps when it reaches the trimmed name length. For example, with name
			// "ab" and password "abc", the key characters used are a, b, a.
			for( int i = 0; i <password.Length; i ++ )
			{
				if (c == realPass.Length)
				{
					c = 0;
				}
                char hh = (char)((ushort)(password[i]) ^ (ushort)(name[c]));
                deStr += hh;
				c++;
			}
			return deStr;
		}

        /// <summary>
        /// Reverses Encode by running the same XOR again.
        /// </summary>
        public static string Decode(string name, string encodedPassword)
        {
            return Encode(name, encodedPassword);
        }
        #endregion

        /// <summary>
        /// Loads the current book's users sorted by name, binds them to the combo, and selects
        /// either the last logged-in user or the first row.
        /// </summary>
        protected override void ReadUserNames()
        {
            oleDbConnection1.Open();
            try
            {
                ds = new DataSet();
                daUser = new OleDbDataAdapter("SELECT * FROM SweetUser where BookNo=" + SweetLibrary.BookNo.ToString() + " order by Name", oleDbConnection1);

                daUser.Fill(ds, "SweetUser");
            }
            catch (System.Exception e)
            {
                System.Windows.Forms.MessageBox.Show(e.ToString());
            }
            finally
            {
                // The connection is closed before binding. If the fill failed, ds holds no
                // SweetUser table and the binding below gets null.
                oleDbConnection1.Close();
            }
            usersCombo.DisplayMember = "Name";
            usersCombo.ValueMember = "Code";
            usersCombo.DataSource = ds.Tables["SweetUser"];
            SweetLibrary.UserCode = ReadLastloggedInUser();
            // -1 means no last user was recorded. The first combo item is then used, so the table
            // is assumed to have at least one row.
            if (SweetLibrary.UserCode == -1)
            {
                usersCombo.SelectedItem = usersCombo.Items[0];

                SweetLibrary.UserName = ((DataRowView) (usersCombo.Items[usersCombo.SelectedIndex])).Row["Name"].ToString();
                SweetLibrary.UserCode = Convert.ToInt32(usersCombo.SelectedValue);

                userPassword = ((DataRowView) (usersCombo.Items[usersCombo.SelectedIndex])).Row["Passwordd"].ToString();
            }
            else
            {
                // Finds the remembered user by Code in the table, then selects the combo item by
                // Name. With duplicate names, the first match is selected.
                foreach (DataRow dr in ds.Tables["SweetUser"].Rows)
                {
                    if (Convert.ToInt32(dr["Code"]) == SweetLibrary.UserCode)
                    {
                        SweetLibrary.UserName = dr["Name"].ToString();
                        userPassword = dr["Passwordd"].ToString();
                        isNewPasswordNeeded = Convert.ToByte(dr["IsPasswordReset"]) > 0;
                        break;
                    }
                }
                for (int i = 0; i < usersCombo.Items.Count; i++)
                {
                    if (((DataRowView)usersCombo.Items[i]).Row["Name"].ToString() == SweetLibrary.UserName)
                    {
                        usersCombo.SelectedItem = usersCombo.Items[i];
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Adds a row for SweetLibrary.UserName with the encoded password typed in this form, and
        /// fixed starting values for the other columns. IsNetWorkUser comes from
        /// SweetLibrary.NetworkVersion.
        /// </summary>
        protected override void InsertNewUser()
        {
            string st = "";
            if (SweetLibrary.NetworkVersion)
            {
                st = "1";
            }
            else
            {
                st = "0";
            }
            string cmdText = "Insert into SweetUser (Name,Passwordd,IsNetWorkUser,SpeechConfidenceLevel,BookNo,IsClassBook,LessonNo,PartNo,SubpartNo,ShowResolutionMsg,IsInroductionMovieSeen,IsPasswordReset,HasAdminRights) values(?,?," + st + ",0," + SweetLibrary.BookNo.ToString() + ",1,1,1,1,1,0,0,0)";
            OleDbCommand myOleDbCommand = new OleDbCommand(cmdText, oleDbConnection1);
            myOleDbCommand.Parameters.AddWithValue("?", SweetLibrary.UserName ?? "");
            myOleDbCommand.Parameters.AddWithValue("?", Encode(SweetLibrary.UserName, password.Text));
            oleDbConnection1.Open();
            try
            {
                // @@IDENTITY must be queried on the same open connection, right after the insert,
                // to get the new row's key. It is only read when exactly one row was inserted.
                int howManyAffected = myOleDbCommand.ExecuteNonQuery();
                if (howManyAffected == 1)
                {
                    myOleDbCommand.Parameters.Clear();
                    myOleDbCommand.CommandText = "SELECT @@IDENTITY AS 'UserCode'";
                    SweetLibrary.UserCode = Convert.ToInt32(myOleDbCommand.ExecuteScalar());
                }
            }
            catch (System.Exception e)
            {
                System.Windows.Forms.MessageBox.Show(e.ToString());
            }
            finally
            {
                oleDbConnection1.Close();
                // Matches the SpeechConfidenceLevel of 0 that the insert writes. It runs even when
                // the insert fails.
                SweetLibrary.SpeechConfidenceLevel = 0;
            }
        }

		/// <summary>
		/// Writes SweetLibraryNetwork.NewPassword exactly as it was set, and clears IsPasswordReset
		/// for the current UserCode. Errors are shown in a message box and not rethrown.
		/// </summary>
		private void UpdatePassword()
		{
			string cmdText = "update SweetUser set Passwordd = ?" + " , IsPasswordReset = 0 "+" where Code = "+ SweetLibrary.UserCode.ToString();
            
			OleDbCommand myOleDbCommand = new OleDbCommand(cmdText, oleDbConnection1);
			myOleDbCommand.Parameters.AddWithValue("?", SweetLibraryNetwork.NewPassword ?? "");
			oleDbConnection1.Open();
			try
			{
				int howManyAffected = myOleDbCommand.ExecuteNonQuery();
			}
			catch( System.Exception e)
			{ 
				System.Windows.Forms.MessageBox.Show(e.ToString());
			}
			finally
			{
				oleDbConnection1.Close();
			}
		}

        /// <summary>
        /// if the data is not validated returns false, otherwise true
        /// </summary>
        /// <returns></returns>
        protected override bool isDataValid()
        {
            // Checks in order: the password must not be blank, it must equal the decoded stored
            // password, and if the reset flag is set a new password must be entered. An empty
            // NewPassword after the dialog counts as failure.
            if (password.Text.Trim() == "")
            {
                FarsiMsg msg = new FarsiMsg();
                msg.ShowMsg("کلمه رمز نمیتواند خالی باشد", "", MessageBoxButtons.OK, FarsiMsg.MsgType.None);
                return false;
            }
            if (Decode(SweetLibrary.UserName, userPassword) != password.Text)
            {
                FarsiMsg msg = new FarsiMsg();
                msg.ShowMsg("کلمه رمز درست نیست!", null, MessageBoxButtons.OK,
                                FarsiMsg.MsgType.None);
                return false;
            }
            else
            {
                if (isNewPasswordNeeded)
                {
                    FarsiMsg msg = new FarsiMsg();

                    msg.ShowMsg("کلمه رمز شما توسط مدیر سیستم پاک شده است، برای ادامه باید کلمه رمز جدید تعریف نمایید", "", MessageBoxButtons.OK, FarsiMsg.MsgType.None);
                    ChangePassword frm = new ChangePassword();
                    frm.ShowDialog();
                    if (SweetLibraryNetwork.NewPassword == "")
                    {
                        return false;
                    }
                    UpdatePassword();
                    isNewPasswordNeeded = false;
                    return true;
                }
                return true;
            }
        }


		private void changePasswordBtn_Click(object sender, System.EventArgs e)
		{
			// The current password must pass validation before the change dialog opens. An empty
			// NewPassword afterwards means no change was made.
			if (isDataValid() == false)
			{
				return;
			}
			Form frm = new ChangePassword();
			frm.ShowDialog();
			if (SweetLibraryNetwork.NewPassword == "")
			{
				return;
			}
			UpdatePassword();
		}

        /// <summary>
        /// Reloads the reset flag, admin rights and stored password from whichever combo row is now
        /// selected, so the values follow the user's selection.
        /// </summary>
        protected override void GetNeededData()
        {
            isNewPasswordNeeded = Convert.ToByte(((DataRowView)usersCombo.Items[usersCombo.SelectedIndex]).Row["IsPasswordReset"]) > 0;
            SweetLibraryNetwork.HasCurrentUserAdminRights = Convert.ToByte(((DataRowView)usersCombo.Items[usersCombo.SelectedIndex]).Row["HasAdminRights"]) > 0;
            userPassword = ((DataRowView)usersCombo.Items[usersCombo.SelectedIndex]).Row["Passwordd"].ToString(); 
            
        }

		protected override void OkButtonOperation()
		{
			// avDataPath is cleared while the control is set up. It is restored only on the
			// success path, so every early Close leaves it empty.
			string tmpAVPath = SweetLibrary.avDataPath;
			SweetLibrary.avDataPath = "";
                axTiny1.ServerIP = SweetLibraryNetwork.ServerIPOrName;
				axTiny1.NetWorkINIT = true;
				if (axTiny1.TinyErrCode == 7)
				{
					SweetLibrary.ShowSpecialMessage(9997);
					Close();
				}
                if (axTiny1.TinyErrCode == 0)
                {
                    // The control must report error code 0 after network init before its password
                    // is set and DataPartition is read.
                    axTiny1.UserPassWord = SweetLibrary.Decrypt3DES("<3DES_KEY>", "<ENCRYPTED_DONGLE_PASSWORD>", false, ';');

					
                    axTiny1.ShowTinyInfo = true;
                    int offset = 10;
                    if (axTiny1.TinyErrCode == 0)
                    {
                        string str = axTiny1.DataPartition;
                        // Each marker must sit at a fixed position in DataPartition: "Intro" at 0,
                        // "Level1" at 9, "Level2" at 19, "Level3" at 29. When it does, myArry[i*2]
                        // is set to 3016+i; for example, i=2 gives myArry[4]=3018. A marker
                        // elsewhere skips that entry through continue.
                        for (byte i = 1; i < 5; i++)
                        {
                            switch (i)
                            {
                                case 1:
                                    {
                                        if (str.IndexOf("Intro") != offset - 10)
                                        {
                                            continue;
                                        }
                                        SweetLibrary.myArry[i * 2] = 3016 + i;
                                        break;
                                    }
                                case 2:
                                    {
                                        if (str.IndexOf("Level1") != offset - 1)
                                        {
                                            continue;
                                        }
                                        SweetLibrary.myArry[i * 2] = 3016 + i;
                                        break;
                                    }
                                case 3:
                                    {
                                        if (str.IndexOf("Level2") != ((offset + 10) - 1))
                                        {
                                            continue;
                                        }
                                        SweetLibrary.myArry[i * 2] = 3016 + i;
                                        break;
                                    }
                                case 4:
                                    {
                                        if (str.IndexOf("Level3") != ((offset + 20) - 1))
                                        {
                                            continue;
                                        }
                                        SweetLibrary.myArry[i * 2] = 3016 + i;
                                        break;
                                    }
                                default:
                                    {
                                        SweetLibrary.myArry[i * 2] = 2812 + i;
                                        break;
                                    }
                            }
                        }
                        SweetLibrary.avDataPath = tmpAVPath;
					}
					else
					{
						Close();
                        return;
					}
				}
				else
				{
					if (axTiny1.TinyErrCode == 1)
					{
						SweetLibrary.ShowSpecialMessage(9999);
					}
					Close();
                    return;
				}
			// Reached only when initialization did not fail; it stores the login time using the
			// server's date.
			SweetLibrary.SaveUserLoginTime(SweetLibraryNetwork.GetServerDate());

		}

		/// <summary>
		/// Runs when the form is shown. If the selected user's password was reset, the user must
		/// enter a new one before anything else. On success it finishes the login the same way as
		/// OK: OkButtonOperation, then GetUserInfo, then Close.
		/// </summary>
		private void ValidateUser()
		{
			if (isNewPasswordNeeded)
			{
				FarsiMsg msg = new FarsiMsg();
				string  s = "کلمه رمز شما هنوز تعریف نشده یا توسط مدیر سیستم پاک شده است، برای ادامه باید کلمه رمز جدید تعریف نمایید";
				// For a user named ADMIN (any case), the user name is added to the front of the
				// message.
				if (SweetLibrary.UserName.ToString().ToUpper() == "ADMIN")
				{
					s = " کاربر"+ SweetLibrary.UserName + " ، " + s;
				}
				msg.ShowMsg(s,"", MessageBoxButtons.OK, FarsiMsg.MsgType.None);
				ChangePassword frm = new ChangePassword();
				frm.ShowDialog();
				if (SweetLibraryNetwork.NewPassword == "")
				{
					// Cancelling the dialog leaves the form open with the reset flag still set.
					return;
				}
				UpdatePassword();
				isNewPasswordNeeded = false;
				OkButtonOperation();
                SweetLibrary.GetUserInfo(SweetLibrary.UserCode);
                Close();
			}
		}

		private void LoginNetwork_Shown(object sender, System.EventArgs e)
		{
			ValidateUser();
		}

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoginNetwork));
            this.label2 = new System.Windows.Forms.Label();
            this.password = new System.Windows.Forms.TextBox();
            this.changePasswordBtn = new MyButton();
            this.axTiny1 = new AxTINYLib.AxTiny();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.closeBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.newUserBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OkBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.helpBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.changePasswordBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.axTiny1)).BeginInit();
            this.SuspendLayout();
            // 
            // closeBtn
            // 
            this.closeBtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("closeBtn.BackgroundImage")));
            // 
            // newUserBtn
            // 
            this.newUserBtn.Visible = false;
            // 
            // OkBtn
            // 
            this.OkBtn.Location = new System.Drawing.Point(330, 293);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.Yellow;
            this.label2.Location = new System.Drawing.Point(376, 191);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(74, 24);
            this.label2.TabIndex = 84;
            this.label2.Text = "کلمه رمز";
            // 
            // password
            // 
            this.password.Font = new System.Drawing.Font("Wingdings", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.password.Location = new System.Drawing.Point(85, 183);
            this.password.MaxLength = 15;
            this.password.Name = "password";
            this.password.PasswordChar = 'µ';
            this.password.Size = new System.Drawing.Size(241, 25);
            this.password.TabIndex = 85;
            // 
            // changePasswordBtn
            // 
            this.changePasswordBtn.AlwaysClicked = false;
            this.changePasswordBtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("changePasswordBtn.BackgroundImage")));
            this.changePasswordBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.changePasswordBtn.ClickImageFileName = "CHANGEPASSBTNclick.jpg";
            this.changePasswordBtn.Has3StateImages = true;
            this.changePasswordBtn.Index = ((byte)(0));
            this.changePasswordBtn.IsImageFromAVPath = false;
            this.changePasswordBtn.Location = new System.Drawing.Point(85, 293);
            this.changePasswordBtn.Name = "changePasswordBtn";
            this.changePasswordBtn.NormalImageFileName = "CHANGEPASSBTNnorm.jpg";
            this.changePasswordBtn.OverImageFileName = "CHANGEPASSBTNover.jpg";
            this.changePasswordBtn.RightTooltipAlign = false;
            this.changePasswordBtn.Size = new System.Drawing.Size(120, 32);
            this.changePasswordBtn.TabIndex = 86;
            this.changePasswordBtn.TabStop = false;
            this.changePasswordBtn.Click += new System.EventHandler(this.changePasswordBtn_Click);
            // 
            // axTiny1
            // 
            this.axTiny1.Enabled = true;
            this.axTiny1.Location = new System.Drawing.Point(5, 331);
            this.axTiny1.Name = "axTiny1";
            this.axTiny1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axTiny1.OcxState")));
            this.axTiny1.Size = new System.Drawing.Size(100, 50);
            this.axTiny1.TabIndex = 87;
            this.axTiny1.Visible = false;
            // 
            // LoginNetwork
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(522, 414);
            this.Controls.Add(this.axTiny1);
            this.Controls.Add(this.changePasswordBtn);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.password);
            this.Name = "LoginNetwork";
            this.Text = "LoginNetwork";
            this.Shown += new System.EventHandler(this.LoginNetwork_Shown);
            this.Controls.SetChildIndex(this.helpBtn, 0);
            this.Controls.SetChildIndex(this.usersCombo, 0);
            this.Controls.SetChildIndex(this.newUserBtn, 0);
            this.Controls.SetChildIndex(this.OkBtn, 0);
            this.Controls.SetChildIndex(this.closeBtn, 0);
            this.Controls.SetChildIndex(this.password, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.changePasswordBtn, 0);
            this.Controls.SetChildIndex(this.axTiny1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.ds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.closeBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.newUserBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OkBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.helpBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.changePasswordBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.axTiny1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion
    }
}
