/*
 * A word-sorting exercise: loading reads one section of the language file to fill a description, a
 * title, up to five group cards (a name plus a picture or a blank framed card) and a list of
 * words, each tagged with a group digit, and registers the groups and words with a DragDropWord
 * helper. The helper raises WordDropped when the learner drops a word; a correct drop moves the
 * word onto that group's picture and records Correct, and a wrong drop records Incorrect. When the
 * form is first shown, the cards slide in from the top and bottom edges, and only then are notes
 * shown and user action enabled. The scaling hooks hand off to the helper before and after each
 * resize, and answer statuses are reported to LessonAssesment.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Fennoro
{
    public partial class WordPower : LearningPart
    {
        /// <summary>
        /// Rectangle where unplaced words are laid out. Its corner is taken from the hidden
        /// langTxtPattern label and its size is fixed at 250 by 407.
        /// </summary>
        SweetLibrary.RectArea wordArea;
        /// <summary>
        /// Holds the draggable words and the group drop zones. Every group and word is registered
        /// with it in LoadTextAndPictures, and its indexer returns the word control that
        /// MakeWordTransparentInImage reparents.
        /// </summary>
        DragDropWord words = new DragDropWord();

        public WordPower()
        {
            this.AutoScaleMode = AutoScaleMode.None;
            InitializeComponent();
            DontShowFocusBorder();

            // langTxtPattern stays hidden. It serves as a template, whose font, height and
            // position are passed to DragDropWord.Initialize below.
            langTxtPattern.BackColor = Color.Transparent;
            langTxtPattern.ForeColor = SweetLibrary.langTextForeColor;

            description.BackColor = Color.Transparent;
            description.ForeColor = Color.Green;

            wordArea.left = langTxtPattern.Left;
            wordArea.top = langTxtPattern.Top;
            wordArea.width = 250;
            wordArea.height = 407;

            // Making the title a child of its background picture lets its Transparent back color
            // show that picture. Its coordinates then become relative to the picture, hence Top
            // and Left of 0.
            titleBackImg.Controls.Add(this.title);
            titleBackImg.Tag = "NonImageScaleBehavior";
            title.Top = 0;
            title.Left = 0;
            title.BackColor = Color.Transparent;
            title.BringToFront();

            // Each group name gets the same treatment as the title, sitting transparently at the
            // top-left of its card.
            groupBackImg0.Controls.Add(this.groupName0);
            groupName0.BackColor = Color.Transparent;
            groupName0.Top = 0;
            groupName0.Left = 0;

            groupBackImg1.Controls.Add(this.groupName1);
            groupName1.BackColor = Color.Transparent;
            groupName1.Top = 0;
            groupName1.Left = 0;

            groupBackImg2.Controls.Add(this.groupName2);
            groupName2.BackColor = Color.Transparent;
            groupName2.Top = 0;
            groupName2.Left = 0;

            groupBackImg3.Controls.Add(this.groupName3);
            groupName3.BackColor = Color.Transparent;
            groupName3.Top = 0;
            groupName3.Left = 0;

            groupBackImg4.Controls.Add(this.groupName4);
            groupName4.BackColor = Color.Transparent;
            groupName4.Top = 0;
            groupName4.Left = 0;

            (SweetLibrary.loadingProgress.Controls["loadingProgressBar"] as System.Windows.Forms.ProgressBar).PerformStep();
            (SweetLibrary.loadingProgress.Controls["loadingProgressBar"] as System.Windows.Forms.ProgressBar).Refresh();

            // All ten group pictures get the same marker tag as titleBackImg, replacing the empty
            // designer Tag.
            groupImage0.Tag = "NonImageScaleBehavior";
            groupImage1.Tag = "NonImageScaleBehavior";
            groupImage2.Tag = "NonImageScaleBehavior";
            groupImage3.Tag = "NonImageScaleBehavior";
            groupImage4.Tag = "NonImageScaleBehavior";
            
            groupBackImg0.Tag = "NonImageScaleBehavior";
            groupBackImg1.Tag = "NonImageScaleBehavior";
            groupBackImg2.Tag = "NonImageScaleBehavior";
            groupBackImg3.Tag = "NonImageScaleBehavior";
            groupBackImg4.Tag = "NonImageScaleBehavior";
        
            words = new DragDropWord();
            words.Initialize(langTxtPattern.Font, wordArea, langTxtPattern.Height, false, 0);

            // Limits where words can be dragged, spanning x 100 to 970 and y 74 to 554 in form
            // coordinates.
            SweetLibrary.RectArea movableArea;
            movableArea.left = 100;
            movableArea.top = 74;
            movableArea.width = 870;
            movableArea.height = 480;
            words.MovableArea = movableArea;

            words.WordDropped += new DragDropWord.WordDroppedHandler(words_WordDropped);

        }

        protected override void LoadData()
        {
            // Runs first so that the groups and words already exist when the helper's scroll and
            // window-state calls run.
            LoadTextAndPictures();

            (SweetLibrary.loadingProgress.Controls["loadingProgressBar"] as System.Windows.Forms.ProgressBar).PerformStep();
            (SweetLibrary.loadingProgress.Controls["loadingProgressBar"] as System.Windows.Forms.ProgressBar).Refresh();

            words.MakeScrollReady(this);
            words.SaveWindowNormalStateInfo(resizeForm);

            (SweetLibrary.loadingProgress.Controls["loadingProgressBar"] as System.Windows.Forms.ProgressBar).PerformStep();
            (SweetLibrary.loadingProgress.Controls["loadingProgressBar"] as System.Windows.Forms.ProgressBar).Refresh();
        }
        
        /// <summary>
        /// Maps a group index 0–4 to its control. Any other index returns null, so a group count
        /// above 5 ends in a NullReferenceException that LoadTextAndPictures reports through its
        /// catch.
        /// </summary>
        PictureBox GroupImage(int index)
        {
            switch (index)
            {
                case 0: return groupImage0;
                case 1: return groupImage1;
                case 2: return groupImage2;
                case 3: return groupImage3;
                case 4: return groupImage4;
            }

            return null;
        }

        PictureBox GroupImageBack(int index)
        {
            switch (index)
            {
                case 0: return groupBackImg0;
                case 1: return groupBackImg1;
                case 2: return groupBackImg2;
                case 3: return groupBackImg3;
                case 4: return groupBackImg4;
            }

            return null;
        }

        Label GroupName(int index)
        {
            switch (index)
            {
                case 0: return groupName0;
                case 1: return groupName1;
                case 2: return groupName2;
                case 3: return groupName3;
                case 4: return groupName4;
            }

            return null;
        }

        /// <summary>
        /// Reads the section in a fixed order: description, group count, long-list line, title, one
        /// picture line per group, one name line per group, then word lines until the end marker or
        /// the end of the stream. location tracks the current step so an exception message names
        /// it.
        /// </summary>
        private void LoadTextAndPictures()
        {
            string str;
            string location = "_wordpower_beg}}";
            try
            {
                if (SweetLibrary.SeekSection(languageFile, seekSubPartStr + "_wordpower_beg}}"))
                {
                    //Description
                    location = "_wordpower_beg}} description";
                    str = SweetLibrary.GetStringFromFile(languageFile);
                    description.Text = str.Trim();

                    //number of group
                    location = "_wordpower_beg}} number of groups";
                    str = SweetLibrary.GetStringFromFile(languageFile);
                    // Convert.ToByte throws on non-numeric text or values above 255, and the catch
                    // reports it. A count of 0 shows a message and stops loading.
                    byte totalGroup = Convert.ToByte(str.Trim());

                    if (totalGroup == 0)
                    {
                        MessageBox.Show(this.Name + " " + seekSubPartStr + "_wordpower_beg}} Number of Group not found!");
                        return;
                    }

                    //long list definitions
                    location = "_wordpower_beg}} long list definition";
                    str = SweetLibrary.GetStringFromFile(languageFile);
                    bool longList = false;
                    // The long-list line is always consumed, but it is honored only when there are
                    // 3 or fewer groups.
                    if (totalGroup <= 3)
                        if (str.Trim().ToUpper() == "LONGLIST")
                            longList = true;

                    //Title
                    location = "_wordpower_beg}} title";
                    str = SweetLibrary.GetStringFromFile(languageFile);
                    // A title without spaces cannot wrap, so its font shrinks one point at a time
                    // until it fits the 543-pixel width. If it never fits, the size reaches zero,
                    // the Font constructor throws, and the error is reported at the title step.
                    if (str.IndexOf(" ") == -1)
                    {
                        while (TextRenderer.MeasureText(str, title.Font).Width > title.Width)
                        {
                            title.Font = new Font(title.Font.Name, title.Font.Size - 1, title.Font.Style, title.Font.Unit);
                        }
                    }
                    title.Text = str;

                    //Picture file
                    location = "_wordpower_beg}} picture names";
                    for (int lCount = 0; lCount < totalGroup; lCount++)
                    {
                        str = SweetLibrary.GetStringFromFile(languageFile);
                        // NONE gives a blank card. With a long list the card is 322 high, with a
                        // 285-high picture area starting 36 below its top. Otherwise the card is
                        // 162 high, with a 125-high area starting 28 below. The picture is inset 2
                        // pixels and is 175 wide.
                        if (str.Trim().ToUpper() == "NONE")
                        {
                            if (longList)
                            {
                                GroupImageBack(lCount).BackgroundImage = SharedResources.LoadImageFromResourceFile("wplong.jpg"); 
                                GroupImageBack(lCount).Height = 322;
                                GroupImage(lCount).Height = 285;
                                GroupImage(lCount).Top = GroupImageBack(lCount).Top + 36;
                            }
                            else
                            {
                                GroupImageBack(lCount).BackgroundImage = SharedResources.LoadImageFromResourceFile("wp.jpg"); 
                                GroupImageBack(lCount).Height = 162;
                                GroupImage(lCount).Height = 125;
                                GroupImage(lCount).Top = GroupImageBack(lCount).Top + 28;
                            }
                            GroupImage(lCount).Left = GroupImageBack(lCount).Left + 2;
                            GroupImage(lCount).Width = 175;
                        }
                        else
                        {
                            // Any other value is a file name under avDataPath. The card keeps its
                            // designer size, and the picture lines up with the card's left edge.
                            GroupImage(lCount).BackgroundImage = Image.FromFile(SweetLibrary.avDataPath + str);
                            GroupImage(lCount).Left = GroupImageBack(lCount).Left;
                        }
                    }

                    //group names
                    location = "_wordpower_beg}} name of groups ";
                    for (int lCount = 0; lCount < totalGroup; lCount++)
                    {
                        str = SweetLibrary.GetStringFromFile(languageFile).Trim();
                        // Each group is made visible, and its card bounds are registered as a drop
                        // zone. A long-list card therefore registers its taller 322-pixel height.
                        GroupImageBack(lCount).Visible = true;
                        GroupName(lCount).Text = str;
                        GroupName(lCount).Visible = true;
                        GroupImage(lCount).Visible = true;

                        words.AddGroup(GroupImageBack(lCount).Left, GroupImageBack(lCount).Top, GroupImageBack(lCount).Width, GroupImageBack(lCount).Height, 0);
                    }

                    location = "_wordpower_beg}} words ";
                    // Each word line starts with a one-digit group number followed by the word
                    // text, so "2apple" is added to group 2 as "apple". The end marker is compared
                    // without case but untrimmed, and an empty line would make Substring throw.
                    while (languageFile.Position != languageFile.Length)
                    {
                        str = SweetLibrary.GetStringFromFile(languageFile);
                        if (str.ToUpper() == (seekSubPartStr + "_wordpower_end}}").ToUpper())
                            break;

                        words.AddWord(this, str.Substring(1), Convert.ToInt16(str.Substring(0, 1)));
                        // Adds one status entry per word, each starting as NotPlayed.
                        answerStatus.Add(new AnswerStatusInfo(AnswerStatus.NotPlayed));
                    }
                }
                else
                    MessageBox.Show(this.Name + " " + seekSubPartStr + "_wordpower_beg}} not found!");
            }
            catch (Exception e)
            {
                MessageBox.Show("Exception " + e.Message + " at " + location);
            }
        }
        
        /// <summary>
        /// Reparenting the dropped word into its group's picture lets its transparent background
        /// show that picture. BringToFront keeps it above earlier words.
        /// </summary>
        private void MakeWordTransparentInImage(int groupNo, int wordIndex)
        {
            switch (groupNo)
            {
                case 0:
                    groupImage0.Controls.Add(words[wordIndex]);
                    break;
                case 1:
                    groupImage1.Controls.Add(words[wordIndex]);
                    break;
                case 2:
                    groupImage2.Controls.Add(words[wordIndex]);
                    break;
                case 3:
                    groupImage3.Controls.Add(words[wordIndex]);
                    break;
                case 4:
                    groupImage4.Controls.Add(words[wordIndex]);
                    break;
            }
            words[wordIndex].BringToFront();
        }

        /// <summary>
        /// A wrong drop records Incorrect and returns before any sound. A correct drop plays
        /// correct.wav from SweetResources under the application base directory, but only when
        /// sayCorrect is set.
        /// </summary>
        void words_WordDropped(bool droppedInCorrectPlace, bool sayCorrect, int groupNo, int wordIndex)
        {
            if (droppedInCorrectPlace)
            {
                MakeWordTransparentInImage(groupNo, wordIndex);
                SetAnswerStatus(wordIndex, AnswerStatus.Correct);
            }
            else
            {
                SetAnswerStatus(wordIndex, AnswerStatus.Incorrect);
                return;
            }

            if (sayCorrect)
            {
                mediaPlayer.URL = AppDomain.CurrentDomain.BaseDirectory + "\\SweetResources\\correct.wav";
                mediaPlayer.Ctlcontrols.play();
            }
        }
                
        /// <summary>
        /// Does its work only on the first activation, and not at all once the application is
        /// exiting.
        /// </summary>
        private void WordPower_Activated(object sender, EventArgs e)
        {
            if (SweetLibrary.exitApplication)
                return;

            if (!firstActivate)
                return;

            firstActivate = false;

            words.MoveAWordToFirstGroup();
            BringToFrontNotes();
        }
        
        /// <summary>
        /// Tells the helper about the coming resize, passing the window state, so the words can be
        /// re-placed afterward.
        /// </summary>
        protected override void BeforeScaleScreen()
        {
            base.BeforeScaleScreen();

            words.MakeReadyBeforeResize(this, resizeForm, this.WindowState);
        }

        protected override void AfterScaleScreen()
        {
            base.AfterScaleScreen();

            words.MakeReadyAfterResize(this);
        }

        /// <summary>
        /// Drops the first status entry before reporting the list for the current part and subpart.
        /// </summary>
        protected override void GatherAnswersStatus()
        {
            base.GatherAnswersStatus();

            answerStatus.Remove(answerStatus[0]);

            LessonAssesment.lessonAsses.GatherAnswersStatus(SweetLibrary.partNo, SweetLibrary.subPartNo, answerStatus);
        }

        /// <summary>
        /// After a note moves, its new spot is also saved as the normal position used when scaling.
        /// </summary>
        protected override void SetNotePositionAfterMove(int index)
        {
            base.SetNotePositionAfterMove(index);

            SetNoteNormalPositionForScaling(index);
        }
        
        /// <summary>
        /// Saves every card's top and moves the top row to y 0 and the bottom row to the form's
        /// height, keeping each card's offset from its picture. It then steps the rows toward each
        /// other by 15 pixels every 10 ms, and finally restores the saved tops.
        /// </summary>
        void VisualEffect()
        {
            int[] groupImageTop = new int[5];
            int[] groupBackTop = new int[5];

            groupImageTop[0] = groupImage0.Top;
            groupBackTop[0] = groupBackImg0.Top;

            groupImageTop[1] = groupImage1.Top;
            groupBackTop[1] = groupBackImg1.Top;

            groupImageTop[2] = groupImage2.Top;
            groupBackTop[2] = groupBackImg2.Top;

            groupImageTop[3] = groupImage3.Top;
            groupBackTop[3] = groupBackImg3.Top;

            groupImageTop[4] = groupImage4.Top;
            groupBackTop[4] = groupBackImg4.Top;

            groupImage0.Top = 0;
            groupBackImg0.Top = groupBackTop[0] - groupImageTop[0];

            groupImage1.Top = 0;
            groupBackImg1.Top = groupBackTop[1] - groupImageTop[1];

            groupImage2.Top = 0;
            groupBackImg2.Top = groupBackTop[2] - groupImageTop[2];

            // The bottom row starts at the form's height, so it rises from the bottom edge.
            groupImage3.Top = Height;
            groupBackImg3.Top = Height + (groupBackTop[3] - groupImageTop[3]);

            groupImage4.Top = Height;
            groupBackImg4.Top = Height + (groupBackTop[4] - groupImageTop[4]);  

            // Only groupImage1's saved top decides when the loop stops, tracked by groupImage0, which
            // always moves. With a top of 247, it moves 0, 15 … 240, which is 16 steps, and the
            // bottom row rises the same 240 pixels.
            while (groupImage0.Top + 15 < groupImageTop[1])
            {
                groupImage0.Top = groupImage0.Top + 15;
                groupBackImg0.Top = groupBackImg0.Top + 15;
                if (groupImage1.Visible)
                {
                    groupImage1.Top = groupImage1.Top + 15;
                    groupBackImg1.Top = groupBackImg1.Top + 15;
                }
                if (groupImage2.Visible)
                {
                    groupImage2.Top = groupImage2.Top + 15;
                    groupBackImg2.Top = groupBackImg2.Top + 15;
                }
                if (groupImage3.Visible)
                {
                    groupImage3.Top = groupImage3.Top - 15;
                    groupBackImg3.Top = groupBackImg3.Top - 15;
                }
                if (groupImage4.Visible)
                {
                    groupImage4.Top = groupImage4.Top - 15;
                    groupBackImg4.Top = groupBackImg4.Top - 15;
                }
                // Yields to the message loop so the form repaints between steps.
                SweetLibrary.DelayWithDoEvents(10);
            }

            // Restoring the saved tops snaps every card to its exact place, since 15-pixel steps
            // stop short of it, for example at 240 instead of 247.
            groupImage0.Top = groupImageTop[0];
            groupBackImg0.Top = groupBackTop[0];

            groupImage1.Top = groupImageTop[1];
            groupBackImg1.Top = groupBackTop[1];

            groupImage2.Top = groupImageTop[2];
            groupBackImg2.Top = groupBackTop[2];

            groupImage3.Top = groupImageTop[3];
            groupBackImg3.Top = groupBackTop[3];

            groupImage4.Top = groupImageTop[4];
            groupBackImg4.Top = groupBackTop[4];  
        }
        /// <summary>
        /// The animation and notes come first, and isReadyForUserAction is set only after both
        /// finish.
        /// </summary>
        private void WordPower_Shown(object sender, EventArgs e)
        {
            VisualEffect();
            ShowNotes();
            isReadyForUserAction = true;
        }
    }
}
