using System;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;

namespace Fennoro
{
    /// <summary>
    /// The learner's note on a lesson part: a small coloured box with a title strip and a text box
    /// (textBx). Dragging the strip moves the note and raises Moved(Index) when the mouse is
    /// released; the strip's "_" minimizes or restores it and its "x" deletes it. One row of table
    /// UserNote per note (Id); OnSurface tells which surface the note sits on, XOfs/YOfs/CharNo/
    /// GroupNo where on it. A loaded note (noteSet) becomes dataNotLoaded when the learner changes
    /// it, so LearningPart's SaveNotes writes it back with UpdateToDB.
    /// </summary>
    public class MyNote : UserControl
    {
        public delegate void MoveHandler(int index);
        public event MoveHandler Moved;

        /// <summary>
        /// Stored in UserNote.OnSurface, so the values must not change. LearningPart uses the On*
        /// names, NoteMovement the en*Area names.
        /// </summary>
        public enum OnSurfaceType : byte
        {
            OnForm = 0,
            OnLangTxt = 1,
            OnPracDes = 2,
            OnPictureAnnotation = 3,
            FromFormToOtherObjects = 4,
            enFormArea = OnForm,
            enTextArea = OnLangTxt,
            enDescriptionArea = OnPracDes,
            enPictureArea = OnPictureAnnotation
        }

        /// <summary>
        /// dataNotLoaded (= enAdd, enChanged): the row must be written. noteSet: the row holds the
        /// note. NonDefined (= NotVisible, Deleted, also a new note's value): not shown.
        /// </summary>
        public enum NoteStatus : byte
        {
            NonDefined = 0,
            NotVisible = NonDefined,
            Deleted = NonDefined,
            dataNotLoaded = 1,
            enAdd = dataNotLoaded,
            enChanged = dataNotLoaded,
            noteSet = 2
        }

        public static string DBConnectionString;
        public static int DefinedWidth = 150;
        public static int DefinedHeight = 100;
        private const int TitleHeight = 16;

        private int id;
        private int index;
        private OnSurfaceType onSurface;
        private NoteStatus status;
        private int charNo;
        private int xOfs;
        private int yOfs;
        private byte groupNo;
        private bool rightAlign = true;
        private FormWindowState windowStatus = FormWindowState.Normal;
        private TextBox textBox = new TextBox();
        private Panel titleBar = new Panel();
        private Label minimizeBtn = new Label();
        private Label deleteBtn = new Label();
        private Point dragStart;
        private bool dragged;

        public MyNote()
        {
            this.Size = new Size(DefinedWidth, DefinedHeight);
            this.BorderStyle = BorderStyle.FixedSingle;

            minimizeBtn.Text = "_";
            minimizeBtn.Dock = DockStyle.Right;
            minimizeBtn.Width = TitleHeight;
            minimizeBtn.TextAlign = ContentAlignment.MiddleCenter;
            minimizeBtn.Cursor = Cursors.Hand;
            minimizeBtn.Click += new EventHandler(minimizeBtn_Click);
            deleteBtn.Text = "x";
            deleteBtn.Dock = DockStyle.Right;
            deleteBtn.Width = TitleHeight;
            deleteBtn.TextAlign = ContentAlignment.MiddleCenter;
            deleteBtn.Cursor = Cursors.Hand;
            deleteBtn.Click += new EventHandler(deleteBtn_Click);

            titleBar.Dock = DockStyle.Top;
            titleBar.Height = TitleHeight;
            titleBar.Cursor = Cursors.SizeAll;
            titleBar.Controls.Add(minimizeBtn);
            titleBar.Controls.Add(deleteBtn);
            titleBar.MouseDown += new MouseEventHandler(titleBar_MouseDown);
            titleBar.MouseMove += new MouseEventHandler(titleBar_MouseMove);
            titleBar.MouseUp += new MouseEventHandler(titleBar_MouseUp);

            textBox.Multiline = true;
            textBox.BorderStyle = BorderStyle.None;
            textBox.Dock = DockStyle.Fill;
            textBox.ScrollBars = ScrollBars.Vertical;
            textBox.TextChanged += new EventHandler(textBox_TextChanged);

            this.Controls.Add(textBox);
            this.Controls.Add(titleBar);
            SetBackColor(Color.FromArgb(255, 255, 192));
            RightAlign = rightAlign;
        }

