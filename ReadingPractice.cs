/*
 * Runs a reading-comprehension practice screen. It reads a description passage and a
 * multiple-choice question set from the language files, shows one question at a time with check
 * boxes, and marks each pick right or wrong. LoadData drives setup in a fixed order: it configures
 * the description collection, parses the description section with
 * LoadReadingListeningPracticeDescription, fills the question, answer and check box lists in
 * LoadPractice, and makes one numbered sub-practice button per question. Layout waits for the
 * Shown event, which places the question under the passage and calls ShowSubPractice. Every
 * handler shares crnSubPracticeNdx to select the current question, and a correct pick moves it
 * forward.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using WMPLib;

namespace Fennoro
{
    /// <summary>
    /// The per-question lists must stay in step: questions[n], checkedBoxNo[n], subPracticeBtn[n]
    /// and answerStatus[n] all describe question n, and all of them are read with crnSubPracticeNdx
    /// as the index.
    /// </summary>
    public class ReadingPractice : LearningPart
    {
        /// <summary>
        /// Similar mode shows one shared set of check boxes for every question and marks a pick
        /// correct when the box text equals the stored answer. Different mode gives each question
        /// its own group of maxCheckBox boxes, and the answer is the 1-based position inside that
        /// group.
        /// </summary>
        protected enum ReadingPracticeType { SimilarAnswersForAllQuestions, DifferentAnswersForAllQuestions };

        /// <summary>
        /// Picks the check box layout and scoring rule used in ShowSubPractice,
        /// SetCheckMarkForCheckBox, ArrangeCheckBoxesAndQuestion and CheckBoxClickHandler.
        /// </summary>
        protected ReadingPracticeType readingPracticeType;
        /// <summary>
        /// Holds the parsed description passage. Its Notes are also handed to the inherited note
        /// handling, so notes placed on the passage move with it.
        /// </summary>
        protected LanguageTextCollection practiceDscrp = new LanguageTextCollection();
        /// <summary>
        /// Screen area for the passage. LoadData gives it a provisional height of 350, and the
        /// Shown handler later cuts it down so it ends where the question label starts.
        /// </summary>
        SweetLibrary.RectArea practiceDscrpArea;
        /// <summary>
        /// One entry per question line found in the practice section. The order of this list is the
        /// order of the sub-practice buttons and of the answer lines.
        /// </summary>
        protected List<ReadingQuestion> questions = new List<ReadingQuestion>();
        /// <summary>
        /// In Different mode the boxes are stored back to back in groups of maxCheckBox, so
        /// question n owns indices n*maxCheckBox up to n*maxCheckBox+maxCheckBox-1. For example,
        /// with 4 boxes per question, question 2 owns boxes 8 to 11.
        /// </summary>
        protected List<MyCheckBox> checkBoxes = new List<MyCheckBox>();
        /// <summary>
        /// Marks a question that has no recorded pick. Because checkedBoxNo stores box indices as
        /// bytes, a real box index of 255 could not be told apart from this value.
        /// </summary>
        const byte NotChecked = 255;
        /// <summary>
        /// One button per question, created in LoadData; its Index equals the question number.
        /// </summary>
        List<MyButton> subPracticeBtn = new List<MyButton>();
        /// <summary>
        /// The question on screen. It starts at 0, moves forward after a correct pick, and is set
        /// directly by a sub-practice button click.
        /// </summary>
        byte crnSubPracticeNdx;
        /// <summary>
        /// The box index picked last for each question, or NotChecked. ShowSubPractice and
        /// SetCheckMarkForCheckBox read it to restore the earlier pick when a question is
        /// revisited.
        /// </summary>
        List<byte> checkedBoxNo = new List<byte>();
        /// <summary>
        /// Read from the first line of the practice section. In Different mode it is also the group
        /// size used for all box index arithmetic.
        /// </summary>
        protected byte maxCheckBox;
        /// <summary>
        /// Scale applied to check box height and to the wrong mark. For example, a font height of
        /// 19 gives a box height of 24.7, which rounds to 25.
        /// </summary>
        protected const double checkboxHeightFactor = 1.3;
        /// <summary>
        /// Guard flag that stops DoCorrectOperation from running again while it pumps messages
        /// during the "correct" sound.
        /// </summary>
        bool isInDoCorrectOperation;

        /// <summary>
        /// This is a value type, so an element of questions can't be edited in place. LoadPractice
        /// copies the element out, sets Answer, and writes it back.
        /// </summary>
        protected struct ReadingQuestion
        {
            public string Question;
            public string Answer;
        }

        System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button subPracticeArrow;
        protected MyButton subPrcaticeBtnPattern;
        protected System.Windows.Forms.Label practiceDescriptionPattern;
        protected System.Windows.Forms.Label question;
        protected System.Windows.Forms.PictureBox wrongMark;

        /// <summary>
        /// The constructor sets AutoScaleMode to None, but InitializeComponent then sets it to
        /// Font, so Font is the value that holds. The practice starts in Similar mode.
        /// </summary>
        public ReadingPractice()
        {
            this.AutoScaleMode = AutoScaleMode.None;
            InitializeComponent();
            this.readingPracticeType = ReadingPracticeType.SimilarAnswersForAllQuestions;
            // Connects the passage's notes to the inherited note list, so the base class handles
            // the notes of this collection.
            textScrollCollectionNotes = practiceDscrp.Notes;
        }

        // Load the description of line by line
        public static void LoadReadingListeningPracticeDescription(Control ctrl, FileStream languageFile, FileStream translationFile, FileStream timePositionFile, LanguageTextCollection practiceDscrp, string seekSubPartStr,
            bool hasPractieTitle, out string practiceTitle)
        {
            // err names the step being parsed, so the catch block can say where an exception was
            // thrown.
            string err = seekSubPartStr + "_beg}}";
            practiceTitle = "";

            // Goes false only when the translation section is missing for a reading-practice seek
            // string. Parsing then goes on without translations instead of stopping.
            bool hasTranslation = true;
            try
            {
                // Seek the practice_description_of_subpart
                if (SweetLibrary.SeekSection(languageFile, seekSubPartStr + "_beg}}"))
                {
                    // Every given stream must have its own copy of the "_beg}}" section. A missing
                    // translation section stops the load unless the seek string contains
                    // "_reading_practice".
                    if (translationFile != null && !SweetLibrary.SeekSection(translationFile, seekSubPartStr + "_beg}}"))
                    {
                        if (!seekSubPartStr.Contains("_reading_practice"))
                        {
                            MessageBox.Show(ctrl.Name + " " + seekSubPartStr + "_beg}} translation not found");
                            return;
                        }
                        else
                            hasTranslation = false;
                    }

                    // The time-position section has no such tolerance: if it is missing, the load
                    // stops with a message.
                    if (timePositionFile != null && !SweetLibrary.SeekSection(timePositionFile, seekSubPartStr + "_beg}}"))
                    {
                        MessageBox.Show(ctrl.Name + " " + seekSubPartStr + "_beg}} time not found");
                        return;
                    }

                    // Each "2" line starts a new pending statement. The text builds up in text and
                    // is only handed to SetStatement when the next marker line or the "_end}}"
                    // line arrives, together with the times and translation read for it.
                    String oblect;
                    string translation = "";
                    string text = "";
                    string timePosition = "";
                    int beg; //index in timePosition
                    int comma; //index of comma in timePosition
                    String beginTimeStr, endTimeStr; //begin and end times of descriptions
                    double beginTime = 0, endTime = 0;

                    // When a title is expected, it is the first line after the section header and
                    // is not part of the passage.
                    if (hasPractieTitle)
                    {
                        err = seekSubPartStr + "_beg}} practice title";
                        oblect = SweetLibrary.GetStringFromFile(languageFile);
                        practiceTitle = oblect;
                    }

                    err = seekSubPartStr + "_beg}} practice description";

                    // Counters and state are reset before parsing because the same collection is
                    // loaded again after every screen resize.
                    practiceDscrp.DialogNo = 0;
                    practiceDscrp.DependNo = 0;
                    bool isFirstTimePositionOfNoDependenDialog = true;
                    practiceDscrp.DialogState = SweetLibrary.LangTextDialogStatus.none;

                    // Reaching the end of the stream without an "_end}}" line ends the loop, and
                    // in that case the last pending text is never flushed.
                    while (languageFile.Position != languageFile.Length)
                    {
                        oblect = SweetLibrary.GetStringFromFile(languageFile);
                        // The end marker is matched without regard to case. Before leaving, the
                        // last pending statement is flushed and DialogNo is stepped back once, but
                        // never below zero.
                        if (oblect.ToUpper() == (seekSubPartStr + "_end}}").ToUpper())
                        {
                            practiceDscrp.SetStatement(ctrl, ref text, beginTime, endTime, translation);
                            if (practiceDscrp.DialogNo > 0)
                                practiceDscrp.DialogNo--;
                            break;
                        }

                        // Blank lines are skipped. Every other line is routed by its first
                        // character.
                        if (oblect.Trim() != "")
                        {
                            switch (oblect.Substring(0, 1))
                            {
                                case "_": 	//continued from previous line
                                    // A continuation line adds its text, without the leading "_",
                                    // to the statement still pending.
                                    text += oblect.Substring(1);
                                    break;
                                case "1": 	// A new line
                                    err = seekSubPartStr + "_beg}} new line";
                                    if (translationFile != null)
                                        timePosition = SweetLibrary.GetStringFromFile(translationFile);
                                    // Flushes the pending statement and starts a new dialog line.
                                    // The next "2" line then gets noDependenTime status.
                                    practiceDscrp.SetStatement(ctrl, ref text, beginTime, endTime, translation);
                                    practiceDscrp.DialogState = SweetLibrary.LangTextDialogStatus.firstLangText;
                                    isFirstTimePositionOfNoDependenDialog = true;
                                    break;
                                case "2": 	// description
                                    err = seekSubPartStr + "_beg}} description";
                                    // Flushes the previous statement first, so its text is saved
                                    // with the times and translation that were read for it, not
                                    // with this line's values.
                                    practiceDscrp.SetStatement(ctrl, ref text, beginTime, endTime, translation);
                                    // Only the first "2" after a "1" line, or after the section
                                    // start, is noDependenTime; the ones after it are
                                    // dependenTime.
                                    if (isFirstTimePositionOfNoDependenDialog)
                                    {
                                        isFirstTimePositionOfNoDependenDialog = false;
                                        practiceDscrp.DialogState = SweetLibrary.LangTextDialogStatus.noDependenTime;
                                    }
                                    else
                                        practiceDscrp.DialogState = SweetLibrary.LangTextDialogStatus.dependenTime;
                                    text = oblect.Substring(1);
                                    if (timePositionFile != null)
                                    {
                                        // A time line holds a begin and an end value split at the
                                        // first comma. For example, "a,b" gives "a" as the begin
                                        // and "b" as the end, and each is converted by
                                        // TimeStringToDouble. A line without a comma stops the
                                        // load with a message.
                                        timePosition = SweetLibrary.GetStringFromFile(timePositionFile);
                                        beg = 0;
                                        comma = timePosition.IndexOf(',');
                                        if (comma == -1)
                                        {
                                            MessageBox.Show(ctrl.Name + " " + seekSubPartStr + " begin time: comma missed");
                                            return;
                                        }
                                        beginTimeStr = timePosition.Substring(beg, comma - beg);
                                        beginTime = SweetLibrary.TimeStringToDouble(beginTimeStr);

                                        endTimeStr = timePosition.Substring(comma + 1);
                                        endTime = SweetLibrary.TimeStringToDouble(endTimeStr);
                                    }
                                    // DependNo counts the description statements in the section.
                                    practiceDscrp.DependNo++;
                                    if (translationFile != null && hasTranslation)
                                    {
                                        // The matching translation line is read for each
                                        // description line, and its first character is dropped.
                                        // For example, "xHello" becomes "Hello"; a blank line
                                        // gives an empty translation.
                                        translation = SweetLibrary.GetStringFromFile(translationFile);
                                        if (translation.Trim().Length > 0)
                                            translation = translation.Substring(1);
                                        else
                                            translation = "";
                                    }

                                    break;
                                case "{":
                                    // A "{" line flushes the pending text, marks the next
                                    // statement as lastLangText, and steps DialogNo back, never
                                    // below zero.
                                    practiceDscrp.SetStatement(ctrl, ref text, beginTime, endTime, translation);
                                    practiceDscrp.DialogState = SweetLibrary.LangTextDialogStatus.lastLangText;
                                    if (practiceDscrp.DialogNo > 0)
                                        practiceDscrp.DialogNo--;
                                    break;

                            }
                        }
                    }
                }
                else
                    MessageBox.Show(ctrl.Name + " " + seekSubPartStr + "_beg}} not found");
            }
            catch (Exception ex)
            {
                // Any exception, such as a malformed line or an I/O failure, ends parsing with a
                // message naming the step held in err. Statements already flushed stay in
                // practiceDscrp.
                MessageBox.Show("Exception " + ex.Message + " at " + err);
            }
        }

        // Load the description of line by line
        public static void LoadReadingListeningPracticeDescription(Control ctrl, Stream languageFile, Stream translationFile, Stream timePositionFile, LanguageTextCollection practiceDscrp, string seekSubPartStr,
            bool hasPractieTitle, out string practiceTitle)
        {
            // err names the step being parsed, so the catch block can say where an exception was
            // thrown.
            string err = seekSubPartStr + "_beg}}";
            practiceTitle = "";

            // Goes false only when the translation section is missing for a reading-practice seek
            // string. Parsing then goes on without translations.
            bool hasTranslation = true;
            try
            {
                // Seek the practice_description_of_subpart
                if (SweetLibrary.SeekSection(languageFile, seekSubPartStr + "_beg}}"))
                {
                    // A missing translation section stops the load unless the seek string contains
                    // "_reading_practice".
                    if (translationFile != null && !SweetLibrary.SeekSection(translationFile, seekSubPartStr + "_beg}}"))
                    {
                        if (!seekSubPartStr.Contains("_reading_practice"))
                        {
                            MessageBox.Show(ctrl.Name + " " + seekSubPartStr + "_beg}} translation not found");
                            return;
                        }
                        else
                            hasTranslation = false;
                    }

                    // A missing time-position section always stops the load with a message.
                    if (timePositionFile != null && !SweetLibrary.SeekSection(timePositionFile, seekSubPartStr + "_beg}}"))
                    {
                        MessageBox.Show(ctrl.Name + " " + seekSubPartStr + "_beg}} time not found");
                        return;
                    }

                    // Each "2" line starts a new pending statement. Its text is only given to
                    // SetStatement when the next marker line or the "_end}}" line arrives.
                    String oblect;
                    string translation = "";
                    string text = "";
                    string timePosition = "";
                    int beg; //index in timePosition
                    int comma; //index of comma in timePosition
                    String beginTimeStr, endTimeStr; //begin and end times of descriptions
                    double beginTime = 0, endTime = 0;

                    // When a title is expected, it is the first line after the section header.
                    if (hasPractieTitle)
                    {
                        err = seekSubPartStr + "_beg}} practice title";
                        oblect = SweetLibrary.GetStringFromFile(languageFile);
                        practiceTitle = oblect;
                    }

                    err = seekSubPartStr + "_beg}} practice description";

                    // Counters are reset because the collection is reloaded after every resize.
                    practiceDscrp.DialogNo = 0;
                    practiceDscrp.DependNo = 0;
                    bool isFirstTimePositionOfNoDependenDialog = true;
                    practiceDscrp.DialogState = SweetLibrary.LangTextDialogStatus.none;

                    // The loop also ends at the end of the stream, and then the pending text is
                    // left unflushed.
                    while (languageFile.Position != languageFile.Length)
                    {
                        oblect = SweetLibrary.GetStringFromFile(languageFile);
                        // The end marker is matched without regard to case. The last statement is
                        // flushed, and DialogNo is stepped back but kept at zero or above.
                        if (oblect.ToUpper() == (seekSubPartStr + "_end}}").ToUpper())
                        {
                            practiceDscrp.SetStatement(ctrl, ref text, beginTime, endTime, translation);
                            if (practiceDscrp.DialogNo > 0)
                                practiceDscrp.DialogNo--;
                            break;
                        }

                        // Blank lines are skipped; other lines are routed by their first
                        // character.
                        if (oblect.Trim() != "")
                        {
                            switch (oblect.Substring(0, 1))
                            {
                                case "_": 	//continued from previous line
                                    // A continuation line is added, without its marker, to the
                                    // pending statement.
                                    text += oblect.Substring(1);
                                    break;
                                case "1": 	// A new line
                                    err = seekSubPartStr + "_beg}} new line";
                                    if (translationFile != null)
                                        timePosition = SweetLibrary.GetStringFromFile(translationFile);
                                    // Flushes the pending text and starts a new dialog line. The
                                    // next "2" line gets noDependenTime status.
                                    practiceDscrp.SetStatement(ctrl, ref text, beginTime, endTime, translation);
                                    practiceDscrp.DialogState = SweetLibrary.LangTextDialogStatus.firstLangText;
                                    isFirstTimePositionOfNoDependenDialog = true;
                                    break;
                                case "2": 	// description
                                    err = seekSubPartStr + "_beg}} description";
                                    // The previous statement is flushed before new times or
                                    // translation are read, so each statement keeps its own
                                    // values.
                                    practiceDscrp.SetStatement(ctrl, ref text, beginTime, endTime, translation);
                                    // Only the first "2" after a "1" line or the section start is
                                    // noDependenTime.
                                    if (isFirstTimePositionOfNoDependenDialog)
                                    {
                                        isFirstTimePositionOfNoDependenDialog = false;
                                        practiceDscrp.DialogState = SweetLibrary.LangTextDialogStatus.noDependenTime;
                                    }
                                    else
                                        practiceDscrp.DialogState = SweetLibrary.LangTextDialogStatus.dependenTime;
                                    text = oblect.Substring(1);
                                    if (timePositionFile != null)
                                    {
                                        // The begin and end values are split at the first comma. A
                                        // line without a comma stops the load.
                                        timePosition = SweetLibrary.GetStringFromFile(timePositionFile);
                                        beg = 0;
                                        comma = timePosition.IndexOf(',');
                                        if (comma == -1)
                                        {
                                            MessageBox.Show(ctrl.Name + " " + seekSubPartStr + " begin time: comma missed");
                                            return;
                                        }
                                        beginTimeStr = timePosition.Substring(beg, comma - beg);
                                        beginTime = SweetLibrary.TimeStringToDouble(beginTimeStr);

                                        endTimeStr = timePosition.Substring(comma + 1);
                                        endTime = SweetLibrary.TimeStringToDouble(endTimeStr);
                                    }
                                    // DependNo counts the description statements.
                                    practiceDscrp.DependNo++;
                                    if (translationFile != null && hasTranslation)
                                    {
                                        // Drops the first character of a non-blank translation
                                        // line; a blank line gives an empty translation.
                                        translation = SweetLibrary.GetStringFromFile(translationFile);
                                        if (translation.Trim().Length > 0)
                                            translation = translation.Substring(1);
                                        else
                                            translation = "";
                                    }

                                    break;
                                case "{":
                                    // Flushes the pending text and marks the next statement as
                                    // lastLangText.
                                    practiceDscrp.SetStatement(ctrl, ref text, beginTime, endTime, translation);
                                    practiceDscrp.DialogState = SweetLibrary.LangTextDialogStatus.lastLangText;
                                    if (practiceDscrp.DialogNo > 0)
                                        practiceDscrp.DialogNo--;
                                    break;

                            }
                        }
                    }
                }
                else
                    MessageBox.Show(ctrl.Name + " " + seekSubPartStr + "_beg}} not found");
            }
            catch (Exception ex)
            {
                // Statements flushed before the exception stay in the collection. The message
                // names the step held in err.
                MessageBox.Show("Exception " + ex.Message + " at " + err);
            }
        }

        /// <summary>
        /// Runs the whole setup in a fixed order. The passage is configured and parsed,
        /// LoadPractice fills the question lists, and only then are the sub-practice buttons built,
        /// because their count comes from questions.Count.
        /// </summary>
        protected override void LoadData()
        {
            practiceDscrpArea.left = practiceDescriptionPattern.Left;
            practiceDscrpArea.top = practiceDescriptionPattern.Top;
            practiceDscrpArea.width = question.Width;
            // A provisional height only. The Shown handler sets the real height once the question
            // label's position is known.
            practiceDscrpArea.height = 350;

            practiceDscrp.TextClick += new LanguageTextCollection.TextClickHandler(practiceDscrp_TextClick);
            Font labelFont;

            double fontSize = practiceDescriptionPattern.Font.Size;
            // Fonts are scaled to the screen and made two points larger. For example, the
            // designer's 12 pt becomes ScaleImage(12) + 2.
            fontSize = ResizeForm.ScaleImage(fontSize) + 2;
            labelFont = new Font(practiceDescriptionPattern.Font.Name, Convert.ToSingle(fontSize), practiceDescriptionPattern.Font.Style, practiceDescriptionPattern.Font.Unit);

            practiceDscrp.Initialize(this, labelFont, practiceDscrpArea, null, false, true, 
                Width - 40);
            practiceDscrp.NoteMovementRef.AddToFormNotes += new NoteMovement.AddToFormNotesEvent(MoveToFormNotesFromOtherObject);
            // The normal-window state is saved here and again after loading, so a later resize can
            // restore the passage layout.
            practiceDscrp.SaveWindowNormalStateInfo(resizeForm);
            practiceDscrp.HandCursor = false;
            // Hook for subclasses that need a media file loaded. It does nothing here.
            LoadMPFile();
            ((ProgressBar)SweetLibrary.loadingProgress.Controls["loadingProgressBar"]).PerformStep();
            ((ProgressBar)SweetLibrary.loadingProgress.Controls["loadingProgressBar"]).Refresh();

            string practiceTitle = "";
            // The practice type picks which description section is read. Similar mode reads
            // "_reading_practice_descrip" and Different mode reads "_reading_practice2_descrip".
            // No time-position stream is passed, so every statement gets times of 0.
            if (readingPracticeType == ReadingPracticeType.SimilarAnswersForAllQuestions)
                LoadReadingListeningPracticeDescription(this, this.languageFile, this.translationFile, null, practiceDscrp, seekSubPartStr + "_reading_practice_descrip", false, out practiceTitle);
            else
                LoadReadingListeningPracticeDescription(this, this.languageFile, this.translationFile, null, practiceDscrp, seekSubPartStr + "_reading_practice2_descrip", false, out practiceTitle);
            // The view is reset to the first statement before the scroll setup.
            practiceDscrp.TopIndex = 0;
            practiceDscrp.CrnLangText = 0;
            ((ProgressBar)SweetLibrary.loadingProgress.Controls["loadingProgressBar"]).PerformStep();
            ((ProgressBar)SweetLibrary.loadingProgress.Controls["loadingProgressBar"]).Refresh();
            practiceDscrp.MakeScrollReady(false);
            practiceDscrp.TextShow = true;
            practiceDscrp.SaveWindowNormalStateInfo(resizeForm);
            practiceDscrp.ActiveClickHandler();
            ((ProgressBar)SweetLibrary.loadingProgress.Controls["loadingProgressBar"]).PerformStep();
            ((ProgressBar)SweetLibrary.loadingProgress.Controls["loadingProgressBar"]).Refresh();

            fontSize = question.Font.Size;
            fontSize = ResizeForm.ScaleImage(fontSize) + 2;
            // The question label is made taller and its font enlarged before LoadPractice runs,
            // because each check box copies this font and takes its height from it.
            question.Height = Convert.ToInt32(ResizeForm.ScaleImage(question.Height) * 1.2);
            question.Font = new Font(question.Font.Name, Convert.ToSingle(fontSize), question.Font.Style, question.Font.Unit);
            LoadPractice();

            // With no questions, no buttons are made and the arrow stays hidden.
            if (questions.Count > 0)
            {
                // The arrow goes 20 px right of the last practice button. If none is found (-1),
                // it keeps its designer position.
                int lastPracticereadingPractice = SweetLibrary.LastPracticeBtnNdx(PracticeBtn);
                if (lastPracticereadingPractice != -1)
                    subPracticeArrow.Left = PracticeBtn[lastPracticereadingPractice].Left + PracticeBtn[lastPracticereadingPractice].Width + 20;
                subPracticeArrow.Visible = true;

                for (Byte i = 0; i < questions.Count; i++)
                {
                    subPracticeBtn.Add(new MyButton());
                    // Every question starts with no recorded pick; this value equals NotChecked.
                    checkedBoxNo.Add(255);

                    this.Controls.Add(subPracticeBtn[i]);
                    subPracticeBtn[i].Name = "subPracticeBtn" + i.ToString().Trim();

                    // Image names are 1-based. For example, question 0 uses "subpracbtn1norm.jpg",
                    // "subpracbtn1over.jpg" and "subpracbtn1click.jpg".
                    subPracticeBtn[i].ClickImageFileName = "subpracbtn" + (i + 1).ToString().Trim() + "click.jpg";
                    subPracticeBtn[i].OverImageFileName = "subpracbtn" + (i + 1).ToString().Trim() + "over.jpg";
                    subPracticeBtn[i].NormalImageFileName = "subpracbtn" + (i + 1).ToString().Trim() + "norm.jpg";
                    subPracticeBtn[i].BackgroundImage = SharedResources.LoadImageFromResourceFile(subPracticeBtn[i].NormalImageFileName);
                    subPracticeBtn[i].Width = subPrcaticeBtnPattern.Width;
                    subPracticeBtn[i].Height = subPrcaticeBtnPattern.Height;

                    // The first button sits 20 px right of the arrow, and each later button sits
                    // 10 px after the one before it.
                    if (i == 0)
                        subPracticeBtn[i].Left = subPracticeArrow.Left + subPracticeArrow.Width + 20;
                    else
                        subPracticeBtn[i].Left = subPracticeBtn[i - 1].Left + subPracticeBtn[i - 1].Width + 10;
                    subPracticeBtn[i].Top = subPracticeArrow.Top + 2;
                    subPracticeBtn[i].TabStop = false;

                    // Index is how SubPracticeBtnClickHandler learns which question to show.
                    subPracticeBtn[i].Index = i;
                    subPracticeBtn[i].Visible = true;

                    subPracticeBtn[i].Refresh();
                    subPracticeBtn[i].Click += SubPracticeBtnClickHandler;
                }	//for
            }	//if questions.Count>0
            ((ProgressBar)SweetLibrary.loadingProgress.Controls["loadingProgressBar"]).PerformStep();
            ((ProgressBar)SweetLibrary.loadingProgress.Controls["loadingProgressBar"]).Refresh();
            // The finished layout is recorded as the normal state that scaling starts from.
            resizeForm.SaveNormal(this);
        }

        // Load the description of line by line
        void LoadPracticeDescription()
        {
            string err = "";
            string seekStr = "";

            if (readingPracticeType == ReadingPracticeType.SimilarAnswersForAllQuestions)
                seekStr = "_reading_practice_descrip";
            else
                seekStr = "_reading_practice2_descrip"; 

            try
            {
                // Seek the reading_practice_description in file
                if (SweetLibrary.SeekSection(languageFile, seekSubPartStr + seekStr + "_beg}}"))
                {
                    string oblect;
                    string translation = "";
                    string text = "";
                    bool isFirstTimePositionOfNoDependenDialog = true;

                    practiceDscrp.DialogNo = 0;
                    practiceDscrp.DependNo = 0;
                    practiceDscrp.DialogState = SweetLibrary.LangTextDialogStatus.none;

                    while (languageFile.Position != languageFile.Length)
                    {
                        oblect = SweetLibrary.GetStringFromFile(languageFile);
                        // The end marker is matched without regard to case. The last pending text
                        // is flushed before leaving.
                        if (oblect.ToUpper() == (seekSubPartStr + seekStr + "_end}}").ToUpper())
                        {
                            practiceDscrp.SetStatement(this, ref text, 0, 0, translation);
                            if (practiceDscrp.DialogNo > 0)
                                practiceDscrp.DialogNo--;
                            break;
                        }

                        if (oblect.Trim() != "")
                        {
                            // The markers mean the same here as in
                            // LoadReadingListeningPracticeDescription: "_" continues, "1" starts a
                            // dialog line, "2" starts a statement, and "{" closes.
                            switch (oblect.Substring(0, 1))
                            {
                                case "_": 	//continued from previous line
                                    text += oblect.Substring(1);
                                    break;
                                case "1": 	// A new line
                                    err = seekStr + "_beg}} new line";
                                    practiceDscrp.SetStatement(this, ref text, 0, 0, translation);
                                    practiceDscrp.DialogState = SweetLibrary.LangTextDialogStatus.firstLangText;
                                    isFirstTimePositionOfNoDependenDialog = true;
                                    break;
                                case "2": 	// description
                                    err = seekStr + "_beg}} description";
                                    practiceDscrp.SetStatement(this, ref text, 0, 0, translation);
                                    if (isFirstTimePositionOfNoDependenDialog)
                                    {
                                        isFirstTimePositionOfNoDependenDialog = false;
                                        practiceDscrp.DialogState = SweetLibrary.LangTextDialogStatus.noDependenTime;
                                    }
                                    else
                                        practiceDscrp.DialogState = SweetLibrary.LangTextDialogStatus.dependenTime;
                                    // The new statement's text starts after the marker character
                                    // and waits for the next flush.
                                    text = oblect.Substring(1);
                                    practiceDscrp.DependNo++;
                                    break;
                                case "{":
                                    practiceDscrp.SetStatement(this, ref text, 0, 0, translation);
                                    practiceDscrp.DialogState = SweetLibrary.LangTextDialogStatus.lastLangText;
                                    if (practiceDscrp.DialogNo > 0)
                                        practiceDscrp.DialogNo--;
                                    break;

                            }
                        }
                    }
                }
                else
                    MessageBox.Show(this.Name + " " + seekSubPartStr + seekStr + "_beg}} not found");
            }
            catch (Exception ex)
            {
                // Statements flushed before a failure stay in the collection.
                MessageBox.Show("Exception " + ex.Message + " at " + err);
            }
        }

        /// <summary>
        /// Empty hook that LoadData calls before parsing the description. Subclasses can override
        /// it to load media.
        /// </summary>
        protected virtual void LoadMPFile()
        {
        }

        /// <summary>
        /// The practice section is read in order: the count of boxes, that many box texts, then
        /// question lines up to the end marker. A separate answer section follows with one line per
        /// question, in question order.
        /// </summary>
        protected virtual void LoadPractice()	// load the texts of:
        {										// 1. The check boxes
            string oblect;						// 2. The reading questions
            ReadingQuestion readingQuestion;	// 3. The answers
            MyCheckBox checkbox;

            string err = "_reading_practice_beg}}";
            try
            {
                if (SweetLibrary.SeekSection(languageFile, seekSubPartStr + "_reading_practice_beg}}"))
                {
                    err = "_reading_practice_beg}} number of check boxes";
                    oblect = SweetLibrary.GetStringFromFile(languageFile);
                    // Convert.ToByte throws if the count is not a number or is above 255. The
                    // catch block then reports the failure and stops loading.
                    maxCheckBox = Convert.ToByte(oblect);
                    err = "_reading_practice_beg}} check box description";

                    // The box loop ends early if the end marker comes before maxCheckBox texts
                    // have been read.
                    for (byte i = 0; i < maxCheckBox; i++)
                    {
                        oblect = SweetLibrary.GetStringFromFile(languageFile);
                        if (oblect.ToUpper() == (seekSubPartStr + "_reading_practice_end}}").ToUpper())
                            break;
                        checkbox = new MyCheckBox();
                        checkbox.Text = oblect.Trim();
                        checkbox.Font = question.Font;
                        // The box's Index is its position in checkBoxes. CheckBoxClickHandler
                        // reads it back as the picked box number.
                        checkbox.Index = i;
                        checkbox.TabStop = false;
                        checkbox.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
                        checkbox.ForeColor = question.ForeColor;
                        checkbox.BackColor = question.BackColor;
                        // Boxes start hidden; ShowSubPractice shows the ones the current question
                        // needs.
                        checkbox.Visible = false;
                        checkbox.Click += new EventHandler(CheckBoxClickHandler);
                        // Box height is 1.3 times the font height, so a wrapped first line of text
                        // is not clipped.
                        checkbox.Height = Convert.ToInt32(question.Font.Height * checkboxHeightFactor);
                        checkbox.TextAlign = ContentAlignment.TopLeft;
                        checkBoxes.Add(checkbox);
                        this.Controls.Add(checkbox);
                    }

                    // The wrong mark is scaled by the same factor. For example, the designer's 11
                    // by 11 becomes 14 by 14, because 14.3 is rounded.
                    wrongMark.Height = Convert.ToInt32(wrongMark.Height * checkboxHeightFactor);
                    wrongMark.Width = Convert.ToInt32(wrongMark.Width * checkboxHeightFactor);

                    err = "_reading_practice_beg}} question text ";
                    while (languageFile.Position != languageFile.Length)
                    {
                        oblect = SweetLibrary.GetStringFromFile(languageFile);
                        if (oblect.ToUpper() == (seekSubPartStr + "_reading_practice_end}}").ToUpper())
                            break;
                        // Two leading spaces indent the question text inside the bordered label.
                        readingQuestion.Question = "  " + oblect.Trim();
                        readingQuestion.Answer = "";
                        questions.Add(readingQuestion);
                    }
                }
                else
                    MessageBox.Show(this.Name + " " + seekSubPartStr + "_reading_practice_beg}} not found");

                err = "_reading_practice_answer_beg}}";
                // The answer section is searched separately, so it is read even when the practice
                // section was missing.
                if (SweetLibrary.SeekSection(languageFile, seekSubPartStr + "_reading_practice_answer_beg}}")) // Load The answers
                {
                    err = "_reading_practice_beg}} Answer ";
                    // The i-th answer line belongs to questions[i]. More answer lines than
                    // questions makes questions[i] throw, and the catch block reports it.
                    byte i = 0;
                    while (languageFile.Position != languageFile.Length)
                    {
                        oblect = SweetLibrary.GetStringFromFile(languageFile);
                        if (oblect.ToUpper() == (seekSubPartStr + "_reading_practice_answer_end}}").ToUpper())
                            break;
                        // A line starting with "{4}" records a SelfAssessment status for its
                        // question. Such a question is accepted with any pick and never shows a
                        // wrong mark.
                        if (oblect.Length >= 3 && oblect.Substring(0, 3) == "{4}")
                        {
                            if (oblect.Length > 3)
                            {
                                readingQuestion = questions[i];
                                readingQuestion.Answer = "";
                                questions[i] = readingQuestion;
                            }
                                
                            else
                            {
                                readingQuestion = questions[i];
                                readingQuestion.Answer = oblect.Substring(3).Trim();
                                questions[i] = readingQuestion;
                            }

                            answerStatus.Add(new AnswerStatusInfo(AnswerStatus.SelfAssessment));
                        }
                        else
                        {
                            // A plain answer line stores its trimmed text as the answer and
                            // records NotTested until the first pick. In Similar mode this text
                            // must equal a box text; in Different mode it must be a 1-based
                            // position number.
                            readingQuestion = questions[i];
                            readingQuestion.Answer = oblect.Trim();
                            questions[i] = readingQuestion;
                            answerStatus.Add(new AnswerStatusInfo(AnswerStatus.NotTested));
                        }
                        i++;
                    }
                }
                else
                    MessageBox.Show(this.Name + " " + seekSubPartStr + "_reading_practice_answer_beg}} not found");
            }
            catch (Exception ex)
            {
                MessageBox.Show("Exception " + ex.Message + " at " + err);
            }
        }

        /// <summary>
        /// Clicking the passage closes the unit list and leaves add-note mode.
        /// </summary>
        void practiceDscrp_TextClick(object sender, EventArgs e)
        {
            HideUnitList();
            if (addNoteMode)
                SetAddNoteMode(false);
        }

        /// <summary>
        /// Shows the current question's button as held down and every other button as normal.
        /// Callers pass crnSubPracticeNdx, so the held button and the skipped index are the same.
        /// </summary>
        void ShowSubPracticeButtons(byte selectedIndex)
        {
            if (subPracticeBtn.Count == 0)
                return;
            // select the sub practice button
            subPracticeBtn[crnSubPracticeNdx].ShowAlwaysClicked();

            for (byte i = 0; i < subPracticeBtn.Count; i++)
            {
                if (i != selectedIndex)
                    subPracticeBtn[i].ShowNormal();
            }	//for
        }

        /// <summary>
        /// Lays out and shows the current question. When saveCheckBoxClickState is true, as after a
        /// resize, ticks on an unanswered question are kept; otherwise they are cleared.
        /// </summary>
        void ShowSubPractice(bool saveCheckBoxClickState)
        {
            byte numLines = 1;

            float fontSize = question.Font.Size;
            // Text up to twice the usable width, where usable width is the label width minus 25,
            // fits on two lines. Longer text shrinks the font by 1 pt per pass and stops once the
            // size is at or below 9. For example, at a width of 770 the limit is 1490 px, so a
            // 1600 px question drops in size until it fits.
            while (TextRenderer.MeasureText(questions[crnSubPracticeNdx].Question, question.Font).Width > 2 * (question.Width - 25))
            {
                numLines = 2;
                fontSize--;
                if (question.Font.Size <= 9)
                    break;
                question.Font = new Font(question.Font.Name, fontSize, question.Font.Style, question.Font.Unit);
            }
            // The label is first sized to one or two text lines. ArrangeCheckBoxesAndQuestion
            // places the first box from this height, so the order of these steps matters.
            question.Height = Convert.ToInt32(numLines * question.Font.Height);

            question.Text = questions[crnSubPracticeNdx].Question;
            ArrangeCheckBoxesAndQuestion(crnSubPracticeNdx);
            if (readingPracticeType == ReadingPracticeType.SimilarAnswersForAllQuestions)
            {
                // After the boxes are placed, the bordered label is stretched down to the bottom
                // of the last box, so it frames the question and its options. This needs at least
                // one loaded box.
                question.Height = checkBoxes[checkBoxes.Count - 1].Top - question.Top + checkBoxes[checkBoxes.Count - 1].Height;
                //show the check boxes
                if (checkedBoxNo[crnSubPracticeNdx] == NotChecked)
                {
                    for (int i = 0; i < checkBoxes.Count; i++)
                    {
                        // Both CheckState and Checked are cleared, so no tick is left over from
                        // the previous question on the shared boxes.
                        if (!saveCheckBoxClickState)
                        {
                            checkBoxes[i].CheckState = CheckState.Unchecked;
                            checkBoxes[i].Checked = false;
                        }
                        checkBoxes[i].Refresh();
                        checkBoxes[i].BringToFront();
                        checkBoxes[i].Visible = true;
                    }
                }
                else
                    SetCheckMarkForCheckBox();
            }
            else
            {
                // In Different mode the label is stretched to the last box of this question's
                // group. For example, with 4 boxes per question, question 2 uses box 11.
                question.Height = checkBoxes[crnSubPracticeNdx * maxCheckBox + maxCheckBox - 1].Top - question.Top + checkBoxes[crnSubPracticeNdx * maxCheckBox + maxCheckBox - 1].Height;
                //show the check boxes
                if (checkedBoxNo[crnSubPracticeNdx] == NotChecked)
                {
                    // Only the current group is shown. ArrangeCheckBoxesAndQuestion has already
                    // hidden every other box.
                    for (int i = crnSubPracticeNdx * maxCheckBox; i < crnSubPracticeNdx * maxCheckBox + maxCheckBox; i++)
                    {
                        if (!saveCheckBoxClickState)
                            checkBoxes[i].Checked = false;
                        checkBoxes[i].BringToFront();
                        checkBoxes[i].Visible = true;
                    }
                }
                else
                    SetCheckMarkForCheckBox();
            }
            question.Visible = true;
        }

        /// <summary>
        /// Redraws a recorded pick. The chosen box is ticked, the rest of the range is unticked,
        /// and the wrong mark appears only if the pick was scored wrong and the question is not
        /// self-assessed.
        /// </summary>
        void SetCheckMarkForCheckBox()
        {
            HideWrongMark();
            // A question with no recorded pick is left as ShowSubPractice set it, apart from
            // hiding the wrong mark.
            if (checkedBoxNo[crnSubPracticeNdx] != NotChecked)
            {
                // Show the check mark for this check box
                // This subject was visited before, so put the check into correct box
                int startCheckBoxNdx;	//For simile answers for all questions
                int endCheckBoxNdx;		//For different answers please see the else
                if (readingPracticeType == ReadingPracticeType.SimilarAnswersForAllQuestions)
                {
                    startCheckBoxNdx = 0;
                    endCheckBoxNdx = checkBoxes.Count;
                }
                else
                {					//For different answers for all questions
                    startCheckBoxNdx = crnSubPracticeNdx * maxCheckBox;
                    endCheckBoxNdx = crnSubPracticeNdx * maxCheckBox + maxCheckBox;
                }	//else
                for (int i = startCheckBoxNdx; i < endCheckBoxNdx; i++)
                {
                    if (checkedBoxNo[crnSubPracticeNdx] == i)
                    {	// Set the check mark for checkbox
                        checkBoxes[i].Checked = true;
                        checkBoxes[i].Refresh();
                        checkBoxes[i].BringToFront();
                        checkBoxes[i].Visible = true;
                        if (answerStatus[crnSubPracticeNdx].Status != AnswerStatus.SelfAssessment)
                            if (readingPracticeType == ReadingPracticeType.SimilarAnswersForAllQuestions)
                            {	// different marks handling for SimilarAnswersForAllQuestions
                                if (checkBoxes[i].Text != questions[crnSubPracticeNdx].Answer)
                                    ShowWrongMark(checkBoxes[i]);
                            }
                            else
                            {	// For DifferentAnswersForAllQuestions, different marks handling 
                                // In Different mode the box's position inside its group, counted
                                // from 1, is compared with the answer number. For example, with 4
                                // per group, box 10 of question 2 is position 10 % 4 + 1 = 3.
                                if (((i % maxCheckBox) + 1) != Convert.ToInt32(questions[crnSubPracticeNdx].Answer))
                                    ShowWrongMark(checkBoxes[i]);
                            }
                    }
                    else
                    {	// set to not check the other checkboxes
                        checkBoxes[i].Checked = false;
                        checkBoxes[i].Refresh();
                        checkBoxes[i].Visible = true;
                    }
                }
            }
        }

        /// <summary>
        /// Places the boxes of one question below the question text. Similar mode always lays out
        /// boxes 0 to maxCheckBox-1. Different mode first hides every box and then lays out only
        /// the group of subPracticeNdx.
        /// </summary>
        void ArrangeCheckBoxesAndQuestion(byte subPracticeNdx)
        {
            int i;
            int j;
            int k = 0;

            int margin = checkBoxes[0].Height;
            if (readingPracticeType == ReadingPracticeType.DifferentAnswersForAllQuestions)
            {
                for (i = 0; i < checkBoxes.Count; i++)
                    checkBoxes[i].Visible = false;
                k = subPracticeNdx;
            }

            for (i = k * maxCheckBox; i < k * maxCheckBox + maxCheckBox; i++)
            {   // Make the with of checkbox exactly the same as meassured text width
                checkBoxes[i].Width = TextRenderer.MeasureText(checkBoxes[i].Text, checkBoxes[i].Font).Width + 30;
                // The final width is the question width less 10, so every row reaches the same
                // right edge inside the frame.
                checkBoxes[i].Width = question.Width - 10;
                if (i > k * maxCheckBox)
                {
                    // Each later box sits directly under the one before it, with no gap.
                    checkBoxes[i].Top = checkBoxes[i - 1].Top + checkBoxes[i - 1].Height;
                }
                else
                {
                    double HowFarBelow;
                    // Counts the lines the question text needs at the label's width, then puts the
                    // first box half a line height below them. For example, 900 px of text in a
                    // 770 px label needs 2 lines; with a height of 40 the first box sits 100 px
                    // below the label's top.
                    HowFarBelow = Math.Ceiling(Convert.ToDouble(TextRenderer.MeasureText(question.Text, question.Font).Width) / Convert.ToDouble(question.Width));
                    checkBoxes[i].Top = question.Top + Convert.ToInt32(question.Height * (HowFarBelow + 0.5));
                }
                checkBoxes[i].Left = question.Left + 10;
            }	//for
        }

        /// <summary>
        /// Layout that needs the passage's drawn positions runs here, and only on the first Shown
        /// event, because firstActivate is cleared.
        /// </summary>
        private void ReadingPractice_Shown(object sender, EventArgs e)
        {
            if (SweetLibrary.exitApplication) return;
            if (!firstActivate)
                return;
            firstActivate = false;
            practiceDscrp.Arrange();
            // The question is placed two label heights below the last visible passage line.
            question.Top = practiceDscrp[practiceDscrp.BottomIndex].label.Top + practiceDscrp[0].label.Height * 2;
            // The passage area is cut down to end at the question, and the saved normal state is
            // updated to match.
            practiceDscrpArea.height = question.Top - practiceDscrp.TextArea.top;
            practiceDscrp.TextArea = practiceDscrpArea;
            practiceDscrp.UpdateWindowNormalStateInfo(resizeForm);
            ShowSubPracticeButtons(crnSubPracticeNdx);
            ShowSubPractice(false);
            practiceDscrp.ShowNotes();
            // Clicks are handled as user actions only after the first question is drawn.
            isReadyForUserAction = true;
        }

        /// <summary>
        /// Puts the mark at the box's left edge, 2 px down, on top of the box's tick area.
        /// </summary>
        void ShowWrongMark(MyCheckBox checkBox)
        {
            wrongMark.Left = checkBox.Left;
            wrongMark.Top = checkBox.Top + 2;
            wrongMark.Visible = true;
            wrongMark.BringToFront();
        }

        void HideWrongMark()
        {
            wrongMark.Visible = false;
        }

        /// <summary>
        /// Records the pick first, so a later revisit restores it even if the pick was wrong. The
        /// pick is then checked against the rule of the current mode.
        /// </summary>
        protected void CheckBoxClickHandler(object sender, EventArgs e)
        {
            int clickedCheckBoxNdx = ((MyCheckBox)sender).Index;
            bool result = false;
            // Convert.ToByte throws for box indices above 255.
            checkedBoxNo[crnSubPracticeNdx] = Convert.ToByte(clickedCheckBoxNdx);

            if (readingPracticeType == ReadingPracticeType.SimilarAnswersForAllQuestions)
            {
                // Uncheck all other check boxes
                for (int i = 0; i < checkBoxes.Count; i++)
                {
                    if (i != clickedCheckBoxNdx)
                        checkBoxes[i].Checked = false;
                }

                // Check the correctness
                if (answerStatus[crnSubPracticeNdx].Status == AnswerStatus.SelfAssessment || checkBoxes[clickedCheckBoxNdx].Text == questions[crnSubPracticeNdx].Answer)
                {
                    HideWrongMark();
                    // A self-assessed question keeps its SelfAssessment status even when the pick
                    // is accepted.
                    if (answerStatus[crnSubPracticeNdx].Status != AnswerStatus.SelfAssessment)
                        SetAnswerStatus(crnSubPracticeNdx, AnswerStatus.Correct);
                    DoCorrectOperation();
                    result = true;
                }
                else
                {
                    ShowWrongMark(checkBoxes[clickedCheckBoxNdx]);
                    // A wrong pick is scored NotCorrect and the sorry sound plays. The question
                    // does not advance, so the learner can pick again.
                    SetAnswerStatus(crnSubPracticeNdx, AnswerStatus.NotCorrect);
                    SweetLibrary.SaySorry(mediaPlayer);
                }
            }
            else
            {   // Uncheck all other check boxes
                // Only the boxes in the current question's group are unticked.
                for (int i = crnSubPracticeNdx * maxCheckBox; i < crnSubPracticeNdx * maxCheckBox + maxCheckBox; i++)
                {
                    if (i != clickedCheckBoxNdx)
                        checkBoxes[i].Checked = false;
                }

                // Check the correctness
                if (answerStatus[crnSubPracticeNdx].Status == AnswerStatus.SelfAssessment || clickedCheckBoxNdx % maxCheckBox + 1 == Convert.ToInt32(questions[crnSubPracticeNdx].Answer))
                {
                    HideWrongMark();
                    if (answerStatus[crnSubPracticeNdx].Status != AnswerStatus.SelfAssessment)
                        SetAnswerStatus(crnSubPracticeNdx, AnswerStatus.Correct);
                    DoCorrectOperation();
                    result = true;
                }
                else
                {
                    ShowWrongMark(checkBoxes[clickedCheckBoxNdx]);
                    SetAnswerStatus(crnSubPracticeNdx, AnswerStatus.NotCorrect);
                    SweetLibrary.SaySorry(mediaPlayer);
                }
            }	//else

            // A wrong pick is forced back to ticked, so the wrong mark sits beside a ticked box
            // even if the click toggled it off.
            if (!result)
                checkBoxes[clickedCheckBoxNdx].Checked = true;
        }	//CheckBoxClickHandler

        /// <summary>
        /// Plays the "correct" sound and moves to the next question. It stays on the last question
        /// when there are no more.
        /// </summary>
        private void DoCorrectOperation()
        {
            if (isInDoCorrectOperation)
                return;
            isInDoCorrectOperation = true;
            SweetLibrary.SayCorrect(mediaPlayer);
            // Message pumping keeps the window alive until playback stops. Because of this a
            // second click can arrive meanwhile, and the flag above turns that call away.
            while (mediaPlayer.playState != WMPPlayState.wmppsStopped)
                Application.DoEvents();
            // A correct pick on the last question leaves it on screen, with no wrap to the first.
            if ((crnSubPracticeNdx + 1) < subPracticeBtn.Count)
            {
                crnSubPracticeNdx++;
                ShowSubPracticeButtons(crnSubPracticeNdx);
                ShowSubPractice(false);
            }
            isInDoCorrectOperation = false;
        }	//DoCorrectOperation

        /// <summary>
        /// Switches questions only when the clicked button is not the one already held down, so
        /// clicking the current question's button does not reset its boxes.
        /// </summary>
        protected void SubPracticeBtnClickHandler(object sender, EventArgs e)
        {
            HideUnitList();
            if (!((MyButton)sender).AlwaysClicked)
            {
                crnSubPracticeNdx = ((MyButton)sender).Index;
                ShowSubPracticeButtons(crnSubPracticeNdx);
                ShowSubPractice(false);
            }
            practiceDscrp.ShowNotes();
            BringToFrontNotes();
        }	//SubPracticeBtnClickHandler

        /// <summary>
        /// Lets the passage record its state before the form is scaled.
        /// </summary>
        protected override void BeforeScaleScreen()
        {
            base.BeforeScaleScreen();
            practiceDscrp.MakeReadyBeforeResize(resizeForm, WindowState);
        }

        /// <summary>
        /// After scaling, the files are reopened and the passage is parsed again, then the scroll
        /// position and click handling are restored.
        /// </summary>
        protected override void AfterScaleScreen()
        {
            base.AfterScaleScreen();
            practiceDscrp.MakeReadyAfterResize(this);
            OpenFiles();
            string practiceTitle = "";
            if (readingPracticeType == ReadingPracticeType.SimilarAnswersForAllQuestions)
                LoadReadingListeningPracticeDescription(this, this.languageFile, this.translationFile, null, practiceDscrp, seekSubPartStr + "_reading_practice_descrip", false, out practiceTitle);
            else
                LoadReadingListeningPracticeDescription(this, this.languageFile, this.translationFile, null, practiceDscrp, seekSubPartStr + "_reading_practice2_descrip", false, out practiceTitle);
            CloseFiles();
            practiceDscrp.SetTopAndCrnIndexAfterResize(WindowState);
            practiceDscrp.MakeScrollReady(false);
            practiceDscrp.ActiveClickHandler();
            
            // If the screen has already been shown, the question is placed again under the
            // rearranged passage and redrawn, keeping any unsaved ticks.
            if (!firstActivate)
            {
                practiceDscrp.ArrangeWithoutShowNotes();
                question.Top = practiceDscrp[practiceDscrp.BottomIndex].label.Top + practiceDscrp[0].label.Height * 2;
                ShowSubPracticeButtons(crnSubPracticeNdx);
                ShowSubPractice(true);
                practiceDscrp.ShowNotes();
            }
        }	//AfterScaleScreen

        /// <summary>
        /// Turns label-relative mouse coordinates into form coordinates for AddNote. For example, a
        /// click at (10, 5) on a label at (155, 200) becomes (165, 205).
        /// </summary>
        private void question_MouseClick(object sender, MouseEventArgs e)
        {
            AddNote(sender, e, e.X + question.Left, e.Y + question.Top);
        }

        /// <summary>
        /// Hands this practice's per-question statuses to the lesson assessment, keyed by the
        /// current part and sub-part numbers.
        /// </summary>
        protected override void GatherAnswersStatus()
        {
            base.GatherAnswersStatus();
            LessonAssesment.lessonAsses.GatherAnswersStatus(SweetLibrary.partNo, SweetLibrary.subPartNo, answerStatus);
        }

        /// <summary>
        /// Tells the base note handling whether a point falls inside the passage's note area.
        /// </summary>
        protected override bool IsInTextArea(int mouseX, int mouseY)
        {
            return practiceDscrp.NoteMovementRef.CheckAddNote(mouseX, mouseY);
        }

        protected override void SetNoteMovedHandler()
        {
            base.SetNoteMovedHandler();
            practiceDscrp.NoteMovementRef.SetNoteMovedEventHandler();
        }

        /// <summary>
        /// Keeps the passage's add-note mode in step with the form's.
        /// </summary>
        protected override void SetAddNoteMode(bool onoff)
        {
            base.SetAddNoteMode(onoff);
            practiceDscrp.NoteMovementRef.SetAddNoteMode(onoff);
        }

        /// <summary>
        /// A note dropped inside the passage area moves from the form's list into the passage's
        /// notes. Otherwise it stays on the form and gets its normal position for scaling.
        /// </summary>
        protected override void SetNotePositionAfterMove(int index)
        {
            base.SetNotePositionAfterMove(index);
            if (practiceDscrp.NoteMovementRef.IsInTextArea(notes[index].Left, notes[index].Top))
            {
                practiceDscrp.NoteMovementRef.AddToTextCollectionNotes(MoveOutNoteFromList(index));
            }
            else
                SetNoteNormalPositionForScaling(index);
        }

        /// <summary>
        /// Clicking the wrong mark plays the sorry sound again.
        /// </summary>
        private void wrongMark_Click(object sender, EventArgs e)
        {
            SweetLibrary.SaySorry(mediaPlayer);
        }

        /// <summary>
        /// Disposes the designer's component container and then the base form.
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
        /// Designer setup. The pattern controls are hidden templates whose size and font are copied
        /// at run time. Each SetChildIndex(x, 0) moves x to the front, so the last one listed,
        /// wrongMark, ends up on top of every other control.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReadingPractice));
            this.practiceDescriptionPattern = new System.Windows.Forms.Label();
            this.question = new System.Windows.Forms.Label();
            this.subPracticeArrow = new System.Windows.Forms.Button();
            this.subPrcaticeBtnPattern = new Fennoro.MyButton();
            this.wrongMark = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.mediaPlayer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.playerToolbox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UnitLbl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.wrongMark)).BeginInit();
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
            // practiceDescriptionPattern
            // 
            this.practiceDescriptionPattern.BackColor = System.Drawing.Color.Silver;
            this.practiceDescriptionPattern.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.practiceDescriptionPattern.ForeColor = System.Drawing.Color.Blue;
            this.practiceDescriptionPattern.Location = new System.Drawing.Point(155, 117);
            this.practiceDescriptionPattern.Name = "practiceDescriptionPattern";
            this.practiceDescriptionPattern.Size = new System.Drawing.Size(200, 28);
            this.practiceDescriptionPattern.TabIndex = 78;
            this.practiceDescriptionPattern.Text = "practiceDescription";
            this.practiceDescriptionPattern.Visible = false;
            // 
            // question
            // 
            this.question.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.question.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.question.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.question.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.question.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.question.Location = new System.Drawing.Point(155, 200);
            this.question.Name = "question";
            this.question.Size = new System.Drawing.Size(770, 28);
            this.question.TabIndex = 79;
            this.question.Text = "Question";
            this.question.MouseClick += new System.Windows.Forms.MouseEventHandler(this.question_MouseClick);
            // 
            // subPracticeArrow
            // 
            this.subPracticeArrow.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("subPracticeArrow.BackgroundImage")));
            this.subPracticeArrow.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.subPracticeArrow.FlatAppearance.BorderSize = 0;
            this.subPracticeArrow.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.subPracticeArrow.Location = new System.Drawing.Point(267, 571);
            this.subPracticeArrow.Name = "subPracticeArrow";
            this.subPracticeArrow.Size = new System.Drawing.Size(25, 25);
            this.subPracticeArrow.TabIndex = 80;
            this.subPracticeArrow.TabStop = false;
            this.subPracticeArrow.UseVisualStyleBackColor = true;
            this.subPracticeArrow.Visible = false;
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
            this.subPrcaticeBtnPattern.Location = new System.Drawing.Point(301, 571);
            this.subPrcaticeBtnPattern.Margin = new System.Windows.Forms.Padding(0);
            this.subPrcaticeBtnPattern.Name = "subPrcaticeBtnPattern";
            this.subPrcaticeBtnPattern.NormalImageFileName = "subpracbtn1norm.jpg";
            this.subPrcaticeBtnPattern.OverImageFileName = "subpracbtn1over.jpg";
            this.subPrcaticeBtnPattern.RightTooltipAlign = false;
            this.subPrcaticeBtnPattern.Size = new System.Drawing.Size(25, 25);
            this.subPrcaticeBtnPattern.TabIndex = 81;
            this.subPrcaticeBtnPattern.Visible = false;
            // 
            // wrongMark
            // 
            this.wrongMark.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("wrongMark.BackgroundImage")));
            this.wrongMark.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.wrongMark.Location = new System.Drawing.Point(153, 284);
            this.wrongMark.Name = "wrongMark";
            this.wrongMark.Size = new System.Drawing.Size(11, 11);
            this.wrongMark.TabIndex = 100;
            this.wrongMark.TabStop = false;
            this.wrongMark.Visible = false;
            this.wrongMark.Click += new System.EventHandler(this.wrongMark_Click);
            // 
            // ReadingPractice
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1018, 706);
            this.Controls.Add(this.wrongMark);
            this.Controls.Add(this.subPrcaticeBtnPattern);
            this.Controls.Add(this.subPracticeArrow);
            this.Controls.Add(this.question);
            this.Controls.Add(this.practiceDescriptionPattern);
            this.Name = "ReadingPractice";
            this.Text = "ReadingPractice";
            this.Shown += new System.EventHandler(this.ReadingPractice_Shown);
            this.Controls.SetChildIndex(this.homeBtn, 0);
            this.Controls.SetChildIndex(this.VirtualLearningMovieBtn, 0);
            this.Controls.SetChildIndex(this.progressBtn, 0);
            this.Controls.SetChildIndex(this.addNoteBtn, 0);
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
            this.Controls.SetChildIndex(this.practiceDescriptionPattern, 0);
            this.Controls.SetChildIndex(this.question, 0);
            this.Controls.SetChildIndex(this.subPracticeArrow, 0);
            this.Controls.SetChildIndex(this.subPrcaticeBtnPattern, 0);
            this.Controls.SetChildIndex(this.wrongMark, 0);
            ((System.ComponentModel.ISupportInitialize)(this.mediaPlayer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.playerToolbox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UnitLbl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.wrongMark)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }	// ReadingPractice
}	//Fennoro
