/*
 * Shows one unit's lessons as a row of picture buttons and, under it, the sub-part buttons of the
 * selected lesson; both sets are read from sections of the language resource file. The constructor
 * builds the lesson row once, the first activation builds the sub-part row, and each lesson click
 * rebuilds it. A sub-part click either plays the lesson movie or loads that part and hides the
 * form. State is shared through SweetLibrary's static fields (unitNo, lessonNo,
 * lastSelectedLessonNo, partNo, VirtualLearningMovieFileName), and a polling timer shows a goal
 * panel while the mouse rests on a lesson button.
 */
using SweetLibrary;

using SweetTools;
using SweetCollections;
using System;
using System.IO;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;


namespace Fennoro
{
    /// <summary>
    /// Form built on UnitList that owns two lists of picture buttons, lessons in partButtons and
    /// the selected lesson's sub-parts in part2Buttons, and lays them out from the first lesson
    /// button's position.
    /// </summary>
    public class LessonParts : UnitList
    {
        private const bool btnEnabled = true;
        private const bool btnDisabled = false;
        /// <summary>
        /// Checked by both the constructor and BeforeScaleScreen, so the lesson row is built by
        /// whichever runs first and never twice.
        /// </summary>
        private bool partButtonsCreated;
        /// <summary>
        /// Set to true only as the constructor's last step, after buttons, fonts and the loading
        /// progress bar have all been handled.
        /// </summary>
        public bool canShow;
        /// <summary>
        /// One button per lesson in the unit's parts section; the button at list index i has Index
        /// i, so the lesson number it stands for is Index + 1.
        /// </summary>
        private List<MyPictureBox> partButtons = new List<MyPictureBox>();
        /// <summary>
        /// Cleared and refilled on every lesson change; in a Begin1 book whose lesson has a movie,
        /// the last two entries are the double-width movie buttons.
        /// </summary>
        private List<MyPictureBox> part2Buttons = new List<MyPictureBox>();
        private System.ComponentModel.IContainer components;
        private MyButton partBtnPattern;
        private MyButton part2BtnPattern;
        /// <summary>
        /// Supplies the size and the name prefix for lesson buttons; it stays hidden itself.
        /// </summary>
        private PictureBox pictureBoxPartBtnPattern;
        /// <summary>
        /// Supplies the size, starting top and name prefix for sub-part buttons.
        /// </summary>
        private PictureBox pictureBoxPart2BtnPattern;
        private Timer showGoaltimer;
        private Panel goalPanel;
        private Label goalFarsiTitleLabel;
        private Label goalTitleLabel;
        private Label goalLabel;
        private Label goalFarsiLabel;
        /// <summary>
        /// Index of the lesson button whose goal is on show, or -1 when the panel is hidden; it
        /// stops the timer from re-reading the file on every tick while the mouse stays on one
        /// button.
        /// </summary>
        private int unitButtonNdxLast = -1;


        /// <summary>
        /// Builds the form in a fixed order: designer controls, title text, lesson buttons, layout
        /// baseline, highlight, goal timer, then font scaling.
        /// </summary>
        public LessonParts()
        {
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            InitializeComponent();
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;

            DontShowFocusBorder();
            this.Text = SweetLibrary.mainForm.Text;

            // Begin1 indexes contentButtons by unitNo itself, since that book has a unit 0, while
            // every other case uses unitNo - 1; for unitNo 3 Begin1 reads contentButtons[3] and
            // the rest read contentButtons[2].
            if (SweetLibrary.BookNo == 1)
            {
                if (SweetLibrary.selectedBook == SweetLibrary.BookTypes.Begin1)
                    this.levelName.Text = SweetLibrary.RetLevelStr() +
                        " - " + SweetLibrary.contentButtons[(int)SweetLibrary.unitNo];
                else
                    this.levelName.Text = SweetLibrary.RetLevelStr() +
                        " - " + SweetLibrary.contentButtons[SweetLibrary.unitNo - 1];
            }
            else
            {
                this.levelName.Text = SweetLibrary.RetLevelStr() +
                      " - " + SweetLibrary.contentButtons[SweetLibrary.unitNo - 1];
            }

            // resizeForm.SaveNormal runs only after the buttons have been added, so whatever it
            // records from the form includes them.
            if (!partButtonsCreated)
            {
                CreatePartButtons();
                resizeForm.SaveNormal(this);
                resizeForm.UpdateNormalOneControl(userName);
            }
            // When lastSelectedLessonNo is 0 or larger than the button count, the index throws and
            // the empty catch simply leaves no button highlighted.
            try 
            {
                partButtons[SweetLibrary.lastSelectedLessonNo - 1].ShowAlwaysClicked();    
            }
            catch (Exception)
            {
            }
            // Creation leaves every lesson button hidden; this is the step that makes them
            // visible.
            ShowPartButtons();

            // The goal timer starts only when the form's Name is LessonParts, the value
            // InitializeComponent gives it.
            if (this.Name.CompareTo("LessonParts") == 0)
            {
                showGoaltimer.Enabled = true;
            }

            partButtonsCreated = true;
            this.Icon = SweetLibrary.mainForm.Icon;

            // Font objects cannot be changed in place, so each goal label gets a new Font with the
            // same face and style and a size passed through ResizeForm.ScaleImage.
            double fontSize = goalLabel.Font.Size;
            fontSize = ResizeForm.ScaleImage(fontSize);
            goalLabel.Font = new Font(goalLabel.Font.Name, Convert.ToSingle(fontSize), goalLabel.Font.Style, goalLabel.Font.Unit);

            fontSize = goalFarsiLabel.Font.Size;
            fontSize = ResizeForm.ScaleImage(fontSize);
            goalFarsiLabel.Font = new Font(goalFarsiLabel.Font.Name, Convert.ToSingle(fontSize), goalFarsiLabel.Font.Style, goalFarsiLabel.Font.Unit);

            fontSize = goalTitleLabel.Font.Size;
            fontSize = ResizeForm.ScaleImage(fontSize);
            goalTitleLabel.Font = new Font(goalTitleLabel.Font.Name, Convert.ToSingle(fontSize), goalTitleLabel.Font.Style, goalFarsiLabel.Font.Unit);

            fontSize = goalFarsiTitleLabel.Font.Size;
            fontSize = ResizeForm.ScaleImage(fontSize);
            goalFarsiTitleLabel.Font = new Font(goalFarsiTitleLabel.Font.Name, Convert.ToSingle(fontSize), goalFarsiTitleLabel.Font.Style, goalFarsiLabel.Font.Unit);

            ((ProgressBar)SweetLibrary.loadingProgress.Controls["loadingProgressBar"]).PerformStep();
            ((ProgressBar)SweetLibrary.loadingProgress.Controls["loadingProgressBar"]).Refresh();
            // Marks the form ready only after the loading progress bar has been stepped.
            canShow = true;
        }

