/*
 * Shows a learner's lesson scores as report tables, backed by an OLE DB query over the LessonPoint
 * table for the current user and book. The constructor wires tooltips, images and layout, then
 * calls the virtual CreateProgressPercentDataTable hook; subclasses fill the tables, the lesson
 * combo, the grid and the chart. ProgressPercent and ProgressAnswered each clear the shared
 * DataSet and refill its Report table. CreateProgressAnsweredDataTable then walks that table
 * lesson by lesson, padding gaps through AddAnsweredDataTableRow and shifting phases through
 * SetOtherColumnsForProgressAnsweredRpt. Each report button is a pair of overlapping picture boxes
 * whose front image shows its state, and lastFalshBtnPressed records the box clicked last. Closing
 * from the picture box is deferred to a timer, and FormClosed deletes the files listed in
 * tmpFileNames.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace Fennoro
{
    /// <summary>
    /// Base report window. Subclasses build the percent table, draw the grid and chart, and handle
    /// the history view through the virtual hooks.
    /// </summary>
    public class ProgressReportBase : Form
    {
        /// <summary>
        /// Opened only inside ProgressPercent and ProgressAnswered and closed in their finally
        /// blocks, so it is closed between queries.
        /// </summary>
        protected OleDbConnection oleDbConnection1;
        /// <summary>
        /// Percent report table with a Part column and phase columns named "1" to "5", the names
        /// AddPercentDataTableRow and SetOtherColumnsForProgressPercentRpt write to;
        /// InitailizeLessonCombo reads its Part labels.
        /// </summary>
        protected DataTable reportPercentDataTable = new DataTable();
        /// <summary>
        /// Answer-count table: two header rows, then one row per lesson with Correct, Wrong and
        /// NotAnswered columns for phases 1 to 5.
        /// </summary>
        protected DataTable reportAnsweredDataTable = new DataTable();
        /// <summary>
        /// Holds the Report table that both query methods clear and refill, so it reflects only the
        /// query run last.
        /// </summary>
        protected DataSet ds = new DataSet();

        /// <summary>
        /// Set true at the end of CreateProgressAnsweredDataTable, after every row has been added.
        /// </summary>
        protected bool isAnsweredTableCreated;
        protected bool isPercentTableCreated;
        protected bool isUserHistoryTableCreated;
        /// <summary>
        /// While true, combo selection changes come from code and must not redraw the chart.
        /// </summary>
        protected bool isInLessonComboSetSelectedIndexMode;
        /// <summary>
        /// True once InitailizeLessonCombo has filled the combo; both chart paths check it before
        /// setting SelectedIndex.
        /// </summary>
        protected bool isInitailizedLessonCombo;

        /// <summary>
        /// Replaced by a new adapter on each query call.
        /// </summary>
        protected OleDbDataAdapter daReport;
        /// <summary>
        /// Set to ShowPercent by the progress paths and to ShowNum by the answer paths, before
        /// HideChartAndGrid runs.
        /// </summary>
        protected ReportType reportType;
        protected byte endUnit;
        /// <summary>
        /// Temporary files created for this form. They are deleted in FormClosed.
        /// </summary>
        protected List<string> tmpFileNames = new List<string>();
        /// <summary>
        /// Written into the Part column for the final exam lesson in both the percent and the
        /// answered tables.
        /// </summary>
        protected string finalExamTitle = "";
        /// <summary>
        /// The picture box clicked last. It is used to ignore a repeated click on the same box.
        /// </summary>
        protected PictureBox lastFalshBtnPressed;

        protected enum ReportType
        {
            /// <summary>
            /// ShowPercent is 0 and ShowNum is 1.
            /// </summary>
            ShowPercent = 0, ShowNum = 1
        }

        /// <summary>
        /// Disposed in Dispose only when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Every MyButton starts with Visible false in InitializeComponent; the picture boxes are
        /// the buttons the user sees and clicks.
        /// </summary>
        protected Fennoro.MyButton closeBtn;
        protected Fennoro.MyButton progressRepBtn;
        protected Fennoro.MyButton answerRepBtn;
        protected Fennoro.MyButton gridRepBtn;
        protected Fennoro.MyButton chartRepBtn;
        protected System.Windows.Forms.ComboBox lessonCombo;
        protected Fennoro.MyLabel waitMsg;
        protected Fennoro.MyButton userHistoryRepBtn;
        /// <summary>
        /// Each normal box has a clicked partner, and SetThisFormFlashButtonSizePosition gives the
        /// two the same bounds, so z-order alone decides which image shows.
        /// </summary>
        protected System.Windows.Forms.PictureBox pictureBoxProgressRepBtn;
        protected System.Windows.Forms.PictureBox pictureBoxProgressRepClickedBtn;
        protected System.Windows.Forms.PictureBox pictureBoxAnswerRepBtn;
        protected System.Windows.Forms.PictureBox pictureBoxAnswerRepClickedBtn;
        protected System.Windows.Forms.PictureBox pictureBoxGridRepBtn;
        protected System.Windows.Forms.PictureBox pictureBoxGridRepClickedBtn;
        protected System.Windows.Forms.PictureBox pictureBoxChartRepBtn;
        protected System.Windows.Forms.PictureBox pictureBoxChartRepClickedBtn;
        protected System.Windows.Forms.PictureBox pictureBoxUserHistoryRepBtn;
        protected System.Windows.Forms.PictureBox pictureBoxUserHistoryRepClickedBtn;
        /// <summary>
        /// A 1 by 1 button at (1, 1) that takes the initial focus in the constructor.
        /// </summary>
        protected System.Windows.Forms.Button dummybutton;
        protected System.Windows.Forms.PictureBox pictureBoxCloseBtn;
        /// <summary>
        /// Ticks every 10 ms once enabled; its handler disables it and closes the form.
        /// </summary>
        protected System.Windows.Forms.Timer timerForCloseFormAfterFlashObjectClick;


        public ProgressReportBase()
        {
            // Must run first, because every following line uses controls that it creates.
            InitializeComponent();
            // Each MyButton's tooltip control is added to this form's Controls so that it can be
            // displayed on the form.
            this.Controls.Add(progressRepBtn.Tooltp);
            answerRepBtn.Tooltp.Text = "نمایش تعداد پاسخها";
            this.Controls.Add(answerRepBtn.Tooltp);
            gridRepBtn.Tooltp.Text = "نمایش جدول";
            this.Controls.Add(gridRepBtn.Tooltp);
            chartRepBtn.Tooltp.Text = "نمایش نمودار";
            this.Controls.Add(chartRepBtn.Tooltp);

            // The connection string comes from SweetLibrary; the connection is not opened here,
            // only by the query methods.
            oleDbConnection1 = new OleDbConnection();
            oleDbConnection1.ConnectionString = SweetLibrary.dbConnectionString;
            tmpFileNames.Clear();

            // A missing resource leaves the box without an image instead of throwing.
            System.Drawing.Image imgg = SharedResources.LoadImageFromResourceFile("exit BTN.gif");
            if (imgg != null)
                pictureBoxCloseBtn.Image = imgg;

            imgg = SharedResources.LoadImageFromResourceFile("DARSAD_PISHRAFT.gif");
            if (imgg != null)
                pictureBoxProgressRepBtn.Image = imgg;

            imgg = SharedResources.LoadImageFromResourceFile("DARSAD_PISHRAFTCLICK.gif");
            if (imgg != null)
                pictureBoxProgressRepClickedBtn.Image = imgg;

            imgg = SharedResources.LoadImageFromResourceFile("TEDADPASOKH.gif");
            if (imgg != null)
                pictureBoxAnswerRepBtn.Image = imgg;

            imgg = SharedResources.LoadImageFromResourceFile("TEDADPASOKHCLICK.gif");
            if (imgg != null)
                pictureBoxAnswerRepClickedBtn.Image = imgg;

            imgg = SharedResources.LoadImageFromResourceFile("NAMAYESHJADVAL.gif");
            if (imgg != null)
                pictureBoxGridRepBtn.Image = imgg;

            imgg = SharedResources.LoadImageFromResourceFile("NAMAYESHJADVALCLICK.gif");
            if (imgg != null)
                pictureBoxGridRepClickedBtn.Image = imgg;

            imgg = SharedResources.LoadImageFromResourceFile("NAMAYESHNEMODAR.gif");
            if (imgg != null)
                pictureBoxChartRepBtn.Image = imgg;

            imgg = SharedResources.LoadImageFromResourceFile("NAMAYESHNEMODARCLICK.gif");
            if (imgg != null)
                pictureBoxChartRepClickedBtn.Image = imgg;

            imgg = SharedResources.LoadImageFromResourceFile("SAVABEGH.gif");
            if (imgg != null)
                pictureBoxUserHistoryRepBtn.Image = imgg;

            imgg = SharedResources.LoadImageFromResourceFile("SAVABEGHCLICK.gif");
            if (imgg != null)
                pictureBoxUserHistoryRepClickedBtn.Image = imgg;

            imgg = SharedResources.LoadImageFromResourceFile("exit BTN.gif");
            if (imgg != null)
                pictureBoxCloseBtn.Image = imgg;

            // Replaces the designer locations at run time. For example, Top = 98 - (36 - 35) / 2 =
            // 98, because 1 / 2 is 0 in integer division.
            SetThisFormFlashButtonSizePosition();

            // Focus goes to the tiny dummy button, so none of the visible controls starts focused.
            dummybutton.Focus();
            // These normal images start in front so the buttons first appear unpressed.
            pictureBoxProgressRepBtn.BringToFront();
            pictureBoxAnswerRepBtn.BringToFront();
            pictureBoxUserHistoryRepBtn.BringToFront();

            // endUnit is one past the library's value. Loops and row padding treat it as an
            // inclusive upper lesson number.
            endUnit = (byte)(SweetLibrary.endUnit + 1);
            // Set before the percent table is built, so rows made by AddPercentDataTableRow carry
            // this title.
            finalExamTitle = "Final Exam";

            // This virtual call runs any subclass override before the subclass constructor body,
            // so the override cannot rely on fields that body sets.
            CreateProgressPercentDataTable(SweetLibrary.UserCode);
        }

        /// <summary>
        /// Adds an all-lessons entry, then the Part label of percent rows 1 to endUnit-1. With
        /// endUnit 12 the combo holds 1 + 11 = 12 entries.
        /// </summary>
        protected virtual void InitailizeLessonCombo()
        {
            // Needs reportPercentDataTable to hold rows 0 to endUnit-1. Row 0 is skipped, so combo
            // index k maps to table row k and index 0 means all lessons.
            int i = 1;
            lessonCombo.Items.Add("   همه درسها");
            for (; i < endUnit; i++)
                lessonCombo.Items.Add(reportPercentDataTable.Rows[i]["Part"].ToString());
            // Raising the flag keeps the SelectedIndexChanged handler from drawing a chart while
            // the index is set here.
            isInLessonComboSetSelectedIndexMode = true;
            lessonCombo.SelectedIndex = 0;
            // From here on the chart handlers may reset SelectedIndex to 0, since the combo now
            // has items.
            isInitailizedLessonCombo = true;
            isInLessonComboSetSelectedIndexMode = false;
        }

        /// <summary>
        /// Appends one placeholder row per lesson from begLessonNo to endLessonNo inclusive. A call
        /// with (3, 4) adds two rows, and a call whose start is greater than its end adds none.
        /// </summary>
        protected virtual void AddPercentDataTableRow(byte begLessonNo, byte endLessonNo)
        {
            // An Int16 counter lets endLessonNo be 255 without wrapping. A byte counter would roll
            // from 255 back to 0 and never end the loop.
            for (Int16 i = begLessonNo; i <= endLessonNo; i++)
            {
                DataRow dr = reportPercentDataTable.NewRow();
                // The final exam is lesson 15 in book 1 and lesson 11 in every other book. The
                // same rule appears in the answered table.
                if (((SweetLibrary.BookNo == 1) && (i == 15)) || ((SweetLibrary.BookNo != 1) && (i == 11)))
                    dr["Part"] = finalExamTitle;
                else
                    dr["Part"] = "Unit " + SweetLibrary.RetUnitString(SweetLibrary.BookTypes.Student, (byte)i, true);
                // Each phase column starts as "-", which marks a phase without data.
                for (byte ii = 1; ii <= 5; ii++)
                    dr[ii.ToString().Trim()] = "-";

                // Rows are only appended, so the order of lessons in the table follows the order
                // of calls.
                reportPercentDataTable.Rows.Add(dr);
            }
        }

        /// <summary>
        /// Lays out a percent row whose phases 1 to phaseNo were filled. Below 5 the phases are
        /// moved to the right end; at 5 or more, columns past phaseNo become "-". A phaseNo of 0
        /// leaves all five columns "-".
        /// </summary>
        protected void SetOtherColumnsForProgressPercentRpt(DataRow tableRow, byte phaseNo)
        {
            if (phaseNo < 5)
            {
                // Moves the filled phases to the right end in reverse order. With phaseNo 2,
                // column 5 gets phase 1 and column 4 gets phase 2, then columns 3 to 1 become "-".
                // Each phase is read from the row as it was before any column was moved.
                DataRow phases = tableRow.Table.NewRow();
                // The copy is a detached row that is never added to the table; it keeps the
                // original phase values readable while tableRow is overwritten.
                phases.ItemArray = tableRow.ItemArray;
                for (int i = 5; i >= (5 - phaseNo + 1); i--)
                {
                    // The string cast needs phases 1 to phaseNo to hold strings; an unset cell
                    // holds DBNull, which this cast does not accept.
                    string tmpStr = (string)phases[(5 - i + 1).ToString()];
                    tableRow[i.ToString().Trim()] = tmpStr;
                }

                for (int i = (5 - phaseNo); i >= 1; i--)
                    tableRow[i.ToString().Trim()] = "-";
            }
            else
                for (byte ii = (byte)(phaseNo + 1); ii <= 5; ii++)
                    tableRow[ii.ToString().Trim()] = "-";
        }

        /// <summary>
        /// Empty in this class, so without an override reportPercentDataTable gets no columns or
        /// rows.
        /// </summary>
        protected virtual void CreateProgressPercentDataTable(int userCode) { }

        /// <summary>
        /// Empty in this class, so the padding calls in CreateProgressAnsweredDataTable add nothing
        /// unless a subclass overrides it. The override receives inclusive lesson bounds.
        /// </summary>
        protected virtual void AddAnsweredDataTableRow(byte begLessonNo, byte endLessonNo) { }

        /// <summary>
        /// Same layout as the percent row, applied to the Correct, Wrong and NotAnswered columns of
        /// each phase. Columns left of the moved phases get 0; at phase 5 or above, columns past
        /// phaseNo get "-".
        /// </summary>
        protected void SetOtherColumnsForProgressAnsweredRpt(DataRow tableRow, byte phaseNo)
        {
            if (phaseNo < 5)
            {
                DataRow phases = tableRow.Table.NewRow();
                // The same detached copy as in the percent method, so each phase is read before
                // its column is overwritten.
                phases.ItemArray = tableRow.ItemArray;
                for (int i = 5; i >= (5 - phaseNo + 1); i--)
                {
                    // Values move as object with no cast, so an unset DBNull cell is copied as it
                    // is.
                    object tmpInt1 = phases["Correct" + (5 - i + 1).ToString().Trim()];
                    tableRow["Correct" + i.ToString().Trim()] = tmpInt1;

                    object tmpInt2 = phases["Wrong" + (5 - i + 1).ToString().Trim()];
                    tableRow["Wrong" + i.ToString().Trim()] = tmpInt2;

                    object tmpInt3 = phases["NotAnswered" + (5 - i + 1).ToString().Trim()];
                    tableRow["NotAnswered" + i.ToString().Trim()] = tmpInt3;
                }

                for (int i = (5 - phaseNo); i >= 1; i--)
                {
                    tableRow["Correct" + i.ToString().Trim()] = 0;
                    tableRow["Wrong" + i.ToString().Trim()] = 0;
                    tableRow["NotAnswered" + i.ToString().Trim()] = 0;
                }
            }
            else
                for (byte ii = (byte)(phaseNo + 1); ii <= 5; ii++)
                {
                    tableRow["Correct" + ii.ToString().Trim()] = "-";
                    tableRow["Wrong" + ii.ToString().Trim()] = "-";
                    tableRow["NotAnswered" + ii.ToString().Trim()] = "-";
                }
        }

        /// <summary>
        /// Adds its own columns, so it can run only once per form; a second call would add
        /// duplicate column names to reportAnsweredDataTable and throw.
        /// </summary>
        protected virtual void CreateProgressAnsweredDataTable(int userCode)
        {
            // Fills ds with the Report table that the loop below reads. It must run before that
            // loop.
            ProgressAnswered(SweetLibrary.UserCode);

            DataColumn dtCol1 = new DataColumn("Part", typeof(string));
            DataColumn dtCol2 = new DataColumn("Correct1", typeof(string));
            DataColumn dtCol3 = new DataColumn("Wrong1", typeof(string));
            DataColumn dtCol4 = new DataColumn("NotAnswered1", typeof(string));

            DataColumn dtCol5 = new DataColumn("Correct2", typeof(string));
            DataColumn dtCol6 = new DataColumn("Wrong2", typeof(string));
            DataColumn dtCol7 = new DataColumn("NotAnswered2", typeof(string));

            DataColumn dtCol8 = new DataColumn("Correct3", typeof(string));
            DataColumn dtCol9 = new DataColumn("Wrong3", typeof(string));
            DataColumn dtCol10 = new DataColumn("NotAnswered3", typeof(string));

            DataColumn dtCol11 = new DataColumn("Correct4", typeof(string));
            DataColumn dtCol12 = new DataColumn("Wrong4", typeof(string));
            DataColumn dtCol13 = new DataColumn("NotAnswered4", typeof(string));

            DataColumn dtCol14 = new DataColumn("Correct5", typeof(string));
            DataColumn dtCol15 = new DataColumn("Wrong5", typeof(string));
            DataColumn dtCol16 = new DataColumn("NotAnswered5", typeof(string));

            DataColumnCollection colCollect = reportAnsweredDataTable.Columns;
            // Column order is the display order: Part, then Correct, Wrong and NotAnswered for
            // phases 1 to 5, 16 columns in all.
            colCollect.AddRange(new DataColumn[] {  dtCol1, dtCol2, dtCol3, dtCol4,
                dtCol5, dtCol6, dtCol7,  dtCol8, dtCol9, dtCol10,
                dtCol11, dtCol12, dtCol13, dtCol14, dtCol15, dtCol16
            });

            // Shared by the outer and inner loops, so the rows the inner loop consumes are not
            // read again by the outer loop.
            Int16 myLoopIndex = 0;
            // Starts before lesson 1, so a missing lesson 1 is padded like any other gap below.
            byte myExpectedLesson = 0;
            // Keeps the last phase read for a lesson, which is passed to the shift once that
            // lesson's rows are done.
            byte tmpPhase = 0;

            //Create a header for every column
            DataRow dr = reportAnsweredDataTable.NewRow();
            // First header row. The phase number goes in the middle (Wrong) column of each
            // three-column group, so it sits over the whole group. All columns are strings so
            // these labels and "-" fit.
            dr["Part"] = "Part";
            dr["Correct1"] = "";
            dr["Wrong1"] = "1";
            dr["NotAnswered1"] = "";

            dr["Correct2"] = "";
            dr["Wrong2"] = "2";
            dr["NotAnswered2"] = "";

            dr["Correct3"] = "";
            dr["Wrong3"] = "3";
            dr["NotAnswered3"] = "";

            dr["Correct4"] = "";
            dr["Wrong4"] = "4";
            dr["NotAnswered4"] = "";

            dr["Correct5"] = "";
            dr["Wrong5"] = "5";
            dr["NotAnswered5"] = "";
            reportAnsweredDataTable.Rows.Add(dr);

            // Second header row. Data rows therefore start at index 2.
            dr = reportAnsweredDataTable.NewRow();
            dr["Part"] = "";
            dr["Correct1"] = "Correct";
            dr["Wrong1"] = "Wrong";
            dr["NotAnswered1"] = "Not Answered";

            dr["Correct2"] = "Correct";
            dr["Wrong2"] = "Wrong";
            dr["NotAnswered2"] = "Not Answered";

            dr["Correct3"] = "Correct";
            dr["Wrong3"] = "Wrong";
            dr["NotAnswered3"] = "Not Answered";

            dr["Correct4"] = "Correct";
            dr["Wrong4"] = "Wrong";
            dr["NotAnswered4"] = "Not Answered";

            dr["Correct5"] = "Correct";
            dr["Wrong5"] = "Wrong";
            dr["NotAnswered5"] = "Not Answered";
            reportAnsweredDataTable.Rows.Add(dr);

            // Report rows are ordered by lesson and then by phase, so each lesson's phases sit
            // together and one table row is built per lesson.
            while (myLoopIndex < ds.Tables["Report"].Rows.Count)
            {
                // The (byte) unbox needs LessonNo to come back typed as Byte; any other numeric
                // type throws InvalidCastException.
                byte lessonNo = (byte)ds.Tables["Report"].Rows[myLoopIndex]["LessonNo"];
                // Lessons beyond endUnit are skipped, and myExpectedLesson is left unchanged.
                if (lessonNo > endUnit)
                {
                    myLoopIndex++;
                    continue;
                }
                else if (lessonNo == myExpectedLesson)
                {
                    // A lesson reaches this branch only on the pass after the else branch adopted
                    // it, so its row is built once.
                    dr = reportAnsweredDataTable.NewRow();
                    if (((SweetLibrary.BookNo == 1) && ((byte)ds.Tables["Report"].Rows[myLoopIndex]["LessonNo"] == 15)) || ((SweetLibrary.BookNo != 1) && ((byte)ds.Tables["Report"].Rows[myLoopIndex]["LessonNo"] == 11)))
                        dr["Part"] = finalExamTitle;
                    else
                        dr["Part"] = "Unit " + SweetLibrary.RetUnitString(SweetLibrary.BookTypes.Student, (byte)ds.Tables["Report"].Rows[myLoopIndex]["LessonNo"], true);
                    // Consumes every consecutive Report row of this lesson and stops on the first
                    // row of another lesson, leaving myLoopIndex there for the outer loop.
                    while ((lessonNo == myExpectedLesson))
                    {
                        // Convert.ToByte accepts any numeric Phase type. Because rows are ordered
                        // by phase, tmpPhase ends up holding the highest phase of the lesson, and
                        // that value drives the shift below.
                        tmpPhase = Convert.ToByte(ds.Tables["Report"].Rows[myLoopIndex]["Phase"]);
                        // The phase number picks the column suffix, so a phase outside 1 to 5
                        // names a column that does not exist.
                        dr["Correct" + tmpPhase.ToString().Trim()] = ds.Tables["Report"].Rows[myLoopIndex]["PointNum"].ToString();
                        dr["Wrong" + tmpPhase.ToString().Trim()] = ds.Tables["Report"].Rows[myLoopIndex]["WrongNum"].ToString();
                        dr["NotAnswered" + tmpPhase.ToString().Trim()] = ds.Tables["Report"].Rows[myLoopIndex]["NotAnsweredNum"].ToString();
                        myLoopIndex++;
                        // Without this break the next read would index past the last Report row
                        // and throw.
                        if (myLoopIndex >= ds.Tables["Report"].Rows.Count)
                            break;
                        lessonNo = (byte)ds.Tables["Report"].Rows[myLoopIndex]["LessonNo"];
                    }
                    // Runs after all of the lesson's phases are in dr. A lesson with phases 1 and
                    // 2 gives tmpPhase 2, so its values move to columns 5 and 4.
                    SetOtherColumnsForProgressAnsweredRpt(dr, tmpPhase);
                    reportAnsweredDataTable.Rows.Add(dr);
                }
                else
                {
                    // A new lesson number: add "-" rows for any lessons skipped in between, then
                    // adopt it so the next pass takes the equal branch. If lesson 5 follows lesson
                    // 2, rows for 3 and 4 are added.
                    if (lessonNo > myExpectedLesson + 1)
                        AddAnsweredDataTableRow((byte)(myExpectedLesson + 1), (byte)(lessonNo - 1));
                    myExpectedLesson = lessonNo;
                }
            }

            // Pads the table with "-" rows up to endUnit, or up to 25 when the last lesson read
            // already equals endUnit.
            if (myExpectedLesson < endUnit)
                AddAnsweredDataTableRow((byte)(myExpectedLesson + 1), endUnit);
            else if (myExpectedLesson < 25)
                AddAnsweredDataTableRow((byte)(myExpectedLesson + 1), 25);

            // An exception earlier in this method leaves the flag false.
            isAnsweredTableCreated = true;
        }

        /// <summary>
        /// Groups LessonPoint by lesson and phase for the given user and the current book, giving
        /// Report rows with CorrectPercent, Phase and LessonNo. They are ordered by lesson, then
        /// phase, the order the table builders walk.
        /// </summary>
        protected virtual void ProgressPercent(int userCode)
        {
            // Multiplying by 100 before dividing gives a whole-number percent per lesson and
            // phase. For example, 7 points out of 9 exercises gives 700/9 = 77.8, which rounds to
            // 78.
            string myCommand = "select Round(Sum(TotalPoints)*100/Sum(TotalExercises),0) As CorrectPercent,Phase,EqLessonNo as LessonNo FROM " +
                "LessonPoint WHERE UserCode=" + userCode.ToString() + " and CDNo=" + SweetLibrary.BookNo.ToString() + " group by EqLessonNo,Phase order by EqLessonNo,Phase";

            // Open sits outside the try, so a failure to connect propagates to the caller without
            // a message box.
            oleDbConnection1.Open();

            try
            {
                // Clearing first keeps Fill from appending to the rows of an earlier query in the
                // shared Report table.
                ds.Clear();
                // The connection is already open, so Fill leaves it open and the finally block
                // closes it.
                daReport = new OleDbDataAdapter(myCommand, oleDbConnection1);
                // The result table is named Report; the builders look it up by that name.
                daReport.Fill(ds, "Report");
            }
            catch (Exception ee)
            {
                // Errors are only shown, not rethrown. Callers then read whatever Report holds
                // after the Clear, or find no Report table at all if the first fill failed.
                MessageBox.Show(ee.ToString());
            }
            finally
            {
                // Runs whether or not Fill failed, so the connection is closed before any caller
                // reads ds.
                oleDbConnection1.Close();
            }
        }

        /// <summary>
        /// Follows the same open, clear, fill and close steps as ProgressPercent, but returns
        /// PointNum, WrongNum and NotAnsweredNum per lesson and phase. These are the column names
        /// CreateProgressAnsweredDataTable reads.
        /// </summary>
        protected virtual void ProgressAnswered(int userCode)
        {
            // Unanswered counts are what remains of the exercises. For example, 10 exercises with
            // 6 correct and 3 wrong leave 1 unanswered.
            string myCommand = "select Sum(TotalPoints) As PointNum, Sum(TotalWrongAnswered) As WrongNum, Sum(TotalExercises-TotalPoints-TotalWrongAnswered) As NotAnsweredNum ,Phase,EqLessonNo as LessonNo FROM " +
                "LessonPoint WHERE UserCode=" + userCode.ToString() + " and CDNo=" + SweetLibrary.BookNo.ToString() + " group by EqLessonNo,Phase order by EqLessonNo,Phase";
            // Open sits outside the try here as well, so a failure to connect reaches
            // CreateProgressAnsweredDataTable as an exception.
            oleDbConnection1.Open();
            try
            {
                ds.Clear();
                daReport = new OleDbDataAdapter(myCommand, oleDbConnection1);
                daReport.Fill(ds, "Report");
            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.ToString());
            }
            finally
            {
                oleDbConnection1.Close();
            }
        }

        /// <summary>
        /// Closes at once, while the close picture box waits for a timer tick.
        /// </summary>
        private void closeBtn_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// The base version toggles only the combo; overrides can extend it to the grid and the
        /// chart.
        /// </summary>
        protected virtual void SetVisibleGridChart(bool visible)
        {
            lessonCombo.Visible = visible;
        }

        protected virtual void ReportButtonClick() { }

        /// <summary>
        /// Shows the combo before drawing, so the lesson choice is visible with the chart.
        /// </summary>
        private void showChartBtn_Click(object sender, EventArgs e)
        {
            lessonCombo.Visible = true;
            ShowChart();
        }

        /// <summary>
        /// Empty in this class; the chart buttons and user combo changes all end in this call, so
        /// any drawing comes from an override.
        /// </summary>
        protected virtual void ShowChart() { }

        /// <summary>
        /// Virtual, so a subclass can react to a combo change in its own way; the base version
        /// draws only when code is not setting the index.
        /// </summary>
        protected virtual void SelectFromComboOperation()
        {
            if (!isInLessonComboSetSelectedIndexMode)
                ShowChart();
        }

        /// <summary>
        /// Also fires when code sets SelectedIndex, which is why SelectFromComboOperation checks
        /// the flag.
        /// </summary>
        private void lessonCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            SelectFromComboOperation();
        }

        /// <summary>
        /// reportType is set before HideChartAndGrid runs, so an override already sees the new
        /// type. Grid and chart buttons are reset to their normal images here.
        /// </summary>
        private void progressRepBtn_Click(object sender, EventArgs e)
        {
            answerRepBtn.ShowNormal();
            progressRepBtn.ShowAlwaysClicked();
            reportType = ReportType.ShowPercent;
            SetVisibleGridChartButtons(true);
            chartRepBtn.ShowNormal();
            gridRepBtn.ShowNormal();
            HideChartAndGrid();
        }

        /// <summary>
        /// Unlike the percent handler, this one leaves the grid and chart MyButtons in their
        /// current state.
        /// </summary>
        private void answerRepBtn_Click(object sender, EventArgs e)
        {
            progressRepBtn.ShowNormal();
            answerRepBtn.ShowAlwaysClicked();
            reportType = ReportType.ShowNum;
            SetVisibleGridChartButtons(true);
            HideChartAndGrid();
        }

        /// <summary>
        /// Empty here; it is called after each report type change, so a subclass can clear the
        /// previous view.
        /// </summary>
        protected virtual void HideChartAndGrid() { }

        /// <summary>
        /// Grid and chart picture boxes start hidden in the designer and appear only after a report
        /// type is chosen.
        /// </summary>
        private void SetVisibleGridChartButtons(bool visible)
        {
            pictureBoxGridRepBtn.Visible = visible;
            pictureBoxGridRepClickedBtn.Visible = visible;
            // Bringing the normal image forward makes each pair appear unpressed when it becomes
            // visible.
            pictureBoxGridRepBtn.BringToFront();

            pictureBoxChartRepBtn.Visible = visible;
            pictureBoxChartRepClickedBtn.Visible = visible;
            pictureBoxChartRepBtn.BringToFront();

            // Keeps the history pair showing its normal image after the z-order changes above.
            pictureBoxUserHistoryRepBtn.BringToFront();
        }

        /// <summary>
        /// Empty hook; both grid picture boxes and gridRepBtn route here.
        /// </summary>
        protected virtual void GridReportButtonClick() { }


        private void gridRepBtn_Click(object sender, EventArgs e)
        {
            GridReportButtonClick();
        }

        private void chartRepBtn_Click(object sender, EventArgs e)
        {
            gridRepBtn.ShowNormal();
            userHistoryRepBtn.ShowNormal();
            // The history MyButton is hidden while the chart is shown.
            userHistoryRepBtn.Visible = false;
            chartRepBtn.ShowAlwaysClicked();
            // Only set the index once the combo has items; setting SelectedIndex 0 on an empty
            // combo throws. The flag stops the handler from drawing the chart a second time, since
            // ShowChart runs below.
            if (isInitailizedLessonCombo)
            {
                isInLessonComboSetSelectedIndexMode = true;
                lessonCombo.SelectedIndex = 0;
                isInLessonComboSetSelectedIndexMode = false;
            }
            lessonCombo.Visible = true;
            ShowChart();
        }

        /// <summary>
        /// Only mouse moves over the form's own surface raise this event; moves over child controls
        /// do not.
        /// </summary>
        private void ProgressReport_MouseMove(object sender, MouseEventArgs e)
        {
            SweetLibrary.keyPressedOrMouseClickedByUser = true;
        }

        /// <summary>
        /// Virtual; both history picture boxes and userHistoryRepBtn call it.
        /// </summary>
        protected virtual void UserHistoryButtonClick()
        {
            // Shows both report type buttons unpressed while the history view is active.
            pictureBoxAnswerRepBtn.BringToFront();
            pictureBoxProgressRepBtn.BringToFront();
        }

        private void userHistoryRepBtn_Click(object sender, EventArgs e)
        {
            UserHistoryButtonClick();
        }

        /// <summary>
        /// Each pair shares Left and Top. Progress and history sit at Left 505 + 86 + 5 = 596,
        /// answer at 505, grid at 505 - 84 - 19 = 402, and chart at 506 - 84 - 96 - 16 = 310.
        /// History is one row lower, at Top 98 + 36 + 10 = 144. These values replace
        /// InitializeComponent's, so the clicked progress box moves from Top 71 to 98.
        /// </summary>
        private void SetThisFormFlashButtonSizePosition()
        {
            //***  CloseBtn
            pictureBoxCloseBtn.Width = 46;
            pictureBoxCloseBtn.Height = 20;
            pictureBoxCloseBtn.Left = 10;
            pictureBoxCloseBtn.Top = 71;


            // Each normal box and its clicked box get the same bounds, so they overlap and only
            // the one in front is visible.
            pictureBoxProgressRepBtn.Width = 78;
            pictureBoxProgressRepBtn.Height = 35;
            pictureBoxProgressRepBtn.Left = 505 + 86 + 5;
            pictureBoxProgressRepBtn.Top = 98 - (36 - 35) / 2;

            pictureBoxProgressRepClickedBtn.Width = 78;
            pictureBoxProgressRepClickedBtn.Height = 35;
            pictureBoxProgressRepClickedBtn.Left = 505 + 86 + 5;
            pictureBoxProgressRepClickedBtn.Top = 98 - (36 - 35) / 2;

            pictureBoxAnswerRepBtn.Width = 78;
            pictureBoxAnswerRepBtn.Height = 35;
            pictureBoxAnswerRepBtn.Left = 505;
            pictureBoxAnswerRepBtn.Top = 98 - (36 - 35) / 2;

            pictureBoxAnswerRepClickedBtn.Width = 78;
            pictureBoxAnswerRepClickedBtn.Height = 35;
            pictureBoxAnswerRepClickedBtn.Left = 505;
            pictureBoxAnswerRepClickedBtn.Top = 98 - (36 - 35) / 2;

            pictureBoxGridRepBtn.Width = 78;
            pictureBoxGridRepBtn.Height = 35;
            pictureBoxGridRepBtn.Left = 505 - 84 - 19;
            pictureBoxGridRepBtn.Top = 98 - (36 - 35) / 2;

            pictureBoxGridRepClickedBtn.Width = 78;
            pictureBoxGridRepClickedBtn.Height = 35;
            pictureBoxGridRepClickedBtn.Left = 505 - 84 - 19 + 0;
            pictureBoxGridRepClickedBtn.Top = 98 - (36 - 35) / 2;

            pictureBoxChartRepBtn.Width = 78;
            pictureBoxChartRepBtn.Height = 35;
            pictureBoxChartRepBtn.Left = 506 - 84 - 96 - 16;
            pictureBoxChartRepBtn.Top = 98 - (36 - 35) / 2;

            pictureBoxChartRepClickedBtn.Width = 78;
            pictureBoxChartRepClickedBtn.Height = 35;
            pictureBoxChartRepClickedBtn.Left = 506 - 84 - 96 - 16 + 0;
            pictureBoxChartRepClickedBtn.Top = 98 - (36 - 35) / 2;


            pictureBoxUserHistoryRepBtn.Width = 78;
            pictureBoxUserHistoryRepBtn.Height = 35;
            pictureBoxUserHistoryRepBtn.Left = 505 + 86 + 5;
            pictureBoxUserHistoryRepBtn.Top = 98 + 36 + 10 - (36 - 35) / 2;

            pictureBoxUserHistoryRepClickedBtn.Width = 78;
            pictureBoxUserHistoryRepClickedBtn.Height = 35;
            pictureBoxUserHistoryRepClickedBtn.Left = 505 + 86 + 5;
            pictureBoxUserHistoryRepClickedBtn.Top = 98 + 36 + 10 - (36 - 35) / 2;
        }
        /// <summary>
        /// Shared by both progress picture boxes. SetVisibleGridChartButtons also returns the grid
        /// and chart pairs to their normal images.
        /// </summary>
        private void ProgressRepBtnOperation()
        {
            // Brings the answer button's unpressed image forward, because only one of the two
            // report types can look pressed.
            pictureBoxAnswerRepBtn.BringToFront();

            reportType = ReportType.ShowPercent;
            SetVisibleGridChartButtons(true);
            HideChartAndGrid();
        }
        /// <summary>
        /// Clicking one image of a pair brings its partner to the front, which shows the other
        /// state. The guard skips the action when this same box was also the last one clicked.
        /// </summary>
        private void pictureBoxProgressRepClickedBtn_Click(object sender, EventArgs e)
        {
            pictureBoxProgressRepBtn.BringToFront();
            if (lastFalshBtnPressed == pictureBoxProgressRepClickedBtn)
                return;
            lastFalshBtnPressed = pictureBoxProgressRepClickedBtn;
            // Alternating clicks on the pair each run the operation, because lastFalshBtnPressed
            // then names the partner box.
            ProgressRepBtnOperation();
        }
        private void pictureBoxProgressRepBtn_Click(object sender, EventArgs e)
        {
            pictureBoxProgressRepClickedBtn.BringToFront();
            if (lastFalshBtnPressed == pictureBoxProgressRepBtn)
                return;
            lastFalshBtnPressed = pictureBoxProgressRepBtn;
            ProgressRepBtnOperation();
        }

        /// <summary>
        /// Shared by both answer picture boxes and mirrors ProgressRepBtnOperation with the roles
        /// swapped.
        /// </summary>
        private void AnswerRepBtnOperation()
        {
            // Brings the progress button's unpressed image forward, because only one of the two
            // report types can look pressed.
            pictureBoxProgressRepBtn.BringToFront();

            reportType = ReportType.ShowNum;
            SetVisibleGridChartButtons(true);
            HideChartAndGrid();
        }
        private void pictureBoxAnswerRepBtn_Click(object sender, EventArgs e)
        {
            pictureBoxAnswerRepClickedBtn.BringToFront();
            if (lastFalshBtnPressed == pictureBoxAnswerRepBtn)
                return;
            lastFalshBtnPressed = pictureBoxAnswerRepBtn;
            AnswerRepBtnOperation();
        }
        private void pictureBoxAnswerRepClickedBtn_Click(object sender, EventArgs e)
        {
            pictureBoxAnswerRepBtn.BringToFront();
            if (lastFalshBtnPressed == pictureBoxAnswerRepClickedBtn)
                return;
            lastFalshBtnPressed = pictureBoxAnswerRepClickedBtn;
            AnswerRepBtnOperation();
        }

        private void pictureBoxGridRepBtn_Click(object sender, EventArgs e)
        {
            pictureBoxGridRepClickedBtn.BringToFront();
            if (lastFalshBtnPressed == pictureBoxGridRepBtn)
                return;
            lastFalshBtnPressed = pictureBoxGridRepBtn;
            // Grid boxes call the hook directly; no shared operation resets the other pairs.
            GridReportButtonClick();
        }
        private void pictureBoxGridRepClickedBtn_Click(object sender, EventArgs e)
        {
            pictureBoxGridRepBtn.BringToFront();
            if (lastFalshBtnPressed == pictureBoxGridRepClickedBtn)
                return;
            lastFalshBtnPressed = pictureBoxGridRepClickedBtn;
            GridReportButtonClick();
        }
        /// <summary>
        /// Picture-box counterpart of chartRepBtn_Click; unlike that handler, it leaves
        /// userHistoryRepBtn alone.
        /// </summary>
        private void ChartRepBtnOperation()
        {
            // Brings the grid button's unpressed image forward while the chart is shown.
            pictureBoxGridRepBtn.BringToFront();
            // The combo must already hold items, and the flag keeps the SelectedIndexChanged
            // handler from drawing before the ShowChart call below.
            if (isInitailizedLessonCombo)
            {
                isInLessonComboSetSelectedIndexMode = true;
                lessonCombo.SelectedIndex = 0;
                isInLessonComboSetSelectedIndexMode = false;
            }
            lessonCombo.Visible = true;
            ShowChart();
        }
        private void pictureBoxChartRepBtn_Click(object sender, EventArgs e)
        {
            pictureBoxChartRepClickedBtn.BringToFront();
            if (lastFalshBtnPressed == pictureBoxChartRepBtn)
                return;
            lastFalshBtnPressed = pictureBoxChartRepBtn;
            ChartRepBtnOperation();
        }
        private void pictureBoxChartRepClickedBtn_Click(object sender, EventArgs e)
        {
            pictureBoxChartRepBtn.BringToFront();
            if (lastFalshBtnPressed == pictureBoxChartRepClickedBtn)
                return;
            lastFalshBtnPressed = pictureBoxChartRepClickedBtn;
            ChartRepBtnOperation();
        }

        private void pictureBoxUserHistoryRepBtn_Click(object sender, EventArgs e)
        {
            pictureBoxUserHistoryRepClickedBtn.BringToFront();
            if (lastFalshBtnPressed == pictureBoxUserHistoryRepBtn)
                return;
            lastFalshBtnPressed = pictureBoxUserHistoryRepBtn;
            // Both history boxes call the same virtual hook, so the base version only resets the
            // report type pairs.
            UserHistoryButtonClick();
        }
        private void pictureBoxUserHistoryRepClickedBtn_Click(object sender, EventArgs e)
        {
            pictureBoxUserHistoryRepBtn.BringToFront();
            if (lastFalshBtnPressed == pictureBoxUserHistoryRepClickedBtn)
                return;
            lastFalshBtnPressed = pictureBoxUserHistoryRepClickedBtn;
            UserHistoryButtonClick();
        }

        private void ProgressReportBase_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Files listed in tmpFileNames are deleted when the form closes, so anything added
            // there must not be needed afterwards.
            SweetLibrary.DeleteTmpFiles(tmpFileNames);
        }

        private void pictureBoxCloseBtn_Click(object sender, EventArgs e)
        {
            // The close box has no partner, so a second click is ignored until another picture box
            // has been clicked.
            if (lastFalshBtnPressed == pictureBoxCloseBtn)
                return;
            lastFalshBtnPressed = pictureBoxCloseBtn;
            // Close is deferred to the timer tick, so this click handler returns before the form
            // closes.
            timerForCloseFormAfterFlashObjectClick.Enabled = true;
        }

        private void timerForCloseFormAfterFlashObjectClick_Tick(object sender, EventArgs e)
        {
            // Disabled first so the tick fires only once.
            timerForCloseFormAfterFlashObjectClick.Enabled = false;
            // Close raises FormClosed, which deletes the temporary files.
            Close();
        }

        // Clean up any resources being used.
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on explicit disposal, not from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Every MyButton and the combo start hidden, as do the grid and chart picture boxes, while
        /// the progress, answer, history and close boxes start visible. The picture-box bounds set
        /// here are replaced at run time by SetThisFormFlashButtonSizePosition.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProgressReportBase));
            this.lessonCombo = new System.Windows.Forms.ComboBox();
            this.pictureBoxProgressRepBtn = new System.Windows.Forms.PictureBox();
            this.pictureBoxProgressRepClickedBtn = new System.Windows.Forms.PictureBox();
            this.pictureBoxAnswerRepBtn = new System.Windows.Forms.PictureBox();
            this.pictureBoxAnswerRepClickedBtn = new System.Windows.Forms.PictureBox();
            this.pictureBoxGridRepBtn = new System.Windows.Forms.PictureBox();
            this.pictureBoxGridRepClickedBtn = new System.Windows.Forms.PictureBox();
            this.pictureBoxChartRepBtn = new System.Windows.Forms.PictureBox();
            this.pictureBoxChartRepClickedBtn = new System.Windows.Forms.PictureBox();
            this.pictureBoxUserHistoryRepBtn = new System.Windows.Forms.PictureBox();
            this.pictureBoxUserHistoryRepClickedBtn = new System.Windows.Forms.PictureBox();
            this.dummybutton = new System.Windows.Forms.Button();
            this.userHistoryRepBtn = new Fennoro.MyButton();
            this.waitMsg = new Fennoro.MyLabel();
            this.chartRepBtn = new Fennoro.MyButton();
            this.gridRepBtn = new Fennoro.MyButton();
            this.answerRepBtn = new Fennoro.MyButton();
            this.progressRepBtn = new Fennoro.MyButton();
            this.closeBtn = new Fennoro.MyButton();
            this.pictureBoxCloseBtn = new System.Windows.Forms.PictureBox();
            this.timerForCloseFormAfterFlashObjectClick = new System.Windows.Forms.Timer();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxProgressRepBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxProgressRepClickedBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxAnswerRepBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxAnswerRepClickedBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxGridRepBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxGridRepClickedBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxChartRepBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxChartRepClickedBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxUserHistoryRepBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxUserHistoryRepClickedBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.userHistoryRepBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartRepBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridRepBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.answerRepBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressRepBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.closeBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCloseBtn)).BeginInit();
            this.SuspendLayout();
            // 
            // lessonCombo
            // 
            this.lessonCombo.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lessonCombo.FormattingEnabled = true;
            this.lessonCombo.Location = new System.Drawing.Point(86, 105);
            this.lessonCombo.Name = "lessonCombo";
            this.lessonCombo.Size = new System.Drawing.Size(157, 28);
            this.lessonCombo.TabIndex = 100;
            this.lessonCombo.Visible = false;
            this.lessonCombo.SelectedIndexChanged += new System.EventHandler(this.lessonCombo_SelectedIndexChanged);
            // 
            // pictureBoxProgressRepBtn
            // 
            this.pictureBoxProgressRepBtn.Enabled = true;
            this.pictureBoxProgressRepBtn.Location = new System.Drawing.Point(596, 98);
            this.pictureBoxProgressRepBtn.Name = "pictureBoxProgressRepBtn";
            this.pictureBoxProgressRepBtn.Cursor = SweetLibrary.GetButtonMouseIcon();
            this.pictureBoxProgressRepBtn.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxProgressRepBtn.Size = new System.Drawing.Size(78, 35);
            this.pictureBoxProgressRepBtn.TabIndex = 107;
            this.pictureBoxProgressRepBtn.Click += new System.EventHandler(this.pictureBoxProgressRepBtn_Click);
            // 
            // pictureBoxProgressRepClickedBtn
            // 
            this.pictureBoxProgressRepClickedBtn.Enabled = true;
            this.pictureBoxProgressRepClickedBtn.Location = new System.Drawing.Point(596, 71);
            this.pictureBoxProgressRepClickedBtn.Name = "pictureBoxProgressRepClickedBtn";
            this.pictureBoxProgressRepClickedBtn.Cursor = SweetLibrary.GetButtonMouseIcon();
            this.pictureBoxProgressRepClickedBtn.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxProgressRepClickedBtn.Size = new System.Drawing.Size(78, 35);
            this.pictureBoxProgressRepClickedBtn.TabIndex = 108;
            this.pictureBoxProgressRepClickedBtn.Click += new System.EventHandler(this.pictureBoxProgressRepClickedBtn_Click);
            // 
            // pictureBoxAnswerRepBtn
            // 
            this.pictureBoxAnswerRepBtn.Enabled = true;
            this.pictureBoxAnswerRepBtn.Location = new System.Drawing.Point(505, 99);
            this.pictureBoxAnswerRepBtn.Name = "pictureBoxAnswerRepBtn";
            this.pictureBoxAnswerRepBtn.Cursor = SweetLibrary.GetButtonMouseIcon();
            this.pictureBoxAnswerRepBtn.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxAnswerRepBtn.Size = new System.Drawing.Size(78, 35);
            this.pictureBoxAnswerRepBtn.TabIndex = 109;
            this.pictureBoxAnswerRepBtn.Click += new System.EventHandler(this.pictureBoxAnswerRepBtn_Click);
            // 
            // pictureBoxAnswerRepClickedBtn
            // 
            this.pictureBoxAnswerRepClickedBtn.Enabled = true;
            this.pictureBoxAnswerRepClickedBtn.Location = new System.Drawing.Point(509, 71);
            this.pictureBoxAnswerRepClickedBtn.Name = "pictureBoxAnswerRepClickedBtn";
            this.pictureBoxAnswerRepClickedBtn.Cursor = SweetLibrary.GetButtonMouseIcon();
            this.pictureBoxAnswerRepClickedBtn.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxAnswerRepClickedBtn.Size = new System.Drawing.Size(78, 35);
            this.pictureBoxAnswerRepClickedBtn.TabIndex = 110;
            this.pictureBoxAnswerRepClickedBtn.Click += new System.EventHandler(this.pictureBoxAnswerRepClickedBtn_Click);
            // 
            // pictureBoxGridRepBtn
            // 
            this.pictureBoxGridRepBtn.Enabled = true;
            this.pictureBoxGridRepBtn.Location = new System.Drawing.Point(402, 98);
            this.pictureBoxGridRepBtn.Name = "pictureBoxGridRepBtn";
            this.pictureBoxGridRepBtn.Cursor = SweetLibrary.GetButtonMouseIcon();
            this.pictureBoxGridRepBtn.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxGridRepBtn.Size = new System.Drawing.Size(78, 35);
            this.pictureBoxGridRepBtn.TabIndex = 111;
            this.pictureBoxGridRepBtn.Visible = false;
            this.pictureBoxGridRepBtn.Click += new System.EventHandler(this.pictureBoxGridRepBtn_Click);
            // 
            // pictureBoxGridRepClickedBtn
            // 
            this.pictureBoxGridRepClickedBtn.Enabled = true;
            this.pictureBoxGridRepClickedBtn.Location = new System.Drawing.Point(398, 71);
            this.pictureBoxGridRepClickedBtn.Name = "pictureBoxGridRepClickedBtn";
            this.pictureBoxGridRepClickedBtn.Cursor = SweetLibrary.GetButtonMouseIcon();
            this.pictureBoxGridRepClickedBtn.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxGridRepClickedBtn.Size = new System.Drawing.Size(78, 35);
            this.pictureBoxGridRepClickedBtn.TabIndex = 112;
            this.pictureBoxGridRepClickedBtn.Visible = false;
            this.pictureBoxGridRepClickedBtn.Click += new System.EventHandler(this.pictureBoxGridRepClickedBtn_Click);
            // 
            // pictureBoxChartRepBtn
            // 
            this.pictureBoxChartRepBtn.Enabled = true;
            this.pictureBoxChartRepBtn.Location = new System.Drawing.Point(310, 98);
            this.pictureBoxChartRepBtn.Name = "pictureBoxChartRepBtn";
            this.pictureBoxChartRepBtn.Cursor = SweetLibrary.GetButtonMouseIcon();
            this.pictureBoxChartRepBtn.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxChartRepBtn.Size = new System.Drawing.Size(78, 35);
            this.pictureBoxChartRepBtn.TabIndex = 113;
            this.pictureBoxChartRepBtn.Visible = false;
            this.pictureBoxChartRepBtn.Click += new System.EventHandler(this.pictureBoxChartRepBtn_Click);
            // 
            // pictureBoxChartRepClickedBtn
            // 
            this.pictureBoxChartRepClickedBtn.Enabled = true;
            this.pictureBoxChartRepClickedBtn.Location = new System.Drawing.Point(310, 71);
            this.pictureBoxChartRepClickedBtn.Name = "pictureBoxChartRepClickedBtn";
            this.pictureBoxChartRepClickedBtn.Cursor = SweetLibrary.GetButtonMouseIcon();
            this.pictureBoxChartRepClickedBtn.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxChartRepClickedBtn.Size = new System.Drawing.Size(78, 35);
            this.pictureBoxChartRepClickedBtn.TabIndex = 114;
            this.pictureBoxChartRepClickedBtn.Visible = false;
            this.pictureBoxChartRepClickedBtn.Click += new System.EventHandler(this.pictureBoxChartRepClickedBtn_Click);
            // 
            // pictureBoxUserHistoryRepBtn
            // 
            this.pictureBoxUserHistoryRepBtn.Enabled = true;
            this.pictureBoxUserHistoryRepBtn.Location = new System.Drawing.Point(596, 144);
            this.pictureBoxUserHistoryRepBtn.Name = "pictureBoxUserHistoryRepBtn";
            this.pictureBoxUserHistoryRepBtn.Cursor = SweetLibrary.GetButtonMouseIcon();
            this.pictureBoxUserHistoryRepBtn.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxUserHistoryRepBtn.Size = new System.Drawing.Size(78, 35);
            this.pictureBoxUserHistoryRepBtn.TabIndex = 115;
            this.pictureBoxUserHistoryRepBtn.Click += new System.EventHandler(this.pictureBoxUserHistoryRepBtn_Click);
            // 
            // pictureBoxUserHistoryRepClickedBtn
            // 
            this.pictureBoxUserHistoryRepClickedBtn.Enabled = true;
            this.pictureBoxUserHistoryRepClickedBtn.Location = new System.Drawing.Point(596, 185);
            this.pictureBoxUserHistoryRepClickedBtn.Name = "pictureBoxUserHistoryRepClickedBtn";
            this.pictureBoxUserHistoryRepClickedBtn.Cursor = SweetLibrary.GetButtonMouseIcon();
            this.pictureBoxUserHistoryRepClickedBtn.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxUserHistoryRepClickedBtn.Size = new System.Drawing.Size(78, 35);
            this.pictureBoxUserHistoryRepClickedBtn.TabIndex = 116;
            this.pictureBoxUserHistoryRepClickedBtn.Click += new System.EventHandler(this.pictureBoxUserHistoryRepClickedBtn_Click);
            // 
            // dummybutton
            // 
            this.dummybutton.Location = new System.Drawing.Point(1, 1);
            this.dummybutton.Name = "dummybutton";
            this.dummybutton.Size = new System.Drawing.Size(1, 1);
            this.dummybutton.TabIndex = 106;
            this.dummybutton.Text = "button1";
            this.dummybutton.UseVisualStyleBackColor = true;
            // 
            // userHistoryRepBtn
            // 
            this.userHistoryRepBtn.AlwaysClicked = false;
            this.userHistoryRepBtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("userHistoryRepBtn.BackgroundImage")));
            this.userHistoryRepBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.userHistoryRepBtn.ClickImageFileName = "gridRepBtnClick.jpg";
            this.userHistoryRepBtn.Has3StateImages = true;
            this.userHistoryRepBtn.Index = ((byte)(0));
            this.userHistoryRepBtn.IsImageFromAVPath = false;
            this.userHistoryRepBtn.Location = new System.Drawing.Point(592, 144);
            this.userHistoryRepBtn.Margin = new System.Windows.Forms.Padding(0);
            this.userHistoryRepBtn.Name = "userHistoryRepBtn";
            this.userHistoryRepBtn.NormalImageFileName = "gridRepBtnNorm.jpg";
            this.userHistoryRepBtn.OverImageFileName = "gridRepBtnOver.jpg";
            this.userHistoryRepBtn.RightTooltipAlign = true;
            this.userHistoryRepBtn.Size = new System.Drawing.Size(86, 35);
            this.userHistoryRepBtn.TabIndex = 106;
            this.userHistoryRepBtn.TabStop = false;
            this.userHistoryRepBtn.Visible = false;
            this.userHistoryRepBtn.Click += new System.EventHandler(this.userHistoryRepBtn_Click);
            // 
            // waitMsg
            // 
            this.waitMsg.BackColor = System.Drawing.Color.Maroon;
            this.waitMsg.Font = new System.Drawing.Font("B Yekan", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.waitMsg.ForeColor = System.Drawing.Color.White;
            this.waitMsg.Index = ((byte)(0));
            this.waitMsg.Location = new System.Drawing.Point(232, 308);
            this.waitMsg.Name = "waitMsg";
            this.waitMsg.Size = new System.Drawing.Size(252, 104);
            this.waitMsg.TabIndex = 105;
            this.waitMsg.Text = "لطفا چند لحظه صبر کنید تا گزارش آماده شود";
            this.waitMsg.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.waitMsg.Tooltp = null;
            this.waitMsg.Visible = false;
            // 
            // chartRepBtn
            // 
            this.chartRepBtn.AlwaysClicked = false;
            this.chartRepBtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chartRepBtn.BackgroundImage")));
            this.chartRepBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.chartRepBtn.ClickImageFileName = "chartRepBtnClick.jpg";
            this.chartRepBtn.Has3StateImages = true;
            this.chartRepBtn.Index = ((byte)(0));
            this.chartRepBtn.IsImageFromAVPath = false;
            this.chartRepBtn.Location = new System.Drawing.Point(306, 98);
            this.chartRepBtn.Margin = new System.Windows.Forms.Padding(0);
            this.chartRepBtn.Name = "chartRepBtn";
            this.chartRepBtn.NormalImageFileName = "chartRepBtnNorm.jpg";
            this.chartRepBtn.OverImageFileName = "chartRepBtnOver.jpg";
            this.chartRepBtn.RightTooltipAlign = true;
            this.chartRepBtn.Size = new System.Drawing.Size(86, 35);
            this.chartRepBtn.TabIndex = 104;
            this.chartRepBtn.TabStop = false;
            this.chartRepBtn.Visible = false;
            this.chartRepBtn.Click += new System.EventHandler(this.chartRepBtn_Click);
            // 
            // gridRepBtn
            // 
            this.gridRepBtn.AlwaysClicked = false;
            this.gridRepBtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("gridRepBtn.BackgroundImage")));
            this.gridRepBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.gridRepBtn.ClickImageFileName = "gridRepBtnClick.jpg";
            this.gridRepBtn.Has3StateImages = true;
            this.gridRepBtn.Index = ((byte)(0));
            this.gridRepBtn.IsImageFromAVPath = false;
            this.gridRepBtn.Location = new System.Drawing.Point(398, 98);
            this.gridRepBtn.Margin = new System.Windows.Forms.Padding(0);
            this.gridRepBtn.Name = "gridRepBtn";
            this.gridRepBtn.NormalImageFileName = "gridRepBtnNorm.jpg";
            this.gridRepBtn.OverImageFileName = "gridRepBtnOver.jpg";
            this.gridRepBtn.RightTooltipAlign = true;
            this.gridRepBtn.Size = new System.Drawing.Size(86, 35);
            this.gridRepBtn.TabIndex = 103;
            this.gridRepBtn.TabStop = false;
            this.gridRepBtn.Visible = false;
            this.gridRepBtn.Click += new System.EventHandler(this.gridRepBtn_Click);
            // 
            // answerRepBtn
            // 
            this.answerRepBtn.AlwaysClicked = false;
            this.answerRepBtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("answerRepBtn.BackgroundImage")));
            this.answerRepBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.answerRepBtn.ClickImageFileName = "answerRepBtnClick.jpg";
            this.answerRepBtn.Has3StateImages = true;
            this.answerRepBtn.Index = ((byte)(0));
            this.answerRepBtn.IsImageFromAVPath = false;
            this.answerRepBtn.Location = new System.Drawing.Point(501, 98);
            this.answerRepBtn.Margin = new System.Windows.Forms.Padding(0);
            this.answerRepBtn.Name = "answerRepBtn";
            this.answerRepBtn.NormalImageFileName = "answerRepBtnNorm.jpg";
            this.answerRepBtn.OverImageFileName = "answerRepBtnOver.jpg";
            this.answerRepBtn.RightTooltipAlign = true;
            this.answerRepBtn.Size = new System.Drawing.Size(86, 35);
            this.answerRepBtn.TabIndex = 102;
            this.answerRepBtn.TabStop = false;
            this.answerRepBtn.Visible = false;
            this.answerRepBtn.Click += new System.EventHandler(this.answerRepBtn_Click);
            // 
            // progressRepBtn
            // 
            this.progressRepBtn.AlwaysClicked = false;
            this.progressRepBtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("progressRepBtn.BackgroundImage")));
            this.progressRepBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.progressRepBtn.ClickImageFileName = "progressRepBtnClick.jpg";
            this.progressRepBtn.Has3StateImages = true;
            this.progressRepBtn.Index = ((byte)(0));
            this.progressRepBtn.IsImageFromAVPath = false;
            this.progressRepBtn.Location = new System.Drawing.Point(592, 98);
            this.progressRepBtn.Margin = new System.Windows.Forms.Padding(0);
            this.progressRepBtn.Name = "progressRepBtn";
            this.progressRepBtn.NormalImageFileName = "progressRepBtnNorm.jpg";
            this.progressRepBtn.OverImageFileName = "progressRepBtnOver.jpg";
            this.progressRepBtn.RightTooltipAlign = true;
            this.progressRepBtn.Size = new System.Drawing.Size(86, 35);
            this.progressRepBtn.TabIndex = 101;
            this.progressRepBtn.TabStop = false;
            this.progressRepBtn.Visible = false;
            this.progressRepBtn.Click += new System.EventHandler(this.progressRepBtn_Click);
            // 
            // closeBtn
            // 
            this.closeBtn.AlwaysClicked = false;
            this.closeBtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("closeBtn.BackgroundImage")));
            this.closeBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.closeBtn.ClickImageFileName = "SPECIALEXITbtnClick.jpg";
            this.closeBtn.Has3StateImages = true;
            this.closeBtn.Index = ((byte)(0));
            this.closeBtn.IsImageFromAVPath = false;
            this.closeBtn.Location = new System.Drawing.Point(9, 71);
            this.closeBtn.Margin = new System.Windows.Forms.Padding(0);
            this.closeBtn.Name = "closeBtn";
            this.closeBtn.NormalImageFileName = "SPECIALEXITbtnNorm.jpg";
            this.closeBtn.OverImageFileName = "SPECIALEXITbtnOver.jpg";
            this.closeBtn.RightTooltipAlign = false;
            this.closeBtn.Size = new System.Drawing.Size(33, 27);
            this.closeBtn.TabIndex = 74;
            this.closeBtn.TabStop = false;
            this.closeBtn.Visible = false;
            this.closeBtn.Click += new System.EventHandler(this.closeBtn_Click);
            // 
            // pictureBoxCloseBtn
            // 
            this.pictureBoxCloseBtn.Enabled = true;
            this.pictureBoxCloseBtn.Location = new System.Drawing.Point(9, 71);
            this.pictureBoxCloseBtn.Name = "pictureBoxCloseBtn";
            this.pictureBoxCloseBtn.Cursor = SweetLibrary.GetButtonMouseIcon();
            this.pictureBoxCloseBtn.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxCloseBtn.Size = new System.Drawing.Size(46, 20);
            this.pictureBoxCloseBtn.TabIndex = 117;
            this.pictureBoxCloseBtn.Click += new System.EventHandler(this.pictureBoxCloseBtn_Click);
            // 
            // timerForCloseFormAfterFlashObjectClick
            // 
            this.timerForCloseFormAfterFlashObjectClick.Interval = 10;
            this.timerForCloseFormAfterFlashObjectClick.Tick += new System.EventHandler(this.timerForCloseFormAfterFlashObjectClick_Tick);
            // 
            // ProgressReportBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(705, 650);
            this.Controls.Add(this.pictureBoxCloseBtn);
            this.Controls.Add(this.dummybutton);
            this.Controls.Add(this.pictureBoxUserHistoryRepClickedBtn);
            this.Controls.Add(this.pictureBoxUserHistoryRepBtn);
            this.Controls.Add(this.pictureBoxChartRepClickedBtn);
            this.Controls.Add(this.pictureBoxChartRepBtn);
            this.Controls.Add(this.pictureBoxGridRepClickedBtn);
            this.Controls.Add(this.pictureBoxGridRepBtn);
            this.Controls.Add(this.pictureBoxAnswerRepClickedBtn);
            this.Controls.Add(this.pictureBoxAnswerRepBtn);
            this.Controls.Add(this.pictureBoxProgressRepClickedBtn);
            this.Controls.Add(this.pictureBoxProgressRepBtn);
            this.Controls.Add(this.userHistoryRepBtn);
            this.Controls.Add(this.waitMsg);
            this.Controls.Add(this.chartRepBtn);
            this.Controls.Add(this.gridRepBtn);
            this.Controls.Add(this.answerRepBtn);
            this.Controls.Add(this.progressRepBtn);
            this.Controls.Add(this.lessonCombo);
            this.Controls.Add(this.closeBtn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ProgressReportBase";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ProgressReport";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ProgressReportBase_FormClosed);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ProgressReport_MouseMove);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxProgressRepBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxProgressRepClickedBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxAnswerRepBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxAnswerRepClickedBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxGridRepBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxGridRepClickedBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxChartRepBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxChartRepClickedBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxUserHistoryRepBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxUserHistoryRepClickedBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.userHistoryRepBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartRepBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridRepBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.answerRepBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressRepBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.closeBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCloseBtn)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