        //==============================================================================

        public int Id
        {
            get { return id; }
            set { id = value; }
        }

        public int Index
        {
            get { return index; }
            set { index = value; }
        }

        public OnSurfaceType OnSurface
        {
            get { return onSurface; }
            set { onSurface = value; }
        }

        public NoteStatus Status
        {
            get { return status; }
            set { status = value; }
        }

        public int CharNo
        {
            get { return charNo; }
            set { charNo = value; }
        }

        public int XOfs
        {
            get { return xOfs; }
            set { xOfs = value; }
        }

        public int YOfs
        {
            get { return yOfs; }
            set { yOfs = value; }
        }

        public byte GroupNo
        {
            get { return groupNo; }
            set { groupNo = value; }
        }

        public string NoteText
        {
            get { return textBox.Text; }
            set { textBox.Text = value; }
        }

        /// <summary>
        /// Right-to-left text (Farsi), the default.
        /// </summary>
        public bool RightAlign
        {
            get { return rightAlign; }
            set
            {
                rightAlign = value;
                textBox.RightToLeft = rightAlign ? RightToLeft.Yes : RightToLeft.No;
            }
        }

        /// <summary>
        /// Normal or Minimized; stored in UserNote.WindowStatus.
        /// </summary>
        public FormWindowState WindowStatus
        {
            get { return windowStatus; }
            set { windowStatus = value; }
        }

        public TextBox textBx
        {
            get { return textBox; }
            set { textBox = value; }
        }

        public void SetBackColor(Color c)
        {
            this.BackColor = c;
            textBox.BackColor = c;
        }

        public void Minimize()
        {
            windowStatus = FormWindowState.Minimized;
            textBox.Visible = false;
            this.Height = TitleHeight + 2;
        }

        public void Restore()
        {
            windowStatus = FormWindowState.Normal;
            this.Height = DefinedHeight;
            textBox.Visible = true;
        }

        /// <summary>
        /// Shows the note at its size for WindowStatus; a deleted note stays hidden.
        /// </summary>
        public void ShowInCorrectWindowMode()
        {
            if (status == NoteStatus.Deleted)
                return;
            if (windowStatus == FormWindowState.Minimized)
                Minimize();
            else
                Restore();
            this.Visible = true;
            this.BringToFront();
        }

        //==============================================================================

        /// <summary>
        /// Inserts the note as a new UserNote row and returns its Id, or -1 when no row was made.
        /// </summary>
        public int InsertToDB(int userCode, byte bookNo, byte unitNo, byte lessonNo, byte partNo, byte subPartNo, bool isClassBook)
        {
            OleDbConnection connection = new OleDbConnection(DBConnectionString);
            OleDbCommand command = new OleDbCommand("insert into UserNote (UserCode,BookNo,IsClassBook,UnitNo,LessonNo,PartNo,SubpartNo," +
                "NoteText,R,G,B,XOfs,YOfs,CharNo,GroupNo,IsOnScrollableArea,WindowStatus,OnSurface,RightAlign) " +
                "values(?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)", connection);
            command.Parameters.AddWithValue("@UserCode", userCode);
            command.Parameters.AddWithValue("@BookNo", bookNo);
            command.Parameters.AddWithValue("@IsClassBook", (byte)(isClassBook ? 1 : 0));
            command.Parameters.AddWithValue("@UnitNo", unitNo);
            command.Parameters.AddWithValue("@LessonNo", lessonNo);
            command.Parameters.AddWithValue("@PartNo", partNo);
            command.Parameters.AddWithValue("@SubpartNo", subPartNo);
            AddNoteParameters(command);
            try
            {
                connection.Open();
                if (command.ExecuteNonQuery() != 1)
                    return -1;
                command.Parameters.Clear();
                command.CommandText = "SELECT @@IDENTITY";
                id = Convert.ToInt32(command.ExecuteScalar());
                return id;
            }
            catch (Exception)
            {
                return -1;
            }
            finally
            {
                connection.Close();
            }
        }