        /// <summary>
        /// Reads the unit's parts section, whose first line is the lesson count and each following
        /// line a lesson name, and creates one hidden button per name in rows of at most eight,
        /// centered on a 1024-pixel width. With 95-pixel buttons and 10 lessons, num is 8 and left
        /// = (1024 - (8 * 95 + 4)) / 2 = 130; buttons 0 to 7 then sit 99 pixels apart and button 8
        /// starts a new row 99 pixels lower.
        /// </summary>
        private void CreatePartButtons()
        {
            byte partNo;
            string picName, line;
            int left, top;
            // Starts at 5, but it is set to 8 and capped at the lesson count before any button is
            // placed.
            int num = 5; // parts num
            FileStream descFile = null;
            SweetLibrary.OpenLanguageFile(ref descFile); // get stream of file language

            // These fixed values replace the designer's size for the pattern, and every lesson
            // button copies this 95 by 95 size.
            pictureBoxPartBtnPattern.Width = 95;
            pictureBoxPartBtnPattern.Height = 95;
            pictureBoxPartBtnPattern.Left = 98;
            pictureBoxPartBtnPattern.Top = 186;

            string step = " reading unit parts' name";
            // The section marker has the form "{{unit" + unit string + "_parts_beg}}"; when it is
            // missing no buttons are created.
            if (SweetLibrary.SeekSection(descFile, "{{unit" +
                                SweetLibrary.RetUnitStringForRSCFile(SweetLibrary.unitNo) +
                                                     "_parts_beg}}"))
            {

                // This value is overwritten for i == 0 inside the loop once num has its final
                // value.
                left = (1024 - (num * pictureBoxPartBtnPattern.Width + 4)) / 2;
                num = 8; // parts number in sequra
                top = pictureBoxPartBtnPattern.Top;

                picName = pictureBoxPartBtnPattern.Name;
                byte i = 0, numOfParts = 0;
                byte rows = 1;
                try
                {

                    step = " reading unit parts' name";
                    line = SweetLibrary.GetStringFromFile(descFile);
                    // A count line that is not a number, or is above 255, throws here and ends in
                    // the catch below with no buttons added.
                    numOfParts = Convert.ToByte(line);
                    if (numOfParts < num)
                        num = numOfParts;

                    for (i = 0; i < numOfParts; i++)  // for each part of the active lesson
                    {
                        // Names are upper-cased and then passed through
                        // CheckAndSetPartBtnImageName before they pick an image file.
                        line = SweetLibrary.GetStringFromFile(descFile).ToUpper();
                        line = SweetLibrary.CheckAndSetPartBtnImageName(line); // exeption intend to 'video'

                        partButtons.Add(new MyPictureBox());   // now part is added to lesson and its title SHOULD ADD SPECIALLY FOR VIDEO
                        this.Controls.Add(partButtons[i]);
                        partButtons[i].Index = i;
                        partButtons[i].SizeMode = PictureBoxSizeMode.StretchImage;
                        partButtons[i].Cursor = SweetLibrary.GetButtonMouseIcon();
                        // The image pair comes from the name with blanks removed: VIDEO and REVIEW
                        // use "LNorm.jpg"/"LClick.jpg", the four booster spellings use
                        // "LNorm.gif"/"LClick.gif", and every other name uses
                        // "Norm.gif"/"Click.gif"; "GRAMMAR BOOSTER" becomes
                        // GRAMMARBOOSTERLNorm.gif.
                        switch (line.Trim().ToUpper())
                        {
                            case "VIDEO":
                            case "REVIEW":
                                partButtons[i].NormalImageFileName = SweetLibrary.RemoveBlanks(line.Trim().ToUpper()) + "LNorm.jpg";
                                partButtons[i].ClickImageFileName = SweetLibrary.RemoveBlanks(line.Trim().ToUpper()) + "LClick.jpg";
                                break;
                            
                            case "GRAMMARBOOSTER":
                            case "GRAMMAR BOOSTER":
                            case "WRITINGBOOSTER":
                            case "WRITING BOOSTER":
                                partButtons[i].NormalImageFileName = SweetLibrary.RemoveBlanks(line.Trim().ToUpper()) + "LNorm.gif";
                                partButtons[i].ClickImageFileName = SweetLibrary.RemoveBlanks(line.Trim().ToUpper()) + "LClick.gif";
                                break;
                            default:
                                partButtons[i].NormalImageFileName = SweetLibrary.RemoveBlanks(line.Trim().ToUpper()) + "Norm.gif";
                                partButtons[i].ClickImageFileName = SweetLibrary.RemoveBlanks(line.Trim().ToUpper()) + "Click.gif";
                                break;
                        }
                        partButtons[i].ShowNormal();
                        partButtons[i].Size = pictureBoxPartBtnPattern.Size;
                        // Kept hidden until ShowPartButtons runs, so a failure partway through
                        // never shows a half-built row.
                        partButtons[i].Visible = false;

                        // Button names are the pattern's name plus the index, for example
                        // pictureBoxPartBtnPattern0.
                        partButtons[i].Name = picName + i.ToString().Trim();


                        partButtons[i].Click += new EventHandler(PartBtnClickHandler);
                        // Buttons sit one width plus a 4-pixel gap apart; button 0 gets the
                        // centered start computed with the final num.
                        if (i != 0)
                            left += pictureBoxPartBtnPattern.Width + 4;
                        else
                            left = (1024 - (num * pictureBoxPartBtnPattern.Width + 4)) / 2;

                        // Every num-th button after the first starts a new row: left is centered
                        // again and top moves down by one height plus 4.
                        if (i % num == 0 && i != 0)
                        {
                            left = (1024 - (num * pictureBoxPartBtnPattern.Width + 4)) / 2;
                            top += pictureBoxPartBtnPattern.Height + 4;
                            rows++;
                        }
                        partButtons[i].Left = left;
                        partButtons[i].Top = top;
                        partButtons[i].BringToFront();
                    }
                }

                catch (Exception exp)
                {
                    // step names the stage that failed; buttons added before the failure are kept.
                    MessageBox.Show("Exception " + exp.Message + " at " + step);
                }

                finally
                {
                    // The finally closes the language file whether or not the loop finished.
                    LessonDescription.CloseLanguageFile(descFile);   // close language file
                }
            }
        }

