namespace Fennoro
{
    partial class Main
    {
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Main));
            this.textBoxForFocusNoNeedMore = new System.Windows.Forms.TextBox();
            this.userName = new System.Windows.Forms.Label();
            this.userActivationTimer = new System.Windows.Forms.Timer(this.components);
            this.levelName = new System.Windows.Forms.Label();
            this.pictureBoxClassBookBtn = new System.Windows.Forms.PictureBox();
            this.pictureBoxWorkBookBtn = new System.Windows.Forms.PictureBox();
            this.pictureBoxLastLessonBtn = new System.Windows.Forms.PictureBox();
            this.pictureBoxChangeUserBtn = new System.Windows.Forms.PictureBox();
            this.pictureBoxAboutUsBtn = new System.Windows.Forms.PictureBox();
            this.pictureBoxLevelBtn = new System.Windows.Forms.PictureBox();
            this.pictureBoxConfigurationBtn = new System.Windows.Forms.PictureBox();
            this.pictureBoxHelpBtn = new System.Windows.Forms.PictureBox();
            this.effectPlayer = new AxWMPLib.AxWindowsMediaPlayer();
            this.dummybutton = new System.Windows.Forms.Button();
            this.pictureBoxMinimizeBtn = new System.Windows.Forms.PictureBox();
            this.pictureBoxCloseBtn = new System.Windows.Forms.PictureBox();
            this.timerForCloseFormAfterFlashObjectClick = new System.Windows.Forms.Timer(this.components);
            this.changeUserBtn = new MyButton();
            this.levelBtn = new MyButton();
            this.minimizeBtn = new MyButton();
            this.LastLessonBtn = new MyButton();
            this.closeBtn = new MyButton();
            this.configurationBtn = new MyButton();
            this.HelpBtn = new MyButton();
            this.aboutUsBtn = new MyButton();
            this.ClassBookBtn = new MyButton();
            this.WorkBookBtn = new MyButton();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxClassBookBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxWorkBookBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLastLessonBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxChangeUserBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxAboutUsBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLevelBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxConfigurationBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxHelpBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.effectPlayer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxMinimizeBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCloseBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.changeUserBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.levelBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.minimizeBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LastLessonBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.closeBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.configurationBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.HelpBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.aboutUsBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ClassBookBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.WorkBookBtn)).BeginInit();
            this.SuspendLayout();
            // 
            // textBoxForFocusNoNeedMore
            // 
            this.textBoxForFocusNoNeedMore.Location = new System.Drawing.Point(-3000, 517);
            this.textBoxForFocusNoNeedMore.Name = "textBoxForFocusNoNeedMore";
            this.textBoxForFocusNoNeedMore.Size = new System.Drawing.Size(10, 20);
            this.textBoxForFocusNoNeedMore.TabIndex = 0;
            this.textBoxForFocusNoNeedMore.Visible = false;
            // 
            // userName
            // 
            this.userName.BackColor = System.Drawing.Color.Transparent;
            this.userName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.userName.ForeColor = System.Drawing.Color.White;
            this.userName.Location = new System.Drawing.Point(823, 29);
            this.userName.Name = "userName";
            this.userName.Size = new System.Drawing.Size(189, 18);
            this.userName.TabIndex = 81;
            this.userName.Text = "نام کاربر";
            this.userName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // userActivationTimer
            // 
            this.userActivationTimer.Interval = 20000;
            this.userActivationTimer.Tick += new System.EventHandler(this.userActivationTimer_Tick);
            // 
            // levelName
            // 
            this.levelName.AutoSize = true;
            this.levelName.BackColor = System.Drawing.Color.Transparent;
            this.levelName.Font = new System.Drawing.Font("Eras Bold ITC", 27.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.levelName.ForeColor = System.Drawing.Color.Black;
            this.levelName.Location = new System.Drawing.Point(78, 318);
            this.levelName.Name = "levelName";
            this.levelName.Size = new System.Drawing.Size(221, 43);
            this.levelName.TabIndex = 85;
            this.levelName.Text = "Level Intro";
            // 
            // pictureBoxClassBookBtn
            // 
            this.pictureBoxClassBookBtn.Enabled = true;
            this.pictureBoxClassBookBtn.Location = new System.Drawing.Point(768, 274);
            this.pictureBoxClassBookBtn.Name = "pictureBoxClassBookBtn";
            this.pictureBoxClassBookBtn.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxClassBookBtn.Cursor = SweetLibrary.GetButtonMouseIcon();
            this.pictureBoxClassBookBtn.Size = new System.Drawing.Size(172, 79);
            this.pictureBoxClassBookBtn.TabIndex = 97;
            this.pictureBoxClassBookBtn.Click += new System.EventHandler(this.pictureBoxClassBookBtn_Click);
            // 
            // pictureBoxWorkBookBtn
            // 
            this.pictureBoxWorkBookBtn.Enabled = true;
            this.pictureBoxWorkBookBtn.Location = new System.Drawing.Point(881, 274);
            this.pictureBoxWorkBookBtn.Name = "pictureBoxWorkBookBtn";
            this.pictureBoxWorkBookBtn.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxWorkBookBtn.Cursor = SweetLibrary.GetButtonMouseIcon();
            this.pictureBoxWorkBookBtn.Size = new System.Drawing.Size(110, 110);
            this.pictureBoxWorkBookBtn.TabIndex = 98;
            this.pictureBoxWorkBookBtn.Click += new System.EventHandler(this.pictureBoxWorkBookBtn_Click);
            // 
            // pictureBoxLastLessonBtn
            // 
            this.pictureBoxLastLessonBtn.Enabled = true;
            this.pictureBoxLastLessonBtn.Location = new System.Drawing.Point(768, 387);
            this.pictureBoxLastLessonBtn.Name = "pictureBoxLastLessonBtn";
            this.pictureBoxLastLessonBtn.Size = new System.Drawing.Size(172, 106);
            this.pictureBoxLastLessonBtn.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxLastLessonBtn.Cursor = SweetLibrary.GetButtonMouseIcon();
            this.pictureBoxLastLessonBtn.TabIndex = 99;
            this.pictureBoxLastLessonBtn.Click += new System.EventHandler(this.pictureBoxLastLessonBtn_Click);
            // 
            // pictureBoxChangeUserBtn
            // 
            this.pictureBoxChangeUserBtn.Enabled = true;
            this.pictureBoxChangeUserBtn.Location = new System.Drawing.Point(919, 489);
            this.pictureBoxChangeUserBtn.Name = "pictureBoxChangeUserBtn";
            this.pictureBoxChangeUserBtn.Size = new System.Drawing.Size(56, 66);
            this.pictureBoxChangeUserBtn.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxChangeUserBtn.Cursor = SweetLibrary.GetButtonMouseIcon();
            this.pictureBoxChangeUserBtn.TabIndex = 100;
            this.pictureBoxChangeUserBtn.Click += new System.EventHandler(this.pictureBoxChangeUserBtn_Click);
            // 
            // pictureBoxAboutUsBtn
            // 
            this.pictureBoxAboutUsBtn.Enabled = true;
            this.pictureBoxAboutUsBtn.Location = new System.Drawing.Point(919, 547);
            this.pictureBoxAboutUsBtn.Name = "pictureBoxAboutUsBtn";
            this.pictureBoxAboutUsBtn.Size = new System.Drawing.Size(72, 56);
            this.pictureBoxAboutUsBtn.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxAboutUsBtn.Cursor = SweetLibrary.GetButtonMouseIcon();
            this.pictureBoxAboutUsBtn.TabIndex = 101;
            this.pictureBoxAboutUsBtn.Click += new System.EventHandler(this.pictureBoxAboutUsBtn_Click);
            // 
            // pictureBoxLevelBtn
            // 
            this.pictureBoxLevelBtn.Enabled = true;
            this.pictureBoxLevelBtn.Location = new System.Drawing.Point(843, 489);
            this.pictureBoxLevelBtn.Name = "pictureBoxLevelBtn";
            this.pictureBoxLevelBtn.Size = new System.Drawing.Size(72, 56);
            this.pictureBoxLevelBtn.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxLevelBtn.Cursor = SweetLibrary.GetButtonMouseIcon();
            this.pictureBoxLevelBtn.TabIndex = 102;
            this.pictureBoxLevelBtn.Click += new System.EventHandler(this.pictureBoxLevelBtn_Click);
            // 
            // pictureBoxConfigurationBtn
            // 
            this.pictureBoxConfigurationBtn.Enabled = true;
            this.pictureBoxConfigurationBtn.Location = new System.Drawing.Point(843, 547);
            this.pictureBoxConfigurationBtn.Name = "pictureBoxConfigurationBtn";
            this.pictureBoxConfigurationBtn.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxConfigurationBtn.Cursor = SweetLibrary.GetButtonMouseIcon();
            this.pictureBoxConfigurationBtn.Size = new System.Drawing.Size(74, 52);
            this.pictureBoxConfigurationBtn.TabIndex = 103;
            this.pictureBoxConfigurationBtn.Click += new System.EventHandler(this.pictureBoxConfigurationBtn_Click);
            // 
            // pictureBoxHelpBtn
            // 
            this.pictureBoxHelpBtn.Enabled = true;
            this.pictureBoxHelpBtn.Location = new System.Drawing.Point(768, 489);
            this.pictureBoxHelpBtn.Name = "pictureBoxHelpBtn";
            this.pictureBoxHelpBtn.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxHelpBtn.Cursor = SweetLibrary.GetButtonMouseIcon();
            this.pictureBoxHelpBtn.Size = new System.Drawing.Size(83, 125);
            this.pictureBoxHelpBtn.TabIndex = 104;
            this.pictureBoxHelpBtn.Click += new System.EventHandler(this.pictureBoxHelpBtn_Click);
            // 
            // effectPlayer
            // 
            this.effectPlayer.Enabled = true;
            this.effectPlayer.Location = new System.Drawing.Point(420, 97);
            this.effectPlayer.Name = "effectPlayer";
            this.effectPlayer.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("effectPlayer.OcxState")));
            this.effectPlayer.Size = new System.Drawing.Size(74, 54);
            this.effectPlayer.TabIndex = 49;
            this.effectPlayer.Visible = false;
            this.effectPlayer.PlayStateChange += new AxWMPLib._WMPOCXEvents_PlayStateChangeEventHandler(this.effectPlayer_PlayStateChange);
            // 
            // dummybutton
            // 
            this.dummybutton.BackColor = System.Drawing.Color.Aquamarine;
            this.dummybutton.Location = new System.Drawing.Point(1, 1);
            this.dummybutton.Name = "dummybutton";
            this.dummybutton.Size = new System.Drawing.Size(1, 1);
            this.dummybutton.TabIndex = 1;
            this.dummybutton.Text = "button1";
            this.dummybutton.UseVisualStyleBackColor = false;
            // 
            // pictureBoxMinimizeBtn
            // 
            this.pictureBoxMinimizeBtn.Enabled = true;
            this.pictureBoxMinimizeBtn.Location = new System.Drawing.Point(915, 6);
            this.pictureBoxMinimizeBtn.Name = "pictureBoxMinimizeBtn";
            this.pictureBoxMinimizeBtn.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxMinimizeBtn.Cursor = SweetLibrary.GetButtonMouseIcon();
            this.pictureBoxMinimizeBtn.Size = new System.Drawing.Size(46, 20);
            this.pictureBoxMinimizeBtn.TabIndex = 106;
            this.pictureBoxMinimizeBtn.Click += new System.EventHandler(this.pictureBoxMinimizeBtn_Click);
            // 
            // pictureBoxCloseBtn
            // 
            this.pictureBoxCloseBtn.Enabled = true;
            this.pictureBoxCloseBtn.Location = new System.Drawing.Point(964, 6);
            this.pictureBoxCloseBtn.Name = "pictureBoxCloseBtn";
            this.pictureBoxCloseBtn.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxCloseBtn.Cursor = SweetLibrary.GetButtonMouseIcon();
            this.pictureBoxCloseBtn.Size = new System.Drawing.Size(46, 20);
            this.pictureBoxCloseBtn.TabIndex = 105;
            this.pictureBoxCloseBtn.Click += new System.EventHandler(this.pictureBoxCloseBtn_Click);
            // 
            // timerForCloseFormAfterFlashObjectClick
            // 
            this.timerForCloseFormAfterFlashObjectClick.Interval = 10;
            this.timerForCloseFormAfterFlashObjectClick.Tick += new System.EventHandler(this.timerForCloseFormAfterFlashObjectClick_Tick);
            // 
            // changeUserBtn
            // 
            this.changeUserBtn.AlwaysClicked = false;
            this.changeUserBtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("changeUserBtn.BackgroundImage")));
            this.changeUserBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.changeUserBtn.ClickImageFileName = "ChangeUserBtnover.jpg";
            this.changeUserBtn.Has3StateImages = true;
            this.changeUserBtn.Index = ((byte)(0));
            this.changeUserBtn.IsImageFromAVPath = false;
            this.changeUserBtn.Location = new System.Drawing.Point(777, 637);
            this.changeUserBtn.Name = "changeUserBtn";
            this.changeUserBtn.NormalImageFileName = "ChangeUserBtnnorm.jpg";
            this.changeUserBtn.OverImageFileName = "ChangeUserBtnover.jpg";
            this.changeUserBtn.RightTooltipAlign = false;
            this.changeUserBtn.Size = new System.Drawing.Size(100, 25);
            this.changeUserBtn.TabIndex = 84;
            this.changeUserBtn.TabStop = false;
            this.changeUserBtn.Tag = "NonImageScaleBehavior";
            this.changeUserBtn.Visible = false;
            this.changeUserBtn.Click += new System.EventHandler(this.changeUserBtn_Click);
            // 
            // levelBtn
            // 
            this.levelBtn.AlwaysClicked = false;
            this.levelBtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("levelBtn.BackgroundImage")));
            this.levelBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.levelBtn.ClickImageFileName = "levelbtnover.jpg";
            this.levelBtn.Has3StateImages = true;
            this.levelBtn.Index = ((byte)(0));
            this.levelBtn.IsImageFromAVPath = false;
            this.levelBtn.Location = new System.Drawing.Point(888, 637);
            this.levelBtn.Name = "levelBtn";
            this.levelBtn.NormalImageFileName = "levelbtnnorm.jpg";
            this.levelBtn.OverImageFileName = "levelbtnover.jpg";
            this.levelBtn.RightTooltipAlign = false;
            this.levelBtn.Size = new System.Drawing.Size(100, 25);
            this.levelBtn.TabIndex = 83;
            this.levelBtn.TabStop = false;
            this.levelBtn.Tag = "NonImageScaleBehavior";
            this.levelBtn.Visible = false;
            this.levelBtn.Click += new System.EventHandler(this.levelBtn_Click);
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
            this.minimizeBtn.Location = new System.Drawing.Point(531, 9);
            this.minimizeBtn.Margin = new System.Windows.Forms.Padding(0);
            this.minimizeBtn.Name = "minimizeBtn";
            this.minimizeBtn.NormalImageFileName = "minimizeBtnNorm.jpg";
            this.minimizeBtn.OverImageFileName = "minimizeBtnOver.jpg";
            this.minimizeBtn.RightTooltipAlign = false;
            this.minimizeBtn.Size = new System.Drawing.Size(20, 18);
            this.minimizeBtn.TabIndex = 74;
            this.minimizeBtn.TabStop = false;
            this.minimizeBtn.Visible = false;
            this.minimizeBtn.Click += new System.EventHandler(this.minimizeBtn_Click);
            // 
            // LastLessonBtn
            // 
            this.LastLessonBtn.AlwaysClicked = false;
            this.LastLessonBtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("LastLessonBtn.BackgroundImage")));
            this.LastLessonBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.LastLessonBtn.ClickImageFileName = "LastLessonBtnClick.jpg";
            this.LastLessonBtn.Has3StateImages = true;
            this.LastLessonBtn.Index = ((byte)(0));
            this.LastLessonBtn.IsImageFromAVPath = false;
            this.LastLessonBtn.Location = new System.Drawing.Point(483, 536);
            this.LastLessonBtn.Name = "LastLessonBtn";
            this.LastLessonBtn.NormalImageFileName = "LastLessonBtnNorm.jpg";
            this.LastLessonBtn.OverImageFileName = "LastLessonBtnOver.jpg";
            this.LastLessonBtn.RightTooltipAlign = false;
            this.LastLessonBtn.Size = new System.Drawing.Size(44, 43);
            this.LastLessonBtn.TabIndex = 82;
            this.LastLessonBtn.TabStop = false;
            this.LastLessonBtn.Visible = false;
            this.LastLessonBtn.Click += new System.EventHandler(this.LastLessonBtn_Click);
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
            this.closeBtn.Location = new System.Drawing.Point(556, 9);
            this.closeBtn.Margin = new System.Windows.Forms.Padding(0);
            this.closeBtn.Name = "closeBtn";
            this.closeBtn.NormalImageFileName = "exitbtnNorm.jpg";
            this.closeBtn.OverImageFileName = "exitbtnOver.jpg";
            this.closeBtn.RightTooltipAlign = false;
            this.closeBtn.Size = new System.Drawing.Size(20, 18);
            this.closeBtn.TabIndex = 73;
            this.closeBtn.TabStop = false;
            this.closeBtn.Visible = false;
            this.closeBtn.Click += new System.EventHandler(this.closeBtn_Click);
            // 
            // configurationBtn
            // 
            this.configurationBtn.AlwaysClicked = false;
            this.configurationBtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("configurationBtn.BackgroundImage")));
            this.configurationBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.configurationBtn.ClickImageFileName = "Settingclick.jpg";
            this.configurationBtn.Has3StateImages = true;
            this.configurationBtn.Index = ((byte)(0));
            this.configurationBtn.IsImageFromAVPath = false;
            this.configurationBtn.Location = new System.Drawing.Point(122, 637);
            this.configurationBtn.Name = "configurationBtn";
            this.configurationBtn.NormalImageFileName = "Settingnorm.jpg";
            this.configurationBtn.OverImageFileName = "SettingOver.jpg";
            this.configurationBtn.RightTooltipAlign = false;
            this.configurationBtn.Size = new System.Drawing.Size(100, 25);
            this.configurationBtn.TabIndex = 52;
            this.configurationBtn.TabStop = false;
            this.configurationBtn.Tag = "NonImageScaleBehavior";
            this.configurationBtn.Visible = false;
            this.configurationBtn.Click += new System.EventHandler(this.configurationBtn_Click);
            // 
            // HelpBtn
            // 
            this.HelpBtn.AlwaysClicked = false;
            this.HelpBtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("HelpBtn.BackgroundImage")));
            this.HelpBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.HelpBtn.ClickImageFileName = "helpkmc.jpg";
            this.HelpBtn.Has3StateImages = true;
            this.HelpBtn.Index = ((byte)(0));
            this.HelpBtn.IsImageFromAVPath = false;
            this.HelpBtn.Location = new System.Drawing.Point(232, 637);
            this.HelpBtn.Name = "HelpBtn";
            this.HelpBtn.NormalImageFileName = "helpkn.jpg";
            this.HelpBtn.OverImageFileName = "helpkmo.jpg";
            this.HelpBtn.RightTooltipAlign = false;
            this.HelpBtn.Size = new System.Drawing.Size(100, 25);
            this.HelpBtn.TabIndex = 51;
            this.HelpBtn.TabStop = false;
            this.HelpBtn.Tag = "NonImageScaleBehavior";
            this.HelpBtn.Visible = false;
            this.HelpBtn.Click += new System.EventHandler(this.HelpBtn_Click);
            // 
            // aboutUsBtn
            // 
            this.aboutUsBtn.AlwaysClicked = false;
            this.aboutUsBtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("aboutUsBtn.BackgroundImage")));
            this.aboutUsBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.aboutUsBtn.ClickImageFileName = "introkmc.jpg";
            this.aboutUsBtn.Has3StateImages = true;
            this.aboutUsBtn.Index = ((byte)(0));
            this.aboutUsBtn.IsImageFromAVPath = false;
            this.aboutUsBtn.Location = new System.Drawing.Point(12, 637);
            this.aboutUsBtn.Name = "aboutUsBtn";
            this.aboutUsBtn.NormalImageFileName = "introkn.jpg";
            this.aboutUsBtn.OverImageFileName = "introkmo.jpg";
            this.aboutUsBtn.RightTooltipAlign = false;
            this.aboutUsBtn.Size = new System.Drawing.Size(100, 25);
            this.aboutUsBtn.TabIndex = 50;
            this.aboutUsBtn.TabStop = false;
            this.aboutUsBtn.Tag = "NonImageScaleBehavior";
            this.aboutUsBtn.Visible = false;
            this.aboutUsBtn.Click += new System.EventHandler(this.aboutUsBtn_Click);
            // 
            // ClassBookBtn
            // 
            this.ClassBookBtn.AlwaysClicked = false;
            this.ClassBookBtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ClassBookBtn.BackgroundImage")));
            this.ClassBookBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClassBookBtn.ClickImageFileName = "studentbookclick.jpg";
            this.ClassBookBtn.Has3StateImages = true;
            this.ClassBookBtn.Index = ((byte)(0));
            this.ClassBookBtn.IsImageFromAVPath = false;
            this.ClassBookBtn.Location = new System.Drawing.Point(426, 403);
            this.ClassBookBtn.Name = "ClassBookBtn";
            this.ClassBookBtn.NormalImageFileName = "studentbooknorm.jpg";
            this.ClassBookBtn.OverImageFileName = "studentbookover.jpg";
            this.ClassBookBtn.RightTooltipAlign = false;
            this.ClassBookBtn.Size = new System.Drawing.Size(157, 44);
            this.ClassBookBtn.TabIndex = 2;
            this.ClassBookBtn.TabStop = false;
            this.ClassBookBtn.Visible = false;
            this.ClassBookBtn.Click += new System.EventHandler(this.ClassBookBtn_Click);
            // 
            // WorkBookBtn
            // 
            this.WorkBookBtn.AlwaysClicked = false;
            this.WorkBookBtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("WorkBookBtn.BackgroundImage")));
            this.WorkBookBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.WorkBookBtn.ClickImageFileName = "workbookclick.jpg";
            this.WorkBookBtn.Has3StateImages = true;
            this.WorkBookBtn.Index = ((byte)(0));
            this.WorkBookBtn.IsImageFromAVPath = false;
            this.WorkBookBtn.Location = new System.Drawing.Point(270, 453);
            this.WorkBookBtn.Name = "WorkBookBtn";
            this.WorkBookBtn.NormalImageFileName = "workbooknorm.jpg";
            this.WorkBookBtn.OverImageFileName = "workbookover.jpg";
            this.WorkBookBtn.RightTooltipAlign = false;
            this.WorkBookBtn.Size = new System.Drawing.Size(157, 47);
            this.WorkBookBtn.TabIndex = 1;
            this.WorkBookBtn.TabStop = false;
            this.WorkBookBtn.Visible = false;
            this.WorkBookBtn.Click += new System.EventHandler(this.WorktBookBtn_Click);
            // 
            // Main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(1018, 706);
            this.Controls.Add(this.pictureBoxMinimizeBtn);
            this.Controls.Add(this.pictureBoxCloseBtn);
            this.Controls.Add(this.dummybutton);
            this.Controls.Add(this.pictureBoxHelpBtn);
            this.Controls.Add(this.pictureBoxConfigurationBtn);
            this.Controls.Add(this.pictureBoxLevelBtn);
            this.Controls.Add(this.pictureBoxAboutUsBtn);
            this.Controls.Add(this.pictureBoxChangeUserBtn);
            this.Controls.Add(this.pictureBoxLastLessonBtn);
            this.Controls.Add(this.pictureBoxWorkBookBtn);
            this.Controls.Add(this.pictureBoxClassBookBtn);
            this.Controls.Add(this.levelName);
            this.Controls.Add(this.changeUserBtn);
            this.Controls.Add(this.levelBtn);
            this.Controls.Add(this.minimizeBtn);
            this.Controls.Add(this.LastLessonBtn);
            this.Controls.Add(this.userName);
            this.Controls.Add(this.closeBtn);
            this.Controls.Add(this.configurationBtn);
            this.Controls.Add(this.textBoxForFocusNoNeedMore);
            this.Controls.Add(this.HelpBtn);
            this.Controls.Add(this.aboutUsBtn);
            this.Controls.Add(this.effectPlayer);
            this.Controls.Add(this.ClassBookBtn);
            this.Controls.Add(this.WorkBookBtn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "Main";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Sweet English";
            this.Activated += new System.EventHandler(this.Main_Activated);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Main_FormClosed);
            this.Load += new System.EventHandler(this.Main_Load);
            this.Shown += new System.EventHandler(this.Main_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Main_KeyDown);
            this.StyleChanged += new System.EventHandler(this.Main_StyleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxClassBookBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxWorkBookBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLastLessonBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxChangeUserBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxAboutUsBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLevelBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxConfigurationBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxHelpBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.effectPlayer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxMinimizeBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCloseBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.changeUserBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.levelBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.minimizeBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LastLessonBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.closeBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.configurationBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.HelpBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.aboutUsBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ClassBookBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.WorkBookBtn)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private MyButton WorkBookBtn;
        private MyButton ClassBookBtn;
        public AxWMPLib.AxWindowsMediaPlayer effectPlayer;
        private MyButton aboutUsBtn;
        private MyButton HelpBtn;
        private System.Windows.Forms.TextBox textBoxForFocusNoNeedMore;
        private MyButton configurationBtn;
        protected MyButton closeBtn;
        protected MyButton minimizeBtn;
        private System.Windows.Forms.Label userName;
        private MyButton LastLessonBtn;
        private MyButton levelBtn;
        private MyButton changeUserBtn;
        public System.Windows.Forms.Timer userActivationTimer;
        private System.Windows.Forms.Label levelName;
        private System.Windows.Forms.PictureBox pictureBoxClassBookBtn;
        private System.Windows.Forms.PictureBox pictureBoxWorkBookBtn;
        private System.Windows.Forms.PictureBox pictureBoxLastLessonBtn;
        private System.Windows.Forms.PictureBox pictureBoxChangeUserBtn;
        private System.Windows.Forms.PictureBox pictureBoxAboutUsBtn;
        private System.Windows.Forms.PictureBox pictureBoxLevelBtn;
        private System.Windows.Forms.PictureBox pictureBoxConfigurationBtn;
        private System.Windows.Forms.PictureBox pictureBoxHelpBtn;
        private System.Windows.Forms.Button dummybutton;
        private System.Windows.Forms.PictureBox pictureBoxMinimizeBtn;
        private System.Windows.Forms.PictureBox pictureBoxCloseBtn;
        private System.Windows.Forms.Timer timerForCloseFormAfterFlashObjectClick;
    }
}
