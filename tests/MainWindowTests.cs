using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Timer = System.Windows.Forms.Timer;
using Xunit;

namespace Fennoro.Tests
{
    /// <summary>
    /// The jobs of the Main window, as the user starts them from its picture buttons.
    /// </summary>
    public class MainWindowTests
    {
        //==============================
        // Class book and work book: contents, a unit's lessons, a lesson's parts, a part, home.

        [Theory]
        [InlineData("pictureBoxClassBookBtn", 1, "CulturalPoints")]
        [InlineData("pictureBoxWorkBookBtn", 0, "GrammarPractice")]
        public void BookContentsLeadThroughUnitAndLessonToAPartAndHome(string bookBtn, int partIndex, string partForm)
        {
            App.Start();

            LearningPart part = App.OpenPart(1, partIndex + 1, 0, bookBtn);

            Assert.Equal(new[] { "Unit 1", "FinalExam", "Appendix" }, SweetLibrary.contentButtons);
            Assert.Equal(partForm, part.GetType().Name);
            App.Home(part);
        }

        // The level's title beside the unit-list button, the user's name beside the minimize
        // button, after the screen is scaled: in a unit's lessons and in a part.
        [Fact]
        public void LessonScreensShowTheLevelBesideTheUnitListAndTheUserBesideMinimize()
        {
            App.Start();
            LessonParts parts = App.Scaled(App.OpenLessons());
            AssertTitlesInPlace(parts);
            LearningPart conversation = App.Scaled(App.PickPart(parts, 1, 1));
            AssertTitlesInPlace(conversation);
            App.Home(conversation);
        }

        //==============================
        // Resume: the part visited last opens again after the program is ended and started.

        [Fact]
        public void LastLessonOpensThePartVisitedBeforeTheProgramEnded()
        {
            App.Start();
            LearningPart visited = App.OpenPart(1, 2);
            Assert.Equal("CulturalPoints", visited.GetType().Name);
            App.Home(visited);

            ExitAndStartAgain();
            App.Do(() => App.Click(App.Field<PictureBox>(App.Main, "pictureBoxLastLessonBtn")));

            LearningPart resumed = App.OpenedPart();
            Assert.Equal("CulturalPoints", resumed.GetType().Name);
            App.Home(resumed);
        }

        //==============================
        // Exit: the question first; No keeps the program, Yes ends it.

        [Fact]
        public void ExitAsksAndEndsTheProgramOnlyOnYes()
        {
            App.Start();
            App.Reply(DialogResult.No);
            App.Do(() => App.Click(App.Field<PictureBox>(App.Main, "pictureBoxCloseBtn")));
            Assert.True(App.Do(() => App.Main.Visible && !App.Field<Timer>(App.Main, "timerForCloseFormAfterFlashObjectClick").Enabled));

            Main main = App.Main;
            ExitAndStartAgain();
            Assert.True(main.IsDisposed);
            Assert.NotSame(main, App.Main);
        }

        //==============================
        // Configuration: a backup of the user's scores and notes brings them back after a loss.

