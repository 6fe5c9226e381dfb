/*
 * Shows the SweetUser table in a grid and lets the user add, delete or flag users for a password
 * reset, reading and writing through one OleDbConnection. Each action opens the connection, runs
 * its SQL, closes it, then reloads with ReadUsersNames and refills the derived cells with
 * SetGridColorAndData. That pair must run in this order, because binding a new table resets the
 * unbound cells. The sort column lives in orderByStr, which header clicks change before a reload,
 * so every reload keeps the current order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Data.OleDb;
namespace Fennoro
{
	/// <summary>
	/// Lists SweetUser rows in a grid. The level and admin columns are filled in code after each
	/// data bind, not by the binding itself.
	/// </summary>
	public class UsersList : Form
	{
		protected OleDbConnection oleDbConnection1;
		protected DataSet ds;
		protected OleDbDataAdapter daUser;
		private IContainer components;
		protected MyButton closeBtn;
		protected DataGridView reportGrid;
		protected MyButton newUserBtn;
		protected MyButton deleteBtn;
		protected MyButton resetPasswordBtn;
		private DataGridViewTextBoxColumn LevelStr;
		private DataGridViewCheckBoxColumn AdminRight;
		/// <summary>
		/// Set until the first Activated event, so the derived cells are filled only once by
		/// activation and later by each explicit reload.
		/// </summary>
		private bool firstActivate = true;
		/// <summary>
		/// Holds the grid column name of the last header click, not the SQL column, so that a click
		/// on the same header can be ignored.
		/// </summary>
		private string lastOrderByStr = "";
		/// <summary>
		/// The SQL column placed after ORDER BY on every reload; it is only ever set to Name,
		/// BookNo or HasAdminRights.
		/// </summary>
		private string orderByStr = "Name";
		/// <summary>
		/// Builds the controls first, then the connection, then binds the rows, so that the grid
		/// exists when the table is bound.
		/// </summary>
		public UsersList()
		{
			this.InitializeComponent();
			this.oleDbConnection1 = new OleDbConnection();
			this.oleDbConnection1.ConnectionString = SweetLibrary.dbConnectionString;
			this.ReadUsersNames(this.orderByStr);
			// This must run after the first bind, because the Name column only exists once the
			// table is bound. It widens Name by half, for example from 100 to 150.
			this.reportGrid.Columns["Name"].Width += this.reportGrid.Columns["Name"].Width / 2;
			this.resetPasswordBtn.Tooltp.Text = "پاک کردن رمز کاربر";
			this.Controls.Add(this.resetPasswordBtn.Tooltp);
		}
		private void closeBtn_Click(object sender, EventArgs e)
		{
			this.Close();
		}
		private void newUserBtn_Click(object sender, EventArgs e)
		{
			// ShowDialog blocks until the new-user form closes, so the reload that follows sees
			// any row it added.
			Form form = new NewUserNetwork();
			form.ShowDialog();
			this.ReadUsersNames(this.orderByStr);
			this.SetGridColorAndData();
		}
		/// <summary>
		/// Opens the connection itself, so it must be closed on entry. The SELECT reads its ORDER
		/// BY column from orderByStr.
		/// </summary>
		private void ReadUsersNames(string orderby)
		{
			string selectCommandText = "SELECT Name,BookNo,HasAdminRights,Code FROM SweetUser order by " + this.orderByStr;
			this.oleDbConnection1.Open();
			try
			{
				// Fill appends rows to an existing table, so a new DataSet is built on each reload
				// to keep an earlier sort's rows from piling up.
				this.ds = new DataSet();
				this.daUser = new OleDbDataAdapter(selectCommandText, this.oleDbConnection1);
				this.daUser.Fill(this.ds, "SweetUser");
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.ToString());
			}
			finally
			{
				this.oleDbConnection1.Close();
			}
			// Rebinding clears the unbound LevelStr and AdminRight cells, so every reload is
			// followed by SetGridColorAndData.
			this.reportGrid.DataSource = this.ds.Tables["SweetUser"];
		}
		private void UsersList_Activated(object sender, EventArgs e)
		{
			// The first fill of the derived cells waits until the form is shown. The flag stops
			// later activations from filling them again.
			if (this.firstActivate)
			{
				this.SetGridColorAndData();
			}
			this.firstActivate = false;
		}

		/// <summary>
		/// Stripes odd rows (the second, fourth and so on) and fills the display columns from the
		/// hidden data columns.
		/// </summary>
		private void SetGridColorAndData()
		{
			// Walks the bound rows by index; there are no blank new rows to skip, since
			// AllowUserToAddRows is false.
			for (short row = 0; row < this.reportGrid.RowCount; row += 1)
			{
				if (row % 2 == 1)
				{
					for (int i = 0; i < this.reportGrid.ColumnCount; i++)
					{
						this.reportGrid[i, (int)row].Style.BackColor = Color.LightBlue;
					}
				}
				// Convert.ToByte throws OverflowException for a stored value above 255.
				byte bookNo = Convert.ToByte(this.reportGrid["BookNo", (int)row].Value);
				string text = "";
				byte level = bookNo;
				// BookNo values 1 to 4 map to level names. Any other value, including 0, leaves
				// the level blank.
				switch (level)
				{
				case 1: text = "Intro"; break;
				case 2: text = "Level 1"; break;
				case 3: text = "Level 2"; break;
				case 4: text = "Level 3"; break;
				}
				this.reportGrid["LevelStr", (int)row].Value = text;
				// Any nonzero HasAdminRights counts as admin.
				if (Convert.ToByte(this.reportGrid["HasAdminRights", (int)row].Value) > 0)
				{
					this.reportGrid["AdminRight", (int)row].Value = true;
				}
				else
				{
					this.reportGrid["AdminRight", (int)row].Value = false;
				}
			}
			// Header texts are set again on each pass, because binding generates the data columns
			// under their field names.
			this.reportGrid.Columns["LevelStr"].HeaderText = "سطح";
			this.reportGrid.Columns["AdminRight"].HeaderText = "مدیر سیستم";
			this.reportGrid.Columns["Name"].HeaderText = "نام";
			// These columns are hidden, not removed, because delete, reset and sorting read them
			// by name.
			this.reportGrid.Columns["HasAdminRights"].Visible = false;
			this.reportGrid.Columns["BookNo"].Visible = false;
			this.reportGrid.Columns["Code"].Visible = false;
		}
		/// <summary>
		/// Refuses the admin row, counts the user's dependent rows, asks for confirmation, then
		/// deletes and reloads. The connection opened here is closed on every path through the
		/// finally block.
		/// </summary>
		private void deleteBtn_Click(object sender, EventArgs e)
		{
			// The admin account is blocked by name, ignoring case, so "Admin" is refused too.
			if (this.reportGrid.CurrentRow.Cells["Name"].Value.ToString().ToUpper() == "ADMIN")
			{
				FarsiMsg adminMsg = new FarsiMsg();
				adminMsg.ShowMsg("مجاز به حذف کاربر admin نیستید!!!", "", MessageBoxButtons.OK, FarsiMsg.MsgType.Question);
				return;
			}
			// Code is the key used by every count and delete below; it is read from the hidden
			// column of the current row.
			int userCode = Convert.ToInt32(this.reportGrid.CurrentRow.Cells["Code"].Value);
			string cmdText = "SELECT count(*) from LessonPoint where UserCode=" + userCode;
			OleDbCommand oleDbCommand = new OleDbCommand(cmdText, this.oleDbConnection1);
			this.oleDbConnection1.Open();
			int recordCount = 0;
			try
			{
				recordCount = System.Convert.ToInt32(oleDbCommand.ExecuteScalar());
				// Notes are only counted when there is no progress, since any nonzero count picks
				// the warning prompt and the transactional delete.
				if (recordCount == 0)
				{
					oleDbCommand.CommandText = "SELECT count(*) from UserNote where UserCode=" + userCode;
					recordCount = System.Convert.ToInt32(oleDbCommand.ExecuteScalar());
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.ToString());
			}
			finally
			{
				// If counting throws, recordCount stays 0, and the plain prompt and single-row
				// delete follow.
				FarsiMsg msg = new FarsiMsg();
				// True only when the dialog returns Yes; any other answer takes the branch that
				// just closes the connection.
				bool confirmed;
				if (recordCount > 0)
				{
					confirmed = (msg.ShowMsg("این کاربر دارای درصد پیشرفت یا یادداشت میباشد، آیا مطمئنید میخواهید کاربر  «" + this.reportGrid.CurrentRow.Cells["Name"].Value.ToString() + "» را حذف کنید؟", "", MessageBoxButtons.YesNo, FarsiMsg.MsgType.Question) == FarsiMsg.MsgResults.Yes);
				}
				else
				{
					confirmed = (msg.ShowMsg("آیا مطمئنید میخواهید کاربر  «" + this.reportGrid.CurrentRow.Cells["Name"].Value.ToString() + "» را حذف کنید؟", "", MessageBoxButtons.YesNo, FarsiMsg.MsgType.Question) == FarsiMsg.MsgResults.Yes);
				}
				if (confirmed)
				{
					OleDbTransaction transaction = null;
					bool inTransaction = false;
					// Dependent rows are removed before the SweetUser row, in one transaction, so
					// a failure rolls all four deletes back.
					if (recordCount > 0)
					{
						inTransaction = true;
						// The transaction needs the connection that is still open from counting,
						// which is why the delete runs inside the finally block before any Close.
						transaction = this.oleDbConnection1.BeginTransaction(IsolationLevel.ReadCommitted);
						oleDbCommand.Transaction = transaction;
						oleDbCommand.CommandText = "Delete from UserNote where UserCode=" + userCode;
						try
						{
							System.Convert.ToInt32(oleDbCommand.ExecuteNonQuery());
							oleDbCommand.CommandText = "Delete from LessonPoint where UserCode=" + userCode;
							System.Convert.ToInt32(oleDbCommand.ExecuteNonQuery());
							oleDbCommand.CommandText = "Delete from SubpartPoint where UserCode=" + userCode;
							System.Convert.ToInt32(oleDbCommand.ExecuteNonQuery());
							oleDbCommand.CommandText = "Delete from SweetUser where Code=" + userCode;
							System.Convert.ToInt32(oleDbCommand.ExecuteNonQuery());
							transaction.Commit();
						}
						catch (Exception ex)
						{
							if (inTransaction)
							{
								transaction.Rollback();
							}
							msg.ShowMsg(ex.ToString(), "", MessageBoxButtons.OK, FarsiMsg.MsgType.Question);
						}
						finally
						{
							this.oleDbConnection1.Close();
						}
					}
					else
					{
						// With no progress or notes, only the SweetUser row is deleted, without a
						// transaction. SubpartPoint is not checked on this path.
						oleDbCommand.CommandText = "Delete from SweetUser where Code=" + userCode;
						try
						{
							System.Convert.ToInt32(oleDbCommand.ExecuteNonQuery());
						}
						catch (Exception ex)
						{
							msg.ShowMsg(ex.ToString(), "", MessageBoxButtons.OK, FarsiMsg.MsgType.Question);
						}
						finally
						{
							this.oleDbConnection1.Close();
						}
					}
					// Reloads whether or not the delete succeeded, so the grid shows the table's
					// actual state.
					this.ReadUsersNames(this.orderByStr);
					this.SetGridColorAndData();
				}
				else
				{
					// When the user declines, the connection opened for counting is closed here.
					// Each delete path closes it in its own finally.
					this.oleDbConnection1.Close();
				}
			}
		}

		private void resetPasswordBtn_Click(object sender, EventArgs e)
		{
            // Works on the current row only; the grid is read-only with MultiSelect off, so there
            // is one target.
            int userCode = Convert.ToInt32(this.reportGrid.CurrentRow.Cells["Code"].Value);
			// This only sets the reset flag. The stored password is left unchanged.
			string cmdText = "update SweetUser set IsPasswordReset = 1 where Code=" + userCode;
			OleDbCommand oleDbCommand = new OleDbCommand(cmdText, this.oleDbConnection1);
			this.oleDbConnection1.Open();
			try
			{
				System.Convert.ToInt32(oleDbCommand.ExecuteNonQuery());
			}
			catch (Exception ex)
			{
				new FarsiMsg().ShowMsg(ex.ToString(), "", MessageBoxButtons.OK, FarsiMsg.MsgType.Question);
			}
			finally
			{
				this.oleDbConnection1.Close();
			}
		}
		/// <summary>
		/// Reloads from the database in the new order instead of sorting the bound table in memory.
		/// That keeps the derived columns in step with their data columns.
		/// </summary>
		private void reportGrid_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
		{
			string text = this.reportGrid.Columns[e.ColumnIndex].Name;
			// Clicking the current sort column again does nothing. There is no descending order.
			if (text == this.lastOrderByStr)
			{
				return;
			}
            this.lastOrderByStr = text;
			// Display columns map to their data columns, so the level sorts by numeric BookNo.
			if (text == "LevelStr")
			{
				this.orderByStr = "BookNo";
			}
			else if (text == "AdminRight")
			{
				this.orderByStr = "HasAdminRights";
			}
			else if (text == "Name")
			{
				this.orderByStr = "Name";
			}
			else
			{
				return;
			}
			this.ReadUsersNames(this.orderByStr);
			this.SetGridColorAndData();
		}
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// Adds only the two unbound columns, LevelStr and AdminRight, so they come before the
		/// columns generated later by binding. The grid is read-only and edited only in code, which
		/// still lets SetGridColorAndData write cell values.
		/// </summary>
		private void InitializeComponent()
		{
			DataGridViewCellStyle dataGridViewCellStyle = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
			System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(UsersList));
			this.reportGrid = new DataGridView();
			this.LevelStr = new DataGridViewTextBoxColumn();
			this.AdminRight = new DataGridViewCheckBoxColumn();
			this.resetPasswordBtn = new MyButton();
			this.deleteBtn = new MyButton();
			this.newUserBtn = new MyButton();
			this.closeBtn = new MyButton();
			((ISupportInitialize)this.reportGrid).BeginInit();
			((ISupportInitialize)this.resetPasswordBtn).BeginInit();
			((ISupportInitialize)this.deleteBtn).BeginInit();
			((ISupportInitialize)this.newUserBtn).BeginInit();
			((ISupportInitialize)this.closeBtn).BeginInit();
			base.SuspendLayout();
			this.reportGrid.AllowUserToAddRows = false;
			this.reportGrid.AllowUserToDeleteRows = false;
			this.reportGrid.AllowUserToOrderColumns = true;
			this.reportGrid.BackgroundColor = SystemColors.Control;
			dataGridViewCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle.BackColor = SystemColors.Control;
			dataGridViewCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
			dataGridViewCellStyle.ForeColor = SystemColors.WindowText;
			dataGridViewCellStyle.SelectionBackColor = SystemColors.Highlight;
			dataGridViewCellStyle.SelectionForeColor = SystemColors.HighlightText;
			dataGridViewCellStyle.WrapMode = DataGridViewTriState.True;
			this.reportGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle;
			this.reportGrid.Columns.AddRange(new DataGridViewColumn[]
			{
				this.LevelStr,
				this.AdminRight
			});
			dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle2.BackColor = SystemColors.Window;
			dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10f, FontStyle.Regular, GraphicsUnit.Point, 0);
			dataGridViewCellStyle2.ForeColor = SystemColors.ControlText;
			dataGridViewCellStyle2.SelectionBackColor = SystemColors.Window;
			dataGridViewCellStyle2.SelectionForeColor = SystemColors.ControlText;
			dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
			this.reportGrid.DefaultCellStyle = dataGridViewCellStyle2;
			this.reportGrid.EditMode = DataGridViewEditMode.EditProgrammatically;
			this.reportGrid.Location = new System.Drawing.Point(24, 85);
			this.reportGrid.MultiSelect = false;
			this.reportGrid.Name = "reportGrid";
			this.reportGrid.ReadOnly = true;
			dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.reportGrid.RowsDefaultCellStyle = dataGridViewCellStyle3;
			this.reportGrid.RowTemplate.ReadOnly = true;
			this.reportGrid.SelectionMode = DataGridViewSelectionMode.CellSelect;
			this.reportGrid.Size = new System.Drawing.Size(405, 398);
			this.reportGrid.TabIndex = 91;
			this.reportGrid.ColumnHeaderMouseClick += new DataGridViewCellMouseEventHandler(this.reportGrid_ColumnHeaderMouseClick);
			this.LevelStr.HeaderText = "Column1";
			this.LevelStr.Name = "LevelStr";
			this.LevelStr.ReadOnly = true;
			this.AdminRight.HeaderText = "Column1";
			this.AdminRight.Name = "AdminRight";
			this.AdminRight.ReadOnly = true;
			this.resetPasswordBtn.AlwaysClicked = false;
			this.resetPasswordBtn.BackgroundImage = ((System.Drawing.Image)(componentResourceManager.GetObject("resetPasswordBtn.BackgroundImage")));
			this.resetPasswordBtn.BackgroundImageLayout = ImageLayout.Stretch;
			this.resetPasswordBtn.ClickImageFileName = "REMOVEPASSclick.jpg";
			this.resetPasswordBtn.Has3StateImages = true;
			this.resetPasswordBtn.Index = 0;
			this.resetPasswordBtn.IsImageFromAVPath = false;
			this.resetPasswordBtn.Location = new System.Drawing.Point(166, 503);
			this.resetPasswordBtn.Name = "resetPasswordBtn";
			this.resetPasswordBtn.NormalImageFileName = "REMOVEPASSnorm.jpg";
			this.resetPasswordBtn.OverImageFileName = "REMOVEPASSover.jpg";
			this.resetPasswordBtn.RightTooltipAlign = false;
			this.resetPasswordBtn.Size = new System.Drawing.Size(120, 32);
			this.resetPasswordBtn.TabIndex = 94;
			this.resetPasswordBtn.TabStop = false;
			this.resetPasswordBtn.Click += new System.EventHandler(this.resetPasswordBtn_Click);
			this.deleteBtn.AlwaysClicked = false;
			this.deleteBtn.BackgroundImage = ((System.Drawing.Image)(componentResourceManager.GetObject("deleteBtn.BackgroundImage")));
			this.deleteBtn.BackgroundImageLayout = ImageLayout.Stretch;
			this.deleteBtn.ClickImageFileName = "DelUserclick.jpg";
			this.deleteBtn.Has3StateImages = true;
			this.deleteBtn.Index = 0;
			this.deleteBtn.IsImageFromAVPath = false;
			this.deleteBtn.Location = new System.Drawing.Point(23, 503);
			this.deleteBtn.Name = "deleteBtn";
			this.deleteBtn.NormalImageFileName = "DelUsernorm.jpg";
			this.deleteBtn.OverImageFileName = "DelUserover.jpg";
			this.deleteBtn.RightTooltipAlign = false;
			this.deleteBtn.Size = new System.Drawing.Size(120, 32);
			this.deleteBtn.TabIndex = 93;
			this.deleteBtn.TabStop = false;
			this.deleteBtn.Click += new System.EventHandler(this.deleteBtn_Click);
			this.newUserBtn.AlwaysClicked = false;
			this.newUserBtn.BackgroundImage = ((System.Drawing.Image)(componentResourceManager.GetObject("newUserBtn.BackgroundImage")));
			this.newUserBtn.BackgroundImageLayout = ImageLayout.Stretch;
			this.newUserBtn.ClickImageFileName = "Newuseraccountclick.jpg";
			this.newUserBtn.Has3StateImages = true;
			this.newUserBtn.Index = 0;
			this.newUserBtn.IsImageFromAVPath = false;
			this.newUserBtn.Location = new System.Drawing.Point(309, 503);
			this.newUserBtn.Name = "newUserBtn";
			this.newUserBtn.NormalImageFileName = "Newuseraccountnorm.jpg";
			this.newUserBtn.OverImageFileName = "Newuseraccountover.jpg";
			this.newUserBtn.RightTooltipAlign = false;
			this.newUserBtn.Size = new System.Drawing.Size(120, 32);
			this.newUserBtn.TabIndex = 92;
			this.newUserBtn.TabStop = false;
			this.newUserBtn.Click += new System.EventHandler(this.newUserBtn_Click);
			this.closeBtn.AlwaysClicked = false;
			this.closeBtn.BackColor = Color.Transparent;
			this.closeBtn.BackgroundImage = ((System.Drawing.Image)(componentResourceManager.GetObject("closeBtn.BackgroundImage")));
			this.closeBtn.BackgroundImageLayout = ImageLayout.Stretch;
			this.closeBtn.ClickImageFileName = "EXITBTNSELECTLEVELClick.jpg";
			this.closeBtn.Has3StateImages = true;
			this.closeBtn.Index = 0;
			this.closeBtn.IsImageFromAVPath = false;
			this.closeBtn.Location = new System.Drawing.Point(8, 25);
			this.closeBtn.Margin = new Padding(0);
			this.closeBtn.Name = "closeBtn";
			this.closeBtn.NormalImageFileName = "EXITBTNSELECTLEVELNorm.jpg";
			this.closeBtn.OverImageFileName = "EXITBTNSELECTLEVELOver.jpg";
			this.closeBtn.RightTooltipAlign = false;
			this.closeBtn.Size = new System.Drawing.Size(33, 27);
			this.closeBtn.TabIndex = 90;
			this.closeBtn.TabStop = false;
			this.closeBtn.Click += new System.EventHandler(this.closeBtn_Click);
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = SystemColors.ControlDark;
			this.BackgroundImage = ((System.Drawing.Image)(componentResourceManager.GetObject("$this.BackgroundImage")));
			this.BackgroundImageLayout = ImageLayout.Stretch;
			base.ClientSize = new System.Drawing.Size(456, 566);
			base.ControlBox = false;
			base.Controls.Add(this.resetPasswordBtn);
			base.Controls.Add(this.deleteBtn);
			base.Controls.Add(this.newUserBtn);
			base.Controls.Add(this.reportGrid);
			base.Controls.Add(this.closeBtn);
			base.FormBorderStyle = FormBorderStyle.None;
			base.Name = "UsersList";
			base.ShowInTaskbar = false;
			base.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "ChangePassword";
			base.Activated += new EventHandler(this.UsersList_Activated);
			((ISupportInitialize)this.reportGrid).EndInit();
			((ISupportInitialize)this.resetPasswordBtn).EndInit();
			((ISupportInitialize)this.deleteBtn).EndInit();
			((ISupportInitialize)this.newUserBtn).EndInit();
			((ISupportInitialize)this.closeBtn).EndInit();
			base.ResumeLayout(false);
		}
	}
}
