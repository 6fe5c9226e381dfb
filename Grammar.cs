/*
 * Adds a slide-in translation panel and its on/off toggles to the Pronunciation lesson form, and
 * routes notes between that panel, the main picture and the form. The constructor builds the panel
 * for English or Japanese and registers its notes. LoadData hides it and hooks its note events,
 * and LoadOtherPicture fills and places it from the name read out of languageFile. The Shown
 * handler records the resting top that both slide effects use, and each toggle flips
 * persianTxtShow. The note and rescale overrides run the base behaviour and then repeat the same
 * step on the translation panel.
 */
namespace Fennoro
{
    using System.Drawing;
    using System.Windows.Forms;
    using static SweetLibrary;
    using WMPLib;

    public class Grammar : Pronunciation
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Starts hidden in InitializeComponent. Its click toggles the panel and swaps the tooltip
        /// text, but it leaves the picture-box order alone.
        /// </summary>
        private MyButton persianTxtOnOffBtn;
        /// <summary>
        /// The visible toggles are this picture box and the one below it. They share one spot, and
        /// the z-order decides which image the user sees.
        /// </summary>
        private System.Windows.Forms.PictureBox pictureBoxPersianTxtOnOffBtn;
        private System.Windows.Forms.PictureBox pictureBoxSecondaryPersianTxtOnOffBtn;

        /// <summary>
        /// Built in the constructor from translationPictureArea. Its notes join ImageNotes, and its
        /// note movement feeds MoveToFormNotesFromOtherObject.
        /// </summary>
        private PictureWithScroll translationPicture;
        /// <summary>
        /// Filled in the constructor before the panel is built: left 198, top 345, width 543,
        /// height 164, so the area spans x 198 to 741 and y 345 to 509.
        /// </summary>
        private RectArea translationPictureArea;

        /// <summary>
        /// Starts false, matching the panel hidden in LoadData. Both toggle paths flip this one
        /// flag.
        /// </summary>
        private bool persianTxtShow;

