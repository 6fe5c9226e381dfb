/*
 * Builds a reading exercise form in which each question has its own row of check boxes, read from
 * the shared language file. LoadMPFile reads an optional audio file name, and LoadPractice relies
 * on that name already being set when it decides whether new check boxes start disabled.
 * LoadPractice reads the questions with their boxes, then a separate answer section that fills in
 * each question's answer and answer status in order. When audio exists, the speaker button starts
 * playback, and the timer polls the player and unlocks all boxes once it has stopped. Every read
 * continues from the language file's current position, so each section is first located with
 * SeekSection.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SweetLibrary;
using SweetClasses;
using System.ComponentModel;

namespace Fennoro
{
    public class ReadingPracticeMultiple : ReadingPractice
    {
        /// <summary>
        /// Audio file name relative to the AV data path; empty means no audio, which hides the
        /// speaker button and leaves the check boxes enabled.
        /// </summary>
        string mpFileName;
        /// <summary>
        /// Question count from the practice section; together with maxCheckBox it fixes the layout
        /// of checkBoxes as maxCheckBox consecutive entries per question.
        /// </summary>
        Byte maxQuestion;

        private IContainer components = null;
        private MyButton speakerBtn;
        private Timer subPracticeTimer;

        public ReadingPracticeMultiple()
            : base()
        {
            this.AutoScaleMode = AutoScaleMode.None;
            InitializeComponent();
            readingPracticeType = ReadingPracticeType.DifferentAnswersForAllQuestions;
        }

        protected override void LoadMPFile()
        {
            string s;
            if (SweetLibrary.SeekSection(languageFile, seekSubPartStr + "_reading_practice2_mpfile_beg}}"))
            {
                s = SweetLibrary.GetStringFromFile(languageFile);
                // The section counts as having no audio when its first line is already the end
                // marker, the word NONE in any case, or blank.
                if (s == seekSubPartStr + "_reading_practice2_mpfile_end}}" || s.ToUpper() == "NONE" || s.Trim() == "")
                {
                    mpFileName = "";
                    speakerBtn.Visible = false;
                }
                else
                {
                    mpFileName = s;
                }
            }
            else
            {
                MessageBox.Show(this.Name + seekSubPartStr + "_reading_practice2_mpfile_beg}} not found");
            }
            ((ProgressBar)SweetLibrary.loadingProgress.Controls["loadingProgressBar"]).PerformStep();
            ((ProgressBar)SweetLibrary.loadingProgress.Controls["loadingProgressBar"]).Refresh();
        }

        protected override void LoadPractice()
        {
            String s;
            ReadingQuestion readingQuestion;
            MyCheckBox newCheckBox;
            // seekWord is updated before each stage so the catch block can report roughly which
            // part of the file was being parsed when an exception occurred.
            String seekWord = "_reading_practice2_beg}}";
            try
            {
                if (SweetLibrary.SeekSection(languageFile, seekSubPartStr + "_reading_practice2_beg}}"))
                {
                    seekWord = "_reading_practice2_beg}} number of questions";
                    s = SweetLibrary.GetStringFromFile(languageFile);
                    // Convert.ToByte throws for text that is not a whole number from 0 to 255, and
                    // the catch at the end reports it.
                    maxQuestion = Convert.ToByte(s);

                    seekWord = "_reading_practice2_beg}} number of check boxes";
                    s = SweetLibrary.GetStringFromFile(languageFile);
                    maxCheckBox = Convert.ToByte(s);

                    seekWord = "_reading_practice_beg}} check box description";

                    // Each question is one text line followed by maxCheckBox option lines; reading
                    // stops early at an end marker or at end of file, keeping the questions and
                    // boxes already read.
                    for (Byte i = 0; i < maxQuestion; i++)
                    {
                        seekWord = "_reading_practice_beg}} question text ";
                        s = SweetLibrary.GetStringFromFile(languageFile);
                        if (s.ToUpper() == (seekSubPartStr + "_reading_practice_end}}").ToUpper())
                        {
                            return;
                        }
                        // ReadingQuestion is a value type, so its fields can be set directly and a
                        // copy is added to the list.
                        readingQuestion.Question = "  " + s.Trim();
                        readingQuestion.Answer = "";
                        questions.Add(readingQuestion);
                        if (languageFile.Position >= languageFile.Length)
                        {
                            return;
                        }
                        for (Byte j = 0; j < maxCheckBox; j++)
                        {
                            if (languageFile.Position >= languageFile.Length)
                            {
                                return;
                            }
                            s = SweetLibrary.GetStringFromFile(languageFile);
                            if (s.ToUpper() == (seekSubPartStr + "_reading_practice2_end}}").ToUpper())
                            {
                                return;
                            }
                            newCheckBox = new MyCheckBox();
                            newCheckBox.Text = s.Trim();
                            newCheckBox.Font = question.Font;
                            // Flat index across all questions, for example with 4 boxes per
                            // question the third box of the second question gets 1 * 4 + 2 = 6.
                            newCheckBox.Index = i * maxCheckBox + j;
                            newCheckBox.TabStop = false;
                            newCheckBox.CheckAlign = ContentAlignment.TopLeft;
                            newCheckBox.ForeColor = question.ForeColor;
                            newCheckBox.BackColor = question.BackColor;
                            newCheckBox.Visible = false;
                            newCheckBox.Click += new EventHandler(this.CheckBoxClickHandler);
                            // With audio present the boxes start locked so the learner has to
                            // listen first; subPracticeTimer_Tick unlocks them after playback.
                            if (mpFileName != "")
                            {
                                newCheckBox.Enabled = false;
                            }
                            // Box height follows the question font, for example a 20 pixel font
                            // with a factor of 1.5 gives 30.
                            newCheckBox.Height = Convert.ToInt32(question.Font.Height * checkboxHeightFactor);
                            newCheckBox.TextAlign = ContentAlignment.TopLeft;
                            checkBoxes.Add(newCheckBox);
                            this.Controls.Add(newCheckBox);
                        }
                    }
                    // The wrong mark is scaled by the same factor as the boxes, once per call.
                    wrongMark.Height = Convert.ToInt32(wrongMark.Height * checkboxHeightFactor);
                    wrongMark.Width = Convert.ToInt32(wrongMark.Width * checkboxHeightFactor);
                }
                else
                {
                    MessageBox.Show(this.Name + " " + seekSubPartStr + "_reading_practice2_beg}} not found");
                }

                seekWord = "_reading_practice2_answer_beg}}";
                if (SweetLibrary.SeekSection(languageFile, seekSubPartStr + "_reading_practice2_answer_beg}}"))
                {
                    seekWord = "_reading_practice2_beg}} Answer ";
                    Byte qnNumber = 0;
                    // Answer lines are matched to questions only by order: the nth line after the
                    // marker belongs to question n, and one answer status is appended per line.
                    while (languageFile.Position != languageFile.Length)
                    {
                        s = SweetLibrary.GetStringFromFile(languageFile);
                        if (s.ToUpper() == (seekSubPartStr + "_reading_practice2_answer_end}}").ToUpper())
                        {
                            break;
                        }
                        // A line starting with {4} marks a note with no answer to check and is
                        // recorded as StaticNoteWithoutAnswer; any other line is the expected
                        // answer and starts as NotAttempted.
                        if (s.Length >= 3 && s.Substring(0, 3) == "{4}")
                        {
                            if (s.Length > 3)
                            {
                                // List items are copies of a value type, so each one is read,
                                // changed and stored back for the change to stick.
                                readingQuestion = (ReadingQuestion)questions[qnNumber];
                                readingQuestion.Answer = "";
                                questions[qnNumber] = readingQuestion;
                            }
                            else
                            {
                                readingQuestion = (ReadingQuestion)questions[qnNumber];
                                readingQuestion.Answer = s.Substring(3).Trim();
                                questions[qnNumber] = readingQuestion;
                            }
                            answerStatus.Add(new AnswerStatusInfo(AnswerStatus.StaticNoteWithoutAnswer));
                        }
                        else
                        {
                            readingQuestion = (ReadingQuestion)questions[qnNumber];
                            readingQuestion.Answer = s.Trim();
                            questions[qnNumber] = readingQuestion;
                            answerStatus.Add(new AnswerStatusInfo(AnswerStatus.NotAttempted));
                        }
                        qnNumber++;
                    }
                }
                else
                {
                    MessageBox.Show(this.Name + " " + seekSubPartStr + "_reading_practice2_answer_beg}} not found");
                }
            }
            catch (Exception e)
            {
                MessageBox.Show("Exception " + e.Message + " at " + seekWord);
            }
        }

        private void speakerBtn_Click(object sender, EventArgs e)
        {
            if (mpFileName != "")
            {
                mediaPlayer.URL = SweetLibrary.avDataPath + mpFileName;
                mediaPlayer.Ctlcontrols.play();
                // Only the first box is checked because all boxes are created with the same
                // Enabled state; the timer starts only while they are still locked.
                if (!checkBoxes[0].Enabled)
                {
                    subPracticeTimer.Enabled = true;
                }
            }
        }

        private void subPracticeTimer_Tick(object sender, EventArgs e)
        {
            // Stopped at once so no further tick runs while this one checks the player; it is
            // switched back on below to poll again, at the timer's default 100 ms interval, until
            // playback has stopped.
            subPracticeTimer.Enabled = false;
            if (mediaPlayer.playState == WMPLib.WMPPlayState.wmppsStopped)
            {
                for (Byte i = 0; i < maxQuestion; i++)
                {
                    for (Byte j = 0; j < maxCheckBox; j++)
                    {
                        // The bound check covers a practice whose loading stopped early and
                        // created fewer boxes than maxQuestion times maxCheckBox.
                        if (i * maxCheckBox + j < checkBoxes.Count)
                        {
                            checkBoxes[i * maxCheckBox + j].Enabled = true;
                        }
                    }
                }
                subPracticeTimer.Enabled = false;
            }
            else
            {
                subPracticeTimer.Enabled = true;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The components container owns subPracticeTimer, so disposing it here also disposes
            // the timer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReadingPracticeMultiple));
            this.speakerBtn = new MyButton();
            this.subPracticeTimer = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.mediaPlayer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.playerToolbox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UnitLbl)).BeginInit();
            this.SuspendLayout();
            // 
            // UnitLbl
            // 
            this.UnitLbl.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("UnitLbl.BackgroundImage")));
            // 
            // speakerBtn
            // 
            this.speakerBtn.AlwaysClicked = false;
            this.speakerBtn.BackgroundImage = global::SharedResources.Properties.Resources.ListenSpeakerbtnnorm;
            this.speakerBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.speakerBtn.ClickImageFileName = "ListenSpeakerBtnClick.jpg";
            this.speakerBtn.Has3StateImages = true;
            this.speakerBtn.Index = ((byte)(0));
            this.speakerBtn.IsImageFromAVPath = false;
            this.speakerBtn.Location = new System.Drawing.Point(88, 95);
            this.speakerBtn.Margin = new System.Windows.Forms.Padding(0);
            this.speakerBtn.Name = "speakerBtn";
            this.speakerBtn.NormalImageFileName = "ListenSpeakerBtnNorm.jpg";
            this.speakerBtn.OverImageFileName = "ListenSpeakerBtnOver.jpg";
            this.speakerBtn.RightTooltipAlign = true;
            this.speakerBtn.Size = new System.Drawing.Size(50, 50);
            this.speakerBtn.TabIndex = 97;
            this.speakerBtn.Click += new System.EventHandler(this.speakerBtn_Click);
            // 
            // subPracticeTimer
            // 
            this.subPracticeTimer.Tick += new System.EventHandler(this.subPracticeTimer_Tick);
            // 
            // ReadingPracticeMultiple
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1018, 706);
            this.Controls.Add(this.speakerBtn);
            this.Name = "ReadingPracticeMultiple";
            this.Text = "ReadingPracticeMultiple";
            this.Controls.SetChildIndex(this.addNoteBtn, 0);
            this.Controls.SetChildIndex(this.practiceDescriptionPattern, 0);
            this.Controls.SetChildIndex(this.question, 0);
            this.Controls.SetChildIndex(this.playerToolbox, 0);
            this.Controls.SetChildIndex(this.minimizeBtn, 0);
            this.Controls.SetChildIndex(this.normalBtn, 0);
            this.Controls.SetChildIndex(this.maximizeBtn, 0);
            this.Controls.SetChildIndex(this.closeBtn, 0);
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
            this.Controls.SetChildIndex(this.subPrcaticeBtnPattern, 0);
            this.Controls.SetChildIndex(this.speakerBtn, 0);
            ((System.ComponentModel.ISupportInitialize)(this.mediaPlayer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.playerToolbox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UnitLbl)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
