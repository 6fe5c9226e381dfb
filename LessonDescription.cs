/*
 * A borderless lesson-description window that shares its position, window state and main-form
 * reference through SweetLibrary. The constructor builds the controls, loads the button images,
 * adds the tooltips and takes the window state from the main form. After that, SizeChanged drives
 * SetFormSize, which rescales through ResizeForm and calls the virtual hooks that derived forms
 * override. Leaving the form goes one of two ways. Navigation clears closeOfFormClicked so the
 * main form survives. Exit leaves it set so FormClosed also closes the main form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.IO.MemoryMappedFiles;
using System.Windows.Forms;

namespace Fennoro
{
    public class LessonDescription : Form
    {
        private IContainer components;
        private TextBox dummyFocusTextBox;
        private MyButton BackBtn;
        private TextBox textBoxForFocus;
        protected MyButton normalBtn;
        protected MyButton closeBtn;
        protected MyButton minimizeBtn;
        protected MyButton maximizeBtn;
        protected Label userName;
        protected MyButton homeBtn;
        protected Label levelName;
        private System.Windows.Forms.Timer timer1;
        protected Button dummybutton;
        protected System.Windows.Forms.Timer timerForCloseFormAfterFlashObjectClick;
        protected PictureBox pictureBoxCloseBtn;
        protected PictureBox pictureBoxMinimizeBtn;
        protected PictureBox pictureBoxHomeBtn;
        protected PictureBox pictureBoxBackBtn;
        /// <summary>
        /// Default true means any close not routed through ShowMainForm, FlashShowMainForm or
        /// LoadLessonParts is treated as exiting, and FormClosed then closes the main form as well.
        /// </summary>
        protected bool firstActivate = true;
        protected bool closeOfFormClicked = true;
        protected ResizeForm resizeForm = new ResizeForm();
        /// <summary>
        /// Paths collected here are handed to SweetLibrary.DeleteTmpFiles when the form closes,
        /// whichever way it closes.
        /// </summary>
        protected List<string> tmpFileNames = new List<string>();
        /// <summary>
        /// The state last handled by SetFormSize, so SizeChanged only rescales when the state
        /// actually changes.
        /// </summary>
        private FormWindowState lastWindowState;
        private FormWindowState windowState;
        /// <summary>
        /// Set when the form opens maximized; SetFormSize then skips the hide and background-form
        /// swap once and clears the flag.
        /// </summary>
        protected bool inMaximizeAtLoadingState;

        public LessonDescription()
        {
            this.AutoScaleMode = AutoScaleMode.None;
            this.SetStyle(ControlStyles.UserPaint |
  ControlStyles.AllPaintingInWmPaint |
  ControlStyles.DoubleBuffer, true);
            tmpFileNames.Clear();
            // Keeps SizeChanged from reaching SetFormSize until the normal layout has been saved
            // by SaveNormal below.
            this.resizeForm.ReadyForResize = false;
            this.lastWindowState = this.WindowState;
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            this.InitializeComponent();
            this.Text = "Sweet English Top Edition 5.12";
            
            // When an image cannot be loaded, the picture box is left as it is rather than set to
            // null.
            System.Drawing.Image bBtnImage = SharedResources.LoadImageFromResourceFile("back BTN.gif");
            if (bBtnImage != null)
            {
                this.pictureBoxBackBtn.Image = bBtnImage;
            }
            bBtnImage = SharedResources.LoadImageFromResourceFile("exit BTN.gif");
            if (bBtnImage != null)
            {
                this.pictureBoxCloseBtn.Image = bBtnImage;
            }
            bBtnImage = SharedResources.LoadImageFromResourceFile("home BTN.gif");
            if (bBtnImage != null)
            {
                this.pictureBoxHomeBtn.Image = bBtnImage;
            }
            bBtnImage = SharedResources.LoadImageFromResourceFile("mini BTN.gif");
            if (bBtnImage != null)
            {
                this.pictureBoxMinimizeBtn.Image = bBtnImage;
            }
            SetFlashButtonSizePosition();
            dummyFocusTextBox.Focus();
            this.resizeForm.SaveNormal(this);
            this.resizeForm.ReadyForResize = true;
            // Moves the focus-holding box off the left edge so it can take focus without being
            // seen.
            textBoxForFocus.Left = -40;
            this.normalBtn.Tooltp.Text = "Restore Down";
            // Each tooltip is added to the form's own controls so it can be drawn over the other
            // controls.
            this.Controls.Add(this.normalBtn.Tooltp);
            this.minimizeBtn.Tooltp.Text = "Minimize";
            this.Controls.Add(this.minimizeBtn.Tooltp);
            this.maximizeBtn.Tooltp.Text = "Maximize";
            this.Controls.Add(this.maximizeBtn.Tooltp);
            this.BackBtn.Tooltp.Text = "بازگشت";
            this.Controls.Add(this.BackBtn.Tooltp);
            this.homeBtn.Tooltp.Text = "صفحه اصلی";
            this.Controls.Add(this.homeBtn.Tooltp);
            this.closeBtn.Tooltp.Text = "خروج";
            this.Controls.Add(this.closeBtn.Tooltp);

            // The main form's state is copied only when control has just come from it; clearing
            // the flag makes later forms reuse the stored FormsWindowState.
            if (SweetLibrary.TransferControlFromMain)
                SweetLibrary.FormsWindowState = SweetLibrary.mainForm.WindowState;
            SweetLibrary.TransferControlFromMain = false;
            if (SweetLibrary.FormsWindowState == FormWindowState.Maximized)
            {
                inMaximizeAtLoadingState = true;
                this.WindowState = FormWindowState.Maximized;
            }
            else
                this.WindowState = FormWindowState.Normal;
            this.userName.Text = SweetLibrary.UserName;
            this.levelName.Text = SweetLibrary.RetLevelStr();
        }

        /// <summary>
        /// The state the form was given, unless the window manager reports it minimized or
        /// maximized: once the form is shown, Mono asks the window manager, and one that fills the
        /// screen without maximizing reports Normal.
        /// </summary>
        public new FormWindowState WindowState
        {
            get { return base.WindowState == FormWindowState.Normal ? windowState : base.WindowState; }
            set { windowState = value; base.WindowState = value; }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LessonDescription));
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.dummyFocusTextBox = new System.Windows.Forms.TextBox();
            this.textBoxForFocus = new System.Windows.Forms.TextBox();
            this.userName = new System.Windows.Forms.Label();
            this.levelName = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.pictureBoxCloseBtn = new System.Windows.Forms.PictureBox();
            this.pictureBoxMinimizeBtn = new System.Windows.Forms.PictureBox();
            this.pictureBoxHomeBtn = new System.Windows.Forms.PictureBox();
            this.pictureBoxBackBtn = new System.Windows.Forms.PictureBox();
            this.timerForCloseFormAfterFlashObjectClick = new System.Windows.Forms.Timer(this.components);
            this.dummybutton = new System.Windows.Forms.Button();
            this.homeBtn = new Fennoro.MyButton();
            this.maximizeBtn = new Fennoro.MyButton();
            this.normalBtn = new Fennoro.MyButton();
            this.minimizeBtn = new Fennoro.MyButton();
            this.closeBtn = new Fennoro.MyButton();
            this.BackBtn = new Fennoro.MyButton();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCloseBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxMinimizeBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxHomeBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBackBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.homeBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.maximizeBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.normalBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.minimizeBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.closeBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BackBtn)).BeginInit();
            this.SuspendLayout();
            // 
            // dummyFocusTextBox
            // 
            this.dummyFocusTextBox.AcceptsReturn = true;
            this.dummyFocusTextBox.Location = new System.Drawing.Point(32741, 87);
            this.dummyFocusTextBox.Name = "dummyFocusTextBox";
            this.dummyFocusTextBox.Size = new System.Drawing.Size(100, 20);
            this.dummyFocusTextBox.TabIndex = 8;
            // 
            // textBoxForFocus
            // 
            this.textBoxForFocus.Location = new System.Drawing.Point(9, 348);
            this.textBoxForFocus.Name = "textBoxForFocus";
            this.textBoxForFocus.Size = new System.Drawing.Size(10, 20);
            this.textBoxForFocus.TabIndex = 9;
            this.textBoxForFocus.Tag = "NoScale";
            this.textBoxForFocus.Visible = false;
            // 
            // userName
            // 
            this.userName.BackColor = System.Drawing.Color.Transparent;
            this.userName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.userName.ForeColor = System.Drawing.Color.White;
            this.userName.Location = new System.Drawing.Point(867, 28);
            this.userName.Name = "userName";
            this.userName.Size = new System.Drawing.Size(142, 20);
            this.userName.TabIndex = 80;
            this.userName.Text = "label1";
            this.userName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // levelName
            // 
            this.levelName.BackColor = System.Drawing.Color.Transparent;
            this.levelName.Font = new System.Drawing.Font("Eras Bold ITC", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.levelName.ForeColor = System.Drawing.Color.Black;
            this.levelName.Location = new System.Drawing.Point(38, 131);
            this.levelName.Name = "levelName";
            this.levelName.Size = new System.Drawing.Size(128, 30);
            this.levelName.TabIndex = 82;
            this.levelName.Text = "Level Intro";
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 500;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // pictureBoxCloseBtn
            // 
            this.pictureBoxCloseBtn.Enabled = true;
            this.pictureBoxCloseBtn.Location = new System.Drawing.Point(964, 6);
            this.pictureBoxCloseBtn.Name = "pictureBoxCloseBtn";
            this.pictureBoxCloseBtn.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxCloseBtn.Cursor = SweetLibrary.GetButtonMouseIcon();
            this.pictureBoxCloseBtn.Size = new System.Drawing.Size(46, 20);
            this.pictureBoxCloseBtn.TabIndex = 83;
            this.pictureBoxCloseBtn.Click += new System.EventHandler(this.pictureBoxCloseBtn_Click);
            // 
            // pictureBoxMinimizeBtn
            // 
            this.pictureBoxMinimizeBtn.Enabled = true;
            this.pictureBoxMinimizeBtn.Location = new System.Drawing.Point(663, 60);
            this.pictureBoxMinimizeBtn.Name = "pictureBoxMinimizeBtn";
            this.pictureBoxMinimizeBtn.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxMinimizeBtn.Cursor = SweetLibrary.GetButtonMouseIcon();
            this.pictureBoxMinimizeBtn.Size = new System.Drawing.Size(192, 192);
            this.pictureBoxMinimizeBtn.TabIndex = 84;
            this.pictureBoxMinimizeBtn.Click += new System.EventHandler(this.pictureBoxMinimizeBtn_Click);
            // 
            // pictureBoxHomeBtn
            // 
            this.pictureBoxHomeBtn.Enabled = true;
            this.pictureBoxHomeBtn.Location = new System.Drawing.Point(743, 85);
            this.pictureBoxHomeBtn.Name = "pictureBoxHomeBtn";
            this.pictureBoxHomeBtn.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxHomeBtn.Cursor = SweetLibrary.GetButtonMouseIcon();
            this.pictureBoxHomeBtn.Size = new System.Drawing.Size(192, 192);
            this.pictureBoxHomeBtn.TabIndex = 85;
            this.pictureBoxHomeBtn.Click += new System.EventHandler(this.pictureBoxHomeBtn_Click);
            // 
            // pictureBoxBackBtn
            // 
            this.pictureBoxBackBtn.Enabled = true;
            this.pictureBoxBackBtn.Location = new System.Drawing.Point(584, 72);
            this.pictureBoxBackBtn.Name = "pictureBoxBackBtn";
            this.pictureBoxBackBtn.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxBackBtn.Cursor = SweetLibrary.GetButtonMouseIcon();
            this.pictureBoxBackBtn.Size = new System.Drawing.Size(192, 192);
            this.pictureBoxBackBtn.TabIndex = 86;
            this.pictureBoxBackBtn.Click += new System.EventHandler(this.pictureBoxBackBtn_Click);
            // 
            // timerForCloseFormAfterFlashObjectClick
            // 
            this.timerForCloseFormAfterFlashObjectClick.Interval = 10;
            this.timerForCloseFormAfterFlashObjectClick.Tick += new System.EventHandler(this.timerForCloseFormAfterFlashObjectClick_Tick);
            // 
            // dummybutton
            // 
            this.dummybutton.BackColor = System.Drawing.Color.Aquamarine;
            this.dummybutton.Location = new System.Drawing.Point(1, 1);
            this.dummybutton.Name = "dummybutton";
            this.dummybutton.Size = new System.Drawing.Size(1, 1);
            this.dummybutton.TabIndex = 87;
            this.dummybutton.Text = "button1";
            this.dummybutton.UseVisualStyleBackColor = false;
            // 
            // homeBtn
            // 
            this.homeBtn.AlwaysClicked = false;
            this.homeBtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("homeBtn.BackgroundImage")));
            this.homeBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.homeBtn.ClickImageFileName = "homeBtnClick.jpg";
            this.homeBtn.Has3StateImages = true;
            this.homeBtn.Index = ((byte)(0));
            this.homeBtn.IsImageFromAVPath = false;
            this.homeBtn.Location = new System.Drawing.Point(619, 6);
            this.homeBtn.Margin = new System.Windows.Forms.Padding(0);
            this.homeBtn.Name = "homeBtn";
            this.homeBtn.NormalImageFileName = "homeBtnNorm.jpg";
            this.homeBtn.OverImageFileName = "homeBtnOver.jpg";
            this.homeBtn.RightTooltipAlign = false;
            this.homeBtn.Size = new System.Drawing.Size(20, 18);
            this.homeBtn.TabIndex = 81;
            this.homeBtn.TabStop = false;
            this.homeBtn.Visible = false;
            this.homeBtn.Click += new System.EventHandler(this.homeBtn_Click);
            // 
            // maximizeBtn
            // 
            this.maximizeBtn.AlwaysClicked = false;
            this.maximizeBtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("maximizeBtn.BackgroundImage")));
            this.maximizeBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.maximizeBtn.ClickImageFileName = "maximizeBtnClick.jpg";
            this.maximizeBtn.Has3StateImages = true;
            this.maximizeBtn.Index = ((byte)(0));
            this.maximizeBtn.IsImageFromAVPath = false;
            this.maximizeBtn.Location = new System.Drawing.Point(969, 60);
            this.maximizeBtn.Margin = new System.Windows.Forms.Padding(0);
            this.maximizeBtn.Name = "maximizeBtn";
            this.maximizeBtn.NormalImageFileName = "maximizeBtnNorm.jpg";
            this.maximizeBtn.OverImageFileName = "maximizeBtnOver.jpg";
            this.maximizeBtn.RightTooltipAlign = false;
            this.maximizeBtn.Size = new System.Drawing.Size(20, 18);
            this.maximizeBtn.TabIndex = 79;
            this.maximizeBtn.TabStop = false;
            this.maximizeBtn.Visible = false;
            this.maximizeBtn.Click += new System.EventHandler(this.maximizeBtn_Click);
            // 
            // normalBtn
            // 
            this.normalBtn.AlwaysClicked = false;
            this.normalBtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("normalBtn.BackgroundImage")));
            this.normalBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.normalBtn.ClickImageFileName = "normalBtnClick.jpg";
            this.normalBtn.Has3StateImages = true;
            this.normalBtn.Index = ((byte)(0));
            this.normalBtn.IsImageFromAVPath = false;
            this.normalBtn.Location = new System.Drawing.Point(993, 60);
            this.normalBtn.Margin = new System.Windows.Forms.Padding(0);
            this.normalBtn.Name = "normalBtn";
            this.normalBtn.NormalImageFileName = "normalBtnNorm.jpg";
            this.normalBtn.OverImageFileName = "normalBtnOver.jpg";
            this.normalBtn.RightTooltipAlign = false;
            this.normalBtn.Size = new System.Drawing.Size(20, 18);
            this.normalBtn.TabIndex = 78;
            this.normalBtn.TabStop = false;
            this.normalBtn.Visible = false;
            this.normalBtn.Click += new System.EventHandler(this.normalBtn_Click);
            // 
            // minimizeBtn
            // 
            this.minimizeBtn.AlwaysClicked = false;
            this.minimizeBtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("minimizeBtn.BackgroundImage")));
            this.minimizeBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.minimizeBtn.ClickImageFileName = "minimizeBtnClick.jpg";
            this.minimizeBtn.Has3StateImages = true;
            this.minimizeBtn.Index = ((byte)(0));
            this.minimizeBtn.IsImageFromAVPath = false;
            this.minimizeBtn.Location = new System.Drawing.Point(641, 6);
            this.minimizeBtn.Margin = new System.Windows.Forms.Padding(0);
            this.minimizeBtn.Name = "minimizeBtn";
            this.minimizeBtn.NormalImageFileName = "minimizeBtnNorm.jpg";
            this.minimizeBtn.OverImageFileName = "minimizeBtnOver.jpg";
            this.minimizeBtn.RightTooltipAlign = false;
            this.minimizeBtn.Size = new System.Drawing.Size(20, 18);
            this.minimizeBtn.TabIndex = 77;
            this.minimizeBtn.TabStop = false;
            this.minimizeBtn.Visible = false;
            this.minimizeBtn.Click += new System.EventHandler(this.minimizeBtn_Click);
            // 
            // closeBtn
            // 
            this.closeBtn.AlwaysClicked = false;
            this.closeBtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("closeBtn.BackgroundImage")));
            this.closeBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.closeBtn.ClickImageFileName = "exitbtnClick.jpg";
            this.closeBtn.Has3StateImages = true;
            this.closeBtn.Index = ((byte)(0));
            this.closeBtn.IsImageFromAVPath = false;
            this.closeBtn.Location = new System.Drawing.Point(663, 6);
            this.closeBtn.Margin = new System.Windows.Forms.Padding(0);
            this.closeBtn.Name = "closeBtn";
            this.closeBtn.NormalImageFileName = "exitbtnNorm.jpg";
            this.closeBtn.OverImageFileName = "exitbtnOver.jpg";
            this.closeBtn.RightTooltipAlign = false;
            this.closeBtn.Size = new System.Drawing.Size(20, 18);
            this.closeBtn.TabIndex = 74;
            this.closeBtn.TabStop = false;
            this.closeBtn.Visible = false;
            this.closeBtn.Click += new System.EventHandler(this.closeBtn_Click);
            // 
            // BackBtn
            // 
            this.BackBtn.AlwaysClicked = false;
            this.BackBtn.BackColor = System.Drawing.Color.Transparent;
            this.BackBtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BackBtn.BackgroundImage")));
            this.BackBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BackBtn.ClickImageFileName = "BackBtnClick.jpg";
            this.BackBtn.Has3StateImages = true;
            this.BackBtn.Index = ((byte)(0));
            this.BackBtn.IsImageFromAVPath = false;
            this.BackBtn.Location = new System.Drawing.Point(43, 649);
            this.BackBtn.Name = "BackBtn";
            this.BackBtn.NormalImageFileName = "BackBtnNorm.jpg";
            this.BackBtn.OverImageFileName = "BackBtnOver.jpg";
            this.BackBtn.RightTooltipAlign = false;
            this.BackBtn.Size = new System.Drawing.Size(38, 44);
            this.BackBtn.TabIndex = 3;
            this.BackBtn.TabStop = false;
            this.BackBtn.Tag = "NonImageScaleBehavior";
            this.BackBtn.Visible = false;
            this.BackBtn.Click += new System.EventHandler(this.BackBtn_Click);
            // 
            // LessonDescription
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(1018, 706);
            this.Controls.Add(this.dummybutton);
            this.Controls.Add(this.pictureBoxBackBtn);
            this.Controls.Add(this.pictureBoxHomeBtn);
            this.Controls.Add(this.pictureBoxMinimizeBtn);
            this.Controls.Add(this.pictureBoxCloseBtn);
            this.Controls.Add(this.levelName);
            this.Controls.Add(this.homeBtn);
            this.Controls.Add(this.userName);
            this.Controls.Add(this.maximizeBtn);
            this.Controls.Add(this.normalBtn);
            this.Controls.Add(this.minimizeBtn);
            this.Controls.Add(this.closeBtn);
            this.Controls.Add(this.BackBtn);
            this.Controls.Add(this.textBoxForFocus);
            this.Controls.Add(this.dummyFocusTextBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "LessonDescription";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Sweet English";
            this.Activated += new System.EventHandler(this.LessonDescription_Activated);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.LessonDescription_FormClosed);
            this.Shown += new System.EventHandler(this.LessonDescription_Shown);
            this.LocationChanged += new System.EventHandler(this.LessonDescription_LocationChanged);
            this.SizeChanged += new System.EventHandler(this.LessonDescription_SizeChanged);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.LessonDescription_KeyDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.LessonDescription_MouseMove);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCloseBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxMinimizeBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxHomeBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBackBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.homeBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.maximizeBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.normalBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.minimizeBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.closeBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BackBtn)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        /// <summary>
        /// Aligns this form with the coordinates stored for the main form.
        /// </summary>
        protected void SetFormPositionAsMainForm()
        {
            this.Left = SweetLibrary.MainFormLeft;
            this.Top = SweetLibrary.MainFormTop;
        }

        /// <summary>
        /// Parks focus on the off-screen box; its Leave handler takes focus straight back, so no
        /// visible control shows a focus border.
        /// </summary>
        protected void DontShowFocusBorder()
        {
            textBoxForFocus.Visible = true;
            textBoxForFocus.Focus();
            textBoxForFocus.Leave +=
                  new System.EventHandler(this.textBoxForFocus_Leave);
        }

        private void textBoxForFocus_Leave(object sender, System.EventArgs e)
        {
            textBoxForFocus.Focus();
        }

        protected void HideLessonDescription()
        {
        }

        /// <summary>
        /// Shows the pressed image and pumps messages for 100 ms so it is painted before the
        /// virtual BackButtonClicked navigates away.
        /// </summary>
        private void BackBtn_Click(object sender, EventArgs e)
        {
            BackBtn.ShowAlwaysClicked();
            SweetLibrary.DelayWithDoEvents(100);
            BackButtonClicked();
        }

        protected virtual void BackButtonClicked()
        {
            ShowMainForm();
        }

        protected virtual void FlashBackButtonClicked()
        {
            FlashShowMainForm();
        }

        /// <summary>
        /// Restores the main form to the shared window state, then closes this form with
        /// closeOfFormClicked cleared so FormClosed leaves the main form open.
        /// </summary>
        private void ShowMainForm()
        {
            SweetLibrary.mainForm.Show();
            SweetLibrary.mainForm.WindowState = SweetLibrary.FormsWindowState;
            this.closeOfFormClicked = false;
            this.Close();
        }

        /// <summary>
        /// Same as ShowMainForm, but the Close is deferred to the 10 ms timer, whose tick calls
        /// CloseWithFlashObjectClicked after this click handler has returned.
        /// </summary>
        private void FlashShowMainForm()
        {
            SweetLibrary.mainForm.Show();
            SweetLibrary.mainForm.WindowState = SweetLibrary.FormsWindowState;
            this.closeOfFormClicked = false;
            timerForCloseFormAfterFlashObjectClick.Enabled = true;
        }

        private void LessonDescription_SizeChanged(object sender, EventArgs e)
        {
            // The overridden WindowState reports the last state set when the base reports Normal,
            // so only a real change from lastWindowState triggers a rescale.
            if ((this.resizeForm.ReadyForResize) && (this.WindowState != lastWindowState) &&
 (this.resizeForm.ReadyForResize))
                this.SetFormSize(this.WindowState);
            return;
        }

        private void LessonDescription_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Still true means the user exited rather than navigated, so the whole application is
            // closed through the main form.
            if (this.closeOfFormClicked)
                SweetLibrary.mainForm.Close();
            SweetLibrary.DeleteTmpFiles(tmpFileNames);
        }

        private void LessonDescription_Shown(object sender, EventArgs e)
        {
        }

        protected virtual bool IsPermittedFormSizeChange()
        {
            return true;
        }

        /// <summary>
        /// Hides this form behind SweetLibrary.backgroundForm, sized to match, while it rescales,
        /// unless it opened maximized. For example, Normal to Maximized runs BeforeScaleScreen,
        /// ScaleScreen, AfterScaleScreen, ArrangeUnitNumbers and then AfterScaleShow. Minimized to
        /// Normal skips the scaling, because the layout was kept, but still runs ArrangeUnitNumbers
        /// and AfterScaleShow.
        /// </summary>
        protected void SetFormSize(FormWindowState windowState)
        {
            if (!IsPermittedFormSizeChange())
                return;

            // Recorded before any early work so further SizeChanged events for the same state are
            // ignored.
            lastWindowState = windowState;

            if (!inMaximizeAtLoadingState)
            {
                SweetLibrary.backgroundForm.Left = SweetLibrary.MainFormLeft;
                SweetLibrary.backgroundForm.Top = SweetLibrary.MainFormTop;
                SweetLibrary.backgroundForm.Width = this.Width;
                SweetLibrary.backgroundForm.Height = this.Height;
                SweetLibrary.backgroundForm.BringToFront();
                SweetLibrary.backgroundForm.Show();
                this.Hide();
            }

            // The previous shared state is captured before it is overwritten, because the decision
            // to rescale below depends on it.
            FormWindowState previousWindowState = SweetLibrary.FormsWindowState;
            if (SweetLibrary.FormsWindowState != windowState)
            {
                SweetLibrary.FormsWindowState = windowState;
                if (inMaximizeAtLoadingState)
                    this.BringToFront();
            }

            // Going to Minimized matches no case, so nothing is rescaled.
            if (previousWindowState != FormWindowState.Minimized)
            {
                switch (SweetLibrary.FormsWindowState)
                {
                    case FormWindowState.Maximized:
                        BeforeScaleScreen();
                        this.resizeForm.ScaleScreen(this);
                        AfterScaleScreen();
                        break;
                    case FormWindowState.Normal:
                        BeforeScaleScreen();
                        this.resizeForm.NormalScreen(this);
                        AfterScaleScreen();
                        // Only the normal layout re-centres the left toolbox buttons.
                        CenterLeftToolboxButtons();
                        break;
                }
            }
            ArrangeUnitNumbers();
            if (!inMaximizeAtLoadingState)
            {
                this.BringToFront();
                this.Show();
                SweetLibrary.backgroundForm.Hide();
            }
            else
            {
                inMaximizeAtLoadingState = false;
            }

            if ((windowState == FormWindowState.Maximized) || (windowState == FormWindowState.Normal))
                this.AfterScaleShow();
        }



        public static void CloseLanguageFile(FileStream languageFile)
        {
            languageFile.Close();
        }

        /// <summary>
        /// Resets part, sub-part and lesson positions to the first lesson. It then opens
        /// LessonParts and closes this form through the timer, without closing the main form. The
        /// partial-installation check runs first so SetBegEndLesson can adjust lesson bounds before
        /// the dialog is built.
        /// </summary>
        protected virtual void LoadLessonParts(byte unitNo)
        {
            if (!SweetLibrary.FullInstallation[SweetLibrary.BookNo - 1])
                SweetLibrary.SetBegEndLesson();

            SweetLibrary.subPartNo = 0;
            SweetLibrary.partNo = 1;
            SweetLibrary.lessonNo = 1;
            SweetLibrary.lastSelectedLessonNo = 1;
            if (SweetLibrary.BookNo == 1)
            {
                // Only a derived form named Contents showing book 1 as the Sweet type shifts the
                // unit down by one, so 3 becomes 2. A unitNo of 0 there makes Convert.ToByte throw
                // OverflowException.
                if (this.GetType().Name.CompareTo("Contents") == 0)
                {
                    if (SweetLibrary.selectedBook == SweetLibrary.BookTypes.Sweet)
                        SweetLibrary.unitNo = Convert.ToByte(unitNo - 1);
                    else
                        SweetLibrary.unitNo = unitNo;
                }
                else
                    SweetLibrary.unitNo = unitNo;
            }
            else
                SweetLibrary.unitNo = unitNo;
            SweetLibrary.lastSelectedUnitNo = SweetLibrary.unitNo;
            LessonParts LessonPartsDlg = new LessonParts();
            // Pumps messages until the dialog reports it can be shown; this blocks until canShow
            // becomes true.
            while (!LessonPartsDlg.canShow)
                Application.DoEvents();
            LessonPartsDlg.Show();
            this.closeOfFormClicked = false;
            timerForCloseFormAfterFlashObjectClick.Enabled = true;
        }

        protected virtual void ArrangeUnitNumbers()
        {
        }

        protected virtual void BeforeScaleScreen()
        {
        }

        protected virtual void AfterScaleScreen()
        {
        }

        protected virtual void AfterScaleShow()
        {
        }

        private void LessonDescription_LocationChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Closes only after SureExit confirms; closeOfFormClicked stays true, so the main form
        /// closes too.
        /// </summary>
        private void closeBtn_Click(object sender, EventArgs e)
        {
            if (SweetLibrary.SureExit())
                this.Close();
        }

        /// <summary>
        /// Every activation snaps the form back to the stored main-form position and counts as user
        /// activity.
        /// </summary>
        private void LessonDescription_Activated(object sender, EventArgs e)
        {
            SweetLibrary.keyPressedOrMouseClickedByUser = true;
            this.Left = SweetLibrary.MainFormLeft;
            this.Top = SweetLibrary.MainFormTop;
        }

        private void maximizeBtn_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Maximized;
        }

        private void minimizeBtn_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }

        private void normalBtn_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Normal;
        }

        protected void CenterButtonInLeftToolbox(MyButton button)
        {
        }

        protected virtual void CenterLeftToolboxButtons()
        {
            CenterButtonInLeftToolbox(BackBtn);
        }

        private void LessonDescription_KeyDown(object sender, KeyEventArgs e)
        {
            SweetLibrary.keyPressedOrMouseClickedByUser = true;
            // KeyPreview is set, so Alt+F4 is caught here before child controls. It is marked
            // handled even when the user declines the exit.
            if (e.Alt && (e.KeyCode == Keys.F4))
            {
                if (SweetLibrary.SureExit())
                    this.Close();
                e.Handled = true;
            }
        }

        private void homeBtn_Click(object sender, EventArgs e)
        {
            homeBtn.ShowAlwaysClicked();
            SweetLibrary.DelayWithDoEvents(100);
            ShowMainForm();
        }

        private void LessonDescription_MouseMove(object sender, MouseEventArgs e)
        {
            SweetLibrary.keyPressedOrMouseClickedByUser = true;
        }

        /// <summary>
        /// A single tick 500 ms after creation hides the main form; the timer then disables itself.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if ((SweetLibrary.mainForm != null) && (SweetLibrary.mainForm.Visible))
                SweetLibrary.mainForm.Hide();
            timer1.Enabled = false;
        }

        /// <summary>
        /// Replaces the designer bounds with a row of four 46×20 boxes at the top. They sit at Left
        /// 820, 868, 916 and 964, 48 pixels apart, which leaves a 2-pixel gap between boxes.
        /// </summary>
        protected virtual void SetFlashButtonSizePosition()
        {
            this.pictureBoxBackBtn.Width = 46;
            this.pictureBoxBackBtn.Height = 20;
            this.pictureBoxBackBtn.Left = 820;
            this.pictureBoxBackBtn.Top = 6;

            this.pictureBoxCloseBtn.Width = 46;
            this.pictureBoxCloseBtn.Height = 20;
            this.pictureBoxCloseBtn.Left = 964;
            this.pictureBoxCloseBtn.Top = 6;

            this.pictureBoxHomeBtn.Width = 46;
            this.pictureBoxHomeBtn.Height = 20;
            this.pictureBoxHomeBtn.Left = 916;
            this.pictureBoxHomeBtn.Top = 6;

            this.pictureBoxMinimizeBtn.Width = 46;
            this.pictureBoxMinimizeBtn.Height = 20;
            this.pictureBoxMinimizeBtn.Left = 868;
            this.pictureBoxMinimizeBtn.Top = 6;
        }

        /// <summary>
        /// Hides at once and lets the timer close the form; closeOfFormClicked is untouched, so
        /// FormClosed also closes the main form.
        /// </summary>
        private void pictureBoxCloseBtn_Click(object sender, EventArgs e)
        {
            if (SweetLibrary.SureExit())
            {
                this.timerForCloseFormAfterFlashObjectClick.Enabled = true;
                this.Hide();
            }
        }

        private void pictureBoxSecondaryCloseBtn_Click(object sender, EventArgs e)
        {
            if (SweetLibrary.SureExit())
            {
                this.timerForCloseFormAfterFlashObjectClick.Enabled = true;
                this.Hide();
            }
        }

        private void pictureBoxHomeBtn_Click(object sender, EventArgs e)
        {
            FlashShowMainForm();
        }

        private void pictureBoxMinimizeBtn_Click(object sender, EventArgs e)
        {
            dummybutton.Focus();
            this.WindowState = FormWindowState.Minimized;
        }

        private void pictureBoxBackBtn_Click(object sender, EventArgs e)
        {
            FlashBackButtonClicked();
        }

        private void timerForCloseFormAfterFlashObjectClick_Tick(object sender, EventArgs e)
        {
            CloseWithFlashObjectClicked();
        }

        /// <summary>
        /// Disables the timer first so its 10 ms tick closes the form once, not repeatedly.
        /// </summary>
        protected virtual void CloseWithFlashObjectClicked()
        {
            timerForCloseFormAfterFlashObjectClick.Enabled = false;
            this.Close();
        }
    }
}
