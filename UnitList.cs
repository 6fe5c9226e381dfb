/*
 * Shows a unit picker: a toggle picture opens or closes a white panel holding one clickable
 * picture per unit, and the panel's width grows or shrinks in 10-pixel steps. Clicking a unit
 * hides the panel, saves and replaces the current lesson assessment, and passes a unit number to
 * LoadLessonParts. The static LoadUnitPart looks up a part name in the language file through
 * SelectedPartNameForLoad and opens the learning form that matches that name. The open width of
 * the panel is kept in listPanelWidth. The constructor records it with resizeForm, and
 * BeforeScaleScreen rescales or restores it whenever the screen is rescaled.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.ComponentModel;
using Fennoro;
using System.Collections.Generic;

namespace Fennoro
{
    /// <summary>
    /// Builds on LessonDescription, whose members are used here without being declared: the window
    /// buttons, resizeForm, LoadLessonParts and HideLessonDescription.
    /// </summary>
    public class UnitList : LessonDescription
    {
        private IContainer components;
        /// <summary>
        /// Designer button that stays hidden; its Click runs the same toggle as
        /// pictureBoxUnitListBtn, and CenterLeftToolboxButtons centres it in the left toolbox.
        /// </summary>
        private MyButton unitListBtn;
        /// <summary>
        /// Hidden; the only later change to it is the size reduction for German.
        /// </summary>
        private MyButton UnitNumberPattern;
        /// <summary>
        /// Hidden label that ShowUnitList brings to the front just before listPanel, so the panel
        /// ends up above it.
        /// </summary>
        private Label LeftCover;

        protected PictureBox UnitLbl;
        /// <summary>
        /// Holds the unit pictures; its width moves between 0 (closed) and listPanelWidth (open),
        /// and its height is set by SetListPanelActualTopHeight.
        /// </summary>
        private Panel listPanel;
        /// <summary>
        /// Stays hidden; its width, height and Left act as the template for every unit picture that
        /// MakeUnitList creates.
        /// </summary>
        private PictureBox pictureBoxUnitNumberPattern;
        /// <summary>
        /// The visible toggle; listPanel is placed just below it and the level name is placed to
        /// its right.
        /// </summary>
        protected PictureBox pictureBoxUnitListBtn;
        /// <summary>
        /// True only after ShowUnitList has finished opening the panel; UnitListButtonClick reads
        /// it to choose between opening and closing.
        /// </summary>
        private bool unitListShowed;
        /// <summary>
        /// Target open width of listPanel, first taken from the template width (74);
        /// BeforeScaleScreen replaces it with a scaled or restored value.
        /// </summary>
        private int listPanelWidth;
        /// <summary>
        /// Disposes the designer container only when disposing explicitly and when it exists, then
        /// lets the base form release everything else.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The constructor later overrides many of these positions and sizes. Each
        /// SetChildIndex(..., 0) call moves a control to the front, so the last one called,
        /// userName, is drawn on top.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(UnitList));
            WindowState = FormWindowState.Maximized;
            this.LeftCover = new System.Windows.Forms.Label();
            this.UnitNumberPattern = new Fennoro.MyButton();
            this.unitListBtn = new Fennoro.MyButton();
            this.UnitLbl = new System.Windows.Forms.PictureBox();
            this.listPanel = new System.Windows.Forms.Panel();
            this.pictureBoxUnitNumberPattern = new System.Windows.Forms.PictureBox();
            this.pictureBoxUnitListBtn = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.normalBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.closeBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.minimizeBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.maximizeBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.homeBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCloseBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxMinimizeBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxHomeBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBackBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UnitNumberPattern)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.unitListBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UnitLbl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxUnitNumberPattern)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxUnitListBtn)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBoxCloseBtn
            // 
            this.pictureBoxCloseBtn.Location = new System.Drawing.Point(964, 89);
            // 
            // pictureBoxMinimizeBtn
            // 
            this.pictureBoxMinimizeBtn.Location = new System.Drawing.Point(867, 89);
            // 
            // pictureBoxHomeBtn
            // 
            this.pictureBoxHomeBtn.Location = new System.Drawing.Point(915, 89);
            // 
            // pictureBoxBackBtn
            // 
            this.pictureBoxBackBtn.Location = new System.Drawing.Point(4, 89);
            // 
            // userName
            // 
            this.userName.Location = new System.Drawing.Point(719, 89);
            // 
            // levelName
            // 
            this.levelName.AutoSize = true;
            this.levelName.Font = new System.Drawing.Font("Eras Bold ITC", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.levelName.ForeColor = System.Drawing.Color.White;
            this.levelName.Location = new System.Drawing.Point(115, 83);
            this.levelName.Size = new System.Drawing.Size(113, 23);
            // 
            // LeftCover
            // 
            this.LeftCover.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LeftCover.ForeColor = System.Drawing.SystemColors.ControlText;
            this.LeftCover.Location = new System.Drawing.Point(268, 49);
            this.LeftCover.Name = "LeftCover";
            this.LeftCover.Size = new System.Drawing.Size(81, 10);
            this.LeftCover.TabIndex = 7;
            this.LeftCover.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.LeftCover.Visible = false;
            // 
            // UnitNumberPattern
            // 
            this.UnitNumberPattern.AlwaysClicked = false;
            this.UnitNumberPattern.BackColor = System.Drawing.Color.Transparent;
            this.UnitNumberPattern.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("UnitNumberPattern.BackgroundImage")));
            this.UnitNumberPattern.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.UnitNumberPattern.ClickImageFileName = "";
            this.UnitNumberPattern.Has3StateImages = true;
            this.UnitNumberPattern.Index = ((byte)(0));
            this.UnitNumberPattern.IsImageFromAVPath = false;
            this.UnitNumberPattern.Location = new System.Drawing.Point(95, 611);
            this.UnitNumberPattern.Margin = new System.Windows.Forms.Padding(0);
            this.UnitNumberPattern.Name = "UnitNumberPattern";
            this.UnitNumberPattern.NormalImageFileName = "UnitListBtnnorm.jpg";
            this.UnitNumberPattern.OverImageFileName = "UnitListBtnover.jpg";
            this.UnitNumberPattern.RightTooltipAlign = false;
            this.UnitNumberPattern.Size = new System.Drawing.Size(116, 24);
            this.UnitNumberPattern.TabIndex = 4;
            this.UnitNumberPattern.TabStop = false;
            this.UnitNumberPattern.Visible = false;
            // 
            // unitListBtn
            // 
            this.unitListBtn.AlwaysClicked = false;
            this.unitListBtn.BackColor = System.Drawing.Color.Transparent;
            this.unitListBtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("unitListBtn.BackgroundImage")));
            this.unitListBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.unitListBtn.ClickImageFileName = "UnitListBtnclick.jpg";
            this.unitListBtn.Has3StateImages = true;
            this.unitListBtn.Index = ((byte)(0));
            this.unitListBtn.IsImageFromAVPath = false;
            this.unitListBtn.Location = new System.Drawing.Point(95, 645);
            this.unitListBtn.Name = "unitListBtn";
            this.unitListBtn.NormalImageFileName = "UnitListBtnnorm.jpg";
            this.unitListBtn.OverImageFileName = "UnitListBtnover.jpg";
            this.unitListBtn.RightTooltipAlign = false;
            this.unitListBtn.Size = new System.Drawing.Size(45, 54);
            this.unitListBtn.TabIndex = 2;
            this.unitListBtn.TabStop = false;
            this.unitListBtn.Tag = "NonImageScaleBehavior";
            this.unitListBtn.Visible = false;
            this.unitListBtn.Click += new System.EventHandler(this.unitListBtn_Click);
            // 
            // UnitLbl
            // 
            this.UnitLbl.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("UnitLbl.BackgroundImage")));
            this.UnitLbl.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.UnitLbl.Location = new System.Drawing.Point(335, 1);
            this.UnitLbl.Name = "UnitLbl";
            this.UnitLbl.Size = new System.Drawing.Size(109, 30);
            this.UnitLbl.TabIndex = 52;
            this.UnitLbl.TabStop = false;
            this.UnitLbl.Tag = "NonImageScaleBehavior";
            this.UnitLbl.Visible = false;
            // 
            // listPanel
            // 
            this.listPanel.BackColor = System.Drawing.Color.White;
            this.listPanel.Location = new System.Drawing.Point(96, 44);
            this.listPanel.Name = "listPanel";
            this.listPanel.Size = new System.Drawing.Size(116, 56);
            this.listPanel.TabIndex = 53;
            this.listPanel.Tag = "ImageScaleBehavior";
            // 
            // pictureBoxUnitNumberPattern
            // 
            this.pictureBoxUnitNumberPattern.Enabled = true;
            this.pictureBoxUnitNumberPattern.Location = new System.Drawing.Point(109, 193);
            this.pictureBoxUnitNumberPattern.Name = "pictureBoxUnitNumberPattern";
            this.pictureBoxUnitNumberPattern.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxUnitNumberPattern.Cursor = SweetLibrary.GetButtonMouseIcon();
            this.pictureBoxUnitNumberPattern.Size = new System.Drawing.Size(192, 192);
            this.pictureBoxUnitNumberPattern.TabIndex = 94;
            this.pictureBoxUnitNumberPattern.Visible = false;
            // 
            // pictureBoxUnitListBtn
            // 
            this.pictureBoxUnitListBtn.Enabled = true;
            this.pictureBoxUnitListBtn.Location = new System.Drawing.Point(164, 193);
            this.pictureBoxUnitListBtn.Name = "pictureBoxUnitListBtn";
            this.pictureBoxUnitListBtn.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxUnitListBtn.Cursor = SweetLibrary.GetButtonMouseIcon();
            this.pictureBoxUnitListBtn.Size = new System.Drawing.Size(192, 192);
            this.pictureBoxUnitListBtn.TabIndex = 95;
            this.pictureBoxUnitListBtn.Click += new System.EventHandler(this.pictureBoxUnitListBtn_Click);
            // 
            // UnitList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = new System.Drawing.Size(1018, 706);
            this.Controls.Add(this.pictureBoxUnitListBtn);
            this.Controls.Add(this.pictureBoxUnitNumberPattern);
            this.Controls.Add(this.UnitLbl);
            this.Controls.Add(this.listPanel);
            this.Controls.Add(this.UnitNumberPattern);
            this.Controls.Add(this.unitListBtn);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "UnitList";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.UnitList_MouseClick);
            this.Controls.SetChildIndex(this.levelName, 0);
            this.Controls.SetChildIndex(this.pictureBoxCloseBtn, 0);
            this.Controls.SetChildIndex(this.pictureBoxMinimizeBtn, 0);
            this.Controls.SetChildIndex(this.pictureBoxHomeBtn, 0);
            this.Controls.SetChildIndex(this.pictureBoxBackBtn, 0);
            this.Controls.SetChildIndex(this.dummybutton, 0);
            this.Controls.SetChildIndex(this.homeBtn, 0);
            this.Controls.SetChildIndex(this.unitListBtn, 0);
            this.Controls.SetChildIndex(this.closeBtn, 0);
            this.Controls.SetChildIndex(this.minimizeBtn, 0);
            this.Controls.SetChildIndex(this.UnitNumberPattern, 0);
            this.Controls.SetChildIndex(this.normalBtn, 0);
            this.Controls.SetChildIndex(this.maximizeBtn, 0);
            this.Controls.SetChildIndex(this.listPanel, 0);
            this.Controls.SetChildIndex(this.UnitLbl, 0);
            this.Controls.SetChildIndex(this.pictureBoxUnitNumberPattern, 0);
            this.Controls.SetChildIndex(this.pictureBoxUnitListBtn, 0);
            this.Controls.SetChildIndex(this.userName, 0);
            ((System.ComponentModel.ISupportInitialize)(this.normalBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.closeBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.minimizeBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.maximizeBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.homeBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCloseBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxMinimizeBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxHomeBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBackBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UnitNumberPattern)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.unitListBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UnitLbl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxUnitNumberPattern)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxUnitListBtn)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// One picture per unit, created only by MakeUnitList; the list position equals each
        /// picture's Index.
        /// </summary>
        private List<MyPictureBox> UnitNumbers = new List<MyPictureBox>();
        /// <summary>
        /// The order matters here. Resizing stays off while the controls are built and placed.
        /// SaveNormal then records the finished layout, listPanelWidth is stored, and resizing is
        /// turned back on. Finally the loading progress bar is advanced by one step.
        /// </summary>
        public UnitList()
        {
            this.AutoScaleMode = AutoScaleMode.None;
            // Turned back on only after SaveNormal and AddNonControlInfo, so no rescale runs
            // against a half-built layout.
            resizeForm.ReadyForResize = false;

            SweetLibrary.RectArea r;

            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            // Double buffering draws each frame off-screen, which matters for the repeated width
            // changes during the panel animation.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
            InitializeComponent();
            LoadUnitNoImage();

            // Stays at 2 for any language other than English or German.
            int maxUnits = 2;
            switch (SweetLibrary.learningLanguage)
            {
                case LearningLanguage.english:
                    // For English, the unit count comes from SweetLibrary.endUnit for every book
                    // type.
                    maxUnits = SweetLibrary.endUnit;
                    if (SweetLibrary.selectedBook == SweetLibrary.BookTypes.ThirdEd)
                        maxUnits = SweetLibrary.endUnit;
                    break;

                case LearningLanguage.german:
                    // For German, the count is 40, or 36 for the ThirdEd book. The pattern button
                    // is also shrunk, e.g. 116x24 becomes 93x17 (92.8 and 16.8 rounded).
                    maxUnits = 40;
                    if (SweetLibrary.selectedBook == SweetLibrary.BookTypes.ThirdEd)
                        maxUnits = 36;
                    UnitNumberPattern.Height = Convert.ToInt32(UnitNumberPattern.Height * 0.7);
                    UnitNumberPattern.Width = Convert.ToInt32(UnitNumberPattern.Width * 0.8);
                    break;
            }
            Image unitListBtnImage = SharedResources.LoadImageFromResourceFile(@"unitlist btn.gif");
            // If the image cannot be loaded, the picture box keeps whatever image it already had.
            if (unitListBtnImage != null)
            {
                pictureBoxUnitListBtn.Image = unitListBtnImage;
            }
            // Must run before MakeUnitList, because the template's Left is derived from the toggle
            // picture's Left and Width.
            SetThisFormFlashButtonSizePosition();
            // maxUnits is cast to byte, so a count above 255 would wrap around.
            MakeUnitList((byte)maxUnits);
            // Reads UnitNumbers, so it needs the pictures that MakeUnitList has just created.
            SetListPanelActualTopHeight();
            SetUnitDescriptionLabelPosition();
            resizeForm.SaveNormal(this);

            // Only the width field carries data. It is stored under the key "listPanelWidth" so
            // BeforeScaleScreen can restore the unscaled value when the window returns to Normal.
            r.left = 0;
            r.top = 0;
            r.height = 0;
            r.width = listPanelWidth;
            resizeForm.AddNonControlInfo("listPanelWidth", r);
            resizeForm.ReadyForResize = true;
            CenterLeftToolboxButtons();
            ((ProgressBar)SweetLibrary.loadingProgress.Controls["loadingProgressBar"]).PerformStep();
            ((ProgressBar)SweetLibrary.loadingProgress.Controls["loadingProgressBar"]).Refresh();
        }
        /// <summary>
        /// Fixes the toggle at 46x20 at (46, 91); MakeUnitList later resizes and moves the template
        /// picture again.
        /// </summary>
        private void SetThisFormFlashButtonSizePosition()
        {
            pictureBoxUnitListBtn.Width = 46;
            pictureBoxUnitListBtn.Height = 20;
            pictureBoxUnitListBtn.Left = 46;
            pictureBoxUnitListBtn.Top = 91;
            pictureBoxUnitNumberPattern.Width = 60;
            pictureBoxUnitNumberPattern.Height = 16;
            pictureBoxUnitNumberPattern.Left = 66;
            pictureBoxUnitNumberPattern.Top = 114;
        }
        /// <summary>
        /// Puts the back button at the left, and close, home and minimize 48 pixels apart at the
        /// right (964, 916, 868), each 46 wide with a 2-pixel gap, all at top 91.
        /// </summary>
        protected override void SetFlashButtonSizePosition()
        {
            pictureBoxBackBtn.Width = 46;
            pictureBoxBackBtn.Height = 20;
            pictureBoxBackBtn.Left = 4;
            pictureBoxBackBtn.Top = 91;

            pictureBoxCloseBtn.Width = 46;
            pictureBoxCloseBtn.Height = 20;
            pictureBoxCloseBtn.Left = 964;
            pictureBoxCloseBtn.Top = 91;

            pictureBoxHomeBtn.Width = 46;
            pictureBoxHomeBtn.Height = 20;
            pictureBoxHomeBtn.Left = 916;
            pictureBoxHomeBtn.Top = 91;

            pictureBoxMinimizeBtn.Width = 46;
            pictureBoxMinimizeBtn.Height = 20;
            pictureBoxMinimizeBtn.Left = 868;
            pictureBoxMinimizeBtn.Top = 91;
        }

        /// <summary>
        /// Example with the toggle at Left 46 and Width 46: the template Left is 46 + round(32.2) =
        /// 78, and the panel starts closed at width 0 and Left 78. Each picture is 74x20 and they
        /// are stacked in one column, so unit i sits at top 20*i. Each picture loads "unitlist
        /// N.gif" with N = i + 1, stores the zero-based i as its Index, and sends clicks to
        /// UnitClickHandler.
        /// </summary>
        private void MakeUnitList(byte maxUnits)
        {
            pictureBoxUnitNumberPattern.Width = 74;
            pictureBoxUnitNumberPattern.Height = 20;
            pictureBoxUnitNumberPattern.Left = pictureBoxUnitListBtn.Left + Convert.ToInt32(pictureBoxUnitListBtn.Width * 0.7);
            listPanelWidth = pictureBoxUnitNumberPattern.Width;
            listPanel.Width = 0;
            listPanel.Left = pictureBoxUnitNumberPattern.Left;

            int locX = 0;

            for (byte i = 0; i < maxUnits; i++)
            {
                UnitNumbers.Add(new MyPictureBox());
                listPanel.Controls.Add(UnitNumbers[i]);
                UnitNumbers[i].Name = "UnitNumber" + i.ToString().Trim();
                UnitNumbers[i].Visible = true;
                // A missing image leaves that unit's picture blank, but it can still be clicked.
                Image unitNumberImage = SharedResources.LoadImageFromResourceFile(@"unitlist " + (i + 1).ToString().Trim() + ".gif");
                if (unitNumberImage != null)
                {
                    UnitNumbers[i].Image = unitNumberImage;
                }
                UnitNumbers[i].Width = pictureBoxUnitNumberPattern.Width;
                UnitNumbers[i].Height = pictureBoxUnitNumberPattern.Height;
                UnitNumbers[i].Left = locX;
                if (i == 0)
                {
                    UnitNumbers[i].Top = 0;
                }
                else
                {
                    // Uses the first picture's height as the row stride, so all rows are spaced
                    // evenly.
                    UnitNumbers[i].Top = UnitNumbers[i - 1].Top + UnitNumbers[0].Height;
                }
                UnitNumbers[i].TabStop = false;
                UnitNumbers[i].SizeMode = PictureBoxSizeMode.StretchImage;
                UnitNumbers[i].Cursor = SweetLibrary.GetButtonMouseIcon();
                UnitNumbers[i].Index = i;
                UnitNumbers[i].Click += new EventHandler(UnitClickHandler);
            }
        }

        /// <summary>
        /// Runs after a rescale. It places the toggle 2 pixels right of the back button and
        /// restacks the unit pictures using the first picture's new height. Left positions and the
        /// panel's size are left unchanged.
        /// </summary>
        private void ArrangeFlashUnitNumbers()
        {
            pictureBoxUnitListBtn.Left = pictureBoxBackBtn.Left + pictureBoxBackBtn.Width + 2;
            for (byte i = 0; i < UnitNumbers.Count; i++)
            {
                if (i == 0)
                {
                    UnitNumbers[i].Top = 0;
                }
                else
                {
                    UnitNumbers[i].Top = UnitNumbers[i - 1].Top + UnitNumbers[0].Height;
                }
            }
        }

        /// <summary>
        /// Height is the last picture's top plus one row, e.g. 40 rows of 20 give 780 + 20 = 800.
        /// Top is the toggle's top plus 1.1 of its height, e.g. 91 + 22 = 113. An empty UnitNumbers
        /// makes the index -1 and throws.
        /// </summary>
        private void SetListPanelActualTopHeight()
        {
            listPanel.Height = UnitNumbers[UnitNumbers.Count - 1].Top + UnitNumbers[0].Height;
            listPanel.Top = Convert.ToInt32(pictureBoxUnitListBtn.Top + (pictureBoxUnitListBtn.Height * 1.1));
        }

        /// <summary>
        /// Empty override, so the base arrangement does not run here; unit stacking is done by
        /// ArrangeFlashUnitNumbers after scaling instead.
        /// </summary>
        protected override void ArrangeUnitNumbers()
        {

        }

        private void SetUnitDescriptionLabelPosition()
        {

        }

        /// <summary>
        /// The panel is brought in front of LeftCover and repainted before it starts opening.
        /// ShowLessonPanel blocks until the full width is reached, so unitListShowed only becomes
        /// true once the panel is fully open.
        /// </summary>
        protected void ShowUnitList()
        {
            LeftCover.BringToFront();
            SetListPanelActualTopHeight();
            listPanel.BringToFront();
            this.Refresh();
            ShowLessonPanel();
            unitListShowed = true;
        }

        /// <summary>
        /// Safe to call when the panel is already closed: the shrink loop does nothing at width 0.
        /// </summary>
        protected void HideUnitList()
        {
            HideLessonPanel();
            unitListShowed = false;
        }

        /// <summary>
        /// Hook that UnitClickHandler calls just before the current assessment's points are saved;
        /// it does nothing in this class.
        /// </summary>
        protected virtual void GatherAnswersStatus()
        {

        }

        /// <summary>
        /// Hook that UnitClickHandler calls right after closing the panel; it does nothing in this
        /// class.
        /// </summary>
        protected virtual void PauseBtnClick()
        {

        }

        /// <summary>
        /// After closing the panel, any existing assessment is told to gather answers and save its
        /// points, then it is replaced by a fresh one that counts its exercises. With book 1 of
        /// ThirdEd the unit number is the zero-based Index; otherwise it is Index + 1. For example,
        /// the third picture (Index 2) gives unit 2 or 3. The DVD check always uses Index + 1.
        /// </summary>
        protected void UnitClickHandler(object sender, EventArgs e)
        {
            HideUnitList();
            PauseBtnClick();
            if (LessonAssesment.lessonAsses != null)
            {
                GatherAnswersStatus();
                LessonAssesment.lessonAsses.SavePoints();
                LessonAssesment.lessonAsses = null;
                LessonAssesment.lessonAsses = new LessonAssesment();
                LessonAssesment.lessonAsses.CountTotalExercise();
            }
            byte unitNo = 255;
            if (SweetLibrary.BookNo == 1 && SweetLibrary.selectedBook == SweetLibrary.BookTypes.ThirdEd)
            {
                unitNo = Convert.ToByte(((MyPictureBox)sender).Index);
            }
            else
            {
                unitNo = Convert.ToByte(((MyPictureBox)sender).Index + 1);
            }
            // Re-clicking the unit already loaded, or failing the DVD check, loads nothing.
            if (unitNo != SweetLibrary.lastSelectedUnitNo && SweetLibrary.IsReadyForLoadPartBasedOnDvd((byte)(((MyPictureBox)sender).Index + 1)))
            {
                SweetLibrary.lastSelectedLessonNo = 1;
                switch (SweetLibrary.learningLanguage)
                {
                    // For other languages the lesson number has already been reset to 1, but no
                    // parts are loaded.
                    default:
                        return;
                    case LearningLanguage.english:
                        LoadLessonParts(Convert.ToByte(((MyPictureBox)sender).Index + 1));
                        break;
                    case LearningLanguage.german:
                        LoadLessonParts(Convert.ToByte(((MyPictureBox)sender).Index));
                        break;
                }
            }
        }

        protected void UnitMouseEnterHandler(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Hides the description that the base form shows.
        /// </summary>
        protected void UnitMouseLeaveHandler(object sender, EventArgs e)
        {
            HideLessonDescription();
        }

        /// <summary>
        /// Opens the panel when it is closed and closes it otherwise; both clickable toggles and
        /// derived forms go through this method.
        /// </summary>
        protected virtual void UnitListButtonClick()
        {
            if (!unitListShowed)
            {
                ShowUnitList();
            }
            else
            {
                HideUnitList();
            }
        }
        private void unitListBtn_Click(object sender, EventArgs e)
        {
            UnitListButtonClick();
        }

        /// <summary>
        /// Fires only for clicks on the form's own surface, not on child controls, so clicking
        /// empty background closes the panel.
        /// </summary>
        private void UnitList_MouseClick(object sender, MouseEventArgs e)
        {
            HideUnitList();
        }

        /// <summary>
        /// Builds the section key from the unit string, SweetLibrary.lessonNo and partNo. Note that
        /// it also overwrites the shared AxNestdeLevelStr. It reads the section's first line and
        /// adjusts the sub-part number, then reads ahead to choose how the part is named. Finally
        /// it seeks that part's own section and returns its first line. It returns an empty string
        /// if either section is not found.
        /// </summary>
        protected static string SelectedPartNameForLoad(bool isForLastLessonExited, byte unitNo, byte partNo, byte subPartNo)
        {
            string s = "", partName = "", prtName = "";
            FileStream lanFile = null;
            SweetLibrary.OpenLanguageFile(ref lanFile);
            SweetLibrary.AxNestdeLevelStr = "_" + SweetLibrary.lessonNo.ToString().Trim();
            if (SweetLibrary.SeekSection(lanFile, "{{unit" + SweetLibrary.RetUnitStringForRSCFile(unitNo) + SweetLibrary.AxNestdeLevelStr + "_" + partNo.ToString().Trim() + "_beg}}"))
            {
                s = SweetLibrary.GetStringFromFile(lanFile);
                // When a conversation is resumed from the last lesson exited, the sub-part number
                // is left unchanged.
                if (s.ToUpper().StartsWith("CONVERSATION") && isForLastLessonExited)
                {
                }
                else if (s.ToUpper().StartsWith("CONVERSATION") && subPartNo == 255)
                {
                    // For a conversation, 255 becomes 2 and any value above 1 is raised by one
                    // (e.g. 2 becomes 3). The new value is also copied to the shared
                    // SweetLibrary.subPartNo.
                    subPartNo = 2;
                    SweetLibrary.subPartNo = subPartNo;
                }
                else if (s.ToUpper().StartsWith("CONVERSATION") && subPartNo > 1)
                {
                    subPartNo++;
                    SweetLibrary.subPartNo = subPartNo;
                }
                // Reads two more lines; if the second is "virtuallearning" (in any case), two
                // further lines are skipped before the naming test.
                s = SweetLibrary.GetStringFromFile(lanFile);
                s = SweetLibrary.GetStringFromFile(lanFile);
                if (s.ToUpper() == "virtuallearning".ToUpper())
                {
                    s = SweetLibrary.GetStringFromFile(lanFile);
                    s = SweetLibrary.GetStringFromFile(lanFile);
                }
                // Reaching the section's end marker here means the part has lettered sub-parts;
                // sub-part 0 is treated as 1 before it is turned into a letter.
                if (s.ToUpper() == ("{{unit" + SweetLibrary.RetUnitStringForRSCFile(unitNo) + SweetLibrary.AxNestdeLevelStr + "_" + partNo.ToString().Trim() + "_end}}").ToUpper())
                {
                    if (subPartNo == 0)
                    {
                        subPartNo = 1;
                    }
                    partName = "{{unit" + SweetLibrary.RetUnitStringForRSCFile(unitNo) + SweetLibrary.AxNestdeLevelStr + "_" + partNo.ToString().Trim() + "_" + SweetLibrary.SubPartNoToAlphabet((byte)subPartNo);
                }
                else if (s.ToUpper() == "LS" && subPartNo == 0)
                {
                    partName = "{{unit" + SweetLibrary.RetUnitStringForRSCFile(unitNo) + SweetLibrary.AxNestdeLevelStr + "_" + partNo.ToString().Trim() + "_LS";
                }
                else
                {
                    if (subPartNo == 0)
                    {
                        subPartNo = 1;
                    }
                    partName = "{{unit" + SweetLibrary.RetUnitStringForRSCFile(unitNo) + SweetLibrary.AxNestdeLevelStr + "_" + partNo.ToString().Trim() + "_" + SweetLibrary.SubPartNoToAlphabet((byte)subPartNo);
                }
                if (SweetLibrary.SeekSection(lanFile, partName + "_beg}}"))
                {
                    prtName = SweetLibrary.GetStringFromFile(lanFile);
                }
            }
            // Runs whether or not either section was found, so the file is closed on every normal
            // return.
            CloseLanguageFile(lanFile);
            return prtName;
        }

        /// <summary>
        /// Sets Enabled on each non-null entry and skips null ones; a null array throws.
        /// </summary>
        public void DisableEnableButtons(MyButton[] btns, bool enableDisable)
        {
            for (int i = 0; i < btns.Length; i++)
            {
                if (btns[i] != null)
                {
                    btns[i].Enabled = enableDisable;
                }
            }
        }

        public void DisableEnableButtons(List<MyPictureBox> btns, bool enableDisable)
        {
        }

        /// <summary>
        /// Hides each non-null entry and leaves null ones alone.
        /// </summary>
        public void HideButtons(List<MyPictureBox> btns)
        {
            for (int i = 0; i < btns.Count; i++)
            {
                if (btns[i] != null)
                {
                    btns[i].Visible = false;
                }
            }
        }

        /// <summary>
        /// Shows the loading form at 10 percent, resolves the part name and starts the loading
        /// sound on the main form's effectPlayer. It then opens exactly one form chosen by the
        /// uppercased name, and finally hides the loading form at 100 percent. Any exception shows
        /// the exception text in a message and exits the application.
        /// </summary>
        public static void LoadUnitPart(byte unitNo, byte partNo, byte subPartNo, bool isForLastLessonExited = false)
        {
            try
            {
                SweetLibrary.loadingProgress.Show();
                SweetLibrary.loadingProgress.Refresh();
                ((ProgressBar)SweetLibrary.loadingProgress.Controls["loadingProgressBar"]).Value = 10;
                ((ProgressBar)SweetLibrary.loadingProgress.Controls["loadingProgressBar"]).Refresh();
                string partName = SelectedPartNameForLoad(isForLastLessonExited, unitNo, partNo, subPartNo);
                if (partName.Trim().Length == 0)
                {
                    partNo = 1;
                    // lessonNo is reset too because SelectedPartNameForLoad builds its key from
                    // SweetLibrary.lessonNo, so the retry looks up lesson 1, part 1.
                    SweetLibrary.lessonNo = 1;
                    partName = SelectedPartNameForLoad(isForLastLessonExited, unitNo, partNo, subPartNo);
                }

                ((AxWMPLib.AxWindowsMediaPlayer)SweetLibrary.mainForm.Controls["effectPlayer"]).URL = AppDomain.CurrentDomain.BaseDirectory + "\\SweetResources\\Loading.mp3";
                LearningPart activeForm = null;
                switch (partName.ToUpper())
                {
                    case "CULTURALPOINTS":
                        CulturalPoints culturalPointsForm = new CulturalPoints();
                        activeForm = culturalPointsForm;
                        culturalPointsForm.Show();
                        break;
                    case "CONVERSATION":
                        Conversation conversationForm = new Conversation();
                        activeForm = conversationForm;
                        conversationForm.Show();
                        break;
                    case "CONVERSATIONNOROLE":
                        ConversationNoRolePlay conversationNoRolePlay = new ConversationNoRolePlay();
                        activeForm = conversationNoRolePlay;
                        conversationNoRolePlay.Show();
                        break;
                    case "GRAMMARPRACTICE":
                        GrammarPractice grammarPracticeForm = new GrammarPractice();
                        grammarPracticeForm.SetLangPartName("grammar");
                        activeForm = grammarPracticeForm;
                        grammarPracticeForm.Show();
                        break;
                    case "CONVERSATIONPRACTICE":
                        ConversationPractice conversationPracticeForm = new ConversationPractice();
                        conversationPracticeForm.SetLangPartName("conversation");
                        activeForm = conversationPracticeForm;
                        conversationPracticeForm.Show();
                        break;
                    case "PRONUNCIATION":
                        Pronunciation pronunciationForm = new Pronunciation();
                        // Pronunciation, Grammar, Appendix and Reading are set up through
                        // Initialize before Show; the other forms get SetLangPartName or nothing.
                        pronunciationForm.Initialize("pronunciation", true, true, false, 95, 118, 929, 650, SweetLibrary.AnimationTypes.eyeLooksFastUD);
                        activeForm = pronunciationForm;
                        pronunciationForm.Show();
                        break;
                    case "GRAMMAR":
                        Grammar grammarForm = new Grammar();
                        switch (SweetLibrary.learningLanguage)
                        {
                            case LearningLanguage.english:
                                grammarForm.Initialize("grammar", false, false, true, 95, 120, 929, 220, SweetLibrary.AnimationTypes.eyePlusMoveArmHead);
                                break;
                            case LearningLanguage.german:
                                // German grammar uses its own numbers; for any other language the
                                // Grammar form is shown without Initialize.
                                grammarForm.Initialize("grammar", false, false, true, 95, 84, 543, 185, SweetLibrary.AnimationTypes.eyePlusMoveArmHead);
                                break;
                        }
                        activeForm = grammarForm;
                        grammarForm.Show();
                        break;
                    case "APPENDIX":
                    case "APPENDIX2":
                        Appendix appendixForm = new Appendix();
                        // Receives partName as read from the file, not a fixed name, so APPENDIX
                        // and APPENDIX2 stay distinct.
                        appendixForm.Initialize(partName, true, true, true, 95, 140, 929, 420, SweetLibrary.AnimationTypes.eyeLooksFastUD);
                        activeForm = appendixForm;
                        appendixForm.Show();
                        break;
                    case "READING":
                        Reading readingForm = new Reading();
                        readingForm.Initialize("reading", false, false, true, 95, 140, 929, 420, SweetLibrary.AnimationTypes.eyeMoveMove);
                        activeForm = readingForm;
                        readingForm.Show();
                        break;
                    case "WORDPOWER":
                        WordPower wordPower = new WordPower();
                        activeForm = wordPower;
                        wordPower.Show();
                        break;
                    case "READINGPRACTICE":
                        ReadingPractice readingPractice = new ReadingPractice();
                        activeForm = readingPractice;
                        readingPractice.Show();
                        break;
                    case "READINGPRACTICE2":
                        ReadingPracticeMultiple readingPracticeMultiple = new ReadingPracticeMultiple();
                        activeForm = readingPracticeMultiple;
                        readingPracticeMultiple.Show();
                        break;
                    case "ROLEPLAY":
                        RolePlay rolePlay = new RolePlay();
                        // Without a ready microphone the form is created but not shown, and
                        // activeForm stays null.
                        if (SweetLibrary.isMicrophoneReady)
                        {
                            activeForm = rolePlay;
                            rolePlay.Show();
                        }
                        break;
                    case "LISTENING1":
                        ListeningTable listening1Form = new ListeningTable();
                        listening1Form.SetLangPartName("listening_practice1");
                        activeForm = listening1Form;
                        listening1Form.Show();
                        break;
                    case "LISTENING2":
                        ListeningTwoAnswer listening2Form = new ListeningTwoAnswer();
                        listening2Form.SetLangPartName("listening_practice2");
                        activeForm = listening2Form;
                        listening2Form.Show();
                        break;
                    case "LISTENING3":
                        ListeningTwoAnswer listening3Form = new ListeningTwoAnswer();
                        listening3Form.SetLangPartName("listening_practice3");
                        activeForm = listening3Form;
                        listening3Form.Show();
                        break;
                    case "LISTENING4":
                        ListeningPairImage listening4Form = new ListeningPairImage();
                        listening4Form.SetLangPartName("listening_practice4");
                        activeForm = listening4Form;
                        listening4Form.Show();
                        break;
                    case "LISTENING5":
                        ListiningRadioBtnPicture listening5form = new ListiningRadioBtnPicture();
                        listening5form.SetLangPartName("listening_practice5");
                        activeForm = listening5form;
                        listening5form.Show();
                        break;
                    case "WRITING":
                        Writing writingForm = new Writing();
                        activeForm = writingForm;
                        writingForm.Show();
                        break;
                    case "ACTIVITY":
                        // ACTIVITY opens the same Writing form as WRITING.
                        Writing activityForm = new Writing();
                        activeForm = activityForm;
                        activityForm.Show();
                        break;
                    case "CONNECTIONPRACTICE":
                        ConnectionPractice connectionPracticeForm = new ConnectionPractice();
                        connectionPracticeForm.SetLangPartName("connection");
                        activeForm = connectionPracticeForm;
                        connectionPracticeForm.Show();
                        break;
                    default:
                        // Unknown names open a TempForm, which is not stored in activeForm, so the
                        // exit check below ignores it.
                        TempForm tempForm = new TempForm();
                        tempForm.Show();
                        break;
                }
                ((ProgressBar)SweetLibrary.loadingProgress.Controls["loadingProgressBar"]).Value = 100;
                ((ProgressBar)SweetLibrary.loadingProgress.Controls["loadingProgressBar"]).Refresh();
                SweetLibrary.loadingProgress.Hide();
                // Checked after the chosen form has been created and shown. If an exit was
                // requested, that form is closed and the method returns without stopping the
                // loading sound.
                if (activeForm != null && SweetLibrary.exitApplication)
                {
                    activeForm.Close();
                    return;
                }
                SweetLibrary.repeatedPlay = false;
                ((AxWMPLib.AxWindowsMediaPlayer)SweetLibrary.mainForm.Controls["effectPlayer"]).Ctlcontrols.stop();
            }
            catch (Exception ex)
            {
                // Any failure during loading shows the exception text and ends the application.
                FarsiMsg errorShow = new FarsiMsg();
                errorShow.ShowMsg("بروز مشکل", ex.ToString(), MessageBoxButtons.OK, FarsiMsg.MsgType.error);
                Application.Exit();
            }
        }

        protected void LoadUnitNoImage()
        {

        }

        /// <summary>
        /// Widens the panel 10 pixels at a time with a 1 ms delay that pumps events, clamping the
        /// last step. A width of 74 takes eight steps: 10, 20, ..., 70, then 74. Because events are
        /// pumped, other input can run in the middle of the animation.
        /// </summary>
        private void ShowLessonPanel()
        {
            while (listPanel.Width < listPanelWidth)
            {
                if (listPanel.Width + 10 > listPanelWidth)
                {
                    listPanel.Width = listPanelWidth;
                }
                else
                {
                    listPanel.Width += 10;
                }
                SweetLibrary.DelayWithDoEvents(1);
            }
        }

        /// <summary>
        /// The reverse of ShowLessonPanel: 74 goes to 64, 54, ..., 4 and then clamps to 0.
        /// </summary>
        private void HideLessonPanel()
        {
            while (listPanel.Width > 0)
            {
                if (listPanel.Width - 10 < 0)
                {
                    listPanel.Width = 0;
                }
                else
                {
                    listPanel.Width -= 10;
                }
                SweetLibrary.DelayWithDoEvents(1);
            }

        }

        /// <summary>
        /// When maximized, the current width is scaled through resizeForm.ScaleArea. When normal,
        /// the unscaled width saved by the constructor is restored. When minimized, the width is
        /// left as it is.
        /// </summary>
        protected override void BeforeScaleScreen()
        {
            base.BeforeScaleScreen();
            SweetLibrary.RectArea r;
            switch (WindowState)
            {
                case FormWindowState.Maximized:
                    r.left = 0;
                    r.top = 0;
                    r.height = 0;
                    r.width = listPanelWidth;
                    r = resizeForm.ScaleArea(r);
                    listPanelWidth = r.width;
                    break;
                case FormWindowState.Normal:
                    r = resizeForm.NonControlInfo("listPanelWidth");
                    listPanelWidth = r.width;
                    break;
                case FormWindowState.Minimized:
                    break;
            }
        }

        /// <summary>
        /// After the base rescale, the toolbox is recentred and the unit pictures are restacked.
        /// The level and user names are then placed relative to the scaled buttons.
        /// </summary>
        protected override void AfterScaleScreen()
        {
            base.AfterScaleScreen();
            CenterLeftToolboxButtons();
            ArrangeFlashUnitNumbers();
            // The scale puts these back at their designer places; the screen's Shown or
            // Activated may already have placed them.
            levelName.Top = pictureBoxUnitListBtn.Top - 2;
            // Example: back button at Left 4 and Width 46 puts the toggle at 52, so the level name
            // starts at 52 + 92 = 144, and its top is 2 pixels above the toggle.
            levelName.Left = pictureBoxUnitListBtn.Left + 2 * pictureBoxUnitListBtn.Width;
            // Puts the user name's right edge against the minimize button's left edge.
            userName.Left = pictureBoxMinimizeBtn.Left - userName.Width;
        }

        /// <summary>
        /// Also centres the hidden unitListBtn, on top of whatever buttons the base class centres.
        /// </summary>
        protected override void CenterLeftToolboxButtons()
        {
            base.CenterLeftToolboxButtons();
            CenterButtonInLeftToolbox(unitListBtn);
        }

        private void pictureBoxUnitListBtn_Click(object sender, EventArgs e)
        {
            UnitListButtonClick();
        }

        private void pictureBoxSecondaryUnitListBtn_Click(object sender, EventArgs e)
        {
            // Moves the toggle in front of the other controls before running the toggle.
            pictureBoxUnitListBtn.BringToFront();
            UnitListButtonClick();
        }
    }
}