        [Fact]
        public void ConfigurationBackupThenRestoreBringsBackTheUsersScoresAndNotes()
        {
            App.Start();
            int user = SweetLibrary.UserCode;
            string file = Path.Combine(Path.GetTempPath(), "user-backup-" + Guid.NewGuid().ToString("N"));
            App.Scalar("insert into LessonPoint (UserCode,CDNo,IsClassBook,LessonNo,EqLessonNo,Phase,CreateDate,TotalExercises,TotalPoints,TotalWrongAnswered) values(?,2,1,1,1,1,'2026-01-02 03:04:05',10,7,3)", user);
            App.Scalar("insert into UserNote (UserCode,BookNo,IsClassBook,UnitNo,LessonNo,PartNo,SubpartNo,NoteText,R,G,B,XOfs,YOfs,CharNo,GroupNo,IsOnScrollableArea,WindowStatus,OnSurface,RightAlign) values(?,2,1,1,1,2,1,'my note, kept',255,255,0,10,20,0,0,0,0,1,0)", user);
            App.Begin(() => App.Click(App.Field<PictureBox>(App.Main, "pictureBoxConfigurationBtn")));
            Configuration conf = App.Opened<Configuration>();

            List<string> said = App.Reply(DialogResult.OK);
            App.Begin(() => App.Click(App.Field<MyButton>(conf, "backupBtn")));
            ChooseFile(App.Field<FileDialog>(conf, "saveFileDialog1"), file);
            App.WaitFor(() => said.Count == 1);
            Assert.Equal("ذخیره اطلاعات کاربر با موفقیت انجام شد", said[0]);
            App.Scalar("delete from UserNote where UserCode=?", user);

            said = App.Reply(DialogResult.Yes, DialogResult.OK);
            App.Begin(() => App.Click(App.Field<MyButton>(conf, "restoreBtn")));
            ChooseFile(App.Field<FileDialog>(conf, "openFileDialog1"), file);
            App.WaitFor(() => said.Count == 2);

            Assert.Equal("بازیابی اطلاعات کاربر با موفقیت انجام شد", said[1]);
            Assert.Equal("my note, kept", App.Scalar("select NoteText from UserNote where UserCode=?", user));
            Assert.Equal(1L, App.Scalar("select count(*) from LessonPoint where UserCode=? and CreateDate='2026-01-02 03:04:05' and TotalPoints=7", user));
            App.Do(() => App.Click(App.Field<PictureBox>(conf, "pictureBoxCloseBtn")));
            App.WaitFor(() => App.Do(() => !conf.Visible));
            App.Scalar("delete from UserNote where UserCode=?", user);
            App.Scalar("delete from LessonPoint where UserCode=? and CreateDate='2026-01-02 03:04:05'", user);
            File.Delete(file);
        }

        [Fact]
        public void ConfigurationRestoreOfAnotherProgramsFileKeepsTheUsersScores()
        {
            App.Start();
            int user = SweetLibrary.UserCode;
            string file = Path.Combine(Path.GetTempPath(), "other-program-backup-" + Guid.NewGuid().ToString("N"));
            File.WriteAllText(file, "[User]\r\nSara\r\n[User]\r\n[Software]\r\nOther,5\r\n[Software]\r\n", System.Text.Encoding.Unicode);
            App.Scalar("insert into LessonPoint (UserCode,CDNo,IsClassBook,LessonNo,EqLessonNo,Phase,CreateDate,TotalExercises,TotalPoints,TotalWrongAnswered) values(?,2,1,1,1,1,'2026-01-02 03:04:05',10,7,3)", user);
            App.Begin(() => App.Click(App.Field<PictureBox>(App.Main, "pictureBoxConfigurationBtn")));
            Configuration conf = App.Opened<Configuration>();

            List<string> said = App.Reply(DialogResult.Yes, DialogResult.OK);
            App.Begin(() => App.Click(App.Field<MyButton>(conf, "restoreBtn")));
            ChooseFile(App.Field<FileDialog>(conf, "openFileDialog1"), file);
            App.WaitFor(() => said.Count == 2);

            Assert.Equal("فایل انتخاب شده خراب یا مربوط به این نرم افزار نیست، بازیابی ممکن نیست", said[1]);
            Assert.Equal(1L, App.Scalar("select count(*) from LessonPoint where UserCode=? and CreateDate='2026-01-02 03:04:05'", user));
            App.Do(() => App.Click(App.Field<PictureBox>(conf, "pictureBoxCloseBtn")));
            App.WaitFor(() => App.Do(() => !conf.Visible));
            App.Scalar("delete from LessonPoint where UserCode=? and CreateDate='2026-01-02 03:04:05'", user);
            File.Delete(file);
        }

        //==============================
        // Change user: a new user is made in the login and becomes the user Main shows.

        [Fact]
        public void ChangeUserMakesANewUserThatMainShows()
        {
            App.Start();
            int first = SweetLibrary.UserCode;
            App.Answer<Login>(f => App.Click(App.Field<MyButton>(f, "newUserBtn")));
            App.Answer<NewUser>(f => { App.Field<TextBox>(f, "userName").Text = "Leila"; App.Click(App.Field<MyButton>(f, "OkBtn")); });
            App.Do(() => App.Click(App.Field<PictureBox>(App.Main, "pictureBoxChangeUserBtn")));

            Assert.Equal("Leila", App.Do(() => App.Field<Label>(App.Main, "userName").Text));
            Assert.Equal((long)SweetLibrary.UserCode, App.Scalar("select Code from SweetUser where Name='Leila' and BookNo=2"));
            Assert.NotEqual(first, SweetLibrary.UserCode);

            // Back to the first user, chosen in the login's list.
            App.Answer<Login>(f =>
            {
                ComboBox users = App.Field<ComboBox>(f, "usersCombo");
                users.SelectedIndex = users.FindStringExact(App.FirstUser);
                App.Click(App.Field<MyButton>(f, "OkBtn"));
            });
            App.Do(() => App.Click(App.Field<PictureBox>(App.Main, "pictureBoxChangeUserBtn")));
            Assert.Equal(App.FirstUser, App.Do(() => App.Field<Label>(App.Main, "userName").Text));
            Assert.Equal(first, SweetLibrary.UserCode);
        }

