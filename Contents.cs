/*
 * Builds and runs a contents screen: one clickable picture button for each entry in
 * SweetLibrary.contentButtons, plus a panel that shows the goals of the unit under the mouse. The
 * constructor reads the contents, builds the buttons from hidden pattern controls, shows them and
 * starts a timer. The timer maps the mouse position to a button index and fills the goal panel
 * from sections of a resource file. When the window is maximized, BeforeScaleScreen and
 * AfterScaleScreen rebuild and re-center the buttons, and a click loads lesson parts.
 * ConnectionLine is a plain holder for two end points, two text indexes and a colour.
 */
using System;
using System.IO;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Fennoro
{
	public class Contents : LessonDescription
	{

		/// <summary>
		/// Container that owns showGoaltimer, so Dispose releases the timer along with it.
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Hidden pattern whose Top, Width and Height set the column and row steps of the Persian
		/// layout.
		/// </summary>
		private MyButton lessonBtnPattern;
		/// <summary>
		/// One box per contentButtons entry, where list position i equals the box's Index; used for
		/// placement, hit testing and goal alignment.
		/// </summary>
		private List<MyPictureBox> lessonButtons = new List<MyPictureBox>();
		/// <summary>
		/// Hidden template whose size and position CreateContentsButtons overwrites to 95x95 at
		/// (198,186) before laying out the English grid.
		/// </summary>
		private PictureBox pictureBoxUnitBtnPattern;
		private Label goalTitleLabel;
		private Label goalLabel;
		private Label goalFarsiLabel;
		private System.Windows.Forms.Timer showGoaltimer;
		private Panel goalPanel;
		private Label goalFarsiTitleLabel;
		/// <summary>
		/// Guards against building the buttons twice, since both the constructor and
		/// BeforeScaleScreen can build them.
		/// </summary>
		private bool contentButtonsCreated = false;
		/// <summary>
		/// Compared with the hovered button index on each timer tick and set back to -1 whenever
		/// the goal panel is hidden.
		/// </summary>
		private int unitButtonNdxLast = -1;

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Contents));
            this.lessonBtnPattern = new Fennoro.MyButton();
            this.pictureBoxUnitBtnPattern = new System.Windows.Forms.PictureBox();
            this.goalTitleLabel = new System.Windows.Forms.Label();
            this.goalLabel = new System.Windows.Forms.Label();
            this.goalFarsiLabel = new System.Windows.Forms.Label();
            this.showGoaltimer = new System.Windows.Forms.Timer(this.components);
            this.goalPanel = new System.Windows.Forms.Panel();
            this.goalFarsiTitleLabel = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.normalBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.closeBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.minimizeBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.maximizeBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.homeBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCloseBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxMinimizeBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxHomeBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBackBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lessonBtnPattern)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxUnitBtnPattern)).BeginInit();
            this.goalPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // userName
            // 
            this.userName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.userName.Location = new System.Drawing.Point(825, 28);
            this.userName.Size = new System.Drawing.Size(189, 20);
            // 
            // lessonBtnPattern
            // 
            this.lessonBtnPattern.AlwaysClicked = false;
            this.lessonBtnPattern.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("lessonBtnPattern.BackgroundImage")));
            this.lessonBtnPattern.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.lessonBtnPattern.ClickImageFileName = "Lesson1Click.jpg";
            this.lessonBtnPattern.Has3StateImages = true;
            this.lessonBtnPattern.Index = ((byte)(0));
            this.lessonBtnPattern.IsImageFromAVPath = false;
            this.lessonBtnPattern.Location = new System.Drawing.Point(199, 100);
            this.lessonBtnPattern.Name = "lessonBtnPattern";
            this.lessonBtnPattern.NormalImageFileName = "Lesson1Norm.jpg";
            this.lessonBtnPattern.OverImageFileName = "Lesson1Over.jpg";
            this.lessonBtnPattern.RightTooltipAlign = false;
            this.lessonBtnPattern.Size = new System.Drawing.Size(148, 40);
            this.lessonBtnPattern.TabIndex = 51;
            this.lessonBtnPattern.TabStop = false;
            this.lessonBtnPattern.Visible = false;
            // 
            // pictureBoxUnitBtnPattern
            // 
            this.pictureBoxUnitBtnPattern.Enabled = true;
            this.pictureBoxUnitBtnPattern.Location = new System.Drawing.Point(198, 186);
            this.pictureBoxUnitBtnPattern.Name = "pictureBoxUnitBtnPattern";
            this.pictureBoxUnitBtnPattern.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxUnitBtnPattern.Cursor = SweetLibrary.GetButtonMouseIcon();
            this.pictureBoxUnitBtnPattern.Size = new System.Drawing.Size(147, 100);
            this.pictureBoxUnitBtnPattern.TabIndex = 94;
            this.pictureBoxUnitBtnPattern.Visible = false;
            // 
            // goalTitleLabel
            // 
            this.goalTitleLabel.AutoSize = true;
            this.goalTitleLabel.BackColor = System.Drawing.Color.Transparent;
            this.goalTitleLabel.Font = new System.Drawing.Font("Eras Bold ITC", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.goalTitleLabel.ForeColor = System.Drawing.Color.White;
            this.goalTitleLabel.Location = new System.Drawing.Point(3, 8);
            this.goalTitleLabel.Name = "goalTitleLabel";
            this.goalTitleLabel.Size = new System.Drawing.Size(240, 14);
            this.goalTitleLabel.TabIndex = 96;
            this.goalTitleLabel.Text = "Goals:After Unit 1, you will be able to:";
            // 
            // goalLabel
            // 
            this.goalLabel.BackColor = System.Drawing.Color.Transparent;
            this.goalLabel.Font = new System.Drawing.Font("Eras Bold ITC", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.goalLabel.ForeColor = System.Drawing.Color.White;
            this.goalLabel.Location = new System.Drawing.Point(3, 36);
            this.goalLabel.Name = "goalLabel";
            this.goalLabel.Size = new System.Drawing.Size(211, 104);
            this.goalLabel.TabIndex = 97;
            this.goalLabel.Text = "Goal";
            // 
            // goalFarsiLabel
            // 
            this.goalFarsiLabel.BackColor = System.Drawing.Color.Transparent;
            this.goalFarsiLabel.Font = new System.Drawing.Font("B Yekan", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.goalFarsiLabel.ForeColor = System.Drawing.Color.White;
            this.goalFarsiLabel.Location = new System.Drawing.Point(220, 36);
            this.goalFarsiLabel.Name = "goalFarsiLabel";
            this.goalFarsiLabel.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.goalFarsiLabel.Size = new System.Drawing.Size(231, 104);
            this.goalFarsiLabel.TabIndex = 98;
            this.goalFarsiLabel.Text = "Goal";
            // 
            // showGoaltimer
            // 
            this.showGoaltimer.Tick += new System.EventHandler(this.showGoaltimer_Tick);
            // 
            // goalPanel
            // 
            this.goalPanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("goalPanel.BackgroundImage")));
            this.goalPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.goalPanel.Controls.Add(this.goalFarsiTitleLabel);
            this.goalPanel.Controls.Add(this.goalTitleLabel);
            this.goalPanel.Controls.Add(this.goalLabel);
            this.goalPanel.Controls.Add(this.goalFarsiLabel);
            this.goalPanel.Location = new System.Drawing.Point(166, 481);
            this.goalPanel.Name = "goalPanel";
            this.goalPanel.Size = new System.Drawing.Size(450, 144);
            this.goalPanel.TabIndex = 99;
            this.goalPanel.Visible = false;
            // 
            // goalFarsiTitleLabel
            // 
            this.goalFarsiTitleLabel.BackColor = System.Drawing.Color.Transparent;
            this.goalFarsiTitleLabel.Font = new System.Drawing.Font("B Yekan", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.goalFarsiTitleLabel.ForeColor = System.Drawing.Color.White;
            this.goalFarsiTitleLabel.Location = new System.Drawing.Point(247, 4);
            this.goalFarsiTitleLabel.Name = "goalFarsiTitleLabel";
            this.goalFarsiTitleLabel.Size = new System.Drawing.Size(205, 22);
            this.goalFarsiTitleLabel.TabIndex = 99;
            this.goalFarsiTitleLabel.Text = ":اهداف: پس از پایان بخش 1 شما می توانید";
            this.goalFarsiTitleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Contents
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1018, 706);
            this.Controls.Add(this.pictureBoxUnitBtnPattern);
            this.Controls.Add(this.lessonBtnPattern);
            this.Controls.Add(this.goalPanel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "Contents";
            this.Text = "Contents";
            this.WindowState = System.Windows.Forms.FormWindowState.Normal;
            this.Controls.SetChildIndex(this.levelName, 0);
            this.Controls.SetChildIndex(this.goalPanel, 0);
            this.Controls.SetChildIndex(this.lessonBtnPattern, 0);
            this.Controls.SetChildIndex(this.pictureBoxUnitBtnPattern, 0);
            this.Controls.SetChildIndex(this.userName, 0);
            this.Controls.SetChildIndex(this.pictureBoxCloseBtn, 0);
            this.Controls.SetChildIndex(this.pictureBoxMinimizeBtn, 0);
            this.Controls.SetChildIndex(this.pictureBoxHomeBtn, 0);
            this.Controls.SetChildIndex(this.pictureBoxBackBtn, 0);
            this.Controls.SetChildIndex(this.dummybutton, 0);
            this.Controls.SetChildIndex(this.homeBtn, 0);
            this.Controls.SetChildIndex(this.closeBtn, 0);
            this.Controls.SetChildIndex(this.minimizeBtn, 0);
            this.Controls.SetChildIndex(this.normalBtn, 0);
            this.Controls.SetChildIndex(this.maximizeBtn, 0);
            ((System.ComponentModel.ISupportInitialize)(this.normalBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.closeBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.minimizeBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.maximizeBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.homeBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCloseBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxMinimizeBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxHomeBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBackBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lessonBtnPattern)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxUnitBtnPattern)).EndInit();
            this.goalPanel.ResumeLayout(false);
            this.goalPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}

        /// <summary>
        /// InitializeComponent must run first because every later step touches its controls, and
        /// ReadContents runs before the button loop reads SweetLibrary.contentButtons.
        /// </summary>
        public Contents()
            : base()
		{
			AutoScaleMode = AutoScaleMode.None;
            InitializeComponent();
			SetFormPositionAsMainForm();
            SweetLibrary.ReadContents();
			DontShowFocusBorder();
			Text = SweetLibrary.mainForm.Text;
			// The field starts false in every new instance, so the constructor always builds the
			// buttons here.
			if (!contentButtonsCreated)
			{
				CreateContentsButtons();
				resizeForm.SaveNormal(this);
				contentButtonsCreated = true;
			}
			ShowContentsButtons();
			CenterLeftToolboxButtons();
			resizeForm.SaveNormal(this);
            SweetLibrary.lastSelectedLessonNo = 1;
			// InitializeComponent sets Name to "Contents", so this comparison is what lets the
			// goal timer start.
			if (Name.CompareTo("Contents") == 0)
			{
				showGoaltimer.Enabled = true;
			}
			// Each goal label is rebuilt with its size passed through ResizeForm.ScaleImage,
			// keeping the font name and style.
			double currFontSize;
			currFontSize = goalLabel.Font.Size;
			currFontSize = ResizeForm.ScaleImage(currFontSize);
			goalLabel.Font = new Font(goalLabel.Font.Name, System.Convert.ToSingle(currFontSize), goalLabel.Font.Style, goalLabel.Font.Unit);

			currFontSize = goalFarsiLabel.Font.Size;
			currFontSize = ResizeForm.ScaleImage(currFontSize);
			goalFarsiLabel.Font = new Font(goalFarsiLabel.Font.Name, System.Convert.ToSingle(currFontSize), goalFarsiLabel.Font.Style, goalFarsiLabel.Font.Unit);

			currFontSize = goalTitleLabel.Font.Size;
			currFontSize = ResizeForm.ScaleImage(currFontSize);
			goalTitleLabel.Font = new Font(goalTitleLabel.Font.Name, System.Convert.ToSingle(currFontSize), goalTitleLabel.Font.Style, goalFarsiLabel.Font.Unit);

			currFontSize = goalFarsiTitleLabel.Font.Size;
			currFontSize = ResizeForm.ScaleImage(currFontSize);
			goalFarsiTitleLabel.Font = new Font(goalFarsiTitleLabel.Font.Name, System.Convert.ToSingle(currFontSize), goalFarsiTitleLabel.Font.Style, goalFarsiLabel.Font.Unit);

			if (SweetLibrary.FormsWindowState == FormWindowState.Maximized)
			{
				this.WindowState = FormWindowState.Maximized;
			}

			// A pending assessment has its points saved and is cleared once the contents screen
			// opens.
			if (LessonAssesment.lessonAsses != null)
			{
				LessonAssesment.lessonAsses.SavePoints();
				LessonAssesment.lessonAsses = null;
			}
			Icon = SweetLibrary.mainForm.Icon;
		}

        /// <summary>
        /// Sizes and places one box per content entry; the first box of Book1 in BookNo 1 is tall:
        /// height 95*2+4 = 194 and width round(95*194/190) = 97.
        /// </summary>
        private void CreateContentsButtons()
        {
            
            this.pictureBoxUnitBtnPattern.Width = 95;
            this.pictureBoxUnitBtnPattern.Height = 95;

            this.pictureBoxUnitBtnPattern.Left = 198;
            this.pictureBoxUnitBtnPattern.Top = 186;

            int left = pictureBoxUnitBtnPattern.Left;
            // Persian layout starts one pattern height above the pattern, 186-95 = 91, and the
            // first step below adds lessonBtnPattern.Height+4.
            int top = pictureBoxUnitBtnPattern.Top - pictureBoxUnitBtnPattern.Height;
            string name = pictureBoxUnitBtnPattern.Name;
            for (byte i = 0; i < SweetLibrary.contentButtons.Count; i++)
            {
                this.lessonButtons.Add(new MyPictureBox());
                this.Controls.Add(this.lessonButtons[i]);
                lessonButtons[i].Visible = false;
                lessonButtons[i].Index = i;
                // A missing image still leaves the box added, named and clickable, only without a
                // picture or the button cursor.
                Image myim = SharedResources.LoadImageFromResourceFile(SweetLibrary.contentButtons[i] + ".gif");
                
                if (myim != null )
                {
                    this.lessonButtons[i].Image = myim;
                    this.lessonButtons[i].SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
                    this.lessonButtons[i].Cursor = SweetLibrary.GetButtonMouseIcon();
                }

                if (SweetLibrary.BookNo == 1)
                {
                   if(i == 0 && SweetLibrary.selectedBook == SweetLibrary.BookTypes.Book1)
                    {
                        this.lessonButtons[i].Width = this.pictureBoxUnitBtnPattern.Width;
                        this.lessonButtons[i].Height = this.pictureBoxUnitBtnPattern.Height * 2 + 4;
                        this.lessonButtons[i].Width = System.Convert.ToInt32(System.Math.Round((decimal)this.pictureBoxUnitBtnPattern.Width * this.lessonButtons[i].Height / (this.pictureBoxUnitBtnPattern.Height * 2), 0));
                    }
                    else
                        this.lessonButtons[i].Size = this.pictureBoxUnitBtnPattern.Size;
                }
                else
                    this.lessonButtons[i].Size = this.pictureBoxUnitBtnPattern.Size;

                // For example, box 3 is named "pictureBoxUnitBtnPattern3".
                this.lessonButtons[i].Name = name + i.ToString().Trim();
                this.lessonButtons[i].Click += LessonClickHandler;

                // English example with 9 per row: the first left is (1024-(9*95+4))/2 = 82, each
                // next box is 99 further right, and a wrap sets top to 186+95+4 = 285. Book1 then
                // shifts right by 99 to clear the tall first box, so the second row starts at 181.
                // Every wrap uses that same second-row top.
                switch (SweetLibrary.learningLanguage)
                {
                    case LearningLanguage.english:
                        int elementInRow = 6;
                        if (SweetLibrary.BookNo == 1 && SweetLibrary.selectedBook == SweetLibrary.BookTypes.Book1)
                            elementInRow = 9;
                        if (SweetLibrary.BookNo == 1 && SweetLibrary.selectedBook == SweetLibrary.BookTypes.Book2)
                            elementInRow = 7;
                        if (i != 0)
                            left += System.Convert.ToInt32(this.pictureBoxUnitBtnPattern.Width) + 4;
                        else
                        {
                            top = pictureBoxUnitBtnPattern.Top;
                            left = (1024 -
                            (((elementInRow) * (pictureBoxUnitBtnPattern.Width)) + 4)) / 2;
                        }
                        if ((i % (elementInRow)) == 0 && i != 0)
                        {
                            top = pictureBoxUnitBtnPattern.Top + pictureBoxUnitBtnPattern.Height + 4;
                            if (SweetLibrary.BookNo == 1 && SweetLibrary.selectedBook == SweetLibrary.BookTypes.Book1)
                                left = (1024 -
                                (((elementInRow) * (pictureBoxUnitBtnPattern.Width)) + 4)) / 2 + pictureBoxUnitBtnPattern.Width + 4;
                            else
                                left = (1024 -
                                (((elementInRow) * (pictureBoxUnitBtnPattern.Width)) + 4)) / 2;
                        }
                        break;
                    // Persian fills columns of 10: the top steps down by 44 per box, and at index
                    // 10, 20 and so on it returns to lessonBtnPattern.Top (100) with the left
                    // moved 156 to the right.
                    case LearningLanguage.persian:
                        if (i % 10 == 0 && i != 0)
                        {
                            top = lessonBtnPattern.Top;
                            left += lessonBtnPattern.Width + 8;
                        }
                        else
                        {
                            top += lessonBtnPattern.Height + 4;
                        }
                        break;
                }
                this.lessonButtons[i].Left = left;
                this.lessonButtons[i].Top = top;
            }
        }


        /// <summary>
        /// Re-lays the boxes as the English grid for every language, centered on the primary
        /// screen's working-area width and using the boxes' current scaled sizes. Example for Book1
        /// with width 1920 and widths 97 and 95: the first left is (1920-(8*95+97+4))/2 = 529. The
        /// Book1 branches read lessonButtons[1], so they need at least two boxes.
        /// </summary>
        private void ArrangeContentsButtons()
        {
            int left = this.lessonButtons[0].Left;
            int top = this.lessonButtons[0].Top;

            for (byte i = 0; i < SweetLibrary.contentButtons.Count; i++)
            {
                
                int elementInRow = 6;
                if (SweetLibrary.BookNo == 1 && SweetLibrary.selectedBook == SweetLibrary.BookTypes.Book1)
                    elementInRow = 9;
                if (SweetLibrary.BookNo == 1 && SweetLibrary.selectedBook == SweetLibrary.BookTypes.Book2)
                    elementInRow = 7;

                if (i != 0)
                    left += System.Convert.ToInt32(this.lessonButtons[0].Width) + 4;
                else
                {
                    top = this.lessonButtons[0].Top;

                    if (SweetLibrary.BookNo == 1 && SweetLibrary.selectedBook == SweetLibrary.BookTypes.Book1)
                        left = (Screen.PrimaryScreen.WorkingArea.Width - (((elementInRow - 1) * (lessonButtons[1].Width)) + lessonButtons[0].Width + 4)) / 2;
                    else
                        left = (Screen.PrimaryScreen.WorkingArea.Width - (((elementInRow) * (lessonButtons[0].Width)) + 4)) / 2;
                }

                // By the time a row wraps, box 1 has already been placed on the first row, so its
                // Top plus Height plus 4 gives the second row's top.
                if ((i % (elementInRow)) == 0 && i != 0)
                {
                    top = lessonButtons[1].Top + lessonButtons[1].Height + 4;
                    if (SweetLibrary.BookNo == 1 && SweetLibrary.selectedBook == SweetLibrary.BookTypes.Book1)
                        left = (Screen.PrimaryScreen.WorkingArea.Width - (((elementInRow - 1) * (lessonButtons[1].Width)) + lessonButtons[0].Width + 4)) / 2 + lessonButtons[0].Width + 4;
                    else
                        left = (Screen.PrimaryScreen.WorkingArea.Width - (((elementInRow) * (lessonButtons[0].Width)) + 4)) / 2;
                }
                this.lessonButtons[i].Left = left;
                this.lessonButtons[i].Top = top;
            }
        }

		private void ShowContentsButtons()
		{
			for (byte i = 0; i < lessonButtons.Count; i++)
			{
				lessonButtons[i].Visible = true;
			}
		}

		/// <summary>
		/// The readiness check always uses Index+1. English then loads Index+1 while Persian loads
		/// Index, so box 2 checks 3 and loads 3 or 2.
		/// </summary>
		protected void LessonClickHandler(System.Object sender, System.EventArgs e)
		{
			switch (SweetLibrary.learningLanguage)
			{
				case LearningLanguage.english:
                    if (SweetLibrary.IsReadyForLoadPartBasedOnDvd((byte)(((Fennoro.MyPictureBox)(sender)).Index + 1)))
                        LoadLessonParts(System.Convert.ToByte((((Fennoro.MyPictureBox)(sender)).Index + 1)));
					break;
				case LearningLanguage.persian:
					if (SweetLibrary.IsReadyForLoadPartBasedOnDvd((byte)(((Fennoro.MyPictureBox)(sender)).Index + 1)))
						LoadLessonParts((((Fennoro.MyPictureBox)(sender)).Index));
					break;
			}
		}

		protected void LessonButtonMouseEnterHandler(System.Object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Hides the description shown by the base class.
		/// </summary>
		protected void LessonButtonMouseLeaveHandler(System.Object sender, System.EventArgs e)
		{
			HideLessonDescription();
		}

		/// <summary>
		/// Only a maximized window builds missing buttons here, reading the contents first just as
		/// the constructor does.
		/// </summary>
		protected override void BeforeScaleScreen()
		{
			base.BeforeScaleScreen();
			switch (WindowState)
			{
				case FormWindowState.Minimized:
				case FormWindowState.Normal:
					break;
				case FormWindowState.Maximized:
					if (!contentButtonsCreated)
					{
                        SweetLibrary.ReadContents();
						CreateContentsButtons();
						resizeForm.SaveNormal(this);
						contentButtonsCreated = true;
					}
					break;
			}
		}

		/// <summary>
		/// Right-aligns userName with the close button's right edge, then re-centers the boxes for
		/// the new scale.
		/// </summary>
		protected override void AfterScaleScreen()
		{
			base.AfterScaleScreen();
			CenterLeftToolboxButtons();
			userName.Left = this.pictureBoxCloseBtn.Left + this.pictureBoxCloseBtn.Width - userName.Width;
			ArrangeContentsButtons();
		}

		/// <summary>
		/// Returns the first box whose bounds contain (x,y), with edges counted as inside, or -1
		/// when none does.
		/// </summary>
		private int RetUnitButtonIndex(int x, int y)
		{
			for (int i = 0; i < lessonButtons.Count; i++)
			{
				if (x <= (lessonButtons[i].Left + lessonButtons[i].Width) && x >= lessonButtons[i].Left && y <= (lessonButtons[i].Top + lessonButtons[i].Height) && y >= lessonButtons[i].Top)
				{
					return i;
				}
			}
			return -1;
		}
		
		/// <summary>
		/// Opens "lssn"+BookNo+"00.rsc" under avDataPath, for example lssn100.rsc. In each section
		/// the first line goes to the title label and later lines are appended to the body with
		/// CRLF, until the end marker (matched ignoring case) or the end of the stream. The English
		/// goals are read first, then the Farsi goals from the same stream.
		/// </summary>
		private void ReadGoals(int unitNo)
		{
			string sectionName;
			FileStream fcs = new System.IO.FileStream(SweetLibrary.avDataPath + "lssn" + SweetLibrary.BookNo.ToString() + "00.rsc", FileMode.Open,FileAccess.Read);
            SweetLibrary.ReadUnicodePrefixIfExists(fcs);
			sectionName = "{{unit" + unitNo.ToString().Trim();
			string currentLine = "";
			string newLine = "\r\n";
			// Only the body labels are cleared, so a missing section leaves the previous title
			// text in place.
			goalLabel.Text = "";
			goalFarsiLabel.Text = "";
			int count = 1;
            if (SweetLibrary.SeekSection(fcs, sectionName + "_goals_beg}}"))
			{
				while (fcs.Position != fcs.Length)
				{
                    currentLine = SweetLibrary.GetStringFromFile(fcs);
					if (currentLine.ToUpper() == (sectionName + "_goals_end}}").ToUpper())
						break;
					if (count == 1)
						goalTitleLabel.Text = currentLine;
					else
					{
						goalLabel.Text = goalLabel.Text + currentLine + newLine;
					}
					count = count + 1;
				}
			}
			count = 1;
			sectionName = "{{unit" + unitNo.ToString().Trim();
            if (SweetLibrary.SeekSection(fcs, sectionName + "_goals_farsi_beg}}"))
			{
				while (fcs.Position != fcs.Length)
				{
                    currentLine = SweetLibrary.GetStringFromFile(fcs);
					if (currentLine.ToUpper() == (sectionName + "_goals_farsi_end}}").ToUpper())
						break;
					if (count == 1)
						goalFarsiTitleLabel.Text = currentLine;
					else
					{
						goalFarsiLabel.Text = goalFarsiLabel.Text + currentLine + newLine;
					}
					count = count + 1;
				}
			}
			fcs.Close();
			// The panel is aligned with the first box's left edge before it is shown.
			goalPanel.Left = lessonButtons[0].Left;
			goalPanel.Visible = true;
		}

		/// <summary>
		/// Does nothing while the exit dialog is open, and pauses the timer while it works so ticks
		/// cannot overlap.
		/// </summary>
		private void showGoaltimer_Tick(System.Object sender, System.EventArgs e)
		{
			if (SweetLibrary.isInSureExitDialog)
				return;
			showGoaltimer.Enabled = false;
			int btnIndex = RetUnitButtonIndex(MousePosition.X, MousePosition.Y);
			bool invis = true;
			if (btnIndex != -1)
			{
				if (unitButtonNdxLast != btnIndex)
				{
					// Maps the box index to a unit. Book2 uses index+1. Otherwise the last two
					// boxes show no goals, and Book1 of BookNo 1 skips box 0 and uses the index
					// itself. Example with 12 boxes in Book1: box 5 shows unit 5, and boxes 10 and
					// 11 hide the panel.
					if (SweetLibrary.selectedBook == SweetLibrary.BookTypes.Book2)
					{
						ReadGoals(btnIndex + 1);
						invis = false;
					}
                    else if (btnIndex < SweetLibrary.contentButtons.Count - 2)
                    {
                        if (SweetLibrary.BookNo == 1 && SweetLibrary.selectedBook == SweetLibrary.BookTypes.Book1)
                        {
                            if (btnIndex != 0)
                            {
                                ReadGoals(btnIndex);
                                invis = false;
                            }
                        }
                        else
                        {
                            ReadGoals(btnIndex + 1);
                            invis = false;
                        }
                    }
				}
			}
			if (invis)
			{
				goalPanel.Visible = false;
				unitButtonNdxLast = -1;
			}
			showGoaltimer.Enabled = true;
		}
	}


	/// <summary>
	/// Plain data for a line between two text items, with two end points, the indexes of the texts
	/// it joins, and a colour.
	/// </summary>
	public class ConnectionLine
	{
		public int X1;
		public int X2;
		public int Y1;
		public int Y2;

		public int FromTextNdx;
		public int ToTextNdx;

		public enum LineColor
		{
			Black,
			Green,
			Red
		}

		public LineColor Colour;

		/// <summary>
		/// Leaves all numbers at 0 and Colour at Black, the enum's zero value.
		/// </summary>
		public ConnectionLine()
		{
		}

		/// <summary>
		/// The arguments come in x1,y1,x2,y2 order, unlike the field order, and every line built
		/// this way starts Black.
		/// </summary>
		public ConnectionLine(int x1, int y1, int x2, int y2, int from, int to)
		{
			X1 = x1;
			X2 = x2;
			Y1 = y1;
			Y2 = y2;
			FromTextNdx = from;
			ToTextNdx = to;
			Colour = LineColor.Black;
		}
	}

}
