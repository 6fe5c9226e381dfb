using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Fennoro
{
    /// <summary>
    /// Base of the four listening practices. It makes the controls their designer code places
    /// (description speaker, answer key, script, title and description pattern) and loads what
    /// they share from the sub-part's sections, lp being langPartName:
    /// - S_lp_descrip (language, translation, and time when there is a description sound): the
    ///   practice title line, then the description in the format of
    ///   ReadingPractice.LoadReadingListeningPracticeDescription;
    /// - S_lp_descrip_mpfile (language): the description's sound, or NONE;
    /// - S_lp_mpfile (language): one sound per item, or NONE;
    /// - S_lp_script (language): the listening script, lines "1text" (new line) or "xtext";
    ///   NONE or no section hides the script buttons;
    /// - S_lp_footnote (translation): the footnote, if any.
    /// Sound paths are relative to avDataPath.
    /// </summary>
    public class ListeningBase : LearningPart
    {
        protected MyButton speakerBtn;
        protected MyButton answerKeyBtn;
        protected MyButton scriptBtn;
        protected Label practiceTitle;
        protected Label practiceDescriptionPattern;
        protected PictureBox pictureBoxScriptBtn;
        protected PictureBox pictureBoxScriptClickedBtn;
        protected PictureBox pictureBoxAnswerKeyBtn;
        protected PictureBox pictureBoxSecondaryAnswerKeyBtn;
        protected TextBox script;

        protected LanguageTextCollection practiceDscrp = new LanguageTextCollection();
        /// <summary>
        /// A field, so the subclasses set its parts in DefinePracticeDscrpArea.
        /// </summary>
        protected SweetLibrary.RectArea practiceDscrpArea;
        protected string langPartName = "";
        /// <summary>
        /// One sound per item of the practice, in item order.
        /// </summary>
        protected List<string> mpFileNames = new List<string>();
        /// <summary>
        /// True when the practice has no item sounds.
        /// </summary>
        protected bool noSoundPractice;
        /// <summary>
        /// The description's sound; empty when it has none.
        /// </summary>
        private string descriptionMPFileName = "";

        public ListeningBase()
        {
            this.AutoScaleMode = AutoScaleMode.None;
            InitializeComponent();
            // The base's note handling works on the description's notes.
            textScrollCollectionNotes = practiceDscrp.Notes;

            scriptBtn.Tooltp.Text = "نمايش متن شنيداري";
            this.Controls.Add(scriptBtn.Tooltp);
            answerKeyBtn.Tooltp.Text = "نمايش جواب";
            this.Controls.Add(answerKeyBtn.Tooltp);

            Image image = SharedResources.LoadImageFromResourceFile("script.gif");
            if (image != null)
            {
                pictureBoxScriptBtn.Image = image;
                pictureBoxScriptClickedBtn.Image = image;
            }
            image = SharedResources.LoadImageFromResourceFile("pasokhsahih.gif");
            if (image != null)
            {
                pictureBoxAnswerKeyBtn.Image = image;
            }
            image = SharedResources.LoadImageFromResourceFile("pasokhsahihclick.gif");
            if (image != null)
            {
                pictureBoxSecondaryAnswerKeyBtn.Image = image;
            }
            // The footnote pictures sit under the script pictures.
            pictureBoxFootnoteBtn.Left = 931;
            pictureBoxFootnoteBtn.Top = 514;
            pictureBoxFootnoteClickedBtn.Left = 931;
            pictureBoxFootnoteClickedBtn.Top = 514;
        }

        #region Controls
        private void InitializeComponent()
        {
            this.speakerBtn = new MyButton();
            this.answerKeyBtn = new MyButton();
            this.scriptBtn = new MyButton();
            this.practiceTitle = new Label();
            this.practiceDescriptionPattern = new Label();
            this.pictureBoxScriptBtn = new PictureBox();
            this.pictureBoxScriptClickedBtn = new PictureBox();
            this.pictureBoxAnswerKeyBtn = new PictureBox();
            this.pictureBoxSecondaryAnswerKeyBtn = new PictureBox();
            this.script = new TextBox();
            // 
            // speakerBtn
            // 
            this.speakerBtn.BackColor = Color.Transparent;
            this.speakerBtn.BackgroundImageLayout = ImageLayout.Stretch;
            this.speakerBtn.ClickImageFileName = "ListenSpeakerBtnClick.jpg";
            this.speakerBtn.OverImageFileName = "ListenSpeakerBtnOver.jpg";
            this.speakerBtn.NormalImageFileName = "ListenSpeakerBtnNorm.jpg";
            this.speakerBtn.Location = new Point(99, 115);
            this.speakerBtn.Name = "speakerBtn";
            this.speakerBtn.Size = new Size(50, 50);
            this.speakerBtn.TabStop = false;
            this.speakerBtn.Click += new EventHandler(this.speakerBtn_Click);
            // 
            // answerKeyBtn
            // 
            this.answerKeyBtn.BackgroundImageLayout = ImageLayout.Stretch;
            this.answerKeyBtn.ClickImageFileName = "answerBtnClick.jpg";
            this.answerKeyBtn.OverImageFileName = "answerBtnOver.jpg";
            this.answerKeyBtn.NormalImageFileName = "answerBtnNorm.jpg";
            this.answerKeyBtn.Location = new Point(940, 415);
            this.answerKeyBtn.Name = "answerKeyBtn";
            this.answerKeyBtn.RightTooltipAlign = true;
            this.answerKeyBtn.Size = new Size(60, 60);
            this.answerKeyBtn.TabStop = false;
            this.answerKeyBtn.Visible = false;
            this.answerKeyBtn.Click += new EventHandler(this.answerKeyBtn_Click);
            // 
            // scriptBtn
            // 
            this.scriptBtn.BackgroundImageLayout = ImageLayout.Stretch;
            this.scriptBtn.ClickImageFileName = "ScriptBtnClick.jpg";
            this.scriptBtn.OverImageFileName = "ScriptBtnOver.jpg";
            this.scriptBtn.NormalImageFileName = "ScriptBtnNorm.jpg";
            this.scriptBtn.Location = new Point(940, 475);
            this.scriptBtn.Name = "scriptBtn";
            this.scriptBtn.RightTooltipAlign = true;
            this.scriptBtn.Size = new Size(60, 60);
            this.scriptBtn.TabStop = false;
            this.scriptBtn.Visible = false;
            this.scriptBtn.Click += new EventHandler(this.scriptBtn_Click);
            // 
            // practiceTitle
            // 
            this.practiceTitle.BackColor = Color.Transparent;
            this.practiceTitle.Font = new Font("Times New Roman", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.practiceTitle.ForeColor = Color.Blue;
            this.practiceTitle.Location = new Point(155, 117);
            this.practiceTitle.Name = "practiceTitle";
            this.practiceTitle.Size = new Size(700, 28);
            this.practiceTitle.Visible = false;
            // 
            // practiceDescriptionPattern
            // 
            this.practiceDescriptionPattern.BackColor = Color.Silver;
            this.practiceDescriptionPattern.Font = new Font("Times New Roman", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.practiceDescriptionPattern.ForeColor = Color.Blue;
            this.practiceDescriptionPattern.Location = new Point(155, 149);
            this.practiceDescriptionPattern.Name = "practiceDescriptionPattern";
            this.practiceDescriptionPattern.Size = new Size(200, 28);
            this.practiceDescriptionPattern.Text = "practiceDescription";
            this.practiceDescriptionPattern.Visible = false;
            // 
            // pictureBoxScriptBtn, pictureBoxScriptClickedBtn: the two images of the script
            // switch, at one place; the one in front shows whether the script is open.
            // 
            this.pictureBoxScriptBtn.Cursor = SweetLibrary.GetButtonMouseIcon();
            this.pictureBoxScriptBtn.Location = new Point(931, 475);
            this.pictureBoxScriptBtn.Name = "pictureBoxScriptBtn";
            this.pictureBoxScriptBtn.Size = new Size(82, 37);
            this.pictureBoxScriptBtn.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureBoxScriptBtn.Click += new EventHandler(this.pictureBoxScriptBtn_Click);
            this.pictureBoxScriptClickedBtn.Cursor = SweetLibrary.GetButtonMouseIcon();
            this.pictureBoxScriptClickedBtn.Location = new Point(931, 475);
            this.pictureBoxScriptClickedBtn.Name = "pictureBoxScriptClickedBtn";
            this.pictureBoxScriptClickedBtn.Size = new Size(82, 37);
            this.pictureBoxScriptClickedBtn.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureBoxScriptClickedBtn.Click += new EventHandler(this.pictureBoxScriptClickedBtn_Click);
            // 
            // pictureBoxAnswerKeyBtn, pictureBoxSecondaryAnswerKeyBtn: the answer key switch;
            // the secondary image shows while the key is open.
            // 
            this.pictureBoxAnswerKeyBtn.Cursor = SweetLibrary.GetButtonMouseIcon();
            this.pictureBoxAnswerKeyBtn.Location = new Point(940, 415);
            this.pictureBoxAnswerKeyBtn.Name = "pictureBoxAnswerKeyBtn";
            this.pictureBoxAnswerKeyBtn.Size = new Size(60, 57);
            this.pictureBoxAnswerKeyBtn.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureBoxAnswerKeyBtn.Click += new EventHandler(this.pictureBoxAnswerKeyBtn_Click);
            this.pictureBoxSecondaryAnswerKeyBtn.Cursor = SweetLibrary.GetButtonMouseIcon();
            this.pictureBoxSecondaryAnswerKeyBtn.Location = new Point(940, 415);
            this.pictureBoxSecondaryAnswerKeyBtn.Name = "pictureBoxSecondaryAnswerKeyBtn";
            this.pictureBoxSecondaryAnswerKeyBtn.Size = new Size(60, 57);
            this.pictureBoxSecondaryAnswerKeyBtn.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureBoxSecondaryAnswerKeyBtn.Visible = false;
            this.pictureBoxSecondaryAnswerKeyBtn.Click += new EventHandler(this.pictureBoxAnswerKeyBtn_Click);
            // 
            // script
            // 
            this.script.BackColor = Color.FromArgb(255, 255, 192);
            this.script.Font = new Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(178)));
            this.script.Location = new Point(601, 420);
            this.script.Multiline = true;
            this.script.Name = "script";
            this.script.ReadOnly = true;
            this.script.ScrollBars = ScrollBars.Vertical;
            this.script.Size = new Size(320, 131);
            this.script.Visible = false;

            this.Controls.Add(this.speakerBtn);
            this.Controls.Add(this.answerKeyBtn);
            this.Controls.Add(this.scriptBtn);
            this.Controls.Add(this.practiceTitle);
            this.Controls.Add(this.practiceDescriptionPattern);
            this.Controls.Add(this.pictureBoxScriptBtn);
            this.Controls.Add(this.pictureBoxScriptClickedBtn);
            this.Controls.Add(this.pictureBoxAnswerKeyBtn);
            this.Controls.Add(this.pictureBoxSecondaryAnswerKeyBtn);
            this.Controls.Add(this.script);
        }
        #endregion

        public void SetLangPartName(string name)
        {
            langPartName = name;
        }

        /// <summary>
        /// Sets practiceDscrpArea; the subclasses set its parts after calling the base.
        /// </summary>
        protected virtual void DefinePracticeDscrpArea()
        {
            practiceDscrpArea.left = practiceDescriptionPattern.Left;
            practiceDscrpArea.top = practiceDescriptionPattern.Top;
            practiceDscrpArea.width = scriptBtn.Left - practiceDscrpArea.left;
            practiceDscrpArea.height = 130;
        }

        /// <summary>
        /// Height the description text takes, from the area's top to the bottom of its last
        /// shown line.
        /// </summary>
        protected int practiceDscrpAreaActualHeight()
        {
            if (practiceDscrp.Count == 0)
            {
                return 0;
            }
            return practiceDscrp[practiceDscrp.BottomIndex].label.Bottom - practiceDscrp.TextArea.top;
        }

        protected override void LoadData()
        {
            DefinePracticeDscrpArea();
            Font labelFont;
            double fontSize = practiceDescriptionPattern.Font.Size;
            fontSize = ResizeForm.ScaleImage(fontSize) + 2;
            labelFont = new Font(practiceDescriptionPattern.Font.Name, Convert.ToSingle(fontSize), practiceDescriptionPattern.Font.Style, practiceDescriptionPattern.Font.Unit);

            practiceDscrp.TextClick += new LanguageTextCollection.TextClickHandler(practiceDscrp_TextClick);
            practiceDscrp.Initialize(this, labelFont, practiceDscrpArea, mediaPlayer, false, true, Width - 40);
            practiceDscrp.SaveWindowNormalStateInfo(resizeForm);
            practiceDscrp.NoteMovementRef.AddToFormNotes += new NoteMovement.AddToFormNotesEvent(MoveToFormNotesFromOtherObject);
            practiceDscrp.PlayHighlightColor = Color.LightYellow;
            // The description plays only from its speaker button, not by a click on its text.
            practiceDscrp.HandCursor = false;

            // The sounds come first: a description without a sound has no time section.
            LoadMPFileNames();
            LoadDescription();
            practiceDscrp.TopIndex = 0;
            practiceDscrp.CrnLangText = 0;
            practiceDscrp.MakeScrollReady(false);
            practiceDscrp.TextShow = true;
            practiceDscrp.ActiveClickHandler();
            ((ProgressBar)SweetLibrary.loadingProgress.Controls["loadingProgressBar"]).PerformStep();
            ((ProgressBar)SweetLibrary.loadingProgress.Controls["loadingProgressBar"]).Refresh();

            LoadListeningScript();
            if (LoadFootnote(footnote, langPartName))
            {
                pictureBoxFootnoteBtn.Visible = true;
                pictureBoxFootnoteBtn.BringToFront();
                pictureBoxFootnoteClickedBtn.Visible = true;
            }
            speakerBtn.Visible = (descriptionMPFileName != "");
            pictureBoxScriptBtn.BringToFront();
            pictureBoxAnswerKeyBtn.BringToFront();
        }

        private void LoadDescription()
        {
            string title;
            Stream timeFile = null;
            if (descriptionMPFileName != "")
            {
                timeFile = timePositionFile;
            }
            ReadingPractice.LoadReadingListeningPracticeDescription(this, languageFile, translationFile, timeFile,
                practiceDscrp, seekSubPartStr + "_" + langPartName + "_descrip", true, out title);
            practiceTitle.Text = title;
            practiceTitle.Visible = (title.Trim() != "");
        }

        /// <summary>
        /// The description's sound (one line, or NONE; the section may be missing) and the
        /// items' sounds (one a line; NONE or none means a practice without item sounds).
        /// </summary>
        private void LoadMPFileNames()
        {
            string section = seekSubPartStr + "_" + langPartName + "_descrip_mpfile";
            descriptionMPFileName = "";
            if (SweetLibrary.SeekSection(languageFile, section + "_beg}}"))
            {
                string line = SweetLibrary.GetStringFromFile(languageFile).Trim();
                if (line.ToUpper() != "NONE" && line.ToUpper() != (section + "_end}}").ToUpper())
                {
                    descriptionMPFileName = line;
                }
            }

            section = seekSubPartStr + "_" + langPartName + "_mpfile";
            mpFileNames.Clear();
            if (SweetLibrary.SeekSection(languageFile, section + "_beg}}"))
            {
                while (languageFile.Position != languageFile.Length)
                {
                    string line = SweetLibrary.GetStringFromFile(languageFile).Trim();
                    if (line.ToUpper() == "NONE" || line.ToUpper() == (section + "_end}}").ToUpper())
                    {
                        break;
                    }
                    if (line != "")
                    {
                        mpFileNames.Add(line);
                    }
                }
            }
            else
            {
                MessageBox.Show(this.Name + " " + section + "_beg}} not found");
            }
            noSoundPractice = (mpFileNames.Count == 0);
        }

        private void LoadListeningScript()
        {
            string section = seekSubPartStr + "_" + langPartName + "_script";
            bool hasScript = false;
            if (SweetLibrary.SeekSection(languageFile, section + "_beg}}"))
            {
                script.Text = "  SCRIPT";
                while (languageFile.Position != languageFile.Length)
                {
                    string s = SweetLibrary.GetStringFromFile(languageFile);
                    if (s.Trim().ToUpper() == "NONE" || s.ToUpper() == (section + "_end}}").ToUpper())
                    {
                        break;
                    }
                    if (s.Trim().Length != 0)
                    {
                        // "1" starts a new line; any other first character is dropped.
                        if (s.Substring(0, 1) == "1")
                        {
                            script.Text += "\r\n";
                        }
                        script.Text = script.Text + s.Substring(1).Trim() + " ";
                        hasScript = true;
                    }
                }
            }
            if (!hasScript)
            {
                scriptBtn.Visible = false;
                pictureBoxScriptBtn.Visible = false;
                pictureBoxScriptClickedBtn.Visible = false;
            }
        }

        //==============================================================================
        // Description sound

        /// <summary>
        /// Plays the description's sound from its first sentence, following it with the text.
        /// </summary>
        protected virtual void DescriptionSpeakerClicked()
        {
            HideUnitList();
            if (descriptionMPFileName == "" || practiceDscrp.Count == 0)
            {
                return;
            }
            mediaPlayer.URL = SweetLibrary.avDataPath + descriptionMPFileName;
            practiceDscrp.CrnLangText = 0;
            mediaPlayer.Ctlcontrols.currentPosition = practiceDscrp[0].begTime;
            practiceDscrp.PlayBtnClick();
        }

        private void speakerBtn_Click(object sender, EventArgs e)
        {
            DescriptionSpeakerClicked();
        }

        private void practiceDscrp_TextClick(object sender, EventArgs e)
        {
            HideUnitList();
            if (addNoteMode)
            {
                SetAddNoteMode(false);
            }
        }

        //==============================================================================
        // Answer key and script

        /// <summary>
        /// Switches the answer key images; the subclasses show or hide their key after calling
        /// the base.
        /// </summary>
        protected virtual void AnswerKeyPressed()
        {
            HideUnitList();
            if (pictureBoxSecondaryAnswerKeyBtn.Visible)
            {
                pictureBoxSecondaryAnswerKeyBtn.Visible = false;
                pictureBoxAnswerKeyBtn.BringToFront();
            }
            else
            {
                pictureBoxSecondaryAnswerKeyBtn.Visible = true;
                pictureBoxSecondaryAnswerKeyBtn.BringToFront();
            }
        }

        private void answerKeyBtn_Click(object sender, EventArgs e)
        {
            AnswerKeyPressed();
        }

        private void pictureBoxAnswerKeyBtn_Click(object sender, EventArgs e)
        {
            MoveMousePositionForFlashButtonClick(sender == pictureBoxAnswerKeyBtn);
            AnswerKeyPressed();
        }

        private void ScriptBtnOperation()
        {
            HideUnitList();
            if (script.Visible)
            {
                script.Visible = false;
                pictureBoxScriptBtn.BringToFront();
                scriptBtn.Tooltp.Text = "نمايش متن شنيداري";
            }
            else
            {
                script.BringToFront();
                script.Visible = true;
                pictureBoxScriptClickedBtn.BringToFront();
                scriptBtn.Tooltp.Text = "پنهان كردن متن شنيداري";
            }
        }

        private void scriptBtn_Click(object sender, EventArgs e)
        {
            ScriptBtnOperation();
        }

        private void pictureBoxScriptBtn_Click(object sender, EventArgs e)
        {
            MoveMousePositionForFlashButtonClick(true);
            ScriptBtnOperation();
        }

        private void pictureBoxScriptClickedBtn_Click(object sender, EventArgs e)
        {
            MoveMousePositionForFlashButtonClick(false);
            ScriptBtnOperation();
        }

        //==============================================================================
        // Resizing and notes on the description

        protected override void BeforeScaleScreen()
        {
            base.BeforeScaleScreen();
            practiceDscrp.MakeReadyBeforeResize(resizeForm, WindowState);
        }

        /// <summary>
        /// The description is read again from the lesson files for the new size.
        /// </summary>
        protected override void AfterScaleScreen()
        {
            base.AfterScaleScreen();
            practiceDscrp.MakeReadyAfterResize(this);
            OpenFiles();
            LoadDescription();
            CloseFiles();
            practiceDscrp.SetTopAndCrnIndexAfterResize(WindowState);
            practiceDscrp.MakeScrollReady(false);
            practiceDscrp.ActiveClickHandler();
            if (!firstActivate)
            {
                practiceDscrp.ArrangeWithoutShowNotes();
                practiceDscrp.ShowNotes();
            }
        }

        protected override bool IsInTextArea(int mouseX, int mouseY)
        {
            return practiceDscrp.NoteMovementRef.CheckAddNote(mouseX, mouseY);
        }

        protected override void SetNoteMovedHandler()
        {
            base.SetNoteMovedHandler();
            practiceDscrp.NoteMovementRef.SetNoteMovedEventHandler();
        }

        protected override void SetAddNoteMode(bool onoff)
        {
            base.SetAddNoteMode(onoff);
            practiceDscrp.NoteMovementRef.SetAddNoteMode(onoff);
        }

        protected override void SetNotePositionAfterMove(int index)
        {
            base.SetNotePositionAfterMove(index);
            // A note dropped on the description moves into the description's notes.
            if (practiceDscrp.NoteMovementRef.IsInTextArea(notes[index].Left, notes[index].Top))
            {
                practiceDscrp.NoteMovementRef.AddToTextCollectionNotes(MoveOutNoteFromList(index));
            }
            else
            {
                SetNoteNormalPositionForScaling(index);
            }
        }
    }
}
