/*
 * Runs a borderless dictionary window that lists words fourteen at a time beside a vertical scroll
 * bar, shows the selected word's description rows in a panel and can speak the word aloud. The
 * scroll bar, arrow and page keys in the search box, clicks on a word and typed search text all
 * change two values: the first record shown (currentRecNo) and the selected row (currentEntry).
 * The form then refills the word labels with LoadDictionaryEntries and highlights a row with
 * SetEntryBackClicked, which also fills the search box and the description panel. Code that
 * changes the scroll bar or search box sets dummyChange first, so their change handlers ignore
 * those updates. The dictionary store is opened in Load and closed in FormClosed, and the
 * constructor picks the speech engine.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Speech.Synthesis;
using SpeechLib;

namespace Fennoro
{
    public class Dictionary : Form
    {
        private MyDictionary dictionary = new MyDictionary();
        // The next variable is used to set the contents in the search text box from the selected entry, but not in other cases !!!
        private bool setSrchWord = true;

        /// <summary>
        /// Only top and left are used, to place the first word label when the labels are created.
        /// </summary>
        private SweetLibrary.RectArea wordArea;          // A rectangle area where the words will be placed on the left
        private bool dummyChange;           // To indicate internal change of the scrolbar (NOT from user)
        /// <summary>
        /// Page size: LoadDictionaryEntries reads this many records, and paging, clamping and
        /// row-index arithmetic all depend on it.
        /// </summary>
        private short maxDisplayedEntries = 14;  // Number of words displayed
        /// <summary>
        /// Row index on the current page, 0 to maxDisplayedEntries - 1; the record number is
        /// currentRecNo + currentEntry.
        /// </summary>
        private short currentEntry;         // The Index of the entry currently selected must be calculated adding
                                            // the postion of the scrolbar
        private int currentRecNo;           // The relative number of the first entry to display in all entries

        /// <summary>
        /// Filled with one label per row on the first load, then reused; its positions match each
        /// label's Index.
        /// </summary>
        private List<DictionaryEntry> entries = new List<DictionaryEntry>();
        /// <summary>
        /// Description row labels now in the panel, used to stack the next row under the last one.
        /// </summary>
        private List<Label> descriptions = new List<Label>();
        /// <summary>
        /// Files named here are deleted when the form closes.
        /// </summary>
        protected List<string> tmpFileNames = new List<string>();

        private IContainer components;
        private TextBox srchWord;
        private Label wordPattern;
        private Panel dscrpPanel;
        private Label dscrpRowPattern;
        protected MyButton closeBtn;
        private VScrollBar wordScrollBar;
        private Timer findEntryTimer;
        protected MyButton speakerBtn;
        protected PictureBox pictureBoxCloseBtn;
        protected Timer timerForCloseFormAfterFlashObjectClick;

        public Dictionary()
        {
            // UserPaint, AllPaintingInWmPaint and DoubleBuffer together paint the form off-screen,
            // which reduces flicker over the stretched background image.
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            SetStyle(ControlStyles.UserPaint
                   | ControlStyles.AllPaintingInWmPaint
                   | ControlStyles.DoubleBuffer, true);

            InitializeComponent();

            // Pattern width sets the width of every description row, leaving 20 pixels at the
            // right; with the designer sizes it is 428 - 7 - 20 = 401.
            dscrpRowPattern.Width = dscrpPanel.Width - dscrpRowPattern.Left - 20;

            // recognizerAudio is a field initializer, so it exists before this constructor body
            // runs.
            crnSpeechEngineVersion = SweetLibrary.CheckForUsingSpeechLib(recognizerAudio.Recognizer.Id);

            // Only one synthesizer field is created, matched to the engine type; for any other
            // type both stay null and Speek does nothing.
            switch (crnSpeechEngineVersion)
            {
                case SweetLibrary.SpeechEngineType.UV3_5:
                case SweetLibrary.SpeechEngineType.UCE_3_2:
                    textToSpeechOld = new SpVoice();
                    break;
                case SweetLibrary.SpeechEngineType.UV4:
                    textToSpeechNew = new SpeechSynthesizer();
                    break;
            }

            // The designer image is replaced only when the resource loads; otherwise the picture
            // box keeps no image.
            Image imgExitFlash = SharedResources.LoadImageFromResourceFile("exit BTN.gif");

            if (imgExitFlash != null)
            {
                this.pictureBoxCloseBtn.Image = imgExitFlash;
            }

            this.SetThisFormFlashButtonSizePosition();
        }

        private void closeBtn_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void Dictionary_Load(object sender, EventArgs e)
        {
            // wordArea.width and height are assigned here but are not read in this class.
            wordArea.top = wordPattern.Top;
            wordArea.left = wordPattern.Left;
            wordArea.height = dscrpPanel.Height;
            wordArea.width = wordPattern.Left - wordScrollBar.Left;

            // The store must be open before it can be counted or read.
            dictionary.Open();

            int numOfEntries = dictionary.GetNumberOfEntries();

            // Records are numbered from 1, so the scroll value is a record number. With
            // LargeChange 1, the user can drag the value up to Maximum itself.
            wordScrollBar.Minimum = 1;
            wordScrollBar.Maximum = numOfEntries;
            wordScrollBar.SmallChange = 1;
            wordScrollBar.LargeChange = 1;

            currentRecNo = 1;
            wordScrollBar.Value = currentRecNo;
            currentEntry = 0;

            // Builds the labels on this first call and highlights row 0.
            LoadDictionaryEntries(currentRecNo);
        }

        private void Dictionary_FormClosed(object sender, FormClosedEventArgs e)
        {
            dictionary.Close();
            // Cleanup runs after the form has closed, whether it closed from the hidden close
            // button or the picture box timer.
            SweetLibrary.DeleteTmpFiles(tmpFileNames);
        }

        private void wordScrollBar_ValueChanged(object sender, EventArgs e)
        {
            // Skips changes made by the keyboard and search code, which set the scroll value to
            // the selected record rather than the first shown record.
            if (dummyChange) return;

            dummyChange = true;

            // Keeps a full page in range. With 100 records, a value of 95 becomes 100 - 14 + 1 =
            // 87, so records 87 to 100 are shown. The flag stops this assignment from re-entering
            // the handler.
            if (wordScrollBar.Value + maxDisplayedEntries > wordScrollBar.Maximum + 1)
            {
                wordScrollBar.Value = wordScrollBar.Maximum - maxDisplayedEntries + 1;
            }

            dummyChange = false;

            this.currentRecNo = wordScrollBar.Value;
            LoadDictionaryEntries(wordScrollBar.Value);
        }

        /// <summary>
        /// Reads maxDisplayedEntries records starting at fromRec into the row labels, then
        /// re-applies the current highlight.
        /// </summary>
        private void LoadDictionaryEntries(int fromRec)
        {
            DictionaryEntry entry = new DictionaryEntry();
            int recNo;
            int top = wordArea.top;
            MyDictionary.WordRecord wordRec;
            bool createNewLable;

            // An empty list means this is the first load, so the labels are created and added to
            // the form. Later loads only change their text and record.
            if (entries.Count == 0)
            {
                createNewLable = true;
            }
            else
            {
                createNewLable = false;
            }

            recNo = fromRec;

            for (short i = 0; i < maxDisplayedEntries; i++)
            {
                if (createNewLable)
                {
                    // Each new label gets its row number as Index, which EntryClickHandler uses to
                    // find the clicked row. Rows are stacked by label height.
                    entry.lable = new MyLabel(false, 0);
                    entry.lable.Font = new Font(wordPattern.Font.Name, wordPattern.Font.Size, wordPattern.Font.Style, wordPattern.Font.Unit);
                    entry.lable.Index = i;
                    entry.lable.Cursor = Cursors.Hand;
                    entry.lable.Width = wordPattern.Width;
                    entry.lable.Left = wordArea.left;
                    entry.lable.Top = top;
                    top += entry.lable.Height;
                    entry.lable.Click += new EventHandler(EntryClickHandler);
                }
                else
                {
                    // DictionaryEntry is a struct, so this is a copy; the assignment back into
                    // entries keeps the new wordRec.
                    entry = entries[i];
                }

                entry.lable.ForeColor = wordPattern.ForeColor;
                entry.lable.BackColor = Color.Transparent;

                wordRec = dictionary.ReadWordRecord(recNo);
                // The stored word's first character is dropped from all text shown or spoken.
                entry.lable.Text = wordRec.Word.Substring(1);
                entry.wordRec = wordRec;
                if (createNewLable)
                {
                    entries.Add(entry);
                    this.Controls.Add(entries[entries.Count - 1].lable);
                }
                else
                {
                    entries[i] = entry;
                }
                recNo++;
            }

            SetEntryBackClicked(currentEntry);

        }

        private void EntryClickHandler(object sender, EventArgs e)
        {
            // The label's Index is its position in entries, so it can be used as currentEntry
            // directly.
            currentEntry = (short)((MyLabel)sender).Index;
            SetEntryBackClicked(currentEntry);
        }

        /// <summary>
        /// Highlights row Index with the pattern's back colour and black text, and resets every
        /// other row.
        /// </summary>
        private void SetEntryBackClicked(int Index)
        {
            for (short i = 0; i < entries.Count; i++)
            {
                if (i == Index)
                {
                    entries[i].lable.BackColor = wordPattern.BackColor;
                    entries[i].lable.ForeColor = Color.Black;
                }
                else
                {
                    entries[i].lable.BackColor = Color.Transparent;
                    entries[i].lable.ForeColor = wordPattern.ForeColor;
                }
            }

            // setSrchWord is false while a typed search is being applied, so the user's text is
            // not overwritten. The text is selected so the next keystroke replaces it, and
            // dummyChange stops this update from starting another search.
            if (this.setSrchWord)
            {
                dummyChange = true;
                this.srchWord.Text = entries[currentEntry].wordRec.Word.Substring(1);
                this.srchWord.SelectionStart = 0;
                this.srchWord.SelectionLength = this.srchWord.Text.Length;
                dummyChange = false;
            }

            ShowEntryDescription(entries[Index].wordRec);

        }

        /// <summary>
        /// Shows the word's description records from BegDscrpRec to EndDscrpRec. A negative
        /// BegDscrpRec leaves the panel unchanged, so the previous description stays visible.
        /// </summary>
        private void ShowEntryDescription(MyDictionary.WordRecord wordRec)
        {
            MyDictionary.DscrpRecord dscrpRec;
            int dscrpRowTop = 6;
            string descrip = "";


            if (wordRec.BegDscrpRec >= 0)
            {
                string dscrpRow;

                // This also removes the hidden pattern label from the panel; it is still read for
                // font, width and position.
                this.dscrpPanel.Controls.Clear();
                descriptions.Clear();

                for (int i = wordRec.BegDscrpRec; i <= wordRec.EndDscrpRec; i++)
                {
                    dscrpRec = dictionary.ReadDescriptionRecord(i);

                    // The first two characters of each record are a layout code for
                    // AddDescriptionRow, and the rest is the text.
                    descrip = dscrpRec.Txt.Substring(2);

                    if (descrip == "")
                    {
                        // An empty text becomes a single space so the loop below still adds one
                        // blank row.
                        dscrpRow = " ";
                    }
                    else
                    {
                        dscrpRow = SweetLibrary.RetStrWithWishedWidthforLabel(this.dscrpRowPattern.Font, ref descrip, this.dscrpRowPattern.Width);
                    }

                    // RetStrWithWishedWidthforLabel takes descrip by ref and returns the next
                    // piece that fits the row width. Rows are added and stacked until it returns
                    // "".
                    while (dscrpRow != "")
                    {
                        AddDescriptionRow(dscrpRec.Txt.Substring(0, 2).ToUpper(), dscrpRow, dscrpRowTop);
                        dscrpRowTop += descriptions[descriptions.Count - 1].Height;
                        dscrpRow = SweetLibrary.RetStrWithWishedWidthforLabel(this.dscrpRowPattern.Font, ref descrip, this.dscrpRowPattern.Width);
                    }
                }
            }
        }

        private void AddDescriptionRow(string cmdStr, string str, int dscrpRowTop)
        {
            Label newLabel = new Label();
            newLabel.Text = str;
            newLabel.AutoSize = false;
            newLabel.Width = this.dscrpRowPattern.Width;
            newLabel.Height = this.dscrpRowPattern.Height;
            newLabel.Font = new Font(this.dscrpRowPattern.Font, this.dscrpRowPattern.Font.Style);
            newLabel.BorderStyle = BorderStyle.None;
            newLabel.Left = this.dscrpRowPattern.Left;
            newLabel.Top = dscrpRowTop;
            newLabel.BackColor = this.dscrpRowPattern.BackColor;
            dscrpRowTop += newLabel.Height;

            // Codes ending in R are laid out right to left; codes ending in L are laid out left to
            // right in blue. Any other code keeps the defaults.
            switch (cmdStr)
            {
                case "3R":
                    newLabel.RightToLeft = RightToLeft.Yes;
                    break;
                case "1R":
                    newLabel.RightToLeft = RightToLeft.Yes;
                    break;
                case "1L":
                    newLabel.RightToLeft = RightToLeft.No;
                    newLabel.ForeColor = Color.Blue;
                    break;
                case "3L":
                    newLabel.RightToLeft = RightToLeft.No;
                    newLabel.ForeColor = Color.Blue;
                    break;
            }

            this.dscrpPanel.Controls.Add(newLabel);
            descriptions.Add(newLabel);
        }

        /// <summary>
        /// Keys move the selection or page and then keep the scroll bar in step; only a page change
        /// reloads the labels.
        /// </summary>
        private void srchWord_KeyUp(object sender, KeyEventArgs e)
        {
            bool displayChanged = false;

            switch (e.KeyCode)
            {
                case Keys.Up:
                    this.currentEntry--;
                    // Moving above row 0 when the page does not start at 1 goes back one page and
                    // selects its last row. Clamped example: page at 5, row 0, Up gives 5 - 14 =
                    // -9, so the page starts at 1 with row -9 + 14 - 2 = 3, which is record 4, the
                    // record just above 5.
                    if (currentEntry < 0 & currentRecNo > 1)
                    {
                        currentRecNo -= maxDisplayedEntries;
                        currentEntry = (short)(maxDisplayedEntries - 1);
                        if (currentRecNo < 1)
                        {
                            currentEntry = (short)(currentRecNo + maxDisplayedEntries - 2);
                            currentRecNo = 1;
                        }

                        displayChanged = true;
                    }
                    else
                    {
                        if (currentEntry < 0)
                        {
                            currentEntry = 0;
                        }
                        SetEntryBackClicked(currentEntry);
                    }
                    break;
                case Keys.Down:
                    this.currentEntry++;
                    // Moving below the last row when another page exists goes forward one page.
                    // Example with 100 records, page at 80, last row: the page moves to 94, which
                    // is clamped to 87 with row 94 - 87 = 7, so record 94 is selected.
                    if (currentEntry >= maxDisplayedEntries & currentRecNo + maxDisplayedEntries <= wordScrollBar.Maximum)
                    {
                        currentRecNo += maxDisplayedEntries;
                        currentEntry = 0;
                        if (currentRecNo > wordScrollBar.Maximum - maxDisplayedEntries + 1)
                        {
                            currentEntry = (short)(currentRecNo - (wordScrollBar.Maximum - maxDisplayedEntries + 1));
                            currentRecNo = wordScrollBar.Maximum - maxDisplayedEntries + 1;
                        }

                        displayChanged = true;
                    }
                    else
                    {
                        if (currentEntry >= maxDisplayedEntries)
                        {
                            currentEntry = (short)(maxDisplayedEntries - 1);
                        }
                        SetEntryBackClicked(currentEntry);
                    }
                    break;
                case Keys.PageUp:
                    currentRecNo -= maxDisplayedEntries;
                    if (currentRecNo < 1)
                    {
                        currentRecNo = 1;
                    }

                    displayChanged = true;
                    currentEntry = 0;
                    break;
                case Keys.PageDown:
                    currentRecNo += maxDisplayedEntries;
                    if (currentRecNo > wordScrollBar.Maximum - maxDisplayedEntries + 1)
                    {
                        currentRecNo = wordScrollBar.Maximum - maxDisplayedEntries + 1;
                    }

                    displayChanged = true;
                    currentEntry = 0;
                    break;
                // The Right key changes nothing, but the scroll value below is still re-synced.
                case Keys.Right:
                    break;
            }

            this.setSrchWord = true;
            if (displayChanged)
            {
                this.LoadDictionaryEntries(currentRecNo);
            }

            this.dummyChange = true;
            // The scroll value is set to the selected record, not the page start; dummyChange
            // keeps ValueChanged from reloading at this position.
            wordScrollBar.Value = currentRecNo + currentEntry;
            this.dummyChange = false;


        }

        /// <summary>
        /// The timer is enabled by typing and runs once per pause, so a search happens after the
        /// typing stops rather than on every key.
        /// </summary>
        private void findEntryTimer_Tick(object sender, EventArgs e)
        {
            findEntryTimer.Enabled = false;
            this.setSrchWord = false;

            if (srchWord.Text.Trim() != "")
            {
                this.FindEntryAndSetSelected(srchWord.Text.ToUpper());
            }
        }

        /// <summary>
        /// Finds the typed word and selects it, keeping the current page when the match is already
        /// shown on it.
        /// </summary>
        private void FindEntryAndSetSelected(string word)
        {
            int recNo;
            int i1, i2;
            // FindEntry returns the record number, or -1 when nothing matches, in which case the
            // selection is unchanged.
            recNo = dictionary.FindEntry(word, wordScrollBar.Maximum);
            if (recNo != -1)
            {
                i1 = currentRecNo + maxDisplayedEntries - 1;
                if (recNo <= i1)
                {
                    // True when recNo is after currentRecNo and no further than the last row; the
                    // row is then recNo - currentRecNo. Setting the value silently avoids a
                    // reload.
                    if (i1 >= recNo && i1 - recNo < maxDisplayedEntries - 1)
                    {
                        this.currentEntry = (short)(maxDisplayedEntries - (i1 - recNo) - 1);
                        this.dummyChange = true;
                        wordScrollBar.Value = recNo;
                        this.dummyChange = false;
                        SetEntryBackClicked(currentEntry);
                    }
                    else
                    {
                        // The match is at or above the page start, so the page is reloaded from it
                        // through ValueChanged and it becomes row 0.
                        this.currentEntry = 0;
                        wordScrollBar.Value = recNo;
                    }
                }
                else
                {
                    i2 = wordScrollBar.Maximum - recNo;
                    // Near the end, ValueChanged moves the start back to Maximum - 13, so the row
                    // is offset. Example with 100 records and a match at 95: i2 = 5 and the row is
                    // 8, so 87 + 8 = 95.
                    if (i2 < maxDisplayedEntries - 1)
                    {
                        this.currentEntry = (short)(maxDisplayedEntries - i2 - 1);
                    }
                    else
                    {
                        this.currentEntry = 0;
                    }
                    wordScrollBar.Value = recNo;

                }
            }

        }

        private void srchWord_TextChanged(object sender, EventArgs e)
        {
            // Only user typing starts the search timer, because changes made by the code set
            // dummyChange first.
            if (!this.dummyChange) this.findEntryTimer.Enabled = true;
        }

#region Speech

        private SpeechLib.SpInprocRecognizer recognizerAudio = new SpeechLib.SpInprocRecognizerClass();
        private SweetLibrary.SpeechEngineType crnSpeechEngineVersion;

        //speech
        private SpeechSynthesizer textToSpeechNew;
        private SpeechLib.SpVoice textToSpeechOld;

        /// <summary>
        /// Removes everything from the first "[" onward and replaces each "/" with " ." (j limits
        /// the check to the first st entry). For example, "a/b [x]" becomes "a .b ".
        /// </summary>
        private string RemoveNonPronouncableChars(string str)
        {
            int i;
            string ch, tmp;
            string[] st = {
						 "/",
						 "."
					 };
            int j, k, l;
            k = str.IndexOf("[");
            if (k != -1)
            {
                str = str.Substring(0, k);
            }
            j = 1;
            tmp = "";
            for (i = 0; i < str.Length; i++)
            {
                ch = str.Substring(i, 1);
                for (l = 0; l < j; l++)
                {
                    if (ch == st[l])
                    {
                        ch = " .";
                        break;
                    }
                }
                tmp += ch;
            }
            return tmp;
        }

        /// <summary>
        /// Speaks with the engine chosen in the constructor; the rate is assigned after the speak
        /// call is made.
        /// </summary>
        private void Speek(string str) 
        {
            switch (crnSpeechEngineVersion)
            {
                case SweetLibrary.SpeechEngineType.UV3_5:
                case SweetLibrary.SpeechEngineType.UCE_3_2:
                    this.textToSpeechOld.Speak(this.RemoveNonPronouncableChars(str), SpeechVoiceSpeakFlags.SVSFPurgeBeforeSpeak);
                    this.textToSpeechOld.Rate = -2;
                    break;
                case SweetLibrary.SpeechEngineType.UV4:
                    textToSpeechNew.SpeakAsync(this.RemoveNonPronouncableChars(str));
                    textToSpeechNew.Rate = -5;
                    break;
            }
        }

        private void speakerBtn_Click(object sender, EventArgs e)
        {
            // Speaks the selected row's word, with the same first character dropped as in the
            // label.
            this.Speek(this.entries[currentEntry].wordRec.Word.Substring(1));
    	}

#endregion

        /// <summary>
        /// Repeats the designer size and position of the close picture box after its image is
        /// replaced.
        /// </summary>
        private void SetThisFormFlashButtonSizePosition()
        {
            this.pictureBoxCloseBtn.Width = 46;
            this.pictureBoxCloseBtn.Height = 20;
            this.pictureBoxCloseBtn.Left = 672;
            this.pictureBoxCloseBtn.Top = 9;
        }

        private void pictureBoxCloseBtn_Click(object sender, EventArgs e)
        {
            // The form is closed on a later timer tick rather than inside this click handler.
            this.timerForCloseFormAfterFlashObjectClick.Enabled = true;
        }

        private void timerForCloseFormAfterFlashObjectClick_Tick(object sender, EventArgs e)
        {
            this.timerForCloseFormAfterFlashObjectClick.Enabled = false;
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and connects every handler in this class. wordPattern and
        /// dscrpRowPattern are hidden templates whose fonts, colours and sizes are copied, closeBtn
        /// is hidden, and findEntryTimer keeps the default interval.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Dictionary));
            this.srchWord = new TextBox();
            this.wordPattern = new Label();
            this.dscrpPanel = new Panel();
            this.dscrpRowPattern = new Label();
            this.wordScrollBar = new VScrollBar();
            this.findEntryTimer = new Timer(this.components);
            this.closeBtn = new MyButton();
            this.speakerBtn = new MyButton();
            this.pictureBoxCloseBtn = new PictureBox();
            this.timerForCloseFormAfterFlashObjectClick = new Timer(this.components);
            this.dscrpPanel.SuspendLayout();
            ((ISupportInitialize)(this.closeBtn)).BeginInit();
            ((ISupportInitialize)(this.speakerBtn)).BeginInit();
            ((ISupportInitialize)(this.pictureBoxCloseBtn)).BeginInit();
            this.SuspendLayout();
            // 
            // srchWord
            // 
            this.srchWord.BackColor = Color.WhiteSmoke;
            this.srchWord.Font = new Font("Times New Roman", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.srchWord.ForeColor = Color.Black;
            this.srchWord.Location = new Point(14, 52);
            this.srchWord.Name = "srchWord";
            this.srchWord.Size = new Size(275, 25);
            this.srchWord.TabIndex = 1;
            this.srchWord.TextChanged += new EventHandler(this.srchWord_TextChanged);
            this.srchWord.KeyUp += new KeyEventHandler(this.srchWord_KeyUp);
            // 
            // wordPattern
            // 
            this.wordPattern.BackColor = Color.LightGray;
            this.wordPattern.Font = new Font("Times New Roman", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.wordPattern.ForeColor = Color.Olive;
            this.wordPattern.Location = new Point(15, 79);
            this.wordPattern.Name = "wordPattern";
            this.wordPattern.Size = new Size(255, 28);
            this.wordPattern.TabIndex = 70;
            this.wordPattern.Text = "Word";
            this.wordPattern.Visible = false;
            // 
            // dscrpPanel
            // 
            this.dscrpPanel.AutoScroll = true;
            this.dscrpPanel.BackColor = Color.White;
            this.dscrpPanel.BackgroundImage = ((Image)(resources.GetObject("dscrpPanel.BackgroundImage")));
            this.dscrpPanel.BackgroundImageLayout = ImageLayout.Stretch;
            this.dscrpPanel.BorderStyle = BorderStyle.FixedSingle;
            this.dscrpPanel.Controls.Add(this.dscrpRowPattern);
            this.dscrpPanel.Location = new Point(290, 82);
            this.dscrpPanel.Name = "dscrpPanel";
            this.dscrpPanel.Size = new Size(428, 334);
            this.dscrpPanel.TabIndex = 71;
            // 
            // dscrpRowPattern
            // 
            this.dscrpRowPattern.BackColor = Color.Transparent;
            this.dscrpRowPattern.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.dscrpRowPattern.Location = new Point(7, 5);
            this.dscrpRowPattern.Name = "dscrpRowPattern";
            this.dscrpRowPattern.Size = new Size(414, 20);
            this.dscrpRowPattern.TabIndex = 30;
            this.dscrpRowPattern.Text = "label11";
            this.dscrpRowPattern.Visible = false;
            // 
            // wordScrollBar
            // 
            this.wordScrollBar.Location = new Point(273, 82);
            this.wordScrollBar.Name = "wordScrollBar";
            this.wordScrollBar.Size = new Size(14, 334);
            this.wordScrollBar.TabIndex = 73;
            this.wordScrollBar.ValueChanged += new EventHandler(this.wordScrollBar_ValueChanged);
            // 
            // findEntryTimer
            // 
            this.findEntryTimer.Tick += new EventHandler(this.findEntryTimer_Tick);
            // 
            // closeBtn
            // 
            this.closeBtn.AlwaysClicked = false;
            this.closeBtn.BackgroundImage = ((Image)(resources.GetObject("closeBtn.BackgroundImage")));
            this.closeBtn.BackgroundImageLayout = ImageLayout.Stretch;
            this.closeBtn.ClickImageFileName = "SPECIALEXITbtnClick.jpg";
            this.closeBtn.Has3StateImages = true;
            this.closeBtn.Index = ((byte)(0));
            this.closeBtn.IsImageFromAVPath = false;
            this.closeBtn.Location = new Point(685, 9);
            this.closeBtn.Margin = new Padding(0);
            this.closeBtn.Name = "closeBtn";
            this.closeBtn.NormalImageFileName = "SPECIALEXITbtnNorm.jpg";
            this.closeBtn.OverImageFileName = "SPECIALEXITbtnOver.jpg";
            this.closeBtn.RightTooltipAlign = false;
            this.closeBtn.Size = new Size(33, 27);
            this.closeBtn.TabIndex = 72;
            this.closeBtn.TabStop = false;
            this.closeBtn.Visible = false;
            this.closeBtn.Click += new EventHandler(this.closeBtn_Click);
            // 
            // speakerBtn
            // 
            this.speakerBtn.AlwaysClicked = false;
            this.speakerBtn.BackColor = Color.Transparent;
            this.speakerBtn.BackgroundImage = ((Image)(resources.GetObject("speakerBtn.BackgroundImage")));
            this.speakerBtn.BackgroundImageLayout = ImageLayout.Stretch;
            this.speakerBtn.ClickImageFileName = "SpeechRecogSpeakerClick.jpg";
            this.speakerBtn.Has3StateImages = true;
            this.speakerBtn.Index = ((byte)(0));
            this.speakerBtn.IsImageFromAVPath = false;
            this.speakerBtn.Location = new Point(292, 52);
            this.speakerBtn.Margin = new Padding(0);
            this.speakerBtn.Name = "speakerBtn";
            this.speakerBtn.NormalImageFileName = "SpeechRecogSpeakerNorm.jpg";
            this.speakerBtn.OverImageFileName = "SpeechRecogSpeakerOver.jpg";
            this.speakerBtn.RightTooltipAlign = true;
            this.speakerBtn.Size = new Size(30, 27);
            this.speakerBtn.TabIndex = 96;
            this.speakerBtn.TabStop = false;
            this.speakerBtn.Click += new EventHandler(this.speakerBtn_Click);
            // 
            // pictureBoxCloseBtn
            // 
            this.pictureBoxCloseBtn.Enabled = true;
            this.pictureBoxCloseBtn.Location = new Point(672, 9);
            this.pictureBoxCloseBtn.Name = "pictureBoxCloseBtn";
            this.pictureBoxCloseBtn.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureBoxCloseBtn.Cursor = SweetLibrary.GetButtonMouseIcon();
            this.pictureBoxCloseBtn.Size = new Size(46, 20);
            this.pictureBoxCloseBtn.TabIndex = 118;
            this.pictureBoxCloseBtn.Click += new EventHandler(this.pictureBoxCloseBtn_Click);
            // 
            // timerForCloseFormAfterFlashObjectClick
            // 
            this.timerForCloseFormAfterFlashObjectClick.Interval = 10;
            this.timerForCloseFormAfterFlashObjectClick.Tick += new EventHandler(this.timerForCloseFormAfterFlashObjectClick_Tick);
            // 
            // Dictionary
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackgroundImage = ((Image)(resources.GetObject("$this.BackgroundImage")));
            this.BackgroundImageLayout = ImageLayout.Stretch;
            this.ClientSize = new Size(730, 427);
            this.ControlBox = false;
            this.Controls.Add(this.pictureBoxCloseBtn);
            this.Controls.Add(this.speakerBtn);
            this.Controls.Add(this.wordScrollBar);
            this.Controls.Add(this.closeBtn);
            this.Controls.Add(this.dscrpPanel);
            this.Controls.Add(this.wordPattern);
            this.Controls.Add(this.srchWord);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "Dictionary";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Dictionary";
            this.FormClosed += new FormClosedEventHandler(this.Dictionary_FormClosed);
            this.Load += new EventHandler(this.Dictionary_Load);
            this.dscrpPanel.ResumeLayout(false);
            ((ISupportInitialize)(this.closeBtn)).EndInit();
            ((ISupportInitialize)(this.speakerBtn)).EndInit();
            ((ISupportInitialize)(this.pictureBoxCloseBtn)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Pairs a row label with the record it shows. Because it is a value type, a copy taken
        /// from entries must be stored back after a change.
        /// </summary>
        private struct DictionaryEntry
        {
            public MyLabel lable;
            public MyDictionary.WordRecord wordRec;
        }
    }
}