        /// <summary>
        /// Like CreatePartButtons, but for a unit change on a form that already has buttons:
        /// existing buttons are reused and renamed, new ones are added only when the new unit has
        /// more lessons, and surplus ones are dropped from the list. Positions start from
        /// partButtons[0]'s current Left and Top, so any scaled layout is kept.
        /// </summary>
        private void ReLoadPartButtons()
        {
            byte partNo;
            string picName, line;
            int left, top;
            int num = 5; // parts num
            FileStream descFile = null;
            SweetLibrary.OpenLanguageFile(ref descFile); // get stream of file language

            string step = " reading unit parts' name";
            if (SweetLibrary.SeekSection(descFile, "{{unit" +
                                SweetLibrary.RetUnitStringForRSCFile(SweetLibrary.unitNo) +
                                                     "_parts_beg}}"))
            {

                // Needs at least one button from CreatePartButtons; this line is outside the try,
                // so an empty list throws to the caller.
                left = partButtons[0].Left;
                num = 8; // parts number in sequra
                top = partButtons[0].Top;

                picName = pictureBoxPartBtnPattern.Name;
                byte i = 0, numOfParts = 0;
                byte rows = 1;
                try
                {

                    step = " reading unit parts' name";
                    line = SweetLibrary.GetStringFromFile(descFile);
                    numOfParts = Convert.ToByte(line);
                    if (numOfParts < num)
                        num = numOfParts;

                    for (i = 0; i < numOfParts; i++)  // for each part of the active lesson
                    {
                        line = SweetLibrary.GetStringFromFile(descFile).ToUpper();
                        line = SweetLibrary.CheckAndSetPartBtnImageName(line); // exeption intend to 'video'
                        // Only a button created here gets the one-time setup and the Click
                        // handler, so reused buttons never receive a second handler.
                        if (i == partButtons.Count)
                        {
                            partButtons.Add(new MyPictureBox());   // now part is added to lesson and its title SHOULD ADD SPECIALLY FOR VIDEO
                            partButtons[i].SizeMode = PictureBoxSizeMode.StretchImage;
                            partButtons[i].Cursor = SweetLibrary.GetButtonMouseIcon();

                            partButtons[i].Click += new EventHandler(PartBtnClickHandler);
                        }
                        this.Controls.Add(partButtons[i]);
                        partButtons[i].Index = i;
                        // Same image-name rules as CreatePartButtons; images are not redrawn here,
                        // and LoadLessonParts calls ShowNormal afterwards.
                        switch (line.Trim().ToUpper())
                        {
                            case "VIDEO":
                            case "REVIEW":
                                partButtons[i].NormalImageFileName = SweetLibrary.RemoveBlanks(line.Trim().ToUpper()) + "LNorm.jpg";
                                partButtons[i].ClickImageFileName = SweetLibrary.RemoveBlanks(line.Trim().ToUpper()) + "LClick.jpg";
                                break;

                            case "GRAMMARBOOSTER":
                            case "GRAMMAR BOOSTER":
                            case "WRITINGBOOSTER":
                            case "WRITING BOOSTER":
                                partButtons[i].NormalImageFileName = SweetLibrary.RemoveBlanks(line.Trim().ToUpper()) + "LNorm.gif";
                                partButtons[i].ClickImageFileName = SweetLibrary.RemoveBlanks(line.Trim().ToUpper()) + "LClick.gif";
                                break;
                            default:
                                partButtons[i].NormalImageFileName = SweetLibrary.RemoveBlanks(line.Trim().ToUpper()) + "Norm.gif";
                                partButtons[i].ClickImageFileName = SweetLibrary.RemoveBlanks(line.Trim().ToUpper()) + "Click.gif";
                                break;
                        }
                        partButtons[i].Size = pictureBoxPartBtnPattern.Size;
                        partButtons[i].Visible = false;

                        partButtons[i].Name = picName + i.ToString().Trim();

                        if (i != 0)
                            left += pictureBoxPartBtnPattern.Width + 4;
                        else
                            left =   partButtons[0].Left;

                        if (i % num == 0 && i != 0)
                        {
                            // Wrapped rows are centered on the fixed 1024 width, as in
                            // CreatePartButtons.
                            left = (1024 - (num * pictureBoxPartBtnPattern.Width + 4)) / 2;
                            top += pictureBoxPartBtnPattern.Height + 4;
                            rows++;
                        }
                        partButtons[i].Left = left;
                        partButtons[i].Top = top;
                        partButtons[i].BringToFront();
                    }

                    // Trims the list to numOfParts so Count matches the new unit; with 6 buttons
                    // and 4 lessons, entries 4 and 5 are removed.
                    if (partButtons.Count - numOfParts > 0) {

                        partButtons.RemoveRange(numOfParts, partButtons.Count - numOfParts);
                    
                    }
                }

                catch (Exception exp)
                {
                    MessageBox.Show("Exception " + exp.Message + " at " + step);
                }

                finally
                {
                    LessonDescription.CloseLanguageFile(descFile);   // close language file
                }
            }
        }



        /// <summary>
        /// Called after scaling to center the lesson row on the primary screen's working width,
        /// always sized for eight slots; with a 1280-pixel width and 95-pixel buttons the row
        /// starts at (1280 - 764) / 2 = 258. Needs at least one lesson button, since partButtons[0]
        /// is read first.
        /// </summary>
        private void ArrangePartButtons()
        {

            int left = partButtons[0].Left;
            int top = partButtons[0].Top;
            int num = 8;
            for (byte i = 0; i < partButtons.Count; i++)
            {
                if (i != 0)
                    left = left + Convert.ToInt32(partButtons[0].Width) + 4;
                else
                {
                    top = partButtons[0].Top;
                    left = partButtons[0].Left;
                    Rectangle optimizeBounds = Screen.PrimaryScreen.WorkingArea;
                    left = (optimizeBounds.Width - (num * partButtons[0].Width + 4)) / 2;
                }
                // A wrapped button goes one button height plus 4 below the first row, centered
                // again.
                if (i % num == 0 && i != 0)
                {
                    top = partButtons[0].Top + partButtons[0].Height + 4;
                    left = (Screen.PrimaryScreen.WorkingArea.Width - (num * partButtons[0].Width + 4)) / 2;
                }
                partButtons[i].Left = left;
                partButtons[i].Top = top;

            }
        }

        /// <summary>
        /// Called after scaling to lay out the sub-part row again below the lesson row: 30 pixels
        /// under the first lesson button, starting at its Left, wrapping after eight buttons or
        /// when a right edge passes 90% of the working width. Returns at once when there are no
        /// sub-part buttons.
        /// </summary>
        private void ArrangePart2Buttons()
        {
            int left, top;
            int num = 8; // parts number in sequra
            if (part2Buttons.Count == 0)
                return;
            left = partButtons[0].Left;
            top = partButtons[0].Top + partButtons[0].Height + 30;

            byte i = 0;
            int numOfParts;
            // When a Begin1 lesson has a movie, the last two buttons are left out of the loop and
            // placed on their own below.
            if (SweetLibrary.selectedBook == SweetLibrary.BookTypes.Begin1
                   && SweetLibrary.VirtualLearningMovieFileName.Length != 0)
                numOfParts = part2Buttons.Count - 2;
            else
                numOfParts = part2Buttons.Count;

            for (i = 0; i < numOfParts; i++)  // for each part of the active lesson
            {
                if (i != 0)
                    left = left + part2Buttons[0].Width + 4;
                else
                    left = partButtons[0].Left;
                // With a working width of 1280 the limit is 1152, so a button whose right edge
                // would pass 1152 moves to a new row at the first lesson button's Left.
                if (i % num == 0 && i != 0 || (left + part2Buttons[i].Width > (Screen.PrimaryScreen.WorkingArea.Width * 0.9)))
                {
                    left = partButtons[0].Left;
                    top = top + part2Buttons[0].Height + 4;
                }
                part2Buttons[i].Left = left;
                part2Buttons[i].Top = top;
            }

            // After the loop i equals the index of the first movie button, and both movie buttons
            // are given the same position so that they sit on top of each other.
            if (SweetLibrary.selectedBook == SweetLibrary.BookTypes.Begin1 
                && SweetLibrary.VirtualLearningMovieFileName.Length != 0)
            {
                if (i != 0)
                    left = left + part2Buttons[0].Width + 4;
                else
                    left = partButtons[0].Left;
                if (i % num == 0 && i != 0 || (left + part2Buttons[i].Width > (Screen.PrimaryScreen.WorkingArea.Width * 0.9)))
                {
                    left = partButtons[0].Left;
                    top = top + part2Buttons[0].Height + 4;
                }
                part2Buttons[i].Left = left;
                part2Buttons[i].Top = top;
                part2Buttons[i+1].Left = left;
                part2Buttons[i+1].Top = top;

            }
        }

