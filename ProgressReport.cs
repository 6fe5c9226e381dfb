/*
 * Builds and shows a user's progress reports on a form with a Crystal Reports viewer: percent
 * correct per unit and phase, counts of correct, wrong and unanswered answers, and the most recent
 * lesson visits. Query methods fill the shared DataSet ds table "Report" from LessonPoint or
 * UserHistory. The Create methods walk its rows, sorted by lesson then phase, into one row per
 * unit and pad units that have no data. The button handlers build each table once, guarded by the
 * is...Created flags, relabel its Part column for a chart or a grid, bind it to a report object
 * and restyle the viewer. Every query overwrites ds, so each Create method must finish reading ds
 * before the next query runs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.OleDb;
using CrystalDecisions.CrystalReports.Engine;

namespace Fennoro
{
	public partial class ProgressReport : ProgressReportBase
	{
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// The single viewer that every chart, grid and history report is shown in. It starts
		/// hidden, and each show method sets its ReportSource before making it visible.
		/// </summary>
		protected CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Creates the viewer and adds it to the form between BeginInit and EndInit of the
		/// inherited tables and picture buttons. The viewer's page navigation, refresh, group tree
		/// and parameter buttons are turned off, and it starts hidden. Each SetChildIndex(..., 0)
		/// moves a control to the front, so the viewer, which is moved last, ends up above all the
		/// others.
		/// </summary>
		private void InitializeComponent()
		{
			this.crystalReportViewer1 = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
			((System.ComponentModel.ISupportInitialize)(this.reportPercentDataTable)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.reportAnsweredDataTable)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ds)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.closeBtn)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.progressRepBtn)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.answerRepBtn)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridRepBtn)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chartRepBtn)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.userHistoryRepBtn)).BeginInit();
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
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxCloseBtn)).BeginInit();
			this.SuspendLayout();
			// 
			// crystalReportViewer1
			// 
			this.crystalReportViewer1.ActiveViewIndex = -1;
			this.crystalReportViewer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.crystalReportViewer1.Cursor = System.Windows.Forms.Cursors.Default;
			this.crystalReportViewer1.DisplayBackgroundEdge = false;
			this.crystalReportViewer1.DisplayStatusBar = false;
			this.crystalReportViewer1.EnableDrillDown = false;
			this.crystalReportViewer1.Location = new System.Drawing.Point(12, 200);
			this.crystalReportViewer1.Name = "crystalReportViewer1";
			this.crystalReportViewer1.SelectionFormula = "";
			this.crystalReportViewer1.ShowCloseButton = false;
			this.crystalReportViewer1.ShowGotoPageButton = false;
			this.crystalReportViewer1.ShowGroupTreeButton = false;
			this.crystalReportViewer1.ShowPageNavigateButtons = false;
			this.crystalReportViewer1.ShowParameterPanelButton = false;
			this.crystalReportViewer1.ShowRefreshButton = false;
			this.crystalReportViewer1.Size = new System.Drawing.Size(684, 438);
			this.crystalReportViewer1.TabIndex = 111;
			this.crystalReportViewer1.ToolPanelView = CrystalDecisions.Windows.Forms.ToolPanelViewType.None;
			this.crystalReportViewer1.ToolPanelWidth = 100;
			this.crystalReportViewer1.ViewTimeSelectionFormula = "";
			this.crystalReportViewer1.Visible = false;
			// 
			// ProgressReport
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(705, 650);
			this.Controls.Add(this.crystalReportViewer1);
			this.Location = new System.Drawing.Point(0, 0);
			this.Name = "ProgressReport";
			this.Text = "ProgressReportNetwork";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ProgressReport_FormClosing);
			this.Controls.SetChildIndex(this.userHistoryRepBtn, 0);
			this.Controls.SetChildIndex(this.pictureBoxProgressRepClickedBtn, 0);
			this.Controls.SetChildIndex(this.pictureBoxAnswerRepClickedBtn, 0);
			this.Controls.SetChildIndex(this.pictureBoxGridRepBtn, 0);
			this.Controls.SetChildIndex(this.pictureBoxGridRepClickedBtn, 0);
			this.Controls.SetChildIndex(this.pictureBoxChartRepBtn, 0);
			this.Controls.SetChildIndex(this.pictureBoxChartRepClickedBtn, 0);
			this.Controls.SetChildIndex(this.pictureBoxUserHistoryRepClickedBtn, 0);
			this.Controls.SetChildIndex(this.dummybutton, 0);
			this.Controls.SetChildIndex(this.pictureBoxCloseBtn, 0);
			this.Controls.SetChildIndex(this.pictureBoxProgressRepBtn, 0);
			this.Controls.SetChildIndex(this.pictureBoxAnswerRepBtn, 0);
			this.Controls.SetChildIndex(this.pictureBoxUserHistoryRepBtn, 0);
			this.Controls.SetChildIndex(this.waitMsg, 0);
			this.Controls.SetChildIndex(this.lessonCombo, 0);
			this.Controls.SetChildIndex(this.closeBtn, 0);
			this.Controls.SetChildIndex(this.progressRepBtn, 0);
			this.Controls.SetChildIndex(this.answerRepBtn, 0);
			this.Controls.SetChildIndex(this.gridRepBtn, 0);
			this.Controls.SetChildIndex(this.chartRepBtn, 0);
			this.Controls.SetChildIndex(this.crystalReportViewer1, 0);
			((System.ComponentModel.ISupportInitialize)(this.reportPercentDataTable)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.reportAnsweredDataTable)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ds)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.closeBtn)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.progressRepBtn)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.answerRepBtn)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridRepBtn)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chartRepBtn)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.userHistoryRepBtn)).EndInit();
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
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxCloseBtn)).EndInit();
			this.ResumeLayout(false);

		}

		/// <summary>
		/// Five-row tables with one row per phase, rebuilt from the selected unit's row each time a
		/// single-lesson chart is shown.
		/// </summary>
		protected DataTable reportPercentOneLessonDataTable = new SweetOther.ProgressReportDataSet.OneLessonPercentTableDataTable();
		protected DataTable reportAnsweredOneLessonDataTable = new SweetOther.ProgressReportDataSet.OneLessonAnswerdedTableDataTable();

		/// <summary>
		/// Holds at most five recent visits and is filled by CreateUserHistoryTable.
		/// </summary>
		protected DataTable reportUserHistoryTable = new SweetOther.ProgressReportDataSet.UserHistoryTableDataTable();
		/// <summary>
		/// When set, CreateProgressAnsweredDataTable clears the answered table before refilling it.
		/// When clear, its new rows are added after any rows the table already holds.
		/// </summary>
		protected bool IsByUserReport;

		public ProgressReport()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Fills the combo with an all-lessons entry at index 0, followed by the Part text of the
		/// first endUnit rows of reportPercentDataTable. That table must already hold at least
		/// endUnit rows, or Rows[i] throws. Combo item k therefore matches table row k-1, which
		/// ShowChart relies on.
		/// </summary>
		protected override void InitailizeLessonCombo()
		{
			int i;
			lessonCombo.Items.Add("   همه درسها");
			for (i = 0; i < endUnit; i++)
			{
				lessonCombo.Items.Add(reportPercentDataTable.Rows[i]["Part"].ToString());
			}
			// The selection to 0 is made with this flag raised, so any code that reads the flag
			// during the change sees it set.
			isInLessonComboSetSelectedIndexMode = true;
			lessonCombo.SelectedIndex = 0;
			isInitailizedLessonCombo = true;
			isInLessonComboSetSelectedIndexMode = false;
		}

		void ClearProgressPercentDataTable()
		{
			reportPercentDataTable.Clear();
		}

		/// <summary>
		/// Turns the percent query's rows into one row per unit from 1 to endUnit, using
		/// AddPercentDataTableRow for units with no data. Columns are added only on the first call,
		/// and their positions matter: Part is 0, the text columns "1" to "5" are 1 to 5, and
		/// PercentPhase1 to PercentPhase5 are 6 to 10, which ShowChart reads by index.
		/// </summary>
		protected override void CreateProgressPercentDataTable(int userCode)
		{
			if (!isPercentTableCreated)
			{
				DataColumn NameCol;
				DataColumn Col1;
				DataColumn Col2;
				DataColumn Col3;
				DataColumn Col4;
				DataColumn Col5;
				DataColumn PercentPhase1;
				DataColumn PercentPhase2;
				DataColumn PercentPhase3;
				DataColumn PercentPhase4;
				DataColumn PercentPhase5;

				//kind of seriously coded but hopefully doesnt matter as its done just once
				NameCol = new DataColumn("Part", typeof(String));
				Col1 = new DataColumn("1", typeof(String));
				Col2 = new DataColumn("2", typeof(String));
				Col3 = new DataColumn("3", typeof(String));
				Col4 = new DataColumn("4", typeof(String));
				Col5 = new DataColumn("5", typeof(String));
				PercentPhase1 = new DataColumn("PercentPhase1", typeof(Double));
				PercentPhase2 = new DataColumn("PercentPhase2", typeof(Double));
				PercentPhase3 = new DataColumn("PercentPhase3", typeof(Double));
				PercentPhase4 = new DataColumn("PercentPhase4", typeof(Double));
				PercentPhase5 = new DataColumn("PercentPhase5", typeof(Double));

				reportPercentDataTable.Columns.AddRange(new DataColumn[11] {NameCol,Col1,Col2,Col3,Col4,Col5,
		        PercentPhase1,PercentPhase2,PercentPhase3,PercentPhase4,PercentPhase5});
			}

			// ReportCursor walks the ds rows and LessonCursor is the unit expected next. Phase
			// keeps the last phase read for the current unit, which is the highest one because the
			// query orders by phase.
			short ReportCursor = 0;
			byte LessonCursor = 1;
			byte Phase=0;
			reportPercentDataTable.Clear();
			// ProgressPercent resets ds, so any earlier contents of the Report table are gone
			// after this call.
			ProgressPercent(userCode);
			bool isThereUnit1Report = false;
			while (ReportCursor < ds.Tables["Report"].Rows.Count)
			{
				byte LessonNo = Convert.ToByte(ds.Tables["Report"].Rows[ReportCursor]["LessonNo"]);
				// Units beyond endUnit are skipped without moving LessonCursor.
				if (LessonNo > endUnit)
					ReportCursor ++;
				else if (LessonNo == LessonCursor)
				{
					DataRow Row = reportPercentDataTable.NewRow();

					// The final exam is lesson 15 for book 1 and lesson 11 for other books, and it
					// gets finalExamTitle instead of a unit label. Because & binds tighter than |,
					// this reads as (book 1 and 15) or (not book 1 and 11).
					if (SweetLibrary.BookNo == 1 & (byte)ds.Tables["Report"].Rows[ReportCursor]["LessonNo"] == 15
						|
						!(SweetLibrary.BookNo == 1) & (byte)ds.Tables["Report"].Rows[ReportCursor]["LessonNo"] == 11)
						Row["Part"] = finalExamTitle;
					else
					{
						// Remembered so that a gap before the first reported unit is padded from
						// unit 1 only when unit 1 has no row of its own.
						if (LessonNo == 1)
							isThereUnit1Report = true;

						Row["Part"] = "Unit " + SweetLibrary.RetUnitString(SweetLibrary.BookTypes.StudentBook,Convert.ToByte(ds.Tables["Report"].Rows[ReportCursor]["LessonNo"]), true);
					}
	
					// Consumes each consecutive row of the same lesson, one per phase. It stops at
					// the end of ds or at the first row of another lesson, leaving ReportCursor on
					// that row.
					while (true)
					{
						Phase = Convert.ToByte(ds.Tables["Report"].Rows[ReportCursor]["Phase"]);
						// Stores the same value in text and number form: a CorrectPercent of 78
						// for phase 3 gives "%78" in column "3" and 0.78 in PercentPhase3.
						Row[Phase.ToString().Trim()] = "%" + ds.Tables["Report"].Rows[ReportCursor]["CorrectPercent"].ToString();
						Row["PercentPhase" + Phase.ToString().Trim()] = (Convert.ToInt32(ds.Tables["Report"].Rows[ReportCursor]["CorrectPercent"])) / (double)100;

						ReportCursor++;
						if (ReportCursor >= ds.Tables["Report"].Rows.Count) break;
						LessonNo = Convert.ToByte(ds.Tables["Report"].Rows[ReportCursor]["LessonNo"]);
						if (LessonNo != LessonCursor) break;
					}

					// Receives the highest phase read, before the percent columns are shifted
					// below.
					SetOtherColumnsForProgressPercentRpt(Row, Phase);
                     
					// With fewer than five phases the percent values are moved to the
					// high-numbered columns in reverse order. For Phase 3, PercentPhase5 takes
					// phase 1, PercentPhase4 takes phase 2 and PercentPhase3 takes phase 3. The
					// text columns 1 to 5-Phase are then set to "-" and their percents left empty.
					if (Phase < 5)
					{
						// Each value is read from the row as it was before any column was moved.
						DataRow phases = reportPercentDataTable.NewRow();
						phases.ItemArray = Row.ItemArray;
						for (int i = 5; i >= 5 - Phase + 1; i--)
						{
							// Requires PercentPhase1 to PercentPhase{Phase} to hold values,
							// because casting an empty cell to double throws. This holds when the
							// query returned every phase from 1 to Phase for the unit.
							double tmp = (double)phases["PercentPhase" + (5 - i + 1).ToString()];
							Row["PercentPhase" + i.ToString().Trim()] = tmp;
						}

						for (int i = 5 - Phase; i >= 1; i--)
						{
							Row[i.ToString().Trim()] = "-";
							Row["PercentPhase" + i.ToString()] = DBNull.Value;
						}
					}
					else
					{
						for (byte i = (byte)(Phase + 1); i <= 5; i++)
						{
							Row[i.ToString().Trim()] = "-";
						}
					}
                    
					reportPercentDataTable.Rows.Add(Row);
				}
				else
				{
					// A missing unit 1 is padded here with the units before the first reported
					// lesson. Other gaps are padded with the lessons strictly between LessonCursor
					// and LessonNo. ReportCursor is not moved, so the next pass builds the row for
					// LessonNo.
					if (LessonNo >= 2 & LessonCursor == 1 & !isThereUnit1Report)
					{
						// Example: if the first reported lesson is 3 and unit 1 has no row, units
						// 1 and 2 are padded here, and the next pass builds unit 3.
						AddPercentDataTableRow(1, (byte)(LessonNo - 1));
					}
					else if (LessonNo > LessonCursor + 1)
					{
						// Example: if the next reported lesson after unit 2 is 5, units 3 and 4
						// are padded.
						AddPercentDataTableRow((byte)(LessonCursor + 1), (byte)(LessonNo - 1));
					}
					LessonCursor = LessonNo;
				}
			}
			// With no report rows at all, unit 1 is padded here and the check below pads units 2
			// to endUnit, giving a full table of empty units.
			if (ds.Tables["Report"].Rows.Count == 0)
			{
				AddPercentDataTableRow(1, 1);
			}

			// Pads the units after the last one reported. For example, a last unit of 5 with
			// endUnit 6 pads unit 6 only.
			if (LessonCursor < endUnit)
			{
				AddPercentDataTableRow((byte)(LessonCursor + 1), endUnit);
			}

			isPercentTableCreated = true;
		}

		/// <summary>
		/// Adds zero-count rows for units begLessonNo to endLessonNo inclusive, and nothing when
		/// begLessonNo exceeds endLessonNo. j is a short, so an endLessonNo of 255 still ends the
		/// loop, which a byte counter would not.
		/// </summary>
		protected override void AddAnsweredDataTableRow(byte begLessonNo, byte endLessonNo)
		{

			for (short j = begLessonNo; j <= endLessonNo; j++)
			{
				DataRow Row = reportAnsweredDataTable.NewRow();

				// Uses the same final exam rule as the report rows: lesson 15 for book 1 and
				// lesson 11 otherwise.
				if (SweetLibrary.BookNo == 1 & j == 15
					||
					!(SweetLibrary.BookNo == 1) & j == 11)
					Row["Part"] = finalExamTitle;
				else
					Row["Part"] = "Unit " + SweetLibrary.RetUnitString(SweetLibrary.BookTypes.StudentBook,(byte)j, true);

				for (byte p = 1; p <= 5; p++)
				{
					Row["Correct" + p.ToString().Trim()] = 0;
					Row["Wrong" + p.ToString().Trim()] = 0;
					Row["NotAnswered" + p.ToString().Trim()] = 0;
				}
				reportAnsweredDataTable.Rows.Add(Row);
			}
		}

		/// <summary>
		/// Builds one row per unit of correct, wrong and unanswered counts per phase, using the
		/// same walk and gap padding as CreateProgressPercentDataTable. The columns are Part, then
		/// Correct, Wrong and NotAnswered for phases 1 to 5 at indexes 1 to 15, which ShowChart
		/// reads by position. No columns are shifted here: phase p's counts stay in the columns
		/// numbered p.
		/// </summary>
		protected override void CreateProgressAnsweredDataTable(int userCode)
		{
			if (!isAnsweredTableCreated)
			{
				DataColumn NameCol;
				DataColumn Corrent1;
				DataColumn Wrong1;
				DataColumn NotAnswered1;
				DataColumn Corrent2;
				DataColumn Wrong2;
				DataColumn NotAnswered2;
				DataColumn Corrent3;
				DataColumn Wrong3;
				DataColumn NotAnswered3;
				DataColumn Corrent4;
				DataColumn Wrong4;
				DataColumn NotAnswered4;
				DataColumn Corrent5;
				DataColumn Wrong5;
				DataColumn NotAnswered5;

				//kind of seriously coded but hopefully doesnt matter as its done just once
				NameCol = new DataColumn("Part", typeof(String));
				Corrent1 = new DataColumn("Correct1", typeof(short));
				Wrong1 = new DataColumn("Wrong1", typeof(short));
				NotAnswered1 = new DataColumn("NotAnswered1", typeof(short));
				Corrent2 = new DataColumn("Correct2", typeof(short));
				Wrong2 = new DataColumn("Wrong2", typeof(short));
				NotAnswered2 = new DataColumn("NotAnswered2", typeof(short));
				Corrent3 = new DataColumn("Correct3", typeof(short));
				Wrong3 = new DataColumn("Wrong3", typeof(short));
				NotAnswered3 = new DataColumn("NotAnswered3", typeof(short));
				Corrent4 = new DataColumn("Correct4", typeof(short));
				Wrong4 = new DataColumn("Wrong4", typeof(short));
				NotAnswered4 = new DataColumn("NotAnswered4", typeof(short));
				Corrent5 = new DataColumn("Correct5", typeof(short));
				Wrong5 = new DataColumn("Wrong5", typeof(short));
				NotAnswered5 = new DataColumn("NotAnswered5", typeof(short));

				reportAnsweredDataTable.Columns.AddRange(new DataColumn[16] { NameCol,Corrent1,Wrong1,NotAnswered1,Corrent2,Wrong2,NotAnswered2,Corrent3,Wrong3,NotAnswered3,Corrent4,
		        Wrong4,NotAnswered4,Corrent5,Wrong5,NotAnswered5});
			}

			short ReportCursor = 0;
			byte LessonCursor = 1;
			byte Phase = 0;
			
			bool isThereUnit1Report = false;

			if(IsByUserReport)
				reportAnsweredDataTable.Clear();

			// ProgressAnswered empties the rows of ds rather than resetting it, then refills
			// Report.
			ProgressAnswered(userCode);
			while (ReportCursor < ds.Tables["Report"].Rows.Count)
			{
				byte LessonNo = Convert.ToByte(ds.Tables["Report"].Rows[ReportCursor]["LessonNo"]);
				if (LessonNo > endUnit)
					ReportCursor ++;
				else if (LessonNo == LessonCursor)
				{
					DataRow Row = reportAnsweredDataTable.NewRow();

					if (SweetLibrary.BookNo == 1 & (byte)ds.Tables["Report"].Rows[ReportCursor]["LessonNo"] == 15
						|
						!(SweetLibrary.BookNo == 1) & (byte)ds.Tables["Report"].Rows[ReportCursor]["LessonNo"] == 11)
						Row["Part"] = finalExamTitle;
					else
					{
						if (LessonNo == 1)
							isThereUnit1Report = true;
						
						Row["Part"] = "Unit " + SweetLibrary.RetUnitString(SweetLibrary.BookTypes.StudentBook,Convert.ToByte(ds.Tables["Report"].Rows[ReportCursor]["LessonNo"]), true);
					}

					// Copies each phase's three sums into the columns numbered by that phase,
					// until the lesson changes or ds runs out.
					while (true)
					{
						Phase = Convert.ToByte(ds.Tables["Report"].Rows[ReportCursor]["Phase"]);
						Row["Correct" + Phase.ToString().Trim()] = ds.Tables["Report"].Rows[ReportCursor]["PointNum"];
						Row["Wrong" + Phase.ToString().Trim()] = ds.Tables["Report"].Rows[ReportCursor]["WrongNum"];
						Row["NotAnswered" + Phase.ToString().Trim()] = ds.Tables["Report"].Rows[ReportCursor]["NotAnsweredNum"];
                     
						ReportCursor++;
						if (ReportCursor >= ds.Tables["Report"].Rows.Count) break;
						LessonNo = Convert.ToByte(ds.Tables["Report"].Rows[ReportCursor]["LessonNo"]);
						if (LessonNo != LessonCursor) break;
					}
					SetOtherColumnsForProgressAnsweredRpt(Row, Phase);
					reportAnsweredDataTable.Rows.Add(Row);
				}
				else
				{
					// Gaps are padded by the same rules as the percent table. ReportCursor stays
					// where it is, so the next pass builds the row for LessonNo.
					if (LessonNo >= 2 & LessonCursor == 1 & !isThereUnit1Report)
					{
						AddAnsweredDataTableRow(1, (byte)(LessonNo - 1));
					}
					else if (LessonNo > LessonCursor + 1)
					{
						AddAnsweredDataTableRow((byte)(LessonCursor + 1), (byte)(LessonNo - 1));
					}
					LessonCursor = LessonNo;
				}
			}

			// With no rows at all, unit 1 is padded here and units 2 to endUnit are padded below.
			if (ds.Tables["Report"].Rows.Count == 0)
			{
				AddAnsweredDataTableRow(1, 1);
			}
			if (LessonCursor < endUnit)
			{
				AddAnsweredDataTableRow((byte)(LessonCursor + 1), endUnit);
			}
			isAnsweredTableCreated = true;
		}

		/// <summary>
		/// Relabels rows for a chart axis by row position, not by the unit the row holds. Each row
		/// whose Part is not finalExamTitle gets the unit string for i+1, and every third position
		/// gets an empty label; for example, rows 0, 1 and 2 become units 1, 2 and blank. It
		/// overwrites the "Unit ..." labels, so the grid view calls SetTableRepLessonNames to
		/// restore them.
		/// </summary>
		protected void SetChartLessonNames(DataTable dataTable)
		{
			for (int i = 0; i < dataTable.Rows.Count; i++)
			{
				if (dataTable.Rows[i]["Part"].ToString().CompareTo(finalExamTitle) != 0)
				{
					if ((i+1) % 3 != 0)
						dataTable.Rows[i]["Part"] = SweetLibrary.RetUnitString(SweetLibrary.BookTypes.StudentBook,(byte)(i + 1), true);
					else
						dataTable.Rows[i]["Part"] = "";
				}
			}
		}

		/// <summary>
		/// Restores "Unit " plus the unit string for position i+1 on every row except the final
		/// exam, undoing SetChartLessonNames.
		/// </summary>
		protected void SetTableRepLessonNames(DataTable dataTable)
		{
			for (int i = 0; i < dataTable.Rows.Count; i++)
			{
				if (dataTable.Rows[i]["Part"].ToString().CompareTo(finalExamTitle) != 0)
				{
					dataTable.Rows[i]["Part"] = "Unit " + SweetLibrary.RetUnitString(SweetLibrary.BookTypes.StudentBook,(byte)(i + 1), true);
				}
			}
		}

		/// <summary>
		/// Fills ds table Report with one row per lesson and phase, ordered by lesson then phase as
		/// the Create methods require. The percent is rounded: 7 points out of 9 exercises gives
		/// 77.78, which is stored as 78. The user code and book number are joined into the SQL as
		/// numbers.
		/// </summary>
		protected override void ProgressPercent(int userCode)
		{
			string Reports = "select Round(Sum(TotalPoints)*100/Sum(TotalExercises),0) As CorrectPercent,Phase,EqLessonNo as LessonNo FROM LessonPoint WHERE UserCode="
				+ userCode.ToString() + " and CDNo=" + SweetLibrary.BookNo.ToString() + " group by EqLessonNo,Phase order by EqLessonNo,Phase";
			// Open happens outside the try, so a failure to open propagates to the caller. Once
			// the connection is open, finally always closes it.
			oleDbConnection1.Open();
			try
			{
				// Reset drops the tables and schema of ds, so Fill builds Report from this query's
				// columns.
				ds.Reset();
				daReport = new OleDbDataAdapter(Reports, oleDbConnection1);
				daReport.Fill(ds, "Report");
			}
			catch(Exception e)
			{
				// Errors whose text contains this provider message are not shown to the user. Any
				// other error is shown with its full text.
				if (!e.ToString().Contains("The provider could not determine the Double value"))
				{
					FarsiMsg msg=new FarsiMsg();
					msg.ShowMsg("بروز مشکل", e.ToString(), MessageBoxButtons.OK, FarsiMsg.MsgType.Error);
				}
			}
			finally
			{
				oleDbConnection1.Close();
			}
		}
		
		/// <summary>
		/// Fills ds table Report with summed correct, wrong and unanswered counts per lesson and
		/// phase. The unanswered count is derived: 10 exercises with 6 correct and 3 wrong gives 1.
		/// </summary>
		protected override void ProgressAnswered(int userCode)
		{
			string Reports = "select Sum(TotalPoints) As PointNum, Sum(TotalWrongAnswered) As WrongNum, Sum(TotalExercises-TotalPoints-TotalWrongAnswered) As NotAnsweredNum ,Phase,EqLessonNo as LessonNo FROM LessonPoint WHERE UserCode="
				+ userCode.ToString() + " and CDNo=" + SweetLibrary.BookNo.ToString() + " group by EqLessonNo,Phase order by EqLessonNo,Phase";
			oleDbConnection1.Open();
			try
			{
				// Clear empties the rows of every table in ds but keeps their columns, so Fill
				// adds rows to the existing Report table.
				ds.Clear();
				daReport = new OleDbDataAdapter(Reports, oleDbConnection1);
				daReport.Fill(ds, "Report");
			}
			catch(Exception e)
			{
				MessageBox.Show(e.ToString());
			}
			finally
			{
				oleDbConnection1.Close();
			}
		}

		
		protected override void SetVisibleGridChart(bool visible)
		{
			lessonCombo.Visible = visible;
		}

		#region ButtonsClicks

		/// <summary>
		/// Switches reportType between percent and counts, and makes sure the counts table exists
		/// in either case. Any reportType value other than ShowPercent ends as ShowPercent. The
		/// combo stays hidden until a chart is shown again.
		/// </summary>
		protected override void ReportButtonClick()
		{
			lessonCombo.Visible = false;

			if (reportType == ReportType.ShowPercent)
			{
				reportType = ReportType.ShowNum;
				if (!isAnsweredTableCreated)
					CreateProgressAnsweredDataTable(SweetLibrary.UserCode);
			}
			else
			{
				if (!isAnsweredTableCreated)
					CreateProgressAnsweredDataTable(SweetLibrary.UserCode);
				reportType = ReportType.ShowPercent;
			}
		}

		/// <summary>
		/// Shows a chart for the current reportType: the whole-course chart when the combo's
		/// all-lessons entry is selected, otherwise a five-phase chart for one unit. Tables are
		/// built first if their flag is clear. The combo is filled after that, because
		/// InitailizeLessonCombo reads the percent table's rows.
		/// </summary>
		protected override void ShowChart()
		{
			waitMsg.Visible = true;

			if (reportType == ReportType.ShowPercent)
			{
				if (!isPercentTableCreated)
					CreateProgressPercentDataTable(SweetLibrary.UserCode);
			}
			else
			{
				if (!isAnsweredTableCreated)
					CreateProgressAnsweredDataTable(SweetLibrary.UserCode);
			}

			if (!isInitailizedLessonCombo)
				InitailizeLessonCombo();

			if (reportType == ReportType.ShowPercent)
			{
				if (lessonCombo.SelectedIndex == 0)
				{
					// Replaces the Part labels with short axis labels, so the grid view must
					// relabel the table before using it.
					SetChartLessonNames(reportPercentDataTable);
					SweetOther.PercentReportChart myReport = new SweetOther.PercentReportChart();

					((TextObject)myReport.Section1.ReportObjects["AppName"]).Text = "Sweet English Top Edition 5.12";
					((TextObject)myReport.Section1.ReportObjects["UserName"]).Text = SweetLibrary.UserName;
					((TextObject)myReport.Section1.ReportObjects["Date"]).Text = SweetLibrary.FarsiDate(System.DateTime.Today);
					myReport.SetDataSource(reportPercentDataTable);
					crystalReportViewer1.ReportSource = myReport;
				}
				else
				{
					int i;
					// Empties the one-lesson table before refilling it for the selected unit.
					if (reportPercentOneLessonDataTable.Rows.Count > 0)
					{
						for (i = reportPercentOneLessonDataTable.Rows.Count - 1; i >= 0; i--)
						{
							reportPercentOneLessonDataTable.Rows.RemoveAt(i);
						}
					}
					// Combo item k maps to table row k-1 because item 0 is the all-lessons entry.
					int lessonPos = lessonCombo.SelectedIndex - 1;
					bool ok = true;
					// Columns 6 to 10 are PercentPhase1 to PercentPhase5, giving phases 1 to 5. ok
					// stays true only while every percent is empty or prints as "0"; one nonzero
					// phase clears it.
					for (short j = 6; j <= 10; j++)
					{
						DataRow Row = reportPercentOneLessonDataTable.NewRow();
						Row["Phase"] = j - 5;
						Row["Percent"] = reportPercentDataTable.Rows[lessonPos][j];
						if (ok && Row["Percent"].ToString().Trim() != "" & Row["Percent"].ToString().Trim() != "0")
						{
							ok = false;
						}
						reportPercentOneLessonDataTable.Rows.Add(Row);
					}

					// With nothing to chart, the wait message is hidden and the viewer is left as
					// it was.
					if (ok)
					{
						waitMsg.Visible = false;
						FarsiMsg msg = new FarsiMsg();
						msg.ShowMsg("کاربر وارد درس انتخاب شده نشده است یا به هیچ تمرینی از آن پاسخ نداده است در نتیجه نموداری برای نمایش وجود ندارد", "", MessageBoxButtons.OK, FarsiMsg.MsgType.Information);
						return;
					}
					SweetOther.PercentOneLessonReportChart myReport = new SweetOther.PercentOneLessonReportChart();

					((TextObject)myReport.Section1.ReportObjects["AppName"]).Text = "Sweet English Top Edition 5.12";
					((TextObject)myReport.Section1.ReportObjects["UserName"]).Text = SweetLibrary.UserName;
					((TextObject)myReport.Section1.ReportObjects["LessonName"]).Text = lessonCombo.Items[lessonPos + 1].ToString();
					((TextObject)myReport.Section1.ReportObjects["Date"]).Text = SweetLibrary.FarsiDate(System.DateTime.Today);
					myReport.SetDataSource(reportPercentOneLessonDataTable);
					crystalReportViewer1.ReportSource = myReport;
				}
			}
			else
			{
				if (lessonCombo.SelectedIndex == 0)
				{
					SetChartLessonNames(reportAnsweredDataTable);
                    SweetOther.AnsweredReportChart myReport = new SweetOther.AnsweredReportChart();

					((TextObject)myReport.Section1.ReportObjects["AppName"]).Text = "Sweet English Top Edition 5.12";
					((TextObject)myReport.Section1.ReportObjects["UserName"]).Text = SweetLibrary.UserName;
					((TextObject)myReport.Section1.ReportObjects["Date"]).Text = SweetLibrary.FarsiDate(System.DateTime.Today);
					myReport.SetDataSource(reportAnsweredDataTable);
					crystalReportViewer1.ReportSource = myReport;
				}
				else
				{
					int i;
					if (reportAnsweredOneLessonDataTable.Rows.Count > 0)
					{
						for (i = reportAnsweredOneLessonDataTable.Rows.Count - 1; i >= 0; i--)
						{
							reportAnsweredOneLessonDataTable.Rows.RemoveAt(i);
						}
					}
					int lessonPos = lessonCombo.SelectedIndex - 1;
					bool ok = true;
					// Phase j's counts are in columns (j-1)*3+1 to (j-1)*3+3. For j = 1 that is
					// columns 1, 2 and 3 (Correct1, Wrong1, NotAnswered1), and for j = 5 it is
					// columns 13, 14 and 15.
					for (short j = 1; j <= 5; j++)
					{
						DataRow Row = reportAnsweredOneLessonDataTable.NewRow();
						Row["Phase"] = j;
						Row["Correct"] = reportAnsweredDataTable.Rows[lessonPos][(j - 1) * 3 + 1];
						Row["Wrong"] = reportAnsweredDataTable.Rows[lessonPos][(j - 1) * 3 + 2];
						Row["NotAnswered"] = reportAnsweredDataTable.Rows[lessonPos][(j - 1) * 3 + 3];

						// ok stays true only if all three counts of every phase are empty or zero.
						if (ok)
						{
							if (Row["Correct"].ToString().Trim() != "" && Convert.ToInt32(Row["Correct"].ToString()) != 0)
							{
								ok = false;
							}
							if (Row["Wrong"].ToString().Trim() != "" && Convert.ToInt32(Row["Wrong"].ToString()) != 0)
							{
								ok = false;
							}
							if (Row["NotAnswered"].ToString().Trim() != "" && Convert.ToInt32(Row["NotAnswered"].ToString()) != 0)
							{
								ok = false;
							}
						}

						reportAnsweredOneLessonDataTable.Rows.Add(Row);
					}

					if (ok)
					{
						waitMsg.Visible = false;
						FarsiMsg msg = new FarsiMsg();
						msg.ShowMsg("کاربر وارد درس انتخاب شده نشده است یا به هیچ تمرینی از آن پاسخ نداده است در نتیجه نموداری برای نمایش وجود ندارد", "", MessageBoxButtons.OK, FarsiMsg.MsgType.Information);
						return;
					}

                    SweetOther.AnsweredOneLessonReportChart myReport = new SweetOther.AnsweredOneLessonReportChart();

					((TextObject)myReport.Section1.ReportObjects["AppName"]).Text = "Sweet English Top Edition 5.12";
					((TextObject)myReport.Section1.ReportObjects["UserName"]).Text = SweetLibrary.UserName;
					((TextObject)myReport.Section1.ReportObjects["LessonName"]).Text = lessonCombo.Items[lessonPos + 1].ToString();
					((TextObject)myReport.Section1.ReportObjects["Date"]).Text = SweetLibrary.FarsiDate(System.DateTime.Today);
					myReport.SetDataSource(reportAnsweredOneLessonDataTable);
					crystalReportViewer1.ReportSource = myReport;
				}
			}
			
			// Reapplied on each show, after the report is bound and before the viewer is made
			// visible.
			HideReportTabAndSetReportButtonsTooltip();

			crystalReportViewer1.Visible = true;
			waitMsg.Visible = false;
		}

		/// <summary>
		/// Shows the table form of the current reportType, building the table if needed. It
		/// relabels the Part column with full unit names, since a chart shown earlier may have
		/// replaced them with axis labels. The user-history button is hidden while a grid is shown.
		/// </summary>
		protected override void GridReportButtonClick()
		{
			chartRepBtn.ShowNormal();
			gridRepBtn.ShowAlwaysClicked();
			userHistoryRepBtn.ShowNormal();
			userHistoryRepBtn.Visible = false;
			lessonCombo.Visible = false;

			waitMsg.Visible = true;

			if (reportType == ReportType.ShowPercent)
			{
				if (!isPercentTableCreated)
					CreateProgressPercentDataTable(SweetLibrary.UserCode);

				SetTableRepLessonNames(reportPercentDataTable);
				SweetOther.PercentReportTable myReport = new SweetOther.PercentReportTable();
                
				((TextObject)myReport.Section1.ReportObjects["AppName"]).Text = "Sweet English Top Edition 5.12";
				((TextObject)myReport.Section1.ReportObjects["UserName"]).Text = SweetLibrary.UserName;
				((TextObject)myReport.Section1.ReportObjects["Date"]).Text = SweetLibrary.FarsiDate(System.DateTime.Today);
				myReport.SetDataSource(reportPercentDataTable);
               
				crystalReportViewer1.ReportSource = myReport;
				
				HideReportTabAndSetReportButtonsTooltip();

				crystalReportViewer1.Visible = true;
			}
			else
			{
				if (!isAnsweredTableCreated)
					CreateProgressAnsweredDataTable(SweetLibrary.UserCode);

				SetTableRepLessonNames(reportAnsweredDataTable);
				SweetOther.AnsweredReportTable myReport = new SweetOther.AnsweredReportTable();

				((TextObject)myReport.Section1.ReportObjects["AppName"]).Text = "Sweet English Top Edition 5.12";
				((TextObject)myReport.Section1.ReportObjects["UserName"]).Text = SweetLibrary.UserName;
				((TextObject)myReport.Section1.ReportObjects["Date"]).Text = SweetLibrary.FarsiDate(System.DateTime.Today);
				myReport.SetDataSource(reportAnsweredDataTable);

				crystalReportViewer1.ReportSource = myReport;

				HideReportTabAndSetReportButtonsTooltip();

				crystalReportViewer1.Visible = true;
			}
			waitMsg.Visible = false;
		}

		#endregion

		/// <summary>
		/// Returns both view buttons to normal and hides the combo and the viewer. The built tables
		/// and their flags are kept, so showing a view again does not run the query again.
		/// </summary>
		protected override void HideChartAndGrid()
		{
			chartRepBtn.ShowNormal();
			gridRepBtn.ShowNormal();
			lessonCombo.Visible = false;
			crystalReportViewer1.Visible = false;
		}

		/// <summary>
		/// Edits the viewer's child controls. A ToolStrip gets Persian tooltips on items 0, 1, 3
		/// and 4, so it must have at least five items. Any TabControl inside a PageView gets a
		/// fixed item size of 0 by 1 pixel, which collapses its tab headers.
		/// </summary>
		protected void HideReportTabAndSetReportButtonsTooltip()
		{
			foreach (Control control in crystalReportViewer1.Controls)
			{
				if (control is ToolStrip)
				{
					ToolStrip toolStrip = (ToolStrip)control;
					toolStrip.Items[0].ToolTipText = "ذخیره گزارش";
					toolStrip.Items[1].ToolTipText = "چاپ";
					toolStrip.Items[3].ToolTipText = "جستجو درون گزارش";
					toolStrip.Items[4].ToolTipText = "بزرگنمایی";
				}
				if (control is CrystalDecisions.Windows.Forms.PageView)
				{
					CrystalDecisions.Windows.Forms.PageView pgView = (CrystalDecisions.Windows.Forms.PageView)control;
					foreach (Control item in pgView.Controls)
					{
						if (item is System.Windows.Forms.TabControl)
						{
							System.Windows.Forms.TabControl tabControl = (System.Windows.Forms.TabControl)item;
							tabControl.ItemSize = new Size(0, 1);
							tabControl.SizeMode = TabSizeMode.Fixed;
						}
					}
				}
			}
		}

		#region UserHistoryReport

		/// <summary>
		/// Fills the history table with at most five visits, newest first as the query orders them.
		/// Each row holds a 1-based row number, the book type, the Farsi date and time, the unit,
		/// lesson and part names, and a subpart letter. Each row also opens and reads a resource
		/// file through ReturnLessonName.
		/// </summary>
		protected void CreateUserHistoryTable(int userCode)
		{
			short UserHistoryReportCursor = 0;
			reportUserHistoryTable.Clear();
			ProgressUserHistory(userCode);

			for (; UserHistoryReportCursor < ds.Tables["Report"].Rows.Count & UserHistoryReportCursor < 5; UserHistoryReportCursor++)
			{
				DataRow dataRow = reportUserHistoryTable.NewRow();
				dataRow["Row"] = (UserHistoryReportCursor + 1).ToString();
				dataRow["BookType"] = BookTypeToString(Convert.ToByte(ds.Tables["Report"].Rows[UserHistoryReportCursor]["IsClassBook"]));
				dataRow["VisitedDate"] = DateTimeToFarsi(Convert.ToDateTime(ds.Tables["Report"].Rows[UserHistoryReportCursor]["VisitedDate"].ToString()));
				byte unitNo =Convert.ToByte(ds.Tables["Report"].Rows[UserHistoryReportCursor]["UnitNo"]);
				byte lessonNo = Convert.ToByte(ds.Tables["Report"].Rows[UserHistoryReportCursor]["LessonNo"]);
				byte partNo = Convert.ToByte(ds.Tables["Report"].Rows[UserHistoryReportCursor]["PartNo"]);
				byte subPartNo = Convert.ToByte(ds.Tables["Report"].Rows[UserHistoryReportCursor]["SubpartNo"]);
				dataRow["Unit"] = ds.Tables["Report"].Rows[UserHistoryReportCursor]["UnitNo"].ToString();
				string tmp="";
				dataRow["Lesson"] = ReturnLessonName(Convert.ToByte(ds.Tables["Report"].Rows[UserHistoryReportCursor]["IsClassBook"]),unitNo, lessonNo, partNo, out tmp);
				dataRow["Part"] = tmp;
				// Subpart 1 leaves the column empty; higher numbers become letters, so 2 gives B
				// and 3 gives C.
				if (subPartNo > 1)
					dataRow["Subpart"] = Convert.ToChar(65 + subPartNo - 1);
				reportUserHistoryTable.Rows.Add(dataRow);
			}
		}

		/// <summary>
		/// Resets ds, then queries the user's visited lessons for the current book, newest first,
		/// into ds table Report.
		/// </summary>
		protected void ProgressUserHistory(int userCode)
		{
			string Reports = "select IsClassBook,UnitNo,LessonNo,PartNo,SubpartNo,VisitedDate FROM UserHistory WHERE UserCode="
				+ userCode.ToString() + " and CDNo=" + SweetLibrary.BookNo.ToString() + " order by VisitedDate DESC";
			oleDbConnection1.Open();
			try
			{
				ds.Reset();
				daReport = new OleDbDataAdapter(Reports, oleDbConnection1);
				daReport.Fill(ds, "Report");

				// Rows with an index above 5 are removed from the end, leaving at most six.
				// CreateUserHistoryTable reads no more than five of them.
				if (ds.Tables["Report"].Rows.Count > 5)
				{
					for (int i = ds.Tables["Report"].Rows.Count - 1; i > 5; i--)
					{
						ds.Tables["Report"].Rows.RemoveAt(i);
					}
				}
			}
			catch(Exception e)
			{
				FarsiMsg msg=new FarsiMsg();
				msg.ShowMsg("بروز مشکل", e.ToString(), MessageBoxButtons.OK, FarsiMsg.MsgType.Error);
			}
			finally
			{
				oleDbConnection1.Close();
			}
		}

		/// <summary>
		/// Type 1 is shown as the student book and any other value as the workbook, matching the
		/// lssn and wlssn file choice in ReturnLessonName.
		/// </summary>
		private string BookTypeToString(byte type)
		{
			if (type == 1)
				return "Student Book";
            return "Workbook";
		}

		/// <summary>
		/// Shows the history report in the shared viewer and hides the chart and grid picture
		/// buttons. The history table is built only while isUserHistoryTableCreated is clear.
		/// </summary>
		protected override void UserHistoryButtonClick()
		{
			pictureBoxAnswerRepBtn.BringToFront();
			pictureBoxProgressRepBtn.BringToFront();

			pictureBoxChartRepBtn.Visible = false;
			pictureBoxChartRepClickedBtn.Visible = false;
			pictureBoxGridRepBtn.Visible = false;
			pictureBoxGridRepClickedBtn.Visible = false;
			pictureBoxUserHistoryRepClickedBtn.BringToFront();
			lessonCombo.Visible = false;

			waitMsg.Visible = true;
			if (!isUserHistoryTableCreated)
				CreateUserHistoryTable(SweetLibrary.UserCode);

			SweetOther.UserHistoryReportTable myReport = new SweetOther.UserHistoryReportTable();

			((TextObject)myReport.Section1.ReportObjects["AppName"]).Text = "Sweet English Top Edition 5.12";
			((TextObject)myReport.Section1.ReportObjects["UserName"]).Text = SweetLibrary.UserName;
			((TextObject)myReport.Section1.ReportObjects["Date"]).Text = SweetLibrary.FarsiDate(System.DateTime.Today);
			myReport.SetDataSource(reportUserHistoryTable);

			crystalReportViewer1.ReportSource = myReport;
			
			HideReportTabAndSetReportButtonsTooltip();

			crystalReportViewer1.Visible = true;
			waitMsg.Visible = false;
		}

		/// <summary>
		/// Reads the lesson name from a resource file chosen by book type, book number and unit,
		/// and gets the part name through ReturnPartName. In the unit's section, the first string
		/// must parse as a byte, and the lessonNo-th string after it, upper-cased and trimmed, is
		/// the lesson name; lessonNo 3 keeps the third. Errors are shown in a message box.
		/// </summary>
		private string ReturnLessonName(byte bookType, byte unitNo, byte lessonNo, byte partNo, out string partName)
		{
			string Result = "";
			partName = "";

			System.IO.FileStream languageFile;
			if (bookType == 1)
				languageFile = new System.IO.FileStream(SweetLibrary.avDataPath + "lssn" +
					SweetLibrary.BookNo.ToString() + "1" + SweetLibrary.RSCFileSuffixNo(unitNo) + ".rsc",
					System.IO.FileMode.Open, System.IO.FileAccess.Read);
            else
				languageFile = new System.IO.FileStream(SweetLibrary.avDataPath + "wlssn" +
					SweetLibrary.BookNo.ToString() + "1" + SweetLibrary.RSCFileSuffixNo(unitNo) + ".rsc",
					System.IO.FileMode.Open, System.IO.FileAccess.Read);

			string sPfile_err = " reading lesson parts' name";
			if (SweetLibrary.SeekSection(languageFile, "{{unit" + SweetLibrary.RetUnitStringForRSCFile(unitNo) + "_parts_beg}}"))
			{
				try
				{
					string strtmp;
					byte i = 0;
                  
					sPfile_err = " reading lesson parts' name";
					strtmp= SweetLibrary.GetStringFromFile(languageFile);

					// The result is discarded. The call only makes a non-numeric first string
					// throw into the catch below.
					Convert.ToByte(strtmp);
					i = 0; 
					for (; i < lessonNo; i++)
					{
						strtmp = SweetLibrary.GetStringFromFile(languageFile).ToUpper();
					}
					Result = strtmp.Trim();
					// The part lookup reads on from the same open stream, and the finally below
					// closes it for both lookups.
					partName = ReturnPartName(ref languageFile, unitNo, lessonNo, partNo);
				}
				catch (Exception e)
				{
					MessageBox.Show("Exception " + e.Message + " at " + sPfile_err);
				}
				finally
				{
					languageFile.Close();
				}
			}

			return Result;
		}



		/// <summary>
		/// Seeks the section for this unit and lesson in the stream that ReturnLessonName opened,
		/// and keeps the partNo-th string after its numeric first entry; partNo 2 keeps the second.
		/// It does not close the stream, because the caller does.
		/// </summary>
		private string ReturnPartName(ref System.IO.FileStream languageFile, byte unitNo, byte lessonNo,byte partNo)
		{
			string Result="";
            
			string strtmp;
		   
			string sPfile_err = " reading lesson parts' name";
			System.IO.FileStream fileStream=languageFile;
			byte i;
			if (SweetLibrary.SeekSection(fileStream, "{{unit" + SweetLibrary.RetUnitStringForRSCFile(unitNo) +
				"_" + lessonNo.ToString() + "_parts_beg}}"))
			{
				i = 0;
				try
				{
					sPfile_err = " reading lesson parts' name";
					strtmp = SweetLibrary.GetStringFromFile(languageFile);

					Convert.ToByte(strtmp);
					i = 0;
					for (; i < partNo; i++)
					{
						strtmp = SweetLibrary.GetStringFromFile(languageFile).ToUpper();
					}
					Result = strtmp.Trim();
				}
				catch (Exception e)
				{
					MessageBox.Show("Exception " + e.Message + " at " + sPfile_err);
				}
			}
			return Result;
		}

		/// <summary>
		/// Appends the time to the Farsi date by splitting DateTime.ToString on spaces and taking
		/// parts 1 and 2. These hold the time and the AM/PM designator when the current culture
		/// formats that way. If there are fewer parts, the index throws, the whole concatenation is
		/// dropped, and the date alone is returned.
		/// </summary>
		private string DateTimeToFarsi(DateTime d)
		{
			string mydate = SweetLibrary.FarsiDate(d);
			string[] time = Convert.ToDateTime(d).ToString().Split(' ');
			try
			{
				mydate = mydate + " " + time[1] + " " + time[2];
			}
			catch (Exception) { }
			return mydate;
		}
		#endregion

		/// <summary>
		/// Disposes the viewer as soon as the form starts closing.
		/// </summary>
		private void ProgressReport_FormClosing(object sender, FormClosingEventArgs e)
		{
			crystalReportViewer1.Dispose();	    
		}
	}
}
