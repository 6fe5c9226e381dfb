/*
 * Runs a two-choice listening exercise: for each sub-practice it shows two radio-button answers,
 * and the learner may answer only after hearing that sub-practice's sound. LoadData reads an
 * optional picture, then the answer-text pairs, then the correct-answer indices from sections of
 * the language file, and builds numbered sub-practice buttons when there are 2 to 9 sub-practices.
 * The speaker button starts the sound and a polling timer enables the answers once playback stops.
 * A correct click records the status, waits for the confirmation sound and moves to the next
 * sub-practice; a wrong click records the error and stays. crnSubPracticeNdx is the shared index
 * into subPractices, subPracticeBtn, mpFileNames and the answer status list.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using WMPLib;
namespace Fennoro
{
    public class ListeningTwoAnswer : ListeningBase
    {
        /// <summary>
        /// Pixel margin subtracted from the widths of the description and answer areas, and added
        /// to the widest answer when the answer panel is widened.
        /// </summary>
        const int distanceOfTextFromRightBorder = 50;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Created at runtime in LoadData, one per sub-practice, and only when there are 2 to 9
        /// sub-practices; otherwise it stays empty and ShowSubPracticeButtons returns at once.
        /// </summary>
        List<MyButton> subPracticeBtn = new List<MyButton>();
        /// <summary>
        /// Each entry holds the two answer texts and the correct choice (0 for A, 1 for B, as the
        /// click handlers compare them). LoadPractice fills the texts and LoadPracticeAnswer sets
        /// the choice.
        /// </summary>
        List<SweetLibrary.TwoAnswerPractice> subPractices = new List<SweetLibrary.TwoAnswerPractice>();
        private Panel answerPanel;
        private RadioButton answerB;
        private RadioButton answerA;
        private PictureBox pictureBox1;
        private PictureBox photoBackImg;

        /// <summary>
        /// Hidden template; only its size is copied to each generated sub-practice button.
        /// </summary>
        protected MyButton subPrcaticeBtnPattern;
        private Button subPracticeArrow;
        protected MyButton subPracticeSpeakerBtn;
        private Timer subPracticeTimer;
        private byte crnSubPracticeNdx;
        /// <summary>
        /// Set when langPartName ends in "3". LoadPractice then reads only the first answer pair,
        /// and LoadPracticeAnswer reuses that pair for every answer line.
        /// </summary>
        private bool hasFixedDescriptionForSubPractice = false;
        /// <summary>
        /// Designer width of answerPanel, taken in the constructor; ShowSubPractice falls back to
        /// it whenever both answers fit.
        /// </summary>
        private int answerPanelSavedWidth;
        /// <summary>
        /// Each sub-practice starts its font-shrinking loop from this size rather than from a size
        /// already shrunk for an earlier one.
        /// </summary>
        float initialFontSizeForAnswer;
        private bool hasPicture = false;
        /// <summary>
        /// Guards DoCorrectOperation against re-entry, since it pumps messages with
        /// Application.DoEvents and a second answer click could be handled while it waits.
        /// </summary>
        private bool isInDoCorrectOperation = false;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-style layout. The answers and the sub-practice speaker button sit inside
        /// answerPanel. The photo frame, arrow and pattern button start hidden until LoadData shows
        /// them. Each SetChildIndex(..., 0) moves a control to the front, so the last one moved
        /// ends on top.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ListeningTwoAnswer));
            this.answerPanel = new System.Windows.Forms.Panel();
            this.subPracticeSpeakerBtn = new MyButton();
            this.answerB = new System.Windows.Forms.RadioButton();
            this.answerA = new System.Windows.Forms.RadioButton();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.photoBackImg = new System.Windows.Forms.PictureBox();
            this.subPrcaticeBtnPattern = new MyButton();
            this.subPracticeArrow = new System.Windows.Forms.Button();
            this.subPracticeTimer = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.mediaPlayer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.playerToolbox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UnitLbl)).BeginInit();
            this.answerPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.photoBackImg)).BeginInit();
            this.SuspendLayout();
            // 
            // speakerBtn
            // 
            this.speakerBtn.Location = new System.Drawing.Point(99, 115);
            this.speakerBtn.Size = new System.Drawing.Size(50, 50);
            // 
            // UnitLbl
            // 
            this.UnitLbl.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("UnitLbl.BackgroundImage")));
            // 
            // answerPanel
            // 
            this.answerPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.answerPanel.Controls.Add(this.subPracticeSpeakerBtn);
            this.answerPanel.Controls.Add(this.answerB);
            this.answerPanel.Controls.Add(this.answerA);
            this.answerPanel.Location = new System.Drawing.Point(155, 351);
            this.answerPanel.Name = "answerPanel";
            this.answerPanel.Size = new System.Drawing.Size(319, 133);
            this.answerPanel.TabIndex = 105;
            // 
            // subPracticeSpeakerBtn
            // 
            this.subPracticeSpeakerBtn.AlwaysClicked = false;
            this.subPracticeSpeakerBtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("subPracticeSpeakerBtn.BackgroundImage")));
            this.subPracticeSpeakerBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.subPracticeSpeakerBtn.ClickImageFileName = "ListenSpeaker2BtnClick.jpg";
            this.subPracticeSpeakerBtn.Has3StateImages = true;
            this.subPracticeSpeakerBtn.Index = ((byte)(0));
            this.subPracticeSpeakerBtn.IsImageFromAVPath = false;
            this.subPracticeSpeakerBtn.Location = new System.Drawing.Point(134, 98);
            this.subPracticeSpeakerBtn.Margin = new System.Windows.Forms.Padding(0);
            this.subPracticeSpeakerBtn.Name = "subPracticeSpeakerBtn";
            this.subPracticeSpeakerBtn.NormalImageFileName = "ListenSpeaker2BtnNorm.jpg";
            this.subPracticeSpeakerBtn.OverImageFileName = "ListenSpeaker2BtnOver.jpg";
            this.subPracticeSpeakerBtn.RightTooltipAlign = true;
            this.subPracticeSpeakerBtn.Size = new System.Drawing.Size(35, 35);
            this.subPracticeSpeakerBtn.TabIndex = 96;
            this.subPracticeSpeakerBtn.Click += new System.EventHandler(this.subPracticeSpeakerBtn_Click);
            // 
            // answerB
            // 
            this.answerB.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.answerB.Location = new System.Drawing.Point(8, 55);
            this.answerB.Name = "answerB";
            this.answerB.Size = new System.Drawing.Size(85, 23);
            this.answerB.TabIndex = 1;
            this.answerB.TabStop = true;
            this.answerB.Text = "anwserB";
            this.answerB.UseVisualStyleBackColor = true;
            this.answerB.Click += new System.EventHandler(this.answerB_Click);
            // 
            // answerA
            // 
            this.answerA.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.answerA.Location = new System.Drawing.Point(8, 12);
            this.answerA.Name = "answerA";
            this.answerA.Size = new System.Drawing.Size(85, 23);
            this.answerA.TabIndex = 0;
            this.answerA.TabStop = true;
            this.answerA.Text = "answerA";
            this.answerA.UseVisualStyleBackColor = true;
            this.answerA.Click += new System.EventHandler(this.answerA_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox1.Location = new System.Drawing.Point(618, 386);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(243, 50);
            this.pictureBox1.TabIndex = 106;
            this.pictureBox1.TabStop = false;
            // 
            // photoBackImg
            // 
            this.photoBackImg.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("photoBackImg.BackgroundImage")));
            this.photoBackImg.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.photoBackImg.Location = new System.Drawing.Point(644, 218);
            this.photoBackImg.Name = "photoBackImg";
            this.photoBackImg.Size = new System.Drawing.Size(289, 247);
            this.photoBackImg.TabIndex = 107;
            this.photoBackImg.TabStop = false;
            this.photoBackImg.Visible = false;
            // 
            // subPrcaticeBtnPattern
            // 
            this.subPrcaticeBtnPattern.AlwaysClicked = false;
            this.subPrcaticeBtnPattern.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("subPrcaticeBtnPattern.BackgroundImage")));
            this.subPrcaticeBtnPattern.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.subPrcaticeBtnPattern.ClickImageFileName = "subpracbtn1Click.jpg";
            this.subPrcaticeBtnPattern.Has3StateImages = true;
            this.subPrcaticeBtnPattern.Index = ((byte)(0));
            this.subPrcaticeBtnPattern.IsImageFromAVPath = false;
            this.subPrcaticeBtnPattern.Location = new System.Drawing.Point(301, 573);
            this.subPrcaticeBtnPattern.Margin = new System.Windows.Forms.Padding(0);
            this.subPrcaticeBtnPattern.Name = "subPrcaticeBtnPattern";
            this.subPrcaticeBtnPattern.NormalImageFileName = "subpracbtn1norm.jpg";
            this.subPrcaticeBtnPattern.OverImageFileName = "subpracbtn1over.jpg";
            this.subPrcaticeBtnPattern.RightTooltipAlign = false;
            this.subPrcaticeBtnPattern.Size = new System.Drawing.Size(25, 25);
            this.subPrcaticeBtnPattern.TabIndex = 109;
            this.subPrcaticeBtnPattern.Visible = false;
            // 
            // subPracticeArrow
            // 
            this.subPracticeArrow.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("subPracticeArrow.BackgroundImage")));
            this.subPracticeArrow.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.subPracticeArrow.FlatAppearance.BorderSize = 0;
            this.subPracticeArrow.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.subPracticeArrow.Location = new System.Drawing.Point(267, 573);
            this.subPracticeArrow.Name = "subPracticeArrow";
            this.subPracticeArrow.Size = new System.Drawing.Size(25, 25);
            this.subPracticeArrow.TabIndex = 108;
            this.subPracticeArrow.TabStop = false;
            this.subPracticeArrow.UseVisualStyleBackColor = true;
            this.subPracticeArrow.Visible = false;
            // 
            // subPracticeTimer
            // 
            this.subPracticeTimer.Tick += new System.EventHandler(this.subPracticeTimer_Tick);
            // 
            // ListeningTwoAnswer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1018, 706);
            this.Controls.Add(this.subPrcaticeBtnPattern);
            this.Controls.Add(this.subPracticeArrow);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.photoBackImg);
            this.Controls.Add(this.answerPanel);
            this.Name = "ListeningTwoAnswer";
            this.Text = "ListeningTwoAnswer";
            this.Shown += new System.EventHandler(this.ListeningTwoAnswer_Shown);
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
            this.Controls.SetChildIndex(this.scriptBtn, 0);
            this.Controls.SetChildIndex(this.practiceDescriptionPattern, 0);
            this.Controls.SetChildIndex(this.answerPanel, 0);
            this.Controls.SetChildIndex(this.RecBtn, 0);
            this.Controls.SetChildIndex(this.RwdBtn, 0);
            this.Controls.SetChildIndex(this.PlayBtn, 0);
            this.Controls.SetChildIndex(this.PauseBtn, 0);
            this.Controls.SetChildIndex(this.FwdBtn, 0);
            this.Controls.SetChildIndex(this.LessonBtn, 0);
            this.Controls.SetChildIndex(this.PracticeBtnPattern, 0);
            this.Controls.SetChildIndex(this.mediaPlayer, 0);
            this.Controls.SetChildIndex(this.partBtnPattern, 0);
            this.Controls.SetChildIndex(this.UnitLbl, 0);
            this.Controls.SetChildIndex(this.speakerBtn, 0);
            this.Controls.SetChildIndex(this.answerKeyBtn, 0);
            this.Controls.SetChildIndex(this.photoBackImg, 0);
            this.Controls.SetChildIndex(this.pictureBox1, 0);
            this.Controls.SetChildIndex(this.subPracticeArrow, 0);
            this.Controls.SetChildIndex(this.subPrcaticeBtnPattern, 0);
            ((System.ComponentModel.ISupportInitialize)(this.mediaPlayer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.playerToolbox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UnitLbl)).EndInit();
            this.answerPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.photoBackImg)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public ListeningTwoAnswer()
        {
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None; 
            InitializeComponent();
            pictureBoxScriptBtn.Enabled = true;
            pictureBoxAnswerKeyBtn.Visible = false;
            answerKeyBtn.Visible = false;
            // Read after InitializeComponent so it holds the designer width (319).
            answerPanelSavedWidth = answerPanel.Width;
            DontShowFocusBorder();
            // Puts the speaker a quarter of the panel width from its left edge, e.g. 319 / 4 = 79
            // pixels.
            subPracticeSpeakerBtn.Left = answerPanel.Width / 4;
        }
        /// <summary>
        /// Order matters. The picture is placed first because the description width depends on the
        /// frame's left edge. LoadPractice must run before LoadPracticeAnswer, which updates the
        /// entries it creates. The sub-practice buttons need the final count from both. The loading
        /// bar steps after each stage.
        /// </summary>
        protected override void LoadData()
        {
            // Compares only the last character of the part name.
            if (langPartName.Substring(langPartName.Length - 1) == "3")
            {
                hasFixedDescriptionForSubPractice = true;
            }
            if (LoadPracticePicture() == true)
            {
                SetPictureSize();
                photoBackImg.Height = pictureBox1.Height;
                photoBackImg.Width = pictureBox1.Width;

                // The frame is 14 pixels larger than the picture, leaving a 7-pixel border on each
                // side once the picture is offset by 7.
                photoBackImg.Width = photoBackImg.Width + 14;
                photoBackImg.Height = photoBackImg.Height + 14;

                photoBackImg.Top = this.Height / 4;
                photoBackImg.Left = (this.Width * 2) / 3;

                pictureBox1.Top = photoBackImg.Top + 7;
                pictureBox1.Left = photoBackImg.Left + 7;


                pictureBox1.Visible = true;
                photoBackImg.Visible = true;

                // Moves the frame up to y = 120 when it still ends above 726. For example, a
                // 200-pixel frame gives 320 < 726, so top becomes 120.
                if ((120 + photoBackImg.Height) < 726)
                {
                    photoBackImg.Top = 120;
                    pictureBox1.Top = photoBackImg.Top + 7;
                }
                // Right-aligns the frame at x = 980 when its left edge stays past 140. For
                // example, a 271-wide frame gives 709 > 140, so left becomes 709.
                if (980 - photoBackImg.Width > 140)
                {
                    photoBackImg.Left = 980 - photoBackImg.Width;
                    pictureBox1.Left = photoBackImg.Left + 7;
                }

                // The description stops 50 pixels short of the frame. For example, frame left 709
                // and pattern left 100 give 709 - 100 - 50 = 559.
                practiceDscrpArea.width = photoBackImg.Left - practiceDescriptionPattern.Left - distanceOfTextFromRightBorder;

                pictureBox1.BringToFront();
                photoBackImg.Visible = true;

                hasPicture = true;
            }
            else
            {
                practiceDscrpArea.width = this.Width - practiceDescriptionPattern.Left - distanceOfTextFromRightBorder;
            }
            ((ProgressBar)SweetLibrary.loadingProgress.Controls["loadingProgressBar"]).PerformStep();
            ((ProgressBar)SweetLibrary.loadingProgress.Controls["loadingProgressBar"]).Refresh();


            base.LoadData();
            LoadPractice();
            ((ProgressBar)SweetLibrary.loadingProgress.Controls["loadingProgressBar"]).PerformStep();
            ((ProgressBar)SweetLibrary.loadingProgress.Controls["loadingProgressBar"]).Refresh();
            LoadPracticeAnswer();
            ((ProgressBar)SweetLibrary.loadingProgress.Controls["loadingProgressBar"]).PerformStep();
            ((ProgressBar)SweetLibrary.loadingProgress.Controls["loadingProgressBar"]).Refresh();
            #region subpractice if exists
            // A single sub-practice, or more than 9, gets no numbered buttons. The image files run
            // from subpracbtn1 to subpracbtn9.
            if (subPractices.Count > 1 & subPractices.Count <= 9)
            {
                int lastNdx = SweetLibrary.LastPracticeBtnNdx(PracticeBtn);
                // When LastPracticeBtnNdx returns -1, the arrow keeps its designer position.
                if (lastNdx != -1)
                {
                    subPracticeArrow.Left = PracticeBtn[lastNdx].Left + PracticeBtn[lastNdx].Width + 20;
                }
                subPracticeArrow.Visible = true;
                for (byte x = 0; x < subPractices.Count; x++)
                {
                    subPracticeBtn.Add(new MyButton());
                    this.Controls.Add(subPracticeBtn[x]);
                    // Control names count from 0, while the image file numbers count from 1.
                    subPracticeBtn[x].Name = "subPracticeBtn" + x.ToString().Trim();
                    subPracticeBtn[x].ClickImageFileName = "subpracbtn" + (x + 1).ToString().Trim() + "click.jpg";
                    subPracticeBtn[x].OverImageFileName = "subpracbtn" + (x + 1).ToString().Trim() + "over.jpg";
                    subPracticeBtn[x].NormalImageFileName = "subpracbtn" + (x + 1).ToString().Trim() + "norm.jpg";
                    subPracticeBtn[x].BackgroundImage = SharedResources.LoadImageFromResourceFile(subPracticeBtn[x].NormalImageFileName);
                    subPracticeBtn[x].Width = subPrcaticeBtnPattern.Width;
                    subPracticeBtn[x].Height = subPrcaticeBtnPattern.Height;
                    if (x == 0)
                    {
                        // The first button sits 20 pixels after the arrow and each later one 10
                        // pixels after its neighbour. For example, arrow left 267 and width 25
                        // give 312, then 312 + 25 + 10 = 347.
                        subPracticeBtn[x].Left = subPracticeArrow.Left + subPracticeArrow.Width + 20;
                    }
                    else
                    {
                        subPracticeBtn[x].Left = subPracticeBtn[x - 1].Left + subPracticeBtn[x - 1].Width + 10;
                    }
                    subPracticeBtn[x].Top = subPracticeArrow.Top + 2;

                    subPracticeBtn[x].TabStop = false;
                    // Index lets SubPracticeBtnClickHandler tell which sub-practice was chosen.
                    subPracticeBtn[x].Index = x;
                    subPracticeBtn[x].Visible = true;
                    subPracticeBtn[x].Refresh();
                    subPracticeBtn[x].Click += new EventHandler(SubPracticeBtnClickHandler);
                }
            }
            #endregion
            ((ProgressBar)SweetLibrary.loadingProgress.Controls["loadingProgressBar"]).PerformStep();
            ((ProgressBar)SweetLibrary.loadingProgress.Controls["loadingProgressBar"]).Refresh();

            resizeForm.SaveNormal(this);
            crnSubPracticeNdx = 0;
            // Highlights the first button only when buttons were created.
            if (subPracticeBtn.Count > 1)
            {
                subPracticeBtn[0].ShowAlwaysClicked();
            }
            // Answers stay disabled until the first sub-practice sound has finished playing.
            DisableAnswers();
            initialFontSizeForAnswer = answerA.Font.Size;
        }
        /// <summary>
        /// The description height is fixed at 300. The width ends before the photo frame when there
        /// is a picture, and otherwise half a script-button width before the script button.
        /// </summary>
        protected override void DefinePracticeDscrpArea()
        {
            base.DefinePracticeDscrpArea();
            practiceDscrpArea.left = practiceDescriptionPattern.Left;
            practiceDscrpArea.top = practiceDescriptionPattern.Top;
            practiceDscrpArea.height = 300;
            if (hasPicture == true)
            {
                practiceDscrpArea.width = photoBackImg.Left - practiceDescriptionPattern.Left - distanceOfTextFromRightBorder;
            }
            else
            {
                practiceDscrpArea.width = scriptBtn.Left - scriptBtn.Width / 2 - practiceDscrpArea.left;
            }
        }
        /// <summary>
        /// Reads the file name on the line after the "_picfile_beg}}" marker. "NONE", in any case
        /// and ignoring spaces, means no picture. A missing section shows a message and also
        /// returns false. Otherwise the image is loaded from avDataPath.
        /// </summary>
        private bool LoadPracticePicture()
        {
            string fileName;
            if (SweetLibrary.SeekSection(languageFile, seekSubPartStr + "_" + langPartName + "_picfile_beg}}"))
            {
                fileName = SweetLibrary.GetStringFromFile(languageFile);
            }
            else
            {
                MessageBox.Show(this.Name + " " + seekSubPartStr + "_" + langPartName + "_picfile_beg}} not found!");
                return false;
            }
            if (fileName.ToUpper().Trim() == "NONE")
            {
                pictureBox1.Visible = false;
                return false;
            }
            pictureBox1.BackgroundImage = Image.FromFile(SweetLibrary.avDataPath + fileName.Trim());
            return true;
        }
        /// <summary>
        /// Reads lines in pairs, first text A and then text B, until the end marker (compared
        /// case-insensitively) or the end of the stream. Answer is left at 0 until
        /// LoadPracticeAnswer sets it. currentLine records which part was being read, for the
        /// exception message.
        /// </summary>
        private void LoadPractice()
        {
            string currentLine = langPartName + "_beg}}";
            try
            {
                if (SweetLibrary.SeekSection(languageFile, seekSubPartStr + "_" + langPartName + "_beg}}"))
                {
                    while (languageFile.Position != languageFile.Length)
                    {
                        string practiceLine = SweetLibrary.GetStringFromFile(languageFile);
                        if (practiceLine.ToUpper() == (seekSubPartStr + "_" + langPartName + "_end}}").ToUpper())
                        {
                            break;
                        }
                        // A value type, since it is filled field by field without new, so the list
                        // stores a copy.
                        SweetLibrary.TwoAnswerPractice item;
                        item.AnswerA = practiceLine.Trim();
                        currentLine = langPartName + "_beg}} option (answer) B";
                        practiceLine = SweetLibrary.GetStringFromFile(languageFile);
                        item.AnswerB = practiceLine.Trim();
                        item.Answer = 0;
                        subPractices.Add(item);
                        currentLine = langPartName + "_beg}} option (answer) A";
                        // With a fixed description, only the first pair is read.
                        if (hasFixedDescriptionForSubPractice == true)
                        {
                            break;
                        }
                    }
                }
                else
                {
                    MessageBox.Show(this.Name + seekSubPartStr + "_" + langPartName + "_beg}} not found");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Exception " + ex.Message + " at " + currentLine);
            }
        }
        /// <summary>
        /// Each line is a number converted to a byte; a non-numeric line throws and is reported by
        /// the catch. Normally line n sets the choice of entry n, so more answer lines than pairs
        /// throws when indexing and is reported too. Each line also adds a NotAnsweredYet status,
        /// which keeps the status list aligned with subPractices.
        /// </summary>
        private void LoadPracticeAnswer()
        {
            string currentLine = langPartName + "_answer_beg}}";
            try
            {
                if (SweetLibrary.SeekSection(languageFile, seekSubPartStr + "_" + langPartName + "_answer_beg}}"))
                {
                    int ndx = 0;
                    while (languageFile.Position != languageFile.Length)
                    {
                        string practiceLine = SweetLibrary.GetStringFromFile(languageFile);
                        if (practiceLine.ToUpper() == (seekSubPartStr + "_" + langPartName + "_answer_end}}").ToUpper())
                        {
                            // Only a warning: all answers have already been loaded.
                            if (ndx > 9)
                            {
                                MessageBox.Show(this.Name + seekSubPartStr + "_" + langPartName + "_answer_beg}} more than 9 practices");
                            }
                            break;
                        }
                        SweetLibrary.TwoAnswerPractice item;
                        if (hasFixedDescriptionForSubPractice == true  && ndx > 0)
                        {
                            item.AnswerA = subPractices[0].AnswerA;
                            item.AnswerB = subPractices[0].AnswerB;
                            item.Answer = Convert.ToByte(practiceLine.Trim());
                            subPractices.Add(item);
                        }
                        else
                        {
                            // Indexing returns a copy of the struct, so it is changed locally and
                            // written back.
                            item = subPractices[ndx];
                            item.Answer = Convert.ToByte(practiceLine.Trim());
                            subPractices[ndx] = item;
                        }
                        answerStatus.Add(new AnswerStatusInfo(AnswerStatus.NotAnsweredYet));
                        ndx++;
                    }
                }
                else
                {
                    MessageBox.Show(this.Name + seekSubPartStr + "_" + langPartName + "_answer_beg}} not found");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Exception " + ex.Message + " at " + currentLine);
            }
        }
        /// <summary>
        /// Clicking the button that is already selected (AlwaysClicked) changes nothing. Switching
        /// stops the timer and the player, so a late tick cannot enable answers for the new
        /// sub-practice. The answers are disabled again only when the sub-practices use different
        /// sounds. Notes are shown in either case.
        /// </summary>
        protected void SubPracticeBtnClickHandler(object sender, EventArgs e)
        {
            HideUnitList();
            if (((MyButton)sender).AlwaysClicked == false)
            {
                subPracticeTimer.Enabled = false;
                mediaPlayer.Ctlcontrols.stop();
                crnSubPracticeNdx = ((MyButton)sender).Index;
                ShowSubPracticeButtons(crnSubPracticeNdx);
                ShowSubPractice();
                if (isSameSoundForAllSubractices() == false)
                {
                    DisableAnswers();
                }
            }
            practiceDscrp.ShowNotes();
            BringToFrontNotes();
        }
        /// <summary>
        /// Fits both answers into placeWidth. Starting at the initial size, both fonts shrink by
        /// one point while either text is too wide, stopping once the text fits or the size drops
        /// to 8.25 or below. From 12 the smallest size reached is 8: at 9 the text is too wide, the
        /// size becomes 8, and 8 &gt; 8.25 ends the loop.
        /// </summary>
        private void ShowSubPractice()
        {
            float fontsizeA;
            int placeWidth = 400;
            if (hasPicture == true)
            {
                placeWidth = photoBackImg.Left - answerPanel.Left - Convert.ToInt32(65d);
            }
            else
            {
                placeWidth = scriptBtn.Left - answerPanel.Left - distanceOfTextFromRightBorder;
            }
            fontsizeA = initialFontSizeForAnswer;
            // Both fonts are rebuilt from answerA's name and style, so the two answers always
            // share one size.
            answerB.Font = new Font(answerA.Font.Name, fontsizeA, answerA.Font.Style, answerA.Font.Unit);
            answerA.Font = new Font(answerA.Font.Name, fontsizeA, answerA.Font.Style, answerA.Font.Unit);
            do
            {
                Size sze = System.Windows.Forms.TextRenderer.MeasureText(subPractices[crnSubPracticeNdx].AnswerA, answerA.Font);
                if (sze.Width > placeWidth ||
                   System.Windows.Forms.TextRenderer.MeasureText(subPractices[crnSubPracticeNdx].AnswerB, answerA.Font).Width > placeWidth)
                {
                    fontsizeA--;
                    answerB.Font = new Font(answerA.Font.Name, fontsizeA, answerA.Font.Style, answerA.Font.Unit);
                    answerA.Font = new Font(answerA.Font.Name, fontsizeA, answerA.Font.Style, answerA.Font.Unit);
                }
                else
                {
                    break;
                }
            } while (fontsizeA > 8.25f);
            // The extra 20 pixels leave room for the radio glyph.
            answerA.Width = System.Windows.Forms.TextRenderer.MeasureText(subPractices[crnSubPracticeNdx].AnswerA, answerA.Font).Width + 20;
            answerB.Width = System.Windows.Forms.TextRenderer.MeasureText(subPractices[crnSubPracticeNdx].AnswerB, answerB.Font).Width + 20;

            // The panel grows to the widest answer plus the margin, and is never narrower than its
            // saved width. For example, saved 319 and answer widths 300 and 250 give 350 > 319, so
            // the panel becomes 350.
            if (answerA.Width + distanceOfTextFromRightBorder > answerPanelSavedWidth ||
                answerB.Width + distanceOfTextFromRightBorder > answerPanelSavedWidth)
            {
                if (answerA.Width >= answerB.Width)
                {
                    answerPanel.Width = answerA.Width + distanceOfTextFromRightBorder;
                }
                else
                {
                    answerPanel.Width = answerB.Width + distanceOfTextFromRightBorder;
                }
            }
            else
            {
                answerPanel.Width = answerPanelSavedWidth;
            }
            answerA.Text = subPractices[crnSubPracticeNdx].AnswerA;
            answerB.Text = subPractices[crnSubPracticeNdx].AnswerB;
        }
        /// <summary>
        /// Focus moves to dummybutton before the radio buttons are disabled. Clearing Checked makes
        /// the next sub-practice start with nothing selected.
        /// </summary>
        private void DisableAnswers()
        {
            dummybutton.Focus();
            answerA.Enabled = false;
            answerB.Enabled = false;
            answerA.Checked = false;
            answerB.Checked = false;
        }
        private void ShowSubPracticeButtons(byte selectedIndex)
        {
            if (subPracticeBtn.Count == 0)
            {
                return;
            }
            // Highlights the button at crnSubPracticeNdx rather than selectedIndex; both callers
            // pass crnSubPracticeNdx, so they match.
            subPracticeBtn[crnSubPracticeNdx].ShowAlwaysClicked();
            for (byte x = 0; x < subPracticeBtn.Count; x++)
            {
                if (x != selectedIndex)
                {
                    subPracticeBtn[x].ShowNormal();
                }
            }
        }
        /// <summary>
        /// Runs its setup once, guarded by firstActivate, and skips it while the application is
        /// exiting. It shows the first sub-practice and arranges the toolbox before
        /// isReadyForUserAction allows input.
        /// </summary>
        private void ListeningTwoAnswer_Shown(object sender, EventArgs e)
        {
            if (SweetLibrary.exitApplication == true)
            {
                return;
            }	
            if (firstActivate == false)
            {
                return;
            }
            firstActivate = false;
            practiceDscrp.Arrange();
            ShowSubPractice();
            AddToRightToolbox(this.footnoteBtn);
            AddToRightToolbox(this.answerKeyBtn);
            AddToRightToolbox(this.scriptBtn);
            ArrangeRightToolbox();
            isReadyForUserAction = true;
            SweetLibrary.BigSmallAnimation(speakerBtn, subPracticeSpeakerBtn, null, null, null);
        }
        /// <summary>
        /// Plays the sound for the current sub-practice, so mpFileNames needs an entry at
        /// crnSubPracticeNdx. The timer then polls until playback ends.
        /// </summary>
        private void subPracticeSpeakerBtn_Click(object sender, EventArgs e)
        {
            HideUnitList();
            practiceDscrp.StopPressed = true;
            subPracticeTimer.Enabled = true;
            mediaPlayer.URL = SweetLibrary.avDataPath + mpFileNames[crnSubPracticeNdx];
            mediaPlayer.Ctlcontrols.currentPosition = 0;
            mediaPlayer.Ctlcontrols.play();
        }
        private void subPracticeTimer_Tick(object sender, EventArgs e)
        {
            // Disabled first and re-enabled only while playback continues, so polling ends with
            // the answers enabled once the player reports Stopped.
            subPracticeTimer.Enabled = false;
            if (mediaPlayer.playState == WMPPlayState.wmppsStopped)
            {
                answerA.Enabled = true;
                answerB.Enabled = true;
            }
            else
            {
                subPracticeTimer.Enabled = true;
            }
        }
        /// <summary>
        /// A wrong answer records IncorrectAnswer but stays on the same sub-practice, so the
        /// learner can try again. A later correct click calls SetAnswerStatus with CorrectAnswer
        /// for the same index.
        /// </summary>
        private void answerA_Click(object sender, EventArgs e)
        {
            if (subPractices[crnSubPracticeNdx].Answer == 0)
            {
                DoCorrectOperation();
            }
            else
            {
                SweetLibrary.SaySorry(mediaPlayer);
                SetAnswerStatus(crnSubPracticeNdx, AnswerStatus.IncorrectAnswer);
            }
        }
        private void answerB_Click(object sender, EventArgs e)
        {
            if (subPractices[crnSubPracticeNdx].Answer == 1)
            {
                DoCorrectOperation();
            }
            else
            {
                SweetLibrary.SaySorry(mediaPlayer);
                SetAnswerStatus(crnSubPracticeNdx, AnswerStatus.IncorrectAnswer);
            }
        }
        /// <summary>
        /// Waits in a DoEvents loop until the confirmation sound stops, then advances the index. On
        /// the last sub-practice the index stays put, so that sub-practice is shown again. The
        /// answers are disabled again only when the sounds differ.
        /// </summary>
        private void DoCorrectOperation()
        {
            if (isInDoCorrectOperation == true)
            {
                return;
            }
            isInDoCorrectOperation = true;
            SetAnswerStatus(crnSubPracticeNdx, AnswerStatus.CorrectAnswer);
            SweetLibrary.SayCorrect(mediaPlayer);
            while (mediaPlayer.playState != WMPPlayState.wmppsStopped)
            {
                Application.DoEvents();
            }
            if (crnSubPracticeNdx + 1 < subPracticeBtn.Count)
            {
                crnSubPracticeNdx++;
            }
            ShowSubPracticeButtons(crnSubPracticeNdx);
            ShowSubPractice();
            if (isSameSoundForAllSubractices() == false)
            {
                DisableAnswers();
            }
            isInDoCorrectOperation = false;
        }
        /// <summary>
        /// Passes this form's status list to the lesson assessment, keyed by the current part and
        /// sub-part numbers.
        /// </summary>
        protected override void GatherAnswersStatus()
        {
            base.GatherAnswersStatus();
            LessonAssesment.lessonAsses.GatherAnswersStatus(SweetLibrary.partNo, SweetLibrary.subPartNo, answerStatus);
        }
        /// <summary>
        /// Clamps each dimension separately to a quarter of the form, so with Stretch the aspect
        /// ratio can change. For example, a 1018x706 form and a 400x150 image give width 254 and
        /// height 150, since 706 / 4 = 176.
        /// </summary>
        private void SetPictureSize()
        {
            pictureBox1.BackgroundImageLayout = ImageLayout.Stretch;

            if (pictureBox1.BackgroundImage.Height > (this.Height / 4))
            {
                pictureBox1.Height = (this.Height / 4);
            }
            else
            {
                pictureBox1.Height = pictureBox1.BackgroundImage.Height;
            }

            if (pictureBox1.BackgroundImage.Width > (this.Width / 4))
            {
                pictureBox1.Width = (this.Width / 4);
            }
            else
            {
                pictureBox1.Width = pictureBox1.BackgroundImage.Width;
            }
        }
        /// <summary>
        /// True when every file name equals the first, which includes the case of a single file.
        /// </summary>
        private bool isSameSoundForAllSubractices()
        {
            string mpFileName = mpFileNames[0];
            for (int x = 1; x < mpFileNames.Count; x++)
            {
                if (mpFileNames[x].CompareTo(mpFileName) != 0)
                {
                    return false;
                }
            }
            return true;
        }
    }
}