        /// <summary>
        /// Rebuilds the sub-part row for lessonNo from the section "{{unit" + unit + "_" + lessonNo
        /// + "_parts_beg}}", then, for Begin1, adds two overlapping double-width buttons when the
        /// lesson's movie section names a file. A positive startLeft sets the row's start and
        /// treats the first lesson button's Top and Height as unscaled values to pass through
        /// ScaleNonImageHeight; otherwise they are used as they are, and the row starts at that
        /// button's Left.
        /// </summary>
        private void CreatePart2Buttons(byte lessonNo, int startLeft)
        {
            int left, top;
            byte num = 8; // parts number in sequra

            // Book 1 unit 0 has no sub-part row; its lesson buttons play movies from
            // PartBtnClickHandler instead.
            if ((SweetLibrary.BookNo == 1) && (SweetLibrary.unitNo == 0))
                return;

            byte partNo;
            string picName, line, step;
            FileStream descFile = null;

            int topOfParts = partButtons[0].Top;
            int heightOfParts = partButtons[0].Height;
            if (startLeft > 0)
            {
                topOfParts = ResizeForm.ScaleNonImageHeight(topOfParts);
                heightOfParts = ResizeForm.ScaleNonImageHeight(heightOfParts) + 30;
            }
            else
                heightOfParts = heightOfParts + 30;

            // The pattern's size is scaled, but its top is computed from the lesson row, already
            // scaled, with a 30-pixel gap.
            pictureBoxPart2BtnPattern.Width = ResizeForm.ScaleImage(95);
            pictureBoxPart2BtnPattern.Height = ResizeForm.ScaleImage(64);
            pictureBoxPart2BtnPattern.Left = 98;
            pictureBoxPart2BtnPattern.Top = topOfParts + heightOfParts;



            // Old buttons are hidden before the list is cleared; they stay in Controls, so only
            // the new list is laid out and shown.
            HideButtons(part2Buttons);
            part2Buttons.Clear();


            SweetLibrary.OpenLanguageFile(ref descFile); // get stream of file language

            step = " reading lesson parts' name";
            if (SweetLibrary.SeekSection(descFile, "{{unit" +
                                SweetLibrary.RetUnitStringForRSCFile(SweetLibrary.unitNo) +
                                '_' + lessonNo.ToString() +
                                                     "_parts_beg}}"))
            {
                if (startLeft > 0)
                    left = startLeft;
                else
                    left = partButtons[0].Left;

                top = pictureBoxPart2BtnPattern.Top;

                picName = pictureBoxPart2BtnPattern.Name;
                byte i = 0, numOfParts = 0;
                byte rows = 1;
                try
                {
                    step = " reading lesson parts' name";
                    line = SweetLibrary.GetStringFromFile(descFile);
                    numOfParts = Convert.ToByte(line);
                    // num is the row length, min(8, numOfParts + 2); 3 parts give 5 and 7 parts
                    // give 8.
                    if (numOfParts + 2 < num)
                        num = Convert.ToByte(numOfParts + 2);

                    for (i = 0; i < numOfParts; i++)  // for each part of the active lesson
                    {
                        line = SweetLibrary.GetStringFromFile(descFile).ToUpper();
                        line = SweetLibrary.CheckAndSetPartBtnImageName(line); // exeption intend to 'video'

                        part2Buttons.Add(new MyPictureBox());   // now part is added to lesson and its title.

                        part2Buttons[i].SizeMode = PictureBoxSizeMode.StretchImage;
                        part2Buttons[i].Cursor = SweetLibrary.GetButtonMouseIcon();
                        this.Controls.Add(part2Buttons[i]);
                        part2Buttons[i].Index = i;
                        // This detailed step text is what the message box shows if the image for
                        // this button fails to load.
                        step = "step#11 - unit:" + SweetLibrary.unitNo + " lesson:" + lessonNo + " // btn text is " +
                    line + " and button ndx is " + i + '\n' +
                    "It should load the button image from this path:" + '\n' +
                    SweetLibrary.avDataPath + '\n' +
                    "with this file name: " + line + "norm.jpg";
                        // WRITING, APPENDIX, ORALREVIEW and REVIEW, compared upper-cased with
                        // blanks removed, are renamed to their "subpart" image names; any other
                        // name is used as it stands after CheckAndSetPartBtnImageName.
                        if (SweetLibrary.RemoveBlanks(line.Trim().ToUpper()).CompareTo("writing".ToUpper()) == 0)
                            line = "writingsubpart";
                        if (SweetLibrary.RemoveBlanks(line.Trim().ToUpper()).CompareTo("appendix".ToUpper()) == 0)
                            line = "appendixsubpart";

                        if (SweetLibrary.RemoveBlanks(line.Trim().ToUpper()).CompareTo("OralReview".ToUpper()) == 0)
                            line = "OralReviewsubpart";
                        if (SweetLibrary.RemoveBlanks(line.Trim().ToUpper()).CompareTo("review".ToUpper()) == 0)
                            line = "reviewsubpart";

                      
                        part2Buttons[i].Size = pictureBoxPart2BtnPattern.Size;
                                         
                        part2Buttons[i].Visible = false;
                        part2Buttons[i].Name = picName + i.ToString().Trim();
                        // The suffixes are upper-cased, so "writing" gives writingsubpartNORM.GIF.
                        part2Buttons[i].NormalImageFileName = line.Trim() + "norm.gif".ToUpper();
                        part2Buttons[i].ClickImageFileName = line.Trim() + "click.gif".ToUpper();
                        part2Buttons[i].ShowNormal();

                        part2Buttons[i].Click += new EventHandler(Part2BtnClickHandler);

                        // Spacing is one pattern width plus 4; button 0 starts at startLeft when
                        // positive, else at the first lesson button's Left.
                        if (i != 0)
                            left += pictureBoxPart2BtnPattern.Width + 4;
                     
                        else if (startLeft > 0)
                            left = startLeft;
                        else
                            left = partButtons[0].Left;
                        // A button wraps when i is a multiple of num or when its right edge would
                        // pass 90% of the working width. The first overflow inside the opening row
                        // shrinks num to i so later rows break at the same count: starting at 300
                        // with 95-pixel buttons and a limit of 921.6, i = 6 gives 300 + 594 + 95 =
                        // 989, so num becomes 6 and the next wrap is at i = 12.
                        if (i % num == 0 && i != 0 ||
                            (left + part2Buttons[i].Width > (Screen.PrimaryScreen.WorkingArea.Width * 0.9)))
                        {
                            if ((left + part2Buttons[i].Width > (Screen.PrimaryScreen.WorkingArea.Width * 0.9))
                                && i < num)
                                num = i;
                            left = partButtons[0].Left;
                            top += pictureBoxPart2BtnPattern.Height + 4;
                            rows++;
                        }
                        part2Buttons[i].Left = left;
                        part2Buttons[i].Top = top;
                        part2Buttons[i].BringToFront();
                    }
                    // Cleared first so a movie name from the previous lesson never survives into a
                    // lesson without one.
                    if (SweetLibrary.selectedBook == SweetLibrary.BookTypes.Begin1)
                        SweetLibrary.VirtualLearningMovieFileName = "";
                    // The line read next is the movie file name; NONE, or the section's own end
                    // marker, means the lesson has no movie.
                    if (SweetLibrary.selectedBook == SweetLibrary.BookTypes.Begin1 &&
                        SweetLibrary.FileSectionExists(descFile, "{{unit" +
                                SweetLibrary.RetUnitStringForRSCFile(SweetLibrary.unitNo) +
                                '_' + lessonNo.ToString() +
                                                     "_movie_beg}}") == true)
                    {
                        line = SweetLibrary.GetStringFromFile(descFile);
                        if ((line.ToUpper().CompareTo("NONE") == 0) ||
                              (line.ToUpper().CompareTo(("{{unit" + SweetLibrary.RetUnitStringForRSCFile(SweetLibrary.unitNo) +
                                                  '_' + lessonNo.ToString() +
                                                  "_movie_end}}").ToUpper()) == 0))
                            SweetLibrary.VirtualLearningMovieFileName = "";
                        else
                        {
                            // The name is stored globally because ArrangePart2Buttons and
                            // Part2BtnClickHandler recognize the two movie buttons by a non-empty
                            // name.
                            SweetLibrary.VirtualLearningMovieFileName = line;
                            part2Buttons.Add(new MyPictureBox());   // now part is added to lesson and its title.
                            this.Controls.Add(part2Buttons[i]);
                            part2Buttons[i].Index = i;
                            part2Buttons[i].SizeMode = PictureBoxSizeMode.StretchImage;
                            part2Buttons[i].Cursor = SweetLibrary.GetButtonMouseIcon();

                    
                            part2Buttons[i].NormalImageFileName = "amozeshgahnorm.gif".ToUpper();
                            part2Buttons[i].ClickImageFileName = "amozeshgahclick.gif".ToUpper();


                            part2Buttons[i].Visible = false;
                            part2Buttons[i].ShowNormal();
                            part2Buttons[i].Size = pictureBoxPart2BtnPattern.Size;
                            // Movie buttons span two slots plus the gap, so a 95-pixel pattern
                            // gives 194.
                            part2Buttons[i].Width = part2Buttons[i].Width * 2 + 4;

                            part2Buttons[i].Name = picName + i.ToString().Trim();
                            
                           
                            part2Buttons[i].Click += new EventHandler(Part2BtnClickHandler);

                            if (i != 0)
                                left += pictureBoxPart2BtnPattern.Width + 4;

                            else if (startLeft > 0)
                                left = startLeft;
                            else
                                left = partButtons[0].Left;


                            if (i % num == 0 && i != 0 ||
                                (left + part2Buttons[i].Width > (Screen.PrimaryScreen.WorkingArea.Width * 0.9)))
                            {
                                if (startLeft > 0)
                                    left = startLeft;
                                else
                                    left = partButtons[0].Left;

                                top += pictureBoxPart2BtnPattern.Height + 4;
                                rows++;
                            }
                            part2Buttons[i].Left = left;
                            part2Buttons[i].Top = top;
                            part2Buttons[i].BringToFront();
                            // The second movie button takes the next index and the same Left and
                            // Top as the first, so the two overlap.
                            i++;
                            part2Buttons.Add(new MyPictureBox());   // now part is added to lesson and its title.
                            this.Controls.Add(part2Buttons[i]);
                            part2Buttons[i].Index = i;
                            part2Buttons[i].SizeMode = PictureBoxSizeMode.StretchImage;
                            part2Buttons[i].Cursor = SweetLibrary.GetButtonMouseIcon();
                            part2Buttons[i].NormalImageFileName = 
                                "amozeshgahnorm.gif".ToUpper();
                            part2Buttons[i].ClickImageFileName = "amozeshgahclick.gif".ToUpper();
                            part2Buttons[i].Visible = false;
                            part2Buttons[i].ShowNormal();
                            part2Buttons[i].Size = pictureBoxPart2BtnPattern.Size;
                            part2Buttons[i].Width = part2Buttons[i].Width * 2 + 4;

                            part2Buttons[i].Name = picName + i.ToString().Trim();
                            part2Buttons[i].Click += new EventHandler(Part2BtnClickHandler);
                            part2Buttons[i].Left = left;
                            part2Buttons[i].Top = top;                            
                        }
                    }
                }

                catch (Exception exp)
                {
                    MessageBox.Show("Exception " + exp.Message + " at " + step);
                }

                finally
                {
                    LessonDescription.CloseLanguageFile(descFile);   // close language file
                }
                // Outside the try, so buttons built before an exception are still shown; it does
                // not run when the section is missing.
                ShowPart2Buttons();
            }
        }

