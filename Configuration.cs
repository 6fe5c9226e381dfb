/*
 * Backs up one user's progress, notes and visit history from an OLE DB database to a sectioned
 * text file, and restores them from such a file. The backup and restore buttons each reset the
 * shared fileSelected flag and show a file dialog whose FileOk handler sets it, and only then call
 * Backup or Restore with the chosen path. Backup writes each table as comma-separated lines
 * between two identical marker lines. Restore seeks those markers in the same order, checks each
 * line with IsValueList and rebuilds the rows inside one transaction, rolling it back on any
 * missing section or malformed line. Both touch only the rows of SweetLibrary.UserCode.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using SweetBaseForms;
using SharedResources;
using System.IO;
using System.Data.OleDb;
using SweetLibrary;
using System.Collections.Generic;
using System.Globalization;


namespace Fennoro
{
    /// <summary>
    /// Borderless, taskbar-less form centred on its parent; closeBtn starts hidden, so the user
    /// closes it through pictureBoxCloseBtn.
    /// </summary>
    public class Configuration : System.Windows.Forms.Form
    {
        /// <summary>
        /// Restore refuses a file whose [Software] line starts with any other text before its first
        /// comma.
        /// </summary>
        private const string softwareType = "TopNotch";
        /// <summary>
        /// Lowest version Restore accepts: a file line "TopNotch,4" is refused with the version
        /// message, while "TopNotch,5" or "TopNotch,6" passes.
        /// </summary>
        private const double softwareVersion = 5;
        private System.ComponentModel.IContainer components;
        protected MyButton closeBtn;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        protected MyButton backupBtn;
        protected MyButton restoreBtn;
        private PictureBox pictureBoxCloseBtn;
        private Button dummybutton;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Both dialogs have AddExtension off, so the chosen file name is used exactly as typed.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Configuration));
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.restoreBtn = new MyButton();
            this.backupBtn = new MyButton();
            this.closeBtn = new MyButton();
            this.pictureBoxCloseBtn = new System.Windows.Forms.PictureBox();
            this.dummybutton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.restoreBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.backupBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.closeBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCloseBtn)).BeginInit();
            this.SuspendLayout();
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.AddExtension = false;
            this.openFileDialog1.FileName = "UserInfoBackup";
            this.openFileDialog1.Title = "Restore Path and File Name";
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.AddExtension = false;
            this.saveFileDialog1.FileName = "UserInfoBackup";
            this.saveFileDialog1.InitialDirectory = "c:\\";
            this.saveFileDialog1.RestoreDirectory = true;
            this.saveFileDialog1.Title = "Backup Path and File Name";
            // 
            // restoreBtn
            // 
            this.restoreBtn.AlwaysClicked = false;
            this.restoreBtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("restoreBtn.BackgroundImage")));
            this.restoreBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.restoreBtn.ClickImageFileName = "restorebtnclick.jpg";
            this.restoreBtn.Has3StateImages = true;
            this.restoreBtn.Index = ((byte)(0));
            this.restoreBtn.IsImageFromAVPath = false;
            this.restoreBtn.Location = new System.Drawing.Point(135, 129);
            this.restoreBtn.Name = "restoreBtn";
            this.restoreBtn.NormalImageFileName = "restorebtnnorm.jpg";
            this.restoreBtn.OverImageFileName = "restorebtnover.jpg";
            this.restoreBtn.RightTooltipAlign = false;
            this.restoreBtn.Size = new System.Drawing.Size(100, 100);
            this.restoreBtn.TabIndex = 80;
            this.restoreBtn.TabStop = false;
            this.restoreBtn.Click += new System.EventHandler(this.restoreBtn_Click);
            // 
            // backupBtn
            // 
            this.backupBtn.AlwaysClicked = false;
            this.backupBtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("backupBtn.BackgroundImage")));
            this.backupBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.backupBtn.ClickImageFileName = "backupbtnclick.jpg";
            this.backupBtn.Has3StateImages = true;
            this.backupBtn.Index = ((byte)(0));
            this.backupBtn.IsImageFromAVPath = false;
            this.backupBtn.Location = new System.Drawing.Point(241, 129);
            this.backupBtn.Name = "backupBtn";
            this.backupBtn.NormalImageFileName = "backupbtnnorm.jpg";
            this.backupBtn.OverImageFileName = "backupbtnover.jpg";
            this.backupBtn.RightTooltipAlign = false;
            this.backupBtn.Size = new System.Drawing.Size(100, 100);
            this.backupBtn.TabIndex = 79;
            this.backupBtn.TabStop = false;
            this.backupBtn.Click += new System.EventHandler(this.backupBtn_Click);
            // 
            // closeBtn
            // 
            this.closeBtn.AlwaysClicked = false;
            this.closeBtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("closeBtn.BackgroundImage")));
            this.closeBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.closeBtn.ClickImageFileName = "specialexitbtn2Click.jpg";
            this.closeBtn.Has3StateImages = true;
            this.closeBtn.Index = ((byte)(0));
            this.closeBtn.IsImageFromAVPath = false;
            this.closeBtn.Location = new System.Drawing.Point(9, 48);
            this.closeBtn.Margin = new System.Windows.Forms.Padding(0);
            this.closeBtn.Name = "closeBtn";
            this.closeBtn.NormalImageFileName = "specialexitbtn2Norm.jpg";
            this.closeBtn.OverImageFileName = "specialexitbtn2Over.jpg";
            this.closeBtn.RightTooltipAlign = false;
            this.closeBtn.Size = new System.Drawing.Size(36, 25);
            this.closeBtn.TabIndex = 74;
            this.closeBtn.TabStop = false;
            this.closeBtn.Visible = false;
            this.closeBtn.Click += new System.EventHandler(this.closeBtn_Click);
            // 
            // pictureBoxCloseBtn
            // 
            this.pictureBoxCloseBtn.Enabled = true;
            this.pictureBoxCloseBtn.Location = new System.Drawing.Point(367, 12);
            this.pictureBoxCloseBtn.Name = "pictureBoxCloseBtn";
            this.pictureBoxCloseBtn.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxCloseBtn.Cursor = SweetLibrary.GetButtonMouseIcon();
            this.pictureBoxCloseBtn.Size = new System.Drawing.Size(46, 20);
            this.pictureBoxCloseBtn.TabIndex = 106;
            this.pictureBoxCloseBtn.Click += new System.EventHandler(this.pictureBoxCloseBtn_Click);
            // 
            // dummybutton
            // 
            this.dummybutton.BackColor = System.Drawing.Color.Aquamarine;
            this.dummybutton.Location = new System.Drawing.Point(0, 0);
            this.dummybutton.Name = "dummybutton";
            this.dummybutton.Size = new System.Drawing.Size(1, 1);
            this.dummybutton.TabIndex = 1;
            this.dummybutton.Text = "button1";
            this.dummybutton.UseVisualStyleBackColor = false;
            // 
            // Configuration
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(476, 266);
            this.ControlBox = false;
            this.Controls.Add(this.dummybutton);
            this.Controls.Add(this.pictureBoxCloseBtn);
            this.Controls.Add(this.restoreBtn);
            this.Controls.Add(this.backupBtn);
            this.Controls.Add(this.closeBtn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Configuration";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Configuration";
            ((System.ComponentModel.ISupportInitialize)(this.restoreBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.backupBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.closeBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCloseBtn)).EndInit();
            this.ResumeLayout(false);

        }
        /// <summary>
        /// Handed to SweetLibrary.DeleteTmpFiles when the picture-box close is clicked.
        /// </summary>
        private List<string> tmpFileNames = new List<string>();
        /// <summary>
        /// Cleared before each dialog and set by that dialog's FileOk handler, so after ShowDialog
        /// it tells whether a file was confirmed; the dialog's return value itself is not checked.
        /// </summary>
        private bool fileSelected;


        public Configuration()
        {
            InitializeComponent();

            // The MyButton tooltip controls become children of this form.
            Controls.Add(backupBtn.Tooltp);
            Controls.Add(restoreBtn.Tooltp);

            backupBtn.Tooltp.Text = "ذخیره اطلاعات کاربر";
            restoreBtn.Tooltp.Text = "بازیابی اطلاعات ذخیره شده کاربر";            

            saveFileDialog1.FileOk += new CancelEventHandler(saveFileDialog1_FileOk);
            openFileDialog1.FileOk += new CancelEventHandler(openFileDialog1_FileOk);


            // If the image cannot be loaded, the picture box stays without an image but still
            // handles clicks.
            Image tmpImage = SharedResources.LoadImageFromResourceFile("exit BTN.gif");
            if (tmpImage != null)
                pictureBoxCloseBtn.Image = tmpImage;

            // Reapplies the same bounds InitializeComponent gave the picture box.
            SetFlashButtonSizePosition();
        }
        void openFileDialog1_FileOk(object sender, CancelEventArgs e)
        {
            fileSelected = true;
        }
        void saveFileDialog1_FileOk(object sender, CancelEventArgs e)
        {
            fileSelected = true;
        }
        private void closeBtn_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void backupBtn_Click(object sender, EventArgs e)
        {
            fileSelected = false;
            // Blocks until the dialog closes; FileOk may have set fileSelected by then.
            saveFileDialog1.ShowDialog();
            if (fileSelected)
                Backup(saveFileDialog1.FileName);
        }
        /// <summary>
        /// Writes the current user's rows as text sections and reports success, or shows the
        /// exception text on failure.
        /// </summary>
        private void Backup(string fileName)
        {
            FarsiMsg frMsg = new FarsiMsg();

            OleDbConnection con = new OleDbConnection();
            con.ConnectionString = SweetLibrary.dbConnectionString;
            // Opened before the try; the finally block closes it on every path.
            con.Open();
            
            FileStream fs = null;
            System.IO.StreamWriter textFile = null;
            try
            {
                fs = new FileStream(fileName, FileMode.Create);
                // Encoding.Unicode makes StreamWriter start the file with a byte-order mark, which
                // Restore skips with ReadUnicodePrefixIfExists.
                textFile = new StreamWriter(fs, System.Text.Encoding.Unicode);
                string sCmd = "select * from Configuration";
                OleDbCommand ocom = new OleDbCommand(sCmd, con);
                OleDbDataReader r = ocom.ExecuteReader();

                // Every section sits between two identical marker lines; Restore finds the first
                // with SeekSectionNotEncoded and stops reading records at the second.
                textFile.WriteLine("[User]");
                textFile.WriteLine(SweetLibrary.UserName);
                textFile.WriteLine("[User]");

                textFile.WriteLine("[Software]");
                // Only the first Configuration row is written; with no row the section is empty,
                // and Restore then reads the closing marker as the version line, finds no comma
                // and refuses the file.
                if (r.Read())
                {
                    textFile.WriteLine(r["Sweet"].ToString() + "," + r["Version"].ToString());
                }
                r.Close();
                textFile.WriteLine("[Software]");

                ocom.CommandText = "select * from LessonPoint where UserCode=" + SweetLibrary.UserCode.ToString();
                r = ocom.ExecuteReader();
                textFile.WriteLine("[LessonPoint]");
                while (r.Read())
                {
                    // Nine fields per line; Restore takes the sixth (CreateDate) out and binds it
                    // as a date parameter.
                    textFile.WriteLine(r["CDNo"].ToString() + "," +
                        r["IsClassBook"].ToString() + "," +
                        r["LessonNo"].ToString() + "," +
                        r["EqLessonNo"].ToString() + "," +
                        r["Phase"].ToString() + "," +
                        r["CreateDate"].ToString() + "," +
                        r["TotalExercises"].ToString() + "," +
                        r["TotalPoints"].ToString() + "," +
                        r["TotalWrongAnswered"].ToString());
                }
                r.Close();
                textFile.WriteLine("[LessonPoint]");

                ocom.CommandText = "select * from SubpartPoint where UserCode=" + SweetLibrary.UserCode.ToString();
                r = ocom.ExecuteReader();
                textFile.WriteLine("[SubpartPoint]");
                while (r.Read())
                {
                    textFile.WriteLine(r["CDNo"].ToString() + "," +
                        r["IsClassBook"].ToString() + "," +
                        r["UnitNo"].ToString() + "," +
                        r["LessonNo"].ToString() + "," +
                        r["PartNo"].ToString() + "," +
                        r["SubpartNo"].ToString() + "," +
                        r["CorrectAnswered"].ToString() + "," +
                        r["WrongAnswered"].ToString() + "," +
                        r["Valid"].ToString());
                }
                r.Close();
                textFile.WriteLine("[SubpartPoint]");

                ocom.CommandText = "select * from UserNote where UserCode=" + SweetLibrary.UserCode.ToString();
                r = ocom.ExecuteReader();
                textFile.WriteLine("[UserNote]");
                while (r.Read())
                {
                    // Each note becomes one line: the text is wrapped in single quotes and every
                    // NewLine is replaced by "{{{{", which Restore turns back after reading.
                    textFile.WriteLine(r["BookNo"].ToString() + "," +
                        r["IsClassBook"].ToString() + "," +
                        r["UnitNo"].ToString() + "," +
                        r["LessonNo"].ToString() + "," +
                        r["PartNo"].ToString() + "," +
                        r["SubpartNo"].ToString() + ",'" +
                        r["NoteText"].ToString().Replace(System.Environment.NewLine, "{{{{") + "'," +
                        r["R"].ToString() + "," +
                        r["G"].ToString() + "," +
                        r["B"].ToString() + "," +
                        r["XOfs"].ToString() + "," +
                        r["YOfs"].ToString() + "," +
                        r["CharNo"].ToString() + "," +
                        r["GroupNo"].ToString() + "," +
                        r["IsOnScrollableArea"].ToString() + "," +
                        r["WindowStatus"].ToString() + "," +
                        r["OnSurface"].ToString() + "," +
                        r["RightAlign"].ToString());
                }
                r.Close();
                textFile.WriteLine("[UserNote]");

                ocom.CommandText = "select * from UserHistory where UserCode=" + SweetLibrary.UserCode.ToString();
                r = ocom.ExecuteReader();
                textFile.WriteLine("[UserHistory]");
                while (r.Read())
                {
                    // Six fields with a trailing comma, then VisitedDate on its own line, so each
                    // history record takes two lines.
                    textFile.WriteLine(r["CDNo"].ToString() + "," +
                        r["IsClassBook"].ToString() + "," +
                        r["UnitNo"].ToString() + "," +
                        r["LessonNo"].ToString() + "," +
                        r["PartNo"].ToString() + "," +
                        r["SubpartNo"].ToString() + ",");
                    textFile.WriteLine(r["VisitedDate"].ToString());
                }
                r.Close();
                textFile.WriteLine("[UserHistory]");

                // These lines follow the last closing marker; Restore's loops stop at that marker,
                // so they are never parsed as records.
                for (int i = 0; i < 500; i++)
                    textFile.WriteLine("dummy line");
                // Closing the writer also closes fs; the finally block closes fs again.
                textFile.Close();

                frMsg.ShowMsg("ذخیره اطلاعات کاربر با موفقیت انجام شد", "");
            }
            catch (Exception e)
            {
                System.Windows.Forms.MessageBox.Show(e.ToString());
            }
            finally
            {
                con.Close();
                if (fs != null)
                    fs.Close();
            }
        }

        /// <summary>
        /// Replaces the current user's stored rows with those in the file, all in one transaction,
        /// and shows an error message and rolls back on the first bad section or line.
        /// </summary>
        private void Restore(string fileName)
        {
            string erMsg = "فایل انتخاب شده خراب یا مربوط به این نرم افزار نیست، بازیابی ممکن نیست";

            string line;
            FarsiMsg frMsg = new FarsiMsg();
            OleDbConnection con = new OleDbConnection();
            con.ConnectionString = SweetLibrary.dbConnectionString;
            con.Open();
            // The deletes and inserts below all run in t, so an early return after Rollback leaves
            // the user's old rows in place.
            OleDbTransaction t = con.BeginTransaction(System.Data.IsolationLevel.ReadCommitted);

            string sCmd = "select count(*) from LessonPoint where UserCode=" + SweetLibrary.UserCode.ToString();

            OleDbCommand ocom = new OleDbCommand(sCmd, con);
            // OleDb requires a command on a connection with a pending transaction to have that
            // transaction set, or execution throws.
            ocom.Transaction = t;
            FileStream fr = new FileStream(fileName, FileMode.Open, FileAccess.Read);
            try
            {

                // Only LessonPoint is counted to decide whether to ask; the four deletes below run
                // regardless of the other tables.
                int rc = Convert.ToInt32(ocom.ExecuteScalar());

                // Answering No returns before anything is deleted.
                if (rc > 0)
                    if (frMsg.ShowMsg("برای این کاربر اطلاعاتی مانند پیشرفت و یادداشت  و سوابق مراجعه ذخیره شده است، بازیابی سبب پاک شدن این اطلاعات میشود، آیا ادامه میدهید؟ ", "", System.Windows.Forms.MessageBoxButtons.YesNo) == FarsiMsg.MsgResults.No)
                        return;

                // The old rows are removed before the file is validated; a later Rollback brings
                // them back.
                ocom.CommandText = "delete from LessonPoint where UserCode=" + SweetLibrary.UserCode.ToString();
                ocom.ExecuteNonQuery();

                ocom.CommandText = "delete from SubpartPoint where UserCode=" + SweetLibrary.UserCode.ToString();
                ocom.ExecuteNonQuery();

                ocom.CommandText = "delete from UserNote where UserCode=" + SweetLibrary.UserCode.ToString();
                ocom.ExecuteNonQuery();

                ocom.CommandText = "delete from UserHistory where UserCode=" + SweetLibrary.UserCode.ToString();
                ocom.ExecuteNonQuery();


                SweetLibrary.ReadUnicodePrefixIfExists(fr);

                // The [Software] section must exist and hold "type,version", checked before any
                // row is inserted.
                if (SweetLibrary.SeekSectionNotEncoded(fr, "[Software]"))
                {
                    line = SweetLibrary.GetStringFromFileNotEncoded(fr);
                    int iStart = 0;
                    Int32 iEnd = line.IndexOf(',');
                    if (iEnd == -1)
                    {
                        t.Rollback();
                        frMsg.ShowMsg(erMsg, "");
                        return;
                    }
                    // For "TopNotch,5", iEnd is 8, so the token is "TopNotch" and the remainder
                    // "5".
                    string fileToken = line.Substring(iStart, iEnd - iStart);

                    if (fileToken != softwareType)
                    {
                        t.Rollback();
                        frMsg.ShowMsg(erMsg, "");
                        return;
                    }

                    iStart = 1 + iEnd;
                    fileToken = line.Substring(iStart);
                    double ver = Convert.ToDouble(fileToken);

                    if (ver < softwareVersion)
                    {
                        t.Rollback();
                        frMsg.ShowMsg("اطلاعات مربوط به این شماره ویرایش از نرم افزار نیست، بازیابی ممکن نیست", "");
                        return;
                    }

                }
                else
                {
                    t.Rollback();
                    frMsg.ShowMsg(erMsg, "");
                    return;
                }

                if (SweetLibrary.SeekSectionNotEncoded(fr, "[LessonPoint]"))
                {

                    line = SweetLibrary.GetStringFromFileNotEncoded(fr);

                    // If the first line after the marker is the closing marker, the section is
                    // empty and nothing is inserted.
                    if (line != "[LessonPoint]")
                        while (fr.Position != fr.Length)
                        {

                            int iStart = 0;
                            Int32 iEnd = 0;
                            string fileToken;
                            // Finds the fifth comma: for "3,True,12,12,2,<date>,40,35,5" iEnd ends
                            // at the comma after "2" and iStart just past it.
                            for (int i = 1; i < 6; i++)
                            {
                                iEnd = line.IndexOf(',', iStart);
                                if (iEnd == -1)
                                {
                                    t.Rollback();
                                    frMsg.ShowMsg(erMsg, "");
                                    return;
                                }
                                iStart = 1 + iEnd;
                            }
                            // Keeps the first five fields ("3,True,12,12,2") for the SQL text.
                            fileToken = line.Substring(0, iEnd);

                            iEnd = line.IndexOf(',', iStart);
                            if (iEnd == -1)
                            {
                                t.Rollback();
                                frMsg.ShowMsg(erMsg, "");
                                return;
                            }

                            // The text between the fifth and sixth commas is the date, bound later
                            // as a parameter rather than placed in the SQL.
                            string createDate = line.Substring(iStart, iEnd - iStart);

                            // What remains ("40,35,5") is TotalExercises, TotalPoints and
                            // TotalWrongAnswered.
                            line = line.Substring(iEnd + 1);

                            // IsValueList limits both pieces to numbers and True/False before they
                            // are joined into the SQL text.
                            if (!IsValueList(fileToken) || !IsValueList(line))
                            {
                                t.Rollback();
                                frMsg.ShowMsg(erMsg, "");
                                return;
                            }

                            // The "?" between the two value groups is the positional placeholder
                            // for CreateDate.
                            ocom.CommandText = "insert into LessonPoint (UserCode,CDNo,IsClassBook,LessonNo,EqLessonNo,Phase,CreateDate,TotalExercises,TotalPoints,TotalWrongAnswered) values(" + SweetLibrary.UserCode.ToString() + "," + fileToken + ",?," + line + ")";
                            // The command is reused, so the previous row's parameter is dropped
                            // before this one is added.
                            ocom.Parameters.Clear();
                            ocom.Parameters.Add("CreateDate", System.Data.OleDb.OleDbType.Date).Value = Convert.ToDateTime(createDate);

                            ocom.ExecuteNonQuery();

                            // Reads the next record; the closing marker ends the section.
                            line = SweetLibrary.GetStringFromFileNotEncoded(fr);
                            if (line == "[LessonPoint]")
                                break;
                        }
                }
                else
                {
                    t.Rollback();
                    frMsg.ShowMsg(erMsg, "");
                    return;
                }

                if (SweetLibrary.SeekSectionNotEncoded(fr, "[SubpartPoint]"))
                {

                    line = SweetLibrary.GetStringFromFileNotEncoded(fr);

                    if (line != "[SubpartPoint]")
                        while (fr.Position != fr.Length)
                        {
                            if (!IsValueList(line))
                            {
                                t.Rollback();
                                frMsg.ShowMsg(erMsg, "");
                                return;
                            }

                            // The nine checked fields go straight after UserCode in the column
                            // order Backup wrote them.
                            ocom.CommandText = "insert into SubpartPoint (UserCode,CDNo,IsClassBook,UnitNo,LessonNo,PartNo,SubpartNo,CorrectAnswered,WrongAnswered,Valid) values(" + SweetLibrary.UserCode.ToString() + "," + line + ")";

                            ocom.ExecuteNonQuery();

                            line = SweetLibrary.GetStringFromFileNotEncoded(fr);

                            if (line == "[SubpartPoint]")
                                break;

                        }
                }
                else
                {
                    t.Rollback();
                    frMsg.ShowMsg(erMsg, "");
                    return;
                }

                if (SweetLibrary.SeekSectionNotEncoded(fr, "[UserNote]"))
                {
                    line = SweetLibrary.GetStringFromFileNotEncoded(fr);
                    // Turns each "{{{{" back into NewLine, undoing Backup's encoding of the note
                    // text.
                    line = line.Replace("{{{{", System.Environment.NewLine);

                    if (line != "[UserNote]")
                        while (fr.Position != fr.Length)
                        {
                            int iEnd = -1;
                            // Locates the sixth comma, which ends SubpartNo; iEnd stays -1 if
                            // there are fewer than six.
                            for (int i = 0; i < 6; i++)
                            {
                                iEnd = line.IndexOf(',', iEnd + 1);
                                if (iEnd == -1)
                                    break;
                            }
                            // The last "'," closes the note, so the note text may itself contain
                            // commas or "',".
                            int noteEnd = line.LastIndexOf("',", StringComparison.Ordinal);
                            // Requires a quote right after the sixth comma, a closing "', " after
                            // it, and numeric or True/False fields on both sides; e.g.
                            // "1,True,2,3,4,5,'hi, you',255,0,0,10,20,3,1,False,0,True,False"
                            // passes with note "hi, you".
                            if (iEnd == -1 || iEnd + 1 >= line.Length || line[iEnd + 1] != '\'' || noteEnd <= iEnd + 1 ||
                                !IsValueList(line.Substring(0, iEnd)) || !IsValueList(line.Substring(noteEnd + 2)))
                            {
                                t.Rollback();
                                frMsg.ShowMsg(erMsg, "");
                                return;
                            }
                            // Strips the opening ",'" and the closing "'" from the note.
                            string noteText = line.Substring(iEnd + 2, noteEnd - iEnd - 2);

                            ocom.CommandText = "insert into UserNote (UserCode,BookNo,IsClassBook,UnitNo,LessonNo,PartNo,SubpartNo,NoteText,R,G,B,XOfs,YOfs,CharNo,GroupNo,IsOnScrollableArea,WindowStatus,OnSurface,RightAlign) values(" + SweetLibrary.UserCode.ToString() + "," + line.Substring(0, iEnd) + ",?," + line.Substring(noteEnd + 2) + ")";
                            ocom.Parameters.Clear();
                            // The note is bound as a parameter, not placed in the SQL text.
                            ocom.Parameters.AddWithValue("NoteText", noteText);

                            ocom.ExecuteNonQuery();

                            line = SweetLibrary.GetStringFromFileNotEncoded(fr);
                            line = line.Replace("{{{{", System.Environment.NewLine);

                            if (line == "[UserNote]")
                                break;

                        }
                }
                else
                {
                    t.Rollback();
                    frMsg.ShowMsg(erMsg, "");
                    return;
                }

                if (SweetLibrary.SeekSectionNotEncoded(fr, "[UserHistory]"))
                {
                    line = SweetLibrary.GetStringFromFileNotEncoded(fr);

                    if (line != "[UserHistory]")
                        while (fr.Position != fr.Length)
                        {
                            // Reads the second line of the record, which holds VisitedDate.
                            string visitedDate = SweetLibrary.GetStringFromFileNotEncoded(fr);

                            // The first line must end in a comma and hold only values, e.g.
                            // "1,True,2,3,4,5,".
                            if (!line.EndsWith(",") || !IsValueList(line.Substring(0, line.Length - 1)))
                            {
                                t.Rollback();
                                frMsg.ShowMsg(erMsg, "");
                                return;
                            }

                            // The kept trailing comma separates the last field from the "?"
                            // placeholder, giving "...,5,?)".
                            ocom.CommandText = "insert into UserHistory (UserCode,CDNo,IsClassBook,UnitNo,LessonNo,PartNo,SubpartNo,VisitedDate) values(" + SweetLibrary.UserCode.ToString() + "," + line + "?)";
                            ocom.Parameters.Clear();
                            ocom.Parameters.Add("VisitedDate", System.Data.OleDb.OleDbType.Date).Value = Convert.ToDateTime(visitedDate);
                            ocom.ExecuteNonQuery();

                            line = SweetLibrary.GetStringFromFileNotEncoded(fr);

                            if (line == "[UserHistory]")
                                break;

                        }
                }
                else
                {
                    t.Rollback();
                    frMsg.ShowMsg(erMsg, "");
                    return;
                }

                // Reached only after all four record sections parse; the deletes and inserts take
                // effect together.
                t.Commit();

                frMsg.ShowMsg("بازیابی اطلاعات کاربر با موفقیت انجام شد", "");
            }
            catch (Exception e)
            {
                // Any exception, such as a bad date or number, undoes the deletes and any inserts
                // made so far.
                t.Rollback();
                System.Windows.Forms.MessageBox.Show(e.ToString());
            }
            finally
            {
                con.Close();
                fr.Close();
            }
        }

        /// <summary>
        /// True when every comma-separated token is "True" or "False" (any case) or a number in
        /// invariant culture; "40,35,5" passes, "40,x" fails, and an empty string fails because its
        /// single empty token matches neither.
        /// </summary>
        private static bool IsValueList(string values)
        {
            foreach (string token in values.Split(','))
            {
                double d;
                if (!string.Equals(token, bool.TrueString, StringComparison.OrdinalIgnoreCase) &&
                    !string.Equals(token, bool.FalseString, StringComparison.OrdinalIgnoreCase) &&
                    !double.TryParse(token, NumberStyles.Float, CultureInfo.InvariantCulture, out d))
                    return false;
            }
            return true;
        }

        private void restoreBtn_Click(object sender, EventArgs e)
        {
            fileSelected = false;
            openFileDialog1.ShowDialog();
            if (fileSelected)
                Restore(openFileDialog1.FileName);
        }
        /// <summary>
        /// Fixes the close picture box at 46×20 at (367, 12).
        /// </summary>
        private void SetFlashButtonSizePosition()
        {
            this.pictureBoxCloseBtn.Width = 46;
            this.pictureBoxCloseBtn.Height = 20;
            this.pictureBoxCloseBtn.Left = 367;
            this.pictureBoxCloseBtn.Top = 12;
        }


        private void pictureBoxCloseBtn_Click(object sender, EventArgs e)
        {
            // Runs before Close so the listed files are handed over for deletion when the form is
            // dismissed.
            SweetLibrary.DeleteTmpFiles(tmpFileNames);
            this.Close();
        }
    }
}
