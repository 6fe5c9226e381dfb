/*
 * Runs a listening exercise of up to four picture pairs, each with its own recording and one right
 * picture. LoadData fills the pairs from two sections of languageFile. Picture file names make
 * pictures, speakers and back images visible, and answer lines fill subPractices and answerStatus
 * side by side, one entry per pair. A speaker click stores the pair in selectedPairIndex, plays
 * its recording on the shared mediaPlayer and starts subPracticeTimer, whose ticks poll the player
 * and enable that pair's pictures once playback has stopped. A picture click compares its side
 * with the pair's answer and records the result, and GatherAnswersStatus later hands that status
 * list to the lesson assessment.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SweetLibrary;
using static Fennoro.SweetLibrary;

namespace Fennoro
{
    /// <summary>
    /// Screen of up to four picture pairs. Pair p owns pictures 2p and 2p+1, speaker button p, back
    /// image p and check mark p. A pair's pictures stay disabled until its recording has finished
    /// playing.
    /// </summary>
    public class ListeningPairImage : ListeningBase
    {
        /// <summary>
        /// One entry per pair, in file order, kept parallel to answerStatus. Answer is 0 when the
        /// even picture of the pair is right and 1 when the odd one is.
        /// </summary>
        List<TwoAnswerPractice> subPractices = new List<TwoAnswerPractice>();
        /// <summary>
        /// Designer layout: back images 0 and 2 form the left column and 1 and 3 the right, top row
        /// first. Pictures 2p and 2p+1 and speaker p sit inside back image p, so pictures 0, 1, 4
        /// and 5 are on the left and 2, 3, 6 and 7 on the right.
        /// </summary>
        private PictureBox practiceBackImg0;
        private PictureBox practiceImage0;
        private PictureBox practiceImage1;
        private PictureBox checkMark0;
        private PictureBox practiceBackImg2;
        private PictureBox practiceBackImg1;
        private PictureBox practiceBackImg3;
        private PictureBox practiceImage4;
        private PictureBox practiceImage5;
        private PictureBox practiceImage2;
        private PictureBox practiceImage3;
        private PictureBox practiceImage6;
        private PictureBox practiceImage7;
        protected MyButton subPracticeSpeakerBtn0;
        protected MyButton subPracticeSpeakerBtn1;
        protected MyButton subPracticeSpeakerBtn2;
        protected MyButton subPracticeSpeakerBtn3;
        private PictureBox checkMark1;
        private PictureBox checkMark2;
        private PictureBox checkMark3;
        /// <summary>
        /// Polls playback of a pair recording. No Interval is set in the designer, so it ticks at
        /// the Windows Forms default of 100 ms, on the UI thread.
        /// </summary>
        private Timer subPracticeTimer;

        /// <summary>
        /// Placeholder pair index. The timer that reads selectedPairIndex is only enabled by a
        /// speaker click, which replaces this value first.
        /// </summary>
        private const int notSelected = -1;
        /// <summary>
        /// Pair whose recording was started last; the timer unlocks only this pair's pictures.
        /// </summary>
        int selectedPairIndex = notSelected;
                   
        /// <summary>
        /// Container created in InitializeComponent that owns subPracticeTimer, so disposing it in
        /// Dispose also disposes the timer.
        /// </summary>
        private IContainer components;
        
        public ListeningPairImage()
        {
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;

            InitializeComponent();
            // The answer key button and both answer key pictures start hidden on this screen; the
            // Shown handler still adds answerKeyBtn to the right toolbox.
            answerKeyBtn.Visible = false;
            pictureBoxAnswerKeyBtn.Visible = false;
            pictureBoxSecondaryAnswerKeyBtn.Visible = false;
            DontShowFocusBorder();
        }

        protected override void LoadData()
        {
            // Pictures are read before base.LoadData and answers after it, and the progress bar
            // advances one step after each of the first two stages.
            LoadPracticePicture();
            ((ProgressBar)SweetLibrary.loadingProgress.Controls["loadingProgressBar"]).PerformStep();
            ((ProgressBar)SweetLibrary.loadingProgress.Controls["loadingProgressBar"]).Refresh();
            base.LoadData();
            ((ProgressBar)SweetLibrary.loadingProgress.Controls["loadingProgressBar"]).PerformStep();
            ((ProgressBar)SweetLibrary.loadingProgress.Controls["loadingProgressBar"]).Refresh();
            LoadPracticeAnswer();
            // Runs last, after the loaded pictures, speakers and back images have been made
            // visible.
            resizeForm.SaveNormal(this);
        }

        protected override void DefinePracticeDscrpArea()
        {
            base.DefinePracticeDscrpArea();
            practiceDscrpArea.left = practiceDescriptionPattern.Left;
            practiceDscrpArea.top = practiceDescriptionPattern.Top;
            // For example, a description left of 100 and a script button at left 900 with width 50
            // give a width of 900 - 25 - 100 = 775, so the area ends half a button before the
            // script button.
            practiceDscrpArea.width = scriptBtn.Left - scriptBtn.Width / 2 - practiceDscrpArea.left;
            // Height is fixed at 130 and is not derived from any control.
            practiceDscrpArea.height = 130;
        }

        private void ListeningPairImage_Shown(object sender, System.EventArgs e)
        {
            // Nothing is laid out or animated when the application is already exiting.
            if (SweetLibrary.exitApplication) return;
            // Layout and the column shift must run only once; a second pass would move the right
            // column again.
            if (!firstActivate) return;
            firstActivate = false;
            practiceDscrp.Arrange();
            // The toolbox is arranged before the overlap test below, so that test reads the script
            // button's final Left and Width.
            AddToRightToolbox(footnoteBtn);
            AddToRightToolbox(answerKeyBtn);
            AddToRightToolbox(scriptBtn);
            ArrangeRightToolbox();
            // The right column (back images 1 and 3, pictures 2, 3, 6 and 7, speakers 1 and 3)
            // moves left by one script button width when it would run under the script button.
            // Check marks are placed at answer time and need no shift.
            if (practiceBackImg1.Left + practiceBackImg1.Width > scriptBtn.Left)
            {
                // With the designer's back image 1 at left 615 and width 334, its right edge is
                // 949; a script button at left 930 and width 50 moves it to 565.
                practiceBackImg1.Left -= scriptBtn.Width;
                // Back image 3 is aligned to back image 1 rather than shifted on its own; both
                // start at 615 in the designer, so the result is the same.
                practiceBackImg3.Left = practiceBackImg1.Left;
                practiceImage2.Left -= scriptBtn.Width;
                practiceImage3.Left -= scriptBtn.Width;
                practiceImage6.Left -= scriptBtn.Width;
                practiceImage7.Left -= scriptBtn.Width;
                subPracticeSpeakerBtn1.Left -= scriptBtn.Width;
                subPracticeSpeakerBtn3.Left -= scriptBtn.Width;
            }
            // Clicks are accepted only after the layout has settled.
            isReadyForUserAction = true;
            SweetLibrary.BigSmallAnimation(speakerBtn,
                subPracticeSpeakerBtn0, subPracticeSpeakerBtn1, 
                subPracticeSpeakerBtn2, subPracticeSpeakerBtn3);
        }

        private void LoadPracticePicture()
        {
            // Used only to name the section in the exception message.
            string section = langPartName + "_picfile_beg}}";
            try
            {
                int i = 0;
                string lbl;
                // Lines between the begin and end markers are picture file names relative to
                // avDataPath, two per pair in pair order. The end marker is matched without regard
                // to case; if it is missing, reading stops at end of file.
                if (SweetLibrary.SeekSection(languageFile, seekSubPartStr + "_" + langPartName + "_picfile_beg}}"))
                {
                    lbl = SweetLibrary.GetStringFromFile(languageFile);
                    while (languageFile.Position != languageFile.Length)
                    {
                        if (lbl.ToUpper() == (seekSubPartStr + "_" + langPartName + "_picfile_end}}").ToUpper()) break;
                        // A ninth file line gets a null picture box, and the resulting exception
                        // ends loading through the catch below with a message. An odd count leaves
                        // the last pair with a single picture.
                        PictureImage(i).BackgroundImage = Image.FromFile(SweetLibrary.avDataPath + lbl.Trim());
                        PictureImage(i).Visible = true;
                        // Each picture starts disabled; subPracticeTimer_Tick enables the pair
                        // once its recording has stopped.
                        PictureImage(i).Enabled = false;
                        // i / 2 maps both pictures of a pair to one speaker and one back image, so
                        // pictures 4 and 5 both show speaker 2 and back image 2.
                        SubPracticeSpeakerButton(i / 2).Visible = true;
                        PracticeBackImage(i / 2).Visible = true;
                        i++;
                        lbl = SweetLibrary.GetStringFromFile(languageFile);
                    }
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show(this.Name + " " + seekSubPartStr + "_" + langPartName + "_picfile_beg}} not found!");
                    return;
                }
            }
            catch (Exception exception)
            {
                System.Windows.Forms.MessageBox.Show("Exception " + exception.Message + " at " + section);
            }
        }
               
        private void LoadPracticeAnswer()
        {
            string section = langPartName + "_answer_beg}}";
            try
            {
                string lbl;
                AnswerStatusInfo answerStatusInfo;

                // The answer lines alone decide how many entries subPractices and answerStatus
                // get, so their count must cover every shown pair; PracticePictureClicked indexes
                // subPractices by pair.
                if (SweetLibrary.SeekSection(languageFile, seekSubPartStr + "_" + langPartName + "_answer_beg}}"))
                {
                    while (languageFile.Position != languageFile.Length)
                    {
                        lbl = SweetLibrary.GetStringFromFile(languageFile);
                        if (lbl.ToUpper() == (seekSubPartStr + "_" + langPartName + "_answer_end}}").ToUpper()) break;
                        // TwoAnswerPractice is a struct, as the unassigned local shows: every
                        // field must be set before it can be added, and Add stores a copy.
                        TwoAnswerPractice twoAnswerPractice;
                        twoAnswerPractice.AnswerA = "Correct";
                        twoAnswerPractice.AnswerB = "Incorrect";
                        // Each line must be a number from 0 to 255, or Convert.ToByte throws and
                        // the catch stops reading the remaining answers. Only 0 and 1 can ever
                        // match a pick.
                        twoAnswerPractice.Answer = Convert.ToByte(lbl.Trim());
                        subPractices.Add(twoAnswerPractice);

                        // Every pair starts unanswered, so the assessment has an entry for it even
                        // if it is never tried.
                        answerStatusInfo = new AnswerStatusInfo(AnswerStatus.AnswerIsEmpty);
                        answerStatus.Add(answerStatusInfo);
                    }
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show(this.Name + seekSubPartStr + "_" + langPartName + "_answer_beg}} not found");
                }
            }
            catch (Exception exception)
            {
                System.Windows.Forms.MessageBox.Show("Exception " + exception.Message + " at " + section);
            }
        }

        /// <summary>
        /// Maps pictures 0 to 7 to their controls; any other index yields null, so the caller's
        /// next member access throws.
        /// </summary>
        PictureBox PictureImage(int index)
        {
            switch (index)
            {
                case 0: return practiceImage0;
                case 1: return practiceImage1;
                case 2: return practiceImage2;
                case 3: return practiceImage3;
                case 4: return practiceImage4;
                case 5: return practiceImage5;
                case 6: return practiceImage6;
                case 7: return practiceImage7;
            }
            return null;
        }

        /// <summary>
        /// Maps pairs 0 to 3 to their speaker buttons; other indexes yield null.
        /// </summary>
        MyButton SubPracticeSpeakerButton(int index)
        {
            switch (index)
            {
                case 0: return subPracticeSpeakerBtn0;
                case 1: return subPracticeSpeakerBtn1;
                case 2: return subPracticeSpeakerBtn2;
                case 3: return subPracticeSpeakerBtn3;
            }
            return null;
        }

        /// <summary>
        /// Maps pairs 0 to 3 to their check marks; other indexes yield null.
        /// </summary>
        PictureBox CheckMark(int index)
        {
            switch (index)
            {
                case 0: return checkMark0;
                case 1: return checkMark1;
                case 2: return checkMark2;
                case 3: return checkMark3;
            }
            return null;
        }

        /// <summary>
        /// Maps pairs 0 to 3 to their back images; other indexes yield null.
        /// </summary>
        PictureBox PracticeBackImage(int index)
        {
            switch (index)
            {
                case 0: return practiceBackImg0;
                case 1: return practiceBackImg1;
                case 2: return practiceBackImg2;
                case 3: return practiceBackImg3;
            }
            return null;
        }

        /// <summary>
        /// Clicks on check marks and back images only close the unit list; they never count as an
        /// answer.
        /// </summary>
        private void checkMark0_Click(object sender, System.EventArgs e)
        {
            HideUnitList();
        }

        private void checkMark1_Click(object sender, System.EventArgs e)
        {
            HideUnitList();
        }

        private void checkMark2_Click(object sender, System.EventArgs e)
        {
            HideUnitList();
        }

        private void checkMark3_Click(object sender, System.EventArgs e)
        {
            HideUnitList();
        }

        private void practiceBackImg0_Click(object sender, System.EventArgs e)
        {
            HideUnitList();
        }

        private void practiceBackImg2_Click(object sender, System.EventArgs e)
        {
            HideUnitList();
        }

        private void practiceBackImg1_Click(object sender, System.EventArgs e)
        {
            HideUnitList();
        }

        private void practiceBackImg3_Click(object sender, System.EventArgs e)
        {
            HideUnitList();
        }

        /// <summary>
        /// index is a pair number from 0 to 3 and also selects the recording from mpFileNames.
        /// </summary>
        private void SubPracticeSpeakerButtonClicked(byte index)
        {
            HideUnitList();
            selectedPairIndex = index;
            // The description's StopPressed flag is raised before the shared mediaPlayer is
            // switched to this pair's recording.
            practiceDscrp.StopPressed = true;
            // The timer is started before play, but as a Windows Forms timer it ticks on the UI
            // thread, so its first tick cannot run until this method has returned and playback has
            // been requested.
            subPracticeTimer.Enabled = true;
            mediaPlayer.URL = SweetLibrary.avDataPath + mpFileNames[index];
            // Rewinds so that pressing the speaker again replays the recording from the start.
            mediaPlayer.Ctlcontrols.currentPosition = 0;
            mediaPlayer.Ctlcontrols.play();
        }

        private void subPracticeSpeakerBtn0_Click(object sender, System.EventArgs e)
        {
            SubPracticeSpeakerButtonClicked(0);
        }

        private void subPracticeSpeakerBtn1_Click(object sender, System.EventArgs e)
        {
            SubPracticeSpeakerButtonClicked(1);
        }

        private void subPracticeSpeakerBtn2_Click(object sender, System.EventArgs e)
        {
            SubPracticeSpeakerButtonClicked(2);
        }

        private void subPracticeSpeakerBtn3_Click(object sender, System.EventArgs e)
        {
            SubPracticeSpeakerButtonClicked(3);
        }

        private void subPracticeTimer_Tick(object sender, System.EventArgs e)
        {
            // The timer is stopped first so each tick runs alone. It is enabled again below while
            // playback goes on, so it keeps polling until the player reports stopped.
            subPracticeTimer.Enabled = false;
            // Any state other than stopped keeps the timer polling. A disabled speaker means
            // PracticePictureClicked already locked the pair after a right pick, so its pictures
            // are not reopened.
            if (mediaPlayer.playState == WMPLib.WMPPlayState.wmppsStopped)
            {
                // Pair 2 unlocks pictures 4 and 5. Both stay enabled after a wrong pick so the
                // learner can try again.
                if (SubPracticeSpeakerButton(selectedPairIndex).Enabled)
                {
                    PictureImage(Convert.ToByte(selectedPairIndex * 2)).Enabled = true;
                    PictureImage(Convert.ToByte(selectedPairIndex * 2 + 1)).Enabled = true;
                }
                Cursor.Show();
            }
            else
            {
                subPracticeTimer.Enabled = true;
            }
        }
        
        /// <summary>
        /// index is a picture number from 0 to 7. subPractices must hold an entry for pair index /
        /// 2, or the list lookup throws, and nothing here catches it.
        /// </summary>
        private void PracticePictureClicked(byte index)
        {
            HideUnitList();
            // Picture 5 belongs to pair 2 (5 / 2) and is its second picture (5 % 2 = 1), so it is
            // right only when that pair's answer is 1.
            if (subPractices[Convert.ToByte(index / 2)].Answer == Convert.ToByte(index % 2))
            {
                SweetLibrary.SayRight(mediaPlayer);

                // A right pick locks the whole pair, speaker included, so it cannot be answered
                // again.
                SubPracticeSpeakerButton(Convert.ToByte(index / 2)).Enabled = false;
                // Disables the other picture of the pair: for pictures 4 and 5, an odd index
                // disables index - 1 and an even one index + 1.
                if (Convert.ToByte(index % 2) == 1)
                {
                    PictureImage(index - 1).Enabled = false;
                }
                else
                {
                    PictureImage(index + 1).Enabled = false;
                }
                PictureImage(index).Enabled = false;

                CheckMark(Convert.ToByte(index / 2)).Visible = true;
                CheckMark(Convert.ToByte(index / 2)).BringToFront();
                // The check mark is placed on the top-left corner of the picked picture, not kept
                // at its designer position, so it also follows the right-column shift made in the
                // Shown handler.
                CheckMark(Convert.ToByte(index / 2)).Top = PictureImage(index).Top;
                CheckMark(Convert.ToByte(index / 2)).Left = PictureImage(index).Left;
                // The pair number index / 2 is passed as the position, matching the order in which
                // LoadPracticeAnswer added one status per pair.
                SetAnswerStatus(Convert.ToByte(index / 2), AnswerStatus.AnswerIsRight);
            }
            else
            {
                SweetLibrary.SayNotRight(mediaPlayer);
                // A later right pick on the same pair overwrites this status.
                SetAnswerStatus(Convert.ToByte(index / 2), AnswerStatus.AnswerIsNotRight);
            }
        }

        private void practiceImage0_Click(object sender, System.EventArgs e)
        {
            PracticePictureClicked(0);
        }

        private void practiceImage1_Click(object sender, System.EventArgs e)
        {
            PracticePictureClicked(1);
        }

        private void practiceImage2_Click(object sender, System.EventArgs e)
        {
            PracticePictureClicked(2);
        }

        private void practiceImage3_Click(object sender, System.EventArgs e)
        {
            PracticePictureClicked(3);
        }

        private void practiceImage4_Click(object sender, System.EventArgs e)
        {
            PracticePictureClicked(4);
        }

        private void pictureBox5_Click(object sender, System.EventArgs e)
        {
            PracticePictureClicked(5);
        }

        private void practiceImage6_Click(object sender, System.EventArgs e)
        {
            PracticePictureClicked(6);
        }

        private void practiceImage7_Click(object sender, System.EventArgs e)
        {
            PracticePictureClicked(7);
        }

        protected override void DescriptionSpeakerClicked()
        {
            base.DescriptionSpeakerClicked();
            // The description recording would otherwise end and unlock the last selected pair.
            // That pair now stays locked until its own speaker is pressed again.
            subPracticeTimer.Enabled = false; // if user press description button while timer is enabled
        }

        protected override void GatherAnswersStatus() 
        {
            // The base class gathers first; then this screen's per-pair answerStatus list is
            // passed on.
            base.GatherAnswersStatus();
            // Passes one status per pair, in pair order, for the current part and subpart.
            LessonAssesment.lessonAsses.GatherAnswersStatus(SweetLibrary.partNo, SweetLibrary.subPartNo, answerStatus);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is set in InitializeComponent and holds subPracticeTimer; the null check
            // covers disposal before InitializeComponent has run.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // base.Dispose then disposes the form itself and, as Windows Forms does, its child
            // controls.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ListeningPairImage));
            this.practiceBackImg0 = new PictureBox();
            this.practiceImage0 = new PictureBox();
            this.practiceImage1 = new PictureBox();
            this.checkMark0 = new PictureBox();
            this.practiceBackImg2 = new PictureBox();
            this.practiceBackImg1 = new PictureBox();
            this.practiceBackImg3 = new PictureBox();
            this.practiceImage4 = new PictureBox();
            this.practiceImage5 = new PictureBox();
            this.practiceImage2 = new PictureBox();
            this.practiceImage3 = new PictureBox();
            this.practiceImage6 = new PictureBox();
            this.practiceImage7 = new PictureBox();
            this.subPracticeSpeakerBtn0 = new MyButton();
            this.subPracticeSpeakerBtn1 = new MyButton();
            this.subPracticeSpeakerBtn2 = new MyButton();
            this.subPracticeSpeakerBtn3 = new MyButton();
            this.checkMark1 = new PictureBox();
            this.checkMark2 = new PictureBox();
            this.checkMark3 = new PictureBox();
            this.subPracticeTimer = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.mediaPlayer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UnitLbl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.practiceBackImg0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.practiceImage0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.practiceImage1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkMark0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.practiceBackImg2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.practiceBackImg1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.practiceBackImg3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.practiceImage4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.practiceImage5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.practiceImage2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.practiceImage3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.practiceImage6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.practiceImage7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkMark1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkMark2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkMark3)).BeginInit();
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
            // practiceBackImg0
            // 
            this.practiceBackImg0.BackColor = System.Drawing.Color.White;
            this.practiceBackImg0.BackgroundImage = global::SharedResources.Properties.Resources.listen4imgback;
            this.practiceBackImg0.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.practiceBackImg0.Location = new System.Drawing.Point(192, 223);
            this.practiceBackImg0.Name = "practiceBackImg0";
            this.practiceBackImg0.Size = new System.Drawing.Size(334, 151);
            this.practiceBackImg0.TabIndex = 105;
            this.practiceBackImg0.TabStop = false;
            this.practiceBackImg0.Tag = "NonImageScaleBehavior";
            this.practiceBackImg0.Visible = false;
            this.practiceBackImg0.Click += new System.EventHandler(this.practiceBackImg0_Click);
            // 
            // practiceImage0
            // 
            this.practiceImage0.BackColor = System.Drawing.Color.White;
            this.practiceImage0.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.practiceImage0.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.practiceImage0.Cursor = System.Windows.Forms.Cursors.Hand;
            this.practiceImage0.Location = new System.Drawing.Point(239, 238);
            this.practiceImage0.Name = "practiceImage0";
            this.practiceImage0.Size = new System.Drawing.Size(131, 122);
            this.practiceImage0.TabIndex = 106;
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
            this.practiceImage1.Location = new System.Drawing.Point(381, 238);
            this.practiceImage1.Name = "practiceImage1";
            this.practiceImage1.Size = new System.Drawing.Size(131, 122);
            this.practiceImage1.TabIndex = 107;
            this.practiceImage1.TabStop = false;
            this.practiceImage1.Tag = "";
            this.practiceImage1.Visible = false;
            this.practiceImage1.Click += new System.EventHandler(this.practiceImage1_Click);
            // 
            // checkMark0
            // 
            this.checkMark0.BackColor = System.Drawing.Color.White;
            this.checkMark0.BackgroundImage = global::SharedResources.Properties.Resources.CheckMark;
            this.checkMark0.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.checkMark0.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.checkMark0.Location = new System.Drawing.Point(147, 298);
            this.checkMark0.Name = "checkMark0";
            this.checkMark0.Size = new System.Drawing.Size(26, 26);
            this.checkMark0.TabIndex = 108;
            this.checkMark0.TabStop = false;
            this.checkMark0.Tag = "";
            this.checkMark0.Visible = false;
            this.checkMark0.Click += new System.EventHandler(this.checkMark0_Click);
            // 
            // practiceBackImg2
            // 
            this.practiceBackImg2.BackColor = System.Drawing.Color.White;
            this.practiceBackImg2.BackgroundImage = global::SharedResources.Properties.Resources.listen4imgback;
            this.practiceBackImg2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.practiceBackImg2.Location = new System.Drawing.Point(192, 386);
            this.practiceBackImg2.Name = "practiceBackImg2";
            this.practiceBackImg2.Size = new System.Drawing.Size(334, 151);
            this.practiceBackImg2.TabIndex = 109;
            this.practiceBackImg2.TabStop = false;
            this.practiceBackImg2.Tag = "NonImageScaleBehavior";
            this.practiceBackImg2.Visible = false;
            this.practiceBackImg2.Click += new System.EventHandler(this.practiceBackImg2_Click);
            // 
            // practiceBackImg1
            // 
            this.practiceBackImg1.BackColor = System.Drawing.Color.White;
            this.practiceBackImg1.BackgroundImage = global::SharedResources.Properties.Resources.listen4imgback;
            this.practiceBackImg1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.practiceBackImg1.Location = new System.Drawing.Point(615, 223);
            this.practiceBackImg1.Name = "practiceBackImg1";
            this.practiceBackImg1.Size = new System.Drawing.Size(334, 151);
            this.practiceBackImg1.TabIndex = 110;
            this.practiceBackImg1.TabStop = false;
            this.practiceBackImg1.Tag = "NonImageScaleBehavior";
            this.practiceBackImg1.Visible = false;
            this.practiceBackImg1.Click += new System.EventHandler(this.practiceBackImg1_Click);
            // 
            // practiceBackImg3
            // 
            this.practiceBackImg3.BackColor = System.Drawing.Color.White;
            this.practiceBackImg3.BackgroundImage = global::SharedResources.Properties.Resources.listen4imgback;
            this.practiceBackImg3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.practiceBackImg3.Location = new System.Drawing.Point(615, 386);
            this.practiceBackImg3.Name = "practiceBackImg3";
            this.practiceBackImg3.Size = new System.Drawing.Size(334, 151);
            this.practiceBackImg3.TabIndex = 111;
            this.practiceBackImg3.TabStop = false;
            this.practiceBackImg3.Tag = "NonImageScaleBehavior";
            this.practiceBackImg3.Visible = false;
            this.practiceBackImg3.Click += new System.EventHandler(this.practiceBackImg3_Click);
            // 
            // practiceImage4
            // 
            this.practiceImage4.BackColor = System.Drawing.Color.White;
            this.practiceImage4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.practiceImage4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.practiceImage4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.practiceImage4.Location = new System.Drawing.Point(239, 401);
            this.practiceImage4.Name = "practiceImage4";
            this.practiceImage4.Size = new System.Drawing.Size(131, 122);
            this.practiceImage4.TabIndex = 112;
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
            this.practiceImage5.Location = new System.Drawing.Point(381, 401);
            this.practiceImage5.Name = "practiceImage5";
            this.practiceImage5.Size = new System.Drawing.Size(131, 122);
            this.practiceImage5.TabIndex = 113;
            this.practiceImage5.TabStop = false;
            this.practiceImage5.Tag = "";
            this.practiceImage5.Visible = false;
            this.practiceImage5.Click += new System.EventHandler(this.pictureBox5_Click);
            // 
            // practiceImage2
            // 
            this.practiceImage2.BackColor = System.Drawing.Color.White;
            this.practiceImage2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.practiceImage2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.practiceImage2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.practiceImage2.Location = new System.Drawing.Point(662, 238);
            this.practiceImage2.Name = "practiceImage2";
            this.practiceImage2.Size = new System.Drawing.Size(131, 122);
            this.practiceImage2.TabIndex = 114;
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
            this.practiceImage3.Location = new System.Drawing.Point(804, 238);
            this.practiceImage3.Name = "practiceImage3";
            this.practiceImage3.Size = new System.Drawing.Size(131, 122);
            this.practiceImage3.TabIndex = 115;
            this.practiceImage3.TabStop = false;
            this.practiceImage3.Tag = "";
            this.practiceImage3.Visible = false;
            this.practiceImage3.Click += new System.EventHandler(this.practiceImage3_Click);
            // 
            // practiceImage6
            // 
            this.practiceImage6.BackColor = System.Drawing.Color.White;
            this.practiceImage6.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.practiceImage6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.practiceImage6.Cursor = System.Windows.Forms.Cursors.Hand;
            this.practiceImage6.Location = new System.Drawing.Point(662, 401);
            this.practiceImage6.Name = "practiceImage6";
            this.practiceImage6.Size = new System.Drawing.Size(131, 122);
            this.practiceImage6.TabIndex = 116;
            this.practiceImage6.TabStop = false;
            this.practiceImage6.Tag = "";
            this.practiceImage6.Visible = false;
            this.practiceImage6.Click += new System.EventHandler(this.practiceImage6_Click);
            // 
            // practiceImage7
            // 
            this.practiceImage7.BackColor = System.Drawing.Color.White;
            this.practiceImage7.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.practiceImage7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.practiceImage7.Cursor = System.Windows.Forms.Cursors.Hand;
            this.practiceImage7.Location = new System.Drawing.Point(804, 401);
            this.practiceImage7.Name = "practiceImage7";
            this.practiceImage7.Size = new System.Drawing.Size(131, 122);
            this.practiceImage7.TabIndex = 117;
            this.practiceImage7.TabStop = false;
            this.practiceImage7.Tag = "";
            this.practiceImage7.Visible = false;
            this.practiceImage7.Click += new System.EventHandler(this.practiceImage7_Click);
            // 
            // subPracticeSpeakerBtn0
            // 
            this.subPracticeSpeakerBtn0.AlwaysClicked = false;
            this.subPracticeSpeakerBtn0.BackgroundImage = global::SharedResources.Properties.Resources.ListenSpeakerbtnnorm;
            this.subPracticeSpeakerBtn0.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.subPracticeSpeakerBtn0.ClickImageFileName = "ListenSpeakerBtnClick.jpg";
            this.subPracticeSpeakerBtn0.Has3StateImages = true;
            this.subPracticeSpeakerBtn0.Index = ((byte)(0));
            this.subPracticeSpeakerBtn0.IsImageFromAVPath = false;
            this.subPracticeSpeakerBtn0.Location = new System.Drawing.Point(197, 224);
            this.subPracticeSpeakerBtn0.Margin = new System.Windows.Forms.Padding(0);
            this.subPracticeSpeakerBtn0.Name = "subPracticeSpeakerBtn0";
            this.subPracticeSpeakerBtn0.NormalImageFileName = "ListenSpeakerBtnNorm.jpg";
            this.subPracticeSpeakerBtn0.OverImageFileName = "ListenSpeakerBtnOver.jpg";
            this.subPracticeSpeakerBtn0.RightTooltipAlign = true;
            this.subPracticeSpeakerBtn0.Size = new System.Drawing.Size(35, 35);
            this.subPracticeSpeakerBtn0.TabIndex = 118;
            this.subPracticeSpeakerBtn0.Visible = false;
            this.subPracticeSpeakerBtn0.Click += new System.EventHandler(this.subPracticeSpeakerBtn0_Click);
            // 
            // subPracticeSpeakerBtn1
            // 
            this.subPracticeSpeakerBtn1.AlwaysClicked = false;
            this.subPracticeSpeakerBtn1.BackgroundImage = global::SharedResources.Properties.Resources.ListenSpeakerbtnnorm;
            this.subPracticeSpeakerBtn1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.subPracticeSpeakerBtn1.ClickImageFileName = "ListenSpeakerBtnClick.jpg";
            this.subPracticeSpeakerBtn1.Has3StateImages = true;
            this.subPracticeSpeakerBtn1.Index = ((byte)(0));
            this.subPracticeSpeakerBtn1.IsImageFromAVPath = false;
            this.subPracticeSpeakerBtn1.Location = new System.Drawing.Point(620, 224);
            this.subPracticeSpeakerBtn1.Margin = new System.Windows.Forms.Padding(0);
            this.subPracticeSpeakerBtn1.Name = "subPracticeSpeakerBtn1";
            this.subPracticeSpeakerBtn1.NormalImageFileName = "ListenSpeakerBtnNorm.jpg";
            this.subPracticeSpeakerBtn1.OverImageFileName = "ListenSpeakerBtnOver.jpg";
            this.subPracticeSpeakerBtn1.RightTooltipAlign = true;
            this.subPracticeSpeakerBtn1.Size = new System.Drawing.Size(35, 35);
            this.subPracticeSpeakerBtn1.TabIndex = 119;
            this.subPracticeSpeakerBtn1.Visible = false;
            this.subPracticeSpeakerBtn1.Click += new System.EventHandler(this.subPracticeSpeakerBtn1_Click);
            // 
            // subPracticeSpeakerBtn2
            // 
            this.subPracticeSpeakerBtn2.AlwaysClicked = false;
            this.subPracticeSpeakerBtn2.BackgroundImage = global::SharedResources.Properties.Resources.ListenSpeakerbtnnorm;
            this.subPracticeSpeakerBtn2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.subPracticeSpeakerBtn2.ClickImageFileName = "ListenSpeakerBtnClick.jpg";
            this.subPracticeSpeakerBtn2.Has3StateImages = true;
            this.subPracticeSpeakerBtn2.Index = ((byte)(0));
            this.subPracticeSpeakerBtn2.IsImageFromAVPath = false;
            this.subPracticeSpeakerBtn2.Location = new System.Drawing.Point(197, 387);
            this.subPracticeSpeakerBtn2.Margin = new System.Windows.Forms.Padding(0);
            this.subPracticeSpeakerBtn2.Name = "subPracticeSpeakerBtn2";
            this.subPracticeSpeakerBtn2.NormalImageFileName = "ListenSpeakerBtnNorm.jpg";
            this.subPracticeSpeakerBtn2.OverImageFileName = "ListenSpeakerBtnOver.jpg";
            this.subPracticeSpeakerBtn2.RightTooltipAlign = true;
            this.subPracticeSpeakerBtn2.Size = new System.Drawing.Size(35, 35);
            this.subPracticeSpeakerBtn2.TabIndex = 120;
            this.subPracticeSpeakerBtn2.Visible = false;
            this.subPracticeSpeakerBtn2.Click += new System.EventHandler(this.subPracticeSpeakerBtn2_Click);
            // 
            // subPracticeSpeakerBtn3
            // 
            this.subPracticeSpeakerBtn3.AlwaysClicked = false;
            this.subPracticeSpeakerBtn3.BackgroundImage = global::SharedResources.Properties.Resources.ListenSpeakerbtnnorm;
            this.subPracticeSpeakerBtn3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.subPracticeSpeakerBtn3.ClickImageFileName = "ListenSpeakerBtnClick.jpg";
            this.subPracticeSpeakerBtn3.Has3StateImages = true;
            this.subPracticeSpeakerBtn3.Index = ((byte)(0));
            this.subPracticeSpeakerBtn3.IsImageFromAVPath = false;
            this.subPracticeSpeakerBtn3.Location = new System.Drawing.Point(620, 387);
            this.subPracticeSpeakerBtn3.Margin = new System.Windows.Forms.Padding(0);
            this.subPracticeSpeakerBtn3.Name = "subPracticeSpeakerBtn3";
            this.subPracticeSpeakerBtn3.NormalImageFileName = "ListenSpeakerBtnNorm.jpg";
            this.subPracticeSpeakerBtn3.OverImageFileName = "ListenSpeakerBtnOver.jpg";
            this.subPracticeSpeakerBtn3.RightTooltipAlign = true;
            this.subPracticeSpeakerBtn3.Size = new System.Drawing.Size(35, 35);
            this.subPracticeSpeakerBtn3.TabIndex = 121;
            this.subPracticeSpeakerBtn3.Visible = false;
            this.subPracticeSpeakerBtn3.Click += new System.EventHandler(this.subPracticeSpeakerBtn3_Click);
            // 
            // checkMark1
            // 
            this.checkMark1.BackColor = System.Drawing.Color.White;
            this.checkMark1.BackgroundImage = global::SharedResources.Properties.Resources.CheckMark;
            this.checkMark1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.checkMark1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.checkMark1.Location = new System.Drawing.Point(147, 330);
            this.checkMark1.Name = "checkMark1";
            this.checkMark1.Size = new System.Drawing.Size(26, 26);
            this.checkMark1.TabIndex = 122;
            this.checkMark1.TabStop = false;
            this.checkMark1.Tag = "";
            this.checkMark1.Visible = false;
            this.checkMark1.Click += new System.EventHandler(this.checkMark1_Click);
            // 
            // checkMark2
            // 
            this.checkMark2.BackColor = System.Drawing.Color.White;
            this.checkMark2.BackgroundImage = global::SharedResources.Properties.Resources.CheckMark;
            this.checkMark2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.checkMark2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.checkMark2.Location = new System.Drawing.Point(147, 362);
            this.checkMark2.Name = "checkMark2";
            this.checkMark2.Size = new System.Drawing.Size(26, 26);
            this.checkMark2.TabIndex = 123;
            this.checkMark2.TabStop = false;
            this.checkMark2.Tag = "";
            this.checkMark2.Visible = false;
            this.checkMark2.Click += new System.EventHandler(this.checkMark2_Click);
            // 
            // checkMark3
            // 
            this.checkMark3.BackColor = System.Drawing.Color.White;
            this.checkMark3.BackgroundImage = global::SharedResources.Properties.Resources.CheckMark;
            this.checkMark3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.checkMark3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.checkMark3.Location = new System.Drawing.Point(147, 394);
            this.checkMark3.Name = "checkMark3";
            this.checkMark3.Size = new System.Drawing.Size(26, 26);
            this.checkMark3.TabIndex = 124;
            this.checkMark3.TabStop = false;
            this.checkMark3.Tag = "";
            this.checkMark3.Visible = false;
            this.checkMark3.Click += new System.EventHandler(this.checkMark3_Click);
            // 
            // subPracticeTimer
            // 
            this.subPracticeTimer.Tick += new System.EventHandler(this.subPracticeTimer_Tick);
            // 
            // ListeningPairImage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1018, 706);
            this.Controls.Add(this.checkMark3);
            this.Controls.Add(this.checkMark2);
            this.Controls.Add(this.checkMark1);
            this.Controls.Add(this.subPracticeSpeakerBtn3);
            this.Controls.Add(this.subPracticeSpeakerBtn2);
            this.Controls.Add(this.subPracticeSpeakerBtn1);
            this.Controls.Add(this.subPracticeSpeakerBtn0);
            this.Controls.Add(this.practiceImage7);
            this.Controls.Add(this.practiceImage6);
            this.Controls.Add(this.practiceImage3);
            this.Controls.Add(this.practiceImage2);
            this.Controls.Add(this.practiceImage5);
            this.Controls.Add(this.practiceImage4);
            this.Controls.Add(this.practiceBackImg3);
            this.Controls.Add(this.practiceBackImg1);
            this.Controls.Add(this.practiceBackImg2);
            this.Controls.Add(this.checkMark0);
            this.Controls.Add(this.practiceImage1);
            this.Controls.Add(this.practiceImage0);
            this.Controls.Add(this.practiceBackImg0);
            this.Name = "ListeningPairImage";
            this.Text = "ListeningPairImage";
            this.Shown += new System.EventHandler(this.ListeningPairImage_Shown);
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
            this.Controls.SetChildIndex(this.practiceDescriptionPattern, 0);
            this.Controls.SetChildIndex(this.speakerBtn, 0);
            this.Controls.SetChildIndex(this.answerKeyBtn, 0);
            this.Controls.SetChildIndex(this.practiceBackImg0, 0);
            this.Controls.SetChildIndex(this.practiceImage0, 0);
            this.Controls.SetChildIndex(this.practiceImage1, 0);
            this.Controls.SetChildIndex(this.checkMark0, 0);
            this.Controls.SetChildIndex(this.practiceBackImg2, 0);
            this.Controls.SetChildIndex(this.practiceBackImg1, 0);
            this.Controls.SetChildIndex(this.practiceBackImg3, 0);
            this.Controls.SetChildIndex(this.practiceImage4, 0);
            this.Controls.SetChildIndex(this.practiceImage5, 0);
            this.Controls.SetChildIndex(this.practiceImage2, 0);
            this.Controls.SetChildIndex(this.practiceImage3, 0);
            this.Controls.SetChildIndex(this.practiceImage6, 0);
            this.Controls.SetChildIndex(this.practiceImage7, 0);
            this.Controls.SetChildIndex(this.subPracticeSpeakerBtn0, 0);
            this.Controls.SetChildIndex(this.subPracticeSpeakerBtn1, 0);
            this.Controls.SetChildIndex(this.subPracticeSpeakerBtn2, 0);
            this.Controls.SetChildIndex(this.subPracticeSpeakerBtn3, 0);
            this.Controls.SetChildIndex(this.checkMark1, 0);
            this.Controls.SetChildIndex(this.checkMark2, 0);
            this.Controls.SetChildIndex(this.checkMark3, 0);
            ((System.ComponentModel.ISupportInitialize)(this.mediaPlayer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UnitLbl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.practiceBackImg0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.practiceImage0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.practiceImage1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkMark0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.practiceBackImg2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.practiceBackImg1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.practiceBackImg3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.practiceImage4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.practiceImage5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.practiceImage2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.practiceImage3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.practiceImage6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.practiceImage7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkMark1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkMark2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkMark3)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
