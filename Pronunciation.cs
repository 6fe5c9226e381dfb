/*
 * Shows one scrollable lesson picture whose coloured bands are highlighted in step with an audio
 * track. The picture, bands, band times and translations come from section-marked language,
 * time-position and translation files. LoadData uses the picture that Initialize creates, so
 * Initialize has to run first; it also fills in the picture and hides the playback controls when
 * no sound is found. Play, pause, forward, rewind, picture clicks and form closing all act through
 * the picture and the shared mediaPlayer. After Shown, a one-shot timer reveals the picture and
 * enables user actions, and a second timer re-applies the band highlight after each activation.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;

using SweetLines;
using SweetFileManager;
using SweetLibrary;
using static Fennoro.SweetLibrary;
using SweetLibraryManager;

namespace Fennoro {
    public class Pronunciation : LearningPart {
        /// <summary>
        /// Owns both timers, so disposing it in Dispose also disposes them.
        /// </summary>
        IContainer components;
        /// <summary>
        /// One-shot 300 ms timer: enabled in Pronunciation_Shown and disabled by its own tick.
        /// </summary>
        Timer visualEffecttimer;
        /// <summary>
        /// Highest translation index that was stored, or -1 when LoadTranslation found no end
        /// marker; copied to the picture after loading.
        /// </summary>
        int maxTranslatedNdx = -1;
        /// <summary>
        /// Null until Initialize runs, and every handler here uses it without a check except
        /// showPictureTimer_Tick.
        /// </summary>
        protected PictureWithScroll picture;
        /// <summary>
        /// Its four fields are filled in Initialize just before they are passed to the
        /// PictureWithScroll constructor.
        /// </summary>
        protected RectArea pictureArea;
        /// <summary>
        /// Part name used to build section markers; it differs from thisPartName only for
        /// "appendix2", which becomes "appendix".
        /// </summary>
        protected string langPartName;
        /// <summary>
        /// Set by LoadMPFileName in LoadData. It decides whether band times are read and whether
        /// the playback buttons stay visible.
        /// </summary>
        protected bool hasSoundFile;
        AnimationTypes animationType;
        /// <summary>
        /// When true, LoadData loads bands even without sound, then loads the translations.
        /// </summary>
        bool hasTranslation;
        /// <summary>
        /// The part name exactly as passed to Initialize; picture_PanelClicked compares it
        /// case-insensitively with "READING".
        /// </summary>
        string thisPartName;
        /// <summary>
        /// Its Interval is never set in this file, so it runs at the Windows Forms timer default.
        /// </summary>
        Timer showPictureTimer;

        /// <summary>
        /// Disposes the component container before the base form is disposed.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Each BeginInit is matched by an EndInit after setup. Each SetChildIndex call with 0
        /// moves that control to the front, so the last one, UnitLbl, ends on top of the z-order.
        /// </summary>
        private void InitializeComponent() {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Pronunciation));
            visualEffecttimer = new Timer(components);
            showPictureTimer = new System.Windows.Forms.Timer(components);
            ((System.ComponentModel.ISupportInitialize)(myPictureBoxPlayBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(myPictureBoxRecBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(FwdBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(RwdBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(PlayBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(PauseBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(LessonBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(PracticeBtnPattern)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(RecBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(partBtnPattern)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(playerToolbox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(addNoteBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(VirtualLearningMovieBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(progressBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(mediaPlayer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(footnoteBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxRwdBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxPlayBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxPauseBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxFwdBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxDictionaryBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxVirtualLearningMovieBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxAddNoteBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxProgressBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxHelpBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxWorkBookBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxDictionaryClickedBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxAddNoteClickedBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxFootnoteBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxFootnoteClickedBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxVirtualLearningMovieClickedBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxProgressClickedBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxHelpClickedBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxPracticeBtnPattern)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxLessonBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(UnitLbl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxUnitListBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(normalBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(closeBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(minimizeBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(maximizeBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(homeBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxCloseBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxMinimizeBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxHomeBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxBackBtn)).BeginInit();
            this.SuspendLayout();
            // 
            // mediaPlayer
            // 
            this.mediaPlayer.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("mediaPlayer.OcxState")));
            // 
            // UnitLbl
            // 
            this.UnitLbl.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("UnitLbl.BackgroundImage")));
            // 
            // pictureBoxUnitListBtn
            // 
            this.pictureBoxUnitListBtn.Location = new System.Drawing.Point(216, 244);
            // 
            // visualEffecttimer
            // 
            this.visualEffecttimer.Interval = 300;
            this.visualEffecttimer.Tick += new System.EventHandler(this.visualEffecttimer_Tick);
            // 
            // showPictureTimer
            // 
            this.showPictureTimer.Tick += new System.EventHandler(this.showPictureTimer_Tick);
            // 
            // Pronunciation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1018, 706);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "Pronunciation";
            this.Text = "Pronunciation";
            this.Activated += new System.EventHandler(this.Pronunciation_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Pronunciation_FormClosing);
            this.Shown += new System.EventHandler(this.Pronunciation_Shown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Pronunciation_KeyPress);
            this.Controls.SetChildIndex(this.pictureBoxVirtualLearningMovieClickedBtn, 0);
            this.Controls.SetChildIndex(this.pictureBoxProgressClickedBtn, 0);
            this.Controls.SetChildIndex(this.pictureBoxHelpClickedBtn, 0);
            this.Controls.SetChildIndex(this.pictureBoxPracticeBtnPattern, 0);
            this.Controls.SetChildIndex(this.pictureBoxLessonBtn, 0);
            this.Controls.SetChildIndex(this.myPictureBoxRecBtn, 0);
            this.Controls.SetChildIndex(this.myPictureBoxPlayBtn, 0);
            this.Controls.SetChildIndex(this.levelName, 0);
            this.Controls.SetChildIndex(this.pictureBoxUnitListBtn, 0);
            this.Controls.SetChildIndex(this.pictureBoxFwdBtn, 0);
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
            this.Controls.SetChildIndex(this.pictureBoxProgressBtn, 0);
            this.Controls.SetChildIndex(this.pictureBoxHelpBtn, 0);
            this.Controls.SetChildIndex(this.pictureBoxWorkBookBtn, 0);
            this.Controls.SetChildIndex(this.pictureBoxRwdBtn, 0);
            this.Controls.SetChildIndex(this.pictureBoxPlayBtn, 0);
            this.Controls.SetChildIndex(this.pictureBoxPauseBtn, 0);
            this.Controls.SetChildIndex(this.pictureBoxDictionaryClickedBtn, 0);
            this.Controls.SetChildIndex(this.pictureBoxAddNoteClickedBtn, 0);
            this.Controls.SetChildIndex(this.pictureBoxFootnoteBtn, 0);
            this.Controls.SetChildIndex(this.pictureBoxFootnoteClickedBtn, 0);
            this.Controls.SetChildIndex(this.pictureBoxAddNoteBtn, 0);
            this.Controls.SetChildIndex(this.homeBtn, 0);
            this.Controls.SetChildIndex(this.VirtualLearningMovieBtn, 0);
            this.Controls.SetChildIndex(this.progressBtn, 0);
            this.Controls.SetChildIndex(this.playerToolbox, 0);
            this.Controls.SetChildIndex(this.addNoteBtn, 0);
            this.Controls.SetChildIndex(this.minimizeBtn, 0);
            this.Controls.SetChildIndex(this.normalBtn, 0);
            this.Controls.SetChildIndex(this.maximizeBtn, 0);
            this.Controls.SetChildIndex(this.closeBtn, 0);
            this.Controls.SetChildIndex(this.RwdBtn, 0);
            this.Controls.SetChildIndex(this.PlayBtn, 0);
            this.Controls.SetChildIndex(this.PauseBtn, 0);
            this.Controls.SetChildIndex(this.FwdBtn, 0);
            this.Controls.SetChildIndex(this.LessonBtn, 0);
            this.Controls.SetChildIndex(this.PracticeBtnPattern, 0);
            this.Controls.SetChildIndex(this.partBtnPattern, 0);
            this.Controls.SetChildIndex(this.RecBtn, 0);
            this.Controls.SetChildIndex(this.mediaPlayer, 0);
            this.Controls.SetChildIndex(this.UnitLbl, 0);
            ((System.ComponentModel.ISupportInitialize)(myPictureBoxPlayBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(myPictureBoxRecBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(FwdBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(RwdBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(PlayBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(PauseBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(LessonBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(PracticeBtnPattern)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(RecBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(partBtnPattern)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(playerToolbox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(addNoteBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(VirtualLearningMovieBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(progressBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(mediaPlayer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(footnoteBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxRwdBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxPlayBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxPauseBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxFwdBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxDictionaryBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxVirtualLearningMovieBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxAddNoteBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxProgressBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxHelpBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxWorkBookBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxDictionaryClickedBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxAddNoteClickedBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxFootnoteBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxFootnoteClickedBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxVirtualLearningMovieClickedBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxProgressClickedBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxHelpClickedBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxPracticeBtnPattern)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxLessonBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(UnitLbl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxUnitListBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(normalBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(closeBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(minimizeBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(maximizeBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(homeBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxCloseBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxMinimizeBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxHomeBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxBackBtn)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        /// <summary>
        /// AutoScaleMode is set before InitializeComponent, which then assigns its own
        /// AutoScaleMode to the form.
        /// </summary>
        public Pronunciation() {
            AutoScaleMode = AutoScaleMode.None;
            InitializeComponent();
            //
            // mediaPlayer
            // 
            mediaPlayer.Left = 200000;
            footnoteBtn.Tooltp.Text = "نمايش نکات";
        }
        /// <summary>
        /// Stores the settings and builds the picture. The "reading" branch and the default branch
        /// create identical pictures; only "appendix2" differs.
        /// </summary>
        public void Initialize(string partName, bool hasTranslatedText, bool hasTooltip, bool fitHorizontally,
            int picAreaLeft, int picAreaTop, int picAreaWidth, int picAreaHeight, AnimationTypes animType) {
            langPartName = partName;
            animationType = animType;
            hasTranslation = hasTranslatedText;
            pictureArea.left = picAreaLeft;
            pictureArea.top = picAreaTop;
            pictureArea.width = picAreaWidth;
            pictureArea.height = picAreaHeight;
            // Same 300 ms value that InitializeComponent assigns.
            visualEffecttimer.Interval = 300;
            if (partName == "reading") {
                picture = new PictureWithScroll(this, pictureArea, mediaPlayer, 0, 1024, 0,
                    hasTooltip, fitHorizontally, false);
            }
            else if (partName == "appendix2") {
                // Section names use "appendix", while thisPartName keeps "appendix2". No player is
                // passed, so this picture is not tied to the audio.
                langPartName = "appendix";
                picture = new PictureWithScroll(this, pictureArea, null, 0, 1024, 0,
                    hasTooltip, fitHorizontally, false);
            }
            else {
                picture = new PictureWithScroll(this, pictureArea, mediaPlayer, 0, 1024, 0,
                    hasTooltip, fitHorizontally, false);
            }
            // The picture stays hidden until visualEffecttimer_Tick shows it with the animation.
            picture.Visible = false;
            picture.Picture.Visible = false;
            thisPartName = partName;
            picture.Name = "LessonPanel";
            // Both events use the PlayerStoppedHandler delegate type.
            picture.PlayerStopped += new PictureWithScroll.PlayerStoppedHandler(picture_PlayerStopped);
            picture.Clicked += new PictureWithScroll.PlayerStoppedHandler(picture_PanelClicked);
            // The picture's notes list is added last and then moved by the swap below; with one
            // existing list, it ends at index 0.
            ImageNotes.Add(picture.Notes);
            ReverseImageNotesListOrder();
        }
        /// <summary>
        /// Swaps only entries 0 and 1. With exactly two lists, the list that was just added moves
        /// to the front. With more than two, the list added last stays where it is.
        /// </summary>
        void ReverseImageNotesListOrder() {
            if (ImageNotes.Count < 2) {
                return;
            }
            List<MyNote> temp = ImageNotes[1];
            ImageNotes[1] = ImageNotes[0];
            ImageNotes[0] = temp;
        }
        /// <summary>
        /// The loading order is description, picture, sound, bands, translations, then footnote.
        /// Each stage that completes advances the shared loading progress bar, so the number of
        /// steps varies with what is found.
        /// </summary>
        protected override void LoadData() {
            LoadDescription();
            ((ProgressBar)SweetLibrary.loadingProgress.Controls["loadingProgressBar"]).PerformStep();
            ((ProgressBar)SweetLibrary.loadingProgress.Controls["loadingProgressBar"]).Refresh();
            LoadPicture();
            ((ProgressBar)SweetLibrary.loadingProgress.Controls["loadingProgressBar"]).PerformStep();
            ((ProgressBar)SweetLibrary.loadingProgress.Controls["loadingProgressBar"]).Refresh();
            // Band loading below depends on this flag: with sound, every band line must be matched
            // by a line in the time-position file.
            hasSoundFile = LoadMPFileName(mediaPlayer, "_" + langPartName + "_mpfile");
            // The picture is told about the sound before any bands are added.
            picture.HasSound = hasSoundFile;
            if (!hasSoundFile) {
                picture.ShowBand = false;
                PlayBtn.Visible = false;
                FwdBtn.Visible = false;
                RwdBtn.Visible = false;
                PauseBtn.Visible = false;
                myPictureBoxPlayBtn.Visible = false;
                pictureBoxRwdBtn.Visible = false;
                pictureBoxFwdBtn.Visible = false;
                pictureBoxPauseBtn.Visible = false;
            }
            // The part name is compared case-insensitively here; the reading part never loads
            // bands, so its current band is left unset.
            if ((langPartName.ToUpper() != "READING") && (hasSoundFile | hasTranslation)) {
                // LoadBandData performs its own progress step even when its section is missing, so
                // this call is followed by two steps.
                LoadBandData();
                ((ProgressBar)SweetLibrary.loadingProgress.Controls["loadingProgressBar"]).PerformStep();
                ((ProgressBar)SweetLibrary.loadingProgress.Controls["loadingProgressBar"]).Refresh();
                // Translations are loaded after the bands and stored by index, starting at 0.
                if (hasTranslation) {
                    LoadTranslation();
                    picture.MaxTranslatedNdx = maxTranslatedNdx;
                }
                // Set only after the bands exist, so the first band becomes current.
                picture.CrnBand = 0;
            }
            // The footnote buttons are shown only when LoadFootnote reports that it found footnote
            // text for this part.
            if (LoadFootnote(footnote, langPartName)) {
                pictureBoxFootnoteBtn.Visible = true;
                pictureBoxFootnoteBtn.BringToFront();
                pictureBoxFootnoteClickedBtn.Visible = true;
            }
            // Records the picture's normal-state layout for resizeForm; the scaling overrides
            // below rely on it.
            picture.SaveWindowNormalStateInfo(resizeForm);
            // Lets a note dragged out of the picture's text area be moved into the form's own note
            // list.
            picture.NoteMovementRef.AddToFormNotes += new NoteMovement.AddToFormNotesEvent(MoveToFormNotesFromOtherObject);
        }
        /// <summary>
        /// Reads the line after the marker seekSubPartStr + "_" + langPartName + "_picfile_beg}}"
        /// as an image file name. For example, with langPartName "appendix", the marker ends in
        /// "_appendix_picfile_beg}}".
        /// </summary>
        void LoadPicture() {
            string str;

            if (SweetLibrary.SeekSection(languageFile, seekSubPartStr + "_" + langPartName + "_picfile_beg}}")) {
                str = SweetLibrary.GetStringFromFile(languageFile);
            }
            else {
                // If the section is missing, no picture is loaded, but LoadData still continues.
                MessageBox.Show(Name + " " + seekSubPartStr + "_" + langPartName + "_picfile_beg}} not found!");
                return;
            }
            // "NONE", in any case and with spaces trimmed, means there is no picture.
            // LoadOtherPicture and the progress step are then skipped.
            if (str.ToUpper().Trim() == "NONE") {
                return;
            }
            // The trimmed name is appended directly to avDataPath with no separator added, so any
            // separator must already be part of one of the two strings.
            picture.LoadPicture(SweetLibrary.avDataPath + str.Trim());
            LoadOtherPicture();
            ((ProgressBar)SweetLibrary.loadingProgress.Controls["loadingProgressBar"]).PerformStep();
            ((ProgressBar)SweetLibrary.loadingProgress.Controls["loadingProgressBar"]).Refresh();
        }
        /// <summary>
        /// Empty hook, called first in LoadData, for subclasses that load extra text.
        /// </summary>
        protected virtual void LoadDescription() { }
        /// <summary>
        /// Empty hook, called only after the main picture loaded, for subclasses that add further
        /// pictures.
        /// </summary>
        protected virtual void LoadOtherPicture() { }
        /// <summary>
        /// Each line of the band section reads "X1,Y1,X2,Y2[,ViewHight]". For example,
        /// "10,20,300,45" gives X1=10, Y1=20, X2=300, Y2=45 and ViewHight=0. A non-numeric field
        /// throws from Convert.ToInt32, and nothing here catches it.
        /// </summary>
        void LoadBandData() {
            string errMessage;
            int fromPos = 0;
            int toPos;
            int lineCnt = 0;
            string messageStr, lineStr;
            ColorBandType bandInfo;
            // Dividing by 1 leaves every coordinate unchanged.
            const int percentRateToActualSize = 1;

            // The language file is searched first. Only when its band section exists is the
            // time-position file searched for a section with the same marker.
            if (SweetLibrary.SeekSection(languageFile, seekSubPartStr + "_" + langPartName + "_band_beg}}")) {
                errMessage = langPartName + "_band: comma is missed";
                // When there is sound, both files are read line by line in step, so both must hold
                // the same section with the same number of lines.
                if (hasSoundFile) {
                    if (!SweetLibrary.SeekSection(timePositionFile, seekSubPartStr + "_" + langPartName + "_band_beg}}")) {
                        MessageBox.Show(Name + seekSubPartStr + "_" + langPartName + "_band_beg}} time not found");
                        return;
                    }
                }
                // The first line is read before the loop, and each pass reads the next one at its
                // end, so the end-marker check always sees the current line.
                lineStr = SweetLibrary.GetStringFromFile(languageFile);
                // The loop ends at the end marker, compared case-insensitively, or at the end of
                // the language file, whichever comes first.
                while (languageFile.Position != languageFile.Length) {
                    if (lineStr.ToUpper() == (seekSubPartStr + "_" + langPartName + "_band_end}}").ToUpper()) {
                        break;
                    }
                    // Parsing restarts at column 0 for each band line.
                    fromPos = 0;
                    toPos = lineStr.IndexOf(',');
                    // If a required comma is missing, the method returns early: bands added so far
                    // stay, and the final progress step is skipped.
                    if (toPos == -1) {
                        MessageBox.Show(errMessage);
                        return;
                    }
                    messageStr = lineStr.Substring(fromPos, toPos - fromPos);
                    bandInfo.X1 = Convert.ToInt32(messageStr) / percentRateToActualSize;
                    fromPos = toPos + 1;
                    toPos = lineStr.IndexOf(',', fromPos);
                    if (toPos == -1) {
                        MessageBox.Show(errMessage);
                        return;
                    }
                    messageStr = lineStr.Substring(fromPos, toPos - fromPos);
                    bandInfo.Y1 = Convert.ToInt32(messageStr) / percentRateToActualSize;
                    fromPos = toPos + 1;
                    toPos = lineStr.IndexOf(',', fromPos);
                    if (toPos == -1) {
                        MessageBox.Show(errMessage);
                        return;
                    }
                    messageStr = lineStr.Substring(fromPos, toPos - fromPos);
                    bandInfo.X2 = Convert.ToInt32(messageStr) / percentRateToActualSize;
                    fromPos = toPos + 1;
                    // With a fifth field, for example "10,20,300,45,120", ViewHight becomes 120.
                    toPos = lineStr.IndexOf(',', fromPos);
                    // With no fourth comma, Y2 runs to the end of the line and ViewHight is 0.
                    if (toPos == -1) {
                        messageStr = lineStr.Substring(fromPos);
                        bandInfo.Y2 = Convert.ToInt32(messageStr) / percentRateToActualSize;
                        bandInfo.ViewHight = 0;
                    }
                    else {
                        messageStr = lineStr.Substring(fromPos, toPos - fromPos);
                        bandInfo.Y2 = Convert.ToInt32(messageStr) / percentRateToActualSize;
                        fromPos = toPos + 1;
                        messageStr = lineStr.Substring(fromPos);
                        bandInfo.ViewHight = Convert.ToInt32(messageStr) / percentRateToActualSize;
                    }
                    if (hasSoundFile) {
                        // The time line reads "begin,end", and each part is converted by
                        // TimeStringToDouble.
                        lineStr = SweetLibrary.GetStringFromFile(timePositionFile);
                        fromPos = 0;
                        toPos = lineStr.IndexOf(',');
                        if (toPos == -1) {
                            MessageBox.Show(Name + " " + seekSubPartStr + " begin time: comma missed");
                            return;
                        }
                        messageStr = lineStr.Substring(fromPos, toPos - fromPos);
                        bandInfo.BegTime = SweetLibrary.TimeStringToDouble(messageStr);
                        messageStr = lineStr.Substring(toPos + 1);
                        bandInfo.EndTime = SweetLibrary.TimeStringToDouble(messageStr);
                    }
                    else {
                        // Without sound, every band gets zero times.
                        bandInfo.BegTime = 0;
                        bandInfo.EndTime = 0;
                    }
                    // Every field of bandInfo is reassigned on each pass, so no value carries over
                    // from the previous band.
                    bandInfo.AlreadyPlayed = false;
                    bandInfo.FarsiText = "";
                    // Bands are added in file order, so band 0 is the first line after the marker.
                    picture.AddColorBand(bandInfo);
                    lineStr = SweetLibrary.GetStringFromFile(languageFile);
                    lineCnt++;
                }
            }
            else {
                // A missing band section is reported, but the progress step below still runs.
                MessageBox.Show(Name + seekSubPartStr + "_" + langPartName + "_band_beg}} not found");
            }
            ((ProgressBar)SweetLibrary.loadingProgress.Controls["loadingProgressBar"]).PerformStep();
            ((ProgressBar)SweetLibrary.loadingProgress.Controls["loadingProgressBar"]).Refresh();
        }
        /// <summary>
        /// Unlike the band section, its markers have no "_band" part: "_beg}}" and "_end}}" after
        /// the part name.
        /// </summary>
        void LoadTranslation() {
            const string translationEndMessage = "_beg}} translation";
            string tmpStr;
            int index;

            try {
                // Any exception while seeking, reading or storing a translation is caught below
                // and shown in a message box, ending the load.
                if (!SweetLibrary.SeekSection(translationFile, seekSubPartStr + "_" + langPartName + "_beg}}")) {
                    MessageBox.Show(Name + seekSubPartStr + "_" + langPartName + "_beg}} translation not found");
                    return;
                }
                index = 0;
                // For example, three text lines followed by the end marker store translations 0, 1
                // and 2 and set maxTranslatedNdx to 2.
                tmpStr = SweetLibrary.GetStringFromFile(translationFile);
                // Each line is one translation. maxTranslatedNdx ends as the count minus 1, but
                // only if the end marker is found; otherwise it stays -1.
                while (translationFile.Position != translationFile.Length) {
                    if (tmpStr.ToUpper() == (seekSubPartStr + "_" + langPartName + "_end}}").ToUpper()) {
                        maxTranslatedNdx = index - 1;
                        break;
                    }
                    // Surrounding spaces are trimmed before the text is stored.
                    picture.SetTranslation(index, tmpStr.Trim());
                    index++;
                    tmpStr = SweetLibrary.GetStringFromFile(translationFile);
                }
            }
            catch (Exception err) { MessageBox.Show("Exception " + err.Message + " at " + langPartName + translationEndMessage); }
        }
        /// <summary>
        /// The play timer is disabled before the player stops. The play button image is reset only
        /// if the player was playing.
        /// </summary>
        void PauseBtnClickWithoutChangeBtnImage() {
            picture.MediaPlayTimer.Enabled = false;
            if (mediaPlayer.playState == WMPLib.WMPPlayState.wmppsPlaying) {
                myPictureBoxPlayBtn.ShowNormal();
            }
            mediaPlayer.Ctlcontrols.stop();
            // The picture's stop flag is set after the player has stopped.
            picture.StopPressed = true;
        }
        /// <summary>
        /// Playback is stopped before the current band moves.
        /// </summary>
        protected override void FwdBtnClick() {
            PauseBtnClickWithoutChangeBtnImage();
            picture.GoForward();
        }
        /// <summary>
        /// Same order as forward: stop first, then move back one band.
        /// </summary>
        protected override void RwdBtnClick() {
            PauseBtnClickWithoutChangeBtnImage();
            picture.GoBackward();
        }
        /// <summary>
        /// The base class runs first; then the play button image is reset and playback stops.
        /// </summary>
        protected override void StopOperation() {
            base.StopOperation();
            myPictureBoxPlayBtn.ShowNormal();
            StopPlaying();
        }
        /// <summary>
        /// The player is stopped only when a play timer exists, but both picture flags are always
        /// reset.
        /// </summary>
        void StopPlaying() {
            if (picture.MediaPlayTimer != null) {
                picture.MediaPlayTimer.Enabled = false;
                mediaPlayer.Ctlcontrols.stop();
            }
            // These flags are reset even when there is no play timer, so the picture leaves
            // one-sentence mode in either case.
            picture.StopPressed = true;
            picture.OneSentencePlayMode = false;
        }
        /// <summary>
        /// Pause goes through the same full stop used on closing, so it also clears one-sentence
        /// mode.
        /// </summary>
        protected override void PauseBtnClick() {
            StopPlaying();
        }
        /// <summary>
        /// Playback is started entirely by the picture, which decides what to play from its current
        /// band.
        /// </summary>
        protected override void PlayBtnClick() {
            picture.PlayBtnClick();
        }
        /// <summary>
        /// Raised by the picture when playback stops, so the play button returns to its normal
        /// image.
        /// </summary>
        void picture_PlayerStopped() {
            myPictureBoxPlayBtn.ShowNormal();
        }
        /// <summary>
        /// While in add-note mode, a click only leaves that mode.
        /// </summary>
        void picture_PanelClicked() {
            // The unit list is hidden on every panel click, before the add-note check.
            HideUnitList();
            if (addNoteMode) {
                SetAddNoteMode(false);
                return;
            }
            // For the reading part with sound, stop followed by play restarts the media.
            if (hasSoundFile & (thisPartName.ToUpper() == "READING")) {
                mediaPlayer.Ctlcontrols.stop();
                mediaPlayer.Ctlcontrols.play();
            }
        }
        /// <summary>
        /// The exit check comes before the timer is re-armed, so no highlight refresh is queued
        /// while the application is exiting.
        /// </summary>
        void Pronunciation_Activated(object sender, EventArgs e) {
            if (SweetLibrary.exitApplication) {
                return;
            }
            // Re-armed on every activation. It refreshes the highlight once and then disables
            // itself.
            showPictureTimer.Enabled = true;
            if (inMaximizeAtLoadingState) {
                return;
            }
            // firstActivate is cleared only when the form is not in the maximize-at-loading state.
            if (!firstActivate) {
                return;
            }
            firstActivate = false;
        }
        /// <summary>
        /// The base class prepares first; then the picture saves its state using the current window
        /// state.
        /// </summary>
        protected override void BeforeScaleScreen() {
            base.BeforeScaleScreen();
            picture.MakeReadyBeforeResize(resizeForm, WindowState);
        }

        protected override void AfterScaleScreen() {
            base.AfterScaleScreen();
            // Keeps the panel 10 pixels above the first practice button, with the picture 2 pixels
            // shorter. For example, with the button top at 600 and the panel top at 100, the panel
            // height becomes 490 and the picture height 488.
            if ((PracticeBtn[0] != null) && (picture.Panel.Top + picture.Panel.Height >= PracticeBtn[0].Top)) {
                picture.Panel.Height = PracticeBtn[0].Top - picture.Panel.Top - 10;
                picture.Picture.Height = picture.Panel.Height - 2;
            }
            // Runs after any panel height change above, so the picture is laid out with the final
            // size.
            picture.MakeReadyAfterResize();
        }
        /// <summary>
        /// The band highlight is re-applied for the current band once the scaled form is shown.
        /// </summary>
        protected override void AfterScaleShow() {
            base.AfterScaleShow();
            picture.SetBandPlayHighlight(picture.CrnBand);
        }

        void Pronunciation_Shown(object sender, EventArgs e) {
            levelName.Top = pictureBoxUnitListBtn.Top - 2;
            // Puts the level name 2 pixels above the unit list button and two button widths to its
            // right.
            levelName.Left = pictureBoxUnitListBtn.Left + 2 * pictureBoxUnitListBtn.Width;
            // The panel is made visible here, but the picture stays hidden until
            // visualEffecttimer_Tick.
            picture.Panel.Visible = true;
            picture.SetBandPlayHighlight(picture.CrnBand);
            // Starts the one-shot reveal. User actions stay off until its tick sets
            // isReadyForUserAction.
            visualEffecttimer.Enabled = true;
        }

        void Pronunciation_KeyPress(object sender, KeyPressEventArgs e) {
        }

        /// <summary>
        /// Stops the play timer and the player so playback does not go on after the form closes.
        /// </summary>
        void Pronunciation_FormClosing(object sender, FormClosingEventArgs e) {
            StopPlaying();
        }
        /// <summary>
        /// The text-area test is done by the picture's note handler against its panel.
        /// </summary>
        protected override bool IsInTextArea(int mouseX, int mouseY) {
            return picture.NoteMovementRef.CheckAddNote(picture.Panel, mouseX, mouseY);
        }
        protected override void SetNoteMovedHandler() {
            base.SetNoteMovedHandler();
            picture.NoteMovementRef.SetNoteMovedEventHandler();
        }
        /// <summary>
        /// The form's add-note mode and the picture's are switched together so the two stay in
        /// step.
        /// </summary>
        protected override void SetAddNoteMode(bool onoff) {
            base.SetAddNoteMode(onoff);
            picture.NoteMovementRef.SetAddNoteMode(onoff);
        }
        protected override void SetNotePositionAfterMove(int index) {
            base.SetNotePositionAfterMove(index);
            // A note dropped inside the text area moves from the form's list into the picture's
            // collection; any other note keeps its scaled position.
            if (picture.NoteMovementRef.IsInTextArea(notes[index].Left, notes[index].Top)) {
                // The note is removed from the form's list before it is added to the picture's
                // collection, so it ends up in only one of them.
                picture.NoteMovementRef.AddToTextCollectionNotes(picture.Panel, MoveOutNoteFromList(index));
                return;
            }
            SetNoteNormalPositionForScaling(index);
        }
        void visualEffecttimer_Tick(object sender, EventArgs e) {
            // Disabled first so the reveal runs only once.
            visualEffecttimer.Enabled = false;
            picture.Visible = true;
            // The animation starts from the panel's current top, using the type given to
            // Initialize.
            picture.ShowWithAnimationEffect(picture.Panel.Top, animationType);
            // The form's notes are shown before the picture's notes.
            ShowNotes();
            picture.ShowNotes();
            isReadyForUserAction = true;
        }
        /// <summary>
        /// Fires once per activation: disabled first, then it re-highlights only when the picture
        /// exists and its panel is visible, so a tick before Initialize or Shown does nothing.
        /// </summary>
        void showPictureTimer_Tick(object sender, EventArgs e) {
            showPictureTimer.Enabled = false;
            if (picture != null && picture.Panel.Visible) {
                picture.SetBandPlayHighlight(picture.CrnBand);
            }
        }
    }
}
