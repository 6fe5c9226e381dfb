/*
 * Runs a matching exercise on a Windows form. LoadData reads a description, two columns of items
 * (text or pictures) and an answer list from the lesson's language and translation files, and lays
 * them out beside an optional picture. The user links an item in one column to an item in the
 * other with two clicks: the connecting field steps from Idle to Active to Drawing, the mouse
 * handlers and a timer repaint a rubber-band arrow, and LineConnected stores each finished
 * ConnectionLine in lines. Items are identified by their dependNo, with 2000 added for column 2,
 * so one int tells both column and row. checkAnswerBtn_Click compares the stored lines with the
 * answers, colours each line green or red and records statuses that GatherAnswersStatus passes on,
 * and a screen rescale removes every generated control and reloads the whole exercise from the
 * files.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using SweetLibrary;
using static Fennoro.SweetLibrary;
using LearningAssesment;
using SweetOther;

namespace Fennoro
{
	/// <summary>
	/// Items from both columns are placed directly on this form and every connection is painted in
	/// OnPaint over the form background, so the lines list is the only record of the user's work
	/// until it is checked.
	/// </summary>
	public class ConnectionPractice : Fennoro.LearningPart
	{

		/// <summary>
		/// How a column's items are shown: Text gives one label per file line; Photo gives a
		/// PictureBox per item with a one-character label beside it.
		/// </summary>
		private enum ConnectionColumnType
		{
			Text,
			Photo
		}


		/// <summary>
		/// Line-editing state shared by the click, mouse-enter, mouse-move and paint handlers.
		/// </summary>
		private enum ConnectingLine
		{
			/// <summary>
			/// A start item has been clicked but the pointer has not moved yet; a second item click
			/// does nothing in this state.
			/// </summary>
			Active,
			/// <summary>
			/// The rubber-band arrow follows the pointer, and the next item click tries to finish
			/// the line.
			/// </summary>
			Drawing,
			/// <summary>
			/// No line in progress; a left click on an item starts one.
			/// </summary>
			Idle,
			/// <summary>
			/// Set after checking answers or showing the key; no handler in this class leaves this
			/// state, so lines can no longer be added, erased or cancelled.
			/// </summary>
			NoDraw
		}
		/// <summary>
		/// Holds the exercise description labels; its Notes collection is also the one the base
		/// form uses for text notes (see the constructor).
		/// </summary>
		private PracticeDescriptionCollection practiceDscrp = new PracticeDescriptionCollection();
		/// <summary>
		/// Column 1 items; ids stored in lines use this column's dependNo directly.
		/// </summary>
		private PracticeWithAnswerBoxCollection practiceWithAnswerBox1 = new PracticeWithAnswerBoxCollection();
		/// <summary>
		/// Column 2 items; their dependNo is offset by 2000 wherever it goes into lines,
		/// fromTextIndex or toTextIndex.
		/// </summary>
		private PracticeWithAnswerBoxCollection practiceWithAnswerBox2 = new PracticeWithAnswerBoxCollection();
		/// <summary>
		/// Toggle read by answerKeyBtn_Click: true means the next click shows the key.
		/// </summary>
		private bool showAnswerKey = true;
		private ConnectingLine connecting = ConnectingLine.Idle;

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.TextBox answer;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.TextBox answerBox;
		private System.Windows.Forms.Label practiceTextPattern;
		private System.Windows.Forms.PictureBox photoBackImg;
		private System.Windows.Forms.Label practiceDescriptionPattern;
		protected MyButton checkAnswerBtn;
		protected MyButton answerKeyBtn;
		private ToolTip toolTip1;
		protected MyButton practiceSpeakerBtn;
		/// <summary>
		/// Every finished connection in the order drawn; OnPaint redraws all of them and
		/// checkAnswerBtn_Click recolours them.
		/// </summary>
		private List<ConnectionLine> lines = new List<ConnectionLine>();
		/// <summary>
		/// One pen per LineColor value; OnPaint picks among them on every paint.
		/// </summary>
		private Pen blackPen = new Pen(Color.Black, 2);
		private Pen redPen = new Pen(Color.Red, 2);
		private Pen greenPen = new Pen(Color.LightGreen, 2);
		/// <summary>
		/// Forces repaints while a line is being drawn, so the rubber-band arrow keeps up with the
		/// pointer; enabled on entering Drawing and disabled when a line is finished or cancelled.
		/// </summary>
		private System.Windows.Forms.Timer drawLinesTimer;
		/// <summary>
		/// Screen area of the description text, later copied as the starting point for
		/// practiceArea.
		/// </summary>
		private RectArea practiceDscrpArea;
		private RectArea practiceArea, practiceArea2;
		/// <summary>
		/// One entry per answer line from the file, in file order; answerStatus gets one entry for
		/// each entry here, so the same index addresses both.
		/// </summary>
		private List<string> answers = new List<string>();
		/// <summary>
		/// Set when the description's first line starts with 3; LoadData then aligns the picture's
		/// top with the first description label.
		/// </summary>
		private bool isBigPicture;
		private string langPartName;
		/// <summary>
		/// Position of the answer box saved on first Shown, so the show and hide effects return it
		/// to the same place; the two offsets are the pixel gaps between stacked pictures in a
		/// photo column.
		/// </summary>
		private int answerLeftSav, answerTopSav, picClm1Offset = 5, picClm2Offset = 5;
		private string pictureNameFullPath;
		private ShowBigPicure bigPicture;
		private List<PictureBox> column1Pics, column2Pics;
		/// <summary>
		/// x1,y1 is the start and x2,y2 the current or final end of the line in progress;
		/// fromTextIndex and toTextIndex use the 2000-offset encoding. headWidth 10 and
		/// headSharpness 2 give an arrow head 10 px wide (10 / 2 each side) and 20 px long (10 *
		/// 2).
		/// </summary>
		private int x1, x2, y1, y2, fromTextIndex, toTextIndex, headWidth = 10, headSharpness = 2;
		/// <summary>
		/// isOneToManyConnection is false only when the file's mode line is 1TO1;
		/// isAfterScaleScreenDone gates building photo items in LoadPractice.
		/// </summary>
		private bool isOneToManyConnection , isAfterScaleScreenDone;
		private ConnectionColumnType connectionClm1Type, connectionClm2Type;
		/// <summary>
		/// Height in pixels of each picture in a photo column, computed in LoadPractice from the
		/// column area and the item count.
		/// </summary>
		private int picClm1Height, picClm2Height;
		/// <summary>
		/// Arrow direction in radians, overwritten by DrawArrow on every call.
		/// </summary>
		double angle;
		
		
		
		
		
		/// <summary>
		/// Each MyButton's tooltip label is added to this form's own Controls so it can show over
		/// the other controls; the statements after it link the description's and column 1's note
		/// collections to the base form's notes and switch both columns to line-connecting mode.
		/// </summary>
		public ConnectionPractice()
		{
			//
			// Required for Windows Form Designer support
			//
			AutoScaleMode = AutoScaleMode.None;
			InitializeComponent();
			((MyLabel)answerKeyBtn.Tooltp).Text = "نمايش جواب";
			this.Controls.Add((MyLabel)answerKeyBtn.Tooltp);
			((MyLabel)checkAnswerBtn.Tooltp).Text = "بررسی پاسخ کاربر";
			this.Controls.Add((MyLabel)checkAnswerBtn.Tooltp);
			checkAnswerBtn.BringToFront();
			CenterRightToolboxButtons();
			// Notes attach through these two references to the description and to column 1; column
			// 2 is not linked.
			textCollectionNotes = practiceDscrp.Notes;
			textScrollCollectionNotes = practiceWithAnswerBox1.Notes;
			// Only the Persian setting gets a hand cursor and a tooltip on the picture;
			// pictureBox1_MouseClick opens the enlarged view for the same setting.
			switch (SweetLibrary.learningLanguage)
			{
				case LearningLanguage.English:
					toolTip1.SetToolTip(pictureBox1, "");
					break;
				case LearningLanguage.Persian:
					pictureBox1.Cursor = Cursors.Hand;
					toolTip1.SetToolTip(pictureBox1, "برای بزرگتر دیدن تصویر روی آن کلیک کنید");
					break;
			}
			checkAnswerBtn.BringToFront();
			answerKeyBtn.BringToFront();
			practiceWithAnswerBox1.LineConnectingMode = true;
			practiceWithAnswerBox2.LineConnectingMode = true;
			checkAnswerBtn.Visible = true;
		}

		/// <summary>
		/// Disposes the designer container, which owns toolTip1 and drawLinesTimer, before the base
		/// form is disposed.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConnectionPractice));
			this.answer = new System.Windows.Forms.TextBox();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.answerBox = new System.Windows.Forms.TextBox();
			this.practiceTextPattern = new System.Windows.Forms.Label();
			this.photoBackImg = new System.Windows.Forms.PictureBox();
			this.practiceDescriptionPattern = new System.Windows.Forms.Label();
			this.answerKeyBtn = new MyButton();
			this.checkAnswerBtn = new MyButton();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.practiceSpeakerBtn = new MyButton();
			this.drawLinesTimer = new System.Windows.Forms.Timer(this.components);
			((System.ComponentModel.ISupportInitialize)(this.FwdBtn)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.RwdBtn)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.PlayBtn)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.PauseBtn)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.LessonBtn)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.PracticeBtnPattern)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.RecBtn)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.partBtnPattern)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.playerToolbox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.addNoteBtn)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.VirtualLearningMovieBtn)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.progressBtn)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mediaPlayer)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.footnoteBtn)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.UnitLbl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.normalBtn)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.closeBtn)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.minimizeBtn)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.maximizeBtn)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.homeBtn)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxCloseBtn)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxMinimizeBtn)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxHomeBtn)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxBackBtn)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.photoBackImg)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.answerKeyBtn)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkAnswerBtn)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.practiceSpeakerBtn)).BeginInit();
			this.SuspendLayout();
			// 
			// mediaPlayer
			// 
			this.mediaPlayer.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("mediaPlayer.OcxState")));
			// 
			// UnitLbl
			// 
			this.UnitLbl.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("UnitLbl.BackgroundImage")));
			// 
			// answer
			// 
			this.answer.BackColor = System.Drawing.Color.Silver;
			this.answer.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
			this.answer.Location = new System.Drawing.Point(159, 419);
			this.answer.Multiline = true;
			this.answer.Name = "answer";
			this.answer.ReadOnly = true;
			this.answer.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.answer.Size = new System.Drawing.Size(304, 131);
			this.answer.TabIndex = 72;
			this.answer.Visible = false;
			this.answer.Click += new System.EventHandler(this.answer_Click);
			// 
			// pictureBox1
			// 
			this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.pictureBox1.Location = new System.Drawing.Point(618, 386);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(243, 50);
			this.pictureBox1.TabIndex = 73;
			this.pictureBox1.TabStop = false;
			this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
			this.pictureBox1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseClick);
			// 
			// answerBox
			// 
			this.answerBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.answerBox.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.answerBox.Location = new System.Drawing.Point(96, 270);
			this.answerBox.Name = "answerBox";
			this.answerBox.Size = new System.Drawing.Size(100, 22);
			this.answerBox.TabIndex = 74;
			this.answerBox.Visible = false;
			// 
			// practiceTextPattern
			// 
			this.practiceTextPattern.BackColor = System.Drawing.Color.Silver;
			this.practiceTextPattern.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.practiceTextPattern.ForeColor = System.Drawing.Color.Blue;
			this.practiceTextPattern.Location = new System.Drawing.Point(102, 168);
			this.practiceTextPattern.Name = "practiceTextPattern";
			this.practiceTextPattern.Size = new System.Drawing.Size(100, 28);
			this.practiceTextPattern.TabIndex = 75;
			this.practiceTextPattern.Text = "practiceText";
			this.practiceTextPattern.Visible = false;
			// 
			// photoBackImg
			// 
			this.photoBackImg.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("photoBackImg.BackgroundImage")));
			this.photoBackImg.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.photoBackImg.Location = new System.Drawing.Point(604, 93);
			this.photoBackImg.Name = "photoBackImg";
			this.photoBackImg.Size = new System.Drawing.Size(289, 247);
			this.photoBackImg.TabIndex = 76;
			this.photoBackImg.TabStop = false;
			this.photoBackImg.Visible = false;
			this.photoBackImg.Click += new System.EventHandler(this.photoBackImg_Click);
			// 
			// practiceDescriptionPattern
			// 
			this.practiceDescriptionPattern.BackColor = System.Drawing.Color.Silver;
			this.practiceDescriptionPattern.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.practiceDescriptionPattern.ForeColor = System.Drawing.Color.Blue;
			this.practiceDescriptionPattern.Location = new System.Drawing.Point(102, 119);
			this.practiceDescriptionPattern.Name = "practiceDescriptionPattern";
			this.practiceDescriptionPattern.Size = new System.Drawing.Size(200, 28);
			this.practiceDescriptionPattern.TabIndex = 77;
			this.practiceDescriptionPattern.Text = "practiceDescription";
			this.practiceDescriptionPattern.Visible = false;
			// 
			// answerKeyBtn
			// 
			this.answerKeyBtn.AlwaysClicked = false;
			this.answerKeyBtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("answerKeyBtn.BackgroundImage")));
			this.answerKeyBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.answerKeyBtn.ClickImageFileName = "answerBtnClick.jpg";
			this.answerKeyBtn.Has3StateImages = true;
			this.answerKeyBtn.Index = ((byte)(0));
			this.answerKeyBtn.IsImageFromAVPath = false;
			this.answerKeyBtn.Location = new System.Drawing.Point(940, 415);
			this.answerKeyBtn.Margin = new System.Windows.Forms.Padding(0);
			this.answerKeyBtn.Name = "answerKeyBtn";
			this.answerKeyBtn.NormalImageFileName = "answerBtnNorm.jpg";
			this.answerKeyBtn.OverImageFileName = "answerBtnOver.jpg";
			this.answerKeyBtn.RightTooltipAlign = true;
			this.answerKeyBtn.Size = new System.Drawing.Size(60, 60);
			this.answerKeyBtn.TabIndex = 78;
			this.answerKeyBtn.TabStop = false;
			this.answerKeyBtn.Click += new System.EventHandler(this.answerKeyBtn_Click);
			// 
			// checkAnswerBtn
			// 
			this.checkAnswerBtn.AlwaysClicked = false;
			this.checkAnswerBtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("checkAnswerBtn.BackgroundImage")));
			this.checkAnswerBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.checkAnswerBtn.ClickImageFileName = "CheckAnswerBtnClick.jpg";
			this.checkAnswerBtn.Has3StateImages = true;
			this.checkAnswerBtn.Index = ((byte)(0));
			this.checkAnswerBtn.IsImageFromAVPath = false;
			this.checkAnswerBtn.Location = new System.Drawing.Point(940, 355);
			this.checkAnswerBtn.Margin = new System.Windows.Forms.Padding(0);
			this.checkAnswerBtn.Name = "checkAnswerBtn";
			this.checkAnswerBtn.NormalImageFileName = "CheckAnswerBtnNorm.jpg";
			this.checkAnswerBtn.OverImageFileName = "CheckAnswerBtnOver.jpg";
			this.checkAnswerBtn.RightTooltipAlign = true;
			this.checkAnswerBtn.Size = new System.Drawing.Size(60, 60);
			this.checkAnswerBtn.TabIndex = 79;
			this.checkAnswerBtn.TabStop = false;
			this.checkAnswerBtn.Click += new System.EventHandler(this.checkAnswerBtn_Click);
			// 
			// practiceSpeakerBtn
			// 
			this.practiceSpeakerBtn.AlwaysClicked = false;
			this.practiceSpeakerBtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("practiceSpeakerBtn.BackgroundImage")));
			this.practiceSpeakerBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.practiceSpeakerBtn.ClickImageFileName = "ListenSpeakerBtnClick.jpg";
			this.practiceSpeakerBtn.Has3StateImages = true;
			this.practiceSpeakerBtn.Index = ((byte)(0));
			this.practiceSpeakerBtn.IsImageFromAVPath = false;
			this.practiceSpeakerBtn.Location = new System.Drawing.Point(64, 144);
			this.practiceSpeakerBtn.Margin = new System.Windows.Forms.Padding(0);
			this.practiceSpeakerBtn.Name = "practiceSpeakerBtn";
			this.practiceSpeakerBtn.NormalImageFileName = "ListenSpeakerBtnNorm.jpg";
			this.practiceSpeakerBtn.OverImageFileName = "ListenSpeakerBtnOver.jpg";
			this.practiceSpeakerBtn.RightTooltipAlign = true;
			this.practiceSpeakerBtn.Size = new System.Drawing.Size(35, 35);
			this.practiceSpeakerBtn.TabIndex = 119;
			this.practiceSpeakerBtn.TabStop = false;
			this.practiceSpeakerBtn.Visible = false;
			// 
			// drawLinesTimer
			// 
			this.drawLinesTimer.Tick += new System.EventHandler(this.drawLinesTimer_Tick);
			// 
			// ConnectionPractice
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1018, 706);
			this.Controls.Add(this.practiceSpeakerBtn);
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.photoBackImg);
			this.Controls.Add(this.practiceDescriptionPattern);
			this.Controls.Add(this.practiceTextPattern);
			this.Controls.Add(this.answerBox);
			this.Controls.Add(this.answer);
			this.Controls.Add(this.answerKeyBtn);
			this.Controls.Add(this.checkAnswerBtn);
			this.Name = "ConnectionPractice";
			this.Text = "GrammarPractice";
			this.Shown += new System.EventHandler(this.ConnectionPractice_Shown);
			this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ConnectionPractice_MouseDown);
			this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ConnectionPractice_MouseMove);
			this.Controls.SetChildIndex(this.pictureBoxCloseBtn, 0);
			this.Controls.SetChildIndex(this.pictureBoxMinimizeBtn, 0);
			this.Controls.SetChildIndex(this.pictureBoxHomeBtn, 0);
			this.Controls.SetChildIndex(this.pictureBoxBackBtn, 0);
			this.Controls.SetChildIndex(this.userName, 0);
			this.Controls.SetChildIndex(this.dummybutton, 0);
			this.Controls.SetChildIndex(this.footnote, 0);
			this.Controls.SetChildIndex(this.footnoteBtn, 0);
			this.Controls.SetChildIndex(this.homeBtn, 0);
			this.Controls.SetChildIndex(this.VirtualLearningMovieBtn, 0);
			this.Controls.SetChildIndex(this.progressBtn, 0);
			this.Controls.SetChildIndex(this.checkAnswerBtn, 0);
			this.Controls.SetChildIndex(this.answerKeyBtn, 0);
			this.Controls.SetChildIndex(this.addNoteBtn, 0);
			this.Controls.SetChildIndex(this.playerToolbox, 0);
			this.Controls.SetChildIndex(this.minimizeBtn, 0);
			this.Controls.SetChildIndex(this.normalBtn, 0);
			this.Controls.SetChildIndex(this.maximizeBtn, 0);
			this.Controls.SetChildIndex(this.closeBtn, 0);
			this.Controls.SetChildIndex(this.answer, 0);
			this.Controls.SetChildIndex(this.answerBox, 0);
			this.Controls.SetChildIndex(this.practiceTextPattern, 0);
			this.Controls.SetChildIndex(this.practiceDescriptionPattern, 0);
			this.Controls.SetChildIndex(this.photoBackImg, 0);
			this.Controls.SetChildIndex(this.pictureBox1, 0);
			this.Controls.SetChildIndex(this.RwdBtn, 0);
			this.Controls.SetChildIndex(this.PlayBtn, 0);
			this.Controls.SetChildIndex(this.PauseBtn, 0);
			this.Controls.SetChildIndex(this.FwdBtn, 0);
			this.Controls.SetChildIndex(this.LessonBtn, 0);
			this.Controls.SetChildIndex(this.PracticeBtnPattern, 0);
			this.Controls.SetChildIndex(this.partBtnPattern, 0);
			this.Controls.SetChildIndex(this.RecBtn, 0);
			this.Controls.SetChildIndex(this.mediaPlayer, 0);
			this.Controls.SetChildIndex(this.UnitLbl, 0);
			this.Controls.SetChildIndex(this.practiceSpeakerBtn, 0);
			((System.ComponentModel.ISupportInitialize)(this.FwdBtn)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.RwdBtn)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.PlayBtn)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.PauseBtn)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.LessonBtn)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.PracticeBtnPattern)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.RecBtn)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.partBtnPattern)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.playerToolbox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.addNoteBtn)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.VirtualLearningMovieBtn)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.progressBtn)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mediaPlayer)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.footnoteBtn)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.UnitLbl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.normalBtn)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.closeBtn)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.minimizeBtn)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.maximizeBtn)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.homeBtn)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxCloseBtn)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxMinimizeBtn)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxHomeBtn)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxBackBtn)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.photoBackImg)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.answerKeyBtn)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkAnswerBtn)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.practiceSpeakerBtn)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		private void Column2ItemClick(object sender, MouseEventArgs e)
		{
			this.HideUnitList();
			// Any item click also ends add-note mode before acting on the line.
			if (addNoteMode)
			{
				SetAddNoteMode(false);
			}				
			// The sender label's Index is the row in practiceWithAnswerBox2.
			int index = ((MyLabel)sender).Index;
			if (e.Button == MouseButtons.Left)
			{
				switch (connecting)
				{
					case ConnectingLine.Idle:
						// Column 2 ids are dependNo + 2000; e.g. dependNo 3 is stored as 2003,
						// which canBeConnected and checkAnswerBtn_Click read as column 2.
						BeginEndDrawLine(((PracticeWithAnswerBox)practiceWithAnswerBox2[index]).dependNo + 2000
							, ((PracticeWithAnswerBox)practiceWithAnswerBox2[index]).label.Left , ((PracticeWithAnswerBox)practiceWithAnswerBox2[index]).label.Top + ((PracticeWithAnswerBox)practiceWithAnswerBox2[index]).label.Height / 2 );
						break;
					case ConnectingLine.Drawing:
						BeginEndDrawLine(((PracticeWithAnswerBox)practiceWithAnswerBox2[index]).dependNo + 2000
							, ((PracticeWithAnswerBox)practiceWithAnswerBox2[index]).label.Left - 2 * headWidth ,((PracticeWithAnswerBox)practiceWithAnswerBox2[index]).label.Top + ((PracticeWithAnswerBox)practiceWithAnswerBox2[index]).label.Height / 2 );
						break;
				}
			}
			// A right click here erases, whereas a right click on the form background only cancels
			// the line in progress (ConnectionPractice_MouseDown).
			if (connecting != ConnectingLine.NoDraw && e.Button == MouseButtons.Right)
			{
				EraseConnectedLine( ((PracticeWithAnswerBox)practiceWithAnswerBox2[index]).dependNo + 2000 );
			}
		}

		private void practiceWithAnswerBox2_TextClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			Column2ItemClick( sender, e );
		}

		/// <summary>
		/// langPartName is part of every section marker looked up in the files, so it has to be set
		/// before LoadData runs.
		/// </summary>
		public void SetLangPartName(string name)
		{
			langPartName = name;
		}

		/// <summary>
		/// Builds the first layout: sizes and places the optional picture, reads the description
		/// into practiceDscrp, derives the two column areas from where the description ends, then
		/// reads both columns and the answers, stepping the loading progress bar between stages.
		/// </summary>
		protected override void LoadData()
		{
			practiceDscrpArea.left = practiceTextPattern.Left;
			practiceDscrpArea.top = practiceDescriptionPattern.Top;
			// English shows the picture at its own size; Persian caps each side at a quarter of
			// the form, e.g. an 800-px-wide image on a 1018-px form gets width 254 and is
			// stretched to fit.
			if (LoadPracticePicture())
			{
				switch (learningLanguage)
				{
					case LearningLanguage.English:
						pictureBox1.Height = pictureBox1.BackgroundImage.Height;
						pictureBox1.Width = pictureBox1.BackgroundImage.Width;
						break;
					case LearningLanguage.Persian:
						pictureBox1.BackgroundImageLayout = ImageLayout.Stretch;
						if (pictureBox1.BackgroundImage.Height > this.Height / 4)
						{
							pictureBox1.Height = this.Height / 4;
						}
						else
						{
							pictureBox1.Height = pictureBox1.BackgroundImage.Height;
						}
						if (pictureBox1.BackgroundImage.Width > this.Width / 4)
						{
							pictureBox1.Width = this.Width / 4;
						}
						else
						{
							pictureBox1.Width = pictureBox1.BackgroundImage.Width;
						}
						break;
				}
				
				// The frame photoBackImg is 14 px larger in each direction and centred on the
				// picture, leaving a 7-px border; the two checks below pin it at top 120 when its
				// bottom stays above 726 and right-align it against x 980 when there is room.
				pictureBox1.Left = answerKeyBtn.Left - pictureBox1.Width - 14;
				photoBackImg.Width = pictureBox1.Width + 14;
				photoBackImg.Height = pictureBox1.Height + 14;
				photoBackImg.Left = pictureBox1.Left - (photoBackImg.Width - pictureBox1.Width) / 2;
				photoBackImg.Top = pictureBox1.Top - (photoBackImg.Height - pictureBox1.Height) / 2;
				if (120 + photoBackImg.Height < 726)
				{
					photoBackImg.Top = 120;
					pictureBox1.Top = photoBackImg.Top + 7;
				}
				// Example: picture width 254 gives frame width 268; 980 - 268 - 60 = 652 > 140, so
				// the frame's left becomes 652 and the picture's 659.
				if (980 - photoBackImg.Width - answerKeyBtn.Width > 140)
				{
					photoBackImg.Left = 980 - photoBackImg.Width - answerKeyBtn.Width;
					pictureBox1.Left = photoBackImg.Left + 7;
				}
				// The description wraps in the space left of the frame less a 50-px gap; with the
				// designer's left of 102 and the frame at 652 that is 500 px.
				practiceDscrpArea.width = photoBackImg.Left - practiceTextPattern.Left - 50;
				pictureBox1.BringToFront();
				photoBackImg.Visible = true;
			}
			else
			{
				// No picture: the description may run to x 918, less the same 50-px gap.
				practiceDscrpArea.width = 918 - practiceDscrpArea.left - 50;
			}

			practiceDscrp.TextClick += new PracticeDescriptionCollection.TextClickHandler(practiceDscrp_TextClick);
			practiceDscrp.Initialize(practiceDescriptionPattern.Font, practiceDscrpArea, practiceDescriptionPattern.Height, true, this.Width - 40);
			practiceDscrp.NoteMovementRef.AddToFormNotes += new NoteMovement.AddToFormNotesEvent(MoveToFormNotesFromOtherObject);
			((ProgressBar)loadingProgress.Controls["loadingProgressBar"]).PerformStep();
			((ProgressBar)loadingProgress.Controls["loadingProgressBar"]).Refresh();
			LoadPracticeDescription();
			((ProgressBar)loadingProgress.Controls["loadingProgressBar"]).PerformStep();
			((ProgressBar)loadingProgress.Controls["loadingProgressBar"]).Refresh();
			// The area's height field takes the top of the last description label, and the column
			// area starts below it by twice the first label's height; e.g. last top 150 and label
			// height 28 give a column top of 206.
			practiceDscrpArea.height = ((MyLabel)practiceDscrp[practiceDscrp.Count - 1]).Top;
			practiceDscrp.TextArea = practiceDscrpArea;
			practiceDscrp.SaveWindowNormalStateInfo(resizeForm);
			practiceArea = practiceDscrpArea;
			practiceArea.top = ((MyLabel)practiceDscrp[practiceDscrp.Count - 1]).Top + Convert.ToInt32(((MyLabel)practiceDscrp[0]).Height * 2);
			// Column 1 takes half the width up to the check button; with left 102 and button left
			// 940 that is 419 px.
			practiceArea.width = ( checkAnswerBtn.Left - practiceArea.left ) / 2;
			practiceArea.height = partButtons[0].Top - practiceArea.top - ((MyLabel)practiceDscrp[0]).Height / 2;

			practiceWithAnswerBox1.TextClick +=new PracticeWithAnswerBoxCollection.TextClickHandler(practiceWithAnswerBox1_TextClick);
			practiceWithAnswerBox1.Initialize(this, practiceTextPattern.Font, answerBox.Font, practiceArea, false, 0);
			practiceWithAnswerBox1.NoteMovementRef.AddToFormNotes += new NoteMovement.AddToFormNotesEvent(MoveToFormNotesFromOtherObject);
			practiceWithAnswerBox1.TextMouseEnter +=new PracticeWithAnswerBoxCollection.MouseEnterHandler(practiceWithAnswerBox1_TextMouseEnter);

			// With a picture, column 2 sits under its frame, half a button width below it; without
			// one it takes the right half of the column space, e.g. left 102 + 419 + 30 = 551 and
			// width 940 - 551 = 389.
			if (photoBackImg.Visible)
			{
				practiceArea2.top = photoBackImg.Top + photoBackImg.Height + checkAnswerBtn.Width / 2;
				practiceArea2.left = photoBackImg.Left;
				practiceArea2.width = checkAnswerBtn.Left - photoBackImg.Left;
			}
			else
			{
				practiceArea2 = practiceArea;
				practiceArea2.left = practiceArea.left + practiceArea.width + checkAnswerBtn.Width / 2;
				practiceArea2.width = checkAnswerBtn.Left - practiceArea2.left;
			}
			practiceWithAnswerBox2.Initialize(this, practiceTextPattern.Font, answerBox.Font,practiceArea2, false, 0);
			practiceWithAnswerBox2.TextClick+=new PracticeWithAnswerBoxCollection.TextClickHandler(practiceWithAnswerBox2_TextClick);
			practiceWithAnswerBox2.TextMouseEnter +=new PracticeWithAnswerBoxCollection.MouseEnterHandler(practiceWithAnswerBox2_TextMouseEnter);
			practiceWithAnswerBox1.SaveWindowNormalStateInfo(resizeForm);
			practiceWithAnswerBox2.SaveWindowNormalStateInfo(resizeForm);
			((ProgressBar)loadingProgress.Controls["loadingProgressBar"]).PerformStep();
			((ProgressBar)loadingProgress.Controls["loadingProgressBar"]).Refresh();
			// LoadPractice reads straight on from the line after the description, so it must
			// follow LoadPracticeDescription with no other read of languageFile in between.
			LoadPractice();
			((ProgressBar)loadingProgress.Controls["loadingProgressBar"]).PerformStep();
			((ProgressBar)loadingProgress.Controls["loadingProgressBar"]).Refresh();
			// LoadPracticeAnswer seeks its own section marker, so it does not depend on where
			// LoadPractice stopped.
			LoadPracticeAnswer();
			// Scroll setup is skipped for an empty column; LoadPractice adds no photo items on
			// this first load, since isAfterScaleScreenDone is still false.
			if( practiceWithAnswerBox1.Count != 0)
			{
				practiceWithAnswerBox1.MakeScrollReady();
			}
			if( practiceWithAnswerBox2.Count != 0)
			{
				practiceWithAnswerBox2.MakeScrollReady();
			}
			// In the big-picture layout the picture's top is set 6 px above the first description
			// label.
			if (isBigPicture)
			{
				pictureBox1.Top = ((MyLabel)practiceDscrp[0]).Top - 6;
			}
		}

		/// <summary>
		/// While a line is being drawn, entering a column 2 item snaps the line's end to
		/// 2*headWidth left of its label, mid-height, the same point a click would use;
		/// ConnectionPractice_MouseMove moves it again once the pointer is over the form
		/// background.
		/// </summary>
		private void Column2MouseEnter(int ndx)
		{
			{
				if (connecting == ConnectingLine.Active | connecting == ConnectingLine.Drawing)
				{
					connecting = ConnectingLine.Drawing;
					x2 = ((PracticeWithAnswerBox)practiceWithAnswerBox2[ndx]).label.Left - 2 * headWidth;
					y2 = ((PracticeWithAnswerBox)practiceWithAnswerBox2[ndx]).label.Top + ((PracticeWithAnswerBox)practiceWithAnswerBox2[ndx]).label.Height / 2;
					drawLinesTimer.Enabled = true;
				}
			}
		}


		private void practiceWithAnswerBox2_TextMouseEnter(object sender, System.EventArgs e)
		{
			Column2MouseEnter( ((MyLabel)sender).Index );
		}

		/// <summary>
		/// Column 1 counterpart of Column2MouseEnter: the end snaps 20 px right of the label's
		/// right edge, so the left-pointing arrow head ends at that edge.
		/// </summary>
		private void Column1MouseEnter(int ndx)
		{
			{
				if (connecting == ConnectingLine.Active | connecting == ConnectingLine.Drawing)
				{
					connecting = ConnectingLine.Drawing;
					x2 = ((PracticeWithAnswerBox)practiceWithAnswerBox1[ndx]).label.Left + ((PracticeWithAnswerBox)practiceWithAnswerBox1[ndx]).label.Width + 2 * headWidth;
					y2 = ((PracticeWithAnswerBox)practiceWithAnswerBox1[ndx]).label.Top + ((PracticeWithAnswerBox)practiceWithAnswerBox1[ndx]).label.Height / 2;
					drawLinesTimer.Enabled = true;
				}
			}
		}


		private void practiceWithAnswerBox1_TextMouseEnter(object sender, System.EventArgs e)
		{
			Column1MouseEnter( ((MyLabel)sender).Index );
		}

		protected virtual void LoadMPFile()
		{
		}

		/// <summary>
		/// Seeks the picture section and reads one line: NONE (any case, trimmed) hides the picture
		/// and returns false; otherwise the trimmed name is joined to avDataPath, loaded as
		/// pictureBox1's background and kept for the enlarged view. A missing section shows a
		/// message and returns false, so LoadData falls back to the no-picture layout.
		/// </summary>
		private bool LoadPracticePicture()
		{
			string readFileLine;
			if (SeekSection(languageFile, seekSubPartStr + "_" + langPartName + "_practice_picfile_beg}}") == true)
			{
				readFileLine = SweetLibrary.GetStringFromFile(languageFile);
			}
			else
			{
				MessageBox.Show(this.Name + " " + seekSubPartStr + "_" + langPartName + "_practice_picfile_beg}} not found!");
				return false;
			}
			if (readFileLine.ToUpper().Trim() == "NONE")
			{
				pictureBox1.Visible = false;
				return false;
			}
			else
			{
				pictureNameFullPath = avDataPath + readFileLine.Trim();
				pictureBox1.BackgroundImage = Image.FromFile(avDataPath + readFileLine.Trim());
				return true;
			}
		}

		/// <summary>
		/// Reads the description from languageFile and its translation from translationFile, both
		/// sought by the same section name, and hands both to practiceDscrp. A leading 2 marks a
		/// line continued by the next; lines are appended until one without the prefix, which is
		/// appended whole. Example: "2Match the", "2 pairs ", "below." becomes "Match the pairs
		/// below.". A leading 3 strips the digit, sets isBigPicture and does not continue.
		/// </summary>
		private void LoadPracticeDescription()
		{
			string nxtDscrpLine, translationStr;
			string readDscrpLine;
			// saveRead names the stage being read, so the catch below can say where a read failed.
			string saveRead = langPartName + "_practice_beg}}";
			
			try
			{
				if (SweetLibrary.SeekSection(languageFile, seekSubPartStr + "_" + langPartName + "_practice_beg}}") == true)
				{
					if (SweetLibrary.SeekSection(translationFile, seekSubPartStr + "_" + langPartName + "_practice_beg}}") == false)
					{
						MessageBox.Show(this.Name + " " + seekSubPartStr + "_" + langPartName + "_practice_beg}} translation not found!");
						return;
					}

					nxtDscrpLine = SweetLibrary.GetStringFromFile(languageFile);
					// An empty first line makes Substring throw; the catch reports it together
					// with saveRead.
					if (nxtDscrpLine.Substring(0, 1) == "2" | nxtDscrpLine.Substring(0, 1) == "3")
					{
						readDscrpLine = nxtDscrpLine.Substring(1);
						if (nxtDscrpLine.Substring(0, 1) == "3")
						{
							isBigPicture = true;
						}
					}
					else
					{
						readDscrpLine = nxtDscrpLine;
					}
					saveRead = langPartName + "_practice_beg}} description";
					while (nxtDscrpLine.Substring(0, 1) == "2")
					{
						nxtDscrpLine = SweetLibrary.GetStringFromFile(languageFile);
						if (nxtDscrpLine.Substring(0, 1) == "2")
						{
							readDscrpLine = readDscrpLine + nxtDscrpLine.Substring(1);
						}
						else
						{
							readDscrpLine = readDscrpLine + nxtDscrpLine;
						}
					}

					nxtDscrpLine = readDscrpLine;
					saveRead = langPartName + "_practice_beg}} translation";
					// Translation lines are trimmed; an empty line inside the continuation ends
					// it, while an empty first line throws into the catch.
					translationStr = SweetLibrary.GetStringFromFile(translationFile).Trim();
					if (translationStr.Substring(0, 1) == "2")
					{
						readDscrpLine = translationStr.Substring(1);
					}
					else
					{
						readDscrpLine = translationStr;
					}
					while (translationStr.Length > 0 && translationStr.Substring(0, 1) == "2")
					{
						translationStr = SweetLibrary.GetStringFromFile(translationFile).Trim();
						if (translationStr.Length > 0 && translationStr.Substring(0, 1) == "2")
						{
							readDscrpLine = readDscrpLine + translationStr.Substring(1);
						}
						else
						{
							readDscrpLine = readDscrpLine + translationStr;
						}
					}
					translationStr = readDscrpLine;

					// nxtDscrpLine now holds the joined description and readDscrpLine the joined
					// translation.
					practiceDscrp.SetStatement(this, nxtDscrpLine, readDscrpLine);
				}
				else
				{
					MessageBox.Show(this.Name + " " + seekSubPartStr + "_" + langPartName + "_practice_beg}} not found");
				}
			}
			catch (Exception exc)
			{
				MessageBox.Show("Exception " + exc.Message + " at " + saveRead);
			}
		}

		/// <summary>
		/// Reads the practice body that follows the description: a mode line (1TO1, or anything
		/// else for one-to-many), the column 1 and column 2 item counts, each column's type (TEXT
		/// or PHOTO), then column 1's items followed by column 2's. Each item adds one entry to its
		/// collection, and DependNo, reset to 0 above, rises by one per item.
		/// </summary>
		private void LoadPractice()
		{
			string readLine;
			string readText = "";
			bool canPlay = false;
			string saveRead = langPartName + "_practice_beg}}";
			practiceWithAnswerBox1.DependNo = 0;
			practiceWithAnswerBox2.DependNo = 0;
			try
			{
				
				practiceWithAnswerBox1.DialogState = SweetLibrary.LangTextDialogStatus.Start;
				answer.Text = "";
				byte clmn1RecCnt = 0, clmn2RecCnt=0;
				readLine = SweetLibrary.GetStringFromFile(languageFile);
				// Hitting the end marker before the mode line means the section has no body.
				if (readLine.ToUpper() == (seekSubPartStr + "_" + langPartName + "_practice_end}}").ToUpper())
				{
					MessageBox.Show(this.Name + " " + seekSubPartStr + "_" + langPartName + " unexpected end!");
					return;
				}
				if (readLine.ToUpper() == "1TO1")
				{
					isOneToManyConnection = false;
				}
				else
				{
					isOneToManyConnection = true;
				}
				readLine = SweetLibrary.GetStringFromFile(languageFile);
				// Counts go through Convert.ToByte, so each must be 0-255; anything else throws
				// and is reported by the catch.
				clmn1RecCnt = Convert.ToByte(readLine);
				readLine = SweetLibrary.GetStringFromFile(languageFile);
				clmn2RecCnt = Convert.ToByte(readLine);
				readLine = SweetLibrary.GetStringFromFile(languageFile);
				switch (readLine.ToUpper())
				{
					case "TEXT":
						connectionClm1Type = ConnectionColumnType.Text;
						break;
					case "PHOTO":
						connectionClm1Type = ConnectionColumnType.Photo;
						// For a photo column the area's bottom comes from the first practice
						// button when there is one, else from the first part button, less half a
						// description label height.
						if (PracticeBtn[0] != null)
						{
							practiceArea.height = PracticeBtn[0].Top - practiceArea.top - ((MyLabel)practiceDscrp[0]).Height / 2;
						}
						else
						{
							practiceArea.height = partButtons[0].Top - practiceArea.top - ((MyLabel)practiceDscrp[0]).Height / 2;
						}
						// Example: area height 300, 4 items and a 5-px gap give (300 - 20) / 4 =
						// 70 px per picture; pictures then start 75 px apart and are 105 px wide.
						picClm1Height = Convert.ToInt32((practiceArea.height - picClm1Offset * clmn1RecCnt) / clmn1RecCnt);
						break;
				}
				readLine = SweetLibrary.GetStringFromFile(languageFile);
				switch (readLine.ToUpper())
				{
					case "TEXT":
						connectionClm2Type = ConnectionColumnType.Text;
						break;
					case "PHOTO":
						connectionClm2Type = ConnectionColumnType.Photo;
						if (PracticeBtn[0] != null)
						{
							practiceArea2.height = PracticeBtn[0].Top - practiceArea2.top - ((MyLabel)practiceDscrp[0]).Height / 2;
						}
						else
						{
							practiceArea2.height = partButtons[0].Top - practiceArea2.top - ((MyLabel)practiceDscrp[0]).Height / 2;
						}
						picClm2Height = Convert.ToInt32((practiceArea2.height - picClm2Offset * clmn2RecCnt )/ clmn2RecCnt);
						break;
				}

				saveRead = langPartName + "_practice_beg}} column1 ";
				int clm1Top = practiceArea.top;
				for(int i = 1; i <= clmn1RecCnt; i++)
				{
					switch (connectionClm1Type)
					{
						case ConnectionColumnType.Text:
							readLine = SweetLibrary.GetStringFromFile(languageFile);
							// An early end marker is reported, but the loop still runs its
							// remaining turns, reading the lines after the marker.
							if (readLine.ToUpper() == (seekSubPartStr + "_" + langPartName + "_practice_end}}").ToUpper())
							{
								MessageBox.Show(this.Name + " " + seekSubPartStr + "_" + langPartName + " unexpected end! reading column 1 text");
							}
							else
							{
								practiceWithAnswerBox1.DialogState = SweetLibrary.LangTextDialogStatus.Start;
								readText = readLine;
								practiceWithAnswerBox1.SetStatement(this, ref readText, false, canPlay);
								practiceWithAnswerBox1.DependNo ++;
							}
							break;
						case ConnectionColumnType.Photo:
							readLine = SweetLibrary.GetStringFromFile(languageFile);
							if (readLine.ToUpper() == (seekSubPartStr + "_" + langPartName + "_practice_end}}").ToUpper())
							{
								MessageBox.Show(this.Name + " " + seekSubPartStr + "_" + langPartName + " unexpected end! reading column 1 text");
							}
							else
							{
								if (column1Pics == null)
								{
									column1Pics = new List<PictureBox>();
								}
								if (clm1Top > (practiceArea.top + practiceArea.height))
								{
									MessageBox.Show(this.Name + " " + seekSubPartStr + "_" + langPartName + " column 1 sum of pictures height is more than defined area");
								}
								else
								{
									// Photo items are built only after a rescale has set
									// isAfterScaleScreenDone; on the first load the line is read
									// and skipped.
									if (isAfterScaleScreenDone)
									{
										// The line's first character becomes the item's label text
										// and the picture path starts at its third character,
										// after one separator; e.g. "A cat.jpg" gives label A and
										// file avDataPath + cat.jpg.
										readText = readLine.Substring(0, 1);
										practiceWithAnswerBox1.DialogState = SweetLibrary.LangTextDialogStatus.Start;
										practiceWithAnswerBox1.SetStatement(this, ref readText, false, canPlay);
										practiceWithAnswerBox1.DependNo++;
										
										((PracticeWithAnswerBox)practiceWithAnswerBox1[practiceWithAnswerBox1.Count - 1]).label.Top = clm1Top + Convert.ToInt32(picClm1Height * 0.5);
										column1Pics.Add(new PictureBox());
										// The Tag keeps the label's Index as text, so the
										// picture's click and mouse-enter handlers act on the same
										// item as its label.
										column1Pics[column1Pics.Count - 1].Tag = ((PracticeWithAnswerBox)practiceWithAnswerBox1[practiceWithAnswerBox1.Count - 1]).label.Index.ToString().Trim();
										column1Pics[column1Pics.Count - 1].Top = clm1Top;
										clm1Top += picClm1Height + picClm1Offset;
										column1Pics[column1Pics.Count - 1].Left = practiceArea.left;
										column1Pics[column1Pics.Count - 1].Height = picClm1Height;
										column1Pics[column1Pics.Count - 1].Width = Convert.ToInt32(picClm1Height * 1.5);
										column1Pics[column1Pics.Count - 1].BackgroundImageLayout = ImageLayout.Stretch;
										column1Pics[column1Pics.Count - 1].BackgroundImage = Image.FromFile(avDataPath + readLine.Trim().Substring(2));
										column1Pics[column1Pics.Count - 1].MouseEnter += new EventHandler(PictureClm1MouseEnter);
										column1Pics[column1Pics.Count - 1].MouseClick += new MouseEventHandler(PictureClm1MouseClick);
										// Once the picture is on the form, its label is moved to
										// the right of it by twice the width of the column's first
										// label and made visible.
										this.Controls.Add(column1Pics[column1Pics.Count - 1]);
										((PracticeWithAnswerBox)practiceWithAnswerBox1[practiceWithAnswerBox1.Count - 1]).label.Left =column1Pics[column1Pics.Count - 1].Left + column1Pics[column1Pics.Count - 1].Width +((PracticeWithAnswerBox)practiceWithAnswerBox1[0]).label.Width * 2;
										((PracticeWithAnswerBox)practiceWithAnswerBox1[practiceWithAnswerBox1.Count - 1]).label.Visible = true;
									}
								}
							}
							break;
					}
					
				}

				saveRead = langPartName + "_practice_beg}} column2 ";
				// Column 2 is read the same way, stacking from its own area's top.
				int clm2Top = practiceArea2.top;
				for(int i = 1; i <= clmn2RecCnt; i++)
				{
					switch (connectionClm2Type)
					{
						case ConnectionColumnType.Text:
							readLine = SweetLibrary.GetStringFromFile(languageFile);
							if (readLine.ToUpper() == (seekSubPartStr + "_" + langPartName + "_practice_end}}").ToUpper())
							{
								MessageBox.Show(this.Name + " " + seekSubPartStr + "_" + langPartName + " unexpected end! reading column 2 text");
							}
							else
							{
								practiceWithAnswerBox2.DialogState = SweetLibrary.LangTextDialogStatus.Start;
								readText = readLine;
								practiceWithAnswerBox2.SetStatement(this, ref readText, false, canPlay);
								practiceWithAnswerBox2.DependNo ++;
							}
							break;
						case ConnectionColumnType.Photo:
							readLine = SweetLibrary.GetStringFromFile(languageFile);
							if (readLine.ToUpper() == (seekSubPartStr + "_" + langPartName + "_practice_end}}").ToUpper())
							{
								MessageBox.Show(this.Name + " " + seekSubPartStr + "_" + langPartName + " unexpected end! reading column 2 text");
							}
							else
							{
								if (column2Pics == null)
								{
									column2Pics = new List<PictureBox>();
								}
								if (clm2Top > (practiceArea2.top + practiceArea2.height))
								{
									MessageBox.Show(this.Name + " " + seekSubPartStr + "_" + langPartName + " column 2 sum of pictures height is more than defined area");
								}
								else
								{
									if (isAfterScaleScreenDone)
									{
										readText = readLine.Substring(0, 1);
										practiceWithAnswerBox2.DialogState = SweetLibrary.LangTextDialogStatus.Start;
										practiceWithAnswerBox2.SetStatement(this, ref readText, false, canPlay);
										practiceWithAnswerBox2.DependNo++;
										
										((PracticeWithAnswerBox)practiceWithAnswerBox2[practiceWithAnswerBox2.Count - 1]).label.Top = clm2Top + Convert.ToInt32(picClm2Height * 0.5);
										((PracticeWithAnswerBox)practiceWithAnswerBox2[practiceWithAnswerBox2.Count - 1]).label.Visible = true;
										column2Pics.Add(new PictureBox());
										column2Pics[column2Pics.Count - 1].Tag = ((PracticeWithAnswerBox)practiceWithAnswerBox2[practiceWithAnswerBox2.Count - 1]).label.Index.ToString().Trim();
										column2Pics[column2Pics.Count - 1].Top = clm2Top;
										clm2Top += picClm2Height + picClm2Offset;
										// In column 2 the picture goes to the right of the label,
										// by twice the first label's width, so the label faces
										// column 1.
										column2Pics[column2Pics.Count - 1].Left = ((PracticeWithAnswerBox)practiceWithAnswerBox2[practiceWithAnswerBox2.Count - 1]).label.Left + ((PracticeWithAnswerBox)practiceWithAnswerBox2[0]).label.Width * 2;
										column2Pics[column2Pics.Count - 1].Height = picClm2Height;
										column2Pics[column2Pics.Count - 1].Width = Convert.ToInt32(picClm2Height * 1.5);
										column2Pics[column2Pics.Count - 1].BackgroundImageLayout = ImageLayout.Stretch;
										column2Pics[column2Pics.Count - 1].BackgroundImage = Image.FromFile(avDataPath + readLine.Trim().Substring(2));
										column2Pics[column2Pics.Count - 1].MouseEnter += new EventHandler(PictureClm2MouseEnter);
										column2Pics[column2Pics.Count - 1].MouseClick += new MouseEventHandler(PictureClm2MouseClick);
										this.Controls.Add(column2Pics[column2Pics.Count - 1]);
									}
								}
							}
							break;
					}
				}
			}
			catch (Exception exc)
			{
				MessageBox.Show("Exception " + exc.Message + " at " + saveRead);
			}
		}

		/// <summary>
		/// Seeks the answer section and reads lines until its end marker or the end of
		/// languageFile. Each answer line is kept in answers, appended to the read-only answer box
		/// that answerKeyBtn_Click shows, and paired with an Undecided entry in answerStatus.
		/// checkAnswerBtn_Click reads an answer's first character as the column 1 item and its
		/// second as the column 2 item.
		/// </summary>
		private void LoadPracticeAnswer()
		{
			string readLine;
			string saveRead = langPartName + "_practice_answer_beg}}";

			try
			{
				if (SeekSection(languageFile, seekSubPartStr + "_" + langPartName + "_practice_answer_beg}}") == true)
				{
					readLine = SweetLibrary.GetStringFromFile(languageFile);
					saveRead = langPartName + "_practice_answer_beg}} ";
					// The loop tests the stream position before handling the line already read, so
					// a line read as the stream reaches its end is not added.
					while (languageFile.Position != languageFile.Length)
					{
						if (readLine.ToUpper() == (seekSubPartStr + "_" + langPartName + "_practice_answer_end}}").ToUpper())
						{
							break;
						}
						else
						{
							answers.Add(readLine);
							answer.Text = answer.Text + readLine + "\r\n";
							readLine = SweetLibrary.GetStringFromFile(languageFile);
							answerStatus.Add(new AnswerStatusInfo(AnswerStatus.Undecided));
						}
					}
					
				}
				else
				{
					MessageBox.Show(this.Name + " " + seekSubPartStr + "_" + langPartName + "_practice_answer_beg}} not found");
				}
			}
			catch (Exception exc)
			{
				MessageBox.Show("Exception " + exc.Message + " at " + saveRead);
			}
		}

		private void LoadPracticeTextandAnswer()
		{
			string readLine;
			string readText = "";
			string num = "";
			bool canPlay = false;
			bool isAns = false;
			bool isStartNotAnswer = false;
			bool isFirstAnswer = true, isPartFirstText = true, isOptionAnsFirstPart = false;
			bool isOR = false;
			bool isAlwaysRight = false;
			int optNum = 1;

			string ansParCode = "";
			string saveSubPartName = langPartName + "_practice_beg}}";
			practiceWithAnswerBox1.DependNo = 0;
			try
			{
				practiceWithAnswerBox1.DialogState = SweetLibrary.LangTextDialogStatus.Start;
				answer.Text = "";
				while (languageFile.Position != languageFile.Length)
				{
					readLine = SweetLibrary.GetStringFromFile(languageFile);
					if (readLine.ToUpper() == (seekSubPartStr + "_" + langPartName + "_practice_end}}").ToUpper())
					{
						practiceWithAnswerBox1.SetStatement(this, ref readText, isAns, canPlay);
						if (isAns == true)
						{
							practiceWithAnswerBox1.SetAnswerForEvaluate(practiceWithAnswerBox1.AnswerBoxes.Count - 1, ansParCode);
							if (isAlwaysRight == true)
							{
								practiceWithAnswerBox1.SetAnswerStatus(practiceWithAnswerBox1.AnswerBoxes.Count - 1, AnswerStatus.AlwaysRight);
							}
						}
						break;
					}
					switch (readLine.Substring(0, 1))
					{
						case "1":
							saveSubPartName = langPartName + "_practice_beg}} 1 part";
							practiceWithAnswerBox1.SetStatement(this, ref readText, isAns, canPlay);
							if (isAns == true)
							{
								practiceWithAnswerBox1.SetAnswerForEvaluate(practiceWithAnswerBox1.AnswerBoxes.Count - 1, ansParCode);
								if (isAlwaysRight == true)
								{
									practiceWithAnswerBox1.SetAnswerStatus(practiceWithAnswerBox1.AnswerBoxes.Count - 1, AnswerStatus.AlwaysRight);
								}
							}
							isPartFirstText = true;
							isAns = false;
							isOptionAnsFirstPart = false;
							if (isFirstAnswer == false)
							{
								answer.Text = answer.Text + "\r\n";
								isFirstAnswer = true;
							}
							practiceWithAnswerBox1.DialogState = SweetLibrary.LangTextDialogStatus.Start;
							isStartNotAnswer = true;
							break;
						case "2":
							saveSubPartName = langPartName + "_practice_beg}} 2 part";
							practiceWithAnswerBox1.SetStatement(this, ref readText, isAns, canPlay);
							if (isAns == true)
							{
								practiceWithAnswerBox1.SetAnswerForEvaluate(practiceWithAnswerBox1.AnswerBoxes.Count - 1, ansParCode);
								if (isAlwaysRight == true)
								{
									practiceWithAnswerBox1.SetAnswerStatus(practiceWithAnswerBox1.AnswerBoxes.Count - 1, AnswerStatus.AlwaysRight);
								}
							}
							isPartFirstText = false;
							if (isAns == false)
							{
								if (isStartNotAnswer == true)
								{
									isStartNotAnswer = false;
								}
								else
								{
									practiceWithAnswerBox1.DialogState = SweetLibrary.LangTextDialogStatus.Middle;
								}
							}
							readText = readLine.Substring(1);
							if (readText.IndexOf(optNum.ToString().Trim() + ")") != -1)
							{
								num = optNum.ToString().Trim();
							}
							
							if(readText.IndexOf(num) != -1)
							{
								optNum ++;
								num += " ";
							}
							isAns = false;
							practiceWithAnswerBox1.DependNo ++;
							break;
						case "3":
						case "4":
							saveSubPartName = langPartName + "_practice_beg}} 3 part";
							practiceWithAnswerBox1.SetStatement(this, ref readText, isAns, canPlay);
							if (readLine.Substring(0, 1) == "4")
							{
								isAlwaysRight = true;
							}
							else
							{
								isAlwaysRight = false;
							}
							if (isAns == true)
							{
								practiceWithAnswerBox1.SetAnswerForEvaluate(practiceWithAnswerBox1.AnswerBoxes.Count - 1, ansParCode);
								if (isAlwaysRight == true)
								{
									practiceWithAnswerBox1.SetAnswerStatus(practiceWithAnswerBox1.AnswerBoxes.Count - 1, AnswerStatus.AlwaysRight);
								}
							}
							if (isAns == false)
							{
								if (isStartNotAnswer == true)
								{
									isStartNotAnswer = false;
								}
								else
								{
									practiceWithAnswerBox1.DialogState = SweetLibrary.LangTextDialogStatus.Middle;
								}
							}
							else
							{
								isAns = false;
								readText = isOR | optNum % 2 != 0 ? " ???????? " : "";
								practiceWithAnswerBox1.SetStatement(this, ref readText, isAns, canPlay); //set OR
								if (isStartNotAnswer == true)
								{
									isStartNotAnswer = false;
								}
								else
								{
									practiceWithAnswerBox1.DialogState = SweetLibrary.LangTextDialogStatus.Middle;
								}
							}
							readText = readLine.Substring(1);
							ansParCode = readText.Trim();
							if (isOptionAnsFirstPart)
							{
								answer.Text += " - " + readText.Replace("///", "/");
							}
							else
							{
								answer.Text += num + readText.Replace("///", "/");
							}
							isAns = true;
							isOptionAnsFirstPart = true;
							isFirstAnswer = false;
							break;
						case "_":
							readText = readText + readLine.Substring(1);
							isAns = false;
							break;
						case "{":
							saveSubPartName = langPartName + "_practice_beg}} end of practice";
							practiceWithAnswerBox1.SetStatement(this, ref readText, isAns, canPlay);
							practiceWithAnswerBox1.DialogState = SweetLibrary.LangTextDialogStatus.End;
							break;
					}
				}
			}
			catch (Exception exc)
			{
				MessageBox.Show("Exception " + exc.Message + " at " + saveSubPartName);
			}
		}

		/// <summary>
		/// A click on the frame only closes the unit list.
		/// </summary>
		private void photoBackImg_Click(object sender, System.EventArgs e)
		{
			this.HideUnitList();
		}

		private void pictureBox1_Click(object sender, System.EventArgs e)
		{
			this.HideUnitList();
		}


		/// <summary>
		/// Description clicks only close the unit list and leave add-note mode; they play no part
		/// in connecting.
		/// </summary>
		private void practiceDscrp_TextClick(object sender, System.EventArgs e)
		{
			this.HideUnitList();
			if (addNoteMode)
			{
				SetAddNoteMode(false);
			}	
		}

		/// <summary>
		/// Column 1 counterpart of Column2ItemClick, taking the row index separately so picture
		/// clicks can pass the index kept in their Tag. Lines start at the label's right edge and
		/// end 2*headWidth to its right; ids are the plain dependNo, below 2000.
		/// </summary>
		private void Column1ItemClick(int ndx, object sender, MouseEventArgs e)
		{
			this.HideUnitList();
			if (addNoteMode)
			{
				SetAddNoteMode(false);
			}
			if (e.Button == MouseButtons.Left)
			{
				switch (connecting)
				{
					case ConnectingLine.Idle:
						BeginEndDrawLine(((PracticeWithAnswerBox)practiceWithAnswerBox1[ndx]).dependNo, ((PracticeWithAnswerBox)practiceWithAnswerBox1[ndx]).label.Left + ((PracticeWithAnswerBox)practiceWithAnswerBox1[ndx]).label.Width, ((PracticeWithAnswerBox)practiceWithAnswerBox1[ndx]).label.Top + ((PracticeWithAnswerBox)practiceWithAnswerBox1[ndx]).label.Height / 2);
						break;
					case ConnectingLine.Drawing:
						BeginEndDrawLine(((PracticeWithAnswerBox)practiceWithAnswerBox1[ndx]).dependNo, ((PracticeWithAnswerBox)practiceWithAnswerBox1[ndx]).label.Left + ((PracticeWithAnswerBox)practiceWithAnswerBox1[ndx]).label.Width + 2 * headWidth, ((PracticeWithAnswerBox)practiceWithAnswerBox1[ndx]).label.Top + ((PracticeWithAnswerBox)practiceWithAnswerBox1[ndx]).label.Height / 2);
						break;
				}
			}
			if (connecting != ConnectingLine.NoDraw && e.Button == MouseButtons.Right)
			{
				EraseConnectedLine(((PracticeWithAnswerBox)practiceWithAnswerBox1[ndx]).dependNo);
			}
		}

		private void practiceWithAnswerBox1_TextClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// The sender label's Index is the row in practiceWithAnswerBox1.
			Column1ItemClick( ((MyLabel)sender).Index, sender,e );
		}

		/// <summary>
		/// Runs its body only on the first Shown while the app is not exiting: saves the answer box
		/// position, adds the footnote, key and check buttons to the right toolbox, runs the
		/// library's show effect for the picture inside its frame, arranges text columns and shows
		/// notes, then sets isReadyForUserAction.
		/// </summary>
		private void ConnectionPractice_Shown(object sender, System.EventArgs e)
		{
			if (exitApplication)
			{
				return;
			}
			if (firstActivate == false)
			{
				return;
			}
			answerLeftSav = answer.Left;
			answerTopSav = answer.Top;
			firstActivate = false;
			AddToRightToolbox(footnoteBtn);
			AddToRightToolbox(answerKeyBtn);
			AddToRightToolbox(checkAnswerBtn);
			ArrangeRightToolbox();
			if (photoBackImg.Visible)
			{
				SweetLibrary.ShowControlWithEffectRightToLeft(pictureBox1, pictureBox1.Left, this.Width,photoBackImg, 7);
			}
			// Arrange runs only for non-empty text columns; photo items keep the positions
			// LoadPractice gave them.
			if(practiceWithAnswerBox1.Count != 0 & connectionClm1Type == ConnectionColumnType.Text)
			{
				practiceWithAnswerBox1.Arrange();
			}
			if (practiceWithAnswerBox2.Count != 0 & connectionClm2Type == ConnectionColumnType.Text)
			{
				practiceWithAnswerBox2.Arrange();
			}
			practiceDscrp.ShowNotes();
			BringToFrontNotes();
			isReadyForUserAction = true;
		}

		/// <summary>
		/// Toggles the answer box. Showing it while the check button is visible also hides that
		/// button and sets NoDraw, so once the key has been seen the user can neither draw more
		/// lines nor have them checked. Hiding the box leaves the check button hidden.
		/// </summary>
		private void answerKeyBtn_Click(object sender, System.EventArgs e)
		{
			this.HideUnitList();
			if(showAnswerKey == true)
			{
				answer.Visible = true;
				SweetLibrary.ShowControlWithDiagonallyLeftToRightBottomToUp(answer, answerLeftSav, answerTopSav, this.Height);
				((MyLabel)answerKeyBtn.Tooltp).Text = "پنهان كردن جواب";
				if (checkAnswerBtn.Visible)
				{
					checkAnswerBtn.Visible = false;
					connecting = ConnectingLine.NoDraw;
				}
			}
			else
			{
				SweetLibrary.HideControlWithDiagonallyRightToLeftUpToBottom(answer, answerLeftSav, this.Height);
				answer.Visible = false;	
				((MyLabel)answerKeyBtn.Tooltp).Text = "نمايش جواب";
			}
			answer.Refresh();
			showAnswerKey = ! showAnswerKey;
		}

		/// <summary>
		/// Lets the base form and each text collection record their state before the resize, in the
		/// order base, description, column 1, column 2.
		/// </summary>
		protected override void BeforeScaleScreen()
		{
			base.BeforeScaleScreen();
			practiceDscrp.MakeReadyBeforeResize(resizeForm, WindowState);
			practiceWithAnswerBox1.MakeReadyBeforeResize(resizeForm, WindowState);
			practiceWithAnswerBox2.MakeReadyBeforeResize(resizeForm, WindowState);
		}

		/// <summary>
		/// Rebuilds the exercise for the new scale: removes every generated label and answer box
		/// from the form, disposes the column pictures and their images, clears answers and
		/// answerStatus, then reopens the files and reloads description, columns and answers in the
		/// same order as LoadData. Setting isAfterScaleScreenDone before LoadPractice is what makes
		/// photo columns appear.
		/// </summary>
		protected override void AfterScaleScreen()
		{
			base.AfterScaleScreen();
			if (practiceWithAnswerBox1.Count != 0 & connectionClm1Type == ConnectionColumnType.Text)
			{
				practiceWithAnswerBox1.SetTopIndexBeforeResize();
			}
			if (practiceWithAnswerBox2.Count != 0 & connectionClm1Type == ConnectionColumnType.Text)
			{
				practiceWithAnswerBox2.SetTopIndexBeforeResize();
			}
			for (int i = 0; i < practiceDscrp.Count; i++)
			{
				this.Controls.Remove(practiceDscrp[i]);
			}
			for (int i = 0; i < practiceWithAnswerBox1.Count; i++)
			{
				this.Controls.Remove(practiceWithAnswerBox1[i].label);
			}
			for (int i = 0; i < practiceWithAnswerBox2.Count; i++)
			{
				this.Controls.Remove(practiceWithAnswerBox2[i].label);
			}
			if (practiceWithAnswerBox1.AnswerBoxes != null)
			{
				for (int i = 0; i < practiceWithAnswerBox1.AnswerBoxes.Count; i++)
				{
					// Answer boxes whose text is "dummy" stay on the form.
					if (practiceWithAnswerBox1.AnswerBoxes[i].AnswerTextBox.Text != "dummy")
					{
						this.Controls.Remove(practiceWithAnswerBox1.AnswerBoxes[i].AnswerTextBox);
					}
				}
			}
			if (practiceWithAnswerBox2.AnswerBoxes != null)
				{
					for (int i = 0; i < practiceWithAnswerBox2.AnswerBoxes.Count; i++)
					{
						if (practiceWithAnswerBox2.AnswerBoxes[i].AnswerTextBox.Text != "dummy")
						{
							this.Controls.Remove(practiceWithAnswerBox2.AnswerBoxes[i].AnswerTextBox);
						}
					}
				}
			
			practiceDscrp.Clear();
			practiceWithAnswerBox1.Clear();
			practiceWithAnswerBox2.Clear();
			if (column1Pics != null)
			{
				for (int i = 0; i < column1Pics.Count; i++)
				{
					// Images came from Image.FromFile, which keeps the file open while the image
					// lives, so they are disposed along with their PictureBox before the lists are
					// cleared.
					column1Pics[i].BackgroundImage?.Dispose();
					column1Pics[i].Dispose();
				}
				column1Pics.Clear();
			}
			if (column2Pics != null)
			{
				for (int i = 0; i < column2Pics.Count; i++)
				{
					column2Pics[i].BackgroundImage?.Dispose();
					column2Pics[i].Dispose();
				}
				column2Pics.Clear();
			}
			// answers and answerStatus are emptied together and refilled together by
			// LoadPracticeAnswer, keeping their indexes aligned.
			answerStatus.Clear();
			answers.Clear();
			if (practiceWithAnswerBox1.AnswerBoxes != null)
			{
				practiceWithAnswerBox1.AnswerBoxes.Clear();
			}
			if (practiceWithAnswerBox2.AnswerBoxes != null)
			{
				practiceWithAnswerBox2.AnswerBoxes.Clear();
			}
			practiceWithAnswerBox1.MakeReadyAfterResize();
			practiceWithAnswerBox2.MakeReadyAfterResize();
			// The files are open only around the reload and closed again right after it.
			OpenFiles();
			LoadPracticeDescription();
			isAfterScaleScreenDone = true;
			LoadPractice();
			LoadPracticeAnswer();
			CloseFiles();
			if(practiceWithAnswerBox1.Count != 0)
			{
				practiceWithAnswerBox1.SetTopIndexAfterResize();
				practiceWithAnswerBox1.MakeScrollReady();
			}
			if (practiceWithAnswerBox2.Count != 0)
			{
				practiceWithAnswerBox2.SetTopIndexAfterResize();
				practiceWithAnswerBox2.MakeScrollReady();
			}
			// Arrange and notes are redone only if the form has already been shown; before that,
			// ConnectionPractice_Shown does it.
			if (firstActivate == false)
			{
				if (practiceWithAnswerBox1.Count != 0 & connectionClm1Type == ConnectionColumnType.Text)
				{
					practiceWithAnswerBox1.Arrange();
				}
				if (practiceWithAnswerBox2.Count != 0 & connectionClm2Type == ConnectionColumnType.Text)
				{
					practiceWithAnswerBox2.Arrange();
				}
				practiceDscrp.ShowNotes();
			}
			CenterRightToolboxButtons();
		}

		private void answer_Click(object sender, System.EventArgs e)
		{
			this.HideUnitList();
		}

		/// <summary>
		/// Marks the user's lines against answers. Pass one: for each answer, the first line whose
		/// column 1 text starts with the answer's first character and whose column 2 text starts
		/// with its second turns green and sets that answer Right. Pass two: every other line turns
		/// red and sets Wrong on the answers whose first character matches its column 1 text, all
		/// of them in one-to-many mode and only the first in one-to-one; since it runs later it can
		/// overwrite a Right. Editing is locked first.
		/// </summary>
		private void checkAnswerBtn_Click(object sender, System.EventArgs e)
		{
			int c1ndx, c2ndx;
			string c1Str, c2Str;
			// With no lines drawn the click does nothing and the button stays usable.
			if (lines.Count == 0)
			{
				return;
			}
			// The check button is hidden and editing locked, so this check runs once.
			connecting = ConnectingLine.NoDraw;
			checkAnswerBtn.Visible = false;
			for (int aw = 0; aw < answers.Count; aw ++)
			{
				for (int i = 0; i < lines.Count; i++)
				{
					bool clm1FirstTxt1 = true;
					// A from-id of 2000 or more means the line was drawn from column 2, so its
					// from and to sides are swapped against the columns.
					if (lines[i].FromTextNdx < 2000)
					{
						c1ndx = lines[i].FromTextNdx;
					}
					else
					{
						c1ndx = lines[i].FromTextNdx - 2000;
						clm1FirstTxt1 = false;
					}
					if (lines[i].ToTextNdx < 2000)
					{
						c2ndx = lines[i].ToTextNdx;
					}
					else
					{
						c2ndx = lines[i].ToTextNdx - 2000;
					}
					// c1Str is the text the line starts at and c2Str the one it ends at, each read
					// from its own column.
					PracticeWithAnswerBoxCollection fromClm = clm1FirstTxt1 ? practiceWithAnswerBox1 : practiceWithAnswerBox2, toClm = clm1FirstTxt1 ? practiceWithAnswerBox2 : practiceWithAnswerBox1;
					// The row is looked up twice: the item at the stored index gives its dependNo,
					// and that value is used again as the row whose label text is compared.
					c1Str = ((PracticeWithAnswerBox)fromClm[((PracticeWithAnswerBox)fromClm[c1ndx]).dependNo]).label.Text;
					c2Str = ((PracticeWithAnswerBox)toClm[((PracticeWithAnswerBox)toClm[c2ndx]).dependNo]).label.Text;
					if(clm1FirstTxt1)
					{
						// Example: answer "A3" matches a line from a column 1 label starting with
						// A to a column 2 label starting with 3; a line drawn the other way is
						// matched by the else branch with the characters swapped.
						if ((c1Str.Substring(0, 1) == answers[aw].Substring(0, 1) & c2Str.Substring(0, 1) == answers[aw].Substring(1, 1)))
						{
							answerStatus[aw].Status = AnswerStatus.Right;
							lines[i].Colour = ConnectionLine.LineColor.Green;
							// break stops at the first matching line, so each answer greens at
							// most one line.
							break;
						}
					}
					else
					{
						if ((c1Str.Substring(0, 1) == answers[aw].Substring(1, 1) & c2Str.Substring(0, 1) == answers[aw].Substring(0, 1)))
						{
							answerStatus[aw].Status = AnswerStatus.Right;
							lines[i].Colour = ConnectionLine.LineColor.Green;
							break;
						}
					}
				}
			}
			for (int i = 0; i < lines.Count; i++)
			{
				if (lines[i].Colour != ConnectionLine.LineColor.Green)
				{
					lines[i].Colour = ConnectionLine.LineColor.Red;
					bool clm1FirstTxt1 = true;
					if (lines[i].FromTextNdx < 2000)
					{
						c1ndx = lines[i].FromTextNdx;
					}
					else
					{
						c1ndx = lines[i].FromTextNdx - 2000;
						clm1FirstTxt1 = false;
					}
					if (lines[i].ToTextNdx < 2000)
					{
						c2ndx = lines[i].ToTextNdx;
					}
					else
					{
						c2ndx = lines[i].ToTextNdx;
					}
					// A line drawn from column 2 ends at its column-1 text.
					c1Str = ((PracticeWithAnswerBox)practiceWithAnswerBox1[((PracticeWithAnswerBox)practiceWithAnswerBox1[clm1FirstTxt1 ? c1ndx : c2ndx]).dependNo]).label.Text;
					if(clm1FirstTxt1)
					{
						for (int j = 0; j < answers.Count; j++)
						{
							if (c1Str.Substring(0, 1) == answers[j].Substring(0, 1))
							{
								answerStatus[j].Status = AnswerStatus.Wrong;
								if (isOneToManyConnection == false)
								{
									break;
								}
							}
						}
					}
					else
					{
						for (int j = 0; j < answers.Count; j++)
						{
							if (c1Str.Substring(0, 1) == answers[j].Substring(0, 1))
							{
								answerStatus[j].Status = AnswerStatus.Wrong;
								if (isOneToManyConnection == false)
								{
									break;
								}
							}
						}
					}
				}
			}
			// The repaint makes OnPaint show the new colours.
			this.Refresh();
		}

		/// <summary>
		/// Forwards this part's answerStatus, one entry per answer line, to the lesson assessment
		/// under partNo and subPartNo.
		/// </summary>
		protected override void GatherAnswersStatus()
		{
			base.GatherAnswersStatus();
			LessonAssesment.lessonAsses.GatherAnswersStatus(partNo, subPartNo, answerStatus);
		}

		private void CenterRightToolboxButtons()
		{
			CenterButtonInRightToolbox(checkAnswerBtn);
			CenterButtonInRightToolbox(answerKeyBtn);
		}

		/// <summary>
		/// Only the description and column 1 count as text areas for notes; column 2 is never
		/// checked here.
		/// </summary>
		protected override bool IsInTextArea(int mouseX, int mouseY)
		{
			if (practiceDscrp.NoteMovementRef.CheckAddNote(mouseX, mouseY))
			{
				return true;
			}
			return practiceWithAnswerBox1.NoteMovementRef.CheckAddNote(mouseX, mouseY);
		}

		protected override void SetNoteMovedHandler()
		{
			base.SetNoteMovedHandler();
			practiceDscrp.NoteMovementRef.SetNoteMovedEventHandler();
			practiceWithAnswerBox1.NoteMovementRef.SetNoteMovedEventHandler();
		}

		protected override void SetAddNoteMode(bool onoff)
		{
			base.SetAddNoteMode(onoff);
			practiceDscrp.NoteMovementRef.SetAddNoteMode(onoff);
			practiceWithAnswerBox1.NoteMovementRef.SetAddNoteMode(onoff);
		}

		/// <summary>
		/// A moved note joins the first text collection whose area contains its top-left corner,
		/// description first; otherwise it goes back to its scaled normal position.
		/// </summary>
		protected override void SetNotePositionAfterMove(int index)
		{
			base.SetNotePositionAfterMove(index);
			if (practiceDscrp.NoteMovementRef.IsInTextArea(notes[index].Left, notes[index].Top))
			{
				practiceDscrp.NoteMovementRef.AddToTextCollectionNotes(MoveOutNoteFromList(index));
				return;
			}
			if (practiceWithAnswerBox1.NoteMovementRef.IsInTextArea(notes[index].Left, notes[index].Top))
			{
				practiceWithAnswerBox1.NoteMovementRef.AddToTextCollectionNotes(MoveOutNoteFromList(index));
				return;
			}
			SetNoteNormalPositionForScaling(index);
		}

		/// <summary>
		/// Only for Persian: the enlarged-picture dialog is created once from the saved path and
		/// reused on later clicks; the tooltip is set again after the dialog closes.
		/// </summary>
		private void pictureBox1_MouseClick(object sender, MouseEventArgs e)
		{
			switch (SweetLibrary.learningLanguage)
			{
				case LearningLanguage.English:
					break;
				case LearningLanguage.Persian:
					if (bigPicture == null)
					{
						bigPicture = new ShowBigPicure(this.pictureNameFullPath);
					}
					bigPicture.ShowDialog();
					toolTip1.SetToolTip(pictureBox1, "برای بزرگتر دیدن تصویر روی آن کلیک کنید");
					break;
			}
		}

		/// <summary>
		/// Whether an item may take another line: in one-to-one mode an item already on any line,
		/// at either end, is refused; in one-to-many every item is allowed.
		/// </summary>
		private bool canBeConnected(int txtNdx)
		{
			if (isOneToManyConnection == false)
			{
				for (byte i = 0; i < lines.Count; i++)
				{
					if (lines[i].FromTextNdx == txtNdx | lines[i].ToTextNdx == txtNdx)
					{
						return false;
					}
				}
			}
			return true;
		}

		/// <summary>
		/// A line must join the two columns: both ids at or above 2000, or both below, means the
		/// same column and is refused. The end item is then checked the same way the start was in
		/// BeginEndDrawLine.
		/// </summary>
		private bool canBeConnected(int fromTxtNdx, int toTxtNdx)
		{
			if (fromTxtNdx >= 2000 &  toTxtNdx >= 2000)
			{
				return false;
			}
			if (fromTxtNdx < 2000 & toTxtNdx < 2000 )
			{
				return false;
			}
			return (isOneToManyConnection == true || canBeConnected(toTxtNdx));
		}

		/// <summary>
		/// Looks for a line joining the two ids in either direction, so a line from 2 to 2003 and
		/// one from 2003 to 2 count as the same connection.
		/// </summary>
		private bool isThereLineBetween(int fromTextNdx, int toTextNdx)
		{
			for (byte i = 0; i < lines.Count; i++)
			{
				if (lines[i].FromTextNdx == fromTextNdx & lines[i].ToTextNdx == toTextNdx | lines[i].FromTextNdx == toTextNdx & lines[i].ToTextNdx == fromTextNdx)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Finishes a line only if it is new and allowed; otherwise nothing changes and the state
		/// stays Drawing, so the arrow keeps following the pointer until another item is clicked or
		/// the right button cancels.
		/// </summary>
		private void LineConnected()
		{
			if(isThereLineBetween(fromTextIndex, toTextIndex) == false & canBeConnected(fromTextIndex,toTextIndex))
			{
				// The stored coordinates are fixed at this moment; lines are drawn from them, not
				// from the labels' current positions.
				lines.Add(new ConnectionLine(x1, y1, x2, y2, fromTextIndex, toTextIndex));
				connecting = ConnectingLine.Idle;
				drawLinesTimer.Enabled = false;
				this.Refresh();
			}
		}

		/// <summary>
		/// Two-click protocol: in Idle the click records the start point and id and moves to
		/// Active, if the item may be connected; in Drawing it records the end and tries
		/// LineConnected. Active and NoDraw ignore the click.
		/// </summary>
		private void BeginEndDrawLine(int textNdx, int x, int y)
		{
			switch (connecting)
			{
				case ConnectingLine.Idle:
					if (canBeConnected(textNdx))
					{
						connecting = ConnectingLine.Active;
						x1 = x;
						y1 = y;
						fromTextIndex = textNdx;
					}
					break;
				case ConnectingLine.Drawing:
					toTextIndex = textNdx;
					x2 = x;
					y2 = y;
					LineConnected();
					break;

			}
		}

		/// <summary>
		/// Removes every line with this id at either end; the index is not advanced after a removal
		/// because RemoveAt shifts the next line into that slot.
		/// </summary>
		private void EraseConnectedLine(int txtNdx)
		{
			byte i = 0;
			while (i < lines.Count)
			{
				if (lines[i].FromTextNdx == txtNdx | lines[i].ToTextNdx == txtNdx)
				{
					lines.RemoveAt(i);
				}
				else
				{
					i++;
				}
			}
			this.Refresh();
		}

		/// <summary>
		/// Enabled only while a line is in progress, as set by the mouse handlers.
		/// </summary>
		private void drawLinesTimer_Tick(object sender, System.EventArgs e)
		{
			this.Refresh();
		}

		/// <summary>
		/// A right click on the form background cancels a line in progress, and the repaint removes
		/// its rubber band.
		/// </summary>
		private void ConnectionPractice_MouseDown(object sender, MouseEventArgs e)
		{
			if(e.Button == MouseButtons.Right && connecting != ConnectingLine.NoDraw)
			{
				connecting = ConnectingLine.Idle;
				drawLinesTimer.Enabled = false;
				this.Refresh();
			}
		}

		/// <summary>
		/// The first move after a start click turns Active into Drawing; from then on the end
		/// follows the pointer and the timer repaints.
		/// </summary>
		private void ConnectionPractice_MouseMove(object sender, MouseEventArgs e)
		{
			if (connecting == ConnectingLine.Active | connecting == ConnectingLine.Drawing)
			{
				connecting = ConnectingLine.Drawing;
				x2 = e.X;
				y2 = e.Y;
				drawLinesTimer.Enabled = true;
			}
		}

		/// <summary>
		/// Draws a line with a filled triangular head at x2,y2. angle is Atan2(0, x1 - x2), so it
		/// is 0 when the line runs right to left and π when it runs left to right, and the head
		/// always points horizontally. Example, column 1 to column 2 with angle π: the base corners
		/// are (x2, y2+5) and (x2, y2-5) and the tip is (x2+20, y2), which lands on the column 2
		/// label's left edge because x2 was placed 20 px before it.
		/// </summary>
		private void DrawArrow(PaintEventArgs e, Pen pen, int x1, int y1, int x2, int y2)
		{
			e.Graphics.DrawLine(pen, x1, y1, x2, y2);
			// The brush is created on each call and disposed after the fill.
			Brush br = new SolidBrush(pen.Color);

			angle = Math.Atan2(0, x1 - x2);
			PointF pt1 = new PointF(x2 + (float)(Math.Cos(angle - System.Math.PI / 2) * headWidth / headSharpness), y2 + (float)(Math.Sin(angle - System.Math.PI / 2) * headWidth / headSharpness));
			PointF pt2 = new PointF(x2 - (float)(Math.Cos(angle) * headWidth * headSharpness), y2 - (float)(Math.Sin(angle) * headWidth * headSharpness));
			PointF pt3 = new PointF(x2 - (float)(Math.Cos(angle - System.Math.PI / 2) * headWidth / headSharpness), y2 - (float)(Math.Sin(angle - System.Math.PI / 2) * headWidth / headSharpness));

			e.Graphics.FillPolygon((System.Drawing.Brush)br, new PointF[] { pt1, pt2, pt3 });
			br.Dispose();

		}

		/// <summary>
		/// Repaints every stored line in its colour, then the line in progress if Drawing. That
		/// last arrow uses the pen left by the loop, i.e. the colour of the last stored line, or
		/// black when there is none.
		/// </summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			Pen pen = blackPen;
			for (byte i = 0; i < lines.Count; i++)
			{
				switch (lines[i].Colour)
				{
					case ConnectionLine.LineColor.Black:
						pen = blackPen;
						break;
					case ConnectionLine.LineColor.Green:
						pen = greenPen;
						break;
					case ConnectionLine.LineColor.Red:
						pen = redPen;
						break;
				}
				DrawArrow(e, pen, lines[i].X1, lines[i].Y1, lines[i].X2, lines[i].Y2);
			}
			if(connecting == ConnectingLine.Drawing)
			{
				DrawArrow(e, pen, x1, y1, x2, y2);
			}
		}

		/// <summary>
		/// Picture clicks and entries in column 1 act on the item whose label Index is in the
		/// picture's Tag, as if the label itself had been used.
		/// </summary>
		private void PictureClm1MouseClick(object sender, MouseEventArgs e)
		{
			Column1ItemClick(Convert.ToInt32(((PictureBox)sender).Tag), sender, e);
		}

		private void PictureClm1MouseEnter(object sender, EventArgs e)
		{
			Column1MouseEnter(Convert.ToInt32(((PictureBox)sender).Tag));
		}

		private void PictureClm2MouseEnter(object sender, EventArgs e)
		{
			Column2MouseEnter(Convert.ToInt32(((PictureBox)sender).Tag));
		}

		/// <summary>
		/// Column 2 picture click; same steps as Column2ItemClick, with the row taken from the
		/// picture's Tag instead of the label.
		/// </summary>
		private void PictureClm2MouseClick(object sender, MouseEventArgs e)
		{
			this.HideUnitList();
			if (addNoteMode)
			{
				SetAddNoteMode(false);
			}
			int index = Convert.ToInt32(((PictureBox)sender).Tag);
			if (e.Button == MouseButtons.Left)
			{
				switch (connecting)
				{
					case ConnectingLine.Idle:
						BeginEndDrawLine(((PracticeWithAnswerBox)practiceWithAnswerBox2[index]).dependNo + 2000
							, ((PracticeWithAnswerBox)practiceWithAnswerBox2[index]).label.Left, ((PracticeWithAnswerBox)practiceWithAnswerBox2[index]).label.Top + ((PracticeWithAnswerBox)practiceWithAnswerBox2[index]).label.Height / 2);
						break;
					case ConnectingLine.Drawing:
						BeginEndDrawLine(((PracticeWithAnswerBox)practiceWithAnswerBox2[index]).dependNo + 2000
							, ((PracticeWithAnswerBox)practiceWithAnswerBox2[index]).label.Left - 2 * headWidth, ((PracticeWithAnswerBox)practiceWithAnswerBox2[index]).label.Top + ((PracticeWithAnswerBox)practiceWithAnswerBox2[index]).label.Height / 2);
						break;
				}
			}
			if (connecting != ConnectingLine.NoDraw && e.Button == MouseButtons.Right)
			{
				EraseConnectedLine(((PracticeWithAnswerBox)practiceWithAnswerBox2[index]).dependNo + 2000);
			}
		}

		private void PictureMouseEnter(short ClmNo, object sender, EventArgs e)
		{

		}
		
	}//class
}//namespace
