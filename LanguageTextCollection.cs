using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Fennoro
{
    /// <summary>
    /// Lines of a lesson text shown in an area of the form and followed while its sound plays: a
    /// conversation with its speakers' names, or the description of a reading or listening
    /// practice. SetStatement adds a statement as one or more LanguageText pieces that flow in
    /// rows from the area's left edge; the pieces of one statement share its dependNo, and that
    /// group is what plays and is highlighted together. Items must not be added otherwise.
    /// In RolePlayMode, RecBtnClick runs a role play: the other speakers' lines play, and at each
    /// line of SelectedPersonName the learner speaks, recorded for human comparison or heard by
    /// the owner's speech recognition (StartSpeechRecognition).
    /// </summary>
    public class LanguageTextCollection : List<LanguageText>
    {
        public delegate void TextClickHandler(object sender, EventArgs e);
        public delegate void PlayerStoppedHandler();
        public delegate void TextScrollValueChangeHandler();
        public delegate void RecordCompletedHandler();
        public delegate void StartSpeechRecognitionEvent(int langTxtNdx, string speechText);

        public event TextClickHandler TextClick;
        /// <summary>
        /// Playing stopped by itself: the end of the text or of the one sentence played.
        /// </summary>
        public event PlayerStoppedHandler PlayerStopped;
        /// <summary>
        /// The learner's line, played as a model while the recognition waits, has ended.
        /// </summary>
        public event PlayerStoppedHandler PlayToEndTimeWasDone;
        /// <summary>
        /// The learner moved the scroll bar (only after MakeScrollReady(true)).
        /// </summary>
        public event TextScrollValueChangeHandler TextScrollValueChange;
        public event RecordCompletedHandler RecordCompleted;
        public event StartSpeechRecognitionEvent StartSpeechRecognition;

        /// <summary>
        /// A statement as given to SetStatement, kept to lay the text out again.
        /// </summary>
        private struct Statement
        {
            public string Text;
            public double BegTime;
            public double EndTime;
            public string Translation;
            public int DependNo;
            public int DialogNo;
            public bool NewRow;
        }

        private enum RolePlayStep { None, PlayOriginal, PlayModel, WaitRecognition, Record, CompareOriginal, CompareUser, Next }

        /// <summary>
        /// Gap in pixels between rows.
        /// </summary>
        private const int heightInterval = 4;
        private const string normalStateInfoName = "LanguageTextArea";
        /// <summary>
        /// Time given to the learner's line, as a multiple of the original's length, for
        /// UserEnglishLevel 0, 1 and 2.
        /// </summary>
        private static readonly double[] recordTimeFactors = { 2.0, 1.6, 1.3 };

        private Control ownerForm;
        private AxWMPLib.AxWindowsMediaPlayer player;
        private bool withMovie;
        private Font textFont, normalFont;
        private SweetLibrary.RectArea textArea;
        private Color foreColor;
        private Color backColor = Color.Transparent;
        private Color playHighlightColor = Color.Yellow;
        private bool hasTooltip;
        private int maxTooltipWidth;
        private int leftPos;
        private int dialogNo, dependNo;
        private SweetLibrary.LangTextDialogStatus dialogState;
        private int topIndex, bottIndex, crnLangText;
        private bool textShow = true;
        private bool handCursor = true;
        private bool stopPressed;
        private bool oneSentencePlayMode;
        private List<Statement> statements = new List<Statement>();
        private List<LanguageText> characters = new List<LanguageText>();
        private NoteMovement noteMovement;
        private List<MyNote> notes = new List<MyNote>();
        private VScrollBar textScroll = new VScrollBar();
        private bool raiseScrollEvent;
        /// <summary>
        /// While true, scroll value changes do not re-layout.
        /// </summary>
        private bool dummyScrollChange;
        private Control translationText;
        private int translationTextTop, translationTextHeight;
        private int savedTopDependNo, savedCrnDependNo;
        private System.Windows.Forms.Timer mediaPlayTimer = new System.Windows.Forms.Timer();
        private System.Windows.Forms.Timer recPlayTimer = new System.Windows.Forms.Timer();

        private bool rolePlayMode;
        private bool recording;
        private bool recordComplete;
        private bool compareWithOriginalSound;
        private bool compareWithSoundEngine;
        private int compareCnt = 1;
        private int userEnglishLevel = 2;
        private string selectedPersonName = "";
        private ProgressBar speakPB;
        private Button speakImg;
        private Sound sound;
        private RecordVoice lastRecordVoice;
        private int recordNo;
        private RolePlayStep step = RolePlayStep.None;
        private DateTime stepStart;
        private double stepMilliseconds;
        private int comparesLeft;

        public LanguageTextCollection()
        {
            mediaPlayTimer.Interval = 100;
            mediaPlayTimer.Tick += new EventHandler(MediaPlayTimer_Tick);
            recPlayTimer.Interval = 100;
            recPlayTimer.Tick += new EventHandler(RecPlayTimer_Tick);
        }

        #region Properties
        public List<MyNote> Notes
        {
            get { return notes; }
            set { notes = value; }
        }

        public NoteMovement NoteMovementRef
        {
            get { return noteMovement; }
        }

        /// <summary>
        /// Keeps the note mover's area and the scroll bar in step with the area.
        /// </summary>
        public SweetLibrary.RectArea TextArea
        {
            get { return textArea; }
            set
            {
                textArea = value;
                if (noteMovement != null)
                {
                    noteMovement.TextArea = textArea;
                }
                PlaceTextScroll();
            }
        }

        /// <summary>
        /// Decides how the next statement is placed: none, firstLangText (FirstLineOfCharacter)
        /// start a new row, the other states go on in the row.
        /// </summary>
        public SweetLibrary.LangTextDialogStatus DialogState
        {
            get { return dialogState; }
            set { dialogState = value; }
        }

        public int TopIndex
        {
            get { return topIndex; }
            set { topIndex = value; }
        }

        public int BottomIndex
        {
            get { return bottIndex; }
            set { bottIndex = value; }
        }

        /// <summary>
        /// Index of the piece playing, or that plays next.
        /// </summary>
        public int CrnLangText
        {
            get { return crnLangText; }
            set { crnLangText = value; }
        }

        /// <summary>
        /// Dialog (speaker) number of the next statement; AddCharacter sets it to the new
        /// character's index in Characters.
        /// </summary>
        public int DialogNo
        {
            get { return dialogNo; }
            set { dialogNo = value; }
        }

        public int DependNo
        {
            get { return dependNo; }
            set { dependNo = value; }
        }

        /// <summary>
        /// Where the translation of the playing statement is shown.
        /// </summary>
        public Control TranslationText
        {
            get { return translationText; }
            set
            {
                translationText = value;
                SavetranslationTextTopHeight();
            }
        }

        public Color PlayHighlightColor
        {
            get { return playHighlightColor; }
            set { playHighlightColor = value; }
        }

        /// <summary>
        /// False hides the text (listening only).
        /// </summary>
        public bool TextShow
        {
            get { return textShow; }
            set { textShow = value; }
        }

        /// <summary>
        /// True: a click on a line plays from it, and the pointer is a hand over the text.
        /// </summary>
        public bool HandCursor
        {
            get { return handCursor; }
            set { handCursor = value; }
        }

        /// <summary>
        /// Set by the owner when it stops the sound, so the text stops following it.
        /// </summary>
        public bool StopPressed
        {
            get { return stopPressed; }
            set { stopPressed = value; }
        }

        /// <summary>
        /// True plays only the current statement.
        /// </summary>
        public bool OneSentencePlayMode
        {
            get { return oneSentencePlayMode; }
            set { oneSentencePlayMode = value; }
        }

        public System.Windows.Forms.Timer MediaPlayTimer
        {
            get { return mediaPlayTimer; }
        }

        public System.Windows.Forms.Timer RecPlayTimer
        {
            get { return recPlayTimer; }
        }

        public bool RolePlayMode
        {
            get { return rolePlayMode; }
            set { rolePlayMode = value; }
        }

        /// <summary>
        /// A role play is running (it ends with RecordCompleted or when the owner stops it).
        /// </summary>
        public bool Recording
        {
            get { return recording && !stopPressed; }
        }

        /// <summary>
        /// A role play ran to its end, so the learner's recordings exist.
        /// </summary>
        public bool RecordComplete
        {
            get { return recordComplete; }
            set { recordComplete = value; }
        }

        /// <summary>
        /// Human comparison: after each recorded line, the original and the recording play
        /// CompareCnt times.
        /// </summary>
        public bool CompareWithOriginalSound
        {
            get { return compareWithOriginalSound; }
            set { compareWithOriginalSound = value; }
        }

        /// <summary>
        /// Intelligent comparison: the learner's lines go to StartSpeechRecognition.
        /// </summary>
        public bool CompareWithSoundEngine
        {
            get { return compareWithSoundEngine; }
            set { compareWithSoundEngine = value; }
        }

        public int CompareCnt
        {
            get { return compareCnt; }
            set { compareCnt = value; }
        }

        /// <summary>
        /// 0, 1 or 2: the lower, the longer the learner may speak; at 0 the learner's line is
        /// also played as a model before the recognition.
        /// </summary>
        public int UserEnglishLevel
        {
            get { return userEnglishLevel; }
            set { userEnglishLevel = value; }
        }

        /// <summary>
        /// Speaker whose lines the learner says: a character's name up to its ':'.
        /// </summary>
        public string SelectedPersonName
        {
            get { return selectedPersonName; }
            set { selectedPersonName = value; }
        }

        /// <summary>
        /// Name labels of the speakers, indexed by the dialogNo of their lines.
        /// </summary>
        public List<LanguageText> Characters
        {
            get { return characters; }
        }
        #endregion

        #region Building the text
        /// <summary>
        /// player may be null when the text has no sound; withMovie makes stopping a pause.
        /// </summary>
        public void Initialize(Control form, Font font, SweetLibrary.RectArea area, AxWMPLib.AxWindowsMediaPlayer player,
                               bool withMovie, bool withTooltip, int maxTooltipWidth)
        {
            ownerForm = form;
            textFont = font;
            normalFont = font;
            textArea = area;
            leftPos = textArea.left;
            this.player = player;
            this.withMovie = withMovie;
            hasTooltip = withTooltip;
            this.maxTooltipWidth = maxTooltipWidth;
            foreColor = SweetLibrary.langTextForeColor;

            form.Controls.Add(textScroll);
            textScroll.Minimum = 1;
            textScroll.Value = 1;
            textScroll.SmallChange = 1;
            textScroll.LargeChange = 1;
            textScroll.Visible = false;
            textScroll.ValueChanged += new EventHandler(ScrollValueChangedHandle);
            PlaceTextScroll();

            noteMovement = new NoteMovement(NotesOnTextType.LangText, false, this, notes, heightInterval, textArea, 0);
        }

        /// <summary>
        /// Adds the statement with its times (seconds) and translation, then empties it; an empty
        /// statement adds nothing.
        /// </summary>
        public void SetStatement(Control form, ref string statement, double begTime, double endTime, string translation)
        {
            if (statement == "")
            {
                return;
            }
            Statement s;
            s.Text = statement;
            s.BegTime = begTime;
            s.EndTime = endTime;
            s.Translation = translation;
            s.DependNo = dependNo;
            s.DialogNo = dialogNo;
            s.NewRow = (dialogState == SweetLibrary.LangTextDialogStatus.none ||
                        dialogState == SweetLibrary.LangTextDialogStatus.firstLangText);
            statements.Add(s);
            AddStatementPieces(form, s);
            statement = "";
        }

        /// <summary>
        /// Adds a speaker's name label at left; the statements after it are its dialog.
        /// </summary>
        public void AddCharacter(Control form, string characterName, int left)
        {
            LanguageText character = new LanguageText(false, 0);
            Size size = TextRenderer.MeasureText(characterName, textFont);
            character.label.Font = textFont;
            character.label.Text = characterName;
            character.label.Left = left;
            character.label.Width = size.Width;
            character.label.Height = size.Height;
            character.label.ForeColor = foreColor;
            character.label.BackColor = backColor;
            character.label.Visible = false;
            character.dialogNo = characters.Count;
            characters.Add(character);
            form.Controls.Add(character.label);
            dialogNo = character.dialogNo;
            if (MoveTextPastNames())
            {
                SetTextFont(textFont);
            }
        }

        /// <summary>
        /// Moves the text's left edge, keeping its right edge, to 10 pixels after the widest
        /// name, as the owner's name column is meant to: true when it moved.
        /// </summary>
        private bool MoveTextPastNames()
        {
            SweetLibrary.RectArea area = textArea;
            foreach (LanguageText c in characters)
            {
                area.left = Math.Max(area.left, c.label.Left + c.label.Width + 10);
            }
            if (area.left == textArea.left)
            {
                return false;
            }
            area.width -= area.left - textArea.left;
            TextArea = area;
            return true;
        }

        /// <summary>
        /// Cuts the statement into pieces that fit the rest of the row, starting new rows as
        /// needed.
        /// </summary>
        private void AddStatementPieces(Control form, Statement s)
        {
            string text = s.Text;
            int rightEdge = textArea.left + textArea.width;
            string piece;

            if (s.NewRow)
            {
                leftPos = textArea.left;
            }
            while (text.Length > 0)
            {
                if (leftPos + TextRenderer.MeasureText(text, textFont).Width <= rightEdge)
                {
                    piece = text;
                    text = "";
                }
                else
                {
                    piece = SweetLibrary.RetStrWithWishedWidthforLabel(textFont, ref text, rightEdge - leftPos);
                    if (piece == "")
                    {
                        // Nothing fits in the rest of the row: go on in the next row, where a word
                        // wider than the whole row is taken as it is.
                        if (leftPos != textArea.left)
                        {
                            leftPos = textArea.left;
                            continue;
                        }
                        piece = text;
                        text = "";
                    }
                }
                AddPiece(form, piece, s);
            }
        }

        private void AddPiece(Control form, string piece, Statement s)
        {
            LanguageText t = new LanguageText(hasTooltip, maxTooltipWidth);
            Size size = TextRenderer.MeasureText(piece, textFont);
            t.label.Font = textFont;
            t.label.Text = piece;
            t.label.Left = leftPos;
            t.label.Width = size.Width;
            t.label.Height = size.Height;
            // Index is the piece's position in this list; the click handler and the note mover
            // use it.
            t.label.Index = this.Count;
            t.label.ForeColor = foreColor;
            t.label.BackColor = backColor;
            t.label.Visible = false;
            t.begTime = s.BegTime;
            t.endTime = s.EndTime;
            t.farsiText = s.Translation;
            t.dependNo = s.DependNo;
            t.dialogNo = s.DialogNo;
            if (hasTooltip)
            {
                t.label.Tooltp.Text = s.Translation;
                form.Controls.Add(t.label.Tooltp);
            }
            this.Add(t);
            form.Controls.Add(t.label);
            leftPos += size.Width;
        }

        /// <summary>
        /// Lays the statements out again in a new font.
        /// </summary>
        public void SetTextFont(Font font)
        {
            List<Statement> oldStatements = statements;
            textFont = font;
            for (int c = 0; c < characters.Count; c++)
            {
                characters[c].label.Font = font;
                characters[c].label.Size = TextRenderer.MeasureText(characters[c].label.Text, font);
            }
            MoveTextPastNames();
            RemoveTextControls(false);
            foreach (Statement s in oldStatements)
            {
                statements.Add(s);
                AddStatementPieces(ownerForm, s);
            }
        }

        /// <summary>
        /// Removes the pieces (and the names too when withCharacters) from the form and the
        /// collection.
        /// </summary>
        private void RemoveTextControls(bool withCharacters)
        {
            for (int i = 0; i < this.Count; i++)
            {
                if (hasTooltip)
                {
                    this[i].label.Tooltp.Dispose();
                }
                this[i].label.Dispose();
            }
            this.Clear();
            statements = new List<Statement>();
            if (withCharacters)
            {
                for (int c = 0; c < characters.Count; c++)
                {
                    characters[c].label.Dispose();
                }
                characters.Clear();
            }
            leftPos = textArea.left;
            topIndex = 0;
            bottIndex = 0;
        }
        #endregion

        #region Layout and scrolling
        public void Arrange()
        {
            ArrangeWithoutShowNotes();
            ShowNotes();
        }

        /// <summary>
        /// Shows the rows from the one of TopIndex down as far as the area holds, sets
        /// BottomIndex and hides the rest; each speaker's name stands beside its dialog's first
        /// row.
        /// </summary>
        public void ArrangeWithoutShowNotes()
        {
            if (this.Count == 0)
            {
                return;
            }
            int rowHeight = this[0].label.Height + heightInterval;
            int top = textArea.top;
            int j;

            for (j = 0; j < topIndex; j++)
            {
                SetPieceVisible(j, false);
            }
            for (j = topIndex; j < this.Count; j++)
            {
                if (j > topIndex && this[j].label.Left == textArea.left)
                {
                    top += rowHeight;
                    if (top + this[j].label.Height > textArea.top + textArea.height)
                    {
                        break;
                    }
                }
                this[j].label.Top = top;
                SetPieceVisible(j, textShow);
                this[j].label.BringToFront();
            }
            bottIndex = j - 1;
            for (; j < this.Count; j++)
            {
                SetPieceVisible(j, false);
            }

            for (int c = 0; c < characters.Count; c++)
            {
                int first = FindIndex(delegate(LanguageText t) { return t.dialogNo == c; });
                bool shown = (first >= topIndex && first <= bottIndex);
                characters[c].label.Visible = shown;
                if (shown)
                {
                    characters[c].label.Top = this[first].label.Top;
                    characters[c].label.BringToFront();
                }
            }
        }

        private void SetPieceVisible(int index, bool visible)
        {
            LanguageText t = this[index];
            t.Visible = visible;
            t.label.Visible = visible;
            this[index] = t;
        }

        public void SetTextVisibleState(bool visible)
        {
            textShow = visible;
            ArrangeWithoutShowNotes();
            CheckAndShowTextScroll();
        }

        /// <summary>
        /// A piece that starts at the area's left edge starts a row.
        /// </summary>
        public int CalculateTextLines()
        {
            int lines = 0;
            for (int i = 0; i < this.Count; i++)
            {
                if (this[i].label.Left == textArea.left)
                {
                    lines++;
                }
            }
            return lines;
        }

        /// <summary>
        /// Makes the scroll bar fit the text (one step a row). raiseScrollEvent: the learner's
        /// scrolling raises TextScrollValueChange.
        /// </summary>
        public void MakeScrollReady(bool raiseScrollEvent)
        {
            this.raiseScrollEvent = raiseScrollEvent;
            dummyScrollChange = true;
            textScroll.Maximum = Math.Max(1, CalculateTextLines());
            dummyScrollChange = false;
            SetScrollValue();
            CheckAndShowTextScroll();
        }

        private void CheckAndShowTextScroll()
        {
            textScroll.Visible = (textShow && this.Count > 0 &&
                CalculateTextLines() * (this[0].label.Height + heightInterval) > textArea.height);
            textScroll.BringToFront();
        }

        private void PlaceTextScroll()
        {
            textScroll.Height = textArea.height;
            textScroll.Top = textArea.top;
            textScroll.Left = textArea.left + textArea.width + 3;
        }

        /// <summary>
        /// Puts the scroll bar on the row of TopIndex without re-layout.
        /// </summary>
        private void SetScrollValue()
        {
            if (this.Count == 0)
            {
                return;
            }
            int row = 0;
            for (int i = 0; i <= topIndex && i < this.Count; i++)
            {
                if (this[i].label.Left == textArea.left)
                {
                    row++;
                }
            }
            dummyScrollChange = true;
            textScroll.Value = Math.Min(Math.Max(row, textScroll.Minimum), textScroll.Maximum);
            dummyScrollChange = false;
        }

        private void ScrollValueChangedHandle(object sender, EventArgs e)
        {
            if (dummyScrollChange)
            {
                return;
            }
            int row = 0;
            for (int i = 0; i < this.Count; i++)
            {
                if (this[i].label.Left == textArea.left)
                {
                    row++;
                    if (row >= textScroll.Value)
                    {
                        topIndex = i;
                        break;
                    }
                }
            }
            Arrange();
            if (raiseScrollEvent && TextScrollValueChange != null)
            {
                TextScrollValueChange();
            }
        }

        private int RowStart(int index)
        {
            while (index > 0 && this[index].label.Left != textArea.left)
            {
                index--;
            }
            return index;
        }

        private int FirstIndexOfGroup(int index)
        {
            while (index > 0 && this[index - 1].dependNo == this[index].dependNo)
            {
                index--;
            }
            return index;
        }

        private int LastIndexOfGroup(int index)
        {
            while (index + 1 < this.Count && this[index + 1].dependNo == this[index].dependNo)
            {
                index++;
            }
            return index;
        }

        /// <summary>
        /// Shows the notes on the pieces they belong to (by dependNo and character offset) when
        /// those are shown.
        /// </summary>
        public void ShowNotes()
        {
            for (int i = 0; i < notes.Count; i++)
            {
                if (notes[i] == null)
                {
                    continue;
                }
                int j = 0;
                while (j < this.Count && this[j].dependNo < notes[i].YOfs)
                {
                    j++;
                }
                if (notes[i].Status == MyNote.NoteStatus.Deleted || j == this.Count)
                {
                    notes[i].Visible = false;
                    continue;
                }
                int n = this[j].label.Text.Length;
                while (notes[i].XOfs > n && j + 1 < this.Count)
                {
                    j++;
                    n += this[j].label.Text.Length;
                }
                if (this[j].Visible)
                {
                    notes[i].Top = this[j].label.Top - SweetLibrary.NoteOfsFromLabelTop;
                    notes[i].Left = noteMovement.ComputeLeftOfNote(i, notes[i].CharNo != 0, notes[i].YOfs);
                    notes[i].ShowInCorrectWindowMode();
                }
                else
                {
                    notes[i].Visible = false;
                }
            }
        }
        #endregion

        #region Clicks and the translation
        /// <summary>
        /// Hooks the click on every piece (again after the text was rebuilt).
        /// </summary>
        public void ActiveClickHandler()
        {
            for (int i = 0; i < this.Count; i++)
            {
                this[i].label.MouseClick -= new MouseEventHandler(ClickHandler);
                this[i].label.MouseClick += new MouseEventHandler(ClickHandler);
                this[i].label.Cursor = handCursor ? Cursors.Hand : Cursors.Default;
            }
        }

        /// <summary>
        /// In add-note mode a click places a note; otherwise, with HandCursor, it plays from the
        /// clicked statement. TextClick is raised in both cases.
        /// </summary>
        private void ClickHandler(object sender, MouseEventArgs e)
        {
            int index = ((MyLabel)sender).Index;
            if (noteMovement.AddNoteMode)
            {
                noteMovement.AddNote(index, e.X, false);
            }
            else if (handCursor && player != null && !Recording)
            {
                crnLangText = FirstIndexOfGroup(index);
                oneSentencePlayMode = false;
                player.Ctlcontrols.currentPosition = this[crnLangText].begTime;
                StartPlaying();
            }
            if (TextClick != null)
            {
                TextClick(sender, e);
            }
        }

        /// <summary>
        /// Highlights the statement of the piece and shows its translation.
        /// </summary>
        public void SetTextClicked(int index)
        {
            int group = this[index].dependNo;
            for (int i = 0; i < this.Count; i++)
            {
                LanguageText t = this[i];
                t.clicked = (t.dependNo == group);
                t.label.BackColor = t.clicked ? playHighlightColor : backColor;
                this[i] = t;
            }
            if (translationText != null)
            {
                ShowTranslation(this[index].farsiText);
            }
        }

        /// <summary>
        /// The translation box's place for its usual size; a longer translation grows it upward.
        /// </summary>
        public void SavetranslationTextTopHeight()
        {
            translationTextTop = translationText.Top;
            translationTextHeight = translationText.Height;
        }

        private void ShowTranslation(string text)
        {
            translationText.Text = text;
            int needed = TextRenderer.MeasureText(text, translationText.Font, new Size(translationText.Width, 0),
                TextFormatFlags.WordBreak).Height;
            if (needed > translationTextHeight)
            {
                translationText.Top = translationTextTop + translationTextHeight - needed;
                translationText.Height = needed;
            }
            else
            {
                translationText.Top = translationTextTop;
                translationText.Height = translationTextHeight;
            }
        }
        #endregion

        #region Resizing
        public void SaveWindowNormalStateInfo(ResizeForm resizeForm)
        {
            resizeForm.AddNonControlInfo(normalStateInfoName, textArea, ResizeForm.ControlPositionType.RectArea);
        }

        public void UpdateWindowNormalStateInfo(ResizeForm resizeForm)
        {
            resizeForm.UpdateNonControlInfo(normalStateInfoName, textArea);
        }

        /// <summary>
        /// Keeps the statements at the top and playing, and takes the area and font of the new
        /// window state: the saved normal ones, or scaled ones when maximized.
        /// </summary>
        public void MakeReadyBeforeResize(ResizeForm resizeForm, FormWindowState windowState)
        {
            if (this.Count > 0)
            {
                savedTopDependNo = this[Math.Min(topIndex, this.Count - 1)].dependNo;
                savedCrnDependNo = this[Math.Min(crnLangText, this.Count - 1)].dependNo;
            }
            switch (windowState)
            {
                case FormWindowState.Maximized:
                    TextArea = resizeForm.ScaleArea(textArea, ResizeForm.ControlPositionType.RectArea);
                    textFont = new Font(normalFont.FontFamily, (float)ResizeForm.ScaleImage((double)normalFont.Size), normalFont.Style, normalFont.Unit);
                    break;
                case FormWindowState.Normal:
                    TextArea = resizeForm.NonControlInfo(normalStateInfoName);
                    textFont = normalFont;
                    break;
            }
        }

        /// <summary>
        /// Removes the old text; the owner then loads it again for the new size.
        /// </summary>
        public void MakeReadyAfterResize(Control form)
        {
            mediaPlayTimer.Enabled = false;
            RemoveTextControls(true);
            PlaceTextScroll();
        }

        /// <summary>
        /// Finds the statements kept by MakeReadyBeforeResize in the text loaded again.
        /// </summary>
        public void SetTopAndCrnIndexAfterResize(FormWindowState windowState)
        {
            int top = FindIndex(delegate(LanguageText t) { return t.dependNo == savedTopDependNo; });
            int crn = FindIndex(delegate(LanguageText t) { return t.dependNo == savedCrnDependNo; });
            topIndex = (top == -1) ? 0 : RowStart(top);
            crnLangText = (crn == -1) ? 0 : crn;
        }
        #endregion

        #region Playing
        /// <summary>
        /// Plays from CrnLangText (the owner has put the player there) and follows the sound
        /// with the highlight.
        /// </summary>
        public void PlayBtnClick()
        {
            StartPlaying();
        }

        /// <summary>
        /// Plays from CrnLangText, the owner having moved it to the next statement.
        /// </summary>
        public void GoForward()
        {
            StartPlaying();
        }

        /// <summary>
        /// Plays from the first piece of the statement of CrnLangText, the owner having moved it
        /// back into the previous statement.
        /// </summary>
        public void GoBackward()
        {
            crnLangText = FirstIndexOfGroup(crnLangText);
            StartPlaying();
        }

        private void StartPlaying()
        {
            stopPressed = false;
            ShowPlaying(crnLangText);
            player.Ctlcontrols.play();
            mediaPlayTimer.Enabled = true;
        }

        /// <summary>
        /// Highlights the statement and scrolls it into view.
        /// </summary>
        private void ShowPlaying(int index)
        {
            SetTextClicked(index);
            if (index < topIndex || index > bottIndex)
            {
                topIndex = RowStart(index);
                Arrange();
                SetScrollValue();
            }
        }

        /// <summary>
        /// At the end time of the playing statement, moves the highlight to the next one, or
        /// stops after one statement in OneSentencePlayMode, at the text's end, or when the
        /// sound ended.
        /// </summary>
        private void MediaPlayTimer_Tick(object sender, EventArgs e)
        {
            if (stopPressed)
            {
                mediaPlayTimer.Enabled = false;
                return;
            }
            int last = LastIndexOfGroup(crnLangText);
            bool soundEnded = !IsPlaying();
            if (!soundEnded && player.Ctlcontrols.currentPosition < this[last].endTime)
            {
                return;
            }
            if (!soundEnded && !oneSentencePlayMode && last + 1 < this.Count)
            {
                crnLangText = last + 1;
                ShowPlaying(crnLangText);
                return;
            }
            mediaPlayTimer.Enabled = false;
            StopPlayer();
            oneSentencePlayMode = false;
            if (PlayerStopped != null)
            {
                PlayerStopped();
            }
        }

        private bool IsPlaying()
        {
            return player.playState == WMPLib.WMPPlayState.wmppsPlaying ||
                   player.playState == WMPLib.WMPPlayState.wmppsTransitioning;
        }

        private void StopPlayer()
        {
            if (withMovie)
            {
                player.Ctlcontrols.pause();
            }
            else
            {
                player.Ctlcontrols.stop();
            }
        }
        #endregion

        #region Role play
        public void SetRolePlaySpeekImages(ProgressBar speakPB, Button speakImg)
        {
            this.speakPB = speakPB;
            this.speakImg = speakImg;
        }

        /// <summary>
        /// Starts the role play from the first line. The learner's recordings are
        /// TempFileDir\TmpRec0.wav, TmpRec1.wav ... in the order of the learner's lines.
        /// </summary>
        public void RecBtnClick()
        {
            CloseLogFile();
            recording = true;
            recordComplete = false;
            stopPressed = false;
            oneSentencePlayMode = false;
            recordNo = 0;
            topIndex = 0;
            Arrange();
            SetScrollValue();
            StartTurn(0);
        }

        /// <summary>
        /// Marks the learner's statement as said right or not; a line not said right shows red.
        /// </summary>
        public void SetUserDone(int index, bool done)
        {
            int group = this[index].dependNo;
            for (int i = 0; i < this.Count; i++)
            {
                if (this[i].dependNo == group)
                {
                    LanguageText t = this[i];
                    t.IsUserDoneCorrectly = done;
                    t.label.ForeColor = done ? foreColor : Color.Red;
                    this[i] = t;
                }
            }
        }

        public void SetAllUserDoneToCorrect()
        {
            for (int i = 0; i < this.Count; i++)
            {
                LanguageText t = this[i];
                t.IsUserDoneCorrectly = true;
                t.label.ForeColor = foreColor;
                this[i] = t;
            }
        }

        /// <summary>
        /// The recording of the learner's current line.
        /// </summary>
        public RecordVoice GetLastRecordVoice()
        {
            return lastRecordVoice;
        }

        public void SetLastRecordVoice(RecordVoice v)
        {
            lastRecordVoice = v;
        }

        /// <summary>
        /// The recognition of the learner's line is over: the role play goes on with the next
        /// line at the next tick, so the owner may still mark CrnLangText. When the owner has
        /// stopped it, the role play ends.
        /// </summary>
        public void ContinueAfterSpeechRecognition()
        {
            if (step == RolePlayStep.PlayModel)
            {
                StopPlayer();
            }
            if (!Recording)
            {
                recPlayTimer.Enabled = false;
                recording = false;
                step = RolePlayStep.None;
                return;
            }
            step = RolePlayStep.Next;
            recPlayTimer.Enabled = true;
        }

        /// <summary>
        /// Closes the recording file that a stopped role play left open, and stops the timers.
        /// </summary>
        public void CloseLogFile()
        {
            mediaPlayTimer.Enabled = false;
            recPlayTimer.Enabled = false;
            if (sound != null && sound.SoundCapturing)
            {
                sound.StopRecord();
            }
        }

        private bool IsUserLine(int index)
        {
            if (!rolePlayMode || this[index].dialogNo >= characters.Count)
            {
                return false;
            }
            string name = characters[this[index].dialogNo].label.Text;
            if (name.IndexOf(":") != -1)
            {
                name = name.Substring(0, name.IndexOf(":"));
            }
            return name.Trim() == selectedPersonName;
        }

        private string StatementText(int index)
        {
            int group = this[index].dependNo;
            return statements.Find(delegate(Statement s) { return s.DependNo == group; }).Text;
        }

        private double LineEndTime()
        {
            return this[LastIndexOfGroup(crnLangText)].endTime;
        }

        /// <summary>
        /// One line of the role play: the others' lines play; at the learner's line the
        /// recognition is asked for, or the learner is recorded.
        /// </summary>
        private void StartTurn(int index)
        {
            crnLangText = index;
            ShowPlaying(index);
            if (!IsUserLine(index))
            {
                PlayLine(RolePlayStep.PlayOriginal);
                return;
            }
            lastRecordVoice.FileName = SweetLibrary.TempFileDir + "TmpRec" + recordNo.ToString() + ".wav";
            lastRecordVoice.Duration = 0;
            recordNo++;
            if (compareWithSoundEngine)
            {
                step = RolePlayStep.WaitRecognition;
                recPlayTimer.Enabled = false;
                if (StartSpeechRecognition != null)
                {
                    StartSpeechRecognition(index, StatementText(index));
                }
                if (userEnglishLevel == 0 && step == RolePlayStep.WaitRecognition)
                {
                    PlayLine(RolePlayStep.PlayModel);
                }
                return;
            }
            StartRecording();
        }

        private void PlayLine(RolePlayStep playStep)
        {
            step = playStep;
            player.Ctlcontrols.currentPosition = this[crnLangText].begTime;
            player.Ctlcontrols.play();
            recPlayTimer.Enabled = true;
        }

        /// <summary>
        /// Records the learner's line (16 kHz, 16 bit, mono) for the original's length times the
        /// level's factor, showing the time left.
        /// </summary>
        private void StartRecording()
        {
            if (sound == null)
            {
                sound = new Sound();
                sound.SetWaveFormat(16000, 16, 1);
            }
            stepMilliseconds = (LineEndTime() - this[crnLangText].begTime) * 1000 * recordTimeFactors[userEnglishLevel];
            lastRecordVoice.Duration = stepMilliseconds;
            sound.StartRecord(lastRecordVoice.FileName);
            speakPB.Maximum = Math.Max(1, Convert.ToInt32(stepMilliseconds));
            speakPB.Value = 0;
            ShowSpeakImages(true);
            step = RolePlayStep.Record;
            stepStart = DateTime.Now;
            recPlayTimer.Enabled = true;
        }

        private void ShowSpeakImages(bool visible)
        {
            speakImg.Visible = visible;
            speakPB.Visible = visible;
            if (visible)
            {
                speakImg.BringToFront();
                speakPB.BringToFront();
            }
        }

        private void RecPlayTimer_Tick(object sender, EventArgs e)
        {
            double elapsed = (DateTime.Now - stepStart).TotalMilliseconds;
            switch (step)
            {
                case RolePlayStep.PlayOriginal:
                case RolePlayStep.PlayModel:
                case RolePlayStep.CompareOriginal:
                    if (IsPlaying() && player.Ctlcontrols.currentPosition < LineEndTime())
                    {
                        return;
                    }
                    StopPlayer();
                    if (step == RolePlayStep.PlayOriginal)
                    {
                        NextTurn();
                    }
                    else if (step == RolePlayStep.PlayModel)
                    {
                        step = RolePlayStep.WaitRecognition;
                        recPlayTimer.Enabled = false;
                        if (PlayToEndTimeWasDone != null)
                        {
                            PlayToEndTimeWasDone();
                        }
                    }
                    else
                    {
                        sound.OpenFileForPlay(ownerForm, lastRecordVoice.FileName);
                        sound.Play();
                        step = RolePlayStep.CompareUser;
                        stepStart = DateTime.Now;
                        stepMilliseconds = lastRecordVoice.Duration;
                    }
                    break;
                case RolePlayStep.Record:
                    if (elapsed < stepMilliseconds)
                    {
                        speakPB.Value = Math.Min(speakPB.Maximum, Convert.ToInt32(elapsed));
                        return;
                    }
                    sound.StopRecord();
                    ShowSpeakImages(false);
                    if (compareWithOriginalSound && compareCnt > 0)
                    {
                        comparesLeft = compareCnt;
                        PlayLine(RolePlayStep.CompareOriginal);
                    }
                    else
                    {
                        NextTurn();
                    }
                    break;
                case RolePlayStep.CompareUser:
                    if (elapsed < stepMilliseconds)
                    {
                        return;
                    }
                    sound.Stop();
                    comparesLeft--;
                    if (comparesLeft > 0)
                    {
                        PlayLine(RolePlayStep.CompareOriginal);
                    }
                    else
                    {
                        NextTurn();
                    }
                    break;
                case RolePlayStep.Next:
                    NextTurn();
                    break;
                default:
                    recPlayTimer.Enabled = false;
                    break;
            }
        }

        /// <summary>
        /// Goes on with the next statement, or ends the role play after the last one.
        /// </summary>
        private void NextTurn()
        {
            int next = LastIndexOfGroup(crnLangText) + 1;
            if (next < this.Count)
            {
                StartTurn(next);
                return;
            }
            recPlayTimer.Enabled = false;
            step = RolePlayStep.None;
            recording = false;
            recordComplete = true;
            if (RecordCompleted != null)
            {
                RecordCompleted();
            }
        }
        #endregion
    }
}
