/*
 * Runs a conversation lesson screen. It reads a section of the unit's language, translation and
 * time files into a LanguageTextCollection, lays out a speaker column and a text area beside
 * either a still picture or the lesson movie, and drives the media player from the selected line.
 * LoadData does the one-time setup in a fixed order: picture section, media file, name-column
 * width, text area, font, parsed text, footnote and finally the seek to the first line. Play,
 * pause, forward, rewind and text scrolling all act on the collection's CrnLangText and the shared
 * mediaPlayer, seeking to a line's begTime. Each toggle exists both as a MyButton and as a stacked
 * pair of picture boxes that swap front order on click, and a window resize re-parses the text
 * through AfterScaleScreen.
 */
namespace Fennoro
{
    using static SweetLibrary;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Resources;
    using System.Windows.Forms;
    using WMPLib;

    /// <summary>
    /// This is a lesson form that lists dialogue lines with speaker names, keeps them in sync with
    /// the media player, and offers text, translation, speed and role-play toggles.
    /// </summary>
    public class Conversation : LearningPart
    {
        /// <summary>
        /// True while the dialogue text is shown. LoadData passes it to the collection as TextShow,
        /// and both language toggles flip it and push it to langTxt.
        /// </summary>
        private bool langTxtShow = true;
        /// <summary>
        /// This is the border width in pixels of the backdrop drawn around the still picture.
        /// </summary>
        private byte pictureBoxFrameWidth = 7;
        /// <summary>
        /// Holds every parsed speaker and dialogue entry, indexed by line. Its CrnLangText is the
        /// line that play, forward and rewind start from, and its Notes object is shared with the
        /// form.
        /// </summary>
        protected LanguageTextCollection langTxt = new LanguageTextCollection();
        /// <summary>
        /// False at start, so the translation box, which the designer hides, stays hidden until a
        /// translation toggle flips this flag.
        /// </summary>
        private bool persianTxtShow;
        /// <summary>
        /// Set by LoadSectionPicture from the picture entry. True means the movie shows in
        /// mediaPlayer and pause is used instead of stop. False means the still picture and the
        /// speed button are shown.
        /// </summary>
        private bool conversationWithMovie;
        /// <summary>
        /// Text area rectangle built in LoadData from the name column, the player's left edge and
        /// the translation box's top, then handed to langTxt.
        /// </summary>
        private SweetLibrary.RectArea langTxtArea;
        /// <summary>
        /// Filled only when the picture section carries an ExtraMovie entry. extraMovieBtnOperation
        /// passes it to DescriptionMovie.
        /// </summary>
        private string extraMovieFileName = "";
        /// <summary>
        /// Chooses the playback rate that PlayBtnClick reapplies on every play: true gives 1.0 and
        /// false gives 0.7.
        /// </summary>
        private bool isPlaySpeedNormal = true;
        /// <summary>
        /// Holds the translation box's Top as it was on the first Shown event.
        /// </summary>
        private int translationTopSav;
        /// <summary>
        /// This holds the current text font size. AfterScaleScreen recomputes it from the pattern
        /// font size.
        /// </summary>
        private double fontSize;
        #region Designer Generated Codes
        /// <summary>
        /// Container for designer-created components, disposed in Dispose.
        /// </summary>
        private IContainer components = null;
        /// <summary>
        /// Backdrop image that LoadData enlarges by the frame width on each side, forming a border
        /// behind pictureBox1.
        /// </summary>
        private PictureBox photoBackImg;
        /// <summary>
        /// Shows the lesson's still picture, which LoadSectionPicture loads from the data path. It
        /// is hidden for movie lessons.
        /// </summary>
        private PictureBox pictureBox1;
        /// <summary>
        /// Hidden template that defines the dialogue text. Its font is the base for the fonts in
        /// LoadData and AfterScaleScreen, its top and height bound the text area, and its back
        /// color becomes the play highlight.
        /// </summary>
        private Label langTxtPattern;
        /// <summary>
        /// Hidden template for speaker names. Its Left positions each character name, and
        /// SetCharacterNameWidth resets its Width to fit the longest name.
        /// </summary>
        private Label characterNamePattern;
        protected MyButton langTxtOnOffBtn;
        protected MyButton persianTxtOnOffBtn;
        protected MyButton rolePlayBtn;
        /// <summary>
        /// Right-to-left box that langTxt receives as TranslationText. Its Top also sets the lower
        /// bound of the text area.
        /// </summary>
        protected Label translationText;
        protected MyButton extraMovieBtn;
        protected MyButton playSpeedOnOffBtn;
        protected PictureBox pictureBoxRolePlayBtn;
        protected PictureBox pictureBoxLangTxtOnOffBtn;
        protected PictureBox pictureBoxSecondaryLangTxtOnOffBtn;
        protected PictureBox pictureBoxPersianTxtOnOffBtn;
        protected PictureBox pictureBoxSecondaryPersianTxtOnOffBtn;
        protected PictureBox pictureBoxExtraMovieBtn;
        protected PictureBox pictureBoxExtraMovieClickedBtn;
        #endregion

