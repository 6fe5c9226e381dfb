/*
 * Runs a picture-matching listening exercise on a Windows Forms screen. It loads up to six
 * pictures from a section of the language file, plays one audio clip per row, and has the user
 * pick a lettered radio button (A–F) in each row. The rows go strictly in order: each clip must
 * finish before its row's buttons accept a click, and a click moves to the next row's clip. The
 * answers read from the language file become entries in answerStatus, which the check-answer
 * buttons compare against the checked buttons and then pass on to the lesson assessment. The radio
 * buttons form a 6×6 grid addressed as row * 6 + column.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WMPLib;

namespace Fennoro
{
    public class ListiningRadioBtnPicture : ListeningBase
    {
        /// <summary>
        /// The number of picture slots, which is also the number of rows and the width of each
        /// row's block of radio-button indices.
        /// </summary>
        private const byte maxPics = 6;

        private IContainer components;
        private PictureBox practiceImage0;
        private PictureBox practiceImage1;
        private PictureBox practiceImage2;
        private PictureBox practiceImage3;
        private PictureBox practiceImage4;
        private PictureBox practiceImage5;
        private Label imageLabel0;
        private Label imageLabel1;
        private Label imageLabel2;
        private Label imageLabel3;
        private Label imageLabel4;
        private Label imageLabel5;
        private TextBox answer;
        private Panel radioBtnPanel0;
        private RadioButton checkRadioBtn1;
        private RadioButton checkRadioBtn0;
        protected MyButton subPracticeSpeakerBtn;
        private RadioButton checkRadioBtn5;
        private RadioButton checkRadioBtn4;
        private RadioButton checkRadioBtn3;
        private RadioButton checkRadioBtn2;
        private Panel radioBtnPanel1;
        private RadioButton checkRadioBtn11;
        private RadioButton checkRadioBtn10;
        private RadioButton checkRadioBtn9;
        private RadioButton checkRadioBtn8;
        private RadioButton checkRadioBtn7;
        private RadioButton checkRadioBtn6;
        private Panel radioBtnPanel2;
        private RadioButton checkRadioBtn17;
        private RadioButton checkRadioBtn16;
        private RadioButton checkRadioBtn15;
        private RadioButton checkRadioBtn14;
        private RadioButton checkRadioBtn13;
        private RadioButton checkRadioBtn12;
        private Panel radioBtnPanel3;
        private RadioButton checkRadioBtn23;
        private RadioButton checkRadioBtn22;
        private RadioButton checkRadioBtn21;
        private RadioButton checkRadioBtn20;
        private RadioButton checkRadioBtn19;
        private RadioButton checkRadioBtn18;
        private Panel radioBtnPanel4;
        private RadioButton checkRadioBtn29;
        private RadioButton checkRadioBtn28;
        private RadioButton checkRadioBtn27;
        private RadioButton checkRadioBtn26;
        private RadioButton checkRadioBtn25;
        private RadioButton checkRadioBtn24;
        private Panel radioBtnPanel5;
        private RadioButton checkRadioBtn35;
        private RadioButton checkRadioBtn34;
        private RadioButton checkRadioBtn33;
        private RadioButton checkRadioBtn32;
        private RadioButton checkRadioBtn31;
        private RadioButton checkRadioBtn30;
        private Label rowLabel0;
        private Label rowLabel1;
        private Label rowLabel2;
        private Label rowLabel3;
        private Label rowLabel4;
        private Label rowLabel5;
        private Timer subPracticeTimer;
        private MyButton checkAnswerBtn;
        protected PictureBox pictureBoxCheckAnswerBtn;
        /// <summary>
        /// The number of pictures actually loaded. It is used both as the number of active rows and
        /// as the number of visible buttons per row, so the live grid is square; for example, 4
        /// pictures give 4 rows of buttons A–D.
        /// </summary>
        private byte RowRadioBtnNum;
        /// <summary>
        /// The colour given to the current row's buttons while its clip plays.
        /// </summary>
        private Color RadioButtonActiveColor = Color.Black;
        /// <summary>
        /// Captured from checkRadioBtn0 after InitializeComponent, so rows that are done return to
        /// the designer's ForeColor.
        /// </summary>
        private Color RadioButtonNonActiveColor;
        /// <summary>
        /// The row whose clip is playing or awaiting an answer. It runs from 0 up to
        /// RowRadioBtnNum, and reaching RowRadioBtnNum means every row is answered.
        /// </summary>
        private byte currentRadioBtnRow;

        /// <summary>
        /// Disposes the designer's component container, which holds subPracticeTimer, before the
        /// base form cleans up.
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
        /// Builds the grid hidden: the pictures, letters, row labels, panels and buttons all start
        /// with Visible false, and each radio button has AutoCheck false so a click cannot check it
        /// until its row is enabled.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ListiningRadioBtnPicture));
            this.practiceImage0 = new System.Windows.Forms.PictureBox();
            this.practiceImage1 = new System.Windows.Forms.PictureBox();
            this.practiceImage2 = new System.Windows.Forms.PictureBox();
            this.practiceImage3 = new System.Windows.Forms.PictureBox();
            this.practiceImage4 = new System.Windows.Forms.PictureBox();
            this.practiceImage5 = new System.Windows.Forms.PictureBox();
            this.imageLabel0 = new System.Windows.Forms.Label();
            this.imageLabel1 = new System.Windows.Forms.Label();
            this.imageLabel2 = new System.Windows.Forms.Label();
            this.imageLabel3 = new System.Windows.Forms.Label();
            this.imageLabel4 = new System.Windows.Forms.Label();
            this.imageLabel5 = new System.Windows.Forms.Label();
            this.answer = new System.Windows.Forms.TextBox();
            this.radioBtnPanel0 = new System.Windows.Forms.Panel();
            this.checkRadioBtn5 = new System.Windows.Forms.RadioButton();
            this.checkRadioBtn4 = new System.Windows.Forms.RadioButton();
            this.checkRadioBtn3 = new System.Windows.Forms.RadioButton();
            this.checkRadioBtn2 = new System.Windows.Forms.RadioButton();
            this.checkRadioBtn1 = new System.Windows.Forms.RadioButton();
            this.checkRadioBtn0 = new System.Windows.Forms.RadioButton();
            this.subPracticeSpeakerBtn = new MyButton();
            this.radioBtnPanel1 = new System.Windows.Forms.Panel();
            this.checkRadioBtn11 = new System.Windows.Forms.RadioButton();
            this.checkRadioBtn10 = new System.Windows.Forms.RadioButton();
            this.checkRadioBtn9 = new System.Windows.Forms.RadioButton();
            this.checkRadioBtn8 = new System.Windows.Forms.RadioButton();
            this.checkRadioBtn7 = new System.Windows.Forms.RadioButton();
            this.checkRadioBtn6 = new System.Windows.Forms.RadioButton();
            this.radioBtnPanel2 = new System.Windows.Forms.Panel();
            this.checkRadioBtn17 = new System.Windows.Forms.RadioButton();
            this.checkRadioBtn16 = new System.Windows.Forms.RadioButton();
            this.checkRadioBtn15 = new System.Windows.Forms.RadioButton();
            this.checkRadioBtn14 = new System.Windows.Forms.RadioButton();
            this.checkRadioBtn13 = new System.Windows.Forms.RadioButton();
            this.checkRadioBtn12 = new System.Windows.Forms.RadioButton();
            this.radioBtnPanel3 = new System.Windows.Forms.Panel();
            this.checkRadioBtn23 = new System.Windows.Forms.RadioButton();
            this.checkRadioBtn22 = new System.Windows.Forms.RadioButton();
            this.checkRadioBtn21 = new System.Windows.Forms.RadioButton();
            this.checkRadioBtn20 = new System.Windows.Forms.RadioButton();
            this.checkRadioBtn19 = new System.Windows.Forms.RadioButton();
            this.checkRadioBtn18 = new System.Windows.Forms.RadioButton();
            this.radioBtnPanel4 = new System.Windows.Forms.Panel();
            this.checkRadioBtn29 = new System.Windows.Forms.RadioButton();
            this.checkRadioBtn28 = new System.Windows.Forms.RadioButton();
            this.checkRadioBtn27 = new System.Windows.Forms.RadioButton();
            this.checkRadioBtn26 = new System.Windows.Forms.RadioButton();
            this.checkRadioBtn25 = new System.Windows.Forms.RadioButton();
            this.checkRadioBtn24 = new System.Windows.Forms.RadioButton();
            this.radioBtnPanel5 = new System.Windows.Forms.Panel();
            this.checkRadioBtn35 = new System.Windows.Forms.RadioButton();
            this.checkRadioBtn34 = new System.Windows.Forms.RadioButton();
            this.checkRadioBtn33 = new System.Windows.Forms.RadioButton();
            this.checkRadioBtn32 = new System.Windows.Forms.RadioButton();
            this.checkRadioBtn31 = new System.Windows.Forms.RadioButton();
            this.checkRadioBtn30 = new System.Windows.Forms.RadioButton();
            this.rowLabel0 = new System.Windows.Forms.Label();
            this.rowLabel1 = new System.Windows.Forms.Label();
            this.rowLabel2 = new System.Windows.Forms.Label();
            this.rowLabel3 = new System.Windows.Forms.Label();
            this.rowLabel4 = new System.Windows.Forms.Label();
            this.rowLabel5 = new System.Windows.Forms.Label();
            this.pictureBoxCheckAnswerBtn = new System.Windows.Forms.PictureBox();
            this.subPracticeTimer = new System.Windows.Forms.Timer(this.components);
            this.checkAnswerBtn = new MyButton();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCheckAnswerBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.speakerBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.answerKeyBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.scriptBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.myPictureBoxPlayBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.myPictureBoxRecBtn)).BeginInit();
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
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxRwdBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPlayBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPauseBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxFwdBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDictionaryBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxVirtualLearningMovieBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxAddNoteBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxProgressBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxHelpBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxWorkBookBtn)).BeginInit();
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
            ((System.ComponentModel.ISupportInitialize)(this.practiceImage0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.practiceImage1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.practiceImage2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.practiceImage3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.practiceImage4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.practiceImage5)).BeginInit();
            this.radioBtnPanel0.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.subPracticeSpeakerBtn)).BeginInit();
            this.radioBtnPanel1.SuspendLayout();
            this.radioBtnPanel2.SuspendLayout();
            this.radioBtnPanel3.SuspendLayout();
            this.radioBtnPanel4.SuspendLayout();
            this.radioBtnPanel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkAnswerBtn)).BeginInit();
            this.SuspendLayout();
            this.pictureBoxCheckAnswerBtn.Enabled = true;
            this.pictureBoxCheckAnswerBtn.Location = new System.Drawing.Point(940, 355);
            this.pictureBoxCheckAnswerBtn.Name = "pictureBoxCheckAnswerBtn";
            this.pictureBoxCheckAnswerBtn.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxCheckAnswerBtn.Cursor = SweetLibrary.GetButtonMouseIcon();
            this.pictureBoxCheckAnswerBtn.Size = new System.Drawing.Size(60, 57);
            this.pictureBoxCheckAnswerBtn.TabIndex = 157;
            this.pictureBoxCheckAnswerBtn.Click += new System.EventHandler(this.pictureBoxCheckAnswerBtn_Click);
            // 
            // speakerBtn
            // 
            this.speakerBtn.Location = new System.Drawing.Point(99, 116);
            this.speakerBtn.Size = new System.Drawing.Size(50, 50);
            // 
            // mediaPlayer
            // 
            this.mediaPlayer.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("mediaPlayer.OcxState")));
            // 
            // UnitLbl
            // 
            this.UnitLbl.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("UnitLbl.BackgroundImage")));
            this.UnitLbl.Location = new System.Drawing.Point(350, 2);
            // 
            // practiceImage0
            // 
            this.practiceImage0.BackColor = System.Drawing.Color.White;
            this.practiceImage0.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.practiceImage0.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.practiceImage0.Cursor = System.Windows.Forms.Cursors.Hand;
            this.practiceImage0.Location = new System.Drawing.Point(120, 237);
            this.practiceImage0.Name = "practiceImage0";
            this.practiceImage0.Size = new System.Drawing.Size(160, 140);
            this.practiceImage0.TabIndex = 107;
            this.practiceImage0.TabStop = false;
            this.practiceImage0.Tag = "";
            this.practiceImage0.Visible = false;
            this.practiceImage0.Click += new System.EventHandler(this.practiceImage0_Click);
            // 
            // practiceImage1
            // 
            this.practiceImage1.BackColor = System.Drawing.Color.White;
            this.practiceImage1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.practiceImage1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.practiceImage1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.practiceImage1.Location = new System.Drawing.Point(120, 394);
            this.practiceImage1.Name = "practiceImage1";
            this.practiceImage1.Size = new System.Drawing.Size(160, 140);
            this.practiceImage1.TabIndex = 108;
            this.practiceImage1.TabStop = false;
            this.practiceImage1.Tag = "";
            this.practiceImage1.Visible = false;
            this.practiceImage1.Click += new System.EventHandler(this.practiceImage1_Click);
            // 
            // practiceImage2
            // 
            this.practiceImage2.BackColor = System.Drawing.Color.White;
            this.practiceImage2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.practiceImage2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.practiceImage2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.practiceImage2.Location = new System.Drawing.Point(298, 237);
            this.practiceImage2.Name = "practiceImage2";
            this.practiceImage2.Size = new System.Drawing.Size(160, 140);
            this.practiceImage2.TabIndex = 109;
            this.practiceImage2.TabStop = false;
            this.practiceImage2.Tag = "";
            this.practiceImage2.Visible = false;
            this.practiceImage2.Click += new System.EventHandler(this.practiceImage2_Click);
            // 
            // practiceImage3
            // 
            this.practiceImage3.BackColor = System.Drawing.Color.White;
            this.practiceImage3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.practiceImage3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.practiceImage3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.practiceImage3.Location = new System.Drawing.Point(298, 394);
            this.practiceImage3.Name = "practiceImage3";
            this.practiceImage3.Size = new System.Drawing.Size(160, 140);
            this.practiceImage3.TabIndex = 110;
            this.practiceImage3.TabStop = false;
            this.practiceImage3.Tag = "";
            this.practiceImage3.Visible = false;
            this.practiceImage3.Click += new System.EventHandler(this.practiceImage3_Click);
            // 
            // practiceImage4
            // 
            this.practiceImage4.BackColor = System.Drawing.Color.White;
            this.practiceImage4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.practiceImage4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.practiceImage4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.practiceImage4.Location = new System.Drawing.Point(477, 237);
            this.practiceImage4.Name = "practiceImage4";
            this.practiceImage4.Size = new System.Drawing.Size(160, 140);
            this.practiceImage4.TabIndex = 111;
            this.practiceImage4.TabStop = false;
            this.practiceImage4.Tag = "";
            this.practiceImage4.Visible = false;
            this.practiceImage4.Click += new System.EventHandler(this.practiceImage4_Click);
            // 
            // practiceImage5
            // 
            this.practiceImage5.BackColor = System.Drawing.Color.White;
            this.practiceImage5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.practiceImage5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.practiceImage5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.practiceImage5.Location = new System.Drawing.Point(475, 394);
            this.practiceImage5.Name = "practiceImage5";
            this.practiceImage5.Size = new System.Drawing.Size(160, 140);
            this.practiceImage5.TabIndex = 112;
            this.practiceImage5.TabStop = false;
            this.practiceImage5.Tag = "";
            this.practiceImage5.Visible = false;
            this.practiceImage5.Click += new System.EventHandler(this.practiceImage5_Click);
            // 
            // imageLabel0
            // 
            this.imageLabel0.AutoSize = true;
            this.imageLabel0.BackColor = System.Drawing.Color.White;
            this.imageLabel0.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.imageLabel0.Location = new System.Drawing.Point(99, 240);
            this.imageLabel0.Name = "imageLabel0";
            this.imageLabel0.Size = new System.Drawing.Size(20, 19);
            this.imageLabel0.TabIndex = 113;
            this.imageLabel0.Text = "A";
            this.imageLabel0.Visible = false;
            // 
            // imageLabel1
            // 
            this.imageLabel1.AutoSize = true;
            this.imageLabel1.BackColor = System.Drawing.Color.White;
            this.imageLabel1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.imageLabel1.Location = new System.Drawing.Point(99, 396);
            this.imageLabel1.Name = "imageLabel1";
            this.imageLabel1.Size = new System.Drawing.Size(20, 19);
            this.imageLabel1.TabIndex = 114;
            this.imageLabel1.Text = "B";
            this.imageLabel1.Visible = false;
            // 
            // imageLabel2
            // 
            this.imageLabel2.AutoSize = true;
            this.imageLabel2.BackColor = System.Drawing.Color.White;
            this.imageLabel2.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.imageLabel2.Location = new System.Drawing.Point(279, 240);
            this.imageLabel2.Name = "imageLabel2";
            this.imageLabel2.Size = new System.Drawing.Size(20, 19);
            this.imageLabel2.TabIndex = 115;
            this.imageLabel2.Text = "C";
            this.imageLabel2.Visible = false;
            // 
            // imageLabel3
            // 
            this.imageLabel3.AutoSize = true;
            this.imageLabel3.BackColor = System.Drawing.Color.White;
            this.imageLabel3.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.imageLabel3.Location = new System.Drawing.Point(279, 396);
            this.imageLabel3.Name = "imageLabel3";
            this.imageLabel3.Size = new System.Drawing.Size(21, 19);
            this.imageLabel3.TabIndex = 116;
            this.imageLabel3.Text = "D";
            this.imageLabel3.Visible = false;
            // 
            // imageLabel4
            // 
            this.imageLabel4.AutoSize = true;
            this.imageLabel4.BackColor = System.Drawing.Color.White;
            this.imageLabel4.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.imageLabel4.Location = new System.Drawing.Point(457, 240);
            this.imageLabel4.Name = "imageLabel4";
            this.imageLabel4.Size = new System.Drawing.Size(19, 19);
            this.imageLabel4.TabIndex = 117;
            this.imageLabel4.Text = "E";
            this.imageLabel4.Visible = false;
            // 
            // imageLabel5
            // 
            this.imageLabel5.AutoSize = true;
            this.imageLabel5.BackColor = System.Drawing.Color.White;
            this.imageLabel5.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.imageLabel5.Location = new System.Drawing.Point(457, 396);
            this.imageLabel5.Name = "imageLabel5";
            this.imageLabel5.Size = new System.Drawing.Size(18, 19);
            this.imageLabel5.TabIndex = 118;
            this.imageLabel5.Text = "F";
            this.imageLabel5.Visible = false;
            // 
            // answer
            // 
            this.answer.BackColor = System.Drawing.Color.Silver;
            this.answer.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.answer.Location = new System.Drawing.Point(684, 439);
            this.answer.Multiline = true;
            this.answer.Name = "answer";
            this.answer.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.answer.Size = new System.Drawing.Size(194, 100);
            this.answer.TabIndex = 119;
            this.answer.Visible = false;
            this.answer.Click += new System.EventHandler(this.answer_Click);
            // 
            // radioBtnPanel0
            // 
            this.radioBtnPanel0.BackColor = System.Drawing.Color.Transparent;
            this.radioBtnPanel0.Controls.Add(this.checkRadioBtn5);
            this.radioBtnPanel0.Controls.Add(this.checkRadioBtn4);
            this.radioBtnPanel0.Controls.Add(this.checkRadioBtn3);
            this.radioBtnPanel0.Controls.Add(this.checkRadioBtn2);
            this.radioBtnPanel0.Controls.Add(this.checkRadioBtn1);
            this.radioBtnPanel0.Controls.Add(this.checkRadioBtn0);
            this.radioBtnPanel0.Location = new System.Drawing.Point(674, 236);
            this.radioBtnPanel0.Name = "radioBtnPanel0";
            this.radioBtnPanel0.Size = new System.Drawing.Size(246, 25);
            this.radioBtnPanel0.TabIndex = 120;
            this.radioBtnPanel0.Visible = false;
            this.radioBtnPanel0.Click += new System.EventHandler(this.radioBtnPanel0_Click);
            // 
            // checkRadioBtn5
            // 
            this.checkRadioBtn5.AutoCheck = false;
            this.checkRadioBtn5.AutoSize = true;
            this.checkRadioBtn5.Cursor = System.Windows.Forms.Cursors.Default;
            this.checkRadioBtn5.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkRadioBtn5.ForeColor = System.Drawing.SystemColors.ButtonShadow;
            this.checkRadioBtn5.Location = new System.Drawing.Point(205, 0);
            this.checkRadioBtn5.Name = "checkRadioBtn5";
            this.checkRadioBtn5.Size = new System.Drawing.Size(36, 23);
            this.checkRadioBtn5.TabIndex = 5;
            this.checkRadioBtn5.TabStop = true;
            this.checkRadioBtn5.Text = "F";
            this.checkRadioBtn5.UseVisualStyleBackColor = true;
            this.checkRadioBtn5.Visible = false;
            this.checkRadioBtn5.Click += new System.EventHandler(this.RadioButtonClick);
            // 
            // checkRadioBtn4
            // 
            this.checkRadioBtn4.AutoCheck = false;
            this.checkRadioBtn4.AutoSize = true;
            this.checkRadioBtn4.Cursor = System.Windows.Forms.Cursors.Default;
            this.checkRadioBtn4.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkRadioBtn4.ForeColor = System.Drawing.SystemColors.ButtonShadow;
            this.checkRadioBtn4.Location = new System.Drawing.Point(167, 0);
            this.checkRadioBtn4.Name = "checkRadioBtn4";
            this.checkRadioBtn4.Size = new System.Drawing.Size(37, 23);
            this.checkRadioBtn4.TabIndex = 4;
            this.checkRadioBtn4.TabStop = true;
            this.checkRadioBtn4.Text = "E";
            this.checkRadioBtn4.UseVisualStyleBackColor = true;
            this.checkRadioBtn4.Visible = false;
            this.checkRadioBtn4.Click += new System.EventHandler(this.RadioButtonClick);
            // 
            // checkRadioBtn3
            // 
            this.checkRadioBtn3.AutoCheck = false;
            this.checkRadioBtn3.AutoSize = true;
            this.checkRadioBtn3.Cursor = System.Windows.Forms.Cursors.Default;
            this.checkRadioBtn3.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkRadioBtn3.ForeColor = System.Drawing.SystemColors.ButtonShadow;
            this.checkRadioBtn3.Location = new System.Drawing.Point(125, 0);
            this.checkRadioBtn3.Name = "checkRadioBtn3";
            this.checkRadioBtn3.Size = new System.Drawing.Size(39, 23);
            this.checkRadioBtn3.TabIndex = 3;
            this.checkRadioBtn3.TabStop = true;
            this.checkRadioBtn3.Text = "D";
            this.checkRadioBtn3.UseVisualStyleBackColor = true;
            this.checkRadioBtn3.Visible = false;
            this.checkRadioBtn3.Click += new System.EventHandler(this.RadioButtonClick);
            // 
            // checkRadioBtn2
            // 
            this.checkRadioBtn2.AutoCheck = false;
            this.checkRadioBtn2.AutoSize = true;
            this.checkRadioBtn2.Cursor = System.Windows.Forms.Cursors.Default;
            this.checkRadioBtn2.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkRadioBtn2.ForeColor = System.Drawing.SystemColors.ButtonShadow;
            this.checkRadioBtn2.Location = new System.Drawing.Point(83, 0);
            this.checkRadioBtn2.Name = "checkRadioBtn2";
            this.checkRadioBtn2.Size = new System.Drawing.Size(38, 23);
            this.checkRadioBtn2.TabIndex = 2;
            this.checkRadioBtn2.TabStop = true;
            this.checkRadioBtn2.Text = "C";
            this.checkRadioBtn2.UseVisualStyleBackColor = true;
            this.checkRadioBtn2.Visible = false;
            this.checkRadioBtn2.Click += new System.EventHandler(this.RadioButtonClick);
            // 
            // checkRadioBtn1
            // 
            this.checkRadioBtn1.AutoCheck = false;
            this.checkRadioBtn1.AutoSize = true;
            this.checkRadioBtn1.Cursor = System.Windows.Forms.Cursors.Default;
            this.checkRadioBtn1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkRadioBtn1.ForeColor = System.Drawing.SystemColors.ButtonShadow;
            this.checkRadioBtn1.Location = new System.Drawing.Point(43, 0);
            this.checkRadioBtn1.Name = "checkRadioBtn1";
            this.checkRadioBtn1.Size = new System.Drawing.Size(38, 23);
            this.checkRadioBtn1.TabIndex = 1;
            this.checkRadioBtn1.TabStop = true;
            this.checkRadioBtn1.Text = "B";
            this.checkRadioBtn1.UseVisualStyleBackColor = true;
            this.checkRadioBtn1.Visible = false;
            this.checkRadioBtn1.Click += new System.EventHandler(this.RadioButtonClick);
            // 
            // checkRadioBtn0
            // 
            this.checkRadioBtn0.AutoCheck = false;
            this.checkRadioBtn0.AutoSize = true;
            this.checkRadioBtn0.Cursor = System.Windows.Forms.Cursors.Default;
            this.checkRadioBtn0.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkRadioBtn0.ForeColor = System.Drawing.SystemColors.ButtonShadow;
            this.checkRadioBtn0.Location = new System.Drawing.Point(4, 0);
            this.checkRadioBtn0.Name = "checkRadioBtn0";
            this.checkRadioBtn0.Size = new System.Drawing.Size(38, 23);
            this.checkRadioBtn0.TabIndex = 0;
            this.checkRadioBtn0.TabStop = true;
            this.checkRadioBtn0.Text = "A";
            this.checkRadioBtn0.UseVisualStyleBackColor = true;
            this.checkRadioBtn0.Visible = false;
            this.checkRadioBtn0.Click += new System.EventHandler(this.RadioButtonClick);
            // 
            // subPracticeSpeakerBtn
            // 
            this.subPracticeSpeakerBtn.AlwaysClicked = false;
            this.subPracticeSpeakerBtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("subPracticeSpeakerBtn.BackgroundImage")));
            this.subPracticeSpeakerBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.subPracticeSpeakerBtn.ClickImageFileName = "ListenSpeakerBtnClick.jpg";
            this.subPracticeSpeakerBtn.Has3StateImages = true;
            this.subPracticeSpeakerBtn.Index = ((byte)(0));
            this.subPracticeSpeakerBtn.IsImageFromAVPath = false;
            this.subPracticeSpeakerBtn.Location = new System.Drawing.Point(940, 240);
            this.subPracticeSpeakerBtn.Margin = new System.Windows.Forms.Padding(0);
            this.subPracticeSpeakerBtn.Name = "subPracticeSpeakerBtn";
            this.subPracticeSpeakerBtn.NormalImageFileName = "ListenSpeakerBtnNorm.jpg";
            this.subPracticeSpeakerBtn.OverImageFileName = "ListenSpeakerBtnOver.jpg";
            this.subPracticeSpeakerBtn.RightTooltipAlign = true;
            this.subPracticeSpeakerBtn.Size = new System.Drawing.Size(40, 40);
            this.subPracticeSpeakerBtn.TabIndex = 121;
            this.subPracticeSpeakerBtn.TabStop = false;
            this.subPracticeSpeakerBtn.Click += new System.EventHandler(this.subPracticeSpeakerBtn_Click);
            // 
            // radioBtnPanel1
            // 
            this.radioBtnPanel1.BackColor = System.Drawing.Color.Transparent;
            this.radioBtnPanel1.Controls.Add(this.checkRadioBtn11);
            this.radioBtnPanel1.Controls.Add(this.checkRadioBtn10);
            this.radioBtnPanel1.Controls.Add(this.checkRadioBtn9);
            this.radioBtnPanel1.Controls.Add(this.checkRadioBtn8);
            this.radioBtnPanel1.Controls.Add(this.checkRadioBtn7);
            this.radioBtnPanel1.Controls.Add(this.checkRadioBtn6);
            this.radioBtnPanel1.Location = new System.Drawing.Point(674, 262);
            this.radioBtnPanel1.Name = "radioBtnPanel1";
            this.radioBtnPanel1.Size = new System.Drawing.Size(246, 25);
            this.radioBtnPanel1.TabIndex = 122;
            this.radioBtnPanel1.Visible = false;
            this.radioBtnPanel1.Click += new System.EventHandler(this.radioBtnPanel1_Click);
            // 
            // checkRadioBtn11
            // 
            this.checkRadioBtn11.AutoCheck = false;
            this.checkRadioBtn11.AutoSize = true;
            this.checkRadioBtn11.Cursor = System.Windows.Forms.Cursors.Default;
            this.checkRadioBtn11.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkRadioBtn11.ForeColor = System.Drawing.SystemColors.ButtonShadow;
            this.checkRadioBtn11.Location = new System.Drawing.Point(205, 0);
            this.checkRadioBtn11.Name = "checkRadioBtn11";
            this.checkRadioBtn11.Size = new System.Drawing.Size(36, 23);
            this.checkRadioBtn11.TabIndex = 5;
            this.checkRadioBtn11.TabStop = true;
            this.checkRadioBtn11.Text = "F";
            this.checkRadioBtn11.UseVisualStyleBackColor = true;
            this.checkRadioBtn11.Visible = false;
            this.checkRadioBtn11.Click += new System.EventHandler(this.RadioButtonClick);
            // 
            // checkRadioBtn10
            // 
            this.checkRadioBtn10.AutoCheck = false;
            this.checkRadioBtn10.AutoSize = true;
            this.checkRadioBtn10.Cursor = System.Windows.Forms.Cursors.Default;
            this.checkRadioBtn10.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkRadioBtn10.ForeColor = System.Drawing.SystemColors.ButtonShadow;
            this.checkRadioBtn10.Location = new System.Drawing.Point(167, 0);
            this.checkRadioBtn10.Name = "checkRadioBtn10";
            this.checkRadioBtn10.Size = new System.Drawing.Size(37, 23);
            this.checkRadioBtn10.TabIndex = 4;
            this.checkRadioBtn10.TabStop = true;
            this.checkRadioBtn10.Text = "E";
            this.checkRadioBtn10.UseVisualStyleBackColor = true;
            this.checkRadioBtn10.Visible = false;
            this.checkRadioBtn10.Click += new System.EventHandler(this.RadioButtonClick);
            // 
            // checkRadioBtn9
            // 
            this.checkRadioBtn9.AutoCheck = false;
            this.checkRadioBtn9.AutoSize = true;
            this.checkRadioBtn9.Cursor = System.Windows.Forms.Cursors.Default;
            this.checkRadioBtn9.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkRadioBtn9.ForeColor = System.Drawing.SystemColors.ButtonShadow;
            this.checkRadioBtn9.Location = new System.Drawing.Point(125, 0);
            this.checkRadioBtn9.Name = "checkRadioBtn9";
            this.checkRadioBtn9.Size = new System.Drawing.Size(39, 23);
            this.checkRadioBtn9.TabIndex = 3;
            this.checkRadioBtn9.TabStop = true;
            this.checkRadioBtn9.Text = "D";
            this.checkRadioBtn9.UseVisualStyleBackColor = true;
            this.checkRadioBtn9.Visible = false;
            this.checkRadioBtn9.Click += new System.EventHandler(this.RadioButtonClick);
            // 
            // checkRadioBtn8
            // 
            this.checkRadioBtn8.AutoCheck = false;
            this.checkRadioBtn8.AutoSize = true;
            this.checkRadioBtn8.Cursor = System.Windows.Forms.Cursors.Default;
            this.checkRadioBtn8.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkRadioBtn8.ForeColor = System.Drawing.SystemColors.ButtonShadow;
            this.checkRadioBtn8.Location = new System.Drawing.Point(83, 0);
            this.checkRadioBtn8.Name = "checkRadioBtn8";
            this.checkRadioBtn8.Size = new System.Drawing.Size(38, 23);
            this.checkRadioBtn8.TabIndex = 2;
            this.checkRadioBtn8.TabStop = true;
            this.checkRadioBtn8.Text = "C";
            this.checkRadioBtn8.UseVisualStyleBackColor = true;
            this.checkRadioBtn8.Visible = false;
            this.checkRadioBtn8.Click += new System.EventHandler(this.RadioButtonClick);
            // 
            // checkRadioBtn7
            // 
            this.checkRadioBtn7.AutoCheck = false;
            this.checkRadioBtn7.AutoSize = true;
            this.checkRadioBtn7.Cursor = System.Windows.Forms.Cursors.Default;
            this.checkRadioBtn7.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkRadioBtn7.ForeColor = System.Drawing.SystemColors.ButtonShadow;
            this.checkRadioBtn7.Location = new System.Drawing.Point(43, 0);
            this.checkRadioBtn7.Name = "checkRadioBtn7";
            this.checkRadioBtn7.Size = new System.Drawing.Size(38, 23);
            this.checkRadioBtn7.TabIndex = 1;
            this.checkRadioBtn7.TabStop = true;
            this.checkRadioBtn7.Text = "B";
            this.checkRadioBtn7.UseVisualStyleBackColor = true;
            this.checkRadioBtn7.Visible = false;
            this.checkRadioBtn7.Click += new System.EventHandler(this.RadioButtonClick);
            // 
            // checkRadioBtn6
            // 
            this.checkRadioBtn6.AutoCheck = false;
            this.checkRadioBtn6.AutoSize = true;
            this.checkRadioBtn6.Cursor = System.Windows.Forms.Cursors.Default;
            this.checkRadioBtn6.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkRadioBtn6.ForeColor = System.Drawing.SystemColors.ButtonShadow;
            this.checkRadioBtn6.Location = new System.Drawing.Point(4, 0);
            this.checkRadioBtn6.Name = "checkRadioBtn6";
            this.checkRadioBtn6.Size = new System.Drawing.Size(38, 23);
            this.checkRadioBtn6.TabIndex = 0;
            this.checkRadioBtn6.TabStop = true;
            this.checkRadioBtn6.Text = "A";
            this.checkRadioBtn6.UseVisualStyleBackColor = true;
            this.checkRadioBtn6.Visible = false;
            this.checkRadioBtn6.Click += new System.EventHandler(this.RadioButtonClick);
            // 
            // radioBtnPanel2
            // 
            this.radioBtnPanel2.BackColor = System.Drawing.Color.Transparent;
            this.radioBtnPanel2.Controls.Add(this.checkRadioBtn17);
            this.radioBtnPanel2.Controls.Add(this.checkRadioBtn16);
            this.radioBtnPanel2.Controls.Add(this.checkRadioBtn15);
            this.radioBtnPanel2.Controls.Add(this.checkRadioBtn14);
            this.radioBtnPanel2.Controls.Add(this.checkRadioBtn13);
            this.radioBtnPanel2.Controls.Add(this.checkRadioBtn12);
            this.radioBtnPanel2.Location = new System.Drawing.Point(674, 288);
            this.radioBtnPanel2.Name = "radioBtnPanel2";
            this.radioBtnPanel2.Size = new System.Drawing.Size(246, 25);
            this.radioBtnPanel2.TabIndex = 123;
            this.radioBtnPanel2.Visible = false;
            this.radioBtnPanel2.Click += new System.EventHandler(this.radioBtnPanel2_Click);
            // 
            // checkRadioBtn17
            // 
            this.checkRadioBtn17.AutoCheck = false;
            this.checkRadioBtn17.AutoSize = true;
            this.checkRadioBtn17.Cursor = System.Windows.Forms.Cursors.Default;
            this.checkRadioBtn17.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkRadioBtn17.ForeColor = System.Drawing.SystemColors.ButtonShadow;
            this.checkRadioBtn17.Location = new System.Drawing.Point(205, 0);
            this.checkRadioBtn17.Name = "checkRadioBtn17";
            this.checkRadioBtn17.Size = new System.Drawing.Size(36, 23);
            this.checkRadioBtn17.TabIndex = 5;
            this.checkRadioBtn17.TabStop = true;
            this.checkRadioBtn17.Text = "F";
            this.checkRadioBtn17.UseVisualStyleBackColor = true;
            this.checkRadioBtn17.Visible = false;
            this.checkRadioBtn17.Click += new System.EventHandler(this.RadioButtonClick);
            // 
            // checkRadioBtn16
            // 
            this.checkRadioBtn16.AutoCheck = false;
            this.checkRadioBtn16.AutoSize = true;
            this.checkRadioBtn16.Cursor = System.Windows.Forms.Cursors.Default;
            this.checkRadioBtn16.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkRadioBtn16.ForeColor = System.Drawing.SystemColors.ButtonShadow;
            this.checkRadioBtn16.Location = new System.Drawing.Point(167, 0);
            this.checkRadioBtn16.Name = "checkRadioBtn16";
            this.checkRadioBtn16.Size = new System.Drawing.Size(37, 23);
            this.checkRadioBtn16.TabIndex = 4;
            this.checkRadioBtn16.TabStop = true;
            this.checkRadioBtn16.Text = "E";
            this.checkRadioBtn16.UseVisualStyleBackColor = true;
            this.checkRadioBtn16.Visible = false;
            this.checkRadioBtn16.Click += new System.EventHandler(this.RadioButtonClick);
            // 
            // checkRadioBtn15
            // 
            this.checkRadioBtn15.AutoCheck = false;
            this.checkRadioBtn15.AutoSize = true;
            this.checkRadioBtn15.Cursor = System.Windows.Forms.Cursors.Default;
            this.checkRadioBtn15.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkRadioBtn15.ForeColor = System.Drawing.SystemColors.ButtonShadow;
            this.checkRadioBtn15.Location = new System.Drawing.Point(125, 0);
            this.checkRadioBtn15.Name = "checkRadioBtn15";
            this.checkRadioBtn15.Size = new System.Drawing.Size(39, 23);
            this.checkRadioBtn15.TabIndex = 3;
            this.checkRadioBtn15.TabStop = true;
            this.checkRadioBtn15.Text = "D";
            this.checkRadioBtn15.UseVisualStyleBackColor = true;
            this.checkRadioBtn15.Visible = false;
            this.checkRadioBtn15.Click += new System.EventHandler(this.RadioButtonClick);
            // 
            // checkRadioBtn14
            // 
            this.checkRadioBtn14.AutoCheck = false;
            this.checkRadioBtn14.AutoSize = true;
            this.checkRadioBtn14.Cursor = System.Windows.Forms.Cursors.Default;
            this.checkRadioBtn14.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkRadioBtn14.ForeColor = System.Drawing.SystemColors.ButtonShadow;
            this.checkRadioBtn14.Location = new System.Drawing.Point(83, 0);
            this.checkRadioBtn14.Name = "checkRadioBtn14";
            this.checkRadioBtn14.Size = new System.Drawing.Size(38, 23);
            this.checkRadioBtn14.TabIndex = 2;
            this.checkRadioBtn14.TabStop = true;
            this.checkRadioBtn14.Text = "C";
            this.checkRadioBtn14.UseVisualStyleBackColor = true;
            this.checkRadioBtn14.Visible = false;
            this.checkRadioBtn14.Click += new System.EventHandler(this.RadioButtonClick);
            // 
            // checkRadioBtn13
            // 
            this.checkRadioBtn13.AutoCheck = false;
            this.checkRadioBtn13.AutoSize = true;
            this.checkRadioBtn13.Cursor = System.Windows.Forms.Cursors.Default;
            this.checkRadioBtn13.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkRadioBtn13.ForeColor = System.Drawing.SystemColors.ButtonShadow;
            this.checkRadioBtn13.Location = new System.Drawing.Point(43, 0);
            this.checkRadioBtn13.Name = "checkRadioBtn13";
            this.checkRadioBtn13.Size = new System.Drawing.Size(38, 23);
            this.checkRadioBtn13.TabIndex = 1;
            this.checkRadioBtn13.TabStop = true;
            this.checkRadioBtn13.Text = "B";
            this.checkRadioBtn13.UseVisualStyleBackColor = true;
            this.checkRadioBtn13.Visible = false;
            this.checkRadioBtn13.Click += new System.EventHandler(this.RadioButtonClick);
            // 
            // checkRadioBtn12
            // 
            this.checkRadioBtn12.AutoCheck = false;
            this.checkRadioBtn12.AutoSize = true;
            this.checkRadioBtn12.Cursor = System.Windows.Forms.Cursors.Default;
            this.checkRadioBtn12.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkRadioBtn12.ForeColor = System.Drawing.SystemColors.ButtonShadow;
            this.checkRadioBtn12.Location = new System.Drawing.Point(4, 0);
            this.checkRadioBtn12.Name = "checkRadioBtn12";
            this.checkRadioBtn12.Size = new System.Drawing.Size(38, 23);
            this.checkRadioBtn12.TabIndex = 0;
            this.checkRadioBtn12.TabStop = true;
            this.checkRadioBtn12.Text = "A";
            this.checkRadioBtn12.UseVisualStyleBackColor = true;
            this.checkRadioBtn12.Visible = false;
            this.checkRadioBtn12.Click += new System.EventHandler(this.RadioButtonClick);
            // 
            // radioBtnPanel3
            // 
            this.radioBtnPanel3.BackColor = System.Drawing.Color.Transparent;
            this.radioBtnPanel3.Controls.Add(this.checkRadioBtn23);
            this.radioBtnPanel3.Controls.Add(this.checkRadioBtn22);
            this.radioBtnPanel3.Controls.Add(this.checkRadioBtn21);
            this.radioBtnPanel3.Controls.Add(this.checkRadioBtn20);
            this.radioBtnPanel3.Controls.Add(this.checkRadioBtn19);
            this.radioBtnPanel3.Controls.Add(this.checkRadioBtn18);
            this.radioBtnPanel3.Location = new System.Drawing.Point(674, 314);
            this.radioBtnPanel3.Name = "radioBtnPanel3";
            this.radioBtnPanel3.Size = new System.Drawing.Size(246, 25);
            this.radioBtnPanel3.TabIndex = 124;
            this.radioBtnPanel3.Visible = false;
            this.radioBtnPanel3.Click += new System.EventHandler(this.radioBtnPanel3_Click);
            // 
            // checkRadioBtn23
            // 
            this.checkRadioBtn23.AutoCheck = false;
            this.checkRadioBtn23.AutoSize = true;
            this.checkRadioBtn23.BackColor = System.Drawing.Color.Transparent;
            this.checkRadioBtn23.Cursor = System.Windows.Forms.Cursors.Default;
            this.checkRadioBtn23.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkRadioBtn23.ForeColor = System.Drawing.SystemColors.ButtonShadow;
            this.checkRadioBtn23.Location = new System.Drawing.Point(205, 0);
            this.checkRadioBtn23.Name = "checkRadioBtn23";
            this.checkRadioBtn23.Size = new System.Drawing.Size(36, 23);
            this.checkRadioBtn23.TabIndex = 5;
            this.checkRadioBtn23.TabStop = true;
            this.checkRadioBtn23.Text = "F";
            this.checkRadioBtn23.UseVisualStyleBackColor = false;
            this.checkRadioBtn23.Visible = false;
            this.checkRadioBtn23.Click += new System.EventHandler(this.RadioButtonClick);
            // 
            // checkRadioBtn22
            // 
            this.checkRadioBtn22.AutoCheck = false;
            this.checkRadioBtn22.AutoSize = true;
            this.checkRadioBtn22.Cursor = System.Windows.Forms.Cursors.Default;
            this.checkRadioBtn22.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkRadioBtn22.ForeColor = System.Drawing.SystemColors.ButtonShadow;
            this.checkRadioBtn22.Location = new System.Drawing.Point(167, 0);
            this.checkRadioBtn22.Name = "checkRadioBtn22";
            this.checkRadioBtn22.Size = new System.Drawing.Size(37, 23);
            this.checkRadioBtn22.TabIndex = 4;
            this.checkRadioBtn22.TabStop = true;
            this.checkRadioBtn22.Text = "E";
            this.checkRadioBtn22.UseVisualStyleBackColor = true;
            this.checkRadioBtn22.Visible = false;
            this.checkRadioBtn22.Click += new System.EventHandler(this.RadioButtonClick);
            // 
            // checkRadioBtn21
            // 
            this.checkRadioBtn21.AutoCheck = false;
            this.checkRadioBtn21.AutoSize = true;
            this.checkRadioBtn21.Cursor = System.Windows.Forms.Cursors.Default;
            this.checkRadioBtn21.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkRadioBtn21.ForeColor = System.Drawing.SystemColors.ButtonShadow;
            this.checkRadioBtn21.Location = new System.Drawing.Point(125, 0);
            this.checkRadioBtn21.Name = "checkRadioBtn21";
            this.checkRadioBtn21.Size = new System.Drawing.Size(39, 23);
            this.checkRadioBtn21.TabIndex = 3;
            this.checkRadioBtn21.TabStop = true;
            this.checkRadioBtn21.Text = "D";
            this.checkRadioBtn21.UseVisualStyleBackColor = true;
            this.checkRadioBtn21.Visible = false;
            this.checkRadioBtn21.Click += new System.EventHandler(this.RadioButtonClick);
            // 
            // checkRadioBtn20
            // 
            this.checkRadioBtn20.AutoCheck = false;
            this.checkRadioBtn20.AutoSize = true;
            this.checkRadioBtn20.Cursor = System.Windows.Forms.Cursors.Default;
            this.checkRadioBtn20.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkRadioBtn20.ForeColor = System.Drawing.SystemColors.ButtonShadow;
            this.checkRadioBtn20.Location = new System.Drawing.Point(83, 0);
            this.checkRadioBtn20.Name = "checkRadioBtn20";
            this.checkRadioBtn20.Size = new System.Drawing.Size(38, 23);
            this.checkRadioBtn20.TabIndex = 2;
            this.checkRadioBtn20.TabStop = true;
            this.checkRadioBtn20.Text = "C";
            this.checkRadioBtn20.UseVisualStyleBackColor = true;
            this.checkRadioBtn20.Visible = false;
            this.checkRadioBtn20.Click += new System.EventHandler(this.RadioButtonClick);
            // 
            // checkRadioBtn19
            // 
            this.checkRadioBtn19.AutoCheck = false;
            this.checkRadioBtn19.AutoSize = true;
            this.checkRadioBtn19.Cursor = System.Windows.Forms.Cursors.Default;
            this.checkRadioBtn19.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkRadioBtn19.ForeColor = System.Drawing.SystemColors.ButtonShadow;
            this.checkRadioBtn19.Location = new System.Drawing.Point(43, 0);
            this.checkRadioBtn19.Name = "checkRadioBtn19";
            this.checkRadioBtn19.Size = new System.Drawing.Size(38, 23);
            this.checkRadioBtn19.TabIndex = 1;
            this.checkRadioBtn19.TabStop = true;
            this.checkRadioBtn19.Text = "B";
            this.checkRadioBtn19.UseVisualStyleBackColor = true;
            this.checkRadioBtn19.Visible = false;
            this.checkRadioBtn19.Click += new System.EventHandler(this.RadioButtonClick);
            // 
            // checkRadioBtn18
            // 
            this.checkRadioBtn18.AutoCheck = false;
            this.checkRadioBtn18.AutoSize = true;
            this.checkRadioBtn18.Cursor = System.Windows.Forms.Cursors.Default;
            this.checkRadioBtn18.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkRadioBtn18.ForeColor = System.Drawing.SystemColors.ButtonShadow;
            this.checkRadioBtn18.Location = new System.Drawing.Point(4, 0);
            this.checkRadioBtn18.Name = "checkRadioBtn18";
            this.checkRadioBtn18.Size = new System.Drawing.Size(38, 23);
            this.checkRadioBtn18.TabIndex = 0;
            this.checkRadioBtn18.TabStop = true;
            this.checkRadioBtn18.Text = "A";
            this.checkRadioBtn18.UseVisualStyleBackColor = true;
            this.checkRadioBtn18.Visible = false;
            this.checkRadioBtn18.Click += new System.EventHandler(this.RadioButtonClick);
            // 
            // radioBtnPanel4
            // 
            this.radioBtnPanel4.BackColor = System.Drawing.Color.Transparent;
            this.radioBtnPanel4.Controls.Add(this.checkRadioBtn29);
            this.radioBtnPanel4.Controls.Add(this.checkRadioBtn28);
            this.radioBtnPanel4.Controls.Add(this.checkRadioBtn27);
            this.radioBtnPanel4.Controls.Add(this.checkRadioBtn26);
            this.radioBtnPanel4.Controls.Add(this.checkRadioBtn25);
            this.radioBtnPanel4.Controls.Add(this.checkRadioBtn24);
            this.radioBtnPanel4.Location = new System.Drawing.Point(674, 340);
            this.radioBtnPanel4.Name = "radioBtnPanel4";
            this.radioBtnPanel4.Size = new System.Drawing.Size(246, 25);
            this.radioBtnPanel4.TabIndex = 125;
            this.radioBtnPanel4.Visible = false;
            this.radioBtnPanel4.Click += new System.EventHandler(this.radioBtnPanel4_Click);
            // 
            // checkRadioBtn29
            // 
            this.checkRadioBtn29.AutoCheck = false;
            this.checkRadioBtn29.AutoSize = true;
            this.checkRadioBtn29.Cursor = System.Windows.Forms.Cursors.Default;
            this.checkRadioBtn29.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkRadioBtn29.ForeColor = System.Drawing.SystemColors.ButtonShadow;
            this.checkRadioBtn29.Location = new System.Drawing.Point(205, 0);
            this.checkRadioBtn29.Name = "checkRadioBtn29";
            this.checkRadioBtn29.Size = new System.Drawing.Size(36, 23);
            this.checkRadioBtn29.TabIndex = 5;
            this.checkRadioBtn29.TabStop = true;
            this.checkRadioBtn29.Text = "F";
            this.checkRadioBtn29.UseVisualStyleBackColor = true;
            this.checkRadioBtn29.Visible = false;
            this.checkRadioBtn29.Click += new System.EventHandler(this.RadioButtonClick);
            // 
            // checkRadioBtn28
            // 
            this.checkRadioBtn28.AutoCheck = false;
            this.checkRadioBtn28.AutoSize = true;
            this.checkRadioBtn28.Cursor = System.Windows.Forms.Cursors.Default;
            this.checkRadioBtn28.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkRadioBtn28.ForeColor = System.Drawing.SystemColors.ButtonShadow;
            this.checkRadioBtn28.Location = new System.Drawing.Point(167, 0);
            this.checkRadioBtn28.Name = "checkRadioBtn28";
            this.checkRadioBtn28.Size = new System.Drawing.Size(37, 23);
            this.checkRadioBtn28.TabIndex = 4;
            this.checkRadioBtn28.TabStop = true;
            this.checkRadioBtn28.Text = "E";
            this.checkRadioBtn28.UseVisualStyleBackColor = true;
            this.checkRadioBtn28.Visible = false;
            this.checkRadioBtn28.Click += new System.EventHandler(this.RadioButtonClick);
            // 
            // checkRadioBtn27
            // 
            this.checkRadioBtn27.AutoCheck = false;
            this.checkRadioBtn27.AutoSize = true;
            this.checkRadioBtn27.Cursor = System.Windows.Forms.Cursors.Default;
            this.checkRadioBtn27.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkRadioBtn27.ForeColor = System.Drawing.SystemColors.ButtonShadow;
            this.checkRadioBtn27.Location = new System.Drawing.Point(125, 0);
            this.checkRadioBtn27.Name = "checkRadioBtn27";
            this.checkRadioBtn27.Size = new System.Drawing.Size(39, 23);
            this.checkRadioBtn27.TabIndex = 3;
            this.checkRadioBtn27.TabStop = true;
            this.checkRadioBtn27.Text = "D";
            this.checkRadioBtn27.UseVisualStyleBackColor = true;
            this.checkRadioBtn27.Visible = false;
            this.checkRadioBtn27.Click += new System.EventHandler(this.RadioButtonClick);
            // 
            // checkRadioBtn26
            // 
            this.checkRadioBtn26.AutoCheck = false;
            this.checkRadioBtn26.AutoSize = true;
            this.checkRadioBtn26.Cursor = System.Windows.Forms.Cursors.Default;
            this.checkRadioBtn26.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkRadioBtn26.ForeColor = System.Drawing.SystemColors.ButtonShadow;
            this.checkRadioBtn26.Location = new System.Drawing.Point(83, 0);
            this.checkRadioBtn26.Name = "checkRadioBtn26";
            this.checkRadioBtn26.Size = new System.Drawing.Size(38, 23);
            this.checkRadioBtn26.TabIndex = 2;
            this.checkRadioBtn26.TabStop = true;
            this.checkRadioBtn26.Text = "C";
            this.checkRadioBtn26.UseVisualStyleBackColor = true;
            this.checkRadioBtn26.Visible = false;
            this.checkRadioBtn26.Click += new System.EventHandler(this.RadioButtonClick);
            // 
            // checkRadioBtn25
            // 
            this.checkRadioBtn25.AutoCheck = false;
            this.checkRadioBtn25.AutoSize = true;
            this.checkRadioBtn25.Cursor = System.Windows.Forms.Cursors.Default;
            this.checkRadioBtn25.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkRadioBtn25.ForeColor = System.Drawing.SystemColors.ButtonShadow;
            this.checkRadioBtn25.Location = new System.Drawing.Point(43, 0);
            this.checkRadioBtn25.Name = "checkRadioBtn25";
            this.checkRadioBtn25.Size = new System.Drawing.Size(38, 23);
            this.checkRadioBtn25.TabIndex = 1;
            this.checkRadioBtn25.TabStop = true;
            this.checkRadioBtn25.Text = "B";
            this.checkRadioBtn25.UseVisualStyleBackColor = true;
            this.checkRadioBtn25.Visible = false;
            this.checkRadioBtn25.Click += new System.EventHandler(this.RadioButtonClick);
            // 
            // checkRadioBtn24
            // 
            this.checkRadioBtn24.AutoCheck = false;
            this.checkRadioBtn24.AutoSize = true;
            this.checkRadioBtn24.Cursor = System.Windows.Forms.Cursors.Default;
            this.checkRadioBtn24.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkRadioBtn24.ForeColor = System.Drawing.SystemColors.ButtonShadow;
            this.checkRadioBtn24.Location = new System.Drawing.Point(4, 0);
            this.checkRadioBtn24.Name = "checkRadioBtn24";
            this.checkRadioBtn24.Size = new System.Drawing.Size(38, 23);
            this.checkRadioBtn24.TabIndex = 0;
            this.checkRadioBtn24.TabStop = true;
            this.checkRadioBtn24.Text = "A";
            this.checkRadioBtn24.UseVisualStyleBackColor = true;
            this.checkRadioBtn24.Visible = false;
            this.checkRadioBtn24.Click += new System.EventHandler(this.RadioButtonClick);
            // 
            // radioBtnPanel5
            // 
            this.radioBtnPanel5.BackColor = System.Drawing.Color.Transparent;
            this.radioBtnPanel5.Controls.Add(this.checkRadioBtn35);
            this.radioBtnPanel5.Controls.Add(this.checkRadioBtn34);
            this.radioBtnPanel5.Controls.Add(this.checkRadioBtn33);
            this.radioBtnPanel5.Controls.Add(this.checkRadioBtn32);
            this.radioBtnPanel5.Controls.Add(this.checkRadioBtn31);
            this.radioBtnPanel5.Controls.Add(this.checkRadioBtn30);
            this.radioBtnPanel5.Location = new System.Drawing.Point(674, 366);
            this.radioBtnPanel5.Name = "radioBtnPanel5";
            this.radioBtnPanel5.Size = new System.Drawing.Size(246, 25);
            this.radioBtnPanel5.TabIndex = 126;
            this.radioBtnPanel5.Visible = false;
            this.radioBtnPanel5.Click += new System.EventHandler(this.radioBtnPanel5_Click);
            // 
            // checkRadioBtn35
            // 
            this.checkRadioBtn35.AutoCheck = false;
            this.checkRadioBtn35.AutoSize = true;
            this.checkRadioBtn35.Cursor = System.Windows.Forms.Cursors.Default;
            this.checkRadioBtn35.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkRadioBtn35.ForeColor = System.Drawing.SystemColors.ButtonShadow;
            this.checkRadioBtn35.Location = new System.Drawing.Point(205, 0);
            this.checkRadioBtn35.Name = "checkRadioBtn35";
            this.checkRadioBtn35.Size = new System.Drawing.Size(36, 23);
            this.checkRadioBtn35.TabIndex = 5;
            this.checkRadioBtn35.TabStop = true;
            this.checkRadioBtn35.Text = "F";
            this.checkRadioBtn35.UseVisualStyleBackColor = true;
            this.checkRadioBtn35.Visible = false;
            this.checkRadioBtn35.Click += new System.EventHandler(this.RadioButtonClick);
            // 
            // checkRadioBtn34
            // 
            this.checkRadioBtn34.AutoCheck = false;
            this.checkRadioBtn34.AutoSize = true;
            this.checkRadioBtn34.Cursor = System.Windows.Forms.Cursors.Default;
            this.checkRadioBtn34.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkRadioBtn34.ForeColor = System.Drawing.SystemColors.ButtonShadow;
            this.checkRadioBtn34.Location = new System.Drawing.Point(167, 0);
            this.checkRadioBtn34.Name = "checkRadioBtn34";
            this.checkRadioBtn34.Size = new System.Drawing.Size(37, 23);
            this.checkRadioBtn34.TabIndex = 4;
            this.checkRadioBtn34.TabStop = true;
            this.checkRadioBtn34.Text = "E";
            this.checkRadioBtn34.UseVisualStyleBackColor = true;
            this.checkRadioBtn34.Visible = false;
            this.checkRadioBtn34.Click += new System.EventHandler(this.RadioButtonClick);
            // 
            // checkRadioBtn33
            // 
            this.checkRadioBtn33.AutoCheck = false;
            this.checkRadioBtn33.AutoSize = true;
            this.checkRadioBtn33.Cursor = System.Windows.Forms.Cursors.Default;
            this.checkRadioBtn33.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkRadioBtn33.ForeColor = System.Drawing.SystemColors.ButtonShadow;
            this.checkRadioBtn33.Location = new System.Drawing.Point(125, 0);
            this.checkRadioBtn33.Name = "checkRadioBtn33";
            this.checkRadioBtn33.Size = new System.Drawing.Size(39, 23);
            this.checkRadioBtn33.TabIndex = 3;
            this.checkRadioBtn33.TabStop = true;
            this.checkRadioBtn33.Text = "D";
            this.checkRadioBtn33.UseVisualStyleBackColor = true;
            this.checkRadioBtn33.Visible = false;
            this.checkRadioBtn33.Click += new System.EventHandler(this.RadioButtonClick);
            // 
            // checkRadioBtn32
            // 
            this.checkRadioBtn32.AutoCheck = false;
            this.checkRadioBtn32.AutoSize = true;
            this.checkRadioBtn32.Cursor = System.Windows.Forms.Cursors.Default;
            this.checkRadioBtn32.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkRadioBtn32.ForeColor = System.Drawing.SystemColors.ButtonShadow;
            this.checkRadioBtn32.Location = new System.Drawing.Point(83, 0);
            this.checkRadioBtn32.Name = "checkRadioBtn32";
            this.checkRadioBtn32.Size = new System.Drawing.Size(38, 23);
            this.checkRadioBtn32.TabIndex = 2;
            this.checkRadioBtn32.TabStop = true;
            this.checkRadioBtn32.Text = "C";
            this.checkRadioBtn32.UseVisualStyleBackColor = true;
            this.checkRadioBtn32.Visible = false;
            this.checkRadioBtn32.Click += new System.EventHandler(this.RadioButtonClick);
            // 
            // checkRadioBtn31
            // 
            this.checkRadioBtn31.AutoCheck = false;
            this.checkRadioBtn31.AutoSize = true;
            this.checkRadioBtn31.Cursor = System.Windows.Forms.Cursors.Default;
            this.checkRadioBtn31.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkRadioBtn31.ForeColor = System.Drawing.SystemColors.ButtonShadow;
            this.checkRadioBtn31.Location = new System.Drawing.Point(43, 0);
            this.checkRadioBtn31.Name = "checkRadioBtn31";
            this.checkRadioBtn31.Size = new System.Drawing.Size(38, 23);
            this.checkRadioBtn31.TabIndex = 1;
            this.checkRadioBtn31.TabStop = true;
            this.checkRadioBtn31.Text = "B";
            this.checkRadioBtn31.UseVisualStyleBackColor = true;
            this.checkRadioBtn31.Visible = false;
            this.checkRadioBtn31.Click += new System.EventHandler(this.RadioButtonClick);
            // 
            // checkRadioBtn30
            // 
            this.checkRadioBtn30.AutoCheck = false;
            this.checkRadioBtn30.AutoSize = true;
            this.checkRadioBtn30.Cursor = System.Windows.Forms.Cursors.Default;
            this.checkRadioBtn30.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkRadioBtn30.ForeColor = System.Drawing.SystemColors.ButtonShadow;
            this.checkRadioBtn30.Location = new System.Drawing.Point(4, 0);
            this.checkRadioBtn30.Name = "checkRadioBtn30";
            this.checkRadioBtn30.Size = new System.Drawing.Size(38, 23);
            this.checkRadioBtn30.TabIndex = 0;
            this.checkRadioBtn30.TabStop = true;
            this.checkRadioBtn30.Text = "A";
            this.checkRadioBtn30.UseVisualStyleBackColor = true;
            this.checkRadioBtn30.Visible = false;
            this.checkRadioBtn30.Click += new System.EventHandler(this.RadioButtonClick);
            // 
            // rowLabel0
            // 
            this.rowLabel0.AutoSize = true;
            this.rowLabel0.BackColor = System.Drawing.Color.Transparent;
            this.rowLabel0.Enabled = false;
            this.rowLabel0.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rowLabel0.Location = new System.Drawing.Point(649, 239);
            this.rowLabel0.Name = "rowLabel0";
            this.rowLabel0.Size = new System.Drawing.Size(22, 19);
            this.rowLabel0.TabIndex = 127;
            this.rowLabel0.Text = "1)";
            this.rowLabel0.Visible = false;
            this.rowLabel0.Click += new System.EventHandler(this.rowLabel0_Click);
            // 
            // rowLabel1
            // 
            this.rowLabel1.AutoSize = true;
            this.rowLabel1.BackColor = System.Drawing.Color.Transparent;
            this.rowLabel1.Enabled = false;
            this.rowLabel1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rowLabel1.Location = new System.Drawing.Point(649, 264);
            this.rowLabel1.Name = "rowLabel1";
            this.rowLabel1.Size = new System.Drawing.Size(22, 19);
            this.rowLabel1.TabIndex = 128;
            this.rowLabel1.Text = "2)";
            this.rowLabel1.Visible = false;
            this.rowLabel1.Click += new System.EventHandler(this.rowLabel1_Click);
            // 
            // rowLabel2
            // 
            this.rowLabel2.AutoSize = true;
            this.rowLabel2.BackColor = System.Drawing.Color.Transparent;
            this.rowLabel2.Enabled = false;
            this.rowLabel2.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rowLabel2.Location = new System.Drawing.Point(649, 291);
            this.rowLabel2.Name = "rowLabel2";
            this.rowLabel2.Size = new System.Drawing.Size(22, 19);
            this.rowLabel2.TabIndex = 129;
            this.rowLabel2.Text = "3)";
            this.rowLabel2.Visible = false;
            this.rowLabel2.Click += new System.EventHandler(this.rowLabel2_Click);
            // 
            // rowLabel3
            // 
            this.rowLabel3.AutoSize = true;
            this.rowLabel3.BackColor = System.Drawing.Color.Transparent;
            this.rowLabel3.Enabled = false;
            this.rowLabel3.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rowLabel3.Location = new System.Drawing.Point(649, 317);
            this.rowLabel3.Name = "rowLabel3";
            this.rowLabel3.Size = new System.Drawing.Size(22, 19);
            this.rowLabel3.TabIndex = 130;
            this.rowLabel3.Text = "4)";
            this.rowLabel3.Visible = false;
            this.rowLabel3.Click += new System.EventHandler(this.rowLabel3_Click);
            // 
            // rowLabel4
            // 
            this.rowLabel4.AutoSize = true;
            this.rowLabel4.BackColor = System.Drawing.Color.Transparent;
            this.rowLabel4.Enabled = false;
            this.rowLabel4.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rowLabel4.Location = new System.Drawing.Point(649, 343);
            this.rowLabel4.Name = "rowLabel4";
            this.rowLabel4.Size = new System.Drawing.Size(22, 19);
            this.rowLabel4.TabIndex = 131;
            this.rowLabel4.Text = "5)";
            this.rowLabel4.Visible = false;
            this.rowLabel4.Click += new System.EventHandler(this.rowLabel4_Click);
            // 
            // rowLabel5
            // 
            this.rowLabel5.AutoSize = true;
            this.rowLabel5.BackColor = System.Drawing.Color.Transparent;
            this.rowLabel5.Enabled = false;
            this.rowLabel5.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rowLabel5.Location = new System.Drawing.Point(649, 367);
            this.rowLabel5.Name = "rowLabel5";
            this.rowLabel5.Size = new System.Drawing.Size(22, 19);
            this.rowLabel5.TabIndex = 132;
            this.rowLabel5.Text = "6)";
            this.rowLabel5.Visible = false;
            this.rowLabel5.Click += new System.EventHandler(this.rowLabel5_Click);
            // 
            // subPracticeTimer
            // 
            this.subPracticeTimer.Tick += new System.EventHandler(this.subPracticeTimer_Tick);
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
            this.checkAnswerBtn.Location = new System.Drawing.Point(940, 314);
            this.checkAnswerBtn.Margin = new System.Windows.Forms.Padding(0);
            this.checkAnswerBtn.Name = "checkAnswerBtn";
            this.checkAnswerBtn.NormalImageFileName = "CheckAnswerBtnNorm.jpg";
            this.checkAnswerBtn.OverImageFileName = "CheckAnswerBtnOver.jpg";
            this.checkAnswerBtn.RightTooltipAlign = true;
            this.checkAnswerBtn.Size = new System.Drawing.Size(60, 60);
            this.checkAnswerBtn.TabIndex = 133;
            this.checkAnswerBtn.TabStop = false;
            this.checkAnswerBtn.Visible = false;
            this.checkAnswerBtn.Click += new System.EventHandler(this.checkAnswerBtn_Click);
            // 
            // ListiningRadioBtnPicture
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1018, 706);
            this.Controls.Add(this.practiceImage2);
            this.Controls.Add(this.practiceImage3);
            this.Controls.Add(this.practiceImage0);
            this.Controls.Add(this.practiceImage1);
            this.Controls.Add(this.checkAnswerBtn);
            this.Controls.Add(this.practiceImage4);
            this.Controls.Add(this.practiceImage5);
            this.Controls.Add(this.rowLabel5);
            this.Controls.Add(this.rowLabel4);
            this.Controls.Add(this.rowLabel3);
            this.Controls.Add(this.rowLabel2);
            this.Controls.Add(this.rowLabel1);
            this.Controls.Add(this.rowLabel0);
            this.Controls.Add(this.radioBtnPanel5);
            this.Controls.Add(this.radioBtnPanel4);
            this.Controls.Add(this.radioBtnPanel3);
            this.Controls.Add(this.radioBtnPanel2);
            this.Controls.Add(this.subPracticeSpeakerBtn);
            this.Controls.Add(this.radioBtnPanel0);
            this.Controls.Add(this.answer);
            this.Controls.Add(this.imageLabel5);
            this.Controls.Add(this.imageLabel4);
            this.Controls.Add(this.imageLabel3);
            this.Controls.Add(this.imageLabel2);
            this.Controls.Add(this.imageLabel1);
            this.Controls.Add(this.imageLabel0);
            this.Controls.Add(this.radioBtnPanel1);
            this.Controls.Add(this.pictureBoxCheckAnswerBtn);
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "ListiningRadioBtnPicture";
            this.Text = "ListiningRadioBtnPicture";
            this.Shown += new System.EventHandler(this.ListiningRadioBtnPicture_Shown);
            this.Controls.SetChildIndex(this.myPictureBoxRecBtn, 0);
            this.Controls.SetChildIndex(this.myPictureBoxPlayBtn, 0);
            this.Controls.SetChildIndex(this.pictureBoxCloseBtn, 0);
            this.Controls.SetChildIndex(this.pictureBoxMinimizeBtn, 0);
            this.Controls.SetChildIndex(this.pictureBoxHomeBtn, 0);
            this.Controls.SetChildIndex(this.pictureBoxBackBtn, 0);
            this.Controls.SetChildIndex(this.userName, 0);
            this.Controls.SetChildIndex(this.dummybutton, 0);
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
            this.Controls.SetChildIndex(this.pictureBoxFwdBtn, 0);
            this.Controls.SetChildIndex(this.homeBtn, 0);
            this.Controls.SetChildIndex(this.VirtualLearningMovieBtn, 0);
            this.Controls.SetChildIndex(this.progressBtn, 0);
            this.Controls.SetChildIndex(this.addNoteBtn, 0);
            this.Controls.SetChildIndex(this.playerToolbox, 0);
            this.Controls.SetChildIndex(this.minimizeBtn, 0);
            this.Controls.SetChildIndex(this.normalBtn, 0);
            this.Controls.SetChildIndex(this.maximizeBtn, 0);
            this.Controls.SetChildIndex(this.closeBtn, 0);
            this.Controls.SetChildIndex(this.practiceTitle, 0);
            this.Controls.SetChildIndex(this.mediaPlayer, 0);
            this.Controls.SetChildIndex(this.scriptBtn, 0);
            this.Controls.SetChildIndex(this.radioBtnPanel1, 0);
            this.Controls.SetChildIndex(this.imageLabel0, 0);
            this.Controls.SetChildIndex(this.imageLabel1, 0);
            this.Controls.SetChildIndex(this.imageLabel2, 0);
            this.Controls.SetChildIndex(this.imageLabel3, 0);
            this.Controls.SetChildIndex(this.imageLabel4, 0);
            this.Controls.SetChildIndex(this.imageLabel5, 0);
            this.Controls.SetChildIndex(this.answer, 0);
            this.Controls.SetChildIndex(this.radioBtnPanel0, 0);
            this.Controls.SetChildIndex(this.subPracticeSpeakerBtn, 0);
            this.Controls.SetChildIndex(this.RecBtn, 0);
            this.Controls.SetChildIndex(this.RwdBtn, 0);
            this.Controls.SetChildIndex(this.PlayBtn, 0);
            this.Controls.SetChildIndex(this.PauseBtn, 0);
            this.Controls.SetChildIndex(this.FwdBtn, 0);
            this.Controls.SetChildIndex(this.LessonBtn, 0);
            this.Controls.SetChildIndex(this.PracticeBtnPattern, 0);
            this.Controls.SetChildIndex(this.partBtnPattern, 0);
            this.Controls.SetChildIndex(this.UnitLbl, 0);
            this.Controls.SetChildIndex(this.practiceDescriptionPattern, 0);
            this.Controls.SetChildIndex(this.speakerBtn, 0);
            this.Controls.SetChildIndex(this.answerKeyBtn, 0);
            this.Controls.SetChildIndex(this.radioBtnPanel2, 0);
            this.Controls.SetChildIndex(this.radioBtnPanel3, 0);
            this.Controls.SetChildIndex(this.radioBtnPanel4, 0);
            this.Controls.SetChildIndex(this.radioBtnPanel5, 0);
            this.Controls.SetChildIndex(this.rowLabel0, 0);
            this.Controls.SetChildIndex(this.rowLabel1, 0);
            this.Controls.SetChildIndex(this.rowLabel2, 0);
            this.Controls.SetChildIndex(this.rowLabel3, 0);
            this.Controls.SetChildIndex(this.rowLabel4, 0);
            this.Controls.SetChildIndex(this.rowLabel5, 0);
            this.Controls.SetChildIndex(this.practiceImage5, 0);
            this.Controls.SetChildIndex(this.practiceImage4, 0);
            this.Controls.SetChildIndex(this.checkAnswerBtn, 0);
            this.Controls.SetChildIndex(this.practiceImage1, 0);
            this.Controls.SetChildIndex(this.practiceImage0, 0);
            this.Controls.SetChildIndex(this.practiceImage3, 0);
            this.Controls.SetChildIndex(this.practiceImage2, 0);
            this.Controls.SetChildIndex(this.pictureBoxCheckAnswerBtn, 0);
            ((System.ComponentModel.ISupportInitialize)(this.speakerBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.answerKeyBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.scriptBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.myPictureBoxPlayBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.myPictureBoxRecBtn)).EndInit();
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
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxRwdBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPlayBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPauseBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxFwdBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDictionaryBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxVirtualLearningMovieBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxAddNoteBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxProgressBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxHelpBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxWorkBookBtn)).EndInit();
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
            ((System.ComponentModel.ISupportInitialize)(this.practiceImage0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.practiceImage1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.practiceImage2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.practiceImage3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.practiceImage4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.practiceImage5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCheckAnswerBtn)).EndInit();
            this.radioBtnPanel0.ResumeLayout(false);
            this.radioBtnPanel0.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.subPracticeSpeakerBtn)).EndInit();
            this.radioBtnPanel1.ResumeLayout(false);
            this.radioBtnPanel1.PerformLayout();
            this.radioBtnPanel2.ResumeLayout(false);
            this.radioBtnPanel2.PerformLayout();
            this.radioBtnPanel3.ResumeLayout(false);
            this.radioBtnPanel3.PerformLayout();
            this.radioBtnPanel4.ResumeLayout(false);
            this.radioBtnPanel4.PerformLayout();
            this.radioBtnPanel5.ResumeLayout(false);
            this.radioBtnPanel5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkAnswerBtn)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        public ListiningRadioBtnPicture()
        {
            // Set before InitializeComponent; the designer code below assigns its own
            // AutoScaleMode afterwards.
            this.AutoScaleMode = AutoScaleMode.None;
            InitializeComponent();
            // Read only after InitializeComponent has applied the designer's ForeColor, so the
            // saved colour is the grey the buttons start with.
            RadioButtonNonActiveColor = checkRadioBtn0.ForeColor;
            checkAnswerBtn.Tooltp.Text = "بررسی پاسخ کاربر";
            // The tooltip has to be added to the form's controls so it can be shown at all.
            Controls.Add(checkAnswerBtn.Tooltp);
            CenterRightToolboxButtons();

            // The image is applied only when the resource loads. Otherwise the picture box keeps
            // no image but still gets its size and position.
            Image checkAnswerStart = SharedResources.LoadImageFromResourceFile("baresipasokh.gif");
            if (checkAnswerStart != null)
                pictureBoxCheckAnswerBtn.Image = checkAnswerStart;
            pictureBoxCheckAnswerBtn.Width = 60;
            pictureBoxCheckAnswerBtn.Height = 57;
            pictureBoxCheckAnswerBtn.Left = 940;
            pictureBoxCheckAnswerBtn.Top = 355;
            // Both check-answer controls stay hidden until PracticeSpeakerClicked runs past the
            // last row.
            checkAnswerBtn.Visible = false;
            pictureBoxCheckAnswerBtn.Visible = false;
        }

        /// <summary>
        /// Pictures load first because they set RowRadioBtnNum. The progress bar advances one step
        /// between the stages, and the answers are read only after base.LoadData has run.
        /// </summary>
        protected override void LoadData()
        {
            LoadPracticePicture();
            (SweetLibrary.loadingProgress.Controls["loadingProgressBar"] as ProgressBar).PerformStep();
            (SweetLibrary.loadingProgress.Controls["loadingProgressBar"] as ProgressBar).Refresh();

            base.LoadData();
            LoadPracticeAnswer();
        }

        protected override void DefinePracticeDscrpArea()
        {
            base.DefinePracticeDscrpArea();
            // Places the description area at the pattern control and ends it half a button-width
            // left of scriptBtn's left edge, with a fixed height of 130.
            practiceDscrpArea.left = practiceDescriptionPattern.Left;
            practiceDscrpArea.top = practiceDescriptionPattern.Top;
            practiceDscrpArea.width = scriptBtn.Left - scriptBtn.Width / 2 - practiceDscrpArea.left;
            practiceDscrpArea.height = 130;
        }

        /// <summary>
        /// Reads image paths from the file section that follows the begin marker, one per line, up
        /// to the end marker, six pictures or the end of the stream. Each path is relative to
        /// avDataPath. Each loaded image reveals its slot's picture, letter, row label and panel.
        /// If any image fails to load, the catch shows the message and RowRadioBtnNum keeps its
        /// previous value.
        /// </summary>
        private void LoadPracticePicture()
        {
            string fileName = langPartName + "_picfile_beg}}";
            try
            {
                string line1;
                byte i = 0;
                if (SweetLibrary.SeekSection(languageFile, seekSubPartStr + "_" + langPartName + "_picfile_beg}}"))
                {
                    line1 = SweetLibrary.GetStringFromFile(languageFile);
                    while (languageFile.Position != languageFile.Length)
                    {
                        // The end marker matches without regard to case. The i == maxPics test
                        // stops the loop before the index lookups would return null.
                        if (line1.ToUpper() == (seekSubPartStr + "_" + langPartName + "_picfile_end}}").ToUpper() || i == maxPics) break;
                        PictureImage(i).BackgroundImage = System.Drawing.Image.FromFile(SweetLibrary.avDataPath + line1.Trim());
                        PictureImage(i).Visible = true;
                        RadioBtnPanel(i).Visible = true;
                        RowLabel(i).Visible = true;
                        ImageLabel(i).Visible = true;
                        PictureImage(i).BringToFront();
                        i++;
                        line1 = SweetLibrary.GetStringFromFile(languageFile);
                    }
                    RowRadioBtnNum = i;
                    for (byte j = 0; j < maxPics; j++)
                    {
                        // Reveals the first RowRadioBtnNum buttons in every one of the six rows.
                        // With 3 pictures, row 2 shows buttons 12, 13 and 14; rows whose panel
                        // stayed hidden keep those buttons out of view.
                        i = Convert.ToByte(j * maxPics);
                        while (i < j * maxPics + RowRadioBtnNum)
                        {
                            ChekRadioBtn(i).Visible = true;
                            i++;
                        }
                    }
                }
                else MessageBox.Show(this.Name + " " + seekSubPartStr + "_" + langPartName + "_picfile_beg}} not found!");
            }
            catch (Exception ex)
            {
                MessageBox.Show("Exception " + ex.Message + " at " + fileName);
            }
        }

        /// <summary>
        /// Maps a slot index 0–5 to its picture box. Any other index gives null.
        /// </summary>
        private PictureBox PictureImage(int index)
        {
            switch (index)
            {
                case 0: return practiceImage0;
                case 1: return practiceImage1;
                case 2: return practiceImage2;
                case 3: return practiceImage3;
                case 4: return practiceImage4;
                case 5: return practiceImage5;
                default: return null;
            }
        }

        private Label ImageLabel(int index)
        {
            switch (index)
            {
                case 0: return imageLabel0;
                case 1: return imageLabel1;
                case 2: return imageLabel2;
                case 3: return imageLabel3;
                case 4: return imageLabel4;
                case 5: return imageLabel5;
                default: return null;
            }
        }

        private Label RowLabel(int index)
        {
            switch (index)
            {
                case 0: return rowLabel0;
                case 1: return rowLabel1;
                case 2: return rowLabel2;
                case 3: return rowLabel3;
                case 4: return rowLabel4;
                case 5: return rowLabel5;
                default: return null;
            }
        }

        private Panel RadioBtnPanel(int index)
        {
            switch (index)
            {
                case 0: return radioBtnPanel0;
                case 1: return radioBtnPanel1;
                case 2: return radioBtnPanel2;
                case 3: return radioBtnPanel3;
                case 4: return radioBtnPanel4;
                case 5: return radioBtnPanel5;
                default: return null;
            }
        }

        /// <summary>
        /// Maps a grid index (row * 6 + column, 0–35) to its radio button. Any index outside that
        /// range gives null.
        /// </summary>
        private RadioButton ChekRadioBtn(int index)
        {
            switch (index)
            {
                case 0: return checkRadioBtn0;
                case 1: return checkRadioBtn1;
                case 2: return checkRadioBtn2;
                case 3: return checkRadioBtn3;
                case 4: return checkRadioBtn4;
                case 5: return checkRadioBtn5;
                case 6: return checkRadioBtn6;
                case 7: return checkRadioBtn7;
                case 8: return checkRadioBtn8;
                case 9: return checkRadioBtn9;
                case 10: return checkRadioBtn10;
                case 11: return checkRadioBtn11;
                case 12: return checkRadioBtn12;
                case 13: return checkRadioBtn13;
                case 14: return checkRadioBtn14;
                case 15: return checkRadioBtn15;
                case 16: return checkRadioBtn16;
                case 17: return checkRadioBtn17;
                case 18: return checkRadioBtn18;
                case 19: return checkRadioBtn19;
                case 20: return checkRadioBtn20;
                case 21: return checkRadioBtn21;
                case 22: return checkRadioBtn22;
                case 23: return checkRadioBtn23;
                case 24: return checkRadioBtn24;
                case 25: return checkRadioBtn25;
                case 26: return checkRadioBtn26;
                case 27: return checkRadioBtn27;
                case 28: return checkRadioBtn28;
                case 29: return checkRadioBtn29;
                case 30: return checkRadioBtn30;
                case 31: return checkRadioBtn31;
                case 32: return checkRadioBtn32;
                case 33: return checkRadioBtn33;
                case 34: return checkRadioBtn34;
                case 35: return checkRadioBtn35;
                default: return null;
            }
        }
        /// <summary>
        /// Collects each answer line into the answer text box and adds one answerStatus entry per
        /// line, in file order. Line j is later checked against row j.
        /// </summary>
        private void LoadPracticeAnswer()
        {
            string fileName = langPartName + "_answer_beg}}";

            try
            {
                string aline;
                if (SweetLibrary.SeekSection(languageFile, seekSubPartStr + "_" + langPartName + "_answer_beg}}"))
                {
                    aline = "";
                    answer.Text = "";
                    while (languageFile.Position != languageFile.Length)
                    {
                        aline = SweetLibrary.GetStringFromFile(languageFile);
                        if (aline.ToUpper() == (seekSubPartStr + "_" + langPartName + "_answer_end}}").ToUpper())
                            break;
                        answer.Text += aline.Trim() + "\r\n";
                        // Skips the first two characters of the line before reading the letter.
                        // For example, "2) C" gives "C", which maps to column 2.
                        short clm = AlphabetToNumber(aline.Substring(2).Trim().ToUpper());
                        // Every entry starts as NotAnswered with its correct column. The list
                        // index, not the first constructor argument, is what
                        // CheckAnswerBtnOperation uses as the row.
                        answerStatus.Add(new AnswerStatusInfo(0, clm, AnswerStatus.NotAnswered));
                    }
                }
                else
                    MessageBox.Show(this.Name + seekSubPartStr + "_" + langPartName + "_answer_beg}} not found");
            }
            catch (Exception ex)
            {
                MessageBox.Show("Exception " + ex.Message + " at " + fileName);
            }
        }

        /// <summary>
        /// Turns a column letter into a button offset within a row. Letters outside A–F also map to
        /// column 0.
        /// </summary>
        private short AlphabetToNumber(string alphbet)
        {
            switch (alphbet)
            {
                case "A": return 0;
                case "B": return 1;
                case "C": return 2;
                case "D": return 3;
                case "E": return 4;
                case "F": return 5;
                default: return 0;
            }
        }

        /// <summary>
        /// Runs its setup only on the first Shown event, and not at all once the application is
        /// exiting. It lays out the description, puts the four tool buttons into the right toolbox
        /// and then arranges it.
        /// </summary>
        private void ListiningRadioBtnPicture_Shown(object sender, EventArgs e)
        {
            if (SweetLibrary.exitApplication) return;
            if (!firstActivate) return;
            firstActivate = false;
            practiceDscrp.Arrange();

            AddToRightToolbox(footnoteBtn);
            AddToRightToolbox(scriptBtn);
            AddToRightToolbox(answerKeyBtn);
            AddToRightToolbox(checkAnswerBtn);

            ArrangeRightToolbox();

            isReadyForUserAction = true;
            SweetLibrary.BigSmallAnimation(speakerBtn, subPracticeSpeakerBtn, null, null, null);
        }

        /// <summary>
        /// Toggles the answer panel. Opening it hides both check-answer controls and marks entry 0
        /// as Opened, and that entry is the one CheckAnswerBtnOperation and PracticeSpeakerClicked
        /// test to block checking.
        /// </summary>
        protected override void AnswerKeyPressed()
        {
            base.AnswerKeyPressed();
            if (answer.Visible)
            {
                HideAnswerWindowWithEffect();
                answerKeyBtn.Tooltp.Text = "نمايش جواب";
            }
            else
            {
                ShowAnswerWindowWithEffect();
                checkAnswerBtn.Visible = false;
                pictureBoxCheckAnswerBtn.Visible = false;
                SetAnswerStatus(0, AnswerStatus.Opened);
                answerKeyBtn.Tooltp.Text = "پنهان كردن جواب";
            }
        }

        /// <summary>
        /// Slides the box in from the form's right edge in 10-pixel steps, pausing 5 ticks per
        /// step, then snaps it to its home position. With a width of 1018 and home 684, it stops at
        /// 688 after 33 steps and then snaps to 684.
        /// </summary>
        private void ShowAnswerWindowWithEffect()
        {
            int answerLeft = answer.Left;
            answer.Left = this.Width;
            answer.BringToFront();
            answer.Visible = true;
            for (; answer.Left - 10 > answerLeft; answer.Left -= 10) SweetLibrary.DelayTicksWithDoEvents(5);
            answer.Left = answerLeft;
        }

        /// <summary>
        /// Slides the box right until within 10 pixels of the form edge, then hides it and restores
        /// its original Left so the next show starts from the right place.
        /// </summary>
        private void HideAnswerWindowWithEffect()
        {
            int answerLeft = answer.Left;
            for (; answer.Left + 10 < this.Width; answer.Left += 10) SweetLibrary.DelayTicksWithDoEvents(5);
            answer.Visible = false;
            answer.Left = answerLeft;
        }

        private void answer_TextChanged(object sender, EventArgs e)
        {
            HideUnitList();
        }

        private void answer_Click(object sender, EventArgs e)
        {
            HideUnitList();
        }

        /// <summary>
        /// Always restarts at the first row, whatever rows were answered before.
        /// </summary>
        private void subPracticeSpeakerBtn_Click(object sender, EventArgs e)
        {
            HideUnitList();
            currentRadioBtnRow = 0;
            PracticeSpeakerClicked();
        }

        /// <summary>
        /// For the current row, this stops the description audio and plays the row's clip from the
        /// start. It also starts polling for the clip's end and marks the row active: label
        /// enabled, buttons in the active colour, panel enabled. The buttons themselves stay
        /// unclickable until subPracticeTimer_Tick sees playback stop. Once every row is done, the
        /// picture check button appears unless the answers were opened.
        /// </summary>
        private void PracticeSpeakerClicked()
        {
            if (currentRadioBtnRow < RowRadioBtnNum)
            {
                practiceDscrp.StopPressed = true;
                subPracticeTimer.Enabled = true;
                // mpFileNames is indexed by row, so it needs at least RowRadioBtnNum entries.
                mediaPlayer.URL = SweetLibrary.avDataPath + mpFileNames[currentRadioBtnRow];
                mediaPlayer.Ctlcontrols.currentPosition = 0.00;
                mediaPlayer.Ctlcontrols.play();
                RowLabel(currentRadioBtnRow).Enabled = true;
                RowRadioButtonsForeColor(currentRadioBtnRow, RadioButtonActiveColor);
                RadioBtnPanel(currentRadioBtnRow).Enabled = true;
            }
            else
            {
                if (answerStatus[0].Status != AnswerStatus.Opened)
                    pictureBoxCheckAnswerBtn.Visible = true;
            }
        }

        private void rowLabel0_Click(object sender, EventArgs e)
        {
            HideUnitList();
        }

        private void rowLabel1_Click(object sender, EventArgs e)
        {
            HideUnitList();
        }

        private void rowLabel2_Click(object sender, EventArgs e)
        {
            HideUnitList();
        }

        private void rowLabel3_Click(object sender, EventArgs e)
        {
            HideUnitList();
        }

        private void rowLabel4_Click(object sender, EventArgs e)
        {
            HideUnitList();
        }

        private void rowLabel5_Click(object sender, EventArgs e)
        {
            HideUnitList();
        }

        private void radioBtnPanel0_Click(object sender, EventArgs e)
        {
            HideUnitList();
        }

        private void radioBtnPanel1_Click(object sender, EventArgs e)
        {
            HideUnitList();
        }

        private void radioBtnPanel2_Click(object sender, EventArgs e)
        {
            HideUnitList();
        }

        private void radioBtnPanel3_Click(object sender, EventArgs e)
        {
            HideUnitList();
        }

        private void radioBtnPanel4_Click(object sender, EventArgs e)
        {
            HideUnitList();
        }

        private void radioBtnPanel5_Click(object sender, EventArgs e)
        {
            HideUnitList();
        }

        private void practiceImage0_Click(object sender, EventArgs e)
        {
            HideUnitList();
        }

        private void practiceImage1_Click(object sender, EventArgs e)
        {
            HideUnitList();
        }

        private void practiceImage2_Click(object sender, EventArgs e)
        {
            HideUnitList();
        }

        private void practiceImage3_Click(object sender, EventArgs e)
        {
            HideUnitList();
        }

        private void practiceImage4_Click(object sender, EventArgs e)
        {
            HideUnitList();
        }

        private void practiceImage5_Click(object sender, EventArgs e)
        {
            HideUnitList();
        }

        /// <summary>
        /// Polls the player: the timer disables itself on each tick and re-enables unless playback
        /// has stopped. When playback stops, it turns on the current row's buttons and leaves the
        /// timer off.
        /// </summary>
        private void subPracticeTimer_Tick(object sender, EventArgs e)
        {
            subPracticeTimer.Enabled = false;
            if (mediaPlayer.playState == WMPPlayState.wmppsStopped)
            {
                EnableDisableRowRadioButtons(currentRadioBtnRow, true);
                return;
            }
            subPracticeTimer.Enabled = true;
        }

        /// <summary>
        /// Toggles AutoCheck on the row's visible buttons, which decides whether a click checks a
        /// button and lets RadioButtonClick advance. For example, row 1 with RowRadioBtnNum 3
        /// covers buttons 6, 7 and 8.
        /// </summary>
        private void EnableDisableRowRadioButtons(byte rowNo, bool enableDisable)
        {
            //Enable or disable Radio Buttons of a row
            byte i = Convert.ToByte(rowNo * 6);
            while (i < rowNo * 6 + RowRadioBtnNum)
            {
                ChekRadioBtn(i).AutoCheck = enableDisable;
                if (enableDisable)
                    ChekRadioBtn(i).Cursor = Cursors.Hand;
                else ChekRadioBtn(i).Cursor = Cursors.Default;
                i++;
                Cursor.Show();
            }

            RowLabel(rowNo).Enabled = enableDisable;
        }

        /// <summary>
        /// Recolours and immediately repaints each visible button in the row, so the change shows
        /// even while the UI is busy in the playback flow.
        /// </summary>
        private void RowRadioButtonsForeColor(byte rowNo, Color foreColor)
        {
            byte i = Convert.ToByte(rowNo * 6);
            while (i < rowNo * 6 + RowRadioBtnNum)
            {
                ChekRadioBtn(i).ForeColor = foreColor;
                ChekRadioBtn(i).Refresh();
                i++;
            }
        }

        /// <summary>
        /// Only a button whose AutoCheck is on, meaning the current row after its clip finished,
        /// advances the flow. Clicks during playback or on finished rows are ignored. The row is
        /// greyed and locked so its choice stays fixed, and then the next row's clip plays.
        /// </summary>
        private void RadioButtonClick(object sender, EventArgs e)
        {
            HideUnitList();
            if (((RadioButton)sender).AutoCheck)
            {
                subPracticeTimer.Enabled = false;
                RowRadioButtonsForeColor(currentRadioBtnRow, RadioButtonNonActiveColor);
                EnableDisableRowRadioButtons(currentRadioBtnRow, false);
                currentRadioBtnRow++;
                PracticeSpeakerClicked();
            }
        }

        /// <summary>
        /// Checks each answer entry against row j: if the correct column's button is checked it
        /// turns green and scores Right. Otherwise every checked button in that row turns red and
        /// the entry scores Wrong, which includes rows with nothing chosen. For example, answer "2)
        /// C" for row 1 tests button 8.
        /// </summary>
        private void CheckAnswerBtnOperation()
        {
            // No scoring happens once the answer key has been opened.
            if (answerStatus[0].Status == AnswerStatus.Opened) return;
            for (int j = 0; j < answerStatus.Count; j++)
            {
                if (ChekRadioBtn(j * 6 + answerStatus[j].Clm).Checked)
                {
                    ChekRadioBtn(j * 6 + answerStatus[j].Clm).BackColor = Color.LightGreen;
                    SetAnswerStatus(j, AnswerStatus.Right);
                }
                else
                {
                    for (int i = j * 6; i < j * 6 + 6; i++)
                        if (ChekRadioBtn(i).Checked)
                            ChekRadioBtn(i).BackColor = Color.OrangeRed;
                    SetAnswerStatus(j, AnswerStatus.Wrong);
                }
            }
        }

        private void pictureBoxCheckAnswerBtn_Click(object sender, EventArgs e)
        {
            // Each check button hides itself before scoring, so scoring runs once per reveal.
            pictureBoxCheckAnswerBtn.Visible = false;
            CheckAnswerBtnOperation();
        }

        private void checkAnswerBtn_Click(object sender, EventArgs e)
        {
            checkAnswerBtn.Visible = false;
            CheckAnswerBtnOperation();
        }

        protected override void GatherAnswersStatus()
        {
            base.GatherAnswersStatus();
            // Passes this screen's answerStatus list to the lesson assessment under the current
            // part and subpart numbers.
            LessonAssesment.lessonAsses.GatherAnswersStatus(SweetLibrary.partNo, SweetLibrary.subPartNo, answerStatus);
        }

        private void CenterRightToolboxButtons()
        {
            CenterButtonInRightToolbox(checkAnswerBtn);
        }

        /// <summary>
        /// After the screen is rescaled, checkAnswerBtn is centred in the right toolbox again.
        /// </summary>
        protected override void AfterScaleScreen()
        {
            base.AfterScaleScreen();
            CenterRightToolboxButtons();
        }
    }
}