        /// <summary>
        /// Rebuilds the sub-part row for the current SweetLibrary.lessonNo, starting under the
        /// first lesson button.
        /// </summary>
        private void CreatePart2Buttons()
        {
            CreatePart2Buttons(SweetLibrary.lessonNo,-1);        
        }

        private void ShowPartButtons()
        {
            for (byte i = 0; i < partButtons.Count; i++)
                partButtons[i].Visible = true;
        }

        private void ShowPart2Buttons()
        {
            for (byte i = 0; i < part2Buttons.Count; i++)
                part2Buttons[i].Visible = true;
        }

        /// <summary>
        /// Goes back to the contents list: a new Contents form is shown before this one closes, and
        /// closeOfFormClicked is cleared before Close.
        /// </summary>
        protected override void BackButtonClicked()
        {
            closeOfFormClicked = false;

            Contents newContent = new Contents();
            newContent.Show();
            this.Close();
        }

        /// <summary>
        /// Shows the contents list but leaves this form open, enabling
        /// timerForCloseFormAfterFlashObjectClick instead of calling Close.
        /// </summary>
        protected override void FlashBackButtonClicked()
        {
            HideUnitList();

            closeOfFormClicked = false;
            Contents newContent = new Contents();
            newContent.Show();
            timerForCloseFormAfterFlashObjectClick.Enabled = true;
        }

        /// <summary>
        /// Reads the first line after a section as the movie file name and plays it in a modal
        /// DescriptionMovie. trueBeginnerPart picks the lesson's parts section, otherwise its movie
        /// section, and only the movie case stores the name in VirtualLearningMovieFileName. When
        /// the section is missing or the read fails, the dialog still opens with an empty name.
        /// </summary>
        private void ShowMovie(bool trueBeginnerPart)
        {
            string movieFileName = "";
            HideUnitList();
            FileStream descFile = null;
            SweetLibrary.OpenLanguageFile(ref descFile); // get stream of file language

            string topic;
            if (trueBeginnerPart)
                topic = "{{unit"
                  + SweetLibrary.RetUnitStringForRSCFile(SweetLibrary.unitNo) +
                  '_'
                  + SweetLibrary.lessonNo
                  + "_parts_beg}}";
            else
                topic = "{{unit"
                  + SweetLibrary.RetUnitStringForRSCFile(SweetLibrary.unitNo) +
                  '_'
                  + SweetLibrary.lessonNo
                  + "_movie_beg}}";
            if (SweetLibrary.SeekSection(descFile, topic))
            {
                string step = " reading virtuallearning name video";
                try
                {
                    movieFileName = SweetLibrary.GetStringFromFile(descFile).ToUpper();
                    if (!trueBeginnerPart)
                        SweetLibrary.VirtualLearningMovieFileName = movieFileName;
                }
                catch (Exception exp)
                {
                    MessageBox.Show("Exception " + exp.Message + " at " + topic + " " + step);
                }
                finally
                {
                    LessonDescription.CloseLanguageFile(descFile);
                }
            }
            else
                LessonDescription.CloseLanguageFile(descFile);
            DescriptionMovie descriptionMovie;
            descriptionMovie = new DescriptionMovie(movieFileName, false, false, true, false);
            // The goal timer is paused while the modal dialog is open and restarted when it
            // closes.
            showGoaltimer.Enabled = false;
            descriptionMovie.ShowDialog();
            showGoaltimer.Enabled = true;
        }


        /// <summary>
        /// For book 1 unit 0 a lesson button plays that lesson's movie and leaves the highlight
        /// alone. Otherwise the old lesson button is redrawn normal, the clicked one stays
        /// highlighted, both lesson numbers become Index + 1, and the sub-part row is rebuilt;
        /// clicking the third button sets lesson 3.
        /// </summary>
        protected void PartBtnClickHandler(object sender, EventArgs e)
        {  
                if ((SweetLibrary.BookNo == 1) && SweetLibrary.unitNo == 0)
                {
                    SweetLibrary.lessonNo = Convert.ToByte(((MyPictureBox)sender).Index + 1);
                    ShowMovie(true);
                }
                else
                {
                    // lastSelectedLessonNo must lie between 1 and the button count here, since
                    // there is no range check.
                    partButtons[SweetLibrary.lastSelectedLessonNo - 1].ShowNormal();
                    ((MyPictureBox)sender).ShowAlwaysClicked();
                    SweetLibrary.lessonNo = Convert.ToByte(((MyPictureBox)sender).Index + 1);
                    SweetLibrary.lastSelectedLessonNo = SweetLibrary.lessonNo;
                    CreatePart2Buttons(SweetLibrary.lessonNo, -1);
                }
        }