        #region Dispose and Initialize
        /// <summary>
        /// Disposes the designer components before the base form releases its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-built layout. It creates the controls, wraps their setup in BeginInit/EndInit
        /// and SuspendLayout/ResumeLayout, and wires the click, Activated, FormClosed and Shown
        /// handlers used below.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Conversation));
            this.photoBackImg = new PictureBox();
            this.pictureBox1 = new PictureBox();
            this.langTxtOnOffBtn = new MyButton();
            this.persianTxtOnOffBtn = new MyButton();
            this.langTxtPattern = new Label();
            this.characterNamePattern = new Label();
            this.rolePlayBtn = new MyButton();
            this.translationText = new Label();
            this.extraMovieBtn = new MyButton();
            this.playSpeedOnOffBtn = new MyButton();
            this.pictureBoxPersianTxtOnOffBtn = new PictureBox();
            this.pictureBoxSecondaryPersianTxtOnOffBtn = new PictureBox();
            this.pictureBoxLangTxtOnOffBtn = new PictureBox();
            this.pictureBoxSecondaryLangTxtOnOffBtn = new PictureBox();
            this.pictureBoxRolePlayBtn = new PictureBox();
            this.pictureBoxExtraMovieBtn = new PictureBox();
            this.pictureBoxExtraMovieClickedBtn = new PictureBox();
            ((ISupportInitialize)FwdBtn).BeginInit();
            ((ISupportInitialize)RwdBtn).BeginInit();
            ((ISupportInitialize)PlayBtn).BeginInit();
            ((ISupportInitialize)PauseBtn).BeginInit();
            ((ISupportInitialize)LessonBtn).BeginInit();
            ((ISupportInitialize)PracticeBtnPattern).BeginInit();
            ((ISupportInitialize)RecBtn).BeginInit();
            ((ISupportInitialize)partBtnPattern).BeginInit();
            ((ISupportInitialize)playerToolbox).BeginInit();
            ((ISupportInitialize)addNoteBtn).BeginInit();
            ((ISupportInitialize)VirtualLearningMovieBtn).BeginInit();
            ((ISupportInitialize)progressBtn).BeginInit();
            ((ISupportInitialize)mediaPlayer).BeginInit();
            ((ISupportInitialize)footnoteBtn).BeginInit();
            ((ISupportInitialize)pictureBoxRwdBtn).BeginInit();
            ((ISupportInitialize)pictureBoxPlayBtn).BeginInit();
            ((ISupportInitialize)pictureBoxPauseBtn).BeginInit();
            ((ISupportInitialize)pictureBoxFwdBtn).BeginInit();
            ((ISupportInitialize)pictureBoxDictionaryBtn).BeginInit();
            ((ISupportInitialize)pictureBoxVirtualLearningMovieBtn).BeginInit();
            ((ISupportInitialize)pictureBoxAddNoteBtn).BeginInit();
            ((ISupportInitialize)pictureBoxProgressBtn).BeginInit();
            ((ISupportInitialize)pictureBoxHelpBtn).BeginInit();
            ((ISupportInitialize)pictureBoxWorkBookBtn).BeginInit();
            ((ISupportInitialize)pictureBoxDictionaryClickedBtn).BeginInit();
            ((ISupportInitialize)pictureBoxAddNoteClickedBtn).BeginInit();
            ((ISupportInitialize)pictureBoxFootnoteBtn).BeginInit();
            ((ISupportInitialize)pictureBoxFootnoteClickedBtn).BeginInit();
            ((ISupportInitialize)pictureBoxVirtualLearningMovieClickedBtn).BeginInit();
            ((ISupportInitialize)pictureBoxProgressClickedBtn).BeginInit();
            ((ISupportInitialize)pictureBoxHelpClickedBtn).BeginInit();
            ((ISupportInitialize)pictureBoxPracticeBtnPattern).BeginInit();
            ((ISupportInitialize)pictureBoxLessonBtn).BeginInit();
            ((ISupportInitialize)myPictureBoxPlayBtn).BeginInit();
            ((ISupportInitialize)myPictureBoxRecBtn).BeginInit();
            ((ISupportInitialize)UnitLbl).BeginInit();
            ((ISupportInitialize)pictureBoxUnitListBtn).BeginInit();
            ((ISupportInitialize)normalBtn).BeginInit();
            ((ISupportInitialize)closeBtn).BeginInit();
            ((ISupportInitialize)minimizeBtn).BeginInit();
            ((ISupportInitialize)maximizeBtn).BeginInit();
            ((ISupportInitialize)homeBtn).BeginInit();
            ((ISupportInitialize)pictureBoxCloseBtn).BeginInit();
            ((ISupportInitialize)pictureBoxMinimizeBtn).BeginInit();
            ((ISupportInitialize)pictureBoxHomeBtn).BeginInit();
            ((ISupportInitialize)pictureBoxBackBtn).BeginInit();
            ((ISupportInitialize)this.photoBackImg).BeginInit();
            ((ISupportInitialize)this.pictureBox1).BeginInit();
            ((ISupportInitialize)this.langTxtOnOffBtn).BeginInit();
            ((ISupportInitialize)this.persianTxtOnOffBtn).BeginInit();
            ((ISupportInitialize)this.rolePlayBtn).BeginInit();
            ((ISupportInitialize)this.extraMovieBtn).BeginInit();
            ((ISupportInitialize)this.playSpeedOnOffBtn).BeginInit();
            ((ISupportInitialize)this.pictureBoxPersianTxtOnOffBtn).BeginInit();
            ((ISupportInitialize)this.pictureBoxSecondaryPersianTxtOnOffBtn).BeginInit();
            ((ISupportInitialize)this.pictureBoxLangTxtOnOffBtn).BeginInit();
            ((ISupportInitialize)this.pictureBoxSecondaryLangTxtOnOffBtn).BeginInit();
            ((ISupportInitialize)this.pictureBoxRolePlayBtn).BeginInit();
            ((ISupportInitialize)this.pictureBoxExtraMovieBtn).BeginInit();
            ((ISupportInitialize)this.pictureBoxExtraMovieClickedBtn).BeginInit();
            this.SuspendLayout();
            // 
            // mediaPlayer
            // 
            this.mediaPlayer.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("mediaPlayer.OcxState")));
            // 
            // UnitLbl
            // 
            this.UnitLbl.BackgroundImage = ((Image)(resources.GetObject("UnitLbl.BackgroundImage")));
            // 
            // photoBackImg
            // 
            this.photoBackImg.BackgroundImage = ((Image)(resources.GetObject("photoBackImg.BackgroundImage")));
            this.photoBackImg.BackgroundImageLayout = ImageLayout.Stretch;
            this.photoBackImg.Location = new Point(604, 114);
            this.photoBackImg.Name = "photoBackImg";
            this.photoBackImg.Size = new Size(289, 247);
            this.photoBackImg.TabIndex = 63;
            this.photoBackImg.TabStop = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImageLayout = ImageLayout.Stretch;
            this.pictureBox1.Location = new Point(670, 388);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(100, 50);
            this.pictureBox1.TabIndex = 64;
            this.pictureBox1.TabStop = false;
            // 
            // langTxtOnOffBtn
            // 
            this.langTxtOnOffBtn.AlwaysClicked = false;
            this.langTxtOnOffBtn.BackColor = Color.Transparent;
            this.langTxtOnOffBtn.BackgroundImage = ((Image)(resources.GetObject("langTxtOnOffBtn.BackgroundImage")));
            this.langTxtOnOffBtn.BackgroundImageLayout = ImageLayout.Stretch;
            this.langTxtOnOffBtn.ClickImageFileName = "EngTxtShwClick.jpg";
            this.langTxtOnOffBtn.Has3StateImages = true;
            this.langTxtOnOffBtn.Index = ((byte)(0));
            this.langTxtOnOffBtn.IsImageFromAVPath = false;
            this.langTxtOnOffBtn.Location = new Point(938, 438);
            this.langTxtOnOffBtn.Margin = new Padding(0);
            this.langTxtOnOffBtn.Name = "langTxtOnOffBtn";
            this.langTxtOnOffBtn.NormalImageFileName = "EngTxtShwNorm.jpg";
            this.langTxtOnOffBtn.OverImageFileName = "EngTxtShwOver.jpg";
            this.langTxtOnOffBtn.RightTooltipAlign = false;
            this.langTxtOnOffBtn.Size = new Size(60, 60);
            this.langTxtOnOffBtn.TabIndex = 67;
            this.langTxtOnOffBtn.TabStop = false;
            this.langTxtOnOffBtn.Visible = false;
            this.langTxtOnOffBtn.Click += new EventHandler(this.langTxtOnOffBtn_Click);
            // 
            // persianTxtOnOffBtn
            // 
            this.persianTxtOnOffBtn.AlwaysClicked = false;
            this.persianTxtOnOffBtn.BackColor = Color.Transparent;
            this.persianTxtOnOffBtn.BackgroundImage = ((Image)(resources.GetObject("persianTxtOnOffBtn.BackgroundImage")));
            this.persianTxtOnOffBtn.BackgroundImageLayout = ImageLayout.Stretch;
            this.persianTxtOnOffBtn.ClickImageFileName = "PersTxtShwClick.jpg";
            this.persianTxtOnOffBtn.Has3StateImages = true;
            this.persianTxtOnOffBtn.Index = ((byte)(0));
            this.persianTxtOnOffBtn.IsImageFromAVPath = false;
            this.persianTxtOnOffBtn.Location = new Point(938, 376);
            this.persianTxtOnOffBtn.Margin = new Padding(0);
            this.persianTxtOnOffBtn.Name = "persianTxtOnOffBtn";
            this.persianTxtOnOffBtn.NormalImageFileName = "PersTxtShwNorm.jpg";
            this.persianTxtOnOffBtn.OverImageFileName = "PersTxtShwOver.jpg";
            this.persianTxtOnOffBtn.RightTooltipAlign = false;
            this.persianTxtOnOffBtn.Size = new Size(60, 60);
            this.persianTxtOnOffBtn.TabIndex = 68;
            this.persianTxtOnOffBtn.TabStop = false;
            this.persianTxtOnOffBtn.Visible = false;
            this.persianTxtOnOffBtn.Click += new EventHandler(this.persianTxtOnOffBtn_Click);
            // 
            // langTxtPattern
            // 
            this.langTxtPattern.BackColor = Color.Silver;
            this.langTxtPattern.Font = new Font("Times New Roman", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.langTxtPattern.ForeColor = Color.Blue;
            this.langTxtPattern.Location = new Point(170, 118);
            this.langTxtPattern.Name = "langTxtPattern";
            this.langTxtPattern.Size = new Size(100, 28);
            this.langTxtPattern.TabIndex = 69;
            this.langTxtPattern.Text = "langTxt";
            this.langTxtPattern.Visible = false;
            //
            //characterNamePattern
            //
            this.characterNamePattern.BackColor = Color.Silver;
            this.characterNamePattern.Font = new Font("Times New Roman", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.characterNamePattern.ForeColor = Color.Blue;
            this.characterNamePattern.Location = new Point(91, 123);
            this.characterNamePattern.Name = "characterNamePattern";
            this.characterNamePattern.Size = new Size(76, 19);
            this.characterNamePattern.TabIndex = 70;
            this.characterNamePattern.Text = "Character";
            this.characterNamePattern.Visible = false;
            // 
            // rolePlayBtn
            // 
            this.rolePlayBtn.AlwaysClicked = false;
            this.rolePlayBtn.BackColor = Color.Transparent;
            this.rolePlayBtn.BackgroundImage = ((Image)(resources.GetObject("rolePlayBtn.BackgroundImage")));
            this.rolePlayBtn.BackgroundImageLayout = ImageLayout.Stretch;
            this.rolePlayBtn.ClickImageFileName = "practicerolpbtn2click.jpg";
            this.rolePlayBtn.Has3StateImages = true;
            this.rolePlayBtn.Index = ((byte)(0));
            this.rolePlayBtn.IsImageFromAVPath = false;
            this.rolePlayBtn.Location = new Point(938, 118);
            this.rolePlayBtn.Margin = new Padding(0);
            this.rolePlayBtn.Name = "rolePlayBtn";
            this.rolePlayBtn.NormalImageFileName = "practicerolpbtn2norm.jpg";
            this.rolePlayBtn.OverImageFileName = "practicerolpbtn2over.jpg";
            this.rolePlayBtn.RightTooltipAlign = false;
            this.rolePlayBtn.Size = new Size(60, 60);
            this.rolePlayBtn.TabIndex = 71;
            this.rolePlayBtn.TabStop = false;
            this.rolePlayBtn.Visible = false;
            this.rolePlayBtn.Click += new EventHandler(this.rolePlayBtn_Click);
            // 
            // translationText
            // 
            this.translationText.BackColor = Color.Gainsboro;
            this.translationText.BorderStyle = BorderStyle.FixedSingle;
            this.translationText.Font = new Font("B Yekan", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(178)));
            this.translationText.ForeColor = Color.Black;
            this.translationText.Location = new Point(249, 394);
            this.translationText.Name = "translationText";
            this.translationText.RightToLeft = RightToLeft.Yes;
            this.translationText.Size = new Size(303, 130);
            this.translationText.TabIndex = 104;
            this.translationText.Text = "label1";
            this.translationText.Visible = false;
            // 
            // extraMovieBtn
            // 
            this.extraMovieBtn.AlwaysClicked = false;
            this.extraMovieBtn.BackColor = Color.Transparent;
            this.extraMovieBtn.BackgroundImage = ((Image)(resources.GetObject("extraMovieBtn.BackgroundImage")));
            this.extraMovieBtn.BackgroundImageLayout = ImageLayout.Stretch;
            this.extraMovieBtn.ClickImageFileName = "VIDEO2Click.jpg";
            this.extraMovieBtn.Has3StateImages = true;
            this.extraMovieBtn.Index = ((byte)(0));
            this.extraMovieBtn.IsImageFromAVPath = false;
            this.extraMovieBtn.Location = new Point(938, 314);
            this.extraMovieBtn.Margin = new Padding(0);
            this.extraMovieBtn.Name = "extraMovieBtn";
            this.extraMovieBtn.NormalImageFileName = "VIDEO2Norm.jpg";
            this.extraMovieBtn.OverImageFileName = "VIDEO2Over.jpg";
            this.extraMovieBtn.RightTooltipAlign = false;
            this.extraMovieBtn.Size = new Size(60, 60);
            this.extraMovieBtn.TabIndex = 105;
            this.extraMovieBtn.TabStop = false;
            this.extraMovieBtn.Visible = false;
            this.extraMovieBtn.Click += new EventHandler(this.extraMovieBtn_Click);
            // 
            // playSpeedOnOffBtn
            // 
            this.playSpeedOnOffBtn.AlwaysClicked = false;
            this.playSpeedOnOffBtn.BackColor = Color.Transparent;
            this.playSpeedOnOffBtn.BackgroundImage = ((Image)(resources.GetObject("playSpeedOnOffBtn.BackgroundImage")));
            this.playSpeedOnOffBtn.BackgroundImageLayout = ImageLayout.Stretch;
            this.playSpeedOnOffBtn.ClickImageFileName = "slow.jpg";
            this.playSpeedOnOffBtn.Has3StateImages = true;
            this.playSpeedOnOffBtn.Index = ((byte)(0));
            this.playSpeedOnOffBtn.IsImageFromAVPath = false;
            this.playSpeedOnOffBtn.Location = new Point(931, 470);
            this.playSpeedOnOffBtn.Margin = new Padding(0);
            this.playSpeedOnOffBtn.Name = "playSpeedOnOffBtn";
            this.playSpeedOnOffBtn.NormalImageFileName = "slow.jpg";
            this.playSpeedOnOffBtn.OverImageFileName = "slow.jpg";
            this.playSpeedOnOffBtn.RightTooltipAlign = false;
            this.playSpeedOnOffBtn.Size = new Size(81, 36);
            this.playSpeedOnOffBtn.TabIndex = 106;
            this.playSpeedOnOffBtn.TabStop = false;
            this.playSpeedOnOffBtn.Visible = false;
            this.playSpeedOnOffBtn.Click += new EventHandler(this.playSpeedOnOffBtn_Click);
            //
            //pictureBoxPersianTxtOnOffBtn
            //
            this.pictureBoxPersianTxtOnOffBtn.Enabled = true;
            this.pictureBoxPersianTxtOnOffBtn.Location = new Point(806, 388);
            this.pictureBoxPersianTxtOnOffBtn.Name = "pictureBoxPersianTxtOnOffBtn";
            this.pictureBoxPersianTxtOnOffBtn.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureBoxPersianTxtOnOffBtn.Cursor = SweetLibrary.GetButtonMouseIcon();
            this.pictureBoxPersianTxtOnOffBtn.Size = new Size(192, 192);
            this.pictureBoxPersianTxtOnOffBtn.TabIndex = 149;
            this.pictureBoxPersianTxtOnOffBtn.Click += new EventHandler(this.pictureBoxPersianTxtOnOffBtn_Click);
            //
            //pictureBoxSecondaryPersianTxtOnOffBtn
            //
            this.pictureBoxSecondaryPersianTxtOnOffBtn.Enabled = true;
            this.pictureBoxSecondaryPersianTxtOnOffBtn.Location = new Point(721, 367);
            this.pictureBoxSecondaryPersianTxtOnOffBtn.Name = "pictureBoxSecondaryPersianTxtOnOffBtn";
            this.pictureBoxSecondaryPersianTxtOnOffBtn.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureBoxSecondaryPersianTxtOnOffBtn.Cursor = SweetLibrary.GetButtonMouseIcon();
            this.pictureBoxSecondaryPersianTxtOnOffBtn.Size = new Size(192, 192);
            this.pictureBoxSecondaryPersianTxtOnOffBtn.TabIndex = 150;
            this.pictureBoxSecondaryPersianTxtOnOffBtn.Click += new EventHandler(this.pictureBoxSecondaryPersianTxtOnOffBtn_Click);
            //
            //pictureBoxLangTxtOnOffBtn
            //
            this.pictureBoxLangTxtOnOffBtn.Enabled = true;
            this.pictureBoxLangTxtOnOffBtn.Location = new Point(729, 367);
            this.pictureBoxLangTxtOnOffBtn.Name = "pictureBoxLangTxtOnOffBtn";
            this.pictureBoxLangTxtOnOffBtn.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureBoxLangTxtOnOffBtn.Cursor = SweetLibrary.GetButtonMouseIcon();
            this.pictureBoxLangTxtOnOffBtn.Size = new Size(192, 192);
            this.pictureBoxLangTxtOnOffBtn.TabIndex = 151;
            this.pictureBoxLangTxtOnOffBtn.Click += new EventHandler(this.pictureBoxLangTxtOnOffBtn_Click);
            //
            //pictureBoxSecondaryLangTxtOnOffBtn
            //
            this.pictureBoxSecondaryLangTxtOnOffBtn.Enabled = true;
            this.pictureBoxSecondaryLangTxtOnOffBtn.Location = new Point(670, 468);
            this.pictureBoxSecondaryLangTxtOnOffBtn.Name = "pictureBoxSecondaryLangTxtOnOffBtn";
            this.pictureBoxSecondaryLangTxtOnOffBtn.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureBoxSecondaryLangTxtOnOffBtn.Cursor = SweetLibrary.GetButtonMouseIcon();
            this.pictureBoxSecondaryLangTxtOnOffBtn.Size = new Size(192, 192);
            this.pictureBoxSecondaryLangTxtOnOffBtn.TabIndex = 152;
            this.pictureBoxSecondaryLangTxtOnOffBtn.Click += new EventHandler(this.pictureBoxSecondaryLangTxtOnOffBtn_Click);
            //
            //pictureBoxRolePlayBtn
            //
            this.pictureBoxRolePlayBtn.Enabled = true;
            this.pictureBoxRolePlayBtn.Location = new Point(931, 118);
            this.pictureBoxRolePlayBtn.Name = "pictureBoxRolePlayBtn";
            this.pictureBoxRolePlayBtn.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureBoxRolePlayBtn.Cursor = SweetLibrary.GetButtonMouseIcon();
            this.pictureBoxRolePlayBtn.Size = new Size(82, 78);
            this.pictureBoxRolePlayBtn.TabIndex = 153;
            this.pictureBoxRolePlayBtn.Click += new EventHandler(this.pictureBoxRolePlayBtn_Click);
            //
            //pictureBoxExtraMovieBtn
            //
            this.pictureBoxExtraMovieBtn.Visible = false;
            this.pictureBoxExtraMovieBtn.Enabled = true;
            this.pictureBoxExtraMovieBtn.Location = new Point(938, 308);
            this.pictureBoxExtraMovieBtn.Name = "pictureBoxExtraMovieBtn";
            this.pictureBoxExtraMovieBtn.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureBoxExtraMovieBtn.Cursor = SweetLibrary.GetButtonMouseIcon();
            this.pictureBoxExtraMovieBtn.Size = new Size(68, 65);
            this.pictureBoxExtraMovieBtn.TabIndex = 162;
            this.pictureBoxExtraMovieBtn.Click += new EventHandler(this.pictureBoxExtraMovieBtn_Click);
            //
            //pictureBoxExtraMovieClickedBtn
            //
            this.pictureBoxExtraMovieClickedBtn.Visible = false;
            this.pictureBoxExtraMovieClickedBtn.Enabled = true;
            this.pictureBoxExtraMovieClickedBtn.Location = new Point(938, 272);
            this.pictureBoxExtraMovieClickedBtn.Name = "pictureBoxExtraMovieClickedBtn";
            this.pictureBoxExtraMovieClickedBtn.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureBoxExtraMovieClickedBtn.Cursor = SweetLibrary.GetButtonMouseIcon();
            this.pictureBoxExtraMovieClickedBtn.Size = new Size(68, 65);
            this.pictureBoxExtraMovieClickedBtn.TabIndex = 163;
            this.pictureBoxExtraMovieClickedBtn.Click += new EventHandler(this.pictureBoxExtraMovieClickedBtn_Click);
            // 
            // Conversation
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1018, 706);
            this.Controls.Add(this.pictureBoxExtraMovieClickedBtn);
            this.Controls.Add(this.pictureBoxExtraMovieBtn);
            this.Controls.Add(this.pictureBoxRolePlayBtn);
            this.Controls.Add(this.pictureBoxSecondaryLangTxtOnOffBtn);
            this.Controls.Add(this.pictureBoxLangTxtOnOffBtn);
            this.Controls.Add(this.pictureBoxSecondaryPersianTxtOnOffBtn);
            this.Controls.Add(this.pictureBoxPersianTxtOnOffBtn);
            this.Controls.Add(this.playSpeedOnOffBtn);
            this.Controls.Add(this.extraMovieBtn);
            this.Controls.Add(this.translationText);
            this.Controls.Add(this.characterNamePattern);
            this.Controls.Add(this.langTxtPattern);
            this.Controls.Add(this.persianTxtOnOffBtn);
            this.Controls.Add(this.langTxtOnOffBtn);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.photoBackImg);
            this.Controls.Add(this.rolePlayBtn);
            this.Location = new Point(0, 0);
            this.Name = "Conversation";
            this.Text = "^";
            this.Activated += new EventHandler(this.Conversation_Activated);
            this.FormClosed += new FormClosedEventHandler(this.Conversation_FormClosed);
            this.Shown += new EventHandler(this.Conversation_Shown);
            this.Controls.SetChildIndex(this.pictureBoxVirtualLearningMovieClickedBtn, 0);
            this.Controls.SetChildIndex(this.pictureBoxProgressClickedBtn, 0);
            this.Controls.SetChildIndex(this.pictureBoxHelpClickedBtn, 0);
            this.Controls.SetChildIndex(this.pictureBoxPracticeBtnPattern, 0);
            this.Controls.SetChildIndex(this.pictureBoxLessonBtn, 0);
            this.Controls.SetChildIndex(this.levelName, 0);
            this.Controls.SetChildIndex(this.pictureBoxUnitListBtn, 0);
            this.Controls.SetChildIndex(this.pictureBoxDictionaryClickedBtn, 0);
            this.Controls.SetChildIndex(this.pictureBoxAddNoteClickedBtn, 0);
            this.Controls.SetChildIndex(this.pictureBoxFootnoteBtn, 0);
            this.Controls.SetChildIndex(this.pictureBoxFootnoteClickedBtn, 0);
            this.Controls.SetChildIndex(this.myPictureBoxRecBtn, 0);
            this.Controls.SetChildIndex(this.myPictureBoxPlayBtn, 0);
            this.Controls.SetChildIndex(this.pictureBoxDictionaryBtn, 0);
            this.Controls.SetChildIndex(this.pictureBoxVirtualLearningMovieBtn, 0);
            this.Controls.SetChildIndex(this.pictureBoxAddNoteBtn, 0);
            this.Controls.SetChildIndex(this.pictureBoxProgressBtn, 0);
            this.Controls.SetChildIndex(this.pictureBoxHelpBtn, 0);
            this.Controls.SetChildIndex(this.pictureBoxWorkBookBtn, 0);
            this.Controls.SetChildIndex(this.pictureBoxRwdBtn, 0);
            this.Controls.SetChildIndex(this.pictureBoxPlayBtn, 0);
            this.Controls.SetChildIndex(this.pictureBoxPauseBtn, 0);
            this.Controls.SetChildIndex(this.pictureBoxFwdBtn, 0);
            this.Controls.SetChildIndex(this.pictureBoxCloseBtn, 0);
            this.Controls.SetChildIndex(this.pictureBoxMinimizeBtn, 0);
            this.Controls.SetChildIndex(this.pictureBoxHomeBtn, 0);
            this.Controls.SetChildIndex(this.pictureBoxBackBtn, 0);
            this.Controls.SetChildIndex(this.userName, 0);
            this.Controls.SetChildIndex(this.dummybutton, 0);
            this.Controls.SetChildIndex(this.footnote, 0);
            this.Controls.SetChildIndex(this.footnoteBtn, 0);
            this.Controls.SetChildIndex(this.rolePlayBtn, 0);
            this.Controls.SetChildIndex(this.photoBackImg, 0);
            this.Controls.SetChildIndex(this.pictureBox1, 0);
            this.Controls.SetChildIndex(this.langTxtOnOffBtn, 0);
            this.Controls.SetChildIndex(this.persianTxtOnOffBtn, 0);
            this.Controls.SetChildIndex(this.langTxtPattern, 0);
            this.Controls.SetChildIndex(this.characterNamePattern, 0);
            this.Controls.SetChildIndex(this.translationText, 0);
            this.Controls.SetChildIndex(this.homeBtn, 0);
            this.Controls.SetChildIndex(this.VirtualLearningMovieBtn, 0);
            this.Controls.SetChildIndex(this.progressBtn, 0);
            this.Controls.SetChildIndex(this.playerToolbox, 0);
            this.Controls.SetChildIndex(this.addNoteBtn, 0);
            this.Controls.SetChildIndex(this.minimizeBtn, 0);
            this.Controls.SetChildIndex(this.normalBtn, 0);
            this.Controls.SetChildIndex(this.maximizeBtn, 0);
            this.Controls.SetChildIndex(this.closeBtn, 0);
            this.Controls.SetChildIndex(this.UnitLbl, 0);
            this.Controls.SetChildIndex(this.RwdBtn, 0);
            this.Controls.SetChildIndex(this.PlayBtn, 0);
            this.Controls.SetChildIndex(this.PauseBtn, 0);
            this.Controls.SetChildIndex(this.FwdBtn, 0);
            this.Controls.SetChildIndex(this.LessonBtn, 0);
            this.Controls.SetChildIndex(this.PracticeBtnPattern, 0);
            this.Controls.SetChildIndex(this.partBtnPattern, 0);
            this.Controls.SetChildIndex(this.RecBtn, 0);
            this.Controls.SetChildIndex(this.mediaPlayer, 0);
            this.Controls.SetChildIndex(this.extraMovieBtn, 0);
            this.Controls.SetChildIndex(this.playSpeedOnOffBtn, 0);
            this.Controls.SetChildIndex(this.pictureBoxPersianTxtOnOffBtn, 0);
            this.Controls.SetChildIndex(this.pictureBoxSecondaryPersianTxtOnOffBtn, 0);
            this.Controls.SetChildIndex(this.pictureBoxLangTxtOnOffBtn, 0);
            this.Controls.SetChildIndex(this.pictureBoxSecondaryLangTxtOnOffBtn, 0);
            this.Controls.SetChildIndex(this.pictureBoxRolePlayBtn, 0);
            this.Controls.SetChildIndex(this.pictureBoxExtraMovieBtn, 0);
            this.Controls.SetChildIndex(this.pictureBoxExtraMovieClickedBtn, 0);
            ((ISupportInitialize)FwdBtn).EndInit();
            ((ISupportInitialize)RwdBtn).EndInit();
            ((ISupportInitialize)PlayBtn).EndInit();
            ((ISupportInitialize)PauseBtn).EndInit();
            ((ISupportInitialize)LessonBtn).EndInit();
            ((ISupportInitialize)PracticeBtnPattern).EndInit();
            ((ISupportInitialize)RecBtn).EndInit();
            ((ISupportInitialize)partBtnPattern).EndInit();
            ((ISupportInitialize)playerToolbox).EndInit();
            ((ISupportInitialize)addNoteBtn).EndInit();
            ((ISupportInitialize)VirtualLearningMovieBtn).EndInit();
            ((ISupportInitialize)progressBtn).EndInit();
            ((ISupportInitialize)mediaPlayer).EndInit();
            ((ISupportInitialize)footnoteBtn).EndInit();
            ((ISupportInitialize)pictureBoxRwdBtn).EndInit();
            ((ISupportInitialize)pictureBoxPlayBtn).EndInit();
            ((ISupportInitialize)pictureBoxPauseBtn).EndInit();
            ((ISupportInitialize)pictureBoxFwdBtn).EndInit();
            ((ISupportInitialize)pictureBoxDictionaryBtn).EndInit();
            ((ISupportInitialize)pictureBoxVirtualLearningMovieBtn).EndInit();
            ((ISupportInitialize)pictureBoxAddNoteBtn).EndInit();
            ((ISupportInitialize)pictureBoxProgressBtn).EndInit();
            ((ISupportInitialize)pictureBoxHelpBtn).EndInit();
            ((ISupportInitialize)pictureBoxWorkBookBtn).EndInit();
            ((ISupportInitialize)pictureBoxDictionaryClickedBtn).EndInit();
            ((ISupportInitialize)pictureBoxAddNoteClickedBtn).EndInit();
            ((ISupportInitialize)pictureBoxFootnoteBtn).EndInit();
            ((ISupportInitialize)pictureBoxFootnoteClickedBtn).EndInit();
            ((ISupportInitialize)pictureBoxVirtualLearningMovieClickedBtn).EndInit();
            ((ISupportInitialize)pictureBoxProgressClickedBtn).EndInit();
            ((ISupportInitialize)pictureBoxHelpClickedBtn).EndInit();
            ((ISupportInitialize)pictureBoxPracticeBtnPattern).EndInit();
            ((ISupportInitialize)pictureBoxLessonBtn).EndInit();
            ((ISupportInitialize)myPictureBoxPlayBtn).EndInit();
            ((ISupportInitialize)myPictureBoxRecBtn).EndInit();
            ((ISupportInitialize)UnitLbl).EndInit();
            ((ISupportInitialize)pictureBoxUnitListBtn).EndInit();
            ((ISupportInitialize)normalBtn).EndInit();
            ((ISupportInitialize)closeBtn).EndInit();
            ((ISupportInitialize)minimizeBtn).EndInit();
            ((ISupportInitialize)maximizeBtn).EndInit();
            ((ISupportInitialize)homeBtn).EndInit();
            ((ISupportInitialize)pictureBoxCloseBtn).EndInit();
            ((ISupportInitialize)pictureBoxMinimizeBtn).EndInit();
            ((ISupportInitialize)pictureBoxHomeBtn).EndInit();
            ((ISupportInitialize)pictureBoxBackBtn).EndInit();
            ((ISupportInitialize)this.photoBackImg).EndInit();
            ((ISupportInitialize)this.pictureBox1).EndInit();
            ((ISupportInitialize)this.langTxtOnOffBtn).EndInit();
            ((ISupportInitialize)this.persianTxtOnOffBtn).EndInit();
            ((ISupportInitialize)this.rolePlayBtn).EndInit();
            ((ISupportInitialize)this.extraMovieBtn).EndInit();
            ((ISupportInitialize)this.playSpeedOnOffBtn).EndInit();
            ((ISupportInitialize)this.pictureBoxPersianTxtOnOffBtn).EndInit();
            ((ISupportInitialize)this.pictureBoxSecondaryPersianTxtOnOffBtn).EndInit();
            ((ISupportInitialize)this.pictureBoxLangTxtOnOffBtn).EndInit();
            ((ISupportInitialize)this.pictureBoxSecondaryLangTxtOnOffBtn).EndInit();
            ((ISupportInitialize)this.pictureBoxRolePlayBtn).EndInit();
            ((ISupportInitialize)this.pictureBoxExtraMovieBtn).EndInit();
            ((ISupportInitialize)this.pictureBoxExtraMovieClickedBtn).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        #region New Codes

        /// <summary>
        /// Builds the controls, then advances the shared loading progress bar step by step while it
        /// styles the templates, subscribes to the collection's events, adds tooltips and loads the
        /// images for the picture-box toggles.
        /// </summary>
        public Conversation()
        {
            base.AutoScaleMode = AutoScaleMode.None;
            this.InitializeComponent();
            ((ProgressBar)SweetLibrary.loadingProgress.Controls["loadingProgressBar"]).PerformStep();
            ((ProgressBar)SweetLibrary.loadingProgress.Controls["loadingProgressBar"]).Refresh();
            this.DontShowFocusBorder();
            // Only the name template turns transparent. langTxtPattern keeps its back color, which
            // LoadData later uses as the play highlight.
            this.characterNamePattern.BackColor = Color.Transparent;
            ((ProgressBar)SweetLibrary.loadingProgress.Controls["loadingProgressBar"]).PerformStep();
            ((ProgressBar)SweetLibrary.loadingProgress.Controls["loadingProgressBar"]).Refresh();
            this.characterNamePattern.ForeColor = SweetLibrary.langTextForeColor;
            this.langTxtPattern.ForeColor = SweetLibrary.langTextForeColor;
            // Clears the designer text so the translation box starts empty.
            this.translationText.Text = "";
            ((ProgressBar)SweetLibrary.loadingProgress.Controls["loadingProgressBar"]).PerformStep();
            ((ProgressBar)SweetLibrary.loadingProgress.Controls["loadingProgressBar"]).Refresh();

            // Clicking a line runs langTxt_TextClick, and a player stop resets the play image. Any
            // scroll change pauses playback without touching the play button image.
            this.langTxt.TextClick += new LanguageTextCollection.TextClickHandler(this.langTxt_TextClick);
            langTxt.PlayerStopped += new LanguageTextCollection.PlayerStoppedHandler(langTxt_PlayerStopped);
            langTxt.TextScrollValueChange += new LanguageTextCollection.TextScrollValueChangeHandler(langTxt_TextScrollValueChange);
            ((ProgressBar)SweetLibrary.loadingProgress.Controls["loadingProgressBar"]).PerformStep();
            ((ProgressBar)SweetLibrary.loadingProgress.Controls["loadingProgressBar"]).Refresh();
            // Tooltip controls belong to the form, so they have to be added to Controls before
            // they can appear.
            base.Controls.Add(this.langTxtOnOffBtn.Tooltp);
            base.Controls.Add(this.persianTxtOnOffBtn.Tooltp);
            base.Controls.Add(this.rolePlayBtn.Tooltp);
            // LoadData hides this button again for movie lessons.
            if (!this.conversationWithMovie)
            {
                this.playSpeedOnOffBtn.Visible = true;
                base.Controls.Add(this.playSpeedOnOffBtn.Tooltp);
            }
            else
            {
                this.playSpeedOnOffBtn.Visible = false;
            }
            ((ProgressBar)SweetLibrary.loadingProgress.Controls["loadingProgressBar"]).PerformStep();
            ((ProgressBar)SweetLibrary.loadingProgress.Controls["loadingProgressBar"]).Refresh();
            this.langTxtOnOffBtn.Tooltp.Text = "متن انگليسي خاموش";
            this.persianTxtOnOffBtn.Tooltp.Text = "متن فارسي روشن";
            ((ProgressBar)SweetLibrary.loadingProgress.Controls["loadingProgressBar"]).PerformStep();
            ((ProgressBar)SweetLibrary.loadingProgress.Controls["loadingProgressBar"]).Refresh();
            this.rolePlayBtn.Tooltp.Text = "اجرای نقش";
            this.playSpeedOnOffBtn.Tooltp.Text = "پخش صدا با سرعت کمتر";
            this.footnoteBtn.Tooltp.Text = "نمايش نکات";
            this.CenterRightToolboxButtons();
            // The form's note list and the text collection share the same Notes object.
            this.textScrollCollectionNotes = this.langTxt.Notes;
            ((ProgressBar)SweetLibrary.loadingProgress.Controls["loadingProgressBar"]).PerformStep();
            ((ProgressBar)SweetLibrary.loadingProgress.Controls["loadingProgressBar"]).Refresh();
            // Convert.ToInt32 rounds these to 347 x 258.
            this.mediaPlayer.Width = Convert.ToInt32(347.2);
            this.mediaPlayer.Height = Convert.ToInt32(257.59999999999997);
            // Each image is applied only if it loaded. A null result leaves that picture box
            // without an image.
            Image image = SharedResources.LoadImageFromResourceFile("persiannorm.gif");
            if (image != null)
            {
                this.pictureBoxPersianTxtOnOffBtn.Image = image;
            }
            image = SharedResources.LoadImageFromResourceFile("persianclick.gif");
            if (image != null)
            {
                this.pictureBoxSecondaryPersianTxtOnOffBtn.Image = image;
            }
            image = SharedResources.LoadImageFromResourceFile("englishnorm.gif");
            if (image != null)
            {
                this.pictureBoxLangTxtOnOffBtn.Image = image;
            }
            image = SharedResources.LoadImageFromResourceFile("englishclick.gif");
            if (image != null)
            {
                this.pictureBoxSecondaryLangTxtOnOffBtn.Image = image;
            }
            image = SharedResources.LoadImageFromResourceFile("roleplay.gif");
            if (image != null)
            {
                this.pictureBoxRolePlayBtn.Image = image;
            }
            image = SharedResources.LoadImageFromResourceFile("extraMovie.gif");
            if (image != null)
            {
                this.pictureBoxExtraMovieBtn.Image = image;
            }
            // The same image file serves both extra movie boxes, so the pair looks the same
            // whichever box is in front.
            image = SharedResources.LoadImageFromResourceFile("extraMovie.gif");
            if (image != null)
            {
                this.pictureBoxExtraMovieClickedBtn.Image = image;
            }
            // The images brought to front here match the starting state: translation hidden
            // (persianTxtShow false) and language text shown (langTxtShow true).
            pictureBoxPersianTxtOnOffBtn.BringToFront();
            pictureBoxSecondaryLangTxtOnOffBtn.BringToFront();
            // Overrides the designer sizes and positions of the picture-box toggles with fixed
            // values, so each pair occupies one spot.
            SetThisFormFlashButtonSizePosition();
            // With the designer values, the footnote button sits 2 px below the speed button: 470
            // + 36 + 2 = 508.
            pictureBoxFootnoteBtn.Top = playSpeedOnOffBtn.Top + playSpeedOnOffBtn.Height + 2;
            // The clicked footnote image takes the Top of the normal one, so the two overlap.
            pictureBoxFootnoteClickedBtn.Top = pictureBoxFootnoteBtn.Top;
        } // end of constructor Conversation

        /// <summary>
        /// Handler for the collection's TextClick event.
        /// </summary>
        private void langTxt_TextClick(object sender, EventArgs e)
        {
            HideUnitList();
            // Clicking a line starts playback from it, so both play buttons are shown pressed and
            // add-note mode is left.
            PlayBtn.ShowAlwaysClicked();
            myPictureBoxPlayBtn.ShowAlwaysClicked();
            if (this.addNoteMode)
            {
                this.SetAddNoteMode(false);
            }
        }

        /// <summary>
        /// Runs when the collection reports that the player stopped. Only the picture-box play
        /// image is reset, and PlayBtn is left as it is.
        /// </summary>
        private void langTxt_PlayerStopped()
        {
            myPictureBoxPlayBtn.ShowNormal();
        }

        /// <summary>
        /// Sets up the lesson once the data files are open: picture or movie, media file, text
        /// layout, parsed text, footnote and starting line. Each step uses the results of earlier
        /// ones, so their order matters.
        /// </summary>
        protected override void LoadData()
        {
            // The MyButton extra movie button stays hidden. The picture-box pair is what
            // LoadSectionPicture shows when an extra movie exists.
            extraMovieBtn.Visible = false;

            // This sets conversationWithMovie and the extra movie file, so it must run before the
            // branch below.
            this.LoadSectionPicture();
            if (this.conversationWithMovie)
            {
                this.pictureBox1.Visible = false;
                this.photoBackImg.Visible = false;
                mediaPlayer.Visible = true;
                // Movie lessons drop the speed toggle, so the rate stays at whatever was last set.
                playSpeedOnOffBtn.Visible = false;
            }
            else
            {
                // pictureBox1 copies the backdrop's size before the backdrop grows. Each side gets
                // a border of pictureBoxFrameWidth. Example: 289x247 becomes a 303x261 backdrop,
                // with the picture inset by 7 px at the player's position.
                this.pictureBox1.Height = this.photoBackImg.Height;
                this.pictureBox1.Width = this.photoBackImg.Width;
                this.photoBackImg.Width = this.photoBackImg.Width + (this.pictureBoxFrameWidth * 2);
                this.photoBackImg.Height = this.photoBackImg.Height + (this.pictureBoxFrameWidth * 2);
                // The backdrop takes the player's position, so the still picture appears where the
                // movie would be.
                this.photoBackImg.Top = this.mediaPlayer.Top;
                this.photoBackImg.Left = this.mediaPlayer.Left;
                this.pictureBox1.Top = this.photoBackImg.Top + this.pictureBoxFrameWidth;
                this.pictureBox1.Left = this.photoBackImg.Left + this.pictureBoxFrameWidth;
                this.pictureBox1.Visible = true;
                this.photoBackImg.Visible = true;
            }
            // If the media file cannot be loaded, the text area, text and footnote are not set up
            // at all.
            if (!this.LoadMPFileName(mediaPlayer, "_mpfile"))
            {
                return;
            }
            // SetCharacterNameWidth must run first, because the text area starts right after the
            // widened name column.
            this.SetCharacterNameWidth();
            this.langTxtArea.width = 400;
            // The text area starts 10 px to the right of the name column. Example: name left 91
            // and a measured width of 76 give 177.
            this.langTxtArea.left = this.characterNamePattern.Left + this.characterNamePattern.Width + 10;
            // The text area is 400 px wide, trimmed so its right edge plus a 25 px gap stays left
            // of the player. Example: left 177 with player left 550 gives 177 + 400 + 25 = 602, so
            // the width shrinks by 52 to 348.
            if ((this.langTxtArea.left + this.langTxtArea.width + 25) > mediaPlayer.Left)
            {
                this.langTxtArea.width -= ((this.langTxtArea.left + this.langTxtArea.width + 25) - mediaPlayer.Left);
            }
            this.langTxtArea.top = this.langTxtPattern.Top;
            // The height runs from the pattern's top down to the translation box, less half a
            // pattern height. With the designer values this is 394 - 118 - 14 = 262.
            this.langTxtArea.height = (this.translationText.Top - this.langTxtArea.top) - (this.langTxtPattern.Height / 2);
            // The finished rectangle is given to the collection, and Initialize receives it again
            // below.
            this.langTxt.TextArea = this.langTxtArea;

            this.langTxt.SaveWindowNormalStateInfo(this.resizeForm);
            this.fontSize = this.langTxtPattern.Font.Size;
            // The text font is the pattern's size after ResizeForm.ScaleImage plus 2 points, in
            // the pattern's face, style and unit.
            this.fontSize = ResizeForm.ScaleImage(this.fontSize) + 2.0;
            Font fontLangTxt = new Font(this.langTxtPattern.Font.Name, (float)this.fontSize, this.langTxtPattern.Font.Style, this.langTxtPattern.Font.Unit);
            // Initialize must run before NoteMovementRef is used on the next line and before the
            // text is parsed into the collection.
            this.langTxt.Initialize (this, fontLangTxt, this.langTxtArea, mediaPlayer, conversationWithMovie, false, Width - 40);
            // Notes that the collection moves out are handed back to the form's note list through
            // MoveToFormNotesFromOtherObject.
            langTxt.NoteMovementRef.AddToFormNotes += new NoteMovement.AddToFormNotesEvent(MoveToFormNotesFromOtherObject);
            // Playing lines are highlighted in the text template's back color.
            langTxt.PlayHighlightColor = langTxtPattern.BackColor;
            this.LoadCoversationText();
            // The footnote toggle appears only when a conversation footnote loads.
            if (this.LoadFootnote(this.footnote, "conversation"))
            {
                this.pictureBoxFootnoteBtn.Visible = true;
                this.pictureBoxFootnoteBtn.BringToFront();
                this.pictureBoxFootnoteClickedBtn.Visible = true;
            }
            // After parsing, both the view and the current line start at the first entry. The
            // translation box is attached before MakeScrollReady runs.
            this.langTxt.TopIndex = 0;
            this.langTxt.CrnLangText = 0;
            this.langTxt.TranslationText = this.translationText;
            this.langTxt.MakeScrollReady(true);
            // This relies on LoadCoversationText having added at least one statement.
            mediaPlayer.Ctlcontrols.currentPosition = this.langTxt[0].begTime;
            this.langTxt.TextShow = this.langTxtShow;
            // Text clicks are enabled last, after the starting line and seek are set.
            this.langTxt.ActiveClickHandler();
        }

        /// <summary>
        /// Finds the widest speaker name in the conversation section and sizes the name column to
        /// it, so that column and the text area after it fit every name.
        /// </summary>
        private void SetCharacterNameWidth()
        {
            // This whole Function is for one reason - to find the longest character name so that I can calculate the string width
            FileStream _file;
            string _subjectStr;
            string _longest = "";
            bool _reachEnd = false;

            // This opens its own stream on the unit's .rsc file instead of using languageFile, so
            // the position of the shared file is left untouched.
            _file = new FileStream(SweetLibrary.avDataPath + "lssn" + SweetLibrary.BookNo.ToString() + "1" + SweetLibrary.RSCFileSuffixNo (SweetLibrary.unitNo) + ".rsc", FileMode.Open, FileAccess.Read);

            // Seeks the same begin marker that LoadCoversationText uses, so both methods scan the
            // same lines.
            if (SweetLibrary.SeekSection(_file, seekSubPartStr + "_conversation_text_beg}}"))
            {
                while (_file.Position != _file.Length && !_reachEnd)
                {
                    _reachEnd = false;
                    _subjectStr = SweetLibrary.GetStringFromFile(_file);
                    if (_subjectStr.ToUpper() == (seekSubPartStr + "_conversation_text_end}}").ToUpper())
                    {
                        break;
                    }
                    if (_subjectStr.Trim() == "")
                    {
                        continue;
                    }

                    // Lines starting with "1" are character names, and the longest one sets the
                    // name column width. A line starting with "{" ends the scan, as does the end
                    // marker, which is compared without case.
                    switch (_subjectStr.Substring(0, 1))
                    {
                        case "1":
                            if (_subjectStr.Substring(1).Length > _longest.Length)
                            {
                                _longest = _subjectStr.Substring(1);
                            }
                            break;
                        case "{":
                            _reachEnd = true;
                            break;
                    }
                }
            }
            else
            {
                // When the section is missing, _longest stays empty and the name column gets the
                // measured width of an empty string.
                MessageBox.Show(Name + " " + seekSubPartStr + "_conversation_text_beg}} not found");
            }
            _file.Close();

            // The width is measured in the text template's font, not in the name template's font.
            this.characterNamePattern.Width = TextRenderer.MeasureText(_longest, langTxtPattern.Font).Width;
        }

        /// <summary>
        /// Reads the picture entry at the start of the conversation section from the shared
        /// language file, which moves that file's position. LoadCoversationText later seeks the
        /// text section again from its marker.
        /// </summary>
        private void LoadSectionPicture()
        {
            string _subjectStr;

            if (SweetLibrary.SeekSection(languageFile, seekSubPartStr + "_conversation_picfile_beg}}"))
            {
                _subjectStr = SweetLibrary.GetStringFromFile(languageFile);
            }
            else
            {
                MessageBox.Show(Name + " " + seekSubPartStr + "_conversation_picfile_beg}} not found!");
                // If the section is missing, conversationWithMovie keeps its current value and no
                // extra movie entry is read.
                return;
            }
            // "NONE" as the picture name marks a lesson that shows the movie instead of a still
            // picture. The comparison ignores case and surrounding spaces.
            if (_subjectStr.ToUpper().Trim() != "NONE")
            {
                // The picture path is the data path followed by the trimmed entry.
                pictureBox1.BackgroundImage = Image.FromFile(SweetLibrary.avDataPath + _subjectStr.Trim());
                conversationWithMovie = false;
            }
            else
            {
                conversationWithMovie = true;
            }
            //now check extraMovieBtn
            _subjectStr = SweetLibrary.GetStringFromFile(languageFile);
            // An optional "ExtraMovie" line is followed by the movie file name and one more line,
            // which is read and discarded. The comparison ignores case.
            if (_subjectStr.ToUpper() == "ExtraMovie".ToUpper())
            {
                // Both extra movie boxes are made visible. They are stacked at one spot, so only
                // the front one can be seen.
                pictureBoxExtraMovieBtn.Visible = true;
                pictureBoxExtraMovieClickedBtn.Visible = true;
                _subjectStr = SweetLibrary.GetStringFromFile(languageFile);
                // The movie name is stored exactly as read, without trimming.
                extraMovieFileName = _subjectStr;
                _subjectStr = SweetLibrary.GetStringFromFile(languageFile);
            }
        }

        /// <summary>
        /// Parses the conversation section into langTxt. It reads the language file line by line,
        /// branching on each line's first character, and pulls matching lines from the translation
        /// and time files. LoadData calls it, and AfterScaleScreen calls it again after each
        /// resize.
        /// </summary>
        private void LoadCoversationText()
        {
            // dependFrom is updated as parsing advances, so the catch can name the stage that
            // failed.
            string dependFrom = "_conversation_text_beg}}";
            string _myStr;
            // The pending line's text, translation and times are kept across loop turns until
            // SetStatement flushes them. They start empty and at 0.0.
            string _translationStr = "";
            string _strLineInFile = "";
            string _subjectStr;
            int _index1, _index2;
            double _begTime = 0.0;
            double _endTime = 0.0;
            int _nFieldStrLen;

            try
            {
                if (SweetLibrary.SeekSection(languageFile, seekSubPartStr + "_conversation_text_beg}}"))
                {
                    // All three files must contain the section. If the translation or time file
                    // lacks it, nothing is parsed.
                    if (!SweetLibrary.SeekSection(translationFile, seekSubPartStr + "_conversation_text_beg}}"))
                    {
                        MessageBox.Show (Name + " " + seekSubPartStr + "_conversation_text_beg}} translation not found");
                        return;
                    }
                    if (!SweetLibrary.SeekSection(timePositionFile, seekSubPartStr + "_conversation_text_beg}}"))
                    {
                        MessageBox.Show (Name + " " + seekSubPartStr + "_conversation_text_beg}} time not found");
                        return;
                    }

                    // Counters and dialog state are reset at the start of every parse, which lets
                    // AfterScaleScreen call this method again.
                    this.langTxt.DialogNo = 0;
                    this.langTxt.DependNo = 0;
                    // newCharacter lets the first text line after a speaker keep the
                    // FirstLineOfCharacter state. Later lines from the same speaker are set to
                    // Middle.
                    bool newCharacter = true;
                    this.langTxt.DialogState = SweetLibrary.LangTextDialogStatus.None;
                    // The language, translation and time files are read in lockstep. Every
                    // character line and every text line consumes exactly one line from each of
                    // the other two files, and adding or dropping a read shifts every later
                    // pairing.
                    while (this.languageFile.Position != this.languageFile.Length)
                    {
                        // Lines whose first character is not _, 1, 2 or { fall through the switch
                        // and are ignored.
                        _subjectStr = SweetLibrary.GetStringFromFile(this.languageFile);
                        if (_subjectStr.ToUpper() == (seekSubPartStr + "_conversation_text_end}}").ToUpper())
                        {
                            // The end marker flushes the last pending line before the loop exits.
                            langTxt.SetStatement(this, ref _strLineInFile, _begTime, _endTime, _translationStr);
                            if (this.langTxt.DialogNo > 0)
                            {
                                this.langTxt.DialogNo--;
                            }
                            break;
                        }
                        if (_subjectStr.Trim() == "")
                        {
                            continue;
                        }
                        switch (_subjectStr.Substring(0, 1))
                        {
                            case "_":
                                // A line starting with "_" continues the pending text line. It is
                                // appended with no separator.
                                _strLineInFile = _strLineInFile + _subjectStr.Substring(1);
                                break;

                            case "1":	// Character
                                dependFrom = "_conversation_text_beg}} Character";
                                // These two reads only skip the character's entries in the
                                // translation and time files so that they stay aligned with the
                                // language file. Their values are discarded.
                                _myStr = SweetLibrary.GetStringFromFile(this.translationFile);
                                _myStr = SweetLibrary.GetStringFromFile(this.timePositionFile);
                                // SetStatement flushes the text collected so far under the
                                // previous times and translation. It therefore has to run before
                                // the new line's text, times or DialogState are assigned.
                                langTxt.SetStatement(this, ref _strLineInFile, _begTime, _endTime, _translationStr);
                                this.langTxt.DialogState = SweetLibrary.LangTextDialogStatus.FirstLineOfCharacter;
                                newCharacter = true;
                                if (_subjectStr.Substring(1) == "...")
                                {
                                    _subjectStr = _subjectStr.Substring(0, 4);
                                }
                                // The speaker name, without its type digit, is placed at the name
                                // template's Left.
                                this.langTxt.AddCharacter(this, _subjectStr.Substring(1), this.characterNamePattern.Left);
                                break;

                            case "2":	// Text
                                dependFrom = "_conversation_text_beg}} Dialog";
                                langTxt.SetStatement(this, ref _strLineInFile, _begTime, _endTime, _translationStr);
                                if (newCharacter)
                                {
                                    newCharacter = false;
                                }
                                else
                                {
                                    this.langTxt.DialogState = SweetLibrary.LangTextDialogStatus.Middle;
                                }
                                // The type digit is removed and the rest becomes the new pending
                                // text, which later "_" lines may extend.
                                _strLineInFile = _subjectStr.Substring(1);
                                dependFrom = "_conversation_text_beg}} time";
                                // Each text line takes one line from the time file here and one
                                // from the translation file further down.
                                _myStr = SweetLibrary.GetStringFromFile(this.timePositionFile);
                                _index1 = 0;
                                // Only the first comma splits the field. For "A,B" the begin time
                                // is parsed from "A" and the end time from "B". A missing comma
                                // aborts the whole load, leaving the lines added so far in
                                // langTxt.
                                _index2 = _myStr.IndexOf(',');
                                if (_index2 == -1)
                                {
                                    MessageBox.Show(this.Name + " " + seekSubPartStr + " " + _myStr + " begin time: comma missed");
                                    return;
                                }
                                _nFieldStrLen = _index2 - _index1;
                                // Example: with the comma at index 4, _nFieldStrLen is 4, so the
                                // begin field is the first four characters and the end field is
                                // everything after index 4.
                                _subjectStr = _myStr.Substring(_index1, _nFieldStrLen);
                                _begTime = SweetLibrary.TimeStringToDouble(_subjectStr);
                                _subjectStr = _myStr.Substring(_index2+1);
                                // dependFrom names the current parsing stage so that the catch
                                // below can report where an exception occurred.
                                dependFrom = "_conversation_text_beg}} " + _myStr + "end time";
                                _endTime = SweetLibrary.TimeStringToDouble(_subjectStr);
                                // DependNo goes up once per text line, so it counts the text lines
                                // read in this parse.
                                this.langTxt.DependNo++;
                                dependFrom = "_conversation_text_beg}} translation";
                                _myStr = SweetLibrary.GetStringFromFile(this.translationFile);
                                // The first character of the translation line is a marker and is
                                // dropped, like the type digit on language lines.
                                _translationStr = _myStr.Substring(1);
                                break;

                            case "{":   //this is '{' and means end of the dialog
                                langTxt.SetStatement(this, ref _strLineInFile, _begTime, _endTime, _translationStr);
                                // The state is set after the flush, so LastLine applies to the
                                // next SetStatement call.
                                this.langTxt.DialogState = SweetLibrary.LangTextDialogStatus.LastLine;
                                // DialogNo is decremented at each dialog end, but never below 0.
                                if (this.langTxt.DialogNo > 0)
                                {
                                    this.langTxt.DialogNo--;
                                }
                                break;
                        } //end of switch
                    }//end of while
                }
                else
                {
                    MessageBox.Show (Name + " " + seekSubPartStr + "_conversation_text_beg}} not found");
                }
            }
            catch (Exception ex)
            {
                // Any exception ends the parse with a message naming the stage. Entries added
                // before the exception stay in langTxt.
                MessageBox.Show("Exception " + ex.Message + " at " + dependFrom);
            }
        }

        /// <summary>
        /// Toggles the translation box from the MyButton with the same steps as
        /// PersianTxtOnOffOperation.
        /// </summary>
        private void persianTxtOnOffBtn_Click(object sender, EventArgs e)
        {
            HideUnitList();
            this.persianTxtShow = !this.persianTxtShow;
            if (this.persianTxtShow)
            {
                this.persianTxtOnOffBtn.Tooltp.Text = "متن فارسي خاموش";
                // The box is animated through its handle with one set of flags when showing and
                // another when hiding, and only then is Visible set to the new state.
                SweetLibrary.AnimateWindow(translationText.Handle, 1000, 131088);
                this.translationText.Visible = this.persianTxtShow;
            }
            else
            {
                this.persianTxtOnOffBtn.Tooltp.Text = "متن فارسي روشن";
                SweetLibrary.AnimateWindow(translationText.Handle, 1000, 65552);
                this.translationText.Visible = this.persianTxtShow;
            }
        }

        /// <summary>
        /// Switches between normal and slow audio. It swaps the button's three image names and
        /// tooltip and sets the rate at once, and PlayBtnClick applies the rate again on every
        /// play.
        /// </summary>
        private void playSpeedOnOffBtn_Click(object sender, EventArgs e)
        {
            HideUnitList();
            this.isPlaySpeedNormal = !this.isPlaySpeedNormal;
            if (this.isPlaySpeedNormal)
            {
                this.playSpeedOnOffBtn.Tooltp.Text = "پخش صدا با سرعت کمتر";
                this.playSpeedOnOffBtn.BackgroundImage = SharedResources.LoadImageFromResourceFile("SLOW.JPG");
                this.playSpeedOnOffBtn.ClickImageFileName = "SLOW.JPG";
                this.playSpeedOnOffBtn.NormalImageFileName = "SLOW.JPG";
                this.playSpeedOnOffBtn.OverImageFileName = "SLOW.JPG";
                // The new rate takes effect on the current playback straight away.
                this.mediaPlayer.settings.rate = 1.0;
            }
            else
            {
                this.playSpeedOnOffBtn.Tooltp.Text = "پخش صدا با سرعت عادی";
                this.playSpeedOnOffBtn.BackgroundImage = SharedResources.LoadImageFromResourceFile("FAST.JPG");
                this.playSpeedOnOffBtn.ClickImageFileName = "FAST.JPG";
                this.playSpeedOnOffBtn.NormalImageFileName = "FAST.JPG";
                this.playSpeedOnOffBtn.OverImageFileName = "FAST.JPG";
                // Slow playback runs at 70% of normal speed.
                this.mediaPlayer.settings.rate = 0.7;
            }
        }

        /// <summary>
        /// MyButton handler for the text toggle. Its steps match LangTxtOnOffOperation.
        /// </summary>
        private void langTxtOnOffBtn_Click(object sender, EventArgs e)
        {
            HideUnitList();
            this.langTxtShow = !this.langTxtShow;
            this.langTxt.TextShow = this.langTxtShow;
            this.langTxt.SetTextVisibleState(this.langTxtShow);
            if (this.langTxtShow)
            {
                this.langTxtOnOffBtn.Tooltp.Text = "متن انگليسي خاموش";
            }
            else
            {
                this.langTxtOnOffBtn.Tooltp.Text = "متن انگليسي روشن";
            }
        }

        /// <summary>
        /// Plays from the current line. It finds the end of the current dependNo group, wraps to
        /// the first line when that group is the last, applies the chosen rate, seeks to the start
        /// line's begTime and lets the collection start playback.
        /// </summary>
        protected override void PlayBtnClick()
        {
            int _crnPartOfTextIndex = this.langTxt.CrnLangText;
            int _toPartOfTextIndex = _crnPartOfTextIndex;
            // Reading langTxt at CrnLangText needs at least one entry.
            int _dependNo = langTxt[_crnPartOfTextIndex].dependNo;

            _crnPartOfTextIndex++;
            // The scan counts following entries that share the current dependNo. It skips entries
            // with a smaller number without counting them and stops at the first larger one, so
            // _toPartOfTextIndex is the start index plus the number of matches.
            for (; _crnPartOfTextIndex <= this.langTxt.Count - 1; _crnPartOfTextIndex++)
            {
                if (langTxt[_crnPartOfTextIndex].dependNo == _dependNo)
                {
                    _toPartOfTextIndex++;
                }
                else if (langTxt[_crnPartOfTextIndex].dependNo > _dependNo)
                {
                    break;
                }
            }
            // If the current group runs to the last entry, playback restarts from the first line.
            // Example: dependNo values [1,1,2,2,2] with CrnLangText 2 give _toPartOfTextIndex 4,
            // and since 4 + 1 > 4, CrnLangText is reset to 0.
            if (_toPartOfTextIndex + 1 > this.langTxt.Count - 1)
            {
                this.langTxt.CrnLangText = 0;
            }
            //play sound normal or slow
            if(this.isPlaySpeedNormal)
            {
                // The chosen rate is re-applied on every play: 0.7 is the slow mode, 1.0 is
                // normal.
                this.mediaPlayer.settings.rate = 1.0;
            }
            else
            {
                this.mediaPlayer.settings.rate = 0.7;
            }
            // The seek uses CrnLangText, which may have just been reset to 0. _toPartOfTextIndex
            // serves only the wrap test.
            this.mediaPlayer.Ctlcontrols.currentPosition = this.langTxt[this.langTxt.CrnLangText].begTime;
            this.langTxt.PlayBtnClick();
        }

        /// <summary>
        /// Full pause for the Pause button. It turns the timer off, pauses or stops the media, and
        /// tells the collection that stop was pressed and single-sentence mode has ended.
        /// </summary>
        protected override void PauseBtnClick()
        {
            // The timer is stopped first so that it cannot advance the highlighted line after
            // playback halts.
            if (this.langTxt.MediaPlayTimer != null)
            {
                this.langTxt.MediaPlayTimer.Enabled = false;
            }
            // Movies are paused rather than stopped. Every play, forward and rewind seeks to a
            // line's begTime, so where audio stops does not matter.
            if (this.conversationWithMovie)
            {
                mediaPlayer.Ctlcontrols.pause();
            }
            else
            {
                mediaPlayer.Ctlcontrols.stop();
            }
            this.langTxt.StopPressed = true;
            this.langTxt.OneSentencePlayMode = false;
        }

        /// <summary>
        /// Halts playback as PauseBtnClick does, for scrolling, forward and rewind. It leaves
        /// OneSentencePlayMode unchanged and changes the play image only as shown below.
        /// </summary>
        private void PauseBtnClickWithoutChangeBtnImage()
        {
            this.langTxt.MediaPlayTimer.Enabled = false;
            // The play button image returns to normal only if media was actually playing.
            if (mediaPlayer.playState == WMPPlayState.wmppsPlaying)
            {
                this.myPictureBoxPlayBtn.ShowNormal();
            }
            if (this.conversationWithMovie)
            {
                mediaPlayer.Ctlcontrols.pause();
            }
            else
            {
                mediaPlayer.Ctlcontrols.stop();
            }
            this.langTxt.StopPressed = true;
        }

        /// <summary>
        /// Any scroll of the text halts playback through PauseBtnClickWithoutChangeBtnImage.
        /// </summary>
        private void langTxt_TextScrollValueChange()
        {
            PauseBtnClickWithoutChangeBtnImage();
        }

        /// <summary>
        /// Moves to the first entry of the next dependNo group and plays that sentence alone.
        /// Example: dependNo [1,1,2,3] with CrnLangText 0 steps to index 2, then GoForward runs and
        /// the player seeks to entry 2's begTime.
        /// </summary>
        protected override void FwdBtnClick()
        {
            PauseBtnClickWithoutChangeBtnImage();

            // On the last entry nothing moves, but playback has already been halted above.
            if ((this.langTxt.CrnLangText + 1) <= (this.langTxt.Count - 1))
            {
                int _crnDepNo = langTxt[this.langTxt.CrnLangText].dependNo;
                // This steps past every entry that shares the current dependNo, so one press moves
                // a whole group. If the group reaches the last entry, it returns with CrnLangText
                // left on that entry, and neither GoForward nor the seek runs.
                while (_crnDepNo == langTxt[this.langTxt.CrnLangText].dependNo)
                {
                    if ((this.langTxt.CrnLangText + 1) <= (this.langTxt.Count - 1))
                    {
                        this.langTxt.CrnLangText++;
                    }
                    else
                    {
                        return;
                    }
                }
                this.langTxt.GoForward();
                this.langTxt.OneSentencePlayMode = true;
                mediaPlayer.Ctlcontrols.currentPosition = this.langTxt[this.langTxt.CrnLangText].begTime;
            }
        }

        /// <summary>
        /// Moves back to the previous group and plays one sentence from there. On entry 0 it only
        /// halts playback.
        /// </summary>
        protected override void RwdBtnClick()
        {
            PauseBtnClickWithoutChangeBtnImage();
            if ((this.langTxt.CrnLangText - 1) >= 0)
            {
                int _crnDepNo = this.langTxt[this.langTxt.CrnLangText].dependNo;
                // Walking backward stops on the last entry of the previous group, not its first.
                // Example: dependNo [1,1,2] with CrnLangText 2 stops at index 1.
                while (_crnDepNo == langTxt[this.langTxt.CrnLangText].dependNo)
                {
                    if ((this.langTxt.CrnLangText - 1) >= 0)
                    {
                        this.langTxt.CrnLangText--;
                    }
                    else
                    {
                        return;
                    }
                }
                this.langTxt.GoBackward();
                this.langTxt.OneSentencePlayMode = true;
                mediaPlayer.Ctlcontrols.currentPosition = this.langTxt[this.langTxt.CrnLangText].begTime;
            }
        }

        private void Conversation_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The timer is stopped so that it does not tick against a closed form.
            if (this.langTxt.MediaPlayTimer != null)
            {
                this.langTxt.MediaPlayTimer.Enabled = false;
            }
            // The collection is marked stopped, as the pause handlers also do.
            this.langTxt.StopPressed = true;
        }

        /// <summary>
        /// After the base class step, halts the media and lets the collection record its state for
        /// the current window state.
        /// </summary>
        protected override void BeforeScaleScreen()
        {
            base.BeforeScaleScreen();
            // Playback is halted before the collection saves its state for resizing.
            if (this.conversationWithMovie)
            {
                mediaPlayer.Ctlcontrols.pause();
            }
            else
            {
                mediaPlayer.Ctlcontrols.stop();
            }
            this.langTxt.MakeReadyBeforeResize(this.resizeForm, base.WindowState);
        }

        /// <summary>
        /// After the base rescale, rebuilds the collection for the new size. It re-parses the text,
        /// restores the top and current lines, may enlarge the font, and readies scrolling and
        /// click handling again.
        /// </summary>
        protected override void AfterScaleScreen()
        {
            base.AfterScaleScreen();
            this.langTxt.MakeReadyAfterResize (this);
            // A resize rebuilds the whole text collection by reopening the data files and parsing
            // the conversation again.
            this.OpenFiles();
            this.LoadCoversationText();
            // The files are closed right after parsing, because here only LoadCoversationText
            // reads them.
            this.CloseFiles();
            this.langTxt.SetTopAndCrnIndexAfterResize(WindowState);
            // If the text fits in 4 lines or fewer, the font grows by a factor of 1.3 over the
            // scaled size. The positions are then recomputed for the new font.
            if (this.langTxt.CalculateTextLines() <= 4)
            {
                // This enlarged size replaces the plus-2 size from LoadData. Example: a 12 pt
                // pattern that ScaleImage leaves at 12 becomes 15.6 pt.
                this.fontSize = ResizeForm.ScaleImage(this.langTxtPattern.Font.Size) * 1.3;
                Font fontLangTxt = new Font(this.langTxtPattern.Font.Name, (float)this.fontSize, this.langTxtPattern.Font.Style, this.langTxtPattern.Font.Unit);
                this.langTxt.SetTextFont(fontLangTxt);
                this.langTxt.SetTopAndCrnIndexAfterResize(WindowState);
            }
            // The translation box's top and height are saved after the text lines have been
            // recomputed.
            this.langTxt.SavetranslationTextTopHeight();
            this.langTxt.MakeScrollReady(true);
            // The toolbox buttons are centered again for the new form size.
            this.CenterRightToolboxButtons();
            this.langTxt.ActiveClickHandler();

            //only executes when we want to change the size of the form
            if (firstActivate == false)
            {
                this.langTxt.ArrangeWithoutShowNotes();
                this.langTxt.SetTextVisibleState(true);
                this.langTxt.SetTextClicked(this.langTxt.CrnLangText);
                this.langTxt.ShowNotes();
            }
        }

        /// <summary>
        /// First show. It records the translation top, slides the media in, arranges the text and
        /// only then allows user actions.
        /// </summary>
        private void Conversation_Shown(object sender, EventArgs e)
        {
            // If the application is exiting, nothing is shown and isReadyForUserAction is left
            // unchanged.
            if (SweetLibrary.exitApplication)
            {
                return;
            }
            if (firstActivate)
            {
                this.translationTopSav = this.translationText.Top;
            }
            // firstActivate becomes false here. AfterScaleScreen uses this to restore text and
            // notes only for resizes after the first show.
            this.firstActivate = false;
            if (this.conversationWithMovie)
            {
                try
                {
                    // Slides the player in from the form's right edge to its own Left, with no
                    // backdrop.
                    SweetLibrary.ShowControlWithEffectRightToLeft(this.mediaPlayer, this.mediaPlayer.Left, this.Width, null, 0);
                    mediaPlayer.Ctlcontrols.play();
                    // The loop pumps messages until the player leaves the transitioning state,
                    // then pauses. This leaves the movie loaded at its start instead of playing.
                    // Any exception here is ignored, and arranging the text still proceeds.
                    while (mediaPlayer.playState == WMPPlayState.wmppsTransitioning)
                    {
                        Application.DoEvents();
                    }
                    mediaPlayer.Ctlcontrols.pause();
                }
                catch (Exception)
                {
                }
            }
            else
            {
                // The still picture slides in together with its backdrop, offset by the frame
                // width.
                SweetLibrary.ShowControlWithEffectRightToLeft(this.pictureBox1, this.pictureBox1.Left, this.Width, this.photoBackImg, this.pictureBoxFrameWidth);
            }
            this.langTxt.Arrange();
            // User actions are enabled only after the media is shown and the text is arranged.
            this.isReadyForUserAction = true;
        }

        /// <summary>
        /// Leaves this lesson for the role-play part. It stops the media, flags the move to a
        /// learning part, loads that part and closes this form.
        /// </summary>
        private void rolePlayBtn_Click(object sender, EventArgs e)
        {
            HideUnitList();
            mediaPlayer.Ctlcontrols.stop();
            this.goingToLearningPart = true;
            // subPartNo is set to 255 before LoadUnitPart reads it. closeOfFormClicked is cleared
            // so that closing counts as moving to another part.
            SweetLibrary.subPartNo = 255;
            UnitList.LoadUnitPart(SweetLibrary.unitNo, SweetLibrary.partNo, SweetLibrary.subPartNo, false);
            this.closeOfFormClicked = false;
            this.Close();
        }

        /// <summary>
        /// Centers the five MyButton toolbox buttons. It runs at construction and again after each
        /// resize.
        /// </summary>
        private void CenterRightToolboxButtons()
        {
            this.CenterButtonInRightToolbox(this.rolePlayBtn);
            this.CenterButtonInRightToolbox(this.persianTxtOnOffBtn);
            this.CenterButtonInRightToolbox(this.langTxtOnOffBtn);
            this.CenterButtonInRightToolbox(this.playSpeedOnOffBtn);
            this.CenterButtonInRightToolbox(this.footnoteBtn);
        }

        /// <summary>
        /// Keeps the collection's note handling in step with the form's add-note mode.
        /// </summary>
        protected override void SetAddNoteMode(bool onoff)
        {
            base.SetAddNoteMode(onoff);
            langTxt.NoteMovementRef.SetAddNoteMode(onoff);
        }

        /// <summary>
        /// After a note is dragged, it either moves into the text collection or is recorded on the
        /// form for scaling.
        /// </summary>
        protected override void SetNotePositionAfterMove(int index)
        {
            base.SetNotePositionAfterMove(index);
            // A note dropped inside the text area moves into the text collection's notes. Any
            // other note keeps its form position for scaling.
            if (this.langTxt.NoteMovementRef.IsInTextArea(this.notes[index].Left, this.notes[index].Top))
            {
                // MoveOutNoteFromList takes the note out of the form's list, and the return skips
                // the form-scaling step for it.
                this.langTxt.NoteMovementRef.AddToTextCollectionNotes(this.MoveOutNoteFromList(index));
                return;
            }
            this.SetNoteNormalPositionForScaling(index);
        }

        /// <summary>
        /// Note placement is decided by the collection's CheckAddNote at the mouse point.
        /// </summary>
        protected override bool IsInTextArea(int mouseX, int mouseY)
        {
            return this.langTxt.NoteMovementRef.CheckAddNote(mouseX, mouseY);
        }

        /// <summary>
        /// Attaches note-move handlers on both the form and the collection.
        /// </summary>
        protected override void SetNoteMovedHandler()
        {
            base.SetNoteMovedHandler();
            langTxt.NoteMovementRef.SetNoteMovedEventHandler();
        }
        #endregion

        /// <summary>
        /// Empty handler that InitializeComponent wires to Activated.
        /// </summary>
        private void Conversation_Activated(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Shared by the MyButton and both picture boxes. ShowDialog blocks until the extra movie
        /// dialog closes.
        /// </summary>
        private void extraMovieBtnOperation()
        {
            mediaPlayer.Ctlcontrols.stop();
            // The extra movie opens as a modal dialog with the lesson media stopped.
            DescriptionMovie descriptionMovie = new DescriptionMovie(this.extraMovieFileName, false, false, false, false);
            descriptionMovie.ShowDialog();
        }

        private void extraMovieBtn_Click(object sender, EventArgs e)
        {
            extraMovieBtnOperation();
        }

        private void pictureBoxExtraMovieBtn_Click(object sender, EventArgs e)
        {
            // Raising the other box of the pair before the dialog opens swaps which image is on
            // top.
            this.pictureBoxExtraMovieClickedBtn.BringToFront();
            extraMovieBtnOperation();
        }

        private void pictureBoxExtraMovieClickedBtn_Click(object sender, EventArgs e)
        {
            this.pictureBoxExtraMovieBtn.BringToFront();
            extraMovieBtnOperation();
        }

        /// <summary>
        /// Stops playback fully, as PauseBtnClick does, and also resets the play image before the
        /// base opens the unit list.
        /// </summary>
        protected override void UnitListButtonClick()
        {
            if (this.langTxt.MediaPlayTimer != null)
            {
                this.langTxt.MediaPlayTimer.Enabled = false;
            }
            if (this.conversationWithMovie)
            {
                mediaPlayer.Ctlcontrols.pause();
            }
            else
            {
                mediaPlayer.Ctlcontrols.stop();
            }
            // Playback is fully halted before the unit list opens.
            this.langTxt.StopPressed = true;
            this.langTxt.OneSentencePlayMode = false;
            myPictureBoxPlayBtn.ShowNormal();
            base.UnitListButtonClick();
        }

        /// <summary>
        /// Fixed layout for the picture-box toggles in the right column at x 931, each 82 px wide.
        /// Each pair shares one rectangle, so only the front box shows. The language pair at 431
        /// sits just below the translation pair, which ends at 393 + 37 = 430.
        /// </summary>
        private void SetThisFormFlashButtonSizePosition()
        {
            //This is a picture box for persian on off picture
            pictureBoxPersianTxtOnOffBtn.Width = 82;
            pictureBoxPersianTxtOnOffBtn.Height = 37;
            pictureBoxPersianTxtOnOffBtn.Left = 931;
            pictureBoxPersianTxtOnOffBtn.Top = 393;

            pictureBoxSecondaryPersianTxtOnOffBtn.Width = 82;
            pictureBoxSecondaryPersianTxtOnOffBtn.Height = 37;
            pictureBoxSecondaryPersianTxtOnOffBtn.Left = 931;
            pictureBoxSecondaryPersianTxtOnOffBtn.Top = 393;

            pictureBoxLangTxtOnOffBtn.Width = 82;
            pictureBoxLangTxtOnOffBtn.Height = 37;
            pictureBoxLangTxtOnOffBtn.Left = 931;
            pictureBoxLangTxtOnOffBtn.Top = 431;

            pictureBoxSecondaryLangTxtOnOffBtn.Width = 82;
            pictureBoxSecondaryLangTxtOnOffBtn.Height = 37;
            pictureBoxSecondaryLangTxtOnOffBtn.Left = 931;
            pictureBoxSecondaryLangTxtOnOffBtn.Top = 431;

            pictureBoxRolePlayBtn.Width = 82;
            pictureBoxRolePlayBtn.Height = 78;
            pictureBoxRolePlayBtn.Left = 931;
            pictureBoxRolePlayBtn.Top = 118;

            pictureBoxExtraMovieBtn.Width = 82;
            pictureBoxExtraMovieBtn.Height = 37;
            pictureBoxExtraMovieBtn.Left = 931;
            pictureBoxExtraMovieBtn.Top = 320;

            pictureBoxExtraMovieClickedBtn.Width = 82;
            pictureBoxExtraMovieClickedBtn.Height = 37;
            pictureBoxExtraMovieClickedBtn.Left = 931;
            pictureBoxExtraMovieClickedBtn.Top = 320;
        }

        /// <summary>
        /// Follows the same steps as rolePlayBtn_Click for the picture-box button. Only the way the
        /// form closes differs.
        /// </summary>
        private void pictureBoxRolePlayBtn_Click(object sender, EventArgs e)
        {
            HideUnitList();
            mediaPlayer.Ctlcontrols.stop();
            this.goingToLearningPart = true;
            SweetLibrary.subPartNo = 255;
            UnitList.LoadUnitPart(SweetLibrary.unitNo, SweetLibrary.partNo, SweetLibrary.subPartNo, false);
            this.closeOfFormClicked = false;
            // Unlike rolePlayBtn_Click, this closes the form through
            // timerForCloseFormAfterFlashObjectClick rather than calling Close directly.
            this.timerForCloseFormAfterFlashObjectClick.Enabled = true;
        }

        /// <summary>
        /// Flips the text flag, passes it to the collection as TextShow and as the visible state,
        /// and sets the MyButton tooltip to match.
        /// </summary>
        private void LangTxtOnOffOperation()
        {
            HideUnitList();
            this.langTxtShow = !this.langTxtShow;
            this.langTxt.TextShow = this.langTxtShow;
            this.langTxt.SetTextVisibleState(this.langTxtShow);
            if (this.langTxtShow)
            {
                this.langTxtOnOffBtn.Tooltp.Text = "متن انگليسي خاموش";
            }
            else
            {
                this.langTxtOnOffBtn.Tooltp.Text = "متن انگليسي روشن";
            }
        }

        private void pictureBoxLangTxtOnOffBtn_Click(object sender, EventArgs e)
        {
            // Each toggle is two picture boxes placed at the same spot by
            // SetThisFormFlashButtonSizePosition. Clicking one raises the other, so the visible
            // image always matches the state.
            this.pictureBoxSecondaryLangTxtOnOffBtn.BringToFront();
            LangTxtOnOffOperation();
        }

        private void pictureBoxSecondaryLangTxtOnOffBtn_Click(object sender, EventArgs e)
        {
            this.pictureBoxLangTxtOnOffBtn.BringToFront();
            LangTxtOnOffOperation();
        }

        /// <summary>
        /// Flips the translation flag, animates and shows or hides the translation box, and updates
        /// the MyButton tooltip.
        /// </summary>
        private void PersianTxtOnOffOperation()
        {
            HideUnitList();
            this.persianTxtShow = !this.persianTxtShow;
            if (this.persianTxtShow)
            {
                this.persianTxtOnOffBtn.Tooltp.Text = "متن فارسي خاموش";
                SweetLibrary.AnimateWindow(translationText.Handle, 1000, 131088);
                this.translationText.Visible = this.persianTxtShow;
            }
            else
            {
                this.persianTxtOnOffBtn.Tooltp.Text = "متن فارسي روشن";
                SweetLibrary.AnimateWindow(translationText.Handle, 1000, 65552);
                this.translationText.Visible = this.persianTxtShow;
            }
        }

        private void pictureBoxPersianTxtOnOffBtn_Click(object sender, EventArgs e)
        {
            // Raises the other box of the pair before toggling, so the image on top follows the
            // new state.
            pictureBoxSecondaryPersianTxtOnOffBtn.BringToFront();
            PersianTxtOnOffOperation();
        }

        private void pictureBoxSecondaryPersianTxtOnOffBtn_Click(object sender, EventArgs e)
        {
            pictureBoxPersianTxtOnOffBtn.BringToFront();
            PersianTxtOnOffOperation();
        }
    }
}