        /// <summary>
        /// Passed with the form height to both slide effects, so show and hide use the same resting
        /// top.
        /// </summary>
        private int translationPictureTopSav;
        /// <summary>
        /// Disposes components only on an explicit dispose, then lets the base form release
        /// everything else.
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
        /// Each SetChildIndex(..., 0) moves a control to the front, so the last calls win. The
        /// three Persian-text controls end up frontmost, with the secondary picture box on top
        /// until the constructor brings the primary forward.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Grammar));
            this.persianTxtOnOffBtn = new MyButton();
            this.pictureBoxPersianTxtOnOffBtn = new System.Windows.Forms.PictureBox();
            this.pictureBoxSecondaryPersianTxtOnOffBtn = new System.Windows.Forms.PictureBox();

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
            ((System.ComponentModel.ISupportInitialize)(this.myPictureBoxPlayBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.myPictureBoxRecBtn)).BeginInit();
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
            ((System.ComponentModel.ISupportInitialize)(this.persianTxtOnOffBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPersianTxtOnOffBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSecondaryPersianTxtOnOffBtn)).BeginInit();
            this.SuspendLayout();
            // 
            // UnitLbl
            // 
            this.UnitLbl.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("UnitLbl.BackgroundImage")));
            // 
            // persianTxtOnOffBtn
            // 
            this.persianTxtOnOffBtn.AlwaysClicked = false;
            this.persianTxtOnOffBtn.BackColor = System.Drawing.Color.Transparent;
            this.persianTxtOnOffBtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("persianTxtOnOffBtn.BackgroundImage")));
            this.persianTxtOnOffBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.persianTxtOnOffBtn.ClickImageFileName = "PersTxtShwClick.jpg";
            this.persianTxtOnOffBtn.Has3StateImages = true;
            this.persianTxtOnOffBtn.Index = ((byte)(0));
            this.persianTxtOnOffBtn.IsImageFromAVPath = false;
            this.persianTxtOnOffBtn.Location = new System.Drawing.Point(930, 438);
            this.persianTxtOnOffBtn.Margin = new System.Windows.Forms.Padding(0);
            this.persianTxtOnOffBtn.Name = "persianTxtOnOffBtn";
            this.persianTxtOnOffBtn.NormalImageFileName = "PersTxtShwNorm.jpg";
            this.persianTxtOnOffBtn.OverImageFileName = "PersTxtShwOver.jpg";
            this.persianTxtOnOffBtn.RightTooltipAlign = false;
            this.persianTxtOnOffBtn.Size = new System.Drawing.Size(60, 60);
            this.persianTxtOnOffBtn.TabIndex = 72;
            this.persianTxtOnOffBtn.TabStop = false;
            this.persianTxtOnOffBtn.Visible = false;
            this.persianTxtOnOffBtn.Click += new System.EventHandler(this.persianTxtOnOffBtn_Click);
            // 
            // pictureBoxPersianTxtOnOffBtn
            // 
            this.pictureBoxPersianTxtOnOffBtn.Enabled = true;
            this.pictureBoxPersianTxtOnOffBtn.Location = new Point(931, 438);
            this.pictureBoxPersianTxtOnOffBtn.Name = "pictureBoxPersianTxtOnOffBtn";
            this.pictureBoxPersianTxtOnOffBtn.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureBoxPersianTxtOnOffBtn.Cursor = SweetLibrary.GetButtonMouseIcon();
            this.pictureBoxPersianTxtOnOffBtn.Size = new System.Drawing.Size(82, 37);
            this.pictureBoxPersianTxtOnOffBtn.TabIndex = 148;
            this.pictureBoxPersianTxtOnOffBtn.Click += new System.EventHandler(this.pictureBoxPersianTxtOnOffBtn_Click);
            // 
            // pictureBoxSecondaryPersianTxtOnOffBtn
            // 
            this.pictureBoxSecondaryPersianTxtOnOffBtn.Enabled = true;
            this.pictureBoxSecondaryPersianTxtOnOffBtn.Location = new Point(931, 487);
            this.pictureBoxSecondaryPersianTxtOnOffBtn.Name = "pictureBoxSecondaryPersianTxtOnOffBtn";
            this.pictureBoxSecondaryPersianTxtOnOffBtn.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureBoxSecondaryPersianTxtOnOffBtn.Cursor = SweetLibrary.GetButtonMouseIcon();
            this.pictureBoxSecondaryPersianTxtOnOffBtn.Size = new System.Drawing.Size(82, 37);
            this.pictureBoxSecondaryPersianTxtOnOffBtn.TabIndex = 149;
            this.pictureBoxSecondaryPersianTxtOnOffBtn.Click += new System.EventHandler(this.pictureBoxSecondaryPersianTxtOnOffBtn_Click);
            // 
            // Grammar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1018, 706);
            this.Controls.Add(this.pictureBoxSecondaryPersianTxtOnOffBtn);
            this.Controls.Add(this.pictureBoxPersianTxtOnOffBtn);
            this.Controls.Add(this.persianTxtOnOffBtn);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "Grammar";
            this.Text = "Grammar";
            this.Shown += new System.EventHandler(this.Grammar_Shown);
            this.Controls.SetChildIndex(myPictureBoxRecBtn, 0);
            this.Controls.SetChildIndex(myPictureBoxPlayBtn, 0);
            this.Controls.SetChildIndex(pictureBoxDictionaryBtn, 0);
            this.Controls.SetChildIndex(pictureBoxVirtualLearningMovieBtn, 0);
            this.Controls.SetChildIndex(pictureBoxAddNoteBtn, 0);
            this.Controls.SetChildIndex(pictureBoxProgressBtn, 0);
            this.Controls.SetChildIndex(pictureBoxHelpBtn, 0);
            this.Controls.SetChildIndex(pictureBoxWorkBookBtn, 0);
            this.Controls.SetChildIndex(pictureBoxRwdBtn, 0);
            this.Controls.SetChildIndex(pictureBoxPlayBtn, 0);
            this.Controls.SetChildIndex(pictureBoxPauseBtn, 0);
            this.Controls.SetChildIndex(pictureBoxFwdBtn, 0);
            this.Controls.SetChildIndex(pictureBoxCloseBtn, 0);
            this.Controls.SetChildIndex(pictureBoxMinimizeBtn, 0);
            this.Controls.SetChildIndex(pictureBoxHomeBtn, 0);
            this.Controls.SetChildIndex(pictureBoxBackBtn, 0);
            this.Controls.SetChildIndex(userName, 0);
            this.Controls.SetChildIndex(dummybutton, 0);
            this.Controls.SetChildIndex(footnote, 0);
            this.Controls.SetChildIndex(footnoteBtn, 0);
            this.Controls.SetChildIndex(homeBtn, 0);
            this.Controls.SetChildIndex(VirtualLearningMovieBtn, 0);
            this.Controls.SetChildIndex(progressBtn, 0);
            this.Controls.SetChildIndex(playerToolbox, 0);
            this.Controls.SetChildIndex(addNoteBtn, 0);
            this.Controls.SetChildIndex(minimizeBtn, 0);
            this.Controls.SetChildIndex(normalBtn, 0);
            this.Controls.SetChildIndex(maximizeBtn, 0);
            this.Controls.SetChildIndex(closeBtn, 0);
            this.Controls.SetChildIndex(RwdBtn, 0);
            this.Controls.SetChildIndex(PlayBtn, 0);
            this.Controls.SetChildIndex(PauseBtn, 0);
            this.Controls.SetChildIndex(FwdBtn, 0);
            this.Controls.SetChildIndex(LessonBtn, 0);
            this.Controls.SetChildIndex(PracticeBtnPattern, 0);
            this.Controls.SetChildIndex(partBtnPattern, 0);
            this.Controls.SetChildIndex(RecBtn, 0);
            this.Controls.SetChildIndex(mediaPlayer, 0);
            this.Controls.SetChildIndex(UnitLbl, 0);
            this.Controls.SetChildIndex(persianTxtOnOffBtn, 0);
            this.Controls.SetChildIndex(pictureBoxPersianTxtOnOffBtn, 0);
            this.Controls.SetChildIndex(pictureBoxSecondaryPersianTxtOnOffBtn, 0);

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
            ((System.ComponentModel.ISupportInitialize)(this.myPictureBoxPlayBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.myPictureBoxRecBtn)).EndInit();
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
            ((System.ComponentModel.ISupportInitialize)(this.persianTxtOnOffBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPersianTxtOnOffBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSecondaryPersianTxtOnOffBtn)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public Grammar()
        {
            this.AutoScaleMode = AutoScaleMode.None;
            InitializeComponent();

            // The tooltip is its own control and must belong to the form to be drawn.
            this.Controls.Add(persianTxtOnOffBtn.Tooltp);
            // Set before any click. persianTxtShow starts false, so this is the text for the first
            // state.
            persianTxtOnOffBtn.Tooltp.Text = "متن فارسي روشن";

            translationPictureArea.left = 198;
            translationPictureArea.top = 345;
            translationPictureArea.width = 543;
            translationPictureArea.height = 164;

            // A null load leaves the picture box with no image, but it stays visible and
            // clickable.
            Image imgFarsiBtn = SharedResources.LoadImageFromResourceFile("persiannorm.gif");
            if (imgFarsiBtn != null)
            {
             this.pictureBoxPersianTxtOnOffBtn.Image = imgFarsiBtn;
            }

            imgFarsiBtn = SharedResources.LoadImageFromResourceFile("persianclick.gif");
            if (imgFarsiBtn != null)
            {
                this.pictureBoxSecondaryPersianTxtOnOffBtn.Image = imgFarsiBtn;
            }

            // Moves the secondary picture box from its designer top of 487 onto the primary's spot
            // at 438.
            SetThisFormFlashButtonSizePosition();
            // The "show" image starts in front because the panel starts hidden.
            pictureBoxPersianTxtOnOffBtn.BringToFront();
            pictureBoxPersianTxtOnOffBtn.Visible = true;
            pictureBoxSecondaryPersianTxtOnOffBtn.Visible = true;
       
            // Only English and Japanese build the panel. They differ only in the eighth argument.
            switch (learningLanguage)
            {
                case LearningLanguage.English:
                    translationPicture = new PictureWithScroll(this, translationPictureArea, null, 50, 766, 1, false, false, true);
                    break;
                case LearningLanguage.Japanese:
                    translationPicture = new PictureWithScroll(this, translationPictureArea, null, 50, 766, 1, false, true, true);
                    break;
            }
            // The name is set and the click event is subscribed after the switch. Both steps use
            // the panel that the switch built.
            translationPicture.Name = "TranslationPanel";
            translationPicture.Clicked += new PictureWithScroll.PlayerStoppedHandler(translationPicture_PanelClicked);

            // Runs again after every rescale in AfterScaleScreen.
            CenterRightToolboxButtons();

            // Registers the translation panel's notes with the form's note sets.
            ImageNotes.Add(translationPicture.Notes);
        }

        /// <summary>
        /// The text in languageFile gives a file name relative to avDataPath, trimmed before use. A
        /// successful load advances the loading progress bar by one step.
        /// </summary>
        protected override void LoadOtherPicture()
        {
            string translationFileName = GetStringFromFile(languageFile);
            // "NONE" is matched ignoring case and surrounding spaces. It hides every toggle so the
            // empty panel can never be shown, and returns before the progress step.
            if (translationFileName.ToUpper().Trim() == "NONE")
            {
                persianTxtOnOffBtn.Visible = false;
                pictureBoxPersianTxtOnOffBtn.Visible = false;
                pictureBoxSecondaryPersianTxtOnOffBtn.Visible = false;
                return;
            }
            // The panel's left edge is computed after loading because it depends on the loaded
            // picture's width.
            translationPicture.LoadPicture(avDataPath + translationFileName.Trim());
            // Keep the panel aligned with the main picture unless its right edge would come within
            // 30 px of the toggle. Otherwise shift it left to end 30 px before the toggle. With a
            // toggle at 931 and a picture at 198: a width of 543 ends at 741, below 901, so the
            // left stays 198. A width of 800 gives 931 - 800 - 30 = 101.
            if (picture.Left + translationPicture.Picture.Width < pictureBoxPersianTxtOnOffBtn.Left - 30)
            {
                translationPicture.Left = picture.Left;
            }
            else
            {
                translationPicture.Left = pictureBoxPersianTxtOnOffBtn.Left - translationPicture.Picture.Width - 30;
            }
            ((ProgressBar)loadingProgress.Controls["loadingProgressBar"]).PerformStep();
            ((ProgressBar)loadingProgress.Controls["loadingProgressBar"]).Refresh();
        }

        /// <summary>
        /// The panel is hidden and its normal window state is saved before the base load runs. Its
        /// note event is subscribed only after base.LoadData returns.
        /// </summary>
        protected override void LoadData()
        {
            switch (learningLanguage)
            {
                case LearningLanguage.English:
                    break;
                case LearningLanguage.Japanese:
                    break;
            }

            translationPicture.Visible = false;
            // Stores the panel's layout for resizeForm before anything rescales.
            translationPicture.SaveWindowNormalStateInfo(resizeForm);

            base.LoadData();

            // Notes dragged out of the translation panel return through
            // MoveToFormNotesFromOtherObject.
            translationPicture.NoteMovementRef.AddToFormNotes += new NoteMovement.AddToFormNotesEvent(MoveToFormNotesFromOtherObject);

            // Without sound, the transport controls are hidden. The recording controls stay.
            if (!hasSoundFile)
            {
                PlayBtn.Visible = false;
                FwdBtn.Visible = false;
                RwdBtn.Visible = false;
                PauseBtn.Visible = false;
                myPictureBoxPlayBtn.Visible = false;

                pictureBoxRwdBtn.Visible = false;
                pictureBoxFwdBtn.Visible = false;
                pictureBoxPauseBtn.Visible = false;
            }
        }
    
        /// <summary>
        /// Hidden path: notes are hidden after the slide-out starts, the reverse of the order in
        /// PersianTextOnOffOperation.
        /// </summary>
        private void persianTxtOnOffBtn_Click(object sender, System.EventArgs e)
        {
            HideUnitList();
            persianTxtShow = !persianTxtShow;
            if (persianTxtShow)
            {
                // The tooltip names the action the next click performs.
                persianTxtOnOffBtn.Tooltp.Text = "متن فارسي خاموش";
                // Slides the panel up from the form's bottom edge to translationPictureTopSav,
                // then lets it lay itself out again at that place.
                translationPicture.ShowWithEffectBottonToTop(translationPictureTopSav, this.Height);
                translationPicture.MakeReadyAfterResize();
            }
            else
            {
                persianTxtOnOffBtn.Tooltp.Text = "متن فارسي روشن";
                translationPicture.HideWithEffectTopToBottom(translationPictureTopSav, this.Height);
                translationPicture.HideNotes();
            }
        }

        protected override void BeforeScaleScreen()
        {
            // Base state is saved first, then the panel saves its own against the same resizeForm
            // and WindowState.
            base.BeforeScaleScreen();
            // The panel must save its layout before the form rescales and rebuild it after.
            translationPicture.MakeReadyBeforeResize(resizeForm, WindowState);
        }

        protected override void AfterScaleScreen()
        {
            // The base rescale finishes before the panel rebuilds, so the panel sees the new form
            // layout. The toolbox button is centred again last.
            base.AfterScaleScreen();
            translationPicture.MakeReadyAfterResize();
            CenterRightToolboxButtons();
        }

        /// <summary>
        /// Clicking the translation panel closes the unit list and ends add-note mode.
        /// </summary>
        private void translationPicture_PanelClicked()
        {
            HideUnitList();
            if (addNoteMode)
            {
                SetAddNoteMode(false);
            }
        }
        
        /// <summary>
        /// Only the hidden Persian text button is centred in the right toolbox.
        /// </summary>
        private void CenterRightToolboxButtons()
        {
            CenterButtonInRightToolbox(this.persianTxtOnOffBtn);
        }

        /// <summary>
        /// The main picture is tested first. A click on the hidden translation area still returns
        /// true, after the message and with add-note mode kept on, so it counts as a text-area hit.
        /// </summary>
        protected override bool IsInTextArea(int mouseX, int mouseY)
        {
            if (picture.NoteMovementRef.CheckAddNote(picture.Panel, mouseX, mouseY)) return true;
            if (translationPicture.NoteMovementRef.IsInTextArea(mouseX, mouseY))
            {
                if (persianTxtShow)
                {
                    // The panel's answer is returned directly, so a miss inside the shown panel
                    // gives false rather than falling through.
                    return translationPicture.NoteMovementRef.CheckAddNote(translationPicture.Panel, mouseX, mouseY);
                }
                else
                {
                    FarsiMsg myfarsiMsg = new FarsiMsg();
                    myfarsiMsg.ShowMsg("این ناحیه مخصوص توضیحات فارسی مربوط به گرامر است وامکان قرار دادن یادداشت در آن وجود ندارد", "", MessageBoxButtons.OK, FarsiMsg.MsgType.None);
                    SetAddNoteMode(true);
                    pictureBoxAddNoteClickedBtn.BringToFront();
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// The main picture is checked first. If it does not take the note, the translation panel's
        /// result decides.
        /// </summary>
        protected override bool IsInTextAreaForMoveNote(MyNote note)
        {
            if (picture.NoteMovementRef.CheckMoveNote(picture.Panel, note)) return true;
            return translationPicture.NoteMovementRef.CheckMoveNote(translationPicture.Panel, note);
        }
        /// <summary>
        /// Each picture gets its own note-moved handler, so moves inside either panel are reported.
        /// </summary>
        protected override void SetNoteMovedHandler()
        {
            picture.NoteMovementRef.SetNoteMovedEventHandler();
            translationPicture.NoteMovementRef.SetNoteMovedEventHandler();
        }
        /// <summary>
        /// Keeps the translation panel's note mode in step with the form's.
        /// </summary>
        protected override void SetAddNoteMode(bool onoff)
        {
            base.SetAddNoteMode(onoff);
            translationPicture.NoteMovementRef.SetAddNoteMode(onoff);
        }
        /// <summary>
        /// The note's top-left corner decides its owner. The main picture wins where the two areas
        /// overlap; outside both, the note stays on the form.
        /// </summary>
        protected override void SetNotePositionAfterMove(int index)
        {
            // MoveOutNoteFromList takes the note off the form's list before handing it to the
            // picture, so it never belongs to both.
            if (picture.NoteMovementRef.IsInTextArea(notes[index].Left, notes[index].Top))
            {
                picture.NoteMovementRef.AddToTextCollectionNotes(picture.Panel, MoveOutNoteFromList(index));
            }
            else if (translationPicture.NoteMovementRef.IsInTextArea(notes[index].Left, notes[index].Top))
            {
                translationPicture.NoteMovementRef.AddToTextCollectionNotes(translationPicture.Panel, MoveOutNoteFromList(index));
            }
            else
            {
                // A note outside both text areas stays on the form at its position for scaling.
                SetNoteNormalPositionForScaling(index);
            }
        }
        /// <summary>
        /// Only notes leaving for another object are handled. They go to the form's notes only when
        /// no text area takes them, and are brought to front either way.
        /// </summary>
        protected override void MoveToFormNotesFromOtherObject(MyNote note)
        {
            // Notes with any other OnSurface value are ignored.
            if (note.OnSurface == MyNote.OnSurfaceType.FromFormToOtherObjects)
            {
                if (!IsInTextAreaForMoveNote(note))
                {
                    base.MoveToFormNotesFromOtherObject(note);
                }
                note.BringToFront();
            }
        }

    
        private void Grammar_Shown(object sender, System.EventArgs e)
        {
            // The slide effects share this resting top. It is read once, after the form is shown,
            // and stays 0 before that. isReadyForUserAction is set true in the same step.
            translationPictureTopSav = translationPicture.Panel.Top;
            isReadyForUserAction = true;
        }

        /// <summary>
        /// These are the designer's size and spot for the primary box. They are set again here so
        /// that both boxes match exactly.
        /// </summary>
        private void SetThisFormFlashButtonSizePosition()
        {
            pictureBoxPersianTxtOnOffBtn.Width = 82;
            pictureBoxPersianTxtOnOffBtn.Height = 37;
            pictureBoxPersianTxtOnOffBtn.Left = 931;
            pictureBoxPersianTxtOnOffBtn.Top = 438;

           pictureBoxSecondaryPersianTxtOnOffBtn.Width = 82;
           pictureBoxSecondaryPersianTxtOnOffBtn.Height = 37;
           pictureBoxSecondaryPersianTxtOnOffBtn.Left = 931;
           // Both picture boxes sit on the same spot, so only the one in front shows. The order
           // swaps on each toggle, so the visible image reflects persianTxtShow.
           pictureBoxSecondaryPersianTxtOnOffBtn.Top = 438;
        }

        /// <summary>
        /// Shared by both picture boxes. When showing, the secondary image goes to the front once
        /// the slide starts. When hiding, the notes are hidden before the slide-out, then the
        /// primary image comes back to the front.
        /// </summary>
        private void PersianTextOnOffOperation()
        {
            HideUnitList();
            persianTxtShow = !persianTxtShow;
            if (persianTxtShow)
            {
                // Uses the same show steps as the hidden button: slide up to the saved top, then
                // lay out again.
                translationPicture.ShowWithEffectBottonToTop(translationPictureTopSav, this.Height);
                translationPicture.MakeReadyAfterResize();
                pictureBoxSecondaryPersianTxtOnOffBtn.BringToFront();
            }
            else
            {
                translationPicture.HideNotes();
                translationPicture.HideWithEffectTopToBottom(translationPictureTopSav, this.Height);
                pictureBoxPersianTxtOnOffBtn.BringToFront();
            }
        }

        /// <summary>
        /// Both picture boxes run the same toggle; only the mouse adjustment differs.
        /// </summary>
        private void pictureBoxPersianTxtOnOffBtn_Click(object sender, System.EventArgs e)
        {
            MoveMousePositionForFlashButtonClick(true);
            PersianTextOnOffOperation();
        }

        /// <summary>
        /// Runs while the panel is shown, since the secondary box is in front only then.
        /// </summary>
        private void pictureBoxSecondaryPersianTxtOnOffBtn_Click(object sender, System.EventArgs e)
        {
            MoveMousePositionForFlashButtonClick(false);
            PersianTextOnOffOperation();
        }
    }
}