        /// <summary>
        /// The last two buttons play the movie when a Begin1 movie name is set; any other button
        /// loads its part. With 4 parts and 2 movie buttons Count is 6: Index 4 gives 5 == Count -
        /// 1 and brings button 5 to the front, Index 5 gives 6 == Count and brings button 4
        /// forward, so each click raises the other copy.
        /// </summary>
        protected void Part2BtnClickHandler(object sender, EventArgs e)
        {
            if (SweetLibrary.selectedBook == SweetLibrary.BookTypes.Begin1
                        && SweetLibrary.VirtualLearningMovieFileName.Length != 0
                  && (Convert.ToByte(((MyPictureBox)sender).Index + 1) == part2Buttons.Count - 1
                        || Convert.ToByte(((MyPictureBox)sender).Index + 1) == part2Buttons.Count))
            {
                if (Convert.ToByte(((MyPictureBox)sender).Index + 1) == part2Buttons.Count - 1)
                    part2Buttons[Convert.ToByte(((MyPictureBox)sender).Index + 1)].BringToFront();
                else
                    part2Buttons[Convert.ToByte(((MyPictureBox)sender).Index-1)].BringToFront();
                ShowMovie(false);
            }
            else
            {
                // The shared LessonAssesment is created once, and its exercise total is counted
                // only at that point.
                if (LessonAssesment.lessonAsses == null)
                {
                    LessonAssesment.lessonAsses = new LessonAssesment();
                    LessonAssesment.lessonAsses.CountTotalExercise();
                }
                SweetLibrary.subPartNo = 0;
                // Parts are numbered from 1 and always open at sub-part 0; lastSelectedPartNo
                // keeps the choice.
                SweetLibrary.partNo = Convert.ToByte(((MyPictureBox)sender).Index + 1);
                SweetLibrary.lastSelectedPartNo = SweetLibrary.partNo;
                LoadUnitPart(SweetLibrary.unitNo, SweetLibrary.partNo, SweetLibrary.subPartNo, false);
                closeOfFormClicked = false;
                // The form is hidden rather than closed, and closing is left to
                // timerForCloseFormAfterFlashObjectClick.
                this.Hide();
                timerForCloseFormAfterFlashObjectClick.Enabled = true;
            }

        }

        /// <summary>
        /// Switches this form to another unit: every lesson and part number is reset to 1 (sub-part
        /// to 0), the title is redone, the lesson buttons are reloaded from the new unit's section,
        /// the first one is highlighted, and the sub-part row is rebuilt for lesson 1.
        /// </summary>
        protected override void LoadLessonParts(byte unitNo)
        {
            // FullInstallation is indexed from 0 by book, so book 2 reads entry 1.
            if (!SweetLibrary.FullInstallation[SweetLibrary.BookNo - 1])
                SweetLibrary.SetBegEndLesson();
            SweetLibrary.subPartNo = 0;
            SweetLibrary.partNo = 1;
            SweetLibrary.lessonNo = 1;
            SweetLibrary.lastSelectedLessonNo = 1;
            SweetLibrary.unitNo = unitNo;
            SweetLibrary.lastSelectedUnitNo = SweetLibrary.unitNo;
            // Same title rule as the constructor: Begin1 indexes contentButtons by unitNo, all
            // others by unitNo - 1.
            if ((SweetLibrary.BookNo == 1) && (SweetLibrary.selectedBook == SweetLibrary.BookTypes.Begin1))
            {
                this.levelName.Text = SweetLibrary.RetLevelStr() +
                     " - " + SweetLibrary.contentButtons[SweetLibrary.unitNo];
            }
            else
            {
                this.levelName.Text = SweetLibrary.RetLevelStr() +
                        " - " + SweetLibrary.contentButtons[SweetLibrary.unitNo - 1];
            }
            for (int i = 0; i < partButtons.Count; i++)
                partButtons[i].Visible = false;
            for (int i = 0; i < part2Buttons.Count; i++)
                part2Buttons[i].Visible = false;

            // the next function call should be after last for
            // because it will set button name e.g. data saves video
            // and it may decrease List of buttons => exception
            ReLoadPartButtons();
            ShowPartButtons();
            // ReLoadPartButtons changes image names without redrawing, so buttons from 1 up are
            // redrawn normal here and button 0 is then highlighted, since lastSelectedLessonNo is
            // 1.
            for (int i = 1; i < partButtons.Count;i++)
                partButtons[i].ShowNormal();
            partButtons[SweetLibrary.lastSelectedLessonNo - 1].ShowAlwaysClicked();

            // A startLeft of 0 starts the sub-part row at the first lesson button's Left without
            // rescaling its top.
            CreatePart2Buttons(SweetLibrary.lastSelectedLessonNo, 0);
        }

        /// <summary>
        /// Only in the maximized state, and only when the lesson row is missing, the buttons are
        /// built and the layout saved before scaling so they are scaled with the rest; Normal and
        /// Minimized add nothing to the base behavior.
        /// </summary>
        protected override void BeforeScaleScreen()
        {
            base.BeforeScaleScreen();
         
                switch (this.WindowState)
                {
                    case FormWindowState.Normal:
                    case FormWindowState.Minimized:


                        break;
                    case FormWindowState.Maximized:
                        if (!partButtonsCreated)
                        {
                            CreatePartButtons();
                            resizeForm.SaveNormal(this);
                            partButtonsCreated = true;
                        }

                        break;
                }
        }

        /// <summary>
        /// The base scaling runs first, then both rows are laid out against the screen's working
        /// width.
        /// </summary>
        protected override void AfterScaleScreen()
        {
            base.AfterScaleScreen();
            ArrangePartButtons();
            ArrangePart2Buttons();
        }

        private void progressBtn_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// firstActivate comes from the base form; on the first activation only, the sub-part row
        /// is built for the last selected lesson, once lesson buttons exist.
        /// </summary>
        private void LessonParts_Activated(object sender, EventArgs e)
        {
            if (firstActivate)
            {
                firstActivate = false;
                if (partButtons.Count != 0)// just first time [we will find no game button this's OK]
                    CreatePart2Buttons(SweetLibrary.lastSelectedLessonNo, -1);
            }
        }

        /// <summary>
        /// levelName is placed two button widths to the right of the unit list button and userName
        /// just left of the minimize button; the highlight is redone only when lastSelectedLessonNo
        /// is between 1 and the button count, so 0 highlights nothing.
        /// </summary>
        private void LessonParts_Shown(object sender, EventArgs e)
        {
           levelName.Top = pictureBoxUnitListBtn.Top - 2;
           levelName.Left =  pictureBoxUnitListBtn.Left +  2 * pictureBoxUnitListBtn.Width;
           userName.Left = pictureBoxMinimizeBtn.Left - userName.Width;
           if (SweetLibrary.lastSelectedLessonNo >= 1 && SweetLibrary.lastSelectedLessonNo <= partButtons.Count)
               partButtons[SweetLibrary.lastSelectedLessonNo - 1].ShowAlwaysClicked();
        }

