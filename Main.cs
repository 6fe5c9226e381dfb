/*
 * Main menu window of the lesson program. The constructor builds the designer controls, sets
 * defaults in the shared SweetLibrary state, places the picture-box buttons at fixed 1018x706
 * design coordinates, records that layout for scaling, maximizes the form and loads the button
 * images. The first Activated event scales the layout and arranges the picture boxes; every later
 * activation only refreshes the position and the level caption. Picture-box clicks go through
 * *Operation methods, which check Application.OpenForms before opening the contents, level, login,
 * configuration, help or about forms. Level and user changes snapshot SweetLibrary globals first
 * and restore them when the dialog is cancelled (BookNo 255, UserCode -1).
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Runtime.InteropServices;
using System.Data.OleDb;

namespace Fennoro
{
    public partial class Main : Form
    {
        /// <summary>
        /// Stream over the level's .rsc file. OpenFile sets it and CloseFile closes it, so it is
        /// valid only inside ReadUnitTitles and ReadUnitDescriptions.
        /// </summary>
        private System.IO.FileStream languageCDFile;

        /// <summary>
        /// SaveNormal in the constructor records the unscaled layout before the form is maximized.
        /// ScaleScreen in the first Activated scales from that record, so SaveNormal must run
        /// first.
        /// </summary>
        public ResizeForm resizeForm = new ResizeForm();
        /// <summary>
        /// Activated fires again each time the form regains focus, for example after a modal dialog
        /// closes. This flag makes the scaling and arranging block run only on the first
        /// activation.
        /// </summary>
        private bool firstActivate = true;
        /// <summary>
        /// 255 means no level has been recorded yet. Level and user changes store the current
        /// BookNo here, and GetUser saves the previous user's last visited part under this level.
        /// </summary>
        private byte bookNoSaved = 255;

        /// <summary>
        /// List handed to SweetLibrary.DeleteTmpFiles when the form closes.
        /// </summary>
        List<string> tmpFileNames = new List<string>();
              
        public Main()
        {
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            // UserPaint, AllPaintingInWmPaint and DoubleBuffer together make WinForms paint the
            // form into an off-screen buffer in one pass, which keeps the stretched background
            // image from flickering.
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            this.SetStyle(ControlStyles.UserPaint | 
                ControlStyles.AllPaintingInWmPaint | 
                ControlStyles.DoubleBuffer, true);

            // Must come before every line below that touches controls, such as the tooltips and
            // picture boxes.
            InitializeComponent();
            this.Text = "Sweet English Top Edition 5.12";

            SweetLibrary.InitCodesForDecoding();

            // 255 marks an unset part or subpart. Defaulting to part 1, subpart 0 gives
            // LastLessonBtnOperation a real position to pass to UnitList.LoadUnitPart.
            if (SweetLibrary.partNo == 255)
            {
                SweetLibrary.partNo = 1;
            }

            if (SweetLibrary.subPartNo == 255)
            {
                SweetLibrary.subPartNo = 0;
            }

            // Runs before resizeForm.SaveNormal, so the recorded normal layout holds these fixed
            // sizes rather than the designer's.
            SetFlashButtonSizePosition();

            // INITIALIZE for scaling
            resizeForm.SaveNormal(this);
            // This goes through the new WindowState property, so both windowState and the base
            // form get Maximized; the value is also published in SweetLibrary.FormsWindowState.
            this.WindowState = FormWindowState.Maximized;
            SweetLibrary.FormsWindowState = this.WindowState;

            // Each MyButton exposes its tooltip as Tooltp. The tooltip is added to the form's
            // Controls so it can appear over the form.
            minimizeBtn.Tooltp.Text = "Minimize";
            this.Controls.Add(minimizeBtn.Tooltp);

            LastLessonBtn.Tooltp.Text = "رفتن به آخرین درس مشاهده شده";
            this.Controls.Add(LastLessonBtn.Tooltp);

            closeBtn.Tooltp.Text = "خروج";
            this.Controls.Add(closeBtn.Tooltp);

            // Centres the form on the primary screen. For example, a form 1018 pixels wide on a
            // 1920-pixel screen gets left = (1920 - 1018) / 2 = 451. The first Activated later
            // resets both shared values to 0.
            Rectangle ScreenBounds = Screen.PrimaryScreen.Bounds;

            SweetLibrary.MainFormLeft = (ScreenBounds.Width - this.Width) / 2;            
            SweetLibrary.MainFormTop = (Screen.PrimaryScreen.Bounds.Height - this.Height) / 2;

            this.Left = SweetLibrary.MainFormLeft;
            this.Top = SweetLibrary.MainFormTop;

            switch (this.WindowState)
            {
                case FormWindowState.Normal:
                    break;
                case FormWindowState.Minimized:
                    break;
                case FormWindowState.Maximized:
                    break;

            }

            // LoadImageFromResourceFile can return null. In that case the picture box keeps no
            // image but stays clickable. The same null check guards each image below.
            Image img = SharedResources.LoadImageFromResourceFile("exit BTN.gif");

            if (img != null)
            {                
                this.pictureBoxCloseBtn.Image = img;
            }

            img = SharedResources.LoadImageFromResourceFile("mini BTN.gif");

            if (img != null)
            {                
                this.pictureBoxMinimizeBtn.Image = img;
            }

            img = SharedResources.LoadImageFromResourceFile("ABOUTUS BTN.gif");

            if (img != null)
            {                
                this.pictureBoxAboutUsBtn.Image = img;
            }

            img = SharedResources.LoadImageFromResourceFile("LOGIN BTN.gif");

            if (img != null)
            {                
                this.pictureBoxChangeUserBtn.Image = img;
            }

            img = SharedResources.LoadImageFromResourceFile("LESSON BTN.gif");

            if (img != null)
            {                
                this.pictureBoxClassBookBtn.Image = img;
            }

            img = SharedResources.LoadImageFromResourceFile("OPTION BTN.gif");

            if (img != null)
            {                
                this.pictureBoxConfigurationBtn.Image = img;
            }

            img = SharedResources.LoadImageFromResourceFile("HELP_MAIN.gif");

            if (img != null)
            {                
                this.pictureBoxHelpBtn.Image = img;
            }

            img = SharedResources.LoadImageFromResourceFile("LASTVISIT.gif");

            if (img != null)
            {                
                this.pictureBoxLastLessonBtn.Image = img;
            }

            img = SharedResources.LoadImageFromResourceFile("LEVEL BTN.gif");

            if (img != null)
            {                
                this.pictureBoxLevelBtn.Image = img;
            }

            img = SharedResources.LoadImageFromResourceFile("WORK BTN.gif");

            if (img != null)
            {                
                this.pictureBoxWorkBookBtn.Image = img;
            }
        }

        /// <summary>
        /// Moves focus onto the text box that the designer placed at x = -3000, off the visible
        /// area. Each call adds another Leave subscription.
        /// </summary>
        private void DontShowFocusBorder()
        {
            textBoxForFocusNoNeedMore.Visible = true;
            textBoxForFocusNoNeedMore.Focus();
            textBoxForFocusNoNeedMore.Leave += new System.EventHandler(textBoxForFocus_Leave);
        }

        /// <summary>
        /// MyButton version of the class-book button. It sets selectedBook before the Contents form
        /// is created. Show is modeless and this handler does not check OpenForms, so repeated
        /// clicks can open more than one Contents; the picture-box handler does check.
        /// </summary>
        private void ClassBookBtn_Click(object sender, EventArgs e)
        {
            ClassBookBtn.ShowClicked();
            SweetLibrary.selectedBook = SweetLibrary.BookTypes.ClassBook;

            Contents contents = new Contents();
            contents.Show();
        }

        /// <summary>
        /// Same as ClassBookBtn_Click, but sets the work book as the selected book.
        /// </summary>
        private void WorktBookBtn_Click(object sender, EventArgs e)
        {
            WorkBookBtn.ShowClicked();
            SweetLibrary.selectedBook = SweetLibrary.BookTypes.WorkBook;

            Contents contents = new Contents();
            contents.Show();
        }

        /// <summary>
        /// Opens the current level's resource file read-only. For example, BookNo 3 gives
        /// avDataPath + "lssn300.rsc". FileMode.Open throws if the file is absent.
        /// ReadUnicodePrefixIfExists runs on the fresh stream before any section search.
        /// </summary>
        private void OpenFile()
        {
            languageCDFile = new System.IO.FileStream(SweetLibrary.avDataPath + "lssn" +
                            SweetLibrary.BookNo.ToString() + "00.rsc", System.IO.FileMode.Open, System.IO.FileAccess.Read);           

            SweetLibrary.ReadUnicodePrefixIfExists(languageCDFile);
        }

        /// <summary>
        /// Must pair with OpenFile. It calls Close on whatever stream OpenFile last assigned.
        /// </summary>
        private void CloseFile()
        {
            languageCDFile.Close();
        }

        /// <summary>
        /// Reads the lines between {{units_beg}} and {{units_end}} and appends each one as a unit
        /// title. It does not clear unitTitles, so callers clear the list first, as levelBtn_Click
        /// does. If the begin marker is missing, an error message is shown and the list is left
        /// unchanged.
        /// </summary>
        private void ReadUnitTitles()
        {
            OpenFile();               

            if (SweetLibrary.SeekSection(languageCDFile, ("{{units_beg}}")))
            {
                byte i = 0;
                string Str = SweetLibrary.GetStringFromFile(languageCDFile);

                while (languageCDFile.Position != languageCDFile.Length)
                {
                    if (Str == "{{units_end}}")
                    {
                        break;
                    }

                    SweetLibrary.unitTitles.Add(Str);
                    i++;
                    Str = SweetLibrary.GetStringFromFile(languageCDFile);
                }                
            }
            else
            {
                FarsiMsg f = new FarsiMsg();
                f.ShowMsg("بروز مشکل", this.Name + "{{units_beg}} not found", MessageBoxButtons.OK, FarsiMsg.MsgType.Error);
            }

            CloseFile();
        }

        /// <summary>
        /// Builds one description string per unit, from beggingUnit to SweetLibrary.endUnit, and
        /// appends each to unitDescriptions. Each body line is trimmed and stored as "\n" + line +
        /// two spaces. For example, the lines "A " and "B" become "\nA  \nB  ".
        /// </summary>
        private void ReadUnitDescriptions()
        {          
            string str;
            string totalDesc = "";

            OpenFile();

            // Fundamental UNIT 0 has no description and in Level Intro level is no unit 0. In other level unit 0 is review
            byte beggingUnit = 0;

            // Persian starts at unit 1 and English at unit 0. Any other language keeps the
            // starting unit at 0.
            switch (SweetLibrary.learningLanguage)
            {
                case LearningLanguage.Persian:
                    beggingUnit = 1;
                    break;
                case LearningLanguage.English:
                    beggingUnit = 0;
                    break;
            }

            byte endingUnit = 24;
            endingUnit = SweetLibrary.endUnit;

            // byte loop from the starting unit to endingUnit. For example, English with endUnit 24
            // reads units 0 through 24, which is 25 entries.
            for (byte i = beggingUnit; i <= endingUnit; i++)
            {
                str = "";
                totalDesc = "";                

                if (SweetLibrary.SeekSection(languageCDFile, "{{unit" + SweetLibrary.RetUnitStringForRSCFile(SweetLibrary.BookTypes.ClassBook, i) + "_description_beg}}"))
                {
                    str = SweetLibrary.GetStringFromFile(languageCDFile);

                    while (str != "{{unit" + SweetLibrary.RetUnitStringForRSCFile(SweetLibrary.BookTypes.ClassBook, i) + "_description_end}}")
                    {
                        totalDesc += "\n" + str.Trim() + "  ";
                        str = SweetLibrary.GetStringFromFile(languageCDFile);
                    }
                }
                else
                {
                    // A missing unit section still falls through to the Add below with an empty
                    // string. This keeps the list's positions tied to unit numbers, offset by
                    // beggingUnit.
                    FarsiMsg f = new FarsiMsg();
                    f.ShowMsg("بروز مشکل", "{{unit" + SweetLibrary.RetUnitStringForRSCFile(SweetLibrary.BookTypes.ClassBook, i) + "_description_beg}}" + " not found", MessageBoxButtons.OK, FarsiMsg.MsgType.Error);
                }

                SweetLibrary.unitDescriptions.Add(totalDesc);
            }

            CloseFile();
        }

        /// <summary>
        /// While repeatedPlay is set, each stop restarts playback from this handler, so the clip
        /// loops until the flag is cleared.
        /// </summary>
        private void effectPlayer_PlayStateChange(object sender, AxWMPLib._WMPOCXEvents_PlayStateChangeEvent e)
        {
            if (SweetLibrary.repeatedPlay && e.newState == 1) // 1 mean stop
            {
                effectPlayer.Ctlcontrols.play();                
            }
        }

        private void Main_SizeChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Opens the help form modally with the help image name. The picture-box route additionally
        /// refuses when a Help form is already open.
        /// </summary>
        private void HelpBtn_Click(object sender, EventArgs e)
        {
            HelpBtn.ShowClicked();
            Help h = new Help("OMOMIHLP.JPG");
            h.ShowDialog();
        }

        private void textBoxForFocus_Leave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The network build uses ConfigurationNetwork and the standalone build uses Configuration.
        /// Both are modal, so Main is blocked until the dialog closes.
        /// </summary>
        private void configurationBtn_Click(object sender, EventArgs e)
        {
            configurationBtn.ShowClicked();

            if (SweetLibrary.NetworkVersion)
            {
                ConfigurationNetwork conf = new ConfigurationNetwork();
                conf.ShowDialog();
            }
            else
            {
                Configuration conf = new Configuration();
                conf.ShowDialog();
            }
        }

        /// <summary>
        /// First activation: CalculateResizeFactors runs before ScaleScreen, and
        /// ArrangeFlashButtons and CenterButtons run after it so they work on scaled sizes. The
        /// shared left/top become 0 because the form is maximized. Every activation then reapplies
        /// the shared position, sets TransferControlFromMain and relabels the level from BookNo.
        /// </summary>
        private void Main_Activated(object sender, EventArgs e)
        {
            float f = (float)0.01;
            f *= 24;
            if (firstActivate)
            {
                firstActivate = false;

                SweetLibrary.firstPass = false;
                ResizeForm.CalculateResizeFactors(this);
                SweetLibrary.SetBegEndLesson();

                userName.Text = SweetLibrary.UserName;

                // SCALING
                resizeForm.ScaleScreen(this);
                ArrangeFlashButtons();
                CenterButtons();
                
                this.WindowState = FormWindowState.Maximized;
                SweetLibrary.FormsWindowState = this.WindowState;
                SweetLibrary.MainFormLeft = 0;
                SweetLibrary.MainFormTop = 0;

                // In the network build, users without admin rights lose the configuration button.
                // The activity timer only starts here, so the standalone build never records login
                // times.
                if (SweetLibrary.NetworkVersion)
                {
                    if (!SweetLibraryNetwork.HasCurrentUserAdminRights)
                    {
                        configurationBtn.Visible = false;
                    }

                    userActivationTimer.Enabled = true;
                }
            }

            this.Left = SweetLibrary.MainFormLeft;
            this.Top = SweetLibrary.MainFormTop;

            SweetLibrary.TransferControlFromMain = true;

            // Level captions are shifted by one from the enum names. For example, Level.Two shows
            // "Level 3". The default branch shares the Fundamental caption, so any unknown BookNo,
            // including 255, shows "Fundamental".
            switch (SweetLibrary.BookNo)
            {
                case (byte)SweetLibrary.Level.Fundamental:
                default:
                    levelName.Text = "Fundamental";
                    break;

                case (byte)SweetLibrary.Level.Zero:
                    levelName.Text = "Level 1";
                    break;

                case (byte)SweetLibrary.Level.One:
                    levelName.Text = "Level 2";
                    break;

                case (byte)SweetLibrary.Level.Two:
                    levelName.Text = "Level 3";
                    break;

                case (byte)SweetLibrary.Level.Three:
                    levelName.Text = "Summit 1";
                    break;

                case (byte)SweetLibrary.Level.Four:
                    levelName.Text = "Summit 2";
                    break;
            }
        }

        /// <summary>
        /// Centres the three buttons by primary screen width. For example, a 157-wide button on a
        /// 1920-pixel screen gets left = (1920 - 157) / 2 = 881. Main_Shown later recentres them by
        /// form width.
        /// </summary>
        private void CenterButtons()
        {
            LastLessonBtn.Left = (Screen.PrimaryScreen.Bounds.Width - LastLessonBtn.Width) / 2;
            WorkBookBtn.Left = (Screen.PrimaryScreen.Bounds.Width - WorkBookBtn.Width) / 2;
            ClassBookBtn.Left = (Screen.PrimaryScreen.Bounds.Width - ClassBookBtn.Width) / 2;
        }

        /// <summary>
        /// Closes only after the user confirms in SweetLibrary.SureExit.
        /// </summary>
        private void closeBtn_Click(object sender, EventArgs e)
        {
            if (SweetLibrary.SureExit())
            {
                this.Close();
            }
        }

        private void minimizeBtn_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }

        private void maximizeBtn_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Maximized;
        }

        private void normalBtn_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Normal;
        }

        /// <summary>
        /// The state the form was given, unless the window manager reports it minimized or
        /// maximized, as the lesson screens keep it (LessonDescription.WindowState).
        /// </summary>
        public new FormWindowState WindowState
        {
            // When the base form reports Normal, the getter returns the last value assigned
            // through this property; Minimized and Maximized pass straight through from the base
            // form.
            get { return base.WindowState == FormWindowState.Normal ? windowState : base.WindowState; }
            set { windowState = value; base.WindowState = value; }
        }
        /// <summary>
        /// Backing value for WindowState. It stays Normal, the enum default, until first assigned.
        /// </summary>
        private FormWindowState windowState;

        /// <summary>
        /// Same sequence as LastLessonBtnOperation, without the check for an open LearningPart
        /// form. Any failed step returns and leaves Main visible. TransferControlFromMain is false
        /// only while LoadUnitPart runs, and Main hides itself only after loading.
        /// </summary>
        private void LastLessonBtn_Click(object sender, EventArgs e)
        {
            if (!SweetLibrary.IsReadyForLoadPartBasedOnDvd(SweetLibrary.unitNo))
            {
                return;
            }

            if (!SweetLibrary.ReadContents())
            {
                return;
            }

            if (LessonAssesment.lessonAsses == null)
            {
                LessonAssesment.lessonAsses = new LessonAssesment();
                LessonAssesment.lessonAsses.CountTotalExercise();
            }

            SweetLibrary.lastSelectedLessonNo = SweetLibrary.lessonNo;
            SweetLibrary.lastSelectedPartNo = SweetLibrary.partNo;

            SweetLibrary.TransferControlFromMain = false;

            UnitList.LoadUnitPart(SweetLibrary.unitNo, SweetLibrary.partNo, SweetLibrary.subPartNo, true);

            SweetLibrary.TransferControlFromMain = true;

            this.Hide();
        }

        /// <summary>
        /// KeyPreview is set in the designer, so the form sees Alt+F4 before its child controls do.
        /// The key is marked handled whether or not the user confirms the exit.
        /// </summary>
        private void Main_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Alt && e.KeyCode == Keys.F4)
            {
                if (SweetLibrary.SureExit())
                {
                    this.Close();
                }
                e.Handled = true;
            }
        }

        /// <summary>
        /// After a successful level change, it recomputes lesson bounds and refreshes the user
        /// name. It then clears both unit lists before rereading them for the new BookNo, because
        /// both readers append.
        /// </summary>
        private void levelBtn_Click(object sender, EventArgs e)
        {
            if (!GetLevel())
            {
                return;
            }

            SweetLibrary.SetBegEndLesson();
            userName.Text = SweetLibrary.UserName;

            SweetLibrary.unitTitles.Clear();
            SweetLibrary.unitDescriptions.Clear();

            ReadUnitTitles();
            ReadUnitDescriptions();
        }

        /// <summary>
        /// BookNo is recorded first because GetUser saves the outgoing user's last position under
        /// bookNoSaved.
        /// </summary>
        private void changeUserBtn_Click(object sender, EventArgs e)
        {
            bookNoSaved = SweetLibrary.BookNo;

            if (!GetUser())
            {
                return;
            }

            userName.Text = SweetLibrary.UserName;
        }

        public void SetAudioLevelForTalking()
        {
        }

        /// <summary>
        /// Lets the user pick a level and resolves that level's data path. BookNo and avDataPath
        /// are saved so a cancel or a failed login can undo both. Returns true only when a level is
        /// chosen and a user is valid for it.
        /// </summary>
        private bool GetLevel()
        {
            string avDataPathSaved = "";
            bookNoSaved = SweetLibrary.BookNo;
            Form fLevel;
            fLevel = new LevelSelect();

            // go to parent directory
            avDataPathSaved = SweetLibrary.avDataPath;
            // Drops the last two characters to reach the parent folder. For example, "D:\av\2\"
            // becomes "D:\av\".
            SweetLibrary.avDataPath = SweetLibrary.avDataPath.Substring(0, SweetLibrary.avDataPath.Length - 2);

            fLevel.ShowInTaskbar = false;

            bool isLevelNotSpecified = true;

            // SweetLibrary.LoopUntilTrue can not use because of early exit from loop
            while (isLevelNotSpecified)
            {
                // Modal. LevelSelect sets BookNo; 255 means the user cancelled, and the code below
                // restores the saved state.
                fLevel.ShowDialog();

                if (SweetLibrary.BookNo == 255) // Abort for changing level
                {
                    SweetLibrary.BookNo = bookNoSaved;
                    SweetLibrary.avDataPath = avDataPathSaved;
                    return false;
                }

                // Non-short-circuit | runs both checks. If the level is not fully installed,
                // SearchForAVData must succeed; otherwise the dialog is shown again.
                // FullInstallation is indexed by BookNo - 1, so BookNo 1 uses entry 0.
                if (SweetLibrary.IsLevelSpecial(SweetLibrary.BookNo) | SweetLibrary.IsLevelSpecialCooldisk(SweetLibrary.BookNo))
                {
                    if (!SweetLibrary.FullInstallation[SweetLibrary.BookNo - 1])
                    {
                        if (SweetLibrary.SearchForAVData(SweetLibrary.BookNo, 0, "", true))
                        {
                            isLevelNotSpecified = false;
                        }
                    }
                    else
                    {
                        // For a full installation, the path is fullInstallationPath followed by
                        // the level number and a separator. For example, level 2 gives
                        // fullInstallationPath + "2" + separator.
                        SweetLibrary.avDataPath = SweetLibrary.fullInstallationPath + SweetLibrary.BookNo.ToString() + Path.DirectorySeparatorChar;
                        isLevelNotSpecified = false;
                    }
                }
                else
                {
                    SweetLibrary.avDataPath = avDataPathSaved.Substring(0, avDataPathSaved.Length - 2);

                    if (SweetLibrary.IsLevel(SweetLibrary.BookNo))
                    {
                        if (!SweetLibrary.FullInstallation[SweetLibrary.BookNo - 1])
                        {
                            if (SweetLibrary.SearchForAVData(SweetLibrary.BookNo, 0, "", true))
                            {
                                isLevelNotSpecified = false;
                            }
                        }
                        else
                        {
                            SweetLibrary.avDataPath = SweetLibrary.fullInstallationPath + SweetLibrary.BookNo.ToString() + Path.DirectorySeparatorChar;
                            isLevelNotSpecified = false;
                        }
                    }
                    else
                    {
                        // A BookNo that is neither special nor a known level closes Main and
                        // reports failure.
                        this.Close();
                        return false;
                    }
                }
            }

            // && short-circuits, so the login dialog appears only when the current user has no
            // record in the new level. isUserInLevel sets UserCode when the user is found.
            if (!isUserInLevel(SweetLibrary.UserName, SweetLibrary.BookNo) && !GetUser())
            {               
                FarsiMsg f1 = new FarsiMsg();
                f1.ShowMsg("کاربر کنونی در سطح انتخاب شده وجود ندارد یا کاربر انتخاب نشده است، تغییر سطح لغو شد!", null, MessageBoxButtons.OK, FarsiMsg.MsgType.Information);
                
                // Revert all to start position
                SweetLibrary.BookNo = bookNoSaved;
                SweetLibrary.avDataPath = avDataPathSaved;

                return false;
            }

            // Loads the user's details for the resolved UserCode and the new level.
            SweetLibrary.GetUserInfo(SweetLibrary.UserCode);
            return true;
        }

        /// <summary>
        /// Shows the login dialog and treats a UserCode still at -1 afterwards as a cancel. Before
        /// returning true, it saves the previous user's last part and speech level using the values
        /// captured here and bookNoSaved, which the caller must set first.
        /// </summary>
        private bool GetUser()
        {           
            int UserCodeSaved = SweetLibrary.UserCode;
            byte unitNoSaved = SweetLibrary.unitNo;
            byte PartNoSaved = SweetLibrary.partNo;
            byte SubPartNoSaved = SweetLibrary.subPartNo;
            short saveSpeechConfidenceLevel = SweetLibrary.SpeechConfidenceLevel;
            SweetLibrary.BookTypes saveSelectedBook = SweetLibrary.selectedBook;

            // -1 acts as a "no login yet" marker. The login form replaces it with the chosen
            // user's code.
            SweetLibrary.UserCode = -1;
            Form fLogin = null;

            if (SweetLibrary.NetworkVersion)
            {
                fLogin = new LoginNetwork();
            }
            else
            {
                fLogin = new Login();
            }

            fLogin.ShowInTaskbar = false;
            fLogin.ShowDialog();

            if (SweetLibrary.UserCode == -1)
            {
                SweetLibrary.UserCode = UserCodeSaved;
                return false;
            }

            // LAST PART OF PREVIOUS USER
            SweetLibrary.SaveUserLastVisitedPartAndSpeechConfidenceLevel(saveSpeechConfidenceLevel, bookNoSaved, unitNoSaved, PartNoSaved, SubPartNoSaved, saveSelectedBook, UserCodeSaved);
            
            // LOGOUT FOR PREVIOUS USER
            if (SweetLibrary.NetworkVersion)
            {
                // Only the network build records a logout, and it does so for the previous user's
                // code.
                SweetLibrary.SaveUserLogout(UserCodeSaved);
            }

            return true;
        }

        /// <summary>
        /// Looks up a user by name and level. It runs a count first and reads the code only when
        /// the count is positive. On success it stores the code in SweetLibrary.UserCode as a side
        /// effect.
        /// </summary>
        private bool isUserInLevel(string userName, byte levelNo)
        {
            int ucount = 0;
            int uCode = -1;

            OleDbConnection conn = new OleDbConnection();
            conn.ConnectionString = SweetLibrary.dbConnectionString;

            // Read user code
            OleDbCommand myCommand2 = new OleDbCommand("Select Count(Code) from SweetUser where Name=? and BookNo=?", conn);
            // OleDb binds ? placeholders by position, not by name, so the parameters must be added
            // in the order Name, BookNo. A null name is sent as an empty string.
            myCommand2.Parameters.AddWithValue("@Name", userName ?? "");
            myCommand2.Parameters.AddWithValue("@BookNo", (int)levelNo);
            // Open is outside the try, so a failure to connect propagates to the caller. Query
            // errors are shown in a message box and leave ucount at 0, which makes the method
            // return false.
            conn.Open();

            try
            {
                ucount = Convert.ToInt32(myCommand2.ExecuteScalar());
            }
            catch (Exception e1)
            {
                System.Windows.Forms.MessageBox.Show(e1.ToString());
            }
            finally
            {
                conn.Close();
            }

            if (ucount > 0)
            {
                myCommand2 = new OleDbCommand("Select Code from SweetUser where Name=? and BookNo=?", conn);
                myCommand2.Parameters.AddWithValue("@Name", userName ?? "");
                myCommand2.Parameters.AddWithValue("@BookNo", (int)levelNo);
                conn.Open();

                try
                {
                    // If several rows match, ExecuteScalar returns the Code from the first row of
                    // the result.
                    uCode = Convert.ToInt32(myCommand2.ExecuteScalar());
                }
                catch (Exception e1)
                {
                    System.Windows.Forms.MessageBox.Show(e1.ToString());
                }
                finally
                {
                    conn.Close();
                }
            }

            if (uCode == -1)
            {
                return false;
            }

            SweetLibrary.UserCode = uCode;
            return true;
        }

        private enum ChangeUserStatus
        {
            NotFound = 0,
            NotChanged = 1,
            UserChanged = 2
        }

        private void Main_StyleChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Runs every 20 seconds (designer Interval 20000). The timer is disabled while the login
        /// time is saved, so no further tick is raised during the save. A login time is recorded
        /// only if the user pressed a key or clicked since the last tick, and then the flag is
        /// cleared.
        /// </summary>
        private void userActivationTimer_Tick(object sender, EventArgs e)
        {
            userActivationTimer.Enabled = false;

            if (SweetLibrary.keyPressedOrMouseClickedByUser)
            {
                SweetLibrary.SaveUserLoginTime(SweetLibraryNetwork.GetServerDate());
                SweetLibrary.keyPressedOrMouseClickedByUser = false;
            }

            userActivationTimer.Enabled = true;
        }

        private void Main_Load(object sender, EventArgs e)
        {
            AppDomain currentDomain = AppDomain.CurrentDomain;
        }

        private void Main_Shown(object sender, EventArgs e)
        {
            // Shown comes once on .NET; Mono raises it again on every Visible = true below.
            this.Shown -= new System.EventHandler(this.Main_Shown);

            // Aligns the user name's right edge with the close button's right edge. At design
            // size: 964 + 46 - 189 = 821.
            userName.Left = pictureBoxCloseBtn.Left + pictureBoxCloseBtn.Width - userName.Width;
            LastLessonBtn.Left = (this.Width - LastLessonBtn.Width) / 2;
            WorkBookBtn.Left = (this.Width - WorkBookBtn.Width) / 2;
            ClassBookBtn.Left = (this.Width - ClassBookBtn.Width) / 2;

            // Hiding the form and then setting Visible again after the 1000 ms animation is what
            // would raise Shown again on Mono without the unsubscription above.
            this.Visible = false;
            SweetLibrary.AnimateWindow(this.Handle, 1000, 0x00020000 | 0x00000010);
            this.Visible = true;

            SweetLibrary.isInroductionMovieSeen = true;

            if (!SweetLibrary.isInroductionMovieSeen)
            {
                ClassBookBtn.Enabled = false;
                WorkBookBtn.Enabled = false;
                levelBtn.Enabled = false;
                changeUserBtn.Enabled = false;
                HelpBtn.Enabled = false;
                configurationBtn.Enabled = false;
                LastLessonBtn.Enabled = false;
                aboutUsBtn.Enabled = false;

                SweetLibrary.DelayWithDoEvents(3000);
                FarsiMsg f = new FarsiMsg();
                f.ShowMsg("لطفا برای استفاده صحیح از نرم افزار فیلم معرفی را که پس از این پیام نمایش داده میشود به طور کامل مشاهده نمایید!", null, MessageBoxButtons.OK, FarsiMsg.MsgType.Information);
                f.BringToFront();

                DescriptionMovie DM = new DescriptionMovie("moarefi kamel.mp4", false, false, false, true);
                DM.ShowDialog();

                SweetLibrary.isInroductionMovieSeen = true;
            }
        }

        private void aboutUsBtn_Click(object sender, EventArgs e)
        {
            AboutUs au = new AboutUs();
            au.ShowDialog();
        }

        /// <summary>
        /// Rearranges the picture boxes relative to the class-book box with 4-pixel gaps. At
        /// unscaled sizes, work book left = 768 + 110 + 4 = 882 and last lesson top = 274 + 110 + 4
        /// = 388. Last lesson width is 882 - 768 + 110 = 224, and its height scales as round(55 *
        /// 224 / 223) = 55.
        /// </summary>
        private void ArrangeFlashButtons()
        {
            pictureBoxWorkBookBtn.Left = pictureBoxClassBookBtn.Left + pictureBoxClassBookBtn.Width + 4;

            pictureBoxLastLessonBtn.Top = pictureBoxWorkBookBtn.Top + pictureBoxWorkBookBtn.Height + 4;
            int originalWLastLessonBtn = pictureBoxLastLessonBtn.Width;
            pictureBoxLastLessonBtn.Width = pictureBoxWorkBookBtn.Left - pictureBoxClassBookBtn.Left + pictureBoxWorkBookBtn.Width;
            // Decimal arithmetic avoids integer truncation. Math.Round on a decimal rounds
            // midpoints to even, so 55.5 becomes 56 and 54.5 becomes 54.
            pictureBoxLastLessonBtn.Height = Convert.ToInt32(Math.Round(Convert.ToDecimal(pictureBoxLastLessonBtn.Height) * Convert.ToDecimal(pictureBoxLastLessonBtn.Width) / Convert.ToDecimal(originalWLastLessonBtn), 0));

            pictureBoxLevelBtn.Left = pictureBoxClassBookBtn.Left;
            pictureBoxChangeUserBtn.Left = pictureBoxLevelBtn.Left + pictureBoxLevelBtn.Width + 4;

            pictureBoxConfigurationBtn.Left = pictureBoxLevelBtn.Left;
            pictureBoxAboutUsBtn.Left = pictureBoxChangeUserBtn.Left;

            pictureBoxHelpBtn.Left = pictureBoxAboutUsBtn.Left + pictureBoxAboutUsBtn.Width + 4;
            pictureBoxHelpBtn.Top = pictureBoxLevelBtn.Top;
            // Holds the help box's height before resizing. The width is scaled by the same ratio
            // below, so the image keeps its aspect. At design size, the height becomes 547 - 489 +
            // 56 = 114 and the width stays 72.
            int originalWHelpBtn = pictureBoxHelpBtn.Height;
            pictureBoxHelpBtn.Height = pictureBoxConfigurationBtn.Top - pictureBoxLevelBtn.Top + pictureBoxConfigurationBtn.Height;
            pictureBoxHelpBtn.Width = Convert.ToInt32(Math.Round(Convert.ToDecimal(pictureBoxHelpBtn.Width) * Convert.ToDecimal(pictureBoxHelpBtn.Height) / Convert.ToDecimal(originalWHelpBtn), 0));
        }

        /// <summary>
        /// Replaces the designer's sizes and positions with fixed values in the 1018x706 design
        /// space. For example, the class-book box changes from 172x79 to 110x110. This must run
        /// before SaveNormal so scaling starts from these values.
        /// </summary>
        private void SetFlashButtonSizePosition()
        {
            this.pictureBoxCloseBtn.Width = 46;
            this.pictureBoxCloseBtn.Height = 20;
            this.pictureBoxCloseBtn.Left = 964;
            this.pictureBoxCloseBtn.Top = 6;

            this.pictureBoxMinimizeBtn.Width = 46;
            this.pictureBoxMinimizeBtn.Height = 20;
            this.pictureBoxMinimizeBtn.Left = 916;
            this.pictureBoxMinimizeBtn.Top = 6;

            this.pictureBoxAboutUsBtn.Width = 72;
            this.pictureBoxAboutUsBtn.Height = 56;
            this.pictureBoxAboutUsBtn.Left = 919;
            this.pictureBoxAboutUsBtn.Top = 547;

            this.pictureBoxChangeUserBtn.Width = 72;
            this.pictureBoxChangeUserBtn.Height = 56;
            this.pictureBoxChangeUserBtn.Left = 919;
            this.pictureBoxChangeUserBtn.Top = 489;

            this.pictureBoxClassBookBtn.Width = 110;
            this.pictureBoxClassBookBtn.Height = 110;
            this.pictureBoxClassBookBtn.Left = 768;
            this.pictureBoxClassBookBtn.Top = 274;

            this.pictureBoxConfigurationBtn.Width = 72;
            this.pictureBoxConfigurationBtn.Height = 56;
            this.pictureBoxConfigurationBtn.Left = 843;
            this.pictureBoxConfigurationBtn.Top = 547;

            this.pictureBoxHelpBtn.Width = 72;
            this.pictureBoxHelpBtn.Height = 114;
            this.pictureBoxHelpBtn.Left = 768;
            this.pictureBoxHelpBtn.Top = 489;

            this.pictureBoxLastLessonBtn.Width = 223;
            this.pictureBoxLastLessonBtn.Height = 55;
            this.pictureBoxLastLessonBtn.Left = 768;
            this.pictureBoxLastLessonBtn.Top = 387;

            this.pictureBoxLevelBtn.Width = 72;
            this.pictureBoxLevelBtn.Height = 56;
            this.pictureBoxLevelBtn.Left = 843;
            this.pictureBoxLevelBtn.Top = 489;

            this.pictureBoxWorkBookBtn.Width = 110;
            this.pictureBoxWorkBookBtn.Height = 110;
            this.pictureBoxWorkBookBtn.Left = 881;
            this.pictureBoxWorkBookBtn.Top = 274;
        }

        private void Main_FormClosed(object sender, FormClosedEventArgs e)
        {
            SweetLibrary.DeleteTmpFiles(tmpFileNames);
        }

        private void pictureBoxWorkBookBtn_Click(object sender, EventArgs e)
        {
            // Moves focus to the 1x1 dummy button at the form's corner, away from the clicked
            // picture box.
            dummybutton.Focus();

            // OpenForms is searched by form Name, so only one Contents form is allowed at a time.
            if (Application.OpenForms["Contents"] != null) // Must check before password entry too
            {
                return;
            }

            SweetLibrary.selectedBook = SweetLibrary.BookTypes.WorkBook;

            Contents contents = new Contents();
            contents.Show();
        }

        private void pictureBoxClassBookBtn_Click(object sender, EventArgs e)
        {
            dummybutton.Focus();

            if (Application.OpenForms["Contents"] != null) // Must check before password entry too
            {
                return;
            }

            SweetLibrary.selectedBook = SweetLibrary.BookTypes.ClassBook;

            Contents contents = new Contents();
            contents.Show();
        }

        /// <summary>
        /// Reopens the last visited unit, part and subpart stored in SweetLibrary. It does nothing
        /// while a LearningPart form is open. The DVD check and ReadContents must both succeed
        /// before the assessment object is created, once, and the part is loaded.
        /// </summary>
        private void LastLessonBtnOperation()
        {
            if (Application.OpenForms["LearningPart"] != null)
            {
                return;
            }

            if (!SweetLibrary.IsReadyForLoadPartBasedOnDvd(SweetLibrary.unitNo))
            {
                return;
            }

            if (!SweetLibrary.ReadContents())
            {
                return;
            }

            if (LessonAssesment.lessonAsses == null)
            {
                LessonAssesment.lessonAsses = new LessonAssesment();
                LessonAssesment.lessonAsses.CountTotalExercise();
            }

            SweetLibrary.lastSelectedLessonNo = SweetLibrary.lessonNo;
            SweetLibrary.lastSelectedPartNo = SweetLibrary.partNo;

            SweetLibrary.TransferControlFromMain = false;

            UnitList.LoadUnitPart(SweetLibrary.unitNo, SweetLibrary.partNo, SweetLibrary.subPartNo, true);

            SweetLibrary.TransferControlFromMain = true;

            this.Hide();
        }

        private void pictureBoxLastLessonBtn_Click(object sender, EventArgs e)
        {
            LastLessonBtnOperation();
        }

        private void pictureBoxSecondaryLastLessonBtn_Click(object sender, EventArgs e)
        {
            // Raises the primary picture box above any overlapping control before running the
            // shared operation. The other secondary handlers do the same.
            pictureBoxLastLessonBtn.BringToFront();
            LastLessonBtnOperation();
        }

        private void ChangeUserBtnOperation()
        {
            // Only the network build refuses while a login form is open. The standalone login is
            // modal, so the form cannot be clicked again while it is showing.
            if (SweetLibrary.NetworkVersion)
            {
                if (Application.OpenForms["LoginNetwork"] != null)
                {
                    return;
                }

                if (Application.OpenForms["Login"] != null)
                {
                    return;
                }
            }

            bookNoSaved = SweetLibrary.BookNo;

            if (!GetUser())
            {
                return;
            }

            userName.Text = SweetLibrary.UserName;
        }

        private void pictureBoxChangeUserBtn_Click(object sender, EventArgs e)
        {
            ChangeUserBtnOperation();
        }

        private void pictureBoxSecondaryChangeUserBtn_Click(object sender, EventArgs e)
        {
            pictureBoxChangeUserBtn.BringToFront();
            ChangeUserBtnOperation();
        }

        /// <summary>
        /// Unlike levelBtn_Click, this does not clear or reread the unit titles and descriptions
        /// after the level changes.
        /// </summary>
        private void LevelBtnOperation()
        {
            if (Application.OpenForms["LevelSelect"] != null) // Must check before password entry too
            {
                return;
            }

            if (!GetLevel())
            {
                return;
            }

            SweetLibrary.SetBegEndLesson();
            userName.Text = SweetLibrary.UserName;
        }

        private void pictureBoxLevelBtn_Click(object sender, EventArgs e)
        {
            LevelBtnOperation();
        }

        private void pictureBoxSecondaryLevelBtn_Click(object sender, EventArgs e)
        {
            pictureBoxLevelBtn.BringToFront();
            LevelBtnOperation();
        }

        private void AboutUsBtnOperation()
        {
            if (Application.OpenForms["AboutUs"] != null) // Must check before password entry too
            {
                return;
            }

            AboutUs au = new AboutUs();
            au.ShowDialog();
        }

        private void pictureBoxAboutUsBtn_Click(object sender, EventArgs e)
        {
            AboutUsBtnOperation();
        }

        private void pictureBoxSecondaryAboutUsBtn_Click(object sender, EventArgs e)
        {
            pictureBoxAboutUsBtn.BringToFront();
            AboutUsBtnOperation();
        }

        /// <summary>
        /// In the network build, it refuses while either configuration form is already open. Each
        /// dialog is shown modally.
        /// </summary>
        private void ConfigurationBtnOperation()
        {
            if (SweetLibrary.NetworkVersion)
            {
                if (Application.OpenForms["ConfigurationNetwork"] != null)
                {
                    return;
                }

                if (Application.OpenForms["Configuration"] != null)
                {
                    return;
                }
            }

            if (SweetLibrary.NetworkVersion)
            {
                ConfigurationNetwork conf = new ConfigurationNetwork();
                conf.ShowDialog();
            }
            else
            {
                Configuration conf = new Configuration();
                conf.ShowDialog();
            }
        }

        private void pictureBoxConfigurationBtn_Click(object sender, EventArgs e)
        {
            ConfigurationBtnOperation();
        }

        private void pictureBoxSecondaryConfigurationBtn_Click(object sender, EventArgs e)
        {
            pictureBoxConfigurationBtn.BringToFront();
            ConfigurationBtnOperation();
        }

        private void HelpBtnOpration()
        {
            if (Application.OpenForms["Help"] != null) // Must check before password entry too
            {
                return;
            }

            Help h = new Help("OMOMIHLP.JPG");
            h.ShowDialog();
        }

        private void pictureBoxHelpBtn_Click(object sender, EventArgs e)
        {
            HelpBtnOpration();
        }

        private void pictureBoxSecondaryHelpBtn_Click(object sender, EventArgs e)
        {
            pictureBoxHelpBtn.BringToFront();
            HelpBtnOpration();
        }

        /// <summary>
        /// After the user confirms, Close runs from the timer's Tick once this Click handler has
        /// returned, rather than inside it.
        /// </summary>
        private void pictureBoxCloseBtn_Click(object sender, EventArgs e)
        {
            if (SweetLibrary.SureExit())
            {
                timerForCloseFormAfterFlashObjectClick.Enabled = true;
            }
        }

        private void pictureBoxSecondaryCloseBtn_Click(object sender, EventArgs e)
        {
            if (SweetLibrary.SureExit())
            {
                timerForCloseFormAfterFlashObjectClick.Enabled = true;
                return;
            }

            // When the user declines to exit, the primary close box is raised to the front
            // instead.
            pictureBoxCloseBtn.BringToFront();
        }

        private void pictureBoxMinimizeBtn_Click(object sender, EventArgs e)
        {
            dummybutton.Focus();
            // Setting this through the new property also stores Minimized in windowState.
            this.WindowState = FormWindowState.Minimized;
        }

        private void timerForCloseFormAfterFlashObjectClick_Tick(object sender, EventArgs e)
        {
            // Disabling the timer first makes it fire only once.
            timerForCloseFormAfterFlashObjectClick.Enabled = false;
            this.Close();
        }
    }
}