        [Fact]
        public void ChangeUserCancelledKeepsTheUser()
        {
            App.Start();
            int user = SweetLibrary.UserCode;
            string chosen = null;
            App.Answer<Login>(f => { chosen = App.Field<ComboBox>(f, "usersCombo").Text; App.Click(App.Field<MyButton>(f, "closeBtn")); });
            App.Do(() => App.Click(App.Field<PictureBox>(App.Main, "pictureBoxChangeUserBtn")));

            // The login shows the current user chosen.
            Assert.Equal(App.FirstUser, chosen);
            Assert.Equal(user, SweetLibrary.UserCode);
            Assert.Equal(App.FirstUser, App.Do(() => App.Field<Label>(App.Main, "userName").Text));
        }

        //==============================
        // Level: the installed level is chosen again; cancel keeps it; a level not installed asks
        // for its disc.

        [Fact]
        public void LevelChosenAgainKeepsUserAndData()
        {
            App.Start();
            int user = SweetLibrary.UserCode;
            string data = SweetLibrary.avDataPath;
            Assert.Equal(new[] { "Fundamental", "Level 1", "Level 2", "Level 3", "Summit 1", "Summit 2", "انصراف" }, ChooseLevel("Level 1"));

            Assert.Equal(2, SweetLibrary.BookNo);
            Assert.Equal(data, SweetLibrary.avDataPath);
            Assert.Equal(user, SweetLibrary.UserCode);
            Assert.Equal("Level 1", App.Do(() => App.Field<Label>(App.Main, "levelName").Text));
        }

        [Fact]
        public void LevelCancelledRestoresLevelAndData()
        {
            App.Start();
            string data = SweetLibrary.avDataPath;
            Assert.Contains("Level 1", ChooseLevel("انصراف"));

            Assert.Equal(2, SweetLibrary.BookNo);
            Assert.Equal(data, SweetLibrary.avDataPath);
            Assert.True(App.Do(() => App.Main.Visible));
        }

        [Fact]
        public void LevelNotInstalledAsksForItsDiscAndIsNotTakenAtTheStart()
        {
            App.Start();
            string data = SweetLibrary.avDataPath;
            List<string> said = App.Reply(DialogResult.OK);
            ChooseLevel("Level 2", "انصراف");

            Assert.Equal("لطفا دیسک سطح انتخاب شده را در دستگاه قرار دهید", said.Single());
            Assert.Equal(2, SweetLibrary.BookNo);
            Assert.Equal(data, SweetLibrary.avDataPath);
            Assert.True(App.Do(() => App.Main.Visible));

            // At the start the level's data must be here: the choice is offered again.
            App.Reply(DialogResult.Yes);
            Main main = App.Main;
            App.Do(() => App.Click(App.Field<PictureBox>(main, "pictureBoxCloseBtn")));
            App.WaitFor(() => main.IsDisposed);
            said = App.Reply(DialogResult.OK);
            App.Answer<LevelSelect>(f => App.Click(f.Controls.OfType<Button>().First(b => b.Text == "Level 2")));
            App.Start();
            Assert.Equal("اطلاعات این سطح پیدا نشد، سطح دیگری را انتخاب کنید", said.Single());
            Assert.Equal(2, SweetLibrary.BookNo);
        }

        //==============================
        // Help: the general topic first, then each topic button shows its picture.