        /// <summary>
        /// Fills the goal panel for a lesson from the file "lssn" + BookNo + "00.rsc" under
        /// avDataPath, skipping any Unicode prefix. The goal is a single line in the unit's goals
        /// section and the Farsi text a block of lines in the lesson's description section; labels
        /// are cleared first, so a missing section leaves them empty.
        /// </summary>
        private void ReadGoalAndDescription(int partNo)
        {
            string line;
            FileStream descFile = new FileStream(SweetLibrary.avDataPath + "lssn" + SweetLibrary.BookNo.ToString() +
                "00.rsc", FileMode.Open, FileAccess.Read);
            SweetLibrary.ReadUnicodePrefixIfExists(descFile);
            string topic = "{{unit" + SweetLibrary.unitNo.ToString().Trim();
            string buff = "";
            string end_of_topic = "\r\n";
            string step;

            goalTitleLabel.Text = "Goal";
            goalFarsiTitleLabel.Text = "";
            goalLabel.Text = "";
            goalFarsiLabel.Text = "";

            if (SweetLibrary.SeekSection(descFile, topic + "_goals_beg}}"))
            {
                // The first line after the marker is read and thrown away. The loop then skips
                // partNo - 1 lines (partNo - 2 for books above 4), and the next line is the goal:
                // for book 2 and lesson 3 that is the fourth line after the marker, and for book 5
                // the third.
                buff = SweetLibrary.GetStringFromFile(descFile);
                int i;
                for (i = 1; i < (SweetLibrary.BookNo>4? partNo-1 : partNo); i++)
                    if (descFile.Position != descFile.Length)
                        buff = SweetLibrary.GetStringFromFile(descFile);
                if (descFile.Position != descFile.Length)
                {
                    buff = SweetLibrary.GetStringFromFile(descFile);
                    // The goal line's first two characters are dropped before it is shown.
                    goalLabel.Text = goalLabel.Text + buff.Substring(2) + end_of_topic;
                }

            }

            // The marker spelling "_desciption_farsi_beg}}" is the one searched for, and the end
            // marker must match it.
            topic = "{{unit" + SweetLibrary.unitNo.ToString().Trim() + "_" + partNo.ToString().Trim();
            if (SweetLibrary.SeekSection(descFile, topic + "_desciption_farsi_beg}}"))
            {

                // Lines are appended until the end marker, compared without case, or the end of
                // the file.
                while (descFile.Position != descFile.Length)
                {
                    buff = (SweetLibrary.GetStringFromFile(descFile));
                    if (buff.ToUpper() == (topic + "_desciption_farsi_end}}").ToUpper())
                        break;
                    goalFarsiLabel.Text = goalFarsiLabel.Text + buff + end_of_topic;
                }
            }
            descFile.Close();
            // The panel is aligned with the first lesson button before being shown.
            goalPanel.Left = partButtons[0].Left;
            goalPanel.Visible = true;
        }

