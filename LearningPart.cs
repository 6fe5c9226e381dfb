/*
 * Shows one part of a unit as a maximized form, and serves as the base for the concrete part
 * forms, which fill in virtual hooks such as LoadData, PlayBtnClick, FwdBtnClick and
 * SaveUserAnswer. The constructor builds the controls, loads the button images, sizes the
 * picture-box toolbox and writes the level caption from SweetLibrary's shared book, unit and part
 * numbers. LearningPart_Load then opens the unit's three resource streams through a MemoryCache,
 * reads tagged sections to create the part, practice, lesson and player buttons, lets the derived
 * form load its data, and loads the user's notes from an OLE DB table. Navigation handlers gather
 * answer status, set SweetLibrary.partNo or subPartNo, open the next form through LoadUnitPart and
 * close this one, either directly or by hiding it and starting a timer. FormClosing writes changed
 * notes and answers, then saves or renews the shared LessonAssesment depending on
 * goingToLearningPart and backButtonClicked.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Runtime.Caching;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using WMPLib;
using AxWMPLib;


namespace Fennoro
{   
    /// <summary>
    /// Members such as resizeForm, closeOfFormClicked, timerForCloseFormAfterFlashObjectClick,
    /// LoadUnitPart and HideUnitList are used here but declared in the base classes. Most fields
    /// are protected so that derived part forms can reach the streams, note lists, player controls
    /// and navigation flags.
    /// </summary>
    public class LearningPart : UnitList
    {
        #region declare controls
        //non flash buttons
        private MyButton HelpBtn;
        private MyButton DictionaryBtn;
        protected MyButton FwdBtn;
        protected MyButton RwdBtn;
        protected MyButton PlayBtn;
        protected MyButton PauseBtn;
        protected MyButton LessonBtn;
        protected MyButton PracticeBtnPattern;
        private System.Windows.Forms.ToolTip toolTip1;
        protected MyButton RecBtn;
        /// <summary>
        /// A flat Button with a background image, used only as a picture. It starts hidden, and
        /// nothing in this class attaches a click handler to it.
        /// </summary>
        private System.Windows.Forms.Button PracticeTitleLbl;
        protected MyButton partBtnPattern;
        /// <summary>
        /// Preview box that PartBtnMouseHoverHandler grows above a part button and
        /// PartBtnMouseLeaveHandler hides. Its designer size of 165 × 93 is the full size the
        /// animation ends at.
        /// </summary>
        private System.Windows.Forms.PictureBox partPicture;
        private MyButton WorkStudentBookBtn;

        /// <summary>
        /// Background strip for the player buttons, hidden in the designer. Its Tag is set to a
        /// marker string that other code may read during scaling.
        /// </summary>
        protected PictureBox playerToolbox;
        protected string[] partsName = new string[25];
        /// <summary>
        /// CreatePartButtons appends one entry per part in file order, so the position in the list
        /// equals each button's Index and equals partNo - 1. ArrangeFlashPartButtons resizes every
        /// entry using the size of entry 0.
        /// </summary>
        protected List<MyPictureBox> partButtons = new List<MyPictureBox>();
        /// <summary>
        /// Entries exist only for the subpart buttons that SetUnitComponents actually created. The
        /// rest stay null, which is why one highlighting path checks for null before calling
        /// ShowAlwaysClicked.
        /// </summary>
        protected MyPictureBox[] PracticeBtn = new MyPictureBox[11]; //the eleventh button is a pattern button
        /// <summary>
        /// Built entirely in code in the constructor, not in InitializeComponent. Its AlwaysClicked
        /// latch marks playback as running until rewind, pause or forward call ShowNormal.
        /// </summary>
        protected MyPictureBox myPictureBoxPlayBtn = new MyPictureBox();
        /// <summary>
        /// Built in the constructor like the play box. SetUnitComponents makes it visible only for
        /// ROLEPLAY parts, and ArrangeFlashMediaPlayerButtons places it right of the pause box.
        /// </summary>
        protected MyPictureBox myPictureBoxRecBtn = new MyPictureBox();
        #endregion

        #region variable declaration
        private const bool btnEnabled = true;
        private const bool btnDisabled = false;
        /// <summary>
        /// OpenFiles sets these to MemoryStreams over cached arrays, and OpenFilesOld sets them to
        /// FileStreams. Each stream has one position shared by every reader in the form:
        /// SetUnitComponents, CreatePartButtons, LoadMPFileName, LoadFootnote and the derived
        /// LoadData all seek and read through the same object.
        /// </summary>
        protected Stream languageFile, translationFile, timePositionFile;
        /// <summary>
        /// unitSubPartNum holds the subpart count read from the part section in SetUnitComponents.
        /// It decides how many practice buttons are created and whether they appear at all.
        /// </summary>
        protected byte unitPartsNum = 0, unitSubPartNum = 0;
        /// <summary>
        /// Equals the -1 that string.IndexOf returns when there is no match. isConversation and
        /// PartBtnClickHandler compare IndexOf results against it.
        /// </summary>
        protected const int NotFound = -1;
        /// <summary>
        /// Holds one slot per answerable item. SetAnswerStatus writes a slot only while it is still
        /// no_answer, so the first result recorded for an item sticks.
        /// </summary>
        protected List<AnswerStatusInfo> answerStatus = new List<AnswerStatusInfo>();
        /// <summary>
        /// Both are set in SetUnitComponents from the token that follows the part's header lines.
        /// PartHasLessonSubPart is true when that token is not the part's end tag; IsLessonSubPart
        /// additionally requires "LS" and subPartNo 0.
        /// </summary>
        protected bool PartHasLessonSubPart = false, IsLessonSubPart = false;
        /// <summary>
        /// Takes the form "{{unit" + unit string + AxNestdeLevelStr + "_" + partNo + "_" followed
        /// by either "LS" or the subpart letter. Section readers append their own header and
        /// "_beg}}" or "_end}}" to it.
        /// </summary>
        protected string seekSubPartStr;
        /// <summary>
        /// A note's Index equals its position here, and its name is "FormNote" + Index. Removed
        /// notes leave a null slot rather than shifting later entries, so every loop over this list
        /// skips nulls.
        /// </summary>
        protected List<MyNote> notes = new List<MyNote>(); //list of sweetbookform notes
        /// <summary>
        /// LoadNotes files picture notes by indexing this list with GroupNo and never adds inner
        /// lists itself. A derived form must create the inner lists in LoadData before LoadNotes
        /// runs.
        /// </summary>
        protected List<List<MyNote>> ImageNotes = new List<List<MyNote>>(); //First index is Image no. second index is no of note

        /// <summary>
        /// Set for the length of the hover animation. DelayTicksWithDoEvents pumps messages, so a
        /// second hover could otherwise start a second animation on the same preview box.
        /// </summary>
        private bool inShowPartBtn = false;
        /// <summary>
        /// The movie shown by the movie buttons. SetUnitComponents fills it with the subpart movie,
        /// the part movie or the unit movie, in that order of priority. It is separate from
        /// SweetLibrary.VirtualLearningMovieFileName, which holds only the unit movie.
        /// </summary>
        private string VirtualLearningMovieFileName="";
        /// <summary>
        /// Filled through AddToRightToolbox in the order the buttons should stack.
        /// ArrangeRightToolbox treats entry 0 as the fixed bottom anchor.
        /// </summary>
        protected List<MyButton> rightToolboxButtons = new List<MyButton>();
        /// <summary>
        /// Set by navigation to another part or subpart; FormClosing then skips
        /// GatherAnswersStatus.
        /// </summary>
        protected bool goingToLearningPart = false;
        /// <summary>
        /// Every user-action handler that checks this flag returns early while it is false.
        /// </summary>
        protected bool isReadyForUserAction;
        /// <summary>
        /// True while the lesson subpart is the one showing.
        /// </summary>
        private bool lessonBtnClicked;
        /// <summary>
        /// Set only by the two back-button handlers. It makes FormClosing save points and then
        /// leave LessonAssesment.lessonAsses null instead of creating a new assessment.
        /// </summary>
        private bool backButtonClicked;
        private bool secondaryPlayerBtnOnFront;

        #endregion

        /// <summary>
        /// The first line of the current subpart's section, such as ROLEPLAY or GRAMMAR. It selects
        /// which player buttons SetUnitComponents shows and which help image the help handlers
        /// open. It stays empty when the subpart section is not found.
        /// </summary>
        private string learningPartName="";
        private System.ComponentModel.IContainer components;
        protected MyButton addNoteBtn;
        protected MyButton VirtualLearningMovieBtn;
        protected MyButton progressBtn;
        protected System.Windows.Forms.PictureBox playerToolbox1;
        /// <summary>
        /// SetAddNoteMode keeps this flag, the cursor shape and the add-note tooltip in step.
        /// AddNote clears it after any single left click on the form.
        /// </summary>
        protected bool addNoteMode = false;
        /// <summary>
        /// LoadNotes puts notes of surface OnLangTxt here and notes of surface OnPracDes in the
        /// list below. Both kinds are hidden on load and tagged "NoScale"; a derived form decides
        /// where to show them.
        /// </summary>
        protected List<MyNote> textScrollCollectionNotes = new List<MyNote>();
        protected List<MyNote> textCollectionNotes = new List<MyNote>();
        /// <summary>
        /// Kept hidden in the designer and again in the constructor. Every handler that opens a
        /// modal dialog or leaves the part calls Ctlcontrols.stop first, so audio does not keep
        /// playing behind the new window.
        /// </summary>
        protected AxWindowsMediaPlayer mediaPlayer;
        protected MyButton footnoteBtn;
        /// <summary>
        /// Read-only, multiline, right-to-left box that LoadFootnote fills from the translation
        /// file. The footnote handlers slide it in and out with SweetLibrary's text box effects.
        /// </summary>
        protected System.Windows.Forms.TextBox footnote;
        private System.Windows.Forms.PictureBox pictureBoxPartBtnPattern;
        protected System.Windows.Forms.PictureBox pictureBoxRwdBtn;
        protected System.Windows.Forms.PictureBox pictureBoxPlayBtn;
        protected System.Windows.Forms.PictureBox pictureBoxPauseBtn;
        protected System.Windows.Forms.PictureBox pictureBoxFwdBtn;
        protected System.Windows.Forms.PictureBox pictureBoxDictionaryBtn;
        protected System.Windows.Forms.PictureBox pictureBoxVirtualLearningMovieBtn;
        protected System.Windows.Forms.PictureBox pictureBoxAddNoteBtn;
        protected System.Windows.Forms.PictureBox pictureBoxProgressBtn;
        protected System.Windows.Forms.PictureBox pictureBoxHelpBtn;
        protected System.Windows.Forms.PictureBox pictureBoxWorkBookBtn;
        /// <summary>
        /// The ClickedBtn boxes below share position and size with their normal partners. Each pair
        /// shows one state or the other purely by which box is in front.
        /// </summary>
        protected System.Windows.Forms.PictureBox pictureBoxDictionaryClickedBtn;
        protected System.Windows.Forms.PictureBox pictureBoxAddNoteClickedBtn;
        protected System.Windows.Forms.PictureBox pictureBoxFootnoteBtn;
        protected System.Windows.Forms.PictureBox pictureBoxFootnoteClickedBtn;
        protected System.Windows.Forms.PictureBox pictureBoxVirtualLearningMovieClickedBtn;
        protected System.Windows.Forms.PictureBox pictureBoxProgressClickedBtn;
        protected System.Windows.Forms.PictureBox pictureBoxHelpClickedBtn;
        protected PictureBox pictureBoxPracticeBtnPattern;
        protected PictureBox pictureBoxLessonBtn;


        #region Native
        /// <summary>
        /// components owns toolTip1, so disposing it releases the tooltip along with the form.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing && components != null )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Every MyButton created here starts hidden, while most of the picture boxes start
        /// visible. The picture boxes' designer positions and sizes are replaced in the constructor
        /// by SetThisFormFlashButtonSizePosition. The SetChildIndex calls run in sequence, each
        /// moving a control to index 0, so the control moved last ends up frontmost.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LearningPart));
            this.HelpBtn = new MyButton();
            this.DictionaryBtn = new MyButton();
            this.RwdBtn = new MyButton();
            this.PlayBtn = new MyButton();
            this.PauseBtn = new MyButton();
            this.FwdBtn = new MyButton();
            this.LessonBtn = new MyButton();
            this.PracticeBtnPattern = new MyButton();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.RecBtn = new MyButton();
            this.PracticeTitleLbl = new System.Windows.Forms.Button();
            this.partBtnPattern = new MyButton();
            this.partPicture = new System.Windows.Forms.PictureBox();
            this.WorkStudentBookBtn = new MyButton();
            this.playerToolbox = new System.Windows.Forms.PictureBox();
            this.addNoteBtn = new MyButton();
            this.VirtualLearningMovieBtn = new MyButton();
            this.progressBtn = new MyButton();
            this.mediaPlayer = new AxWMPLib.AxWindowsMediaPlayer();
            this.footnoteBtn = new MyButton();
            this.footnote = new System.Windows.Forms.TextBox();
            this.pictureBoxDictionaryBtn = new PictureBox();
            this.pictureBoxVirtualLearningMovieBtn = new PictureBox();
            this.pictureBoxAddNoteBtn = new PictureBox();
            this.pictureBoxProgressBtn = new PictureBox();
            this.pictureBoxHelpBtn = new PictureBox();
            this.pictureBoxWorkBookBtn = new PictureBox();
            this.pictureBoxPartBtnPattern = new PictureBox();
            this.pictureBoxRwdBtn = new PictureBox();
            this.pictureBoxPlayBtn = new PictureBox();
            this.pictureBoxPauseBtn = new PictureBox();
            this.pictureBoxFwdBtn = new PictureBox();
            this.pictureBoxDictionaryClickedBtn = new PictureBox();
            this.pictureBoxAddNoteClickedBtn = new PictureBox();
            this.pictureBoxFootnoteBtn = new PictureBox();
            this.pictureBoxFootnoteClickedBtn = new PictureBox();
            this.pictureBoxVirtualLearningMovieClickedBtn = new PictureBox();
            this.pictureBoxProgressClickedBtn = new PictureBox();
            this.pictureBoxHelpClickedBtn = new PictureBox();
            this.pictureBoxPracticeBtnPattern = new PictureBox();
            this.pictureBoxLessonBtn = new PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.UnitLbl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxUnitListBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.normalBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.closeBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.minimizeBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.maximizeBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.homeBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCloseBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxMinimizeBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxHomeBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBackBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.HelpBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DictionaryBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RwdBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PlayBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PauseBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FwdBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LessonBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PracticeBtnPattern)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RecBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.partBtnPattern)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.partPicture)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.WorkStudentBookBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.playerToolbox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.addNoteBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.VirtualLearningMovieBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mediaPlayer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.footnoteBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDictionaryBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxVirtualLearningMovieBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxAddNoteBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxProgressBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxHelpBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxWorkBookBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPartBtnPattern)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxRwdBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPlayBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPauseBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxFwdBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDictionaryClickedBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxAddNoteClickedBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxFootnoteBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxFootnoteClickedBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxVirtualLearningMovieClickedBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxProgressClickedBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxHelpClickedBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPracticeBtnPattern)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLessonBtn)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBoxUnitListBtn
            // 
            this.pictureBoxUnitListBtn.Location = new System.Drawing.Point(174, 212);
            // 
            // levelName
            // 
            this.levelName.Location = new System.Drawing.Point(115, 98);
            // 
            // HelpBtn
            // 
            this.HelpBtn.AlwaysClicked = false;
            this.HelpBtn.BackColor = System.Drawing.Color.Transparent;
            this.HelpBtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("HelpBtn.BackgroundImage")));
            this.HelpBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.HelpBtn.ClickImageFileName = null;
            this.HelpBtn.Has3StateImages = true;
            this.HelpBtn.Index = ((byte)(0));
            this.HelpBtn.IsImageFromAVPath = false;
            this.HelpBtn.Location = new System.Drawing.Point(9, 313);
            this.HelpBtn.Margin = new System.Windows.Forms.Padding(0);
            this.HelpBtn.Name = "HelpBtn";
            this.HelpBtn.NormalImageFileName = "helpbtnnorm.jpg";
            this.HelpBtn.OverImageFileName = "helpbtnover.jpg";
            this.HelpBtn.RightTooltipAlign = false;
            this.HelpBtn.Size = new System.Drawing.Size(60, 60);
            this.HelpBtn.TabIndex = 30;
            this.HelpBtn.TabStop = false;
            this.HelpBtn.Visible = false;
            this.HelpBtn.Click += new System.EventHandler(this.HelpBtn_Click);
             
            // 
            // DictionaryBtn
            // 
            this.DictionaryBtn.AlwaysClicked = false;
            this.DictionaryBtn.BackColor = System.Drawing.Color.Transparent;
            this.DictionaryBtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("DictionaryBtn.BackgroundImage")));
            this.DictionaryBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.DictionaryBtn.ClickImageFileName = "dictbtnclick.jpg";
            this.DictionaryBtn.Has3StateImages = true;
            this.DictionaryBtn.Index = ((byte)(0));
            this.DictionaryBtn.IsImageFromAVPath = false;
            this.DictionaryBtn.Location = new System.Drawing.Point(9, 382);
            this.DictionaryBtn.Margin = new System.Windows.Forms.Padding(0);
            this.DictionaryBtn.Name = "DictionaryBtn";
            this.DictionaryBtn.NormalImageFileName = "dictbtnnorm.jpg";
            this.DictionaryBtn.OverImageFileName = "dictbtnover.jpg";
            this.DictionaryBtn.RightTooltipAlign = false;
            this.DictionaryBtn.Size = new System.Drawing.Size(60, 60);
            this.DictionaryBtn.TabIndex = 32;
            this.DictionaryBtn.TabStop = false;
            this.DictionaryBtn.Visible = false;
            this.DictionaryBtn.Click += new System.EventHandler(this.DictionaryBtn_Click);
            // 
            // RwdBtn
            // 
            this.RwdBtn.AlwaysClicked = false;
            this.RwdBtn.BackColor = System.Drawing.Color.Transparent;
            this.RwdBtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("RwdBtn.BackgroundImage")));
            this.RwdBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.RwdBtn.ClickImageFileName = "RwdBtnClick.jpg";
            this.RwdBtn.Has3StateImages = true;
            this.RwdBtn.Index = ((byte)(0));
            this.RwdBtn.IsImageFromAVPath = false;
            this.RwdBtn.Location = new System.Drawing.Point(13, 607);
            this.RwdBtn.Margin = new System.Windows.Forms.Padding(0);
            this.RwdBtn.Name = "RwdBtn";
            this.RwdBtn.NormalImageFileName = "RwdBtnnorm.jpg";
            this.RwdBtn.OverImageFileName = "RwdBtnover.jpg";
            this.RwdBtn.RightTooltipAlign = false;
            this.RwdBtn.Size = new System.Drawing.Size(30, 30);
            this.RwdBtn.TabIndex = 34;
            this.RwdBtn.TabStop = false;
            this.RwdBtn.Visible = false;
            this.RwdBtn.Click += new System.EventHandler(this.RwdBtn_Click);
            // 
            // PlayBtn
            // 
            this.PlayBtn.AlwaysClicked = false;
            this.PlayBtn.BackColor = System.Drawing.Color.Transparent;
            this.PlayBtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("PlayBtn.BackgroundImage")));
            this.PlayBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.PlayBtn.ClickImageFileName = "PlayBtnClick.jpg";
            this.PlayBtn.Has3StateImages = true;
            this.PlayBtn.Index = ((byte)(0));
            this.PlayBtn.IsImageFromAVPath = false;
            this.PlayBtn.Location = new System.Drawing.Point(45, 607);
            this.PlayBtn.Margin = new System.Windows.Forms.Padding(0);
            this.PlayBtn.Name = "PlayBtn";
            this.PlayBtn.NormalImageFileName = "PlayBtnnorm.jpg";
            this.PlayBtn.OverImageFileName = "PlayBtnover.jpg";
            this.PlayBtn.RightTooltipAlign = false;
            this.PlayBtn.Size = new System.Drawing.Size(30, 30);
            this.PlayBtn.TabIndex = 35;
            this.PlayBtn.TabStop = false;
            this.PlayBtn.Visible = false;
            this.PlayBtn.Click += new System.EventHandler(this.PlayBtn_Click);
            // 
            // PauseBtn
            // 
            this.PauseBtn.AlwaysClicked = false;
            this.PauseBtn.BackColor = System.Drawing.Color.Transparent;
            this.PauseBtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("PauseBtn.BackgroundImage")));
            this.PauseBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.PauseBtn.ClickImageFileName = "PauseBtnClick.jpg";
            this.PauseBtn.Has3StateImages = true;
            this.PauseBtn.Index = ((byte)(0));
            this.PauseBtn.IsImageFromAVPath = false;
            this.PauseBtn.Location = new System.Drawing.Point(78, 607);
            this.PauseBtn.Margin = new System.Windows.Forms.Padding(0);
            this.PauseBtn.Name = "PauseBtn";
            this.PauseBtn.NormalImageFileName = "PauseBtnnorm.jpg";
            this.PauseBtn.OverImageFileName = "PauseBtnover.jpg";
            this.PauseBtn.RightTooltipAlign = false;
            this.PauseBtn.Size = new System.Drawing.Size(30, 30);
            this.PauseBtn.TabIndex = 36;
            this.PauseBtn.TabStop = false;
            this.PauseBtn.Visible = false;
            this.PauseBtn.Click += new System.EventHandler(this.PauseBtn_Click);
            // 
            // FwdBtn
            // 
            this.FwdBtn.AlwaysClicked = false;
            this.FwdBtn.BackColor = System.Drawing.Color.Transparent;
            this.FwdBtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("FwdBtn.BackgroundImage")));
            this.FwdBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.FwdBtn.ClickImageFileName = "FwdBtnClick.jpg";
            this.FwdBtn.Has3StateImages = true;
            this.FwdBtn.Index = ((byte)(0));
            this.FwdBtn.IsImageFromAVPath = false;
            this.FwdBtn.Location = new System.Drawing.Point(112, 607);
            this.FwdBtn.Margin = new System.Windows.Forms.Padding(0);
            this.FwdBtn.Name = "FwdBtn";
            this.FwdBtn.NormalImageFileName = "FwdBtnnorm.jpg";
            this.FwdBtn.OverImageFileName = "FwdBtnover.jpg";
            this.FwdBtn.RightTooltipAlign = false;
            this.FwdBtn.Size = new System.Drawing.Size(30, 30);
            this.FwdBtn.TabIndex = 37;
            this.FwdBtn.TabStop = false;
            this.FwdBtn.Visible = false;
            this.FwdBtn.Click += new System.EventHandler(this.FwdBtn_Click);
            // 
            // LessonBtn
            // 
            this.LessonBtn.AlwaysClicked = false;
            this.LessonBtn.BackgroundImage = global::SweetBaseForms.Properties.Resources.LESSONBTNNORM;
            this.LessonBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.LessonBtn.ClickImageFileName = "LessonBtnClick.jpg";
            this.LessonBtn.Has3StateImages = true;
            this.LessonBtn.Index = ((byte)(0));
            this.LessonBtn.IsImageFromAVPath = false;
            this.LessonBtn.Location = new System.Drawing.Point(30, 575);
            this.LessonBtn.Margin = new System.Windows.Forms.Padding(0);
            this.LessonBtn.Name = "LessonBtn";
            this.LessonBtn.NormalImageFileName = "LessonBtnnorm.jpg";
            this.LessonBtn.OverImageFileName = "LessonBtnover.jpg";
            this.LessonBtn.RightTooltipAlign = false;
            this.LessonBtn.Size = new System.Drawing.Size(60, 20);
            this.LessonBtn.TabIndex = 38;
            this.LessonBtn.TabStop = false;
            this.LessonBtn.Visible = false;
            this.LessonBtn.Click += new System.EventHandler(this.LessonBtn_Click);
            // 
            // PracticeBtnPattern
            // 
            this.PracticeBtnPattern.AlwaysClicked = false;
            this.PracticeBtnPattern.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("PracticeBtnPattern.BackgroundImage")));
            this.PracticeBtnPattern.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.PracticeBtnPattern.ClickImageFileName = "LessonBtnClick.jpg";
            this.PracticeBtnPattern.Has3StateImages = true;
            this.PracticeBtnPattern.Index = ((byte)(0));
            this.PracticeBtnPattern.IsImageFromAVPath = false;
            this.PracticeBtnPattern.Location = new System.Drawing.Point(174, 572);
            this.PracticeBtnPattern.Margin = new System.Windows.Forms.Padding(0);
            this.PracticeBtnPattern.Name = "PracticeBtnPattern";
            this.PracticeBtnPattern.NormalImageFileName = "LessonBtnnorm.jpg";
            this.PracticeBtnPattern.OverImageFileName = "LessonBtnover.jpg";
            this.PracticeBtnPattern.RightTooltipAlign = false;
            this.PracticeBtnPattern.Size = new System.Drawing.Size(26, 26);
            this.PracticeBtnPattern.TabIndex = 41;
            this.PracticeBtnPattern.TabStop = false;
            this.PracticeBtnPattern.Visible = false;
           
            // 
            // RecBtn
            // 
            this.RecBtn.AlwaysClicked = false;
            this.RecBtn.BackColor = System.Drawing.Color.Transparent;
            this.RecBtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("RecBtn.BackgroundImage")));
            this.RecBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.RecBtn.ClickImageFileName = "RecBtnClick.jpg";
            this.RecBtn.Has3StateImages = true;
            this.RecBtn.Index = ((byte)(0));
            this.RecBtn.IsImageFromAVPath = false;
            this.RecBtn.Location = new System.Drawing.Point(146, 607);
            this.RecBtn.Margin = new System.Windows.Forms.Padding(0);
            this.RecBtn.Name = "RecBtn";
            this.RecBtn.NormalImageFileName = "RecBtnnorm.jpg";
            this.RecBtn.OverImageFileName = "RecBtnover.jpg";
            this.RecBtn.RightTooltipAlign = false;
            this.RecBtn.Size = new System.Drawing.Size(30, 30);
            this.RecBtn.TabIndex = 43;
            this.RecBtn.TabStop = false;
            this.RecBtn.Visible = false;
            this.RecBtn.Click += new System.EventHandler(this.RecBtn_Click);
            // 
            // PracticeTitleLbl
            // 
            this.PracticeTitleLbl.BackgroundImage = global::SweetBaseForms.Properties.Resources.PRACTICETITLE;
            this.PracticeTitleLbl.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.PracticeTitleLbl.FlatAppearance.BorderSize = 0;
            this.PracticeTitleLbl.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.PracticeTitleLbl.Location = new System.Drawing.Point(104, 575);
            this.PracticeTitleLbl.Name = "PracticeTitleLbl";
            this.PracticeTitleLbl.Size = new System.Drawing.Size(60, 20);
            this.PracticeTitleLbl.TabIndex = 60;
            this.PracticeTitleLbl.TabStop = false;
            this.PracticeTitleLbl.UseVisualStyleBackColor = true;
            this.PracticeTitleLbl.Visible = false;
            
            // 
            // partBtnPattern
            // 
            this.partBtnPattern.AlwaysClicked = false;
            this.partBtnPattern.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("partBtnPattern.BackgroundImage")));
            this.partBtnPattern.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.partBtnPattern.ClickImageFileName = "LessonBtnClick.jpg";
            this.partBtnPattern.Has3StateImages = true;
            this.partBtnPattern.Index = ((byte)(0));
            this.partBtnPattern.IsImageFromAVPath = false;
            this.partBtnPattern.Location = new System.Drawing.Point(216, 610);
            this.partBtnPattern.Margin = new System.Windows.Forms.Padding(0);
            this.partBtnPattern.Name = "partBtnPattern";
            this.partBtnPattern.NormalImageFileName = "LessonBtnnorm.jpg";
            this.partBtnPattern.OverImageFileName = "LessonBtnover.jpg";
            this.partBtnPattern.RightTooltipAlign = false;
            this.partBtnPattern.Size = new System.Drawing.Size(53, 36);
            this.partBtnPattern.TabIndex = 52;
            this.partBtnPattern.TabStop = false;
            this.partBtnPattern.Visible = false;
            // 
            // partPicture
            // 
            this.partPicture.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.partPicture.Location = new System.Drawing.Point(78, 415);
            this.partPicture.Name = "partPicture";
            this.partPicture.Size = new System.Drawing.Size(165, 93);
            this.partPicture.TabIndex = 61;
            this.partPicture.TabStop = false;
            this.partPicture.Visible = false;
            // 
            // WorkStudentBookBtn
            // 
            this.WorkStudentBookBtn.AlwaysClicked = false;
            this.WorkStudentBookBtn.BackColor = System.Drawing.Color.Transparent;
            this.WorkStudentBookBtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("WorkStudentBookBtn.BackgroundImage")));
            this.WorkStudentBookBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.WorkStudentBookBtn.ClickImageFileName = "workbook2click.jpg";
            this.WorkStudentBookBtn.Has3StateImages = true;
            this.WorkStudentBookBtn.Index = ((byte)(0));
            this.WorkStudentBookBtn.IsImageFromAVPath = false;
            this.WorkStudentBookBtn.Location = new System.Drawing.Point(9, 448);
            this.WorkStudentBookBtn.Name = "WorkStudentBookBtn";
            this.WorkStudentBookBtn.NormalImageFileName = "workbook2norm.jpg";
            this.WorkStudentBookBtn.OverImageFileName = "workbook2over.jpg";
            this.WorkStudentBookBtn.RightTooltipAlign = false;
            this.WorkStudentBookBtn.Size = new System.Drawing.Size(60, 60);
            this.WorkStudentBookBtn.TabIndex = 62;
            this.WorkStudentBookBtn.TabStop = false;
            this.WorkStudentBookBtn.Visible = false;
            this.WorkStudentBookBtn.Click += new System.EventHandler(this.WorkBookBtn_Click);
            // 
            // playerToolbox
            // 
            this.playerToolbox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("playerToolbox.BackgroundImage")));
            this.playerToolbox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.playerToolbox.Location = new System.Drawing.Point(5, 600);
            this.playerToolbox.Name = "playerToolbox";
            this.playerToolbox.Size = new System.Drawing.Size(180, 44);
            this.playerToolbox.TabIndex = 88;
            this.playerToolbox.TabStop = false;
            this.playerToolbox.Tag = "NonImageScaleBehavior";
            this.playerToolbox.Visible = false;
            // 
            // addNoteBtn
            // 
            this.addNoteBtn.AlwaysClicked = false;
            this.addNoteBtn.BackColor = System.Drawing.Color.Transparent;
            this.addNoteBtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("addNoteBtn.BackgroundImage")));
            this.addNoteBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.addNoteBtn.ClickImageFileName = "noteclick.jpg";
            this.addNoteBtn.Has3StateImages = true;
            this.addNoteBtn.Index = ((byte)(0));
            this.addNoteBtn.IsImageFromAVPath = false;
            this.addNoteBtn.Location = new System.Drawing.Point(9, 182);
            this.addNoteBtn.Name = "addNoteBtn";
            this.addNoteBtn.NormalImageFileName = "notenorm.jpg";
            this.addNoteBtn.OverImageFileName = "noteover.jpg";
            this.addNoteBtn.RightTooltipAlign = false;
            this.addNoteBtn.Size = new System.Drawing.Size(60, 60);
            this.addNoteBtn.TabIndex = 90;
            this.addNoteBtn.TabStop = false;
            this.addNoteBtn.Visible = false;
            this.addNoteBtn.Click += new System.EventHandler(this.addNoteBtn_Click);
            // 
            // VirtualLearningMovieBtn
            // 
            this.VirtualLearningMovieBtn.AlwaysClicked = false;
            this.VirtualLearningMovieBtn.BackColor = System.Drawing.Color.Transparent;
            this.VirtualLearningMovieBtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("VirtualLearningMovieBtn.BackgroundImage")));
            this.VirtualLearningMovieBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.VirtualLearningMovieBtn.ClickImageFileName = "VLearningclick.jpg";
            this.VirtualLearningMovieBtn.Has3StateImages = true;
            this.VirtualLearningMovieBtn.Index = ((byte)(0));
            this.VirtualLearningMovieBtn.IsImageFromAVPath = false;
            this.VirtualLearningMovieBtn.Location = new System.Drawing.Point(9, 113);
            this.VirtualLearningMovieBtn.Name = "VirtualLearningMovieBtn";
            this.VirtualLearningMovieBtn.NormalImageFileName = "VLearningnorm.jpg";
            this.VirtualLearningMovieBtn.OverImageFileName = "VLearningover.jpg";
            this.VirtualLearningMovieBtn.RightTooltipAlign = false;
            this.VirtualLearningMovieBtn.Size = new System.Drawing.Size(60, 60);
            this.VirtualLearningMovieBtn.TabIndex = 91;
            this.VirtualLearningMovieBtn.TabStop = false;
            this.VirtualLearningMovieBtn.Visible = false;
            this.VirtualLearningMovieBtn.Click += new System.EventHandler(this.VirtualLearningMovieBtn_Click);
            // 
            // progressBtn
            // 
            this.progressBtn.AlwaysClicked = false;
            this.progressBtn.BackColor = System.Drawing.Color.Transparent;
            this.progressBtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("progressBtn.BackgroundImage")));
            this.progressBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.progressBtn.ClickImageFileName = "ProgressBtnclick.jpg";
            this.progressBtn.Has3StateImages = true;
            this.progressBtn.Index = ((byte)(0));
            this.progressBtn.IsImageFromAVPath = false;
            this.progressBtn.Location = new System.Drawing.Point(9, 250);
            this.progressBtn.Name = "progressBtn";
            this.progressBtn.NormalImageFileName = "ProgressBtnnorm.jpg";
            this.progressBtn.OverImageFileName = "ProgressBtnover.jpg";
            this.progressBtn.RightTooltipAlign = false;
            this.progressBtn.Size = new System.Drawing.Size(60, 60);
            this.progressBtn.TabIndex = 92;
            this.progressBtn.TabStop = false;
            this.progressBtn.Visible = false;
            this.progressBtn.Click += new System.EventHandler(this.progressBtn_Click);
            // 
            // mediaPlayer
            // 
            this.mediaPlayer.Enabled = true;
            this.mediaPlayer.Location = new System.Drawing.Point(604, 116);
            this.mediaPlayer.Name = "mediaPlayer";
            this.mediaPlayer.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("mediaPlayer.OcxState")));
            this.mediaPlayer.Size = new System.Drawing.Size(289, 247);
            this.mediaPlayer.TabIndex = 47;
            this.mediaPlayer.Visible = false;
            this.mediaPlayer.ClickEvent += new AxWMPLib._WMPOCXEvents_ClickEventHandler(this.mediaPlayer_ClickEvent);
            this.mediaPlayer.DoubleClickEvent += new AxWMPLib._WMPOCXEvents_DoubleClickEventHandler(this.mediaPlayer_DoubleClickEvent);
            // 
            // footnoteBtn
            // 
            this.footnoteBtn.AlwaysClicked = false;
            this.footnoteBtn.BackColor = System.Drawing.Color.Transparent;
            this.footnoteBtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("footnoteBtn.BackgroundImage")));
            this.footnoteBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.footnoteBtn.ClickImageFileName = "PersTxtShwClick.jpg";
            this.footnoteBtn.Has3StateImages = true;
            this.footnoteBtn.Index = ((byte)(0));
            this.footnoteBtn.IsImageFromAVPath = false;
            this.footnoteBtn.Location = new System.Drawing.Point(940, 376);
            this.footnoteBtn.Margin = new System.Windows.Forms.Padding(0);
            this.footnoteBtn.Name = "footnoteBtn";
            this.footnoteBtn.NormalImageFileName = "PersTxtShwNorm.jpg";
            this.footnoteBtn.OverImageFileName = "PersTxtShwOver.jpg";
            this.footnoteBtn.RightTooltipAlign = false;
            this.footnoteBtn.Size = new System.Drawing.Size(60, 60);
            this.footnoteBtn.TabIndex = 125;
            this.footnoteBtn.TabStop = false;
            this.footnoteBtn.Visible = false;
            this.footnoteBtn.Click += new System.EventHandler(this.footnoteBtn_Click);
            // 
            // footnote
            // 
            this.footnote.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.footnote.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.footnote.Location = new System.Drawing.Point(601, 394);
            this.footnote.Multiline = true;
            this.footnote.Name = "footnote";
            this.footnote.ReadOnly = true;
            this.footnote.RightToLeft = RightToLeft.Yes;
            this.footnote.ScrollBars = ScrollBars.Vertical;
            this.footnote.Size = new System.Drawing.Size(320, 131);
            this.footnote.TabIndex = 124;
            this.footnote.Visible = false;
            


            // pictureBoxDictionaryBtn
            this.pictureBoxDictionaryBtn.Enabled = true;
            this.pictureBoxDictionaryBtn.Location = new System.Drawing.Point(11, 389);
            this.pictureBoxDictionaryBtn.Name = "pictureBoxDictionaryBtn";
            this.pictureBoxDictionaryBtn.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureBoxDictionaryBtn.Cursor = SweetLibrary.GetButtonMouseIcon();
            this.pictureBoxDictionaryBtn.Size = new System.Drawing.Size(192, 192);
            this.pictureBoxDictionaryBtn.TabIndex = 126;
            this.pictureBoxDictionaryBtn.Click += new System.EventHandler(this.pictureBoxDictionaryBtn_Click);
            // pictureBoxVirtualLearningMovieBtn
            this.pictureBoxVirtualLearningMovieBtn.Enabled = true;
            this.pictureBoxVirtualLearningMovieBtn.Location = new System.Drawing.Point(-7, 157);
            this.pictureBoxVirtualLearningMovieBtn.Name = "pictureBoxVirtualLearningMovieBtn";
            this.pictureBoxVirtualLearningMovieBtn.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureBoxVirtualLearningMovieBtn.Cursor = SweetLibrary.GetButtonMouseIcon();
            this.pictureBoxVirtualLearningMovieBtn.Size = new System.Drawing.Size(192, 192);
            this.pictureBoxVirtualLearningMovieBtn.TabIndex = 127;
            this.pictureBoxVirtualLearningMovieBtn.Click += new System.EventHandler(this.pictureBoxVirtualLearningMovieBtn_Click);
            // pictureBoxAddNoteBtn
            this.pictureBoxAddNoteBtn.Enabled = true;
            this.pictureBoxAddNoteBtn.Location = new System.Drawing.Point(11, 188);
            this.pictureBoxAddNoteBtn.Name = "pictureBoxAddNoteBtn";
            this.pictureBoxAddNoteBtn.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureBoxAddNoteBtn.Cursor = SweetLibrary.GetButtonMouseIcon();
            this.pictureBoxAddNoteBtn.Size = new System.Drawing.Size(192, 192);
            this.pictureBoxAddNoteBtn.TabIndex = 128;
            this.pictureBoxAddNoteBtn.Click += new System.EventHandler(this.pictureBoxAddNoteBtn_Click);
            // pictureBoxProgressBtn
            this.pictureBoxProgressBtn.Enabled = true;
            this.pictureBoxProgressBtn.Location = new System.Drawing.Point(11, 255);
            this.pictureBoxProgressBtn.Name = "pictureBoxProgressBtn";
            this.pictureBoxProgressBtn.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureBoxProgressBtn.Cursor = SweetLibrary.GetButtonMouseIcon();
            this.pictureBoxProgressBtn.Size = new System.Drawing.Size(192, 192);
            this.pictureBoxProgressBtn.TabIndex = 129;
            this.pictureBoxProgressBtn.Click += new System.EventHandler(this.pictureBoxProgressBtn_Click);
            // pictureBoxHelpBtn
            this.pictureBoxHelpBtn.Enabled = true;
            this.pictureBoxHelpBtn.Location = new System.Drawing.Point(11, 322);
            this.pictureBoxHelpBtn.Name = "pictureBoxHelpBtn";
            this.pictureBoxHelpBtn.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureBoxHelpBtn.Cursor = SweetLibrary.GetButtonMouseIcon();
            this.pictureBoxHelpBtn.Size = new System.Drawing.Size(192, 192);
            this.pictureBoxHelpBtn.TabIndex = 130;
            this.pictureBoxHelpBtn.Click += new System.EventHandler(this.pictureBoxHelpBtn_Click);
            // pictureBoxWorkBookBtn
            this.pictureBoxWorkBookBtn.Enabled = true;
            this.pictureBoxWorkBookBtn.Location = new System.Drawing.Point(5, 394);
            this.pictureBoxWorkBookBtn.Name = "pictureBoxWorkBookBtn";
            this.pictureBoxWorkBookBtn.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureBoxWorkBookBtn.Cursor = SweetLibrary.GetButtonMouseIcon();
            this.pictureBoxWorkBookBtn.Size = new System.Drawing.Size(68, 65);
            this.pictureBoxWorkBookBtn.TabIndex = 131;
            this.pictureBoxWorkBookBtn.Click += new System.EventHandler(this.pictureBoxWorkStudentBookBtn_Click);
            // pictureBoxPartBtnPattern
            this.pictureBoxPartBtnPattern.Enabled = true;
            this.pictureBoxPartBtnPattern.Location = new System.Drawing.Point(214, 630);
            this.pictureBoxPartBtnPattern.Name = "pictureBoxPartBtnPattern";
            this.pictureBoxPartBtnPattern.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureBoxPartBtnPattern.Cursor = SweetLibrary.GetButtonMouseIcon();
            this.pictureBoxPartBtnPattern.Size = new System.Drawing.Size(68, 65);
            this.pictureBoxPartBtnPattern.TabIndex = 132;
            this.pictureBoxPartBtnPattern.Visible = false;
            // pictureBoxRwdBtn
            this.pictureBoxRwdBtn.Enabled = true;
            this.pictureBoxRwdBtn.Location = new System.Drawing.Point(-7, 662);
            this.pictureBoxRwdBtn.Name = "pictureBoxRwdBtn";
            this.pictureBoxRwdBtn.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureBoxRwdBtn.Cursor = SweetLibrary.GetButtonMouseIcon();
            this.pictureBoxRwdBtn.Size = new System.Drawing.Size(192, 192);
            this.pictureBoxRwdBtn.TabIndex = 133;
            this.pictureBoxRwdBtn.Visible = false;
            this.pictureBoxRwdBtn.Click += new System.EventHandler(this.pictureBoxRwdBtn_Click);
            // pictureBoxPlayBtn
            this.pictureBoxPlayBtn.Enabled = true;
            this.pictureBoxPlayBtn.Location = new System.Drawing.Point(362, 611);
            this.pictureBoxPlayBtn.Name = "pictureBoxPlayBtn";
            this.pictureBoxPlayBtn.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureBoxPlayBtn.Cursor = SweetLibrary.GetButtonMouseIcon();
            this.pictureBoxPlayBtn.Size = new System.Drawing.Size(34, 36);
            this.pictureBoxPlayBtn.TabIndex = 134;
            this.pictureBoxPlayBtn.Visible = false;
            // pictureBoxPauseBtn
            this.pictureBoxPauseBtn.Enabled = true;
            this.pictureBoxPauseBtn.Location = new System.Drawing.Point(203, 548);
            this.pictureBoxPauseBtn.Name = "pictureBoxPauseBtn";
            this.pictureBoxPauseBtn.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureBoxPauseBtn.Cursor = SweetLibrary.GetButtonMouseIcon();
            this.pictureBoxPauseBtn.Size = new System.Drawing.Size(34, 36);
            this.pictureBoxPauseBtn.TabIndex = 135;
            this.pictureBoxPauseBtn.Visible = false;
            this.pictureBoxPauseBtn.Click += new System.EventHandler(this.pictureBoxPauseBtn_Click);
            // pictureBoxFwdBtn
            this.pictureBoxFwdBtn.Enabled = true;
            this.pictureBoxFwdBtn.Location = new System.Drawing.Point(41, 662);
            this.pictureBoxFwdBtn.Name = "pictureBoxFwdBtn";
            this.pictureBoxFwdBtn.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureBoxFwdBtn.Cursor = SweetLibrary.GetButtonMouseIcon();
            this.pictureBoxFwdBtn.Size = new System.Drawing.Size(192, 192);
            this.pictureBoxFwdBtn.TabIndex = 136;
            this.pictureBoxFwdBtn.Visible = false;
            this.pictureBoxFwdBtn.Click += new System.EventHandler(this.pictureBoxFwdBtn_Click);
            // pictureBoxDictionaryClickedBtn
            this.pictureBoxDictionaryClickedBtn.Enabled = true;
            this.pictureBoxDictionaryClickedBtn.Location = new System.Drawing.Point(413, 257);
            this.pictureBoxDictionaryClickedBtn.Name = "pictureBoxDictionaryClickedBtn";
            this.pictureBoxDictionaryClickedBtn.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureBoxDictionaryClickedBtn.Cursor = SweetLibrary.GetButtonMouseIcon();
            this.pictureBoxDictionaryClickedBtn.Size = new System.Drawing.Size(192, 192);
            this.pictureBoxDictionaryClickedBtn.TabIndex = 140;
            this.pictureBoxDictionaryClickedBtn.Click += new System.EventHandler(this.pictureBoxDictionaryClickedBtn_Click);
            // pictureBoxAddNoteClickedBtn
            this.pictureBoxAddNoteClickedBtn.Enabled = true;
            this.pictureBoxAddNoteClickedBtn.Location = new System.Drawing.Point(362, 255);
            this.pictureBoxAddNoteClickedBtn.Name = "pictureBoxAddNoteClickedBtn";
            this.pictureBoxAddNoteClickedBtn.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureBoxAddNoteClickedBtn.Cursor = SweetLibrary.GetButtonMouseIcon();
            this.pictureBoxAddNoteClickedBtn.Size = new System.Drawing.Size(192, 192);
            this.pictureBoxAddNoteClickedBtn.TabIndex = 141;
            this.pictureBoxAddNoteClickedBtn.Click += new System.EventHandler(this.pictureBoxAddNoteClickedBtn_Click);
            // pictureBoxFootnoteBtn
            this.pictureBoxFootnoteBtn.Enabled = true;
            this.pictureBoxFootnoteBtn.Location = new System.Drawing.Point(931, 393);
            this.pictureBoxFootnoteBtn.Name = "pictureBoxFootnoteBtn";
            this.pictureBoxFootnoteBtn.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureBoxFootnoteBtn.Cursor = SweetLibrary.GetButtonMouseIcon();
            this.pictureBoxFootnoteBtn.Size = new System.Drawing.Size(192, 192);
            this.pictureBoxFootnoteBtn.TabIndex = 142;
            this.pictureBoxFootnoteBtn.Visible = false;
            this.pictureBoxFootnoteBtn.Click += new System.EventHandler(this.pictureBoxFootnoteBtn_Click);
            // pictureBoxFootnoteClickedBtn
            this.pictureBoxFootnoteClickedBtn.Enabled = true;
            this.pictureBoxFootnoteClickedBtn.Location = new System.Drawing.Point(769, 439);
            this.pictureBoxFootnoteClickedBtn.Name = "pictureBoxFootnoteClickedBtn";
            this.pictureBoxFootnoteClickedBtn.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureBoxFootnoteClickedBtn.Cursor = SweetLibrary.GetButtonMouseIcon();
            this.pictureBoxFootnoteClickedBtn.Size = new System.Drawing.Size(192, 192);
            this.pictureBoxFootnoteClickedBtn.TabIndex = 143;
            this.pictureBoxFootnoteClickedBtn.Visible = false;
            this.pictureBoxFootnoteClickedBtn.Click += new System.EventHandler(this.pictureBoxFootnoteClickedBtn_Click);
            // pictureBoxVirtualLearningMovieClickedBtn
            this.pictureBoxVirtualLearningMovieClickedBtn.Enabled = true;
            this.pictureBoxVirtualLearningMovieClickedBtn.Location = new System.Drawing.Point(72, 157);
            this.pictureBoxVirtualLearningMovieClickedBtn.Name = "pictureBoxVirtualLearningMovieClickedBtn";
            this.pictureBoxVirtualLearningMovieClickedBtn.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureBoxVirtualLearningMovieClickedBtn.Cursor = SweetLibrary.GetButtonMouseIcon();
            this.pictureBoxVirtualLearningMovieClickedBtn.Size = new System.Drawing.Size(192, 192);
            this.pictureBoxVirtualLearningMovieClickedBtn.TabIndex = 144;
            this.pictureBoxVirtualLearningMovieClickedBtn.Click += new System.EventHandler(this.pictureBoxVirtualLearningMovieClickedBtn_Click);
            // pictureBoxProgressClickedBtn
            this.pictureBoxProgressClickedBtn.Enabled = true;
            this.pictureBoxProgressClickedBtn.Location = new System.Drawing.Point(289, 146);
            this.pictureBoxProgressClickedBtn.Name = "pictureBoxProgressClickedBtn";
            this.pictureBoxProgressClickedBtn.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureBoxProgressClickedBtn.Cursor = SweetLibrary.GetButtonMouseIcon();
            this.pictureBoxProgressClickedBtn.Size = new System.Drawing.Size(192, 192);
            this.pictureBoxProgressClickedBtn.TabIndex = 145;
            this.pictureBoxProgressClickedBtn.Click += new System.EventHandler(this.pictureBoxProgressClickedBtn_Click);
            // pictureBoxHelpClickedBtn
            this.pictureBoxHelpClickedBtn.Enabled = true;
            this.pictureBoxHelpClickedBtn.Location = new System.Drawing.Point(307, 171);
            this.pictureBoxHelpClickedBtn.Name = "pictureBoxHelpClickedBtn";
            this.pictureBoxHelpClickedBtn.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureBoxHelpClickedBtn.Cursor = SweetLibrary.GetButtonMouseIcon();
            this.pictureBoxHelpClickedBtn.Size = new System.Drawing.Size(192, 192);
            this.pictureBoxHelpClickedBtn.TabIndex = 146;
            this.pictureBoxHelpClickedBtn.Click += new System.EventHandler(this.pictureBoxHelpClickedBtn_Click);
            // pictureBoxPracticeBtnPattern
            this.pictureBoxPracticeBtnPattern.Enabled = true;
            this.pictureBoxPracticeBtnPattern.Location = new System.Drawing.Point(183, 582);
            this.pictureBoxPracticeBtnPattern.Name = "pictureBoxPracticeBtnPattern";
            this.pictureBoxPracticeBtnPattern.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureBoxPracticeBtnPattern.Cursor = SweetLibrary.GetButtonMouseIcon();
            this.pictureBoxPracticeBtnPattern.Size = new System.Drawing.Size(20, 20);
            this.pictureBoxPracticeBtnPattern.TabIndex = 147;
            this.pictureBoxPracticeBtnPattern.Visible = false;
            // pictureBoxLessonBtn
            this.pictureBoxLessonBtn.Enabled = true;
            this.pictureBoxLessonBtn.Location = new System.Drawing.Point(124, 582);
            this.pictureBoxLessonBtn.Name = "pictureBoxLessonBtn";
            this.pictureBoxLessonBtn.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureBoxLessonBtn.Cursor = SweetLibrary.GetButtonMouseIcon();
            this.pictureBoxLessonBtn.Size = new System.Drawing.Size(40, 20);
            this.pictureBoxLessonBtn.TabIndex = 148;
            this.pictureBoxLessonBtn.Visible = false;
            this.pictureBoxLessonBtn.Click += new System.EventHandler(this.pictureBoxLessonBtn_Click);
            // 
            // LearningPart
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1018, 706);
            this.Controls.Add(this.pictureBoxLessonBtn);
            this.Controls.Add(this.pictureBoxPracticeBtnPattern);
            this.Controls.Add(this.pictureBoxHelpClickedBtn);
            this.Controls.Add(this.pictureBoxProgressClickedBtn);
            this.Controls.Add(this.pictureBoxVirtualLearningMovieClickedBtn);
            this.Controls.Add(this.pictureBoxFootnoteClickedBtn);
            this.Controls.Add(this.pictureBoxFootnoteBtn);
            this.Controls.Add(this.pictureBoxAddNoteClickedBtn);
            this.Controls.Add(this.pictureBoxDictionaryClickedBtn);
            this.Controls.Add(this.pictureBoxPartBtnPattern);
            this.Controls.Add(this.pictureBoxPauseBtn);
            this.Controls.Add(this.pictureBoxPlayBtn);
            this.Controls.Add(this.pictureBoxRwdBtn);
            this.Controls.Add(this.pictureBoxWorkBookBtn);
            this.Controls.Add(this.pictureBoxHelpBtn);
            this.Controls.Add(this.pictureBoxProgressBtn);
            this.Controls.Add(this.pictureBoxAddNoteBtn);
            this.Controls.Add(this.pictureBoxVirtualLearningMovieBtn);
            this.Controls.Add(this.pictureBoxDictionaryBtn);
            this.Controls.Add(this.footnoteBtn);
            this.Controls.Add(this.footnote);
            this.Controls.Add(this.progressBtn);
            this.Controls.Add(this.VirtualLearningMovieBtn);
            this.Controls.Add(this.addNoteBtn);
            this.Controls.Add(this.partBtnPattern);
            this.Controls.Add(this.WorkStudentBookBtn);
            this.Controls.Add(this.partPicture);
            this.Controls.Add(this.mediaPlayer);
            this.Controls.Add(this.PracticeTitleLbl);
            this.Controls.Add(this.PracticeBtnPattern);
            this.Controls.Add(this.LessonBtn);
            this.Controls.Add(this.HelpBtn);
            this.Controls.Add(this.DictionaryBtn);
            this.Controls.Add(this.RecBtn);
            this.Controls.Add(this.FwdBtn);
            this.Controls.Add(this.PauseBtn);
            this.Controls.Add(this.PlayBtn);
            this.Controls.Add(this.RwdBtn);
            this.Controls.Add(this.playerToolbox);
            this.Controls.Add(this.pictureBoxFwdBtn);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "LearningPart";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Auto;
            this.Text = "LearningPart";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Activated += new System.EventHandler(this.LearningPart_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.LearningPart_FormClosing);
            this.Load += new System.EventHandler(this.LearningPart_Load);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.LearningPart_MouseClick);
            this.Controls.SetChildIndex(this.levelName, 0);
            this.Controls.SetChildIndex(this.pictureBoxUnitListBtn, 0);
            this.Controls.SetChildIndex(this.pictureBoxFwdBtn, 0);
            this.Controls.SetChildIndex(this.pictureBoxCloseBtn, 0);
            this.Controls.SetChildIndex(this.pictureBoxMinimizeBtn, 0);
            this.Controls.SetChildIndex(this.pictureBoxHomeBtn, 0);
            this.Controls.SetChildIndex(this.pictureBoxBackBtn, 0);
            this.Controls.SetChildIndex(this.userName, 0);
            this.Controls.SetChildIndex(this.dummybutton, 0);
            this.Controls.SetChildIndex(this.homeBtn, 0);
            this.Controls.SetChildIndex(this.playerToolbox, 0);
            this.Controls.SetChildIndex(this.RwdBtn, 0);
            this.Controls.SetChildIndex(this.PlayBtn, 0);
            this.Controls.SetChildIndex(this.PauseBtn, 0);
            this.Controls.SetChildIndex(this.FwdBtn, 0);
            this.Controls.SetChildIndex(this.RecBtn, 0);
            this.Controls.SetChildIndex(this.minimizeBtn, 0);
            this.Controls.SetChildIndex(this.normalBtn, 0);
            this.Controls.SetChildIndex(this.maximizeBtn, 0);
            this.Controls.SetChildIndex(this.closeBtn, 0);
            this.Controls.SetChildIndex(this.DictionaryBtn, 0);
            this.Controls.SetChildIndex(this.HelpBtn, 0);
            this.Controls.SetChildIndex(this.LessonBtn, 0);
            this.Controls.SetChildIndex(this.PracticeBtnPattern, 0);
            this.Controls.SetChildIndex(this.PracticeTitleLbl, 0);
            this.Controls.SetChildIndex(this.UnitLbl, 0);
            this.Controls.SetChildIndex(this.mediaPlayer, 0);
            this.Controls.SetChildIndex(this.partPicture, 0);
            this.Controls.SetChildIndex(this.WorkStudentBookBtn, 0);
            this.Controls.SetChildIndex(this.partBtnPattern, 0);
            this.Controls.SetChildIndex(this.addNoteBtn, 0);
            this.Controls.SetChildIndex(this.VirtualLearningMovieBtn, 0);
            this.Controls.SetChildIndex(this.progressBtn, 0);
            this.Controls.SetChildIndex(this.footnote, 0);
            this.Controls.SetChildIndex(this.footnoteBtn, 0);
            this.Controls.SetChildIndex(this.pictureBoxDictionaryBtn, 0);
            this.Controls.SetChildIndex(this.pictureBoxVirtualLearningMovieBtn, 0);
            this.Controls.SetChildIndex(this.pictureBoxAddNoteBtn, 0);
            this.Controls.SetChildIndex(this.pictureBoxProgressBtn, 0);
            this.Controls.SetChildIndex(this.pictureBoxHelpBtn, 0);
            this.Controls.SetChildIndex(this.pictureBoxWorkBookBtn, 0);
            this.Controls.SetChildIndex(this.pictureBoxRwdBtn, 0);
            this.Controls.SetChildIndex(this.pictureBoxPlayBtn, 0);
            this.Controls.SetChildIndex(this.pictureBoxPauseBtn, 0);
            this.Controls.SetChildIndex(this.pictureBoxPartBtnPattern, 0);
            this.Controls.SetChildIndex(this.pictureBoxDictionaryClickedBtn, 0);
            this.Controls.SetChildIndex(this.pictureBoxAddNoteClickedBtn, 0);
            this.Controls.SetChildIndex(this.pictureBoxFootnoteBtn, 0);
            this.Controls.SetChildIndex(this.pictureBoxFootnoteClickedBtn, 0);
            this.Controls.SetChildIndex(this.pictureBoxVirtualLearningMovieClickedBtn, 0);
            this.Controls.SetChildIndex(this.pictureBoxProgressClickedBtn, 0);
            this.Controls.SetChildIndex(this.pictureBoxHelpClickedBtn, 0);
            this.Controls.SetChildIndex(this.pictureBoxPracticeBtnPattern, 0);
            this.Controls.SetChildIndex(this.pictureBoxLessonBtn, 0);
            ((System.ComponentModel.ISupportInitialize)(this.UnitLbl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxUnitListBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.normalBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.closeBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.minimizeBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.maximizeBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.homeBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCloseBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxMinimizeBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxHomeBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBackBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.HelpBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DictionaryBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RwdBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PlayBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PauseBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FwdBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LessonBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PracticeBtnPattern)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RecBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.partBtnPattern)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.partPicture)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.WorkStudentBookBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.playerToolbox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.addNoteBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.VirtualLearningMovieBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mediaPlayer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.footnoteBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDictionaryBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxVirtualLearningMovieBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxAddNoteBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxProgressBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxHelpBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxWorkBookBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPartBtnPattern)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxRwdBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPlayBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPauseBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxFwdBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDictionaryClickedBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxAddNoteClickedBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxFootnoteBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxFootnoteClickedBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxVirtualLearningMovieClickedBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxProgressClickedBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxHelpClickedBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPracticeBtnPattern)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLessonBtn)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        /// <summary>
        /// Exposes the inherited resizeForm, the object that records each control's normal geometry
        /// and rescales it.
        /// </summary>
        public ResizeForm ResizeFormObject
        {
            get { return resizeForm; }
        }
        #endregion
       
        #region Constructor
        /// <summary>
        /// ReadyForResize stays false until LearningPart_Load has built every control.
        /// </summary>
        public LearningPart()			
        {
            // set auto scale mode
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            // Shared static state in SweetLibrary, set before the controls exist.
            SweetLibrary.subpartVisited = true;
            resizeForm.ReadyForResize = false;
            // InitializeComponent must run before anything below, since every control referenced
            // afterwards is created there.
            InitializeComponent();
            HideUnitList();

            // Each Tooltp is a control of its own and appears only after it is added to the form.
            this.Controls.Add(progressBtn.Tooltp);
            progressBtn.Tooltp.Text = "نمایش پیشرفت";
            this.Controls.Add(VirtualLearningMovieBtn.Tooltp);
            VirtualLearningMovieBtn.Tooltp.Text = "آموزش مجازی";
            
            // Each Tooltp is added to Controls before its text is set. The workbook switch
            // tooltip's text is set further down, because it depends on the selected book.
            this.Controls.Add(DictionaryBtn.Tooltp);
            this.Controls.Add(HelpBtn.Tooltp);
            this.Controls.Add(PlayBtn.Tooltp);
            this.Controls.Add(FwdBtn.Tooltp);
            this.Controls.Add(RwdBtn.Tooltp);
            this.Controls.Add(PauseBtn.Tooltp);
            this.Controls.Add(WorkStudentBookBtn.Tooltp);
            this.Controls.Add(addNoteBtn.Tooltp);

            this.DictionaryBtn.Tooltp.Text = "واژه نامه";
            this.HelpBtn.Tooltp.Text = "راهنما";
            this.PlayBtn.Tooltp.Text = "پخش";
            this.FwdBtn.Tooltp.Text = "جلو";
            this.RwdBtn.Tooltp.Text = "عقب";
            this.PauseBtn.Tooltp.Text = "ايست";
            this.addNoteBtn.Tooltp.Text = " فعالسازی افزودن یادداشت";
            
            // The code-built play box starts hidden. SetUnitComponents shows it only for part
            // types that use the player.
            myPictureBoxPlayBtn.Visible = false;
            this.myPictureBoxPlayBtn.NormalImageFileName = "playnorm.gif";
            this.myPictureBoxPlayBtn.ClickImageFileName = "playclick.gif";
            this.myPictureBoxPlayBtn.Click += new System.EventHandler(this.myPictureBoxPlayBtn_Click);
            this.myPictureBoxPlayBtn.SizeMode = PictureBoxSizeMode.StretchImage;
            this.myPictureBoxPlayBtn.Cursor = SweetLibrary.GetButtonMouseIcon();
            this.Controls.Add(this.myPictureBoxPlayBtn);
            this.myPictureBoxPlayBtn.Name = "myPictureBoxPlayBtn";
            // Every image load is checked for null. A missing resource leaves the box without an
            // image instead of failing the constructor.
            Image image = SharedResources.LoadImageFromResourceFile("playnorm.gif");
            if (image != null)
                this.myPictureBoxPlayBtn.Image = image;

            myPictureBoxRecBtn.Visible = false;
            this.myPictureBoxRecBtn.NormalImageFileName = "recordnorm.gif";
            this.myPictureBoxRecBtn.ClickImageFileName = "recordclick.gif";
            this.myPictureBoxRecBtn.SizeMode = PictureBoxSizeMode.StretchImage;
            this.myPictureBoxRecBtn.Cursor = SweetLibrary.GetButtonMouseIcon();
            this.Controls.Add(this.myPictureBoxRecBtn);
            this.myPictureBoxRecBtn.Name = "myPictureBoxRecBtn";
            image = SharedResources.LoadImageFromResourceFile("recordnorm.gif");
            if (image != null)
                this.myPictureBoxRecBtn.Image = image;
            // Flash buttons
            image = SharedResources.LoadImageFromResourceFile("BACKWARD.gif");
            if (image != null)
                this.pictureBoxRwdBtn.Image = image;

            image = SharedResources.LoadImageFromResourceFile("PAUSE.gif");
            if (image != null)
                this.pictureBoxPauseBtn.Image = image;
            
            image = SharedResources.LoadImageFromResourceFile("FORWARD.gif");
            if (image != null)
                this.pictureBoxFwdBtn.Image = image;
            image = SharedResources.LoadImageFromResourceFile("Amozesh majazi.gif");
            if (image != null)
                this.pictureBoxVirtualLearningMovieBtn.Image = image;
  			
  			// The virtual-learning, progress, help and dictionary pairs load the same image into
  			// both boxes, so swapping them changes nothing visible. Only the note, footnote and
  			// lesson boxes use separate click images.
  			image = SharedResources.LoadImageFromResourceFile("Amozesh majazi.gif");
            if (image != null)
                this.pictureBoxVirtualLearningMovieClickedBtn.Image = image;
            
           image = SharedResources.LoadImageFromResourceFile("note.gif");
            if (image != null)
                this.pictureBoxAddNoteBtn.Image = image;
            
            image = SharedResources.LoadImageFromResourceFile("noteclick.gif");
            if (image != null)
                this.pictureBoxAddNoteClickedBtn.Image = image;
            
            image = SharedResources.LoadImageFromResourceFile("Progress.gif");
            if (image != null)
                this.pictureBoxProgressBtn.Image = image;
            
            image = SharedResources.LoadImageFromResourceFile("Progress.gif");
            if (image != null)
                this.pictureBoxProgressClickedBtn.Image = image;
            
           image = SharedResources.LoadImageFromResourceFile("HELP_SUBPART.gif");
            if (image != null)
                this.pictureBoxHelpBtn.Image = image;
            
            image = SharedResources.LoadImageFromResourceFile("HELP_SUBPART.gif");
            if (image != null)
                this.pictureBoxHelpClickedBtn.Image = image;
            
            image = SharedResources.LoadImageFromResourceFile("dictionary.gif");
            if (image != null)
                this.pictureBoxDictionaryBtn.Image = image;
            
  
            image = SharedResources.LoadImageFromResourceFile("dictionary.gif");
            if (image != null)
                this.pictureBoxDictionaryClickedBtn.Image = image;
            
            // The switch button shows the image of the other book: the workbook image in the class
            // book, the student book image otherwise.
            if (SweetLibrary.selectedBook == SweetLibrary.BookTypes.ClassBook)
            {
                image = SharedResources.LoadImageFromResourceFile("work.gif");
                if (image != null)
                    this.pictureBoxWorkBookBtn.Image = image;
            }
            else
            {
                image = SharedResources.LoadImageFromResourceFile("studentbook.gif");
                if (image != null)
                    this.pictureBoxWorkBookBtn.Image = image;
            }
            
            image = SharedResources.LoadImageFromResourceFile("tip.gif");
            if (image != null)
                this.pictureBoxFootnoteBtn.Image = image;
            
            image = SharedResources.LoadImageFromResourceFile("tipclick.gif");
            if (image != null)
                this.pictureBoxFootnoteClickedBtn.Image = image;
            
            image = SharedResources.LoadImageFromResourceFile("RETURNTOLESSONCLICK.gif");
            if (image != null)
                this.pictureBoxLessonBtn.Image = image;
            
            // Must run here, before Load. CreatePartButtons and SetUnitComponents take the
            // position and size of the part and practice buttons from the pattern boxes placed by
            // this call.
            SetThisFormFlashButtonSizePosition();
            
            // set button patterns at topmost position in z order; so they does not get covered.
            this.pictureBoxVirtualLearningMovieBtn.BringToFront();
            this.pictureBoxProgressBtn.BringToFront();
            this.pictureBoxAddNoteBtn.BringToFront();
            this.pictureBoxDictionaryBtn.BringToFront();
            this.pictureBoxHelpBtn.BringToFront();
            // hide media player
            this.mediaPlayer.Visible=false;
            // The workbook switch tooltip names the book you would switch to, so it depends on
            // which book is open now.
            if (SweetLibrary.selectedBook == SweetLibrary.BookTypes.ClassBook)
            {
                this.WorkStudentBookBtn.Tooltp.Text = "Work Book مشاهده";
                // Units whose resource string contains "(" get no workbook switch button.
                if (SweetLibrary.RetUnitStringForRSCFile(SweetLibrary.unitNo).IndexOf("(") != -1)
                    this.WorkStudentBookBtn.Visible = false;
            }
            else
            {
                this.WorkStudentBookBtn.Tooltp.Text = "Class Book مشاهده";
                // ShowNormal is called only in the workbook branch.
                this.WorkStudentBookBtn.ShowNormal();
            }
            // Centers the left toolbox once at construction. AfterScaleScreen repeats it after
            // every scale pass.
            CenterLeftToolboxButtons();
            // Set before any MyNote is created, so the notes built later by AddNote and LoadNotes
            // use the same database as LoadNotes' own queries.
            MyNote.DBConnectionString = SweetLibrary.dbConnectionString;

            // In the class book of book 1, contentButtons is indexed by unitNo. Every other case
            // indexes by unitNo - 1, so unitNo must be at least 1 there. Final exams and
            // appendices get no workbook switch, and neither do parts above 5 in the class book of
            // book 1.
            if (SweetLibrary.BookNo == 1 && SweetLibrary.selectedBook == SweetLibrary.BookTypes.ClassBook)
            {
                if (SweetLibrary.contentButtons[SweetLibrary.unitNo].Contains("FinalExam") || SweetLibrary.contentButtons[SweetLibrary.unitNo].Contains("Appendix") || SweetLibrary.partNo > 5)
                    this.pictureBoxWorkBookBtn.Visible = false;
            }
            else
            {
                if (SweetLibrary.contentButtons[SweetLibrary.unitNo - 1].Contains("FinalExam") || SweetLibrary.contentButtons[SweetLibrary.unitNo - 1].Contains("Appendix"))
                    this.pictureBoxWorkBookBtn.Visible = false;
            }
        
            // The form takes the main form's icon so every part window shows the same one.
            this.Icon = SweetLibrary.mainForm.Icon;

            // The caption is RetLevelStr, the unit's content button text and, outside final exams
            // and appendices, the lesson name, joined by " - ". For example, an exam unit yields
            // "level - unit text" with no third piece.
            if (SweetLibrary.BookNo == 1 && SweetLibrary.selectedBook == SweetLibrary.BookTypes.ClassBook)
            {
                if (SweetLibrary.contentButtons[SweetLibrary.unitNo].Contains("FinalExam") || SweetLibrary.contentButtons[SweetLibrary.unitNo].Contains("Appendix"))
                    this.levelName.Text = SweetLibrary.RetLevelStr() + " - " + SweetLibrary.contentButtons[SweetLibrary.unitNo];
                else
                {
                    if (SweetLibrary.selectedBook == SweetLibrary.BookTypes.ClassBook)
                        this.levelName.Text = SweetLibrary.RetLevelStr() + " - " + SweetLibrary.contentButtons[SweetLibrary.unitNo] + " - " + this.GetLessonName();
                    else
                        this.levelName.Text = SweetLibrary.RetLevelStr() + " - " + SweetLibrary.contentButtons[SweetLibrary.unitNo - 1] + " - " + this.GetLessonName();
                }
            }
            else
            {
                if (SweetLibrary.contentButtons[SweetLibrary.unitNo - 1].Contains("FinalExam") || SweetLibrary.contentButtons[SweetLibrary.unitNo - 1].Contains("Appendix"))
                    this.levelName.Text = SweetLibrary.RetLevelStr() + " - " + SweetLibrary.contentButtons[SweetLibrary.unitNo - 1];
                else
                    this.levelName.Text = SweetLibrary.RetLevelStr() + " - " + SweetLibrary.contentButtons[SweetLibrary.unitNo - 1] + " - " + this.GetLessonName();
            }
        }
        /// <summary>
        /// The parts section starts with a count, then up to lessonNo names are read, capped at
        /// that count. With a count of 4, lessonNo 2 returns the second name and lessonNo 6 the
        /// fourth. lessonNo 0 returns the count text itself.
        /// </summary>
        private string GetLessonName()
        {
            // This local stream hides the languageFile field.
            FileStream languageFile = null;
            // A separate stream is opened here because the constructor runs before OpenFiles fills
            // the languageFile field in Load.
            SweetLibrary.OpenLanguageFile(ref languageFile);
            string lessonName = "";
            // This tag has no AxNestdeLevelStr, unlike the parts tag that CreatePartButtons seeks.
            if (SweetLibrary.SeekSection(languageFile, "{{unit" + SweetLibrary.RetUnitStringForRSCFile(SweetLibrary.unitNo) + "_parts_beg}}"))
            {
                string commented = "reading unit parts' name";
                try
                {
                    lessonName = SweetLibrary.GetStringFromFile(languageFile);
                   
                    // A non-numeric count or one above 255 throws here. The catch shows the
                    // message, and the method returns whatever was read last, which is the raw
                    // count text.
                    byte partLimit = Convert.ToByte(lessonName);
                    for (int i = 0; i < SweetLibrary.lessonNo && i < partLimit; i++)
                        lessonName = SweetLibrary.GetStringFromFile(languageFile);
                   
                }
                catch (Exception exc) { MessageBox.Show("Exception " + exc.Message + " at " + commented); }
                finally { LessonDescription.CloseLanguageFile(languageFile); }
            }
            // Empty when the parts section is not found.
            return lessonName;
        }
        #endregion

        #region Methods
        protected void ToggleFlashPlayerBtn()
        {
        }
        /// <summary>
        /// The play latch stays on until rewind, pause or forward calls ShowNormal, so repeated
        /// clicks while playing do nothing.
        /// </summary>
        private void myPictureBoxPlayBtn_Click(object sender, System.EventArgs e)
        {
            if (!isReadyForUserAction)
                return;
            // The unit list is hidden before the latch test, so even a click ignored as a repeat
            // still closes the list.
            HideUnitList();

            if (myPictureBoxPlayBtn.AlwaysClicked)
                return;
            PlayBtnClick();
            this.myPictureBoxPlayBtn.ShowAlwaysClicked();
        }
        /// <summary>
        /// Hook for derived forms to read their content from the open streams. LearningPart_Load
        /// calls it after SetUnitComponents has set seekSubPartStr, and before CloseFiles and
        /// LoadNotes.
        /// </summary>
        protected virtual void LoadData()
        { }
        /// <summary>
        /// Shrinks all part buttons in 10 percent steps until the row, starting at the pattern's
        /// scaled left edge, fits the primary screen's working width. Every button is measured as
        /// the first one's width plus a 2-pixel gap. For example, with left 100, ten 100-wide
        /// buttons and a 1024 working width: 100 + 10 × 102 = 1120 is too wide, while at 0.9 the
        /// row is 100 + 10 × 92 = 1020 and fits. Needs at least one button, since partButtons[0]
        /// supplies the sizes.
        /// </summary>
        private void ArrangeFlashPartButtons()
        {
            // partbutton images were not scaled up along with the form, we should scale them up
            int left = ResizeForm.ScaleImage(pictureBoxPartBtnPattern.Left);
            int fittingWidth, partBtnNum;
            float imgDim = 1F;
            // The working area is read only to seed fittingWidth one pixel over the limit, so the
            // loop body runs at least once.
            Rectangle workingArea = Screen.PrimaryScreen.WorkingArea;
            fittingWidth = workingArea.Width + 1;
            while (fittingWidth > Screen.PrimaryScreen.WorkingArea.Width)
            {
                // Every pass restarts the measurement from the scaled pattern left edge, using the
                // current imgDim.
                fittingWidth = left;
                for (partBtnNum = 0; partBtnNum < partButtons.Count; partBtnNum++)
                    fittingWidth += Convert.ToInt32(partButtons[0].Width * imgDim) + 2;
                if (fittingWidth <= Screen.PrimaryScreen.WorkingArea.Width)
                    break;
                //reduce image dim by 10 percent
                imgDim -= 0.1F;
            }
            // Sizes are taken from the first button before any button is resized, so every button
            // gets the same scaled size.
            int w = partButtons[0].Width, h = partButtons[0].Height;
            // Each button is placed at the running left edge before the edge advances, so button i
            // lands at start + i × (scaled width + 2).
            for (int i = 0; i < partButtons.Count; i++)
            {
                partButtons[i].Left = left;
                left += Convert.ToInt32(w * imgDim) + 2;
                partButtons[i].Width = Convert.ToInt32(w * imgDim);
                partButtons[i].Height = Convert.ToInt32(h * imgDim);
            }
        }

        /// <summary>
        /// Must run once per form. Each button is addressed as partButtons[nc] right after Add,
        /// which holds only while the list started empty. The section starts with a button count,
        /// followed by one name per button.
        /// </summary>
        private void CreatePartButtons()
        {
            int x, y;
            byte btnCount;
            string str, patternName, commented = " reading lesson parts' name",
                seektext = "{{unit" + SweetLibrary.RetUnitStringForRSCFile(SweetLibrary.unitNo) + SweetLibrary.AxNestdeLevelStr + "_parts_beg}}";
            // This tag includes AxNestdeLevelStr, so the nested level selects its own list of
            // parts.
            if (SweetLibrary.SeekSection(languageFile, seektext))
            {
                // patern for other buttons is at pictureBoxPartBtnPattern
                x = pictureBoxPartBtnPattern.Left - pictureBoxPartBtnPattern.Width;
                y = pictureBoxPartBtnPattern.Top; 
                patternName = pictureBoxPartBtnPattern.Name;
                try                    
                {
                    commented = " reading lesson parts' name";
                    // The first line of the section is the button count, read as text.
                    str = SweetLibrary.GetStringFromFile(languageFile);
                    // Convert.ToByte throws on a non-number or a value above 255. The catch below
                    // reports it with the step text held in commented.
                    btnCount = Convert.ToByte(str);
                    for (byte nc = 0; nc < btnCount; nc++)
                    {
                        str = SweetLibrary.GetStringFromFile(languageFile).ToUpper();
                        str = SweetLibrary.CheckAndSetPartBtnImageName(str);
                        partButtons.Add(new MyPictureBox());
                        // Names come out as the pattern's name plus the position, such as
                        // "pictureBoxPartBtnPattern0", "pictureBoxPartBtnPattern1" and so on.
                        partButtons[nc].Name = patternName + Convert.ToString(nc).Trim();
                        Controls.Add(partButtons[nc]);
                        partButtons[nc].Index = nc;
                        partButtons[nc].SizeMode = PictureBoxSizeMode.StretchImage;
                        partButtons[nc].Cursor = SweetLibrary.GetButtonMouseIcon();
                        // commented is updated before the image steps, so an exception from here
                        // on reports which part name was being processed.
                        commented = " reading lesson parts' name, Button image for row of buttons" + str + "Norm.gif not found!";
                        // Four plain part names are mapped to separate image base names. For
                        // example, "WRITING" becomes "WRITINGSUBPART", which leads to
                        // WRITINGSUBPARTNORM.GIF and WRITINGSUBPARTCLICK.GIF below. Any other name
                        // is used as it stands.
                        if (SweetLibrary.RemoveBlanks(str.Trim().ToUpper()).CompareTo("Writing".ToUpper()) == 0)
                            str = "WRITINGSUBPART";
                        if (SweetLibrary.RemoveBlanks(str.Trim().ToUpper()).CompareTo("Appendix".ToUpper()) == 0)
                            str = "AppendixSUBPART";
                        if (SweetLibrary.RemoveBlanks(str.Trim().ToUpper()).CompareTo("OralReview".ToUpper()) == 0)
                            str = "OralReviewSUBPART";
                        if (SweetLibrary.RemoveBlanks(str.Trim().ToUpper()).CompareTo("Review".ToUpper()) == 0)
                            str = "ReviewSUBPART";

                        // Both names are upper-cased, so the casing of the replacements above does
                        // not affect the file names looked up.
                        partButtons[nc].NormalImageFileName = (SweetLibrary.RemoveBlanks(str.Trim()) + "norm.gif").ToUpper();
                        partButtons[nc].ClickImageFileName = (SweetLibrary.RemoveBlanks(str.Trim()) + "click.gif").ToUpper();

                        partButtons[nc].ShowNormal();
                        // Every part button starts at the pattern's size. ArrangeFlashPartButtons
                        // may shrink them later so the row fits the screen.
                        partButtons[nc].Size = pictureBoxPartBtnPattern.Size;
                        partButtons[nc].Visible = true;
                        if (SweetLibrary.learningLanguage != LearningLanguage.Both)
                        {
                            str = "snapshot";
                        }
                        // Every part button uses the same handler, which turns the button's Index
                        // into the 1-based partNo.
                        partButtons[nc].Click += new System.EventHandler(this.PartBtnClickHandler);
                        x += pictureBoxPartBtnPattern.Width+1;
                        partButtons[nc].Left = x;
                        partButtons[nc].Top = y;
                        partButtons[nc].BringToFront();
                        // partNo is 1-based, so button nc is the current part when nc + 1 equals
                        // partNo.
                        if (nc + 1 == SweetLibrary.partNo)
                        {
                            partButtons[nc].ShowAlwaysClicked();
                        }
                    }
                }
                catch (Exception exc) { MessageBox.Show("Exception " + exc.Message + " at " + commented); }

            }

        }
        /// <summary>
        /// Reads the part section of the language file in this order: node name, subpart count, an
        /// optional "virtuallearning" token followed by a movie file name, then either the part's
        /// end tag or a further token. An end tag means the part has no lesson subpart. Anything
        /// else means it has one, and "LS" together with subPartNo 0 selects it.
        /// </summary>
        private void SetUnitComponents(byte unitNo)
        {
            string str = "";
            // Part buttons are built first, from the same languageFile stream that the sections
            // below are read from.
            CreatePartButtons();
            // check to see if virtual learning Avi exists
            if (SweetLibrary.selectedBook == SweetLibrary.BookTypes.ClassBook)
            {
                // Only the class book reads a unit-level movie section. Its tag includes
                // AxNestdeLevelStr, like the part tags.
                if (SweetLibrary.SeekSection(languageFile, "{{unit" + SweetLibrary.RetUnitStringForRSCFile(unitNo) + "_movie" + SweetLibrary.AxNestdeLevelStr + "_beg}}"))
                {
                    str = SweetLibrary.GetStringFromFile(languageFile);
                    // "NONE", or an end tag right after the start tag, means the unit has no
                    // movie, and both movie picture boxes are hidden.
                    if (str.ToUpper().CompareTo("NONE") == 0 || str.ToUpper().CompareTo(("{{unit" + SweetLibrary.RetUnitStringForRSCFile(unitNo) + "_movie" + SweetLibrary.AxNestdeLevelStr + "_end}}").ToUpper()) == 0)
                    {
                        SweetLibrary.VirtualLearningMovieFileName = "";
                        this.pictureBoxVirtualLearningMovieBtn.Visible = false;
                        this.pictureBoxVirtualLearningMovieClickedBtn.Visible = false;
                    }
                    else
                        SweetLibrary.VirtualLearningMovieFileName = str;
                }
            }
            else
            {
                // The workbook never shows the movie buttons.
                SweetLibrary.VirtualLearningMovieFileName = "";
                this.pictureBoxVirtualLearningMovieBtn.Visible = false;
                this.pictureBoxVirtualLearningMovieClickedBtn.Visible = false;
            }

            // The part's own section, ending in "_" + partNo + "_beg}}", holds the node name, the
            // subpart count, an optional movie and then the lesson token or end tag.
            if (SweetLibrary.SeekSection(languageFile,
                "{{unit" + SweetLibrary.RetUnitStringForRSCFile(unitNo) + SweetLibrary.AxNestdeLevelStr + "_" + SweetLibrary.partNo.ToString().Trim() + "_beg}}"))
            {
                string nodeName = SweetLibrary.GetStringFromFile(languageFile).Trim().ToUpper();
                str = SweetLibrary.GetStringFromFile(languageFile);
                // The subpart count decides, below, whether practice buttons appear and how many.
                unitSubPartNum = Convert.ToByte(str);
                str = SweetLibrary.GetStringFromFile(languageFile);
                // A part-level movie replaces the unit movie. Without one, the unit's movie name
                // from SweetLibrary is used.
                if (str.ToUpper() == "virtuallearning".ToUpper())
                {
                    str = SweetLibrary.GetStringFromFile(languageFile);
                    VirtualLearningMovieFileName = str;
                    str = SweetLibrary.GetStringFromFile(languageFile);
                }
                else
                    VirtualLearningMovieFileName = SweetLibrary.VirtualLearningMovieFileName;
                if (str.ToUpper() == ("{{unit" + SweetLibrary.RetUnitStringForRSCFile(unitNo) + SweetLibrary.AxNestdeLevelStr + "_" + SweetLibrary.partNo.ToString().Trim() + "_end}}").ToUpper())
                {
                    // A part without a lesson subpart has no subpart 0, so subPartNo 0 is moved to
                    // the first practice subpart.
                    if (SweetLibrary.subPartNo == 0)
                        SweetLibrary.subPartNo = 1; // dummy subpart
                    PartHasLessonSubPart = false;
                    IsLessonSubPart = false;
                    // seekSubPartStr is kept without a "_beg}}" or "_end}}" suffix. LoadMPFileName
                    // and LoadFootnote append a header and the suffix to it.
                    seekSubPartStr = "{{unit" + SweetLibrary.RetUnitStringForRSCFile(unitNo) + SweetLibrary.AxNestdeLevelStr + "_" + SweetLibrary.partNo.ToString().Trim() + "_" + SweetLibrary.SubPartNoToAlphabet(SweetLibrary.subPartNo);
                }
                else
                {
                    PartHasLessonSubPart = true;
                    // Only "LS" together with subPartNo 0 selects the lesson subpart. Any other
                    // token, or "LS" with a nonzero subPartNo, makes seekSubPartStr point at the
                    // practice subpart's letter instead.
                    if (str.ToUpper() == "LS" && SweetLibrary.subPartNo == 0)
                    {
                        IsLessonSubPart = true;
                        seekSubPartStr = "{{unit" + SweetLibrary.RetUnitStringForRSCFile(unitNo) + SweetLibrary.AxNestdeLevelStr + "_" + SweetLibrary.partNo.ToString().Trim() + "_LS";
                    }
                    else
                    {
                        IsLessonSubPart = false;
                        seekSubPartStr = "{{unit" + SweetLibrary.RetUnitStringForRSCFile(unitNo) + SweetLibrary.AxNestdeLevelStr + "_" + SweetLibrary.partNo.ToString().Trim() + "_" + SweetLibrary.SubPartNoToAlphabet(SweetLibrary.subPartNo);
                    }
                }
                bool doShowSubPartButtons = false;
                // Buttons appear for two or more subparts, or for a single subpart alongside a
                // lesson subpart. Conversation parts also need more than two. The single "|"
                // evaluates both sides but gives the same result as "||" here.
                if (unitSubPartNum > 1 | (PartHasLessonSubPart == true && unitSubPartNum == 1))
                    doShowSubPartButtons = true;

                if (doShowSubPartButtons == true)
                {
                    // For example, a conversation part with 2 subparts shows no practice buttons,
                    // while one with 3 shows them.
                    if ((isConversation(nodeName) == true && unitSubPartNum > 2) || isConversation(nodeName) == false)
                        doShowSubPartButtons = true;
                    else
                        doShowSubPartButtons = false;
                }
                if (doShowSubPartButtons == true)
                {
                    // unitSubPartNum comes from the file as a byte, and PracticeBtn holds 11
                    // entries, so the count must not exceed 11.
                    for (byte nc = 0; nc < unitSubPartNum; nc++)
                    {
                        // With unitSubPartNum 3 in a conversation part, only PracticeBtn[0] and
                        // PracticeBtn[1] are created.
                        if ((nc == unitSubPartNum - 1) && isConversation(nodeName) == true)
                            // to avoid to create button 01D in conversation part, it is just used in readspeak to 
                            // jumpt to tenth (double area) dialog.
                            break;
                        // Each button is created only when buttons are shown, so PracticeBtn keeps
                        // null entries for parts without them.
                        PracticeBtn[nc] = new MyPictureBox();
                        Controls.Add(PracticeBtn[nc]);
                        PracticeBtn[nc].Name = "PracticeBtn" + Convert.ToString(nc).Trim();
                        // Image names are 1-based while nc is 0-based. nc 0 uses
                        // PRACTICEBTN1NORM.GIF and PRACTICEBTN1CLICK.GIF.
                        PracticeBtn[nc].ClickImageFileName = ("PracticeBtn" + Convert.ToString(nc + 1).Trim() + "click.gif").ToUpper();
                        PracticeBtn[nc].NormalImageFileName = ("PracticeBtn" + Convert.ToString(nc + 1).Trim() + "norm.gif").ToUpper();

                        PracticeBtn[nc].ShowNormal();
                        PracticeBtn[nc].Width = pictureBoxPracticeBtnPattern.Width;
                        PracticeBtn[nc].Height = pictureBoxPracticeBtnPattern.Height;
                        // Buttons are spaced by the pattern width plus 10. With the pattern at 183
                        // and 20 wide, as set in the constructor, they sit at 183, 213, 243 and so
                        // on.
                        PracticeBtn[nc].Left = pictureBoxPracticeBtnPattern.Left + nc * (pictureBoxPracticeBtnPattern.Width + 10);
                        PracticeBtn[nc].Top = pictureBoxPracticeBtnPattern.Top;
                        PracticeBtn[nc].TabStop = false;
                        PracticeBtn[nc].Index = nc;
                        PracticeBtn[nc].SizeMode = PictureBoxSizeMode.StretchImage;
                        PracticeBtn[nc].Cursor = SweetLibrary.GetButtonMouseIcon();
                        PracticeBtn[nc].Visible = true;
                        // Every practice button uses PracticeBtnClickHandler, which turns its
                        // Index into the 1-based subPartNo.
                        PracticeBtn[nc].Click += new System.EventHandler(this.PracticeBtnClickHandler);

                    }
                    if (PartHasLessonSubPart)
                    {
                        // The return-to-lesson box appears only when the part has a lesson subpart
                        // and the practice buttons are shown.
                        pictureBoxLessonBtn.Visible = true;

                        if (unitSubPartNum == 0)
                        { }
                        else
                        {
                            if (IsLessonSubPart == true)
                            {
                                // While the lesson subpart is showing, pictureBoxLessonBtn_Click
                                // returns at once. The button shows the NORM image instead of the
                                // CLICK image loaded in the constructor.
                                this.lessonBtnClicked = true;
                                Image image = SharedResources.LoadImageFromResourceFile("RETURNTOLESSONNORM.gif");
                                if (image != null)
                                    this.pictureBoxLessonBtn.Image = image;
                            }
                            else
                            {
                                this.lessonBtnClicked = false;
                                // subPartNo is 1-based for practice subparts, so subpart 1
                                // highlights PracticeBtn[0].
                                if (unitSubPartNum > 0 && SweetLibrary.subPartNo != 0 && PracticeBtn[SweetLibrary.subPartNo - 1] != null)
                                    PracticeBtn[SweetLibrary.subPartNo - 1].ShowAlwaysClicked();
                            }
                        }
                    }
                    else
                    {
                        if (isConversation(nodeName) == true)
                        {
                            if (unitSubPartNum > 2)
                            {
                                // In conversation parts, a subPartNo above 2 maps to button
                                // subPartNo - 2, so subpart 3 highlights PracticeBtn[1]. Subpart 1
                                // highlights PracticeBtn[0], and subpart 2 highlights none.
                                if (SweetLibrary.subPartNo > 2)
                                    PracticeBtn[SweetLibrary.subPartNo - 2].ShowAlwaysClicked();
                                else if (SweetLibrary.subPartNo == 1)
                                    PracticeBtn[SweetLibrary.subPartNo - 1].ShowAlwaysClicked();
                            }
                        }
                        else
                        {
                            // Outside conversation parts, subPartNo maps directly to button
                            // subPartNo - 1, so subpart 2 highlights PracticeBtn[1].
                            if (unitSubPartNum > 1 && SweetLibrary.subPartNo != 0)
                                PracticeBtn[SweetLibrary.subPartNo - 1].ShowAlwaysClicked();
                        }
                    }
                }

                // The subpart's own section starts with its type name, such as ROLEPLAY or
                // GRAMMAR, which the switch below and the help handlers read.
                if (SweetLibrary.SeekSection(languageFile, seekSubPartStr + "_beg}}"))
                {
                    learningPartName = SweetLibrary.GetStringFromFile(languageFile);

                    str = SweetLibrary.GetStringFromFile(languageFile);
                    // A subpart-level movie takes priority over both and makes
                    // VirtualLearningMovieBtn visible.
                    if (str.ToUpper() == "virtuallearning".ToUpper())
                    {
                        this.VirtualLearningMovieBtn.Visible = true;
                        str = SweetLibrary.GetStringFromFile(languageFile);
                        VirtualLearningMovieFileName = str;
                        str = SweetLibrary.GetStringFromFile(languageFile);
                    }
                    // Only role play, grammar, pronunciation and conversation parts show player
                    // buttons, and only role play shows record.
                    switch (learningPartName.ToUpper())
                    {

                        case "ROLEPLAY": //Call Topic/Role Play	
                            myPictureBoxPlayBtn.Visible = true;
                            myPictureBoxRecBtn.Visible = true;
                            pictureBoxRwdBtn.Visible = true;
                            pictureBoxFwdBtn.Visible = true;
                            pictureBoxPauseBtn.Visible = true;
                            // Requires "_B" in seekSubPartStr, because Substring throws on the -1
                            // that IndexOf returns otherwise. The role-play subpart is redirected
                            // to its "_A" section, cutting at the first "_B".
                            seekSubPartStr = seekSubPartStr.Substring(0, seekSubPartStr.IndexOf("_B")) + "_A";
                            break;
                        // The type names with empty cases show no player buttons, the same as the
                        // default case.
                        case "CHECK":	//this word goes to  _end tag and we do not use it anywhere.
                            break;
                        case "AXFINALEXAMS":	//Ax Final Exams
                            break;
                        case "INFOGAP":	//Culture/Info Gap
                            break;
                        case "GRAMMAR":	//Grammar
                            myPictureBoxPlayBtn.Visible = true;
                            pictureBoxRwdBtn.Visible = true;
                            pictureBoxFwdBtn.Visible = true;
                            pictureBoxPauseBtn.Visible = true;
                            break;
                        case "PRONUNCIATION":	// uses flash sound player
                            myPictureBoxPlayBtn.Visible = true;
                            pictureBoxRwdBtn.Visible = true;
                            pictureBoxFwdBtn.Visible = true;
                            pictureBoxPauseBtn.Visible = true;
                            break;
                        case "CONVERSATION":	//Conversation
                        case "CONVERSATIONNOROLE":	//Conversation
                            myPictureBoxPlayBtn.Visible = true;
                            pictureBoxRwdBtn.Visible = true;
                            pictureBoxFwdBtn.Visible = true;
                            pictureBoxPauseBtn.Visible = true;
                            break;
                        case "APPENDIX":	//Appendix
                            break;
                        default:
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Matches only the all-upper or all-lower spelling of "conversation"; mixed case does not
        /// count. Callers here pass an upper-cased node name.
        /// </summary>
        private bool isConversation(string partName)
        {
            if ((partName.IndexOf("CONVERSATION") == NotFound) && (partName.IndexOf("CONVERSATION".ToLower()) == NotFound))
                return false;
            else
                return true;
        }
        /// <summary>
        /// An older FileStream variant of OpenFiles with the same file names; its streams need
        /// CloseFilesOld.
        /// </summary>
        protected virtual void OpenFilesOld()
        {
            // Opens the same three files as OpenFiles, but as FileStreams held open until
            // CloseFilesOld.
            if (SweetLibrary.selectedBook == SweetLibrary.BookTypes.ClassBook)
            {
                languageFile = new System.IO.FileStream(SweetLibrary.avDataPath + "lssn" + SweetLibrary.BookNo + "1" + SweetLibrary.RSCFileSuffixNo(SweetLibrary.unitNo) + ".rsc", System.IO.FileMode.Open, System.IO.FileAccess.Read);
                translationFile = new System.IO.FileStream(SweetLibrary.avDataPath + "lssn" + SweetLibrary.BookNo + "2" + SweetLibrary.RSCFileSuffixNo(SweetLibrary.unitNo) + ".rsc", System.IO.FileMode.Open, System.IO.FileAccess.Read);
                timePositionFile = new System.IO.FileStream(SweetLibrary.avDataPath + "lssn" + SweetLibrary.BookNo + "3" + SweetLibrary.RSCFileSuffixNo(SweetLibrary.unitNo) + ".rsc", System.IO.FileMode.Open, System.IO.FileAccess.Read);
            }
            else
            {
                languageFile = new System.IO.FileStream(SweetLibrary.avDataPath + "wlssn" + SweetLibrary.BookNo + "1" + SweetLibrary.RSCFileSuffixNo(SweetLibrary.unitNo) + ".rsc", System.IO.FileMode.Open, System.IO.FileAccess.Read);
                translationFile = new System.IO.FileStream(SweetLibrary.avDataPath + "wlssn" + SweetLibrary.BookNo + "2" + SweetLibrary.RSCFileSuffixNo(SweetLibrary.unitNo) + ".rsc", System.IO.FileMode.Open, System.IO.FileAccess.Read);
                timePositionFile = new System.IO.FileStream(SweetLibrary.avDataPath + "wlssn" + SweetLibrary.BookNo + "3" + SweetLibrary.RSCFileSuffixNo(SweetLibrary.unitNo) + ".rsc", System.IO.FileMode.Open, System.IO.FileAccess.Read);
            }
            // Each stream passes through ReadUnicodePrefixIfExists right after it is opened,
            // before any section is sought.
            SweetLibrary.ReadUnicodePrefixIfExists(languageFile);
            SweetLibrary.ReadUnicodePrefixIfExists(translationFile);
            SweetLibrary.ReadUnicodePrefixIfExists(timePositionFile);
        }
        /// <summary>
        /// Builds the three unit streams. Digit 1 is the language file, 2 the translation file and
        /// 3 the time-position file; class book names start with "lssn" and workbook names with
        /// "wlssn". For example, BookNo 2 in the class book gives avDataPath + "lssn21" +
        /// RSCFileSuffixNo(unitNo) + ".rsc" for the language file.
        /// </summary>
        protected virtual void OpenFiles()
        {
            byte[] buffer = null;
            string tmpStr1 = "", tmpStr2 = "", tmpStr3 = "";
            // MemoryCache.Default is process-wide, so every LearningPart form, and any other code
            // using the same keys, shares these buffers.
            ObjectCache cache = MemoryCache.Default;
            if (SweetLibrary.selectedBook == SweetLibrary.BookTypes.ClassBook)
            {
                tmpStr1 = SweetLibrary.avDataPath + "lssn" + SweetLibrary.BookNo + "1" + SweetLibrary.RSCFileSuffixNo(SweetLibrary.unitNo) + ".rsc";
                tmpStr2 = SweetLibrary.avDataPath + "lssn" + SweetLibrary.BookNo + "2" + SweetLibrary.RSCFileSuffixNo(SweetLibrary.unitNo) + ".rsc";
                tmpStr3 = SweetLibrary.avDataPath + "lssn" + SweetLibrary.BookNo + "3" + SweetLibrary.RSCFileSuffixNo(SweetLibrary.unitNo) + ".rsc";
            }
            else
            {
                tmpStr1 = SweetLibrary.avDataPath + "wlssn" + SweetLibrary.BookNo + "1" + SweetLibrary.RSCFileSuffixNo(SweetLibrary.unitNo) + ".rsc";
                tmpStr2 = SweetLibrary.avDataPath + "wlssn" + SweetLibrary.BookNo + "2" + SweetLibrary.RSCFileSuffixNo(SweetLibrary.unitNo) + ".rsc";
                tmpStr3 = SweetLibrary.avDataPath + "wlssn" + SweetLibrary.BookNo + "3" + SweetLibrary.RSCFileSuffixNo(SweetLibrary.unitNo) + ".rsc";
            }

            // Each of the three files is looked up by full path in MemoryCache.Default and read
            // from disk only on a miss. Entries expire SweetLibrary.cacheDurationInMinte minutes
            // after they were stored, whether or not they are used in between.
            string fileToLoad = tmpStr1;
            buffer = getFromCahce(fileToLoad);
            if (buffer == null)
            {
                ReadFileToCache(fileToLoad, SweetLibrary.cacheDurationInMinte);
                // The array is read back from the cache right after ReadFileToCache stores it, and
                // that array becomes the stream's buffer.
                buffer = (byte[])cache[fileToLoad];
            }
            // A MemoryStream over an existing array does not copy it. Every form's stream for the
            // same path reads the one cached buffer, each with its own position, and a write
            // through any stream would change the cached bytes.
            languageFile = new System.IO.MemoryStream(buffer);

            // The translation and time-position files repeat the same lookup-or-load sequence
            // under their own paths.
            fileToLoad = tmpStr2;
            buffer = null;
            buffer = getFromCahce(fileToLoad);
            if (buffer == null)
            {
                ReadFileToCache(fileToLoad, SweetLibrary.cacheDurationInMinte);
                buffer = (byte[])cache[fileToLoad];
            }
            translationFile = new System.IO.MemoryStream(buffer);

            fileToLoad = tmpStr3;
            buffer = null;
            buffer = getFromCahce(fileToLoad);
            if (buffer == null)
            {
                ReadFileToCache(fileToLoad, SweetLibrary.cacheDurationInMinte);
                buffer = (byte[])cache[fileToLoad];
            }
            timePositionFile = new System.IO.MemoryStream(buffer);
            // Each MemoryStream has its own position, so moving past the prefix on one does not
            // affect another form's stream over the same buffer.
            SweetLibrary.ReadUnicodePrefixIfExists(languageFile);
            SweetLibrary.ReadUnicodePrefixIfExists(translationFile);
            SweetLibrary.ReadUnicodePrefixIfExists(timePositionFile);
        }
        /// <summary>
        /// The MemoryCache indexer returns null for a missing or expired key. A null here tells
        /// OpenFiles to read the file from disk.
        /// </summary>
        private byte[] getFromCahce(String filename)
        {
            ObjectCache cache = MemoryCache.Default;
            var foo = (byte[])cache[filename];
            return foo;
        }
        /// <summary>
        /// The whole file is read into one array and stored under its full path with an absolute
        /// expiry.
        /// </summary>
        private void ReadFileToCache(string filename, int cacheTimeInMinutes)
        {
            // Opening throws when the file is missing. Nothing here catches that, so the exception
            // reaches OpenFiles and then LearningPart_Load.
            FileStream fileToReturn = new FileStream(filename, FileMode.Open, FileAccess.Read);
            byte[] buffer = new byte[fileToReturn.Length];
            fileToReturn.Read(buffer, 0, Convert.ToInt32(fileToReturn.Length));
            fileToReturn.Close();

            CacheItemPolicy policy = new CacheItemPolicy();
            policy.AbsoluteExpiration = DateTimeOffset.Now.AddMinutes(cacheTimeInMinutes);
            ObjectCache cache = MemoryCache.Default;
            // Set replaces any entry already stored under the same path and restarts its expiry.
            cache.Set(filename, buffer, policy);
        }
        protected virtual void CloseFilesOld()
        {
            languageFile.Close();
            translationFile.Close();
            timePositionFile.Close();
        }
        /// <summary>
        /// The streams from OpenFiles are MemoryStreams over cached arrays and hold no file handle,
        /// so nothing is closed here. CloseFilesOld is the counterpart for the FileStreams of
        /// OpenFilesOld.
        /// </summary>
        protected virtual void CloseFiles()
        {
        }

        private void HelpBtn_Click(object sender, System.EventArgs e)
        {
            if (isReadyForUserAction == false)
                return;
          
            // Playback stops before the modal help dialog opens.
            mediaPlayer.Ctlcontrols.stop();
            HideUnitList();
            String helpImageFileName = "OMOMIHLP.JPG";
            // Part names without their own image keep the default help image, including the names
            // whose cases are empty.
            switch (learningPartName.ToUpper())
            {
                case "ROLEPLAY": //Call Topic/Role Play	
                    helpImageFileName = "ROLEPLAYENSANIHLP.JPG";
                    break;
                case "CULTURALPOINTS": //Cultural Points
                    helpImageFileName = "culturalPointsHlp.jpg";
                    break;
                case "CHECK":	//this word goes to  _end tag and we do not use it anywhere.
                    break;
                case "AXFINALEXAMS":	//Ax Final Exams
                    break;
                case "INFOGAP":	//Culture/Info Gap
                    break;
                case "CONVERSATION":	//Conversation
                case "CONVERSATIONNOROLE":	//Conversation
                    helpImageFileName = "ConversationHlp.jpg";
                    break;
                case "GRAMMARPRACTICE"://Grammar Practice
                    helpImageFileName = "GrammarHlp.jpg";
                    break;
                case "PRONUNCIATION"://Pronunciation
                    helpImageFileName = "pronunciationHlp.jpg";
                    break;
                case "GRAMMAR"://Grammar	
                    helpImageFileName = "GrammarHlp.jpg";
                    break;
                case "READING":	//Reading
                    helpImageFileName = "readingHlp.jpg";
                    break;
                case "WORDPOWER":	//Word Power
                    helpImageFileName = "wordPowerHlp.jpg";
                    break;
                case "READINGPRACTICE":	//Reading Practice
                    helpImageFileName = "readingHlp.jpg";
                    break;
                case "READINGPRACTICE2":	//Reading Practice
                    helpImageFileName = "readingHlp.jpg";
                    break;
                case "LISTENING1":	//Listening
                    helpImageFileName = "listeningHlp.jpg";
                    break;
                case "LISTENING2":	//Listening
                    helpImageFileName = "listeningHlp.jpg";
                    break;
                case "LISTENING3":	//Listening
                    helpImageFileName = "listeningHlp.jpg";
                    break;
                case "LISTENING4":	//Listening
                    helpImageFileName = "listeningHlp.jpg";
                    break;
                case "LISTENING5":	//Listening
                    helpImageFileName = "listeningHlp.jpg";
                    break;
                case "APPENDIX":	//Appendix
                    break;
                default:
                    break;
            }
            // ShowDialog blocks this form until the help window closes.
            Help HelpObj = new Help(helpImageFileName);
            HelpObj.ShowDialog();
        }

        private void DictionaryBtn_Click(object sender, System.EventArgs e)
        {
            if (isReadyForUserAction == false)
                return;
            // Stops playback and hides the unit list before the modal dictionary opens.
            mediaPlayer.Ctlcontrols.stop();
            HideUnitList();
            Dictionary Dictionary = new Dictionary();
            Dictionary.ShowDialog();
        }

        private void UnitLbl_Click(object sender, System.EventArgs e)
        {
            HideUnitList();
        }

        /// <summary>
        /// Returns false when the section lists no media (its end tag, "NONE" or a blank line) or
        /// when the user gives up waiting. Returns true when a URL was set, and also when the
        /// section is missing, after reporting it.
        /// </summary>
        protected bool LoadMPFileName(AxWindowsMediaPlayer medPlayer, String header)
        {
            String str;
            FarsiMsg msg = new FarsiMsg();

            // The tag is seekSubPartStr plus the caller's header plus "_beg}}". The first line
            // after it is the media file name, relative to avDataPath.
            if (SweetLibrary.SeekSection(languageFile, seekSubPartStr + header + "_beg}}"))
            {
                str = SweetLibrary.GetStringFromFile(languageFile);
            }
            else
            {
                MessageBox.Show(this.Name + " " + seekSubPartStr + header + " not found!");
                return true;
            }
            // The end-tag comparison here is case-sensitive, unlike the "NONE" test, which
            // upper-cases the line.
            if (str == seekSubPartStr + header + "_end}}" || str.ToUpper() == "NONE" || str.Trim() == "")
                return false;
            medPlayer.URL = SweetLibrary.avDataPath + str.Trim();
            // Check if another player is used
            while (medPlayer.playState == WMPLib.WMPPlayState.wmppsWaiting)
            {
                if (msg.ShowMsg("ادامه كار ممكن نيست زيرا ابزار پخش صدا در اختيار برنامه ديگري است. براي ادامه، برنامه استفاده كننده از ابزار پخش صدا را متوقف كنيد، آيا ادامه ميدهيد؟", "", MessageBoxButtons.YesNo,
                    FarsiMsg.MsgType.Question) == FarsiMsg.MsgResults.No)
                {
                    // The flag is checked at the end of LearningPart_Load, which hides the form
                    // instead of showing it.
                    SweetLibrary.exitApplication = true;
                    return false;
                }
                medPlayer.URL = SweetLibrary.avDataPath + str.Trim();
            }
            return true;
        }
        /// <summary>
        /// Hooks for derived forms. In this class, forward, play, rewind and record do nothing
        /// beyond what the click handlers around them do.
        /// </summary>
        protected virtual void FwdBtnClick()
        {}
        private void FwdBtn_Click(object sender, System.EventArgs e)
        {
            if (isReadyForUserAction == false)
                return;
            HideUnitList();
            FwdBtnClick();
        }

        /// <summary>
        /// Pause is implemented with stop rather than pause on the player controls.
        /// </summary>
        protected override void PauseBtnClick()
        {
            if (mediaPlayer != null)
                mediaPlayer.Ctlcontrols.stop();
        }
        private void PauseBtn_Click(object sender, System.EventArgs e)
        {
            if (isReadyForUserAction == false)
                return;
            HideUnitList();
            // Releases the play button's latch before stopping, so the next play click goes
            // through.
            PlayBtn.ShowNormal();
            PauseBtnClick();
        }
        protected virtual void PlayBtnClick()
        { }
        private void PlayBtn_Click(object sender, System.EventArgs e)
        {
            if (isReadyForUserAction == false)
                return;
            HideUnitList();

            // The designer play button uses the same latch, and PauseBtn_Click releases it.
            if (PlayBtn.AlwaysClicked)
                return;
            PlayBtnClick();
            this.PlayBtn.ShowAlwaysClicked();
        }
        protected virtual void RwdBtnClick()
        {}
        private void RwdBtn_Click(object sender, System.EventArgs e)
        {
            if (isReadyForUserAction == false)
                return;
            HideUnitList();
            RwdBtnClick();
        }
        protected virtual void RecBtnClick()
        { }
        private void RecBtn_Click(object sender, System.EventArgs e)
        {
            if (isReadyForUserAction == false)
                return;
            HideUnitList();
            RecBtnClick();
            // The record button is latched after the hook runs. Nothing in this class releases it.
            this.RecBtn.ShowAlwaysClicked();
        }

        /// <summary>
        /// LessonBtn closes the form at once, while pictureBoxLessonBtn hides it and closes it
        /// through the timer.
        /// </summary>
        private void LessonBtn_Click(object sender, System.EventArgs e)
        {
            // The designer lesson button ignores clicks while it is latched.
            if (this.LessonBtn.AlwaysClicked)
                return;
            HideUnitList();
            // The practice being left is scored under its own sub-part first.
            GatherAnswersStatus();
            goingToLearningPart = true;

            SweetLibrary.subPartNo = 0; // this is lesson part; lesson part is a subpart of itself !!
            // LoadUnitPart opens the next part form before this one closes.
            LoadUnitPart(SweetLibrary.unitNo, SweetLibrary.partNo, SweetLibrary.subPartNo, false);
            // Cleared on every navigation path, so the inherited close handling treats this close
            // as navigation rather than the user closing the window.
            this.closeOfFormClicked = false;
            this.Close();
        }
        private void pictureBoxLessonBtn_Click(object sender, EventArgs e)
        {
            // Ignores the click while the lesson subpart is the one showing. SetUnitComponents
            // sets this flag.
            if (this.lessonBtnClicked == true)
                return;
            HideUnitList();
            // The practice being left is scored under its own sub-part first.
            GatherAnswersStatus();
            goingToLearningPart = true;
            SweetLibrary.subPartNo = 0; // this is lesson part; lesson part is a subpart of itself !!
            LoadUnitPart(SweetLibrary.unitNo, SweetLibrary.partNo, SweetLibrary.subPartNo, false);
            this.closeOfFormClicked = false;
            this.Hide();
            timerForCloseFormAfterFlashObjectClick.Enabled = true;
        }
        private void PracticeTitleLbl_Click(object sender, System.EventArgs e)
        {
            HideUnitList();
        }
        /// <summary>
        /// Reopens the current part at its lesson subpart without hiding this form first; the timer
        /// closes it.
        /// </summary>
        protected void LoadPartAgain()
        {
            // Unlike the click handlers, this does not call GatherAnswersStatus. Setting
            // goingToLearningPart also means FormClosing will not gather answers either.
            goingToLearningPart = true;
            SweetLibrary.subPartNo = 0; // this is lesson part; lesson part is a subpart of itself !!
            LoadUnitPart(SweetLibrary.unitNo, SweetLibrary.partNo, SweetLibrary.subPartNo, false);
            this.closeOfFormClicked = false;
            timerForCloseFormAfterFlashObjectClick.Enabled = true;
        }
        private void ShowLastClickedPartButtonNormal(int crnClickedPartButton)
        {
        }
        /// <summary>
        /// Clicking the current part does nothing, except on forms whose name contains "RolePlay",
        /// where it reloads the part. GatherAnswersStatus runs here, and goingToLearningPart stops
        /// FormClosing from running it again.
        /// </summary>
        protected void PartBtnClickHandler(object sender, System.EventArgs e)
        {
            if (isReadyForUserAction == false)
                return;
            HideUnitList();

            ShowLastClickedPartButtonNormal(((MyPictureBox)sender).Index);

            if (((MyPictureBox)sender).AlwaysClicked == false || this.Name.IndexOf("RolePlay") != NotFound)
            {
                // Stops playback before leaving the part.
                PauseBtnClick();
                GatherAnswersStatus();
                goingToLearningPart = true;
                SweetLibrary.subPartNo = 0; // some args of unitList are this way
                // Part buttons are 0-based by Index, while partNo is 1-based. subPartNo 0 opens
                // the part at its lesson subpart.
                SweetLibrary.partNo = Convert.ToByte(((MyPictureBox)sender).Index + 1);
                LoadUnitPart(SweetLibrary.unitNo, SweetLibrary.partNo, SweetLibrary.subPartNo, false);
                this.closeOfFormClicked = false;
                // The form is hidden now and closed later through
                // timerForCloseFormAfterFlashObjectClick, not inside this click handler.
                // closeOfFormClicked is cleared before the close, as on every navigation path
                // here.
                this.Hide();
                timerForCloseFormAfterFlashObjectClick.Enabled = true;
            }
        }
        protected void PracticeBtnClickHandler(object sender, System.EventArgs e)
        {
            if (isReadyForUserAction == false)
                return;
            HideUnitList();
            // Clicking the subpart that is already highlighted does nothing.
            if (((MyPictureBox)sender).AlwaysClicked == false)
            {
                mediaPlayer.Ctlcontrols.stop();
                GatherAnswersStatus();

                // some args of unitList are confusing this way
                goingToLearningPart = true;
                // Practice buttons are 0-based by Index, while subPartNo is 1-based.
                SweetLibrary.subPartNo = Convert.ToByte(((MyPictureBox)sender).Index + 1);
                LoadUnitPart(SweetLibrary.unitNo, SweetLibrary.partNo, SweetLibrary.subPartNo, false);
                this.closeOfFormClicked = false;
                this.Hide();
                timerForCloseFormAfterFlashObjectClick.Enabled = true;
            }
        }
        /// <summary>
        /// The order matters. OpenFiles must run before SetUnitComponents and LoadData, which read
        /// the streams. LoadData runs before LoadNotes so any ImageNotes groups a derived form
        /// creates exist when picture notes are filed by GroupNo. SaveNormal runs last so the
        /// normal geometry of every created control, notes included, is recorded before resizing is
        /// allowed again. The loading progress bar advances five steps in this method.
        /// </summary>
        protected virtual void LearningPart_Load(object sender, System.EventArgs e)
        {
            this.Text = SweetLibrary.mainForm.Text;
            // LoadUnitNoImage is inherited.
            LoadUnitNoImage();
            ((ProgressBar)SweetLibrary.loadingProgress.Controls["loadingProgressBar"]).PerformStep();
            ((ProgressBar)SweetLibrary.loadingProgress.Controls["loadingProgressBar"]).Refresh();
            // Must precede SetUnitComponents, CreatePartButtons and LoadData, all of which read
            // the streams this sets.
            OpenFiles();
            ((ProgressBar)SweetLibrary.loadingProgress.Controls["loadingProgressBar"]).PerformStep();
            ((ProgressBar)SweetLibrary.loadingProgress.Controls["loadingProgressBar"]).Refresh();
            SetUnitComponents(SweetLibrary.unitNo);
            LoadData();
            ((ProgressBar)SweetLibrary.loadingProgress.Controls["loadingProgressBar"]).PerformStep();
            ((ProgressBar)SweetLibrary.loadingProgress.Controls["loadingProgressBar"]).Refresh();
            // A no-op for the cached MemoryStreams; derived forms may override it.
            CloseFiles();
            ((ProgressBar)SweetLibrary.loadingProgress.Controls["loadingProgressBar"]).PerformStep();
            ((ProgressBar)SweetLibrary.loadingProgress.Controls["loadingProgressBar"]).Refresh();
            // The four lists passed here are the same field lists that FormClosing later hands to
            // SaveNotes.
            LoadNotes(notes, textScrollCollectionNotes, textCollectionNotes, ImageNotes);
            ((ProgressBar)SweetLibrary.loadingProgress.Controls["loadingProgressBar"]).PerformStep();
            ((ProgressBar)SweetLibrary.loadingProgress.Controls["loadingProgressBar"]).Refresh();
            resizeForm.SaveNormal(this);
            // userName is updated on its own after SaveNormal.
            resizeForm.UpdateNormalOneControl(userName);
            // Resizing stays off from the constructor until this point, so no scale pass runs
            // against a half-built form.
            resizeForm.ReadyForResize = true;
            // DelayWithDoEvents pumps pending messages for 100 units before Load finishes.
            SweetLibrary.DelayWithDoEvents(100);
            // LoadMPFileName sets exitApplication when the user declines to wait for the audio
            // device; the form is then hidden instead of shown.
            if (SweetLibrary.exitApplication == true)
                this.Hide();
        }

        /// <summary>
        /// Opens LessonParts and closes this form. backButtonClicked makes FormClosing leave
        /// lessonAsses null.
        /// </summary>
        protected override void BackButtonClicked()
        {
            if (isReadyForUserAction == false)
                return;
            // Read by FormClosing, which the Close call below triggers, so the flag must be set
            // first.
            backButtonClicked = true;
            this.closeOfFormClicked = false;
            // The parts list form is shown before this form closes.
            LessonParts LessonPartsObj = new LessonParts();
            LessonPartsObj.Show();
            this.Close();
        }

        /// <summary>
        /// Stops playback first, then closes through the timer instead of directly.
        /// </summary>
        protected override void FlashBackButtonClicked()
        {
            if(isReadyForUserAction==false)
                return;
            // Stops playback before the form is hidden, since the timer closes it only later.
            PauseBtnClick();
            backButtonClicked = true;
            this.closeOfFormClicked = false;
            LessonParts LessonPartsObj = new LessonParts();
            LessonPartsObj.Show();
            this.Hide();
            timerForCloseFormAfterFlashObjectClick.Enabled = true;
        }

        /// <summary>
        /// inShowPartBtn blocks re-entry, because DelayTicksWithDoEvents pumps messages and another
        /// hover can arrive mid-animation. The preview grows from a tenth of its size to full size
        /// in ten steps; for 165 × 93, the first step is 16 × 9 and the step at i = 9 is 18 × 10.
        /// </summary>
        private void PartBtnMouseHoverHandler(object sender, System.EventArgs e)
        {
            if (inShowPartBtn == true)
                return;
            inShowPartBtn = true;
            // The preview shows the hovered button's background image, placed 5 pixels above the
            // button.
            partPicture.BackgroundImage = partButtons[((MyButton)sender).Index].BackgroundImage;
            partPicture.Top = partButtons[((MyButton)sender).Index].Top - partPicture.Height - 5;
            partPicture.BringToFront();
            int partPictWidth = partPicture.Width;
            int partPictHeight = partPicture.Height;
            partPicture.Width = partPictWidth / 10;
            partPicture.Height = partPictHeight / 10;
            // x is the horizontal center of the hovered button. Every size step below re-centers
            // the preview on it.
            int x = partButtons[((MyButton)sender).Index].Left + partButtons[((MyButton)sender).Index].Width / 2;
            int Left = x - partPicture.Width / 2;
            // The growing preview is centered on the button and moved to x = 4 whenever it would
            // start at or left of the form edge.
            if (Left <= 0)
                Left = 4;
            partPicture.Left = Left;
            partPicture.Visible = true;
            // The preview grows through width/9 down to width/1, with one pumped delay per step.
            for (int i = 9; i > 0; i--)
            {
                partPicture.Width = partPictWidth / i;
                partPicture.Height = partPictHeight / i;
                Left = x - partPicture.Width / 2;
                if (Left <= 0)
                    Left = 4;
                partPicture.Left = Left;
                SweetLibrary.DelayTicksWithDoEvents(1);
            }
            // Exact full size is restored after the loop, and the preview is re-centered at that
            // size.
            partPicture.Height = partPictHeight;
            partPicture.Width = partPictWidth;
            Left = x - partPicture.Width / 2;
            if (Left <= 0)
                Left = 4;
            partPicture.Left = Left;
            inShowPartBtn = false;
        }
        private void PartBtnMouseLeaveHandler(object sender, System.EventArgs e)
        {
            partPicture.Visible = false;
        }
        /// <summary>
        /// The switch button is disabled while the book changes. ReadContents reloads the contents
        /// for the newly selected book before LoadUnitPart, and the new book opens at part 1 on its
        /// lesson subpart.
        /// </summary>
        private void WorkBookBtn_Click(object sender, System.EventArgs e)
        {
            if (isReadyForUserAction == false)
                return;
            // Disabled for the duration of the switch, so a second click cannot start another one.
            this.WorkStudentBookBtn.Enabled = false;
            HideUnitList();
            this.WorkStudentBookBtn.ShowAlwaysClicked();
            mediaPlayer.Ctlcontrols.stop();
            // Toggles between the two books. ReadContents then reloads the contents for the book
            // now selected.
            if (SweetLibrary.selectedBook == SweetLibrary.BookTypes.ClassBook)
            {
                SweetLibrary.selectedBook = SweetLibrary.BookTypes.WorkStudentBook;

            }
            else
            {
                SweetLibrary.selectedBook = SweetLibrary.BookTypes.ClassBook;
            }
            SweetLibrary.ReadContents();

            SweetLibrary.subPartNo = 0;
            SweetLibrary.partNo = 1;
            LoadUnitPart(SweetLibrary.unitNo, SweetLibrary.partNo, SweetLibrary.subPartNo, false);
            this.closeOfFormClicked = false;
            // Closing runs FormClosing with goingToLearningPart false, so it gathers answers,
            // saves points and renews lessonAsses when one existed.
            Close();// to prevent from created instance messing up
            
            // FormClosing renews the assessment only when one existed. This covers the case where
            // lessonAsses was already null.
            if (LessonAssesment.lessonAsses == null)
            {
                LessonAssesment.lessonAsses = new LessonAssesment();
                LessonAssesment.lessonAsses.CountTotalExercise();
            }
            this.WorkStudentBookBtn.Enabled = true;
        }

        /// <summary>
        /// The first recorded status wins: once a slot leaves no_answer, later calls leave it
        /// unchanged. ndx must be a valid index into answerStatus.
        /// </summary>
        protected void SetAnswerStatus(int ndx, AnswerStatus status)
        {
            // Indexing throws when ndx is outside answerStatus.
            if (answerStatus[ndx].Status == AnswerStatus.no_answer)
                answerStatus[ndx].Status = status;
        }

        /// <summary>
        /// The base scale pass runs first, so the positions set after it are computed from already
        /// scaled sizes.
        /// </summary>
        protected override void AfterScaleScreen()
        {
            // The base pass rescales the controls; the positions below are then derived from the
            // scaled sizes.
            base.AfterScaleScreen();
            // Right-aligns userName against the minimize button's left edge.
            userName.Left = pictureBoxMinimizeBtn.Left - userName.Width;
            CenterLeftToolboxButtons();
            ArrangeFlashButtons();
        }
        private void ArrangeFlashButtons()
        {
            // Part buttons are arranged first, then the media buttons are chained off the play
            // box.
            this.ArrangeFlashPartButtons();
            ArrangeFlashMediaPlayerButtons();
        }
        /// <summary>
        /// Chains the media buttons off the play button with 4-pixel gaps. With play at 11 and 28
        /// wide, pause lands at 43 and record at 75. Rewind goes 4 pixels below play, and forward
        /// goes below pause.
        /// </summary>
        private void ArrangeFlashMediaPlayerButtons()
        {
            pictureBoxPauseBtn.Left = myPictureBoxPlayBtn.Left + myPictureBoxPlayBtn.Width + 4;
            myPictureBoxRecBtn.Left = pictureBoxPauseBtn.Left + pictureBoxPauseBtn.Width + 4;
            // Rewind sits 4 pixels below play. With play at top 630 and 30 high, rewind and
            // forward go to 664.
            pictureBoxRwdBtn.Top = myPictureBoxPlayBtn.Top + myPictureBoxPlayBtn.Height + 4;
            pictureBoxFwdBtn.Top = pictureBoxRwdBtn.Top;
            pictureBoxFwdBtn.Left = pictureBoxPauseBtn.Left;
        }

        /// <summary>
        /// Moves buttons that cross the form's right edge to a second row directly below the first
        /// button. The gap is measured between the first two buttons, or is 2 pixels when there are
        /// exactly two. Fewer than two buttons are left alone.
        /// </summary>
        private void ArrangePartButtonsOld()
        {
            {
                int x;
                int gap = 2;   //distance between buttons
                if (partButtons.Count < 2)
                    return;
                // btnPerLine starts at the full count, so when no button crosses the right edge
                // the second loop moves nothing.
                byte btnPerLine = Convert.ToByte(partButtons.Count);
                x = partButtons[0].Left;
                if (partButtons.Count > 2)
                {
                    // With three or more buttons, the existing gap is kept. For example, buttons
                    // at 10 and 110 with width 95 give a gap of 5.
                    gap = partButtons[1].Left - (partButtons[0].Left + partButtons[0].Width);
                }
                for (byte nc = 0; nc < partButtons.Count; nc++)
                {
                    if (partButtons[nc].Left + partButtons[nc].Width > this.Width)
                    {
                        // The first button that crosses the edge starts the second row. It and
                        // every button after it move there.
                        btnPerLine = nc;
                        break;
                    }
                }
                for (byte nc = btnPerLine; nc < partButtons.Count; nc++)
                {
                    partButtons[nc].Left = x;
                    // The second row sits 5 pixels below the first button.
                    partButtons[nc].Top = partButtons[0].Top + partButtons[0].Height + 5;
                    x += partButtons[nc].Width + gap;
                }

            }

        }
        /// <summary>
        /// Notes and answers are written before the assessment is saved. When goingToLearningPart
        /// is set, the navigating handler has already called GatherAnswersStatus, so only the other
        /// path gathers here. Both paths save points and start a new LessonAssesment unless the
        /// back button was used, in which case lessonAsses is left null.
        /// </summary>
        private void LearningPart_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // Notes are written on every close, before the answers and the assessment.
            SaveNotes(notes, textScrollCollectionNotes, textCollectionNotes, ImageNotes);
            // Hook for derived forms to store their answers. In this class it does nothing.
            SaveUserAnswer();
            if (goingToLearningPart == false)
            {
                if (LessonAssesment.lessonAsses != null)
                {
                    // Gathers only when no navigation handler already did, so each practice is
                    // scored once.
                    GatherAnswersStatus();
                    LessonAssesment.lessonAsses.SavePoints();
                    LessonAssesment.lessonAsses = null;
                    if (!backButtonClicked)
                    {
                        LessonAssesment.lessonAsses = new LessonAssesment();
                        LessonAssesment.lessonAsses.CountTotalExercise();
                    }
                }
            }
            else
            {
                if (LessonAssesment.lessonAsses != null)
                {
                    LessonAssesment.lessonAsses.SavePoints();
                    LessonAssesment.lessonAsses = null;
                    if (!backButtonClicked)
                    {
                        LessonAssesment.lessonAsses = new LessonAssesment();
                        LessonAssesment.lessonAsses.CountTotalExercise();
                    }
                }
            }
            // Pumps messages for 300 units before the close completes.
            SweetLibrary.DelayWithDoEvents(300);
        }

        protected void CenterButtonInRightToolbox(MyButton button)
        {
        }
        /// <summary>
        /// Runs the base layout first, then centers the three buttons this form adds.
        /// </summary>
        protected override void CenterLeftToolboxButtons()
        {
            base.CenterLeftToolboxButtons();
            CenterButtonInLeftToolbox(WorkStudentBookBtn);
            CenterButtonInLeftToolbox(HelpBtn);
            CenterButtonInLeftToolbox(DictionaryBtn);
        }
        protected virtual void SetAddNoteMode(bool onoff)
        {
            addNoteMode = onoff;
            // The cross cursor shows that the next left click on the form places a note.
            if (addNoteMode)
            {
                addNoteBtn.Tooltp.Text = "غیرفعالسازی افزودن یادداشت";
                this.Cursor = Cursors.Cross;
            }
            else
            {
                addNoteBtn.Tooltp.Text = "فعالسازی افزودن یادداشت";
                this.Cursor = Cursors.Default;
                // Puts the normal add-note image back in front when the mode ends, including when
                // AddNote ends it after one click.
                pictureBoxAddNoteBtn.BringToFront();
            }
        }
        private void addNoteBtn_Click(object sender, System.EventArgs e)
        {
            // Each click toggles the mode. SetAddNoteMode updates the tooltip and cursor to match.
            if (addNoteMode)
            {
                SetAddNoteMode(false);
            }
            else
            {
                SetAddNoteMode(true);
            }
        }
        private void LearningPart_MouseClick(object sender, MouseEventArgs e)
        {
            // Passes the click point in form client coordinates, which become the note's position.
            AddNote(sender, e, e.X, e.Y);
        }
        /// <summary>
        /// Add-note mode lasts for one left click. It is switched off before the text-area test, so
        /// a click inside the text area ends the mode without adding a note.
        /// </summary>
        protected void AddNote(object sender, MouseEventArgs e, int x, int y)
        {
            if (addNoteMode && e.Button == MouseButtons.Left)
            {
                SetAddNoteMode(false);
                pictureBoxAddNoteBtn.BringToFront();
                // A derived form reports its text area through IsInTextArea. In this class it
                // never matches.
                if (IsInTextArea(x, y))
                    return;
                if (notes == null)
                    notes = new List<MyNote>();
                MyNote note = new MyNote();
                // A form note is tied to no character, so CharNo is 0.
                note.CharNo = 0;
                note.OnSurface = MyNote.OnSurfaceType.OnForm;
                note.XOfs = x;
                note.YOfs = y;
                note.Left = x;
                note.Top = y;
                // When maximized, XOfs and YOfs hold the unscaled position while Left and Top stay
                // at the scaled click point.
                if (this.WindowState == FormWindowState.Maximized)
                {
                    note.XOfs = ResizeForm.ReverseScaleNonImageWidth(note.Left);
                    note.YOfs = ResizeForm.ReverseScaleNonImageHeight(note.Top);
                }
                // Index and name come from notes.Count, which also counts null slots, so names
                // stay unique after MoveOutNoteFromList.
                note.Index = notes.Count;
                note.Name = "FormNote" + note.Index;
                // A return of -1 from InsertToDB means no database identity was created. The note
                // is then dropped without being added to the form.
                if (note.InsertToDB(SweetLibrary.UserCode, SweetLibrary.BookNo, SweetLibrary.unitNo, SweetLibrary.lessonNo,
                    SweetLibrary.partNo, SweetLibrary.subPartNo, SweetLibrary.selectedBook == SweetLibrary.BookTypes.ClassBook) == -1)
                {
                    FarsiMsg msgForm = new FarsiMsg();
                    msgForm.ShowMsg("بروز مشکل", "Insert error, identity for note was not created", MessageBoxButtons.OK, FarsiMsg.MsgType.Error);
                    note = null;
                    return;
                }
                // Moves report back through SetNotePositionAfterMove, which looks the note up by
                // its Index.
                note.Moved += new MyNote.MoveHandler(this.SetNotePositionAfterMove);
                // dataNotLoaded marks the note for UpdateToDB in SaveNotes when the form closes.
                note.Status = MyNote.NoteStatus.dataNotLoaded;
                notes.Add(note);
                this.Controls.Add(notes[notes.Count - 1]);
                notes[notes.Count - 1].BringToFront();
                // Registers the note with resizeForm so it is rescaled with the form.
                resizeForm.AddControlInfo(notes[notes.Count - 1], ResizeForm.ControlPositionType.NonControl);
                if (this.WindowState == FormWindowState.Maximized)
                {
                    SweetLibrary.RectArea nonControlInfo;
                    // When maximized, resizeForm is told the unscaled offsets, so a later rescale
                    // places the note from its normal-size position.
                    nonControlInfo.left = note.XOfs;
                    nonControlInfo.top = note.YOfs;
                    nonControlInfo.width = note.Width;
                    nonControlInfo.height = note.Height;
                    resizeForm.UpdateNonControlInfo(note.Name, nonControlInfo);
                }
                // Focuses the new note's text box so the user can type right away.
                note.textBx.Focus();
            }

        }
        /// <summary>
        /// Hooks for derived forms that keep notes out of their text areas. Both return false here.
        /// </summary>
        protected virtual bool IsInTextArea(int mouseX, int mouseY) { return false; }
        protected virtual bool IsInTextAreaForMoveNote(MyNote note) { return false; }
        /// <summary>
        /// Offsets take the note's current Left and Top after a move. When maximized,
        /// SetNoteNormalPositionForScaling converts them back to unscaled units.
        /// </summary>
        protected virtual void SetNotePositionAfterMove(int index)
        {
            notes[index].XOfs = notes[index].Left;
            notes[index].YOfs = notes[index].Top;
        }
        /// <summary>
        /// Only a maximized window converts the offsets back to unscaled units and marks the note
        /// for saving. In Normal or Minimized, the stored offsets are passed to resizeForm
        /// unchanged.
        /// </summary>
        protected void SetNoteNormalPositionForScaling(int index)
        {
            // Starts from the stored offsets. Only the maximized case changes them before
            // resizeForm is updated.
            SweetLibrary.RectArea nonControlInfo;
            nonControlInfo.left = notes[index].XOfs;
            nonControlInfo.top = notes[index].YOfs;
            nonControlInfo.width = notes[index].Width;
            nonControlInfo.height = notes[index].Height;
            switch (this.WindowState)
            {
                case FormWindowState.Maximized:
                    nonControlInfo.left = ResizeForm.ReverseScaleNonImageWidth(notes[index].XOfs);
                    nonControlInfo.top = ResizeForm.ReverseScaleNonImageHeight(notes[index].YOfs);
                    notes[index].XOfs = nonControlInfo.left;
                    notes[index].YOfs = nonControlInfo.top;
                    // The note is marked for writing, so SaveNotes stores the converted offsets.
                    notes[index].Status = MyNote.NoteStatus.dataNotLoaded;
                    break;
                case FormWindowState.Normal:
                    break;
                case FormWindowState.Minimized:
                    break;
                default:
                    break;
            }
            resizeForm.UpdateNonControlInfo(notes[index].Name, nonControlInfo);
        }
        /// <summary>
        /// The slot is set to null instead of being removed. Every remaining note keeps its Index
        /// and its "FormNote"+Index name, which SetNotePositionAfterMove and the resizeForm entries
        /// rely on. Code that walks notes must skip nulls, as ShowNotes, BringToFrontNotes and
        /// SaveNotes do.
        /// </summary>
        protected MyNote MoveOutNoteFromList(int index)
        {
            // The note is returned so the caller can attach it to another surface, for example
            // through MoveToFormNotesFromOtherObject on another form.
            MyNote myNote = notes[index];
            // Delegate removal matches on target and method, so a new delegate for the same method
            // detaches the one added when the note joined the list.
            myNote.Moved -= new MyNote.MoveHandler(SetNotePositionAfterMove);
            notes[index] = null;
            // The resizeForm entry is removed under the note's name, so it stops being rescaled
            // with this form.
            resizeForm.DeleteNonControlInfo(myNote.Name);
            return myNote;
        }
        /// <summary>
        /// OLE DB binds "?" placeholders by position, not by name. These parameters must therefore
        /// be added in the same order as the placeholders in both queries in LoadNotes: UserCode,
        /// BookNo, IsClassBook, UnitNo, LessonNo, PartNo, SubpartNo. If either side is reordered,
        /// the queries filter on the wrong columns.
        /// </summary>
        private void AddNoteFilterParameters(OleDbCommand command, byte isClassBook)
        {
            command.Parameters.AddWithValue("@UserCode", SweetLibrary.UserCode);
            command.Parameters.AddWithValue("@BookNo", SweetLibrary.BookNo);
            command.Parameters.AddWithValue("@IsClassBook", isClassBook);
            command.Parameters.AddWithValue("@UnitNo", SweetLibrary.unitNo);
            command.Parameters.AddWithValue("@LessonNo", SweetLibrary.lessonNo);
            command.Parameters.AddWithValue("@PartNo", SweetLibrary.partNo);
            command.Parameters.AddWithValue("@SubpartNo", SweetLibrary.subPartNo);
        }
        /// <summary>
        /// Runs a count first and fills the DataSet only when rows exist. Doubled single quotes in
        /// NoteText are collapsed back to one. R, G and B must each fit in a byte. Loaded notes are
        /// marked noteSet, so SaveNotes skips them until something marks them dataNotLoaded.
        /// </summary>
        private void LoadNotes(List<MyNote> formNotes, List<MyNote> textScrollCollectionNotes, List<MyNote> textFixedCollectionNotes, List<List<MyNote>> imageNotes)
        {
            // The table stores the book type as a number: 1 for the class book, 0 otherwise.
            byte IsClassBook;
            if (SweetLibrary.selectedBook == SweetLibrary.BookTypes.ClassBook)
                IsClassBook = 1;
            else
                IsClassBook = 0;
            OleDbConnection CrtConnection = new OleDbConnection();
            CrtConnection.ConnectionString = SweetLibrary.dbConnectionString;
            // The connection is opened outside the try below, so a failure to open raises out of
            // LoadNotes. The finally closes the connection only after a successful open.
            CrtConnection.Open();
            String CmdString = "select count(*) from UserNote where UserCode=?" +
                " and BookNo=?" +
                " and IsClassBook =?" +
                " and UnitNo=?" +
                " and LessonNo=?" +
                " and PartNo =?" +
                " and SubpartNo =?";
            OleDbCommand oleDbCommand = new OleDbCommand(CmdString, CrtConnection);
            AddNoteFilterParameters(oleDbCommand, IsClassBook);
            try
            {
                // The count query avoids building the DataSet when the user has no notes for this
                // subpart.
                int noteCount = Convert.ToInt32(oleDbCommand.ExecuteScalar());
                if (noteCount > 0)
                {
                    DataSet myData = new DataSet();
                    CmdString = "select * from UserNote where UserCode=?" +
                        " and BookNo=?" +
                        " and IsClassBook =?" +
                        " and UnitNo=?" +
                        " and LessonNo=?" +
                        " and PartNo =?" +
                        " and SubpartNo =?";
                    // Both commands get their own parameters from AddNoteFilterParameters in the
                    // same order.
                    OleDbCommand selectCommand = new OleDbCommand(CmdString, CrtConnection);
                    AddNoteFilterParameters(selectCommand, IsClassBook);
                    OleDbDataAdapter oleDbDataAdapter = new OleDbDataAdapter(selectCommand);
                    oleDbDataAdapter.Fill(myData, "UserNote");
                    for (int i = 0; i < myData.Tables["UserNote"].Rows.Count; i++)
                    {
                        MyNote myNote = new MyNote();
                        myNote.Id = Convert.ToInt32(myData.Tables["UserNote"].Rows[i]["Id"]);
                        myNote.CharNo = Convert.ToInt32(myData.Tables["UserNote"].Rows[i]["CharNo"]);
                        // OnSurface and WindowStatus are stored as bytes and cast straight to
                        // their enums.
                        myNote.OnSurface = (MyNote.OnSurfaceType)Convert.ToByte(myData.Tables["UserNote"].Rows[i]["OnSurface"]);
                        myNote.WindowStatus = (FormWindowState)Convert.ToByte(myData.Tables["UserNote"].Rows[i]["WindowStatus"]);
                        myNote.XOfs = Convert.ToInt32(myData.Tables["UserNote"].Rows[i]["XOfs"]);
                        myNote.YOfs = Convert.ToInt32(myData.Tables["UserNote"].Rows[i]["YOfs"]);
                        myNote.GroupNo = Convert.ToByte(myData.Tables["UserNote"].Rows[i]["GroupNo"]);
                        myNote.NoteText = myData.Tables["UserNote"].Rows[i]["NoteText"].ToString().Replace("''", "'");
                        // Position starts at the stored offsets. The resizing code scales them
                        // later when the form is maximized.
                        myNote.Left = myNote.XOfs;
                        myNote.Top = myNote.YOfs;
                        // R, G and B each pass through Convert.ToByte, so any value above 255
                        // throws and ends loading at the catch below.
                        myNote.SetBackColor(Color.FromArgb(Convert.ToByte(myData.Tables["UserNote"].Rows[i]["R"]), Convert.ToByte(myData.Tables["UserNote"].Rows[i]["G"]), Convert.ToByte(myData.Tables["UserNote"].Rows[i]["B"])));
                        myNote.RightAlign = Convert.ToByte(myData.Tables["UserNote"].Rows[i]["RightAlign"]) > 0;
                        // Notes saved minimized are loaded minimized.
                        if (myNote.WindowStatus == FormWindowState.Minimized)
                            myNote.Minimize();
                        myNote.Status = MyNote.NoteStatus.noteSet;
                        switch (myNote.OnSurface)
                        {
                            case MyNote.OnSurfaceType.OnForm:
                                // The base name gets the note's Index appended after the switch,
                                // so the third form note becomes "FormNote2".
                                myNote.Name = "FormNote";
                                myNote.Moved += new MyNote.MoveHandler(SetNotePositionAfterMove);
                                // Index is the count before Add, so it equals the note's position
                                // in formNotes.
                                myNote.Index = formNotes.Count;
                                formNotes.Add(myNote);
                                break;
                            case MyNote.OnSurfaceType.OnLangTxt:
                                myNote.Name = "LangTxtNote";
                                myNote.Index = textScrollCollectionNotes.Count;
                                textScrollCollectionNotes.Add(myNote);
                                // Notes on the scrolling text and on the practice description are
                                // hidden here and tagged "NoScale". SetNoteMovedHandler runs after
                                // all rows are filed and is empty in this class.
                                myNote.Tag = "NoScale";
                                myNote.Visible = false;
                                break;
                            case MyNote.OnSurfaceType.OnPracDes:
                                myNote.Name = "PracDesNote";
                                myNote.Index = textFixedCollectionNotes.Count;
                                textFixedCollectionNotes.Add(myNote);
                                myNote.Tag = "NoScale";
                                myNote.Visible = false;
                                break;
                            case MyNote.OnSurfaceType.OnPictureAnnotation:
                                // Picture notes are hidden on load. Each group's Index counts
                                // within its own inner list.
                                myNote.Name = "PicNote";
                                // imageNotes must already hold a list at GroupNo.
                                // LearningPart_Load calls LoadData before this so a derived form
                                // can create those lists.
                                myNote.Index = imageNotes[myNote.GroupNo].Count;
                                imageNotes[myNote.GroupNo].Add(myNote);
                                myNote.Visible = false;
                                break;
                            default:
                                // A row with an unknown surface lands in formNotes without a Moved
                                // handler and without setting its Index.
                                formNotes.Add(myNote);
                                break;
                        }
                        myNote.Name += myNote.Index;
                        // Every loaded note is added to the form's controls, including the hidden
                        // ones.
                        this.Controls.Add(myNote);
                        myNote.BringToFront();
                    }
                    // Hook for derived forms to attach Moved handlers to the text and picture
                    // notes. It is called only when at least one row was loaded.
                    SetNoteMovedHandler();
                }
            }
            catch (Exception ex) { MessageBox.Show(ex.ToString()); }
            finally { CrtConnection.Close(); }
        }
        /// <summary>
        /// Only notes still marked dataNotLoaded are written, and null slots are skipped in every
        /// list.
        /// </summary>
        private void SaveNotes(List<MyNote> formNotes, List<MyNote> textScrollCollectionNotes, List<MyNote> textFixedCollectionNotes, List<List<MyNote>> imageNotes)
        {
            // formNotes is walked first, then the two text lists, then each image group.
            if (formNotes != null)
                foreach (MyNote note in formNotes)
                {
                    if (note == null)
                        continue;
                    if (note.Status == MyNote.NoteStatus.dataNotLoaded)
                        note.UpdateToDB();
                }
            if (textScrollCollectionNotes != null)
                foreach (MyNote note in textScrollCollectionNotes)
                {
                    if (note == null)
                        continue;
                    if (note.Status == MyNote.NoteStatus.dataNotLoaded)
                        note.UpdateToDB();
                }
            if (textFixedCollectionNotes != null)
                foreach (MyNote note in textFixedCollectionNotes)
                {
                    if (note == null)
                        continue;
                    if (note.Status == MyNote.NoteStatus.dataNotLoaded)
                        note.UpdateToDB();
                }
            if (imageNotes != null)
                foreach (List<MyNote> noteGroup in imageNotes)
                    if (noteGroup != null)
                        foreach (MyNote note in noteGroup)
                        {
                            if (note == null)
                                continue;
                            if (note.Status == MyNote.NoteStatus.dataNotLoaded)
                                note.UpdateToDB();
                        }
        }
        protected virtual void SetNoteMovedHandler()
        {
        }
        protected void ShowNotes()
        {
            // Null slots and notes marked NotVisible are skipped. Every other note is shown as its
            // own window state requires.
            for (int i = 0; i < notes.Count; i++)
            {
                if (notes[i] == null)
                    continue;
                if (notes[i].Status == MyNote.NoteStatus.NotVisible)
                    continue;
                notes[i].ShowInCorrectWindowMode();
            }
        }
        /// <summary>
        /// Appends a note moved here from another surface. When maximized, its offsets pass through
        /// SetNoteNormalPositionForScaling and are read back from resizeForm in unscaled units.
        /// </summary>
        protected virtual void MoveToFormNotesFromOtherObject(MyNote note)
        {
            note.Moved += new MyNote.MoveHandler(SetNotePositionAfterMove);
            note.Index = notes.Count;
            note.Name = "FormNote" + notes.Count;
            note.OnSurface = MyNote.OnSurfaceType.OnForm;
            note.Status = MyNote.NoteStatus.dataNotLoaded;
            notes.Add(note);
            // The resizeForm entry must exist before SetNoteNormalPositionForScaling updates it.
            resizeForm.AddControlInfo(note, ResizeForm.ControlPositionType.NonControl);
            if (this.WindowState == FormWindowState.Maximized)
            {
                SetNoteNormalPositionForScaling(note.Index);
                // The offsets are read back from the resizeForm entry, which now holds the
                // unscaled position.
                SweetLibrary.RectArea nonControlInfo = resizeForm.NonControlInfo(note.Name);
                note.XOfs = nonControlInfo.left;
                note.YOfs = nonControlInfo.top;
                note.Status = MyNote.NoteStatus.dataNotLoaded;
            }
            note.BringToFront();
        }
        protected void BringToFrontNotes()
        {
            for (int i = 0; i < notes.Count; i++)
            {
                if (notes[i] == null)
                    continue;
                if (notes[i].Status == MyNote.NoteStatus.NotVisible)
                    continue;
                // bring notes to top
                notes[i].BringToFront();
            }
        }
        /// <summary>
        /// Notes are shown again on every activation, skipping null slots and notes marked
        /// NotVisible.
        /// </summary>
        private void LearningPart_Activated(object sender, EventArgs e)
        {
            // The level caption sits 2 pixels above the unit list box, two box widths to its
            // right. It is repositioned on every activation.
            levelName.Top = pictureBoxUnitListBtn.Top - 2;
            levelName.Left = pictureBoxUnitListBtn.Left + 2 * pictureBoxUnitListBtn.Width;

            // Redisplays the notes each time the form becomes active.
            ShowNotes();
        }
        protected void LearningPart_Shown(object sender, EventArgs e)
        {
        }
        private void progressBtn_Click(object sender, EventArgs e)
        {
            // Any exception while opening the progress report is shown in a message box instead of
            // escaping the handler.
            try
            {
                HideUnitList();
                mediaPlayer.Ctlcontrols.stop();
                ProgressReport ProgressReportForm = new ProgressReport();
                ProgressReportForm.ShowDialog();
            }
            catch (Exception excp)
            {
                FarsiMsg msgForm = new FarsiMsg();
                msgForm.ShowMsg("بروز مشکل", excp.ToString(), MessageBoxButtons.OK, FarsiMsg.MsgType.Error);
            }
        }
        protected void AddToRightToolbox(MyButton btn)
        {
            // Order of adding decides the stacking order, with the first button as the bottom
            // anchor.
            rightToolboxButtons.Add(btn);
        }
        /// <summary>
        /// Stacks visible buttons upward, starting just above the first button, which is not moved
        /// itself. Hidden buttons keep their positions and take no space. With the first button at
        /// top 500 and 60 high, the next two visible 60-high buttons go to 440 and 380.
        /// </summary>
        protected void ArrangeRightToolbox()
        {
            if (rightToolboxButtons.Count == 0)
                return;
            int crt=0;
            if (rightToolboxButtons[0].Visible)
            {
                // When the first button is hidden, the next visible button takes its place at the
                // same top.
                crt = rightToolboxButtons[0].Top - rightToolboxButtons[0].Height;
            }
            else
            {
                crt = rightToolboxButtons[0].Top;
            }
            for (int i = 1; i < rightToolboxButtons.Count; i++)
            {
                if (rightToolboxButtons[i].Visible)
                {
                    rightToolboxButtons[i].Top = crt;
                    crt -= rightToolboxButtons[i].Height;
                }
            }
        }
        /// <summary>
        /// Gives derived forms a point to halt their own activity before a movie dialog opens. It
        /// does nothing here.
        /// </summary>
        protected virtual void StopOperation()
        {
        }
        private void VirtualLearningMovieBtn_Click(object sender, System.EventArgs e)
        {
            HideUnitList();
            mediaPlayer.Ctlcontrols.stop();
            StopOperation();
            // The movie comes from VirtualLearningMovieFileName as chosen in SetUnitComponents.
            DescriptionMovie movie = new DescriptionMovie(VirtualLearningMovieFileName, false, false, true, false);
            movie.ShowDialog();
        }
        private void mediaPlayer_ClickEvent(object sender, AxWMPLib._WMPOCXEvents_ClickEvent e)
        {
        }

        /// <summary>
        /// Double-clicking the video toggles full screen.
        /// </summary>
        private void mediaPlayer_DoubleClickEvent(object sender, AxWMPLib._WMPOCXEvents_DoubleClickEvent e)
        {
            mediaPlayer.fullScreen = !mediaPlayer.fullScreen;
        }

        /// <summary>
        /// Fills the footnote box from the translation file, not the language file. Returns true
        /// once at least one line has been added. A "NONE" line ends reading and returns what has
        /// been gathered so far, which is false when it is the first line.
        /// </summary>
        protected bool LoadFootnote(TextBox footnote, String header)
        {
            // seektext holds the same tag as the search below and is used only in the error
            // message.
            string seektext = seekSubPartStr + "_" + header + "_footnote_beg}}";
            FarsiMsg msgForm = new FarsiMsg();
            bool ret = false;
            try
            {
                if (SweetLibrary.SeekSection(translationFile, seekSubPartStr + "_" + header + "_footnote_beg}}"))
                {
                    String str = "";
                    String CrLf = "\r" + "\n";
                    // The box starts with a heading line, and each content line is appended with
                    // CRLF.
                    footnote.Text = "نکات " + "  " + CrLf;
                    // Reading also stops at the end of the stream when no end tag is found.
                    while (translationFile.Position != translationFile.Length)
                    {
                        str = SweetLibrary.GetStringFromFile(translationFile);
                        if (str.Trim().ToUpper() == "NONE")
                            return ret;
                        if (str.ToUpper() == (seekSubPartStr + "_" + header + "_footnote_end}}").ToUpper())
                            break;
                        // Lines are trimmed before they are added.
                        footnote.Text += str.Trim() + CrLf;
                        ret = true;
                    }
                    return ret;
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show("Exception " + exc.Message + " at " + seektext);
            }
            ((ProgressBar)SweetLibrary.loadingProgress.Controls["loadingProgressBar"]).PerformStep();
            ((ProgressBar)SweetLibrary.loadingProgress.Controls["loadingProgressBar"]).Refresh();
            // Only reached when the section is not found or reading threw. These are the only
            // paths that advance the loading progress bar.
            return ret;
        }
        protected void footnoteBtn_Click(object sender, System.EventArgs e)
        {
            HideUnitList();
            // Visibility of the box decides the direction, and the tooltip text follows it.
            if (footnote.Visible)
            {
                SweetLibrary.HideTextBoxFromLeftToRightEffect(footnote, this.Width);
                footnoteBtn.Tooltp.Text = "نمايش نکات";
            }
            else
            {
                footnote.BringToFront();
                SweetLibrary.ShowTextBoxFromRightToLeftEffect(footnote, this.Width);
                footnoteBtn.Tooltp.Text = "پنهان كردن نکات";
            }
        }
        private void FootnoteBtnOperation()
        {
            HideUnitList();
            if (footnote.Visible)
            {
                SweetLibrary.HideTextBoxFromLeftToRightEffect(footnote, this.Width);
                footnoteBtn.Tooltp.Text = "نمايش نکات";
                // After the slide, bringing the normal or clicked picture box to the front shows
                // the matching state.
                pictureBoxFootnoteBtn.BringToFront();
            }
            else
            {
                footnote.BringToFront();
                SweetLibrary.ShowTextBoxFromRightToLeftEffect(footnote, this.Width);
                footnoteBtn.Tooltp.Text = "پنهان كردن نکات";
                pictureBoxFootnoteClickedBtn.BringToFront();
            }
        }
        private void pictureBoxFootnoteBtn_Click(object sender, EventArgs e)
        {
            // The cursor nudge runs before the shared toggle.
            MoveMousePositionForFlashButtonClick(true);
            FootnoteBtnOperation();
        }

        private void pictureBoxFootnoteClickedBtn_Click(object sender, EventArgs e)
        {
            MoveMousePositionForFlashButtonClick(false);
            FootnoteBtnOperation();
        }

        private void DictionaryBtnOperation()
        {
            // Same steps as DictionaryBtn_Click, including the readiness check.
            if (isReadyForUserAction == false)
                return;
            mediaPlayer.Ctlcontrols.stop();
            HideUnitList();
            Dictionary Dictionary = new Dictionary();
            Dictionary.ShowDialog();
        }
        /// <summary>
        /// Each pair of picture boxes acts as one toggle: the handler raises its partner to the
        /// front, then runs the shared operation.
        /// </summary>
        private void pictureBoxDictionaryClickedBtn_Click(object sender, EventArgs e)
        {
            // The normal box comes forward again before the dialog opens, so the pair shows the
            // unclicked state during and after it.
            pictureBoxDictionaryBtn.BringToFront();
            DictionaryBtnOperation();    
        }
        private void pictureBoxDictionaryBtn_Click(object sender, EventArgs e)
        {
                pictureBoxDictionaryClickedBtn.BringToFront();
                DictionaryBtnOperation();
        }

        /// <summary>
        /// These coordinates are in the unscaled layout and override the designer values. Each
        /// normal/clicked picture-box pair shares one rectangle, since the click handlers switch
        /// between the two by z order alone.
        /// </summary>
        private void SetThisFormFlashButtonSizePosition()
        {
            // pictureBoxPracticeBtnPattern
            pictureBoxPracticeBtnPattern.Width = 20;
            // The practice pattern sits at 183, 592. SetUnitComponents spaces the practice buttons
            // to its right from here.
            pictureBoxPracticeBtnPattern.Height = 20;
            pictureBoxPracticeBtnPattern.Left = 183;
            pictureBoxPracticeBtnPattern.Top = 592;
            
            // LessonBtn
            pictureBoxLessonBtn.Width = 40;
            pictureBoxLessonBtn.Height = 20;
            // The lesson box sits left of the practice row, on the same top.
            pictureBoxLessonBtn.Left = 124;
            pictureBoxLessonBtn.Top = 592;
            
            // play button
           pictureBoxPlayBtn.Width = 28;
            pictureBoxPlayBtn.Height = 30;
            // The designer play box and the code-built play box get the same rectangle.
            pictureBoxPlayBtn.Left = 11;
            pictureBoxPlayBtn.Top = 630;
            myPictureBoxPlayBtn.Width = 28;
            myPictureBoxPlayBtn.Height = 30;
            myPictureBoxPlayBtn.Left = 11;
            myPictureBoxPlayBtn.Top = 630;

            // pictureBoxRwdBtn
            pictureBoxRwdBtn.Width = 28;
            pictureBoxRwdBtn.Height = 30;
            pictureBoxRwdBtn.Left = 11;
            pictureBoxRwdBtn.Top = 662;
           // pictureBoxPauseBtn
            pictureBoxPauseBtn.Width = 28;
            pictureBoxPauseBtn.Height = 30;
            pictureBoxPauseBtn.Left = 41;
            pictureBoxPauseBtn.Top = 630;
           
            // pictureBoxFwdBtn
            pictureBoxFwdBtn.Width = 28;
            pictureBoxFwdBtn.Height = 30;
            pictureBoxFwdBtn.Left = 41;
            pictureBoxFwdBtn.Top = 662;
                               
            // record Button
            myPictureBoxRecBtn.Width = 24;
            // Record is 62 high, spanning the play row at 630 and the rewind row at 662 (662 + 30
            // = 692 = 630 + 62).
            myPictureBoxRecBtn.Height = 62;
            myPictureBoxRecBtn.Left = 71;
            myPictureBoxRecBtn.Top = 630;
            // pictureBoxPartBtnPattern
            pictureBoxPartBtnPattern.Width = 95;
            // The part buttons copy this 95 × 64 size in CreatePartButtons.
            pictureBoxPartBtnPattern.Height = 64;
            // The part-button pattern is placed relative to the record button: left 71 + 10 = 81,
            // top 630.
            pictureBoxPartBtnPattern.Left = myPictureBoxRecBtn.Left + 10;
            pictureBoxPartBtnPattern.Top = myPictureBoxRecBtn.Top;
           
            // VirtualLearningMovieBtn
            pictureBoxVirtualLearningMovieBtn.Width = 64;
            pictureBoxVirtualLearningMovieBtn.Height = 61;
            pictureBoxVirtualLearningMovieBtn.Left = 11;
            // The left toolbox boxes are stacked down from 121 in steps of 67 or so: 121, 188,
            // 255, 322, 389, 456.
            pictureBoxVirtualLearningMovieBtn.Top = 121;
            pictureBoxVirtualLearningMovieClickedBtn.Width = 64;
            pictureBoxVirtualLearningMovieClickedBtn.Height = 61;
            pictureBoxVirtualLearningMovieClickedBtn.Left = 11;
            pictureBoxVirtualLearningMovieClickedBtn.Top = 121;
            
            // addNoteBtn
            pictureBoxAddNoteBtn.Width = 64;
            pictureBoxAddNoteBtn.Height = 61;
            pictureBoxAddNoteBtn.Left = 11;
            pictureBoxAddNoteBtn.Top = 188;
            pictureBoxAddNoteClickedBtn.Width = 64;
            pictureBoxAddNoteClickedBtn.Height = 61;
            pictureBoxAddNoteClickedBtn.Left = 11;
            pictureBoxAddNoteClickedBtn.Top = 188;
            
            // progressBtn
            pictureBoxProgressBtn.Width = 64;
            pictureBoxProgressBtn.Height = 61;
            pictureBoxProgressBtn.Left = 11;
            pictureBoxProgressBtn.Top = 255;
            pictureBoxProgressClickedBtn.Width = 64;
            pictureBoxProgressClickedBtn.Height = 61;
            pictureBoxProgressClickedBtn.Left = 11;
            pictureBoxProgressClickedBtn.Top = 255;
            
            // HelpBtn
            pictureBoxHelpBtn.Width = 64;
            pictureBoxHelpBtn.Height = 61;
            pictureBoxHelpBtn.Left = 11;
            pictureBoxHelpBtn.Top = 322;
            pictureBoxHelpClickedBtn.Width = 64;
            pictureBoxHelpClickedBtn.Height = 61;
            pictureBoxHelpClickedBtn.Left = 11;
            pictureBoxHelpClickedBtn.Top = 322;
            
           // DictionaryBtn
            pictureBoxDictionaryBtn.Width = 64;
            pictureBoxDictionaryBtn.Height = 61;
            pictureBoxDictionaryBtn.Left = 11;
            pictureBoxDictionaryBtn.Top = 389;
            pictureBoxDictionaryClickedBtn.Width = 64;
            pictureBoxDictionaryClickedBtn.Height = 61;
            pictureBoxDictionaryClickedBtn.Left = 11;
            pictureBoxDictionaryClickedBtn.Top = 389;
            
            //pictureBoxWorkBookBtn
            pictureBoxWorkBookBtn.Width = 64;
            pictureBoxWorkBookBtn.Height = 61;
            pictureBoxWorkBookBtn.Left = 11;
            pictureBoxWorkBookBtn.Top = 456;
            
            //footnoteBtn
            pictureBoxFootnoteBtn.Width = 82;
            pictureBoxFootnoteBtn.Height = 37;
            pictureBoxFootnoteBtn.Left = 931;
            // The footnote pair sits on the right side of the form, at 931, 470.
            pictureBoxFootnoteBtn.Top = 470;
            pictureBoxFootnoteClickedBtn.Width = 82;
            pictureBoxFootnoteClickedBtn.Height = 37;
            pictureBoxFootnoteClickedBtn.Left = 931;
            pictureBoxFootnoteClickedBtn.Top = 470;
        }
        /// <summary>
        /// Same steps as VirtualLearningMovieBtn_Click.
        /// </summary>
        private void VirtualLearningMovieBtnOperation()
        {
            HideUnitList();
            mediaPlayer.Ctlcontrols.stop();
            StopOperation();
            DescriptionMovie movie = new DescriptionMovie(VirtualLearningMovieFileName, false, false, true, false);
            movie.ShowDialog();
        }

        private void pictureBoxVirtualLearningMovieBtn_Click(object sender, EventArgs e)
        {
            pictureBoxVirtualLearningMovieClickedBtn.BringToFront();
            VirtualLearningMovieBtnOperation();
        }

        private void pictureBoxVirtualLearningMovieClickedBtn_Click(object sender, EventArgs e)
        {
            pictureBoxVirtualLearningMovieBtn.BringToFront();
            VirtualLearningMovieBtnOperation();
        }

        private void AddNoteBtnOperation()
        {
            // Same toggle as addNoteBtn_Click, reached from the picture-box pair.
            if (addNoteMode)
            {
                SetAddNoteMode(false);
            }
            else
            {
                SetAddNoteMode(true);
            }
        }
        private void pictureBoxAddNoteBtn_Click(object sender, EventArgs e)
        {
            pictureBoxAddNoteClickedBtn.BringToFront();
            AddNoteBtnOperation();
        }

        private void pictureBoxAddNoteClickedBtn_Click(object sender, EventArgs e)
        {
            pictureBoxAddNoteBtn.BringToFront();
            AddNoteBtnOperation();
        }

        private void ProgressBtnOperation()
        {
            // Same steps and error handling as progressBtn_Click.
            try
            {
                HideUnitList();
                mediaPlayer.Ctlcontrols.stop();
                ProgressReport ProgressReportForm = new ProgressReport();
                ProgressReportForm.ShowDialog();
            }
            catch (Exception excp)
            {
                FarsiMsg msgForm = new FarsiMsg();
                msgForm.ShowMsg("بروز مشکل", excp.ToString(), MessageBoxButtons.OK, FarsiMsg.MsgType.Error);
            }
        }

        private void pictureBoxProgressBtn_Click(object sender, EventArgs e)
        {
            pictureBoxProgressClickedBtn.BringToFront();
            ProgressBtnOperation();
        }

        private void pictureBoxProgressClickedBtn_Click(object sender, EventArgs e)
        {
            pictureBoxProgressBtn.BringToFront();
            ProgressBtnOperation();
        }

        private void HelpBtnOperation()
        {
            // Maps part names to help images the same way as HelpBtn_Click, but without that
            // method's empty cases, which had no effect there either.
            if (isReadyForUserAction == false)
                return;

            mediaPlayer.Ctlcontrols.stop();
            HideUnitList();
            String helpImageFileName = "OMOMIHLP.JPG";
            switch (learningPartName.ToUpper())
            {
                case "ROLEPLAY": //Call Topic/Role Play	
                    helpImageFileName = "ROLEPLAYENSANIHLP.JPG";
                    break;
                case "CULTURALPOINTS": //Cultural Points
                    helpImageFileName = "culturalPointsHlp.jpg";
                    break;
                case "CONVERSATION":	//Conversation
                case "CONVERSATIONNOROLE":	//Conversation
                    helpImageFileName = "ConversationHlp.jpg";
                    break;
                case "GRAMMARPRACTICE"://Grammar Practice
                    helpImageFileName = "GrammarHlp.jpg";
                    break;
                case "PRONUNCIATION"://Pronunciation
                    helpImageFileName = "pronunciationHlp.jpg";
                    break;
                case "GRAMMAR"://Grammar	
                    helpImageFileName = "GrammarHlp.jpg";
                    break;
                case "READING":	//Reading
                    helpImageFileName = "readingHlp.jpg";
                    break;
                case "WORDPOWER":	//Word Power
                    helpImageFileName = "wordPowerHlp.jpg";
                    break;
                case "READINGPRACTICE":	//Reading Practice
                    helpImageFileName = "readingHlp.jpg";
                    break;
                case "READINGPRACTICE2":	//Reading Practice
                    helpImageFileName = "readingHlp.jpg";
                    break;
                case "LISTENING1":	//Listening
                    helpImageFileName = "listeningHlp.jpg";
                    break;
                case "LISTENING2":	//Listening
                    helpImageFileName = "listeningHlp.jpg";
                    break;
                case "LISTENING3":	//Listening
                    helpImageFileName = "listeningHlp.jpg";
                    break;
                case "LISTENING4":	//Listening
                    helpImageFileName = "listeningHlp.jpg";
                    break;
                case "LISTENING5":	//Listening
                    helpImageFileName = "listeningHlp.jpg";
                    break;
                default:
                    break;
            }
            Help HelpObj = new Help(helpImageFileName);
            HelpObj.ShowDialog();
        }

        /// <summary>
        /// Each help box brings its partner forward, then runs the same help operation.
        /// </summary>
        private void pictureBoxHelpBtn_Click(object sender, EventArgs e)
        {
            pictureBoxHelpClickedBtn.BringToFront();
            HelpBtnOperation();
        }

        private void pictureBoxHelpClickedBtn_Click(object sender, EventArgs e)
        {
            pictureBoxHelpBtn.BringToFront();
            HelpBtnOperation(); 
        }

        /// <summary>
        /// Performs the same book switch as WorkBookBtn_Click, but hides the form and closes it
        /// through the timer.
        /// </summary>
        private void pictureBoxWorkStudentBookBtn_Click(object sender, EventArgs e)
        {
            if (isReadyForUserAction == false)
                return;
            // Disabled while the book switches and re-enabled before the form hides.
            this.WorkStudentBookBtn.Enabled = false;
            HideUnitList();
            this.WorkStudentBookBtn.ShowAlwaysClicked();
            mediaPlayer.Ctlcontrols.stop();
            if (SweetLibrary.selectedBook == SweetLibrary.BookTypes.ClassBook)
            {
                SweetLibrary.selectedBook = SweetLibrary.BookTypes.WorkStudentBook;

            }
            else
            {
                SweetLibrary.selectedBook = SweetLibrary.BookTypes.ClassBook;
            }
            SweetLibrary.ReadContents();

            SweetLibrary.subPartNo = 0;
            SweetLibrary.partNo = 1;
            LoadUnitPart(SweetLibrary.unitNo, SweetLibrary.partNo, SweetLibrary.subPartNo, false);
            this.closeOfFormClicked = false;
            // Unlike WorkBookBtn_Click, this does not recreate lessonAsses itself. FormClosing
            // runs later, when the timer closes the form.
            this.WorkStudentBookBtn.Enabled = true;
            this.Hide();
            timerForCloseFormAfterFlashObjectClick.Enabled = true;
        }

        private void RewindOperation()
        {
            if (isReadyForUserAction == false)
                return;

            // release always clicked state from play button
            myPictureBoxPlayBtn.ShowNormal();
            // The unit list is hidden after the play latch is released.
            HideUnitList();
            RwdBtnClick();
        }
        private void pictureBoxRwdBtn_Click(object sender, EventArgs e)
        {
            // Rewinding releases the play latch and then runs the derived rewind hook.
            RewindOperation();
        }
        private void pictureBoxPauseBtnOperation()
        {
            if (isReadyForUserAction == false)
                return;
            HideUnitList();

            // release always clicked state from play button
            myPictureBoxPlayBtn.ShowNormal();
            PauseBtnClick();
        }
        private void pictureBoxPauseBtn_Click(object sender, EventArgs e)
        {
            pictureBoxPauseBtnOperation();
        }
        /// <summary>
        /// Secondary handlers bring the primary picture box forward before running the shared
        /// operation.
        /// </summary>
        private void pictureBoxSecondaryPauseBtn_Click(object sender, EventArgs e)
        {
            pictureBoxPauseBtn.BringToFront();
            pictureBoxPauseBtnOperation();
        }
        private void ForwardOperation()
        {
            if (isReadyForUserAction == false)
                return;

            // release always clicked state from play button
            myPictureBoxPlayBtn.ShowNormal();
            HideUnitList();
            FwdBtnClick();
        }
        private void pictureBoxFwdBtn_Click(object sender, EventArgs e)
        {
            ForwardOperation();
        }
        private void pictureBoxSecondaryFwdBtn_Click(object sender, EventArgs e)
        {
            pictureBoxFwdBtn.BringToFront();
            ForwardOperation();
        }

        private void pictureBoxSecondaryRwdBtn_Click(object sender, EventArgs e)
        {
            pictureBoxRwdBtn.BringToFront();
            RewindOperation();
        }

        /// <summary>
        /// Hook for derived forms to persist their answers. FormClosing calls it right after
        /// SaveNotes.
        /// </summary>
        protected virtual void SaveUserAnswer()
        {}
        #endregion

        protected override CreateParams CreateParams
        {
            get
            {
                // Starts from the base window styles and changes only the one bit below.
                CreateParams cp = base.CreateParams;
                // With WS_CLIPCHILDREN cleared, the form's own painting is not clipped around its
                // child windows.
                cp.Style &= ~0x02000000;  // turn off WS_CLIPCHILDREN
                return cp;
            }
        }
        /// <summary>
        /// pictureBoxFootnoteBtn moves the cursor one pixel left and pictureBoxFootnoteClickedBtn
        /// one pixel right, so two successive toggles return the cursor to where it started.
        /// </summary>
        protected void MoveMousePositionForFlashButtonClick(bool goLeft)
        {
            // The nudge direction depends on which box of the footnote pair was clicked.
            if (goLeft)
                System.Windows.Forms.Cursor.Position = new Point(System.Windows.Forms.Cursor.Position.X - 1, System.Windows.Forms.Cursor.Position.Y);
            else
                System.Windows.Forms.Cursor.Position = new Point(System.Windows.Forms.Cursor.Position.X + 1, System.Windows.Forms.Cursor.Position.Y);
       }

        /// <summary>
        /// Hook for derived forms. It does nothing in this class.
        /// </summary>
        protected virtual void SetPictureAreaHeight()
        {
            return;
        }
    }//public class LearningPart   
}