        [Fact]
        public void HelpShowsEachTopicsPicture()
        {
            App.Start();
            App.Begin(() => App.Click(App.Field<PictureBox>(App.Main, "pictureBoxHelpBtn")));
            Help help = App.Opened<Help>();
            PictureBox picture = App.Field<PictureBox>(help, "pictureBox1");
            Assert.NotNull(App.Do(() => picture.BackgroundImage));

            foreach (string topic in new[] { "conversationBtn", "grammarBtn", "pronunciationBtn", "listeningBtn", "wordPowerBtn",
                "readingBtn", "culturalPointsBtn", "dictionaryBtn", "virtualLearningBtn", "optionsBtn", "evaluationBtn",
                "progressRepBtn", "noteBtn", "generalHlpBtn", "humanCompareBtn", "smartEngineCompareBtn", "startBtn" })
            {
                System.Drawing.Image before = App.Do(() => picture.BackgroundImage);
                App.Do(() => App.Click(App.Field<MyButton>(help, topic)));
                Assert.NotSame(before, App.Do(() => picture.BackgroundImage));
                Assert.Equal(App.Do(() => picture.BackgroundImage.Height), App.Do(() => picture.Height));
            }
            App.Do(() => App.Click(App.Field<MyButton>(help, "closeBtn")));
            App.WaitFor(() => App.Do(() => !help.Visible));
        }

        //==============================
        // About us: each movie button plays its movie.

        [Fact]
        public void AboutUsMovieButtonsPlayTheirMovies()
        {
            App.Start();
            App.Begin(() => App.Click(App.Field<PictureBox>(App.Main, "pictureBoxAboutUsBtn")));
            AboutUs about = App.Opened<AboutUs>();
            Assert.Equal("5.12", App.Do(() => App.Field<Label>(about, "versionNo").Text));

            List<string> movies = new List<string>();
            foreach (string button in new[] { "abouUsingBtn", "AboutCompanyBtn", "aboutMasterBtn", "aboutLearningBtn" })
            {
                App.Answer<DescriptionMovie>(f => { movies.Add(Path.GetFileName(App.Field<string>(f, "movieFullPath").Replace('\\', '/'))); f.Close(); });
                App.Do(() => App.Click(App.Field<MyButton>(about, button)));
            }
            Assert.Equal(new[] { "stefadeh az narmafzar.mp4", "moarefi moaseseh.mp4", "salam va moarefi ostad.mp4", "moareffi narmafzar.mp4" }, movies);
            App.Do(() => App.Click(App.Field<MyButton>(about, "closeBtn")));
            App.WaitFor(() => App.Do(() => !about.Visible));
        }

        //==============================

        // The level dialog's button of each text in turn, as the user clicks them: the buttons
        // it showed.
        static string[] ChooseLevel(params string[] levels)
        {
            string[] shown = null;
            foreach (string level in levels)
                App.Answer<LevelSelect>(f =>
                {
                    shown = shown ?? f.Controls.OfType<Button>().Select(b => b.Text).ToArray();
                    App.Click(f.Controls.OfType<Button>().First(b => b.Text == level));
                });
            App.Do(() => App.Click(App.Field<PictureBox>(App.Main, "pictureBoxLevelBtn")));
            return shown;
        }

        /// <summary>
        /// Types the file name into the open file dialog and presses its Open/Save button.
        /// </summary>
        static void ChooseFile(FileDialog dialog, string fileName)
        {
            App.WaitFor(() => App.Do(() => App.Field<Form>(dialog, "form") != null && App.Field<Form>(dialog, "form").Visible));
            App.Do(() =>
            {
                App.Field<ComboBox>(dialog, "fileNameComboBox").Text = fileName;
                App.Click(App.Field<Button>(dialog, "openSaveButton"));
            });
        }

        static void AssertTitlesInPlace(LessonDescription form)
        {
            Control unitList = App.Field<Control>(form, "pictureBoxUnitListBtn");
            Control minimize = App.Field<Control>(form, "pictureBoxMinimizeBtn");
            Assert.Equal(App.Do(() => new Point(unitList.Left + 2 * unitList.Width, unitList.Top - 2)), App.Do(() => App.Field<Label>(form, "levelName").Location));
            Assert.Equal(App.Do(() => minimize.Left), App.Do(() => App.Field<Label>(form, "userName").Right));
        }

        /// <summary>
        /// Main's close button, Yes to the question, the program ends; then it starts again.
        /// </summary>
        static void ExitAndStartAgain()
        {
            App.Reply(DialogResult.Yes);
            Main main = App.Main;
            App.Do(() => App.Click(App.Field<PictureBox>(main, "pictureBoxCloseBtn")));
            App.WaitFor(() => main.IsDisposed);
            App.Start();
        }
    }
}