        /// <summary>
        /// Writes the note's text, colour, place and state to its row; it is then noteSet.
        /// </summary>
        public void UpdateToDB()
        {
            OleDbConnection connection = new OleDbConnection(DBConnectionString);
            OleDbCommand command = new OleDbCommand("update UserNote set NoteText=?,R=?,G=?,B=?,XOfs=?,YOfs=?,CharNo=?,GroupNo=?," +
                "IsOnScrollableArea=?,WindowStatus=?,OnSurface=?,RightAlign=? where Id=?", connection);
            AddNoteParameters(command);
            command.Parameters.AddWithValue("@Id", id);
            try
            {
                connection.Open();
                command.ExecuteNonQuery();
                status = NoteStatus.noteSet;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
            finally
            {
                connection.Close();
            }
        }

        /// <summary>
        /// The parameters from NoteText to RightAlign, in the order both statements name them.
        /// </summary>
        private void AddNoteParameters(OleDbCommand command)
        {
            command.Parameters.AddWithValue("@NoteText", textBox.Text);
            command.Parameters.AddWithValue("@R", this.BackColor.R);
            command.Parameters.AddWithValue("@G", this.BackColor.G);
            command.Parameters.AddWithValue("@B", this.BackColor.B);
            command.Parameters.AddWithValue("@XOfs", xOfs);
            command.Parameters.AddWithValue("@YOfs", yOfs);
            command.Parameters.AddWithValue("@CharNo", charNo);
            command.Parameters.AddWithValue("@GroupNo", groupNo);
            command.Parameters.AddWithValue("@IsOnScrollableArea",
                (byte)(onSurface == OnSurfaceType.OnLangTxt || onSurface == OnSurfaceType.OnPictureAnnotation ? 1 : 0));
            command.Parameters.AddWithValue("@WindowStatus", (byte)windowStatus);
            command.Parameters.AddWithValue("@OnSurface", (byte)onSurface);
            command.Parameters.AddWithValue("@RightAlign", (byte)(rightAlign ? 1 : 0));
        }

        private void DeleteFromDB()
        {
            OleDbConnection connection = new OleDbConnection(DBConnectionString);
            OleDbCommand command = new OleDbCommand("delete from UserNote where Id=?", connection);
            command.Parameters.AddWithValue("@Id", id);
            try
            {
                connection.Open();
                command.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
            finally
            {
                connection.Close();
            }
        }

        //==============================================================================

        private void MarkChanged()
        {
            if (status == NoteStatus.noteSet)
                status = NoteStatus.dataNotLoaded;
        }

        private void textBox_TextChanged(object sender, EventArgs e)
        {
            MarkChanged();
        }

        private void minimizeBtn_Click(object sender, EventArgs e)
        {
            if (windowStatus == FormWindowState.Minimized)
                Restore();
            else
                Minimize();
            MarkChanged();
        }

        private void deleteBtn_Click(object sender, EventArgs e)
        {
            FarsiMsg msg = new FarsiMsg();
            if (msg.ShowMsg("آیا این یادداشت حذف شود؟", "", MessageBoxButtons.YesNo, FarsiMsg.MsgType.Question) == FarsiMsg.MsgResults.No)
                return;
            DeleteFromDB();
            status = NoteStatus.Deleted;
            this.Visible = false;
        }

        private void titleBar_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
                return;
            dragStart = e.Location;
            dragged = false;
            this.BringToFront();
        }

        private void titleBar_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
                return;
            int dx = e.X - dragStart.X;
            int dy = e.Y - dragStart.Y;
            if (dx == 0 && dy == 0)
                return;
            this.Left += dx;
            this.Top += dy;
            dragged = true;
        }

        private void titleBar_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left || !dragged)
                return;
            dragged = false;
            MarkChanged();
            if (Moved != null)
                Moved(index);
        }
    }
}