        /// <summary>
        /// Returns the index of the first lesson button whose bounds contain (x, y), edges
        /// included, or -1. Book 1 starts its search at button 0 and other books at button 1.
        /// </summary>
        private int RetPartButtonIndex(int x, int y)
        {
            int begin = 1;
            if (SweetLibrary.BookNo == 1)
                begin = 0;
            for (int i = begin; i < partButtons.Count - 1; i++)
            {
                if (x <= partButtons[i].Left + partButtons[i].Width &&
                    x >= partButtons[i].Left &&
                    y <= partButtons[i].Top + partButtons[i].Height &&
                    y >= partButtons[i].Top)
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Polls the mouse to show or hide the goal panel. Allowed indices are 1 and 2 in every
        /// book, 0 only in book 1, and 3 and 4 only outside book 1; anything else hides the panel.
        /// In book 2, hovering button 3 reads the goal for lesson 4, and in book 1 the same button
        /// hides the panel.
        /// </summary>
        private void showGoaltimer_Tick(object sender, EventArgs e)
        {
            if (SweetLibrary.isInSureExitDialog)
                return;
            // The timer is off while it works and on again at the end, so a slow file read cannot
            // overlap the next tick.
            showGoaltimer.Enabled = false;

            // Book 1 unit 0 has no goal panel; the timer is simply restarted.
            if (SweetLibrary.BookNo == 1 && SweetLibrary.unitNo == 0)
            {
                showGoaltimer.Enabled = true;
                return;
            }
            int ndx = RetPartButtonIndex(Control.MousePosition.X, Control.MousePosition.Y);
            bool t = true;
            switch (ndx)
            {
                case 3:
                case 4:
                    if (SweetLibrary.BookNo == 1)
                        t = false;
                    break;
                case 0:
                    if (SweetLibrary.BookNo != 1)
                        t = false;
                    break;
                case 1:

                    break;
                case 2:
                    break;
                default:
                    t = false;
                    break;
            }
            // The file is read only when the hovered button changes, so resting on one button
            // costs nothing per tick.
            if (t && ndx != -1 && unitButtonNdxLast != ndx)
            {
                unitButtonNdxLast = ndx;
                if (SweetLibrary.BookNo == 1 && SweetLibrary.selectedBook == SweetLibrary.BookTypes.Begin1)
                    ReadGoalAndDescription(ndx + 1);
              
                else
                    ReadGoalAndDescription(ndx + 1);
            }
            else if (!t || (ndx == -1))
            {
                // Resetting to -1 makes a return to the same button read its goal again.
                goalPanel.Visible = false; unitButtonNdxLast = -1;
            }
            showGoaltimer.Enabled = true;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The goal timer was created in components, so disposing components also stops and
            // releases it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LessonParts));
            this.partBtnPattern = new MyButton();
            this.part2BtnPattern = new MyButton();
            this.pictureBoxPartBtnPattern = new System.Windows.Forms.PictureBox();
            this.pictureBoxPart2BtnPattern = new System.Windows.Forms.PictureBox();
            this.showGoaltimer = new System.Windows.Forms.Timer(this.components);
            this.goalPanel = new System.Windows.Forms.Panel();
            this.goalFarsiTitleLabel = new System.Windows.Forms.Label();
            this.goalTitleLabel = new System.Windows.Forms.Label();
            this.goalLabel = new System.Windows.Forms.Label();
            this.goalFarsiLabel = new System.Windows.Forms.Label();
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
            ((System.ComponentModel.ISupportInitialize)(this.partBtnPattern)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.part2BtnPattern)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPartBtnPattern)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPart2BtnPattern)).BeginInit();
            this.goalPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // userName
            // 
            this.userName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.userName.Size = new System.Drawing.Size(189, 20);
            // 
            // levelName
            // 
            this.levelName.Location = new System.Drawing.Point(115, 86);
            // 
            // partBtnPattern
            // 
            this.partBtnPattern.AlwaysClicked = false;
            this.partBtnPattern.BackColor = System.Drawing.Color.Transparent;
            this.partBtnPattern.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("partBtnPattern.BackgroundImage")));
            this.partBtnPattern.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.partBtnPattern.ClickImageFileName = "";
            this.partBtnPattern.Has3StateImages = true;
            this.partBtnPattern.Index = ((byte)(0));
            this.partBtnPattern.IsImageFromAVPath = false;
            this.partBtnPattern.Location = new System.Drawing.Point(98, 181);
            this.partBtnPattern.Margin = new System.Windows.Forms.Padding(0);
            this.partBtnPattern.Name = "partBtnPattern";
            this.partBtnPattern.NormalImageFileName = "UnitListBtnnorm.jpg";
            this.partBtnPattern.OverImageFileName = "UnitListBtnover.jpg";
            this.partBtnPattern.RightTooltipAlign = false;
            this.partBtnPattern.Size = new System.Drawing.Size(165, 93);
            this.partBtnPattern.TabIndex = 9;
            this.partBtnPattern.TabStop = false;
            this.partBtnPattern.Visible = false;
            // 
            // part2BtnPattern
            // 
            this.part2BtnPattern.AlwaysClicked = false;
            this.part2BtnPattern.BackColor = System.Drawing.Color.Transparent;
            this.part2BtnPattern.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("part2BtnPattern.BackgroundImage")));
            this.part2BtnPattern.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.part2BtnPattern.ClickImageFileName = "";
            this.part2BtnPattern.Has3StateImages = true;
            this.part2BtnPattern.Index = ((byte)(0));
            this.part2BtnPattern.IsImageFromAVPath = false;
            this.part2BtnPattern.Location = new System.Drawing.Point(95, 362);
            this.part2BtnPattern.Margin = new System.Windows.Forms.Padding(0);
            this.part2BtnPattern.Name = "part2BtnPattern";
            this.part2BtnPattern.NormalImageFileName = "UnitListBtnnorm.jpg";
            this.part2BtnPattern.OverImageFileName = "UnitListBtnover.jpg";
            this.part2BtnPattern.RightTooltipAlign = false;
            this.part2BtnPattern.Size = new System.Drawing.Size(165, 93);
            this.part2BtnPattern.TabIndex = 89;
            this.part2BtnPattern.TabStop = false;
            this.part2BtnPattern.Visible = false;
            // 
            // pictureBoxPartBtnPattern
            // 
            this.pictureBoxPartBtnPattern.Enabled = true;
            this.pictureBoxPartBtnPattern.Location = new System.Drawing.Point(98, 186);
            this.pictureBoxPartBtnPattern.Name = "pictureBoxPartBtnPattern";
            this.pictureBoxPartBtnPattern.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxPartBtnPattern.Cursor = SweetLibrary.GetButtonMouseIcon();
            this.pictureBoxPartBtnPattern.Size = new System.Drawing.Size(120, 48);
            this.pictureBoxPartBtnPattern.TabIndex = 98;
            this.pictureBoxPartBtnPattern.Visible = false;
            // 
            // pictureBoxPart2BtnPattern
            // 
            this.pictureBoxPart2BtnPattern.Enabled = true;
            this.pictureBoxPart2BtnPattern.Location = new System.Drawing.Point(45, 321);
            this.pictureBoxPart2BtnPattern.Name = "pictureBoxPart2BtnPattern";
            this.pictureBoxPart2BtnPattern.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxPart2BtnPattern.Cursor = SweetLibrary.GetButtonMouseIcon();
            this.pictureBoxPart2BtnPattern.Size = new System.Drawing.Size(95, 64);
            this.pictureBoxPart2BtnPattern.TabIndex = 99;
            this.pictureBoxPart2BtnPattern.Visible = false;
            // 
            // showGoaltimer
            // 
            this.showGoaltimer.Tick += new System.EventHandler(this.showGoaltimer_Tick);
            // 
            // goalPanel
            // 
            this.goalPanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("goalPanel.BackgroundImage")));
            this.goalPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.goalPanel.Controls.Add(this.goalFarsiTitleLabel);
            this.goalPanel.Controls.Add(this.goalTitleLabel);
            this.goalPanel.Controls.Add(this.goalLabel);
            this.goalPanel.Controls.Add(this.goalFarsiLabel);
            this.goalPanel.Location = new System.Drawing.Point(166, 481);
            this.goalPanel.Name = "goalPanel";
            this.goalPanel.Size = new System.Drawing.Size(440, 144);
            this.goalPanel.TabIndex = 100;
            this.goalPanel.Visible = false;
            // 
            // goalFarsiTitleLabel
            // 
            this.goalFarsiTitleLabel.BackColor = System.Drawing.Color.Transparent;
            this.goalFarsiTitleLabel.Font = new System.Drawing.Font("B Yekan", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.goalFarsiTitleLabel.ForeColor = System.Drawing.Color.White;
            this.goalFarsiTitleLabel.Location = new System.Drawing.Point(248, 2);
            this.goalFarsiTitleLabel.Name = "goalFarsiTitleLabel";
            this.goalFarsiTitleLabel.Size = new System.Drawing.Size(189, 24);
            this.goalFarsiTitleLabel.TabIndex = 99;
            this.goalFarsiTitleLabel.Text = ":اهداف: پس از پایان بخش 1 شما می توانید";
            this.goalFarsiTitleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // goalTitleLabel
            // 
            this.goalTitleLabel.AutoSize = true;
            this.goalTitleLabel.BackColor = System.Drawing.Color.Transparent;
            this.goalTitleLabel.Font = new System.Drawing.Font("Eras Bold ITC", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.goalTitleLabel.ForeColor = System.Drawing.Color.White;
            this.goalTitleLabel.Location = new System.Drawing.Point(3, 8);
            this.goalTitleLabel.Name = "goalTitleLabel";
            this.goalTitleLabel.Size = new System.Drawing.Size(240, 14);
            this.goalTitleLabel.TabIndex = 96;
            this.goalTitleLabel.Text = "Goals:After Unit 1, you will be able to:";
            // 
            // goalLabel
            // 
            this.goalLabel.BackColor = System.Drawing.Color.Transparent;
            this.goalLabel.Font = new System.Drawing.Font("Eras Bold ITC", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.goalLabel.ForeColor = System.Drawing.Color.White;
            this.goalLabel.Location = new System.Drawing.Point(3, 36);
            this.goalLabel.Name = "goalLabel";
            this.goalLabel.Size = new System.Drawing.Size(211, 104);
            this.goalLabel.TabIndex = 97;
            this.goalLabel.Text = "Goal";
            // 
            // goalFarsiLabel
            // 
            this.goalFarsiLabel.BackColor = System.Drawing.Color.Transparent;
            this.goalFarsiLabel.Font = new System.Drawing.Font("B Yekan", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.goalFarsiLabel.ForeColor = System.Drawing.Color.White;
            this.goalFarsiLabel.Location = new System.Drawing.Point(222, 36);
            this.goalFarsiLabel.Name = "goalFarsiLabel";
            this.goalFarsiLabel.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.goalFarsiLabel.Size = new System.Drawing.Size(219, 104);
            this.goalFarsiLabel.TabIndex = 98;
            this.goalFarsiLabel.Text = "Goal";
            // 
            // LessonParts
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = new System.Drawing.Size(1018, 706);
            this.Controls.Add(this.goalPanel);
            this.Controls.Add(this.pictureBoxPart2BtnPattern);
            this.Controls.Add(this.pictureBoxPartBtnPattern);
            this.Controls.Add(this.part2BtnPattern);
            this.Controls.Add(this.partBtnPattern);
            this.Name = "LessonParts";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Auto;
            this.Activated += new System.EventHandler(this.LessonParts_Activated);
            this.Shown += new System.EventHandler(this.LessonParts_Shown);
            this.Controls.SetChildIndex(this.levelName, 0);
            this.Controls.SetChildIndex(this.pictureBoxUnitListBtn, 0);
            this.Controls.SetChildIndex(this.pictureBoxCloseBtn, 0);
            this.Controls.SetChildIndex(this.pictureBoxMinimizeBtn, 0);
            this.Controls.SetChildIndex(this.pictureBoxHomeBtn, 0);
            this.Controls.SetChildIndex(this.pictureBoxBackBtn, 0);
            this.Controls.SetChildIndex(this.userName, 0);
            this.Controls.SetChildIndex(this.dummybutton, 0);
            this.Controls.SetChildIndex(this.homeBtn, 0);
            this.Controls.SetChildIndex(this.minimizeBtn, 0);
            this.Controls.SetChildIndex(this.normalBtn, 0);
            this.Controls.SetChildIndex(this.maximizeBtn, 0);
            this.Controls.SetChildIndex(this.closeBtn, 0);
            this.Controls.SetChildIndex(this.partBtnPattern, 0);
            this.Controls.SetChildIndex(this.UnitLbl, 0);
            this.Controls.SetChildIndex(this.part2BtnPattern, 0);
            this.Controls.SetChildIndex(this.pictureBoxPartBtnPattern, 0);
            this.Controls.SetChildIndex(this.pictureBoxPart2BtnPattern, 0);
            this.Controls.SetChildIndex(this.goalPanel, 0);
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
            ((System.ComponentModel.ISupportInitialize)(this.partBtnPattern)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.part2BtnPattern)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPartBtnPattern)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPart2BtnPattern)).EndInit();
            this.goalPanel.ResumeLayout(false);
            this.goalPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
