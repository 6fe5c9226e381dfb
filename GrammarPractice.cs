/*
 * Shows one grammar practice: a description, an optional picture and numbered statements with
 * answer boxes are read from the language and translation files, laid out on the form, and checked
 * against the expected answers. LoadData reads the file sections in a fixed order, because the
 * statement parser continues from where the description reader left the language stream. The first
 * Shown event finishes the layout and picks which answer buttons to show. AfterScaleScreen drops
 * and rebuilds the same controls after a resize. Text in boxes marked as sample or correct answers
 * is stored in the UserAnswer table and restored by a running box index.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;

namespace Fennoro
{
    /// <summary>
    /// Members used below but not declared here come from LearningPart or its bases, since the
    /// class is not partial. These include languageFile, translationFile, seekSubPartStr, footnote,
    /// notes, resizeForm and firstActivate. The overrides below plug this form's two text
    /// collections into that base behaviour.
    /// </summary>
    public class GrammarPractice : LearningPart
    {
        /// <summary>
        /// Labels of the practice description. Its Notes list is handed to the base as
        /// textCollectionNotes in the constructor, so notes dropped on the description are kept
        /// here.
        /// </summary>
        PracticeDescriptionCollection                    practiceDscrp         = new PracticeDescriptionCollection();
        /// <summary>
        /// Rectangle of the description text. Its left comes from practiceTextPattern and its top
        /// from practiceDescriptionPattern. The width is narrowed when a picture sits on the right,
        /// and the height is set to the top of the last description label.
        /// </summary>
        SweetLibrary.RectArea                            practiceDscrpArea;
        /// <summary>
        /// Statements and their answer boxes. AnswerBoxes is indexed in creation order, and the
        /// saving, checking and button-visibility code all walk it by that index.
        /// </summary>
        PracticeWithAnswerBoxCollection                  practiceWithAnswerBox = new PracticeWithAnswerBoxCollection();
        /// <summary>
        /// Area for the statements. It starts as a copy of practiceDscrpArea, then moves two
        /// description-line heights below the last description label, with a height of a quarter of
        /// the form.
        /// </summary>
        SweetLibrary.RectArea                            practiceArea;
        /// <summary>
        /// Set when the first description line starts with 3. LoadData then lifts the picture to 6
        /// pixels above the first description label.
        /// </summary>
        bool                                             isBigPicture;
        /// <summary>
        /// Middle part of every section key, as in
        /// &lt;subpart&gt;_&lt;langPartName&gt;_practice_beg}}. It must be set through
        /// SetLangPartName before LoadData runs.
        /// </summary>
        string                                           langPartName;
        /// <summary>
        /// True when the next answer-key click shows the key, false when it hides it. It is flipped
        /// at the end of AnswerKeyBtnOperation.
        /// </summary>
        bool                                             showAnswerKey = true;
        /// <summary>
        /// Designer position of the answer key box, captured on the first Shown event and passed to
        /// the show and hide animations.
        /// </summary>
        int                                              answerLeftSav;
        int                                              answerTopSav;
        /// <summary>
        /// Full path handed to the big picture viewer, built from the same avDataPath and file name
        /// as the image loaded into pictureBox1.
        /// </summary>
        string                                           pictureNameFullPath;
        /// <summary>
        /// Created on the first picture click and reused for later clicks.
        /// </summary>
        ShowBigPicure                                    bigPicture;
        /// <summary>
        /// Rows read from UserAnswer for the current practice. Id identifies the database row, and
        /// TextBoxNdx links the row to a running box index.
        /// </summary>
        List<UserAnswer>                                 userAnswers = new List<UserAnswer>();
        /// <summary>
        /// Location of the practice, copied once from SweetLibrary in the constructor and used as
        /// the key columns when inserting answers.
        /// </summary>
        byte                                             bookNo;
        byte                                             unitNo;
        byte                                             lessonNo;
        byte                                             partNo;
        byte                                             subpartNo;
        /// <summary>
        /// Compared with BookTypes.UserBook to fill the IsClassBook column on insert.
        /// </summary>
        SweetLibrary.BookTypes                           selectedBook;

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Read-only answer key with one numbered line per answer line of the practice, appended
        /// while parsing.
        /// </summary>
        private System.Windows.Forms.TextBox answer;
        private System.Windows.Forms.PictureBox pictureBox1;
        /// <summary>
        /// Hidden. Only its font is used: scaled and enlarged, it becomes the box font passed to
        /// the statement collection.
        /// </summary>
        private System.Windows.Forms.TextBox answerBox;
        /// <summary>
        /// Hidden template whose Left is the left edge of the description area.
        /// </summary>
        protected Label practiceTextPattern;
        /// <summary>
        /// Frame drawn behind the picture, 14 pixels larger each way. Its Visible flag tells
        /// GrammarPractice_Shown whether a picture was loaded.
        /// </summary>
        private System.Windows.Forms.PictureBox photoBackImg;
        /// <summary>
        /// Hidden template supplying the description top, the line height and the font.
        /// </summary>
        protected Label practiceDescriptionPattern;
        private ToolTip toolTip1;
        protected MyButton checkAnswerBtn;
        protected MyButton answerKeyBtn;
        /// <summary>
        /// Image buttons shown in place of the MyButton controls, which the designer leaves hidden
        /// and this code never shows. The secondary answer key image gets the same bounds as the
        /// primary one, so bringing either to the front swaps the picture between the shown and
        /// hidden states.
        /// </summary>
        protected PictureBox pictureBoxCheckAnswerBtn;
        protected PictureBox pictureBoxAnswerKeyBtn;
        protected PictureBox pictureBoxSecondaryAnswerKeyBtn;

        /// <summary>
        /// Builds the controls, sets the image buttons' artwork and bounds, and snapshots the
        /// current book position from SweetLibrary. File content is read later by LoadData.
        /// </summary>
        public GrammarPractice()
        {
            this.AutoScaleMode = AutoScaleMode.None;
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            
            // A MyButton tooltip is itself a control, so it has to be added to the form to be
            // drawn.
            answerKeyBtn.Tooltp.Text = "نمايش جواب";
            Controls.Add(answerKeyBtn.Tooltp);

            checkAnswerBtn.Tooltp.Text = "بررسی پاسخ کاربر";
            Controls.Add(checkAnswerBtn.Tooltp);
            
            checkAnswerBtn.BringToFront();
            
            // Centres the two MyButtons in the right toolbox column now; AfterScaleScreen repeats
            // this after each resize.
            CenterRightToolboxButtons();
            
            // The base class handles notes through these two lists. Pointing them at the
            // collections' own Notes gives one note list per text area.
            textCollectionNotes = practiceDscrp.Notes;
            textScrollCollectionNotes = practiceWithAnswerBox.Notes;
            pictureBox1.Cursor = Cursors.Hand;
            toolTip1.SetToolTip(pictureBox1, "برای بزرگتر دیدن تصویر روی آن کلیک کنید");

            checkAnswerBtn.BringToFront();
            answerKeyBtn.BringToFront();

            footnoteBtn.Tooltp.Text = "نمايش نکات";

            // When the loader returns null, the picture box is left without an image instead of
            // failing.
            Image img = SharedResources.LoadImageFromResourceFile("pasokhsahih.gif");

            if(img != null)
                pictureBoxAnswerKeyBtn.Image = img;

            img = SharedResources.LoadImageFromResourceFile("pasokhsahihclick.gif");

            if(img != null)
                pictureBoxSecondaryAnswerKeyBtn.Image = img;

            img = SharedResources.LoadImageFromResourceFile("baresipasokh.gif");

            if(img != null)
                pictureBoxCheckAnswerBtn.Image = img;

            pictureBoxCheckAnswerBtn.BringToFront();
            pictureBoxAnswerKeyBtn.BringToFront();

            // All three stay hidden until GrammarPractice_Shown decides, from the loaded answer
            // boxes, which ones apply.
            pictureBoxCheckAnswerBtn.Visible = false;
            pictureBoxAnswerKeyBtn.Visible = false;
            pictureBoxSecondaryAnswerKeyBtn.Visible = false;

            // Gives the image buttons fixed bounds that match the designer's MyButton positions.
            SetThisFormFlashButtonSizePosition();

            unitNo = SweetLibrary.unitNo;
            lessonNo = SweetLibrary.lessonNo;
            partNo = SweetLibrary.partNo;

            // A subpart number of 0 is stored as 1, so a practice without subparts uses subpart 1
            // as its database key.
            if(SweetLibrary.subPartNo == 0)
                subpartNo = 1;
            else
                subpartNo = SweetLibrary.subPartNo;
            
            bookNo = SweetLibrary.BookNo;
            selectedBook = SweetLibrary.selectedBook;
        }

        /// <summary>
        /// Must be called before LoadData, because every section key read from the files includes
        /// this name.
        /// </summary>
        public void SetLangPartName(string name)
        {
            langPartName = name;
        }

        /// <summary>
        /// Lays out the picture, then reads the description and the statements. The order matters:
        /// LoadPracticeDescription seeks its section and leaves the language stream after it, and
        /// LoadPracticeTextandAnswer simply reads on from there. The practice area can only be
        /// placed once the last description label exists.
        /// </summary>
        protected override void LoadData()
        {
            practiceDscrpArea.left = practiceTextPattern.Left;
            practiceDscrpArea.top = practiceDescriptionPattern.Top;

            // When a picture exists, the description narrows to leave room for it on the right.
            // Otherwise it spans almost the full width.
            if(LoadPracticePicture() == true)
            {
                // English and Arabic cap the picture at a quarter of the form. Any other language
                // keeps pictureBox1's designer size.
                switch(SweetLibrary.learningLanguage)           
                {
                    case LearningLanguage.English:
                        SetPictureSize();
                        break;
                    case LearningLanguage.Arabic:
                        SetPictureSize();
                        break;
                }
                
                // The frame is 14 pixels larger than the picture and centred on it, 7 pixels per
                // side. With a 243 by 50 picture, the frame is 257 by 64 and its left edge sits 7
                // pixels left of the picture.
                pictureBox1.Left = answerKeyBtn.Left - 14 - pictureBox1.Width;
                photoBackImg.Width = pictureBox1.Width + 14;
                photoBackImg.Height = pictureBox1.Height + 14;
                photoBackImg.Left = pictureBox1.Left - (photoBackImg.Width - pictureBox1.Width)/2;
                photoBackImg.Top = pictureBox1.Top - (photoBackImg.Height - pictureBox1.Height)/2;

                // Pins the frame at y = 120 when it would end above y = 726. A 64-pixel frame
                // qualifies, giving a frame top of 120 and a picture top of 127. Taller frames
                // keep the position computed above.
                if(120 + photoBackImg.Height < 726)
                {
                    photoBackImg.Top = 120;
                    pictureBox1.Top = photoBackImg.Top + 7;
                }

                // Right-aligns the frame against the answer key column when more than 140 pixels
                // stay free on its left. With a 257-pixel frame and a 60-pixel button, 980 - 257 -
                // 60 = 663, so the frame starts at 663 and the picture at 670.
                if(980 - photoBackImg.Width - answerKeyBtn.Width > 140)
                {
                    photoBackImg.Left = 980 - photoBackImg.Width - answerKeyBtn.Width;
                    pictureBox1.Left = photoBackImg.Left + 7;
                }

                // The description ends 50 pixels before the frame. With the frame at 663 and the
                // text pattern at 102, that leaves 511 pixels.
                practiceDscrpArea.width = photoBackImg.Left - practiceTextPattern.Left - 50;
                pictureBox1.BringToFront();
                photoBackImg.Visible = true;
            }
            else
            {
                // Without a picture, the text runs to x = 918 less a 50-pixel margin, which is 766
                // pixels wide from a left edge of 102.
                practiceDscrpArea.width = 918 - practiceDscrpArea.left - 50;
            }

            practiceDscrp.TextClick += new Fennoro.PracticeDescriptionCollection.TextClickHandler(practiceDscrp_TextClick);
            
            Font textFont;
            Font boxFont;
            // Both fonts take the designer size, scale it by the current resize factor through
            // ResizeForm.ScaleImage, and add 2 points. The pattern's family, style and unit are
            // kept.
            double fntsize = practiceDescriptionPattern.Font.Size;
            fntsize = ResizeForm.ScaleImage(fntsize);
            fntsize += 2;
            textFont = new Font(practiceDescriptionPattern.Font.Name, Convert.ToSingle(fntsize), practiceDescriptionPattern.Font.Style, practiceDescriptionPattern.Font.Unit);

            practiceDscrp.Initialize(textFont, practiceDscrpArea, practiceDescriptionPattern.Height, true, Width - 40);
            // Notes dragged out of the description go to the form's own note list through
            // MoveToFormNotesFromOtherObject.
            practiceDscrp.NoteMovementRef.AddToFormNotes += new NoteMovement.AddToFormNotesEvent(MoveToFormNotesFromOtherObject);

            // LoadMPFile and LoadListeningScript are empty hooks here. They run after the picture
            // section is read and before the description section is sought.
            LoadMPFile();
            LoadListeningScript();
            LoadPracticeDescription();

            // Needs at least one description label, because the area height becomes the top of the
            // last one. The collection then saves this layout as its normal-window state.
            practiceDscrpArea.height = practiceDscrp[practiceDscrp.Count - 1].Top;
            practiceDscrp.TextArea = practiceDscrpArea;
            practiceDscrp.SaveWindowNormalStateInfo(resizeForm);
            practiceArea = practiceDscrpArea;

            practiceDscrpArea.height = practiceDscrp[practiceDscrp.Count - 1].Top;
            practiceDscrp.TextArea = practiceDscrpArea;
            practiceDscrp.SaveWindowNormalStateInfo(resizeForm);
            practiceArea = practiceDscrpArea;
            // Statements start two description-line heights below the last description label. With
            // that label at top 200 and labels 28 high, practiceArea.top is 256. The height is a
            // quarter of the form.
            practiceArea.top = practiceDscrp[practiceDscrp.Count - 1].Top + 2 * practiceDscrp[0].Height;
            practiceArea.height = Height/4; 

            practiceWithAnswerBox.TextClick += new Fennoro.PracticeWithAnswerBoxCollection.TextClickHandler(practiceWithAnswerBox_TextClick);
            
            fntsize = answerBox.Font.Size;
            fntsize = ResizeForm.ScaleImage(fntsize);
            fntsize += 2;
            boxFont = new Font(answerBox.Font.Name, Convert.ToSingle(fntsize), answerBox.Font.Style, answerBox.Font.Unit);

            practiceWithAnswerBox.Initialize(this, textFont, boxFont, practiceArea, false, 0);
            practiceWithAnswerBox.NoteMovementRef.AddToFormNotes += new NoteMovement.AddToFormNotesEvent(MoveToFormNotesFromOtherObject);
            practiceWithAnswerBox.SaveWindowNormalStateInfo(resizeForm);

            // Continues reading the language stream right after the description section, filling
            // AnswerBoxes and the answer key text.
            LoadPracticeTextandAnswer();

            // The footnote buttons appear only when LoadFootnote returns true for the section name
            // langPartName + _practice.
            if(LoadFootnote(footnote, langPartName + "_practice"))
            {
                pictureBoxFootnoteBtn.Visible = true;
                pictureBoxFootnoteBtn.BringToFront();
                pictureBoxFootnoteClickedBtn.Visible = true;

            }
            // User answers are restored only after all boxes exist, because ReadUserAnswer walks
            // AnswerBoxes by index.
            practiceWithAnswerBox.MakeScrollReady();
            ReadUserAnswer();

            // Done last so the big picture lines up 6 pixels above the first description label's
            // top.
            if(isBigPicture)
            {
                pictureBox1.Top = practiceDscrp[0].Top - 6;
            }
        }

        /// <summary>
        /// Empty hook run by LoadData before the description is read; a derived form can override
        /// it.
        /// </summary>
        protected virtual void LoadMPFile()
        {
        }

        /// <summary>
        /// Empty hook run right after LoadMPFile; a derived form can override it.
        /// </summary>
        protected virtual void LoadListeningScript()
        {
        }

        /// <summary>
        /// Reads the picture section. The line after
        /// &lt;subpart&gt;_&lt;langPartName&gt;_practice_picfile_beg}} holds a file name relative
        /// to SweetLibrary.avDataPath, or NONE in any letter case to mean no picture. Returns true
        /// only when an image was loaded. A missing section shows a message and a NONE line hides
        /// pictureBox1; both return false without stepping the progress bar.
        /// </summary>
        private bool LoadPracticePicture()
        {
            string line;

            if(SweetLibrary.SeekSection(languageFile, (seekSubPartStr + "_" + langPartName + "_practice_picfile_beg}}")))
            {
                line = SweetLibrary.GetStringFromFile(languageFile);
            }
            else
            {
                MessageBox.Show(this.Name + " " + seekSubPartStr + "_" + langPartName + "_practice_picfile_beg}} not found!");
                return false;
            }

            if(line.ToUpper().Trim() == "NONE")
            {
                pictureBox1.Visible = false;
                return false;
            }

            pictureNameFullPath = SweetLibrary.avDataPath + line.Trim();
            // The image is loaded from disk as named. If the file cannot be read, Image.FromFile
            // throws, and neither this method nor LoadData catches it.
            pictureBox1.BackgroundImage = Image.FromFile(SweetLibrary.avDataPath + line.Trim());

            ((ProgressBar)SweetLibrary.loadingProgress.Controls["loadingProgressBar"]).PerformStep();
            ((ProgressBar)SweetLibrary.loadingProgress.Controls["loadingProgressBar"]).Refresh();

            return true;
        }

        /// <summary>
        /// Reads the description from the language file and its translation from the translation
        /// file, both under &lt;subpart&gt;_&lt;langPartName&gt;_practice_beg}}, and hands the pair
        /// to practiceDscrp. Both sections must be found: a missing translation shows a message and
        /// returns before the progress bar step. The language stream is left just past the
        /// description, where LoadPracticeTextandAnswer picks up.
        /// </summary>
        private void LoadPracticeDescription()
        {
            string description;
            string line, tmpLine;
            // Tracks the stage reached, so an exception message names where reading stopped.
            string seekStr = langPartName + "_practice_beg}}";

            try
            {
                if(SweetLibrary.SeekSection(languageFile, (seekSubPartStr + "_" + langPartName + "_practice_beg}}")) == true)
                {
                    if(SweetLibrary.SeekSection(translationFile, (seekSubPartStr + "_" + langPartName + "_practice_beg}}")) == false)
                    {
                        MessageBox.Show(this.Name + " " + seekSubPartStr + "_" + langPartName + "_practice_beg}} translation not found!");
                        return;
                    }

                    description = SweetLibrary.GetStringFromFile(languageFile);

                    // The first character of the first line is a marker. A 2 means the text
                    // continues on the next line. A 3 strips the marker and flags a big picture,
                    // but the text ends at this line. Any other first character stays part of the
                    // text.
                    if(description.Substring(0, 1) == "2" || description.Substring(0, 1) == "3")
                    {
                        line = description.Substring(1);

                        if(description.Substring(0, 1) == "3")
                        {
                            isBigPicture = true;
                        }
                    }
                    else
                    {
                        line = description;
                    }

                    seekStr = langPartName + "_practice_beg}} description";

                    // Joins continuation lines: each line starting with 2 pulls in another line.
                    // The lines '2Read the ', '2sentences ' and 'and fill.' give 'Read the
                    // sentences and fill.', and the unmarked last line ends the loop.
                    while(description.Substring(0, 1) == "2")
                    {
                        description = SweetLibrary.GetStringFromFile(languageFile);

                        if(description.Substring(0, 1) == "2")
                        {
                            line += description.Substring(1);
                        }
                        else
                        {
                            line += description;
                        }
                    }

                    description = line;
                    seekStr = langPartName + "_practice_beg}} translation";
                    // The translation follows the same 2 rule, but each line is trimmed first and
                    // an empty line ends it. Because of the trimming, the pieces are joined with
                    // no space at their edges: '2Hello ' followed by 'world' gives 'Helloworld'.
                    tmpLine = SweetLibrary.GetStringFromFile(translationFile).Trim();

                    if(tmpLine.Length > 0 && tmpLine.Substring(0, 1) == "2")
                    {
                        line = tmpLine.Substring(1);
                    }
                    else
                    {
                        line = tmpLine;
                    }

                    while(tmpLine.Length > 0 && tmpLine.Substring(0, 1) == "2")
                    {
                        tmpLine = SweetLibrary.GetStringFromFile(translationFile).Trim();
                        
                        if(tmpLine.Length > 0 && tmpLine.Substring(0, 1) == "2")
                        {
                            line += tmpLine.Substring(1);
                        }
                        else
                        {
                            line += tmpLine;
                        }
                    }

                    tmpLine = line;

                    practiceDscrp.SetStatement(this, description, line);
                }
                else
                {
                    MessageBox.Show(this.Name + " " + seekSubPartStr + "_" + langPartName + "_practice_beg}} not found");
                }
            }
            catch(Exception e)
            {
                // Any exception is reported with the stage held in seekStr, including one from a
                // line too short to hold a marker. The progress bar still steps afterwards.
                MessageBox.Show("Exception " + e.Message + " at " + seekStr);
            }

            ((ProgressBar)SweetLibrary.loadingProgress.Controls["loadingProgressBar"]).PerformStep();
            ((ProgressBar)SweetLibrary.loadingProgress.Controls["loadingProgressBar"]).Refresh();
        }

        /// <summary>
        /// Parses practice lines from the current position of the language stream until the
        /// &lt;subpart&gt;_&lt;langPartName&gt;_practice_end}} line or the end of the stream. The
        /// first character of each line is a code: _ extends the pending text, 1 starts a new
        /// group, 2 starts a new statement, 3, 4 and 5 add an answer, and { stops the dialog. Other
        /// lines are ignored. Pending text is handed to practiceWithAnswerBox only when the next
        /// coded line or the end marker arrives.
        /// </summary>
        private void LoadPracticeTextandAnswer()
        {
            string line;
            string langText = "";
            string answerNo = "";
            // Fixed text flushed as its own statement right after a held answer, in the 3, 4 and 5
            // case.
            string eof = "خاتمه";
            // True while the pending text is an answer held for a later flush. That flush then
            // attaches answerForUserEvaluate to the last answer box.
            bool noSpace = false;
            // Passed with every flush. A 1 line sets it and a 2 line clears it.
            bool actionForReplace = false;
            // True until the first statement of a group; later statements switch the dialog state
            // to Continue.
            bool isFirstStatement = true;
            // Whether the current answer came from a 4 or 5 line. A held answer with this flag
            // gets ShowSampleAnswer when it is flushed.
            bool putMiddleOfLine = false;
            // Running number printed before each answer key line. It starts at 1 and is not reset
            // within one parse.
            int labelNo = 1;
            string seekStr = langPartName + "_practice_beg}}";
            string answerForUserEvaluate = "";
            // True at the start and after each 1 line, until a 2 line. A 3 or 4 answer arriving in
            // this state becomes a long-answer box at once instead of being held.
            bool isFirstInSurvey = true;
            bool bigBoxAnswer = false;
            
            // Counts the 2 lines of this parse.
            practiceWithAnswerBox.DependNo = 0;

            try
            {
                practiceWithAnswerBox.DialogState = SweetLibrary.LangTextDialogStatus.Finish;
                // Cleared so that a rebuild after resizing does not append the answer key a second
                // time.
                answer.Text = "";
                
                while(languageFile.Position != languageFile.Length)
                {
                    line = SweetLibrary.GetStringFromFile(languageFile);

                    // The trimmed line is compared with the end marker in upper case. The match
                    // flushes whatever is pending, the same way a 1 or 2 line does, before
                    // stopping.
                    if(line.ToUpper().Trim() == (seekSubPartStr + "_" + langPartName + "_practice_end}}").ToUpper())
                    {
                        practiceWithAnswerBox.SetStatement(this, ref langText, noSpace, actionForReplace);

                        if(noSpace == true)
                        {
                            practiceWithAnswerBox.SetAnswerForEvaluate(practiceWithAnswerBox.AnswerBoxes.Count - 1, answerForUserEvaluate);
                            
                            if(putMiddleOfLine == true)
                            {
                                practiceWithAnswerBox.SetAnswerStatus(practiceWithAnswerBox.AnswerBoxes.Count - 1, AnswerStatus.ShowSampleAnswer);
                            }
                        }

                        break;
                    }
                    
                    // Every line is dispatched on its first character, so an empty line throws and
                    // ends the parse in the catch below.
                    switch(line.Substring(0, 1))
                    {
                        case "_":
                            // Adds the rest of the line to the pending text. Clearing noSpace
                            // means the pending text is no longer treated as a held answer.
                            langText += line.Substring(1, line.Length - 1);
                            noSpace = false;
                            break;
                        case "1":
                            seekStr = langPartName + "_practice_beg}} 1 part";
                            // Flushes the previous statement with the answer settings it still
                            // carries, before the new group resets the state.
                            practiceWithAnswerBox.SetStatement(this, ref langText, noSpace, actionForReplace);

                            if(noSpace == true)
                            {
                                practiceWithAnswerBox.SetAnswerForEvaluate(practiceWithAnswerBox.AnswerBoxes.Count - 1, answerForUserEvaluate);
                                
                                if(putMiddleOfLine == true)
                                {
                                    practiceWithAnswerBox.SetAnswerStatus(practiceWithAnswerBox.AnswerBoxes.Count - 1, AnswerStatus.ShowSampleAnswer);
                                }
                            }
                            
                            isFirstInSurvey = true;
                            actionForReplace = true;
                            noSpace = false;
                            practiceWithAnswerBox.DialogState = SweetLibrary.LangTextDialogStatus.Finish;
                            isFirstStatement = true;
                            break;
                        case "2":
                            seekStr = langPartName + "_practice_beg}} 2 part";
                            practiceWithAnswerBox.SetStatement(this, ref langText, noSpace, actionForReplace);

                            if(noSpace == true)
                            {
                                practiceWithAnswerBox.SetAnswerForEvaluate(practiceWithAnswerBox.AnswerBoxes.Count - 1, answerForUserEvaluate);
                                
                                if(putMiddleOfLine == true)
                                {
                                    practiceWithAnswerBox.SetAnswerStatus(practiceWithAnswerBox.AnswerBoxes.Count - 1, AnswerStatus.ShowSampleAnswer);
                                }
                            }

                            actionForReplace = false;

                            // Only a plain statement moves the dialog on. After a held answer, the
                            // state is left as the answer line set it.
                            if(noSpace == false)
                            {
                                if(isFirstStatement == true)
                                {
                                    isFirstStatement = false;
                                }
                                else
                                {
                                    practiceWithAnswerBox.DialogState = SweetLibrary.LangTextDialogStatus.Continue;
                                }
                            }

                            langText = line.Substring(1);
                            isFirstInSurvey = false;
                            noSpace = false;

                            practiceWithAnswerBox.DependNo ++;
                            break;
                        case "3":
                        case "4":
                        case "5":
                            seekStr = langPartName + "_practice_beg}} 3 part";
                            // Numbers the answer for the key: with labelNo at 1, the prefix is '1
                            // ' and labelNo moves to 2.
                            answerNo = labelNo.ToString().Trim();
                            labelNo ++;
                            answerNo += " ";
                            bigBoxAnswer = false;
                            // putMiddleOfLine is overwritten just below for the new answer, so the
                            // flag of the previously held answer is kept here for its flush.
                            bool prevPutMiddleOfLine = putMiddleOfLine;
                            practiceWithAnswerBox.SetStatement(this, ref langText, noSpace, actionForReplace);
                            
                            // A 4 or 5 line sets putMiddleOfLine, and a 5 also asks for a big box.
                            // A 3 line clears the flag.
                            if(line.Substring(0, 1) == "4" || line.Substring(0, 1) == "5")
                            {
                                putMiddleOfLine = true;
                                
                                if(line.Substring(0, 1) == "5")
                                {
                                    bigBoxAnswer = true;
                                }
                            }
                            else
                            {
                                putMiddleOfLine = false;
                            }

                            // A previous answer was still held. Its expected text is attached to
                            // the last box, which is marked as a sample if it came from a 4 or 5
                            // line. The fixed eof text is then flushed as a separate statement.
                            if(noSpace == true)
                            {
                                practiceWithAnswerBox.SetAnswerForEvaluate(practiceWithAnswerBox.AnswerBoxes.Count - 1, answerForUserEvaluate);

                                if(prevPutMiddleOfLine == true)
                                {
                                    practiceWithAnswerBox.SetAnswerStatus(practiceWithAnswerBox.AnswerBoxes.Count - 1, AnswerStatus.ShowSampleAnswer);
                                }

                                noSpace = false;
                                langText = eof;
                                practiceWithAnswerBox.SetStatement(this, ref langText, noSpace, actionForReplace);
                            }

                            if(isFirstStatement == true)
                            {
                                isFirstStatement = false;
                            }
                            else
                            {
                                practiceWithAnswerBox.DialogState = SweetLibrary.LangTextDialogStatus.Continue;
                            }

                            // The text after the code is both the answer shown and, trimmed, the
                            // text compared with the user's input.
                            langText = line.Substring(1);
                            answerForUserEvaluate = langText.Trim();

                            // An empty answer is replaced by a fixed phrase, which also becomes
                            // the expected answer.
                            if(langText.Trim().Length == 0)
                            {
                                langText = " پاسـخ دلخـواه ";
                                answerForUserEvaluate = langText;
                            }

                            // Alternatives are written with /// in the file, and the key shows
                            // them with a single slash. A first answer line '3went///go' adds '1
                            // went/go' and a line break.
                            answer.Text += answerNo + langText.Replace("///", "/") + "\r\n";
                            // From here the answer is held, unless one of the two branches below
                            // creates its box at once.
                            noSpace = true;

                            // The first answer of a group, from a 3 or 4 line, becomes a
                            // long-answer box right away. With a 4 line, the box shows the correct
                            // answer instead of asking for it.
                            if(isFirstInSurvey == true && bigBoxAnswer == false)
                            {
                                practiceWithAnswerBox.SetStatementWithLongAnswer(this, ref langText, true, actionForReplace);
                                practiceWithAnswerBox.SetAnswerForEvaluate(practiceWithAnswerBox.AnswerBoxes.Count - 1, answerForUserEvaluate);

                                if(putMiddleOfLine == true)
                                {
                                    practiceWithAnswerBox.SetAnswerStatus(practiceWithAnswerBox.AnswerBoxes.Count - 1, AnswerStatus.ShowCorrectAnswer);
                                }

                                noSpace = false;
                            }

                            // A 5 line always gets a big box straight away, and it shows the
                            // correct answer because 5 also sets putMiddleOfLine.
                            if(bigBoxAnswer == true)
                            {
                                practiceWithAnswerBox.SetStatementWithBigBoxAnswer(this, ref langText, true, actionForReplace);
                                practiceWithAnswerBox.SetAnswerForEvaluate(practiceWithAnswerBox.AnswerBoxes.Count - 1, answerForUserEvaluate);

                                if(putMiddleOfLine == true)
                                {
                                    practiceWithAnswerBox.SetAnswerStatus(practiceWithAnswerBox.AnswerBoxes.Count - 1, AnswerStatus.ShowCorrectAnswer);
                                }

                                noSpace = false;
                            }
                            break;
                        // Flushes the pending text and marks the dialog as stopped. Reading still
                        // continues up to the end marker.
                        case "{":
                            seekStr = langPartName + "_practice_beg}} end of practice";
                            practiceWithAnswerBox.SetStatement(this, ref langText, noSpace, actionForReplace);
                            practiceWithAnswerBox.DialogState = SweetLibrary.LangTextDialogStatus.Stop;

                            break;
                        default:
                            break;
                    }
                }
            }
            catch(Exception e)
            {
                // Reports the stage held in seekStr. Boxes created before the failure remain.
                MessageBox.Show("Exception " + e.Message + " at " + seekStr);
            }

            ((ProgressBar)SweetLibrary.loadingProgress.Controls["loadingProgressBar"]).PerformStep();
            ((ProgressBar)SweetLibrary.loadingProgress.Controls["loadingProgressBar"]).Refresh();
        }

        /// <summary>
        /// Clicking the picture frame only closes the unit list.
        /// </summary>
        private void photoBackImg_Click(object sender, System.EventArgs e)
        {
            HideUnitList();
        }

        /// <summary>
        /// Closes the unit list. The MouseClick handler on the same control opens the big picture.
        /// </summary>
        private void pictureBox1_Click(object sender, System.EventArgs e)
        {
            HideUnitList();
        }

        /// <summary>
        /// A click on description text closes the unit list and leaves add-note mode if it was on.
        /// </summary>
        private void practiceDscrp_TextClick(object sender, System.EventArgs e)
        {
            HideUnitList();

            if(addNoteMode == true)
            {
                SetAddNoteMode(false);
            }
        }

        /// <summary>
        /// Same as the description handler, for the statement text.
        /// </summary>
        private void practiceWithAnswerBox_TextClick(object sender, System.EventArgs e)
        {
            HideUnitList();

            if(addNoteMode == true)
            {
                SetAddNoteMode(false);
            }
        }

        /// <summary>
        /// Finishes the first display only once. Later Shown events, and a Shown event during
        /// application exit, return straight away.
        /// </summary>
        private void GrammarPractice_Shown(object sender, System.EventArgs e)
        {
            if(SweetLibrary.exitApplication == true)
            {
                return;
            }

            if(firstActivate == false)
            {
                return;
            }

            // Saves the answer key box's designer position before any animation moves it.
            answerLeftSav = answer.Left;
            answerTopSav = answer.Top;
            firstActivate = false;

            // Toolbox order: footnote, then answer key, then check answer.
            AddToRightToolbox(footnoteBtn);
            AddToRightToolbox(answerKeyBtn);
            AddToRightToolbox(checkAnswerBtn);
            ArrangeRightToolbox();

            if(photoBackImg.Visible == true)
            {
                // Slides the picture in from the right edge, only when LoadData found a picture.
                SweetLibrary.ShowControlWithEffectRightToLeft(pictureBox1, pictureBox1.Left, Width, photoBackImg, 7);
            }

            // Button visibility depends on the boxes' statuses and expected answers, which exist
            // only after LoadData.
            CheckForShowCheckAnswerButton();
            CheckForShowAnswerButton();
            practiceWithAnswerBox.Arrange();
            practiceWithAnswerBox.FocusOnFirstVisibleAnswerBox();
            practiceDscrp.ShowNotes();
            BringToFrontNotes();
            // Set last, after all boxes are arranged and focused.
            isReadyForUserAction = true;
        }

        /// <summary>
        /// Shows the check image only if at least one box still expects input. A box counts when
        /// its text is not 'dummy' and its status is neither ShowSampleAnswer nor
        /// ShowCorrectAnswer. Three boxes, two of them samples, give a count of 1, so the image
        /// shows. The MyButton itself is only hidden here.
        /// </summary>
        private void CheckForShowCheckAnswerButton()
        {
            Int16 answerCount = 0;
            int i;

            for(i = 0; i < practiceWithAnswerBox.AnswerBoxes.Count; ++ i)
            {
                if(practiceWithAnswerBox.AnswerBoxes[i].AnswerTextBox.Text != "dummy")
                {
                    if(practiceWithAnswerBox.AnswerBoxes[i].Status != AnswerStatus.ShowSampleAnswer && practiceWithAnswerBox.AnswerBoxes[i].Status != AnswerStatus.ShowCorrectAnswer)
                    {
                        ++ answerCount;
                    }
                }
            }

            if(answerCount == 0)
            {
                checkAnswerBtn.Visible = false;
                pictureBoxCheckAnswerBtn.Visible = false;
            }
            else
            {
                pictureBoxCheckAnswerBtn.Visible = true;
            }
        }

        /// <summary>
        /// Shows both answer key images when at least one non-'dummy' box has a non-blank expected
        /// answer. Otherwise it hides the MyButton and both images.
        /// </summary>
        private void CheckForShowAnswerButton()
        {
            Int16 answerCount = 0;
            int i;

            for(i = 0; i < practiceWithAnswerBox.AnswerBoxes.Count; ++ i)
            {
                if(practiceWithAnswerBox.AnswerBoxes[i].AnswerTextBox.Text != "dummy")
                {
                    if(practiceWithAnswerBox.AnswerBoxes[i].CorrectAnswer.Trim().Length != 0)
                    {
                        ++ answerCount;
                    }
                }
            }

            if(answerCount == 0)
            {
                answerKeyBtn.Visible = false;
                pictureBoxAnswerKeyBtn.Visible = false;
                pictureBoxSecondaryAnswerKeyBtn.Visible = false;
            }
            else
            {
                pictureBoxAnswerKeyBtn.Visible = true;
                pictureBoxSecondaryAnswerKeyBtn.Visible = true;
            }
        }

        /// <summary>
        /// Toggles the answer key. Showing slides the key box up from the bottom edge, changes the
        /// tooltip and puts the secondary image in front; hiding reverses these steps. Showing the
        /// key while a check button is visible also hides that button and sets box 0 to
        /// ShowCorrectAnswer, so checking is no longer offered.
        /// </summary>
        private void AnswerKeyBtnOperation()
        {
            HideUnitList();

            if(showAnswerKey == true)
            {
                answer.Visible = true;
                SweetLibrary.ShowControlWithDiagonallyLeftToRightBottomToUp(answer, answerLeftSav, answerTopSav, Height);
                answerKeyBtn.Tooltp.Text = "پنهان كردن جواب";
                pictureBoxSecondaryAnswerKeyBtn.BringToFront();

                if(checkAnswerBtn.Visible == true || pictureBoxCheckAnswerBtn.Visible == true)
                {
                    checkAnswerBtn.Visible = false;
                    pictureBoxCheckAnswerBtn.Visible = false;
                    practiceWithAnswerBox.SetAnswerStatus(0, AnswerStatus.ShowCorrectAnswer);
                }
            }
            else
            {
                SweetLibrary.HideControlWithDiagonallyRightToLeftUpToBottom(answer, answerLeftSav, Height);
                pictureBoxAnswerKeyBtn.BringToFront();
                answer.Visible = false;
                answerKeyBtn.Tooltp.Text = "نمايش جواب";
            }

            answer.Refresh();
            // Flipped after the branch, so the flag always names the action of the next click.
            showAnswerKey = !showAnswerKey;
        }

        private void answerKeyBtn_Click(object sender, System.EventArgs e)
        {
            AnswerKeyBtnOperation();
        }
      
        private void pictureBoxAnswerKeyBtn_Click(object sender, EventArgs e)
        {
            // Both image handlers pass a flag to MoveMousePositionForFlashButtonClick before
            // toggling: true for the primary image, false for the secondary.
            MoveMousePositionForFlashButtonClick(true);
            AnswerKeyBtnOperation();
        }

        private void pictureBoxSecondaryAnswerKeyBtn_Click(object sender, EventArgs e)
        {
            MoveMousePositionForFlashButtonClick(false);
            AnswerKeyBtnOperation();
        }

        /// <summary>
        /// After the base preparation, both text collections record their layout and the window
        /// state before the form is rescaled.
        /// </summary>
        protected override void BeforeScaleScreen()
        {
            base.BeforeScaleScreen();
            practiceDscrp.MakeReadyBeforeResize(resizeForm, this.WindowState);
            practiceWithAnswerBox.MakeReadyBeforeResize(resizeForm, this.WindowState);
        }

        /// <summary>
        /// After scaling, every description label, statement label and non-dummy answer box (with
        /// its number) is dropped, and the whole practice is rebuilt from the files. The scroll top
        /// index is saved before and restored after so the view stays in place.
        /// </summary>
        protected override void AfterScaleScreen()
        {
            base.AfterScaleScreen();
            practiceWithAnswerBox.SetTopIndexBeforeResize();

            for(int i = 0; i < practiceDscrp.Count; ++ i)
            {
                Controls.Remove(practiceDscrp[i]);
            }

            for(int i = 0; i < practiceWithAnswerBox.Count; ++ i)
            {
                Controls.Remove(practiceWithAnswerBox[i].label);
            }

            for(int i = 0; i < practiceWithAnswerBox.AnswerBoxes.Count; ++ i)
            {
                if(practiceWithAnswerBox.AnswerBoxes[i].AnswerTextBox.Text != "dummy")
                {
                    Controls.Remove(practiceWithAnswerBox.AnswerBoxes[i].AnswerTextBox);
                    Controls.Remove(practiceWithAnswerBox.AnswerBoxes[i].AnswerTextBox.label);
                }
            }

            practiceDscrp.Clear();
            practiceWithAnswerBox.Clear();
            practiceWithAnswerBox.AnswerBoxes.Clear();
            practiceWithAnswerBox.MakeReadyAfterResize();
            // The files are reopened because the rebuild reads them again in LoadData's order: the
            // description first, then the statements from where it stopped. The picture is not
            // reloaded.
            OpenFiles();
            LoadPracticeDescription();
            // Same formula as in LoadData, now using the rescaled description labels.
            practiceArea.top = practiceDscrp[practiceDscrp.Count - 1].Top + 2*practiceDscrp[0].Height;
            practiceWithAnswerBox.TextAreaTop = practiceArea.top;
            practiceWithAnswerBox.textScroll.Top = practiceArea.top;
            LoadPracticeTextandAnswer();
            CloseFiles();
            practiceWithAnswerBox.SetTopIndexAfterResize();
            practiceWithAnswerBox.MakeScrollReady(); 

            // Before the first Shown event, arranging and showing notes is left to
            // GrammarPractice_Shown.
            if(firstActivate == false)
            {
                practiceWithAnswerBox.Arrange();
                practiceDscrp.ShowNotes();
            }

            CenterRightToolboxButtons();
        }

        private void answer_Click(object sender, System.EventArgs e)
        {
            HideUnitList();
        }

        /// <summary>
        /// Grades every box that expects input. The text is reduced to single blanks, trimmed, and
        /// compared by AnswerIsCorrect. A blank entry counts as right only when no expected answer
        /// exists. Right answers turn light green and others orange-red. Checking hides the check
        /// image and the secondary answer key image, and moves focus to dummybutton, away from the
        /// boxes.
        /// </summary>
        private void CheckAnswerBtnOperation()
        {
            if(practiceWithAnswerBox.AnswerBoxes == null)
                return;

            checkAnswerBtn.Visible = false;
            pictureBoxCheckAnswerBtn.Visible = false;
            pictureBoxSecondaryAnswerKeyBtn.Visible = false;
            dummybutton.Focus();

            for(int i = 0; i < practiceWithAnswerBox.AnswerBoxes.Count; ++ i)
            {
                if(practiceWithAnswerBox.AnswerBoxes[i].AnswerTextBox.Text != "dummy")
                {
                    if(practiceWithAnswerBox.AnswerBoxes[i].Status != AnswerStatus.ShowSampleAnswer && practiceWithAnswerBox.AnswerBoxes[i].Status != AnswerStatus.ShowCorrectAnswer)
                    {
                        string goodAnswer = SweetLibrary.RemoveMoreThanOneBlank(practiceWithAnswerBox.AnswerBoxes[i].AnswerTextBox.Text).Trim();

                        if(goodAnswer.Trim() == "")
                        {
                            if(practiceWithAnswerBox.AnswerBoxes[i].CorrectAnswer == null || practiceWithAnswerBox.AnswerBoxes[i].CorrectAnswer == "")
                            {
                                practiceWithAnswerBox.AnswerBoxes[i].AnswerTextBox.BackColor = Color.LightGreen;
                                practiceWithAnswerBox.SetAnswerStatus(i, AnswerStatus.NonEmptyCorrect);
                            }
                            else
                            {
                                practiceWithAnswerBox.SetAnswerStatus(i, AnswerStatus.Empty);
                                practiceWithAnswerBox.AnswerBoxes[i].AnswerTextBox.BackColor = Color.OrangeRed;
                            }
                        }
                        else if(AnswerIsCorrect(practiceWithAnswerBox.AnswerBoxes[i].CorrectAnswer, goodAnswer))
                        {
                            // The status first: setting a right or wrong status greys the box.
                            practiceWithAnswerBox.SetAnswerStatus(i, AnswerStatus.NonEmptyCorrect);
                            practiceWithAnswerBox.AnswerBoxes[i].AnswerTextBox.BackColor = Color.LightGreen;
                        }
                        else
                        {
                            practiceWithAnswerBox.SetAnswerStatus(i, AnswerStatus.NonEmptyNonCorrect);
                            practiceWithAnswerBox.AnswerBoxes[i].AnswerTextBox.BackColor = Color.OrangeRed;
                        }
                    }
                }
            }
        }

        private void checkAnswerBtn_Click(object sender, System.EventArgs e)
        {
            CheckAnswerBtnOperation();
        }

        private void pictureBoxCheckAnswerBtn_Click(object sender, EventArgs e)
        {
            CheckAnswerBtnOperation();
        }

        /// <summary>
        /// Splits the expected text on /// and returns true at the first alternative that matches
        /// after collapsing blanks and trimming. The comparison is exact when
        /// SweetLibrary.isCaseSensitive is set; otherwise both sides are upper-cased. For
        /// 'went///has gone' with input 'HAS GONE' and no case sensitivity, 'went' fails, then 'has
        /// gone' becomes 'HAS GONE' and matches.
        /// </summary>
        private bool AnswerIsCorrect(string correctAnswers, string userAnswer)
        {
            string seperator = "///";
            int pos = 0;

            pos = correctAnswers.IndexOf(seperator);

            while(pos != -1)
            {
                if(SweetLibrary.isCaseSensitive)
                {
                    if(SweetLibrary.RemoveMoreThanOneBlank(correctAnswers.Substring(0, pos)).Trim() == userAnswer)
                    {
                        return true;
                    }
                }
                else
                {
                    if(SweetLibrary.RemoveMoreThanOneBlank(correctAnswers.Substring(0, pos)).Trim().ToUpper() == userAnswer.ToUpper())
                    {
                        return true;
                    }
                }

                // Drops the alternative just tested together with its three-character separator.
                correctAnswers = correctAnswers.Substring(pos + 3, correctAnswers.Length - pos - 3);
                pos = correctAnswers.IndexOf(seperator);
            }
            
            // The text after the last separator, or the whole text if there was none, is the final
            // alternative.
            if(SweetLibrary.isCaseSensitive)
            {
                if(SweetLibrary.RemoveMoreThanOneBlank(correctAnswers).Trim() == userAnswer)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                if(SweetLibrary.RemoveMoreThanOneBlank(correctAnswers).Trim().ToUpper() == userAnswer.ToUpper())
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Passes this form's AnswerBoxes to the lesson assessment when one exists. It is keyed by
        /// SweetLibrary.partNo and subPartNo as they are, without the 0-to-1 mapping applied to the
        /// subpartNo field.
        /// </summary>
        protected override void GatherAnswersStatus()
        {
            base.GatherAnswersStatus();
        
            if(LessonAssesment.lessonAsses != null)
            {
                LessonAssesment.lessonAsses.GatherAnswersStatus(SweetLibrary.partNo, SweetLibrary.subPartNo, practiceWithAnswerBox.AnswerBoxes);
            }
        }

        private void CenterRightToolboxButtons()
        {
            CenterButtonInRightToolbox(checkAnswerBtn);
            CenterButtonInRightToolbox(answerKeyBtn);
        }

        /// <summary>
        /// A point counts as text area if either collection accepts it as a note target, checking
        /// the description first.
        /// </summary>
        protected override bool IsInTextArea(int mouseX, int mouseY)
        {
            if(practiceDscrp.NoteMovementRef.CheckAddNote(mouseX, mouseY) == true)
            {
                return true;
            }

            return practiceWithAnswerBox.NoteMovementRef.CheckAddNote(mouseX, mouseY);
        }
        
        /// <summary>
        /// Keeps both collections' note-move handling in step with the base form.
        /// </summary>
        protected override void SetNoteMovedHandler()
        {
            base.SetNoteMovedHandler();

            practiceDscrp.NoteMovementRef.SetNoteMovedEventHandler();
            practiceWithAnswerBox.NoteMovementRef.SetNoteMovedEventHandler();
        }
        
        /// <summary>
        /// Switches add-note mode on the base form and on both text collections together.
        /// </summary>
        protected override void SetAddNoteMode(bool onoff)
        {
            base.SetAddNoteMode(onoff);
            practiceDscrp.NoteMovementRef.SetAddNoteMode(onoff);
            practiceWithAnswerBox.NoteMovementRef.SetAddNoteMode(onoff);
        }

        /// <summary>
        /// After a note is dropped, it moves into the description's notes if it lies over the
        /// description, or into the statements' notes if it lies over them. Otherwise it gets its
        /// normal position for scaling.
        /// </summary>
        protected override void SetNotePositionAfterMove(int index)
        {
            base.SetNotePositionAfterMove(index);

            if(practiceDscrp.NoteMovementRef.IsInTextArea(notes[index].Left, notes[index].Top))
            {
                practiceDscrp.NoteMovementRef.AddToTextCollectionNotes(MoveOutNoteFromList(index));
            }
            else
            {
                if(practiceWithAnswerBox.NoteMovementRef.IsInTextArea(notes[index].Left, notes[index].Top))
                {
                    practiceWithAnswerBox.NoteMovementRef.AddToTextCollectionNotes(MoveOutNoteFromList(index));
                }
                else
                {
                    SetNoteNormalPositionForScaling(index);
                }
            }
        }

        /// <summary>
        /// Opens the picture in a modal viewer, built once from pictureNameFullPath and then
        /// reused. The tooltip is set again after the viewer closes.
        /// </summary>
        private void pictureBox1_MouseClick(object sender, MouseEventArgs e)
        {
            if(bigPicture == null)
            {
                bigPicture = new ShowBigPicure(pictureNameFullPath);
            }

            bigPicture.ShowDialog();
            toolTip1.SetToolTip(pictureBox1, "برای بزرگتر دیدن تصویر روی آن کلیک کنید");
        }

        /// <summary>
        /// Caps each side of the stretched picture at a quarter of the form, separately, so the
        /// shape can change. On a form 1018 wide and 706 high, a 400 by 300 image becomes 254 by
        /// 176. Smaller images keep their own size.
        /// </summary>
        private void SetPictureSize()
        {
            pictureBox1.BackgroundImageLayout = ImageLayout.Stretch;

            if(pictureBox1.BackgroundImage.Height > Height/4)
            {
                pictureBox1.Height = Height/4;
            }
            else
            {
                pictureBox1.Height = pictureBox1.BackgroundImage.Height;
            }

            if(pictureBox1.BackgroundImage.Width > Width/4)
            {
                pictureBox1.Width = Width/4;
            }
            else
            {
                pictureBox1.Width = pictureBox1.BackgroundImage.Width;
            }

            // Provisional left edge; LoadData sets pictureBox1.Left again right after this call.
            pictureBox1.Left = answerKeyBtn.Left - answerKeyBtn.Width/2 - pictureBox1.Width;
        }

        /// <summary>
        /// Gives the statement area the space down to the answer key box, less half a description
        /// line.
        /// </summary>
        private void SetAreaOfPracticeText()
        {
            practiceArea.height = answer.Top - practiceArea.top - practiceDscrp[0].Height/2;
        }

        /// <summary>
        /// Fixed bounds: the check image sits above the answer key image in the column at x = 940,
        /// with the two footnote images below. Each primary and secondary pair shares the same
        /// bounds, so bringing one to the front swaps what is shown.
        /// </summary>
        private void SetThisFormFlashButtonSizePosition()
        {
            pictureBoxCheckAnswerBtn.Width = 60;
            pictureBoxCheckAnswerBtn.Height = 57;
            pictureBoxCheckAnswerBtn.Left = 940;
            pictureBoxCheckAnswerBtn.Top = 355;

            pictureBoxAnswerKeyBtn.Width = 60;
            pictureBoxAnswerKeyBtn.Height = 57;
            pictureBoxAnswerKeyBtn.Left = 940;
            pictureBoxAnswerKeyBtn.Top = 415;

            pictureBoxSecondaryAnswerKeyBtn.Width = 60;
            pictureBoxSecondaryAnswerKeyBtn.Height = 57;
            pictureBoxSecondaryAnswerKeyBtn.Left = 940;
            pictureBoxSecondaryAnswerKeyBtn.Top = 415;

            pictureBoxFootnoteBtn.Width = 82;
            pictureBoxFootnoteBtn.Height = 37;
            pictureBoxFootnoteBtn.Left = 931;
            pictureBoxFootnoteBtn.Top = 474;

            pictureBoxFootnoteClickedBtn.Width = 82;
            pictureBoxFootnoteClickedBtn.Height = 37;
            pictureBoxFootnoteClickedBtn.Left = 931;
            pictureBoxFootnoteClickedBtn.Top = 474;
        }

        /// <summary>
        /// Stores the text of every box whose status is ShowSampleAnswer with text other than
        /// 'dummy', or whose status is ShowCorrectAnswer. id counts only those boxes, in order:
        /// with boxes [input, sample, sample], the samples get ids 0 and 1. ReadUserAnswer uses the
        /// same filter, so the ids line up. With no earlier rows, each box is inserted. Otherwise
        /// the row whose TextBoxNdx equals id is updated, and a box without such a row is not
        /// written.
        /// </summary>
        protected override void SaveUserAnswer()
        {
            int id;
            int i;

            id = 0;

            for(i = 0; i < practiceWithAnswerBox.AnswerBoxes.Count; ++ i)
            {
                if((practiceWithAnswerBox.AnswerBoxes[i].AnswerTextBox.Text != "dummy" && practiceWithAnswerBox.AnswerBoxes[i].Status == AnswerStatus.ShowSampleAnswer) || practiceWithAnswerBox.AnswerBoxes[i].Status == AnswerStatus.ShowCorrectAnswer)
                {
                    if(userAnswers.Count == 0)
                    {
                        InsertToDB(SweetLibrary.UserCode, bookNo, unitNo, lessonNo, partNo, subpartNo, (selectedBook == SweetLibrary.BookTypes.UserBook), id, practiceWithAnswerBox.AnswerBoxes[i].AnswerTextBox.Text);
                    }
                    else
                    {
                        for(int t = 0; t < userAnswers.Count; ++ t)
                        {
                            if(id == userAnswers[t].TextBoxNdx)
                            {
                                UpdateToDB(userAnswers[t].Id, userAnswers[t].TextBoxNdx, practiceWithAnswerBox.AnswerBoxes[i].AnswerTextBox.Text);
                                break;
                            }
                        }
                    }

                    ++ id;
                }
            }
        }

        /// <summary>
        /// Reloads userAnswers from the database and writes each stored answer into the box with
        /// the matching running id. Nothing changes when no rows exist. DeselectAll clears any
        /// selection left by the assignment.
        /// </summary>
        private void ReadUserAnswer()
        {
            int id;
            int i;

            userAnswers.Clear();
            ReadFromDB(userAnswers);

            if(userAnswers.Count == 0)
            {
                return;
            }

            id = 0;

            for(i = 0; i < practiceWithAnswerBox.AnswerBoxes.Count; ++ i)
            {
                if((practiceWithAnswerBox.AnswerBoxes[i].AnswerTextBox.Text != "dummy" && practiceWithAnswerBox.AnswerBoxes[i].Status == AnswerStatus.ShowSampleAnswer) || practiceWithAnswerBox.AnswerBoxes[i].Status == AnswerStatus.ShowCorrectAnswer)
                {
                    for(int t = 0; t < userAnswers.Count; ++ t)
                    {
                        if(id == userAnswers[t].TextBoxNdx)
                        {
                            practiceWithAnswerBox.AnswerBoxes[i].AnswerTextBox.Text = userAnswers[t].Answer;
                            practiceWithAnswerBox.AnswerBoxes[i].AnswerTextBox.DeselectAll();
                        }
                    }

                    ++ id;
                }
            }
        }

        /// <summary>
        /// Loads the rows for the current user, book, unit, lesson, part and subpart into answers.
        /// IsClassBook is 1 when SweetLibrary.selectedBook is UserBook, else 0. All keys come from
        /// SweetLibrary except the subpart, which uses the 0-to-1 mapped field. A count query runs
        /// first, and the full select only when rows exist. Errors show a message, and the
        /// connection is closed in finally.
        /// </summary>
        private void ReadFromDB(List<UserAnswer> answers)
        {
            byte isClassBook;

            if(SweetLibrary.selectedBook == SweetLibrary.BookTypes.UserBook)
            {
                isClassBook = 1;
            }
            else
            {
                isClassBook = 0;
            }

            OleDbConnection aConnection = new OleDbConnection();
            aConnection.ConnectionString = SweetLibrary.dbConnectionString;
            aConnection.Open();
            string strSQL="select count(*) from UserAnswer where UserCode=" + SweetLibrary.UserCode.ToString() + " and BookNo=" + SweetLibrary.BookNo.ToString() + " and IsClassBook =" + isClassBook.ToString() + " and UnitNo=" + SweetLibrary.unitNo.ToString() + " and LessonNo=" + SweetLibrary.lessonNo.ToString() + " and PartNo =" + SweetLibrary.partNo.ToString() + " and SubpartNo =" + subpartNo.ToString();
            OleDbCommand aCommand = new OleDbCommand(strSQL,aConnection);

            try
            {
                int recordCount = Convert.ToInt32(aCommand.ExecuteScalar());
                
                if(recordCount > 0)
                {
                    DataSet aDataSet = new DataSet();
                    OleDbDataAdapter aDataAdapter = new OleDbDataAdapter("select * from UserAnswer where UserCode=" + SweetLibrary.UserCode.ToString() + " and BookNo=" + SweetLibrary.BookNo.ToString() + " and IsClassBook =" + isClassBook.ToString() + " and UnitNo=" + SweetLibrary.unitNo.ToString() + " and LessonNo=" + SweetLibrary.lessonNo.ToString() + " and PartNo =" + SweetLibrary.partNo.ToString() + " and SubpartNo =" + subpartNo.ToString(), aConnection);
                    aDataAdapter.Fill(aDataSet,"UserAnswer");
                    
                    for(int i = 0; i < aDataSet.Tables["UserAnswer"].Rows.Count; ++ i)
                    {
                        UserAnswer userAnswer = new UserAnswer();

                        // Id identifies the row for later updates; TextBoxNo is the running box
                        // index written by SaveUserAnswer.
                        userAnswer.Id = Convert.ToInt32(aDataSet.Tables["UserAnswer"].Rows[i]["Id"]);
                        userAnswer.Answer = aDataSet.Tables["UserAnswer"].Rows[i]["AnswerText"].ToString();
                        userAnswer.TextBoxNdx = Convert.ToInt32(aDataSet.Tables["UserAnswer"].Rows[i]["TextBoxNo"]);

                        answers.Add(userAnswer);
                    }
                }
            }
            catch(System.Exception e)
            {
                MessageBox.Show(e.ToString());
            }
            finally
            {
                aConnection.Close();
            }
        }

        /// <summary>
        /// Creates a row in two steps. First it inserts the key columns with the placeholder
        /// fieldValue as the answer text and -1 for TableRow and TableColumn. Then it selects the
        /// Id of the row matching all keys, the placeholder and the box number. UpdateToDB then
        /// writes the real answer through a parameter. Returns that Id, or -1 if the insert did not
        /// affect exactly one row, the select found nothing, or an error was shown.
        /// </summary>
        private int InsertToDB(int UserCode, byte bookNo, byte unitNo, byte lessonNo, byte partNo, byte subPartNo, bool isClassBook, int textBoxNo, string answer)
        {
            int ret = -1;
            string bookSource = "0";

            // The isClassBook argument becomes the IsClassBook column value, 1 or 0.
            if(isClassBook == true)
            {
                bookSource = "1";
            }

            //اطلاعات اولیه رکورد درج می شود          
            string fieldValue = "{{{Ins{}ert}}}";

            //Connection 
            OleDbConnection aConnection = null;
            
            if(aConnection == null)
            {
                aConnection = new OleDbConnection();
                aConnection.ConnectionString = SweetLibrary.dbConnectionString;

            }

            //Command 
            string strSQL="insert into UserAnswer (UserCode,BookNo,IsClassBook,UnitNo,LessonNo,PartNo,SubpartNo,AnswerText,TextBoxNo,TableRow,TableColumn) values (" + UserCode.ToString() + "," + bookNo.ToString() + "," + bookSource + "," + unitNo.ToString() + "," + lessonNo.ToString() + "," + partNo.ToString() + "," + subPartNo.ToString() + "," + SweetLibrary.unicodePrefixForDatabase + "'" + fieldValue + "'," + textBoxNo.ToString() + ",-1,-1)";
            OleDbCommand aCommand = new OleDbCommand(strSQL, aConnection);    

            aConnection.Open();

            try
            {
                int i=aCommand.ExecuteNonQuery();
                
                if(i==1)
                {
                    //Id that was assigned to newly added record is found here
                    aCommand.CommandText="select Id from UserAnswer where UserCode=" + UserCode.ToString() + " and BookNo=" + bookNo.ToString() + " and IsClassBook =" + bookSource + " and UnitNo=" + unitNo.ToString() + " and LessonNo=" + lessonNo.ToString() + " and PartNo =" + partNo.ToString() + " and SubpartNo =" + subPartNo.ToString() + " and AnswerText " + SweetLibrary.unicodeTextSearch + SweetLibrary.unicodePrefixForDatabase + "'" + fieldValue + "' and TextBoxNo =" + textBoxNo.ToString();
                    // ExecuteScalar returns the first column of the first row returned, so if
                    // several rows match, only one Id is used.
                    object obj=aCommand.ExecuteScalar();
                    
                    if(obj!=null)
                    {
                        ret = Convert.ToInt32(obj.ToString());
                    }
                }
            }
            catch(System.Exception e)
            {
                MessageBox.Show(e.ToString());
            }
            finally
            {
                aConnection.Close();
            }

            if(ret != -1)
            {
                UpdateToDB(ret, textBoxNo, answer);
            }

            return ret;
        }

        /// <summary>
        /// Overwrites AnswerText and TextBoxNo of row id. The answer goes in as the positional OLE
        /// DB parameter ?, with null stored as DBNull. Errors show a message box, and the
        /// connection is closed in finally.
        /// </summary>
        private void UpdateToDB(int id, int textBoxNo, string answer)
        {
            //Connection 
            OleDbConnection aConnection = null;
            
            if(aConnection == null)
            {
                aConnection = new OleDbConnection();
                aConnection.ConnectionString = SweetLibrary.dbConnectionString;

            }

            //Command 
            string strSQL="";
            OleDbCommand    aCommand=new OleDbCommand(strSQL, aConnection);

            //Open & Execute
            aConnection.Open();

            try
            {
                aCommand.CommandText="update UserAnswer set AnswerText = ?, TextBoxNo = " + textBoxNo.ToString() + " where Id=" + id.ToString();
                aCommand.Parameters.AddWithValue("?", answer == null ? (object)DBNull.Value : answer);
                aCommand.ExecuteNonQuery();
            }
            catch(System.Exception e)
            {
                MessageBox.Show(e.ToString());
            }
            finally
            {
                aConnection.Close();
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if( components != null )
                    components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GrammarPractice));
            this.answer = new System.Windows.Forms.TextBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.answerBox = new System.Windows.Forms.TextBox();
            this.practiceTextPattern = new System.Windows.Forms.Label();
            this.photoBackImg = new System.Windows.Forms.PictureBox();
            this.practiceDescriptionPattern = new System.Windows.Forms.Label();
            this.answerKeyBtn = new MyButton();
            this.checkAnswerBtn = new MyButton();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.pictureBoxCheckAnswerBtn = new System.Windows.Forms.PictureBox();
            this.pictureBoxAnswerKeyBtn = new System.Windows.Forms.PictureBox();
            this.pictureBoxSecondaryAnswerKeyBtn = new System.Windows.Forms.PictureBox();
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
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDictionaryClickedBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxAddNoteClickedBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxFootnoteBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxFootnoteClickedBtn)).BeginInit();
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
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.photoBackImg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.answerKeyBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkAnswerBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCheckAnswerBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxAnswerKeyBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSecondaryAnswerKeyBtn)).BeginInit();
            this.SuspendLayout();
            // 
            // mediaPlayer
            // 
            this.mediaPlayer.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("mediaPlayer.OcxState")));
            // 
            // pictureBoxFootnoteBtn
            // 
            this.pictureBoxFootnoteBtn.Location = new System.Drawing.Point(931, 474);
            this.pictureBoxFootnoteBtn.Size = new System.Drawing.Size(82, 37);
            // 
            // pictureBoxFootnoteClickedBtn
            // 
            this.pictureBoxFootnoteClickedBtn.Location = new System.Drawing.Point(931, 485);
            this.pictureBoxFootnoteClickedBtn.Size = new System.Drawing.Size(82, 37);
            // 
            // UnitLbl
            // 
            this.UnitLbl.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("UnitLbl.BackgroundImage")));
            // 
            // answer
            // 
            this.answer.BackColor = System.Drawing.Color.Silver;
            this.answer.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.answer.Location = new System.Drawing.Point(159, 419);
            this.answer.Multiline = true;
            this.answer.Name = "answer";
            this.answer.ReadOnly = true;
            this.answer.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.answer.Size = new System.Drawing.Size(304, 131);
            this.answer.TabIndex = 72;
            this.answer.Visible = false;
            this.answer.Click += new System.EventHandler(this.answer_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox1.Location = new System.Drawing.Point(618, 386);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(243, 50);
            this.pictureBox1.TabIndex = 73;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
            this.pictureBox1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseClick);
            // 
            // answerBox
            // 
            this.answerBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.answerBox.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.answerBox.Location = new System.Drawing.Point(96, 270);
            this.answerBox.Name = "answerBox";
            this.answerBox.Size = new System.Drawing.Size(100, 22);
            this.answerBox.TabIndex = 74;
            this.answerBox.Visible = false;
            // 
            // practiceTextPattern
            // 
            this.practiceTextPattern.BackColor = System.Drawing.Color.Silver;
            this.practiceTextPattern.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.practiceTextPattern.ForeColor = System.Drawing.Color.Blue;
            this.practiceTextPattern.Location = new System.Drawing.Point(102, 167);
            this.practiceTextPattern.Name = "practiceTextPattern";
            this.practiceTextPattern.Size = new System.Drawing.Size(100, 28);
            this.practiceTextPattern.TabIndex = 75;
            this.practiceTextPattern.Text = "practiceText";
            this.practiceTextPattern.Visible = false;
            // 
            // photoBackImg
            // 
            this.photoBackImg.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("photoBackImg.BackgroundImage")));
            this.photoBackImg.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.photoBackImg.Location = new System.Drawing.Point(604, 116);
            this.photoBackImg.Name = "photoBackImg";
            this.photoBackImg.Size = new System.Drawing.Size(289, 247);
            this.photoBackImg.TabIndex = 76;
            this.photoBackImg.TabStop = false;
            this.photoBackImg.Visible = false;
            this.photoBackImg.Click += new System.EventHandler(this.photoBackImg_Click);
            // 
            // practiceDescriptionPattern
            // 
            this.practiceDescriptionPattern.BackColor = System.Drawing.Color.Silver;
            this.practiceDescriptionPattern.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.practiceDescriptionPattern.ForeColor = System.Drawing.Color.Blue;
            this.practiceDescriptionPattern.Location = new System.Drawing.Point(102, 118);
            this.practiceDescriptionPattern.Name = "practiceDescriptionPattern";
            this.practiceDescriptionPattern.Size = new System.Drawing.Size(200, 28);
            this.practiceDescriptionPattern.TabIndex = 77;
            this.practiceDescriptionPattern.Text = "practiceDescription";
            this.practiceDescriptionPattern.Visible = false;
            // 
            // answerKeyBtn
            // 
            this.answerKeyBtn.AlwaysClicked = false;
            this.answerKeyBtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("answerKeyBtn.BackgroundImage")));
            this.answerKeyBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.answerKeyBtn.ClickImageFileName = "answerBtnClick.jpg";
            this.answerKeyBtn.Has3StateImages = true;
            this.answerKeyBtn.Index = ((byte)(0));
            this.answerKeyBtn.IsImageFromAVPath = false;
            this.answerKeyBtn.Location = new System.Drawing.Point(940, 415);
            this.answerKeyBtn.Margin = new System.Windows.Forms.Padding(0);
            this.answerKeyBtn.Name = "answerKeyBtn";
            this.answerKeyBtn.NormalImageFileName = "answerBtnNorm.jpg";
            this.answerKeyBtn.OverImageFileName = "answerBtnOver.jpg";
            this.answerKeyBtn.RightTooltipAlign = true;
            this.answerKeyBtn.Size = new System.Drawing.Size(60, 60);
            this.answerKeyBtn.TabIndex = 78;
            this.answerKeyBtn.TabStop = false;
            this.answerKeyBtn.Visible = false;
            this.answerKeyBtn.Click += new System.EventHandler(this.answerKeyBtn_Click);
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
            this.checkAnswerBtn.Location = new System.Drawing.Point(940, 355);
            this.checkAnswerBtn.Margin = new System.Windows.Forms.Padding(0);
            this.checkAnswerBtn.Name = "checkAnswerBtn";
            this.checkAnswerBtn.NormalImageFileName = "CheckAnswerBtnNorm.jpg";
            this.checkAnswerBtn.OverImageFileName = "CheckAnswerBtnOver.jpg";
            this.checkAnswerBtn.RightTooltipAlign = true;
            this.checkAnswerBtn.Size = new System.Drawing.Size(60, 60);
            this.checkAnswerBtn.TabIndex = 79;
            this.checkAnswerBtn.TabStop = false;
            this.checkAnswerBtn.Visible = false;
            this.checkAnswerBtn.Click += new System.EventHandler(this.checkAnswerBtn_Click);
            // 
            // pictureBoxCheckAnswerBtn
            // 
            this.pictureBoxCheckAnswerBtn.Enabled = true;
            this.pictureBoxCheckAnswerBtn.Location = new System.Drawing.Point(940, 355);
            this.pictureBoxCheckAnswerBtn.Name = "pictureBoxCheckAnswerBtn";
            this.pictureBoxCheckAnswerBtn.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxCheckAnswerBtn.Cursor = SweetLibrary.GetButtonMouseIcon();
            this.pictureBoxCheckAnswerBtn.Size = new System.Drawing.Size(60, 57);
            this.pictureBoxCheckAnswerBtn.TabIndex = 157;
            this.pictureBoxCheckAnswerBtn.Click += new System.EventHandler(this.pictureBoxCheckAnswerBtn_Click);
            // 
            // pictureBoxAnswerKeyBtn
            // 
            this.pictureBoxAnswerKeyBtn.Enabled = true;
            this.pictureBoxAnswerKeyBtn.Location = new System.Drawing.Point(940, 415);
            this.pictureBoxAnswerKeyBtn.Name = "pictureBoxAnswerKeyBtn";
            this.pictureBoxAnswerKeyBtn.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxAnswerKeyBtn.Cursor = SweetLibrary.GetButtonMouseIcon();
            this.pictureBoxAnswerKeyBtn.Size = new System.Drawing.Size(60, 57);
            this.pictureBoxAnswerKeyBtn.TabIndex = 158;
            this.pictureBoxAnswerKeyBtn.Click += new System.EventHandler(this.pictureBoxAnswerKeyBtn_Click);
            // 
            // pictureBoxSecondaryAnswerKeyBtn
            // 
            this.pictureBoxSecondaryAnswerKeyBtn.Enabled = true;
            this.pictureBoxSecondaryAnswerKeyBtn.Location = new System.Drawing.Point(811, 513);
            this.pictureBoxSecondaryAnswerKeyBtn.Name = "pictureBoxSecondaryAnswerKeyBtn";
            this.pictureBoxSecondaryAnswerKeyBtn.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxSecondaryAnswerKeyBtn.Cursor = SweetLibrary.GetButtonMouseIcon();
            this.pictureBoxSecondaryAnswerKeyBtn.Size = new System.Drawing.Size(82, 37);
            this.pictureBoxSecondaryAnswerKeyBtn.TabIndex = 159;
            this.pictureBoxSecondaryAnswerKeyBtn.Click += new System.EventHandler(this.pictureBoxSecondaryAnswerKeyBtn_Click);
            // 
            // GrammarPractice
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1018, 706);
            this.Controls.Add(this.pictureBoxSecondaryAnswerKeyBtn);
            this.Controls.Add(this.pictureBoxAnswerKeyBtn);
            this.Controls.Add(this.pictureBoxCheckAnswerBtn);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.photoBackImg);
            this.Controls.Add(this.practiceDescriptionPattern);
            this.Controls.Add(this.practiceTextPattern);
            this.Controls.Add(this.answerBox);
            this.Controls.Add(this.answer);
            this.Controls.Add(this.answerKeyBtn);
            this.Controls.Add(this.checkAnswerBtn);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "GrammarPractice";
            this.Text = "GrammarPractice";
            this.Shown += new System.EventHandler(this.GrammarPractice_Shown);
            this.Controls.SetChildIndex(this.levelName, 0);
            this.Controls.SetChildIndex(this.pictureBoxUnitListBtn, 0);
            this.Controls.SetChildIndex(this.pictureBoxDictionaryClickedBtn, 0);
            this.Controls.SetChildIndex(this.pictureBoxAddNoteClickedBtn, 0);
            this.Controls.SetChildIndex(this.pictureBoxFootnoteBtn, 0);
            this.Controls.SetChildIndex(this.pictureBoxFootnoteClickedBtn, 0);
            this.Controls.SetChildIndex(this.myPictureBoxRecBtn, 0);
            this.Controls.SetChildIndex(this.myPictureBoxPlayBtn, 0);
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
            this.Controls.SetChildIndex(this.pictureBoxCloseBtn, 0);
            this.Controls.SetChildIndex(this.pictureBoxMinimizeBtn, 0);
            this.Controls.SetChildIndex(this.pictureBoxHomeBtn, 0);
            this.Controls.SetChildIndex(this.pictureBoxBackBtn, 0);
            this.Controls.SetChildIndex(this.userName, 0);
            this.Controls.SetChildIndex(this.dummybutton, 0);
            this.Controls.SetChildIndex(this.mediaPlayer, 0);
            this.Controls.SetChildIndex(this.footnote, 0);
            this.Controls.SetChildIndex(this.footnoteBtn, 0);
            this.Controls.SetChildIndex(this.homeBtn, 0);
            this.Controls.SetChildIndex(this.VirtualLearningMovieBtn, 0);
            this.Controls.SetChildIndex(this.progressBtn, 0);
            this.Controls.SetChildIndex(this.checkAnswerBtn, 0);
            this.Controls.SetChildIndex(this.answerKeyBtn, 0);
            this.Controls.SetChildIndex(this.addNoteBtn, 0);
            this.Controls.SetChildIndex(this.playerToolbox, 0);
            this.Controls.SetChildIndex(this.minimizeBtn, 0);
            this.Controls.SetChildIndex(this.normalBtn, 0);
            this.Controls.SetChildIndex(this.maximizeBtn, 0);
            this.Controls.SetChildIndex(this.closeBtn, 0);
            this.Controls.SetChildIndex(this.answer, 0);
            this.Controls.SetChildIndex(this.answerBox, 0);
            this.Controls.SetChildIndex(this.practiceTextPattern, 0);
            this.Controls.SetChildIndex(this.practiceDescriptionPattern, 0);
            this.Controls.SetChildIndex(this.photoBackImg, 0);
            this.Controls.SetChildIndex(this.pictureBox1, 0);
            this.Controls.SetChildIndex(this.RwdBtn, 0);
            this.Controls.SetChildIndex(this.PlayBtn, 0);
            this.Controls.SetChildIndex(this.PauseBtn, 0);
            this.Controls.SetChildIndex(this.FwdBtn, 0);
            this.Controls.SetChildIndex(this.LessonBtn, 0);
            this.Controls.SetChildIndex(this.PracticeBtnPattern, 0);
            this.Controls.SetChildIndex(this.partBtnPattern, 0);
            this.Controls.SetChildIndex(this.RecBtn, 0);
            this.Controls.SetChildIndex(this.UnitLbl, 0);
            this.Controls.SetChildIndex(this.pictureBoxCheckAnswerBtn, 0);
            this.Controls.SetChildIndex(this.pictureBoxAnswerKeyBtn, 0);
            this.Controls.SetChildIndex(this.pictureBoxSecondaryAnswerKeyBtn, 0);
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
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDictionaryClickedBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxAddNoteClickedBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxFootnoteBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxFootnoteClickedBtn)).EndInit();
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
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.photoBackImg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.answerKeyBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkAnswerBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCheckAnswerBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxAnswerKeyBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSecondaryAnswerKeyBtn)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
