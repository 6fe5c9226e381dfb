using System.Collections.Generic;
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

            LearningPart part = OpenPart(bookBtn, 0, partIndex);

            Assert.Equal(new[] { "Unit 1", "FinalExam", "Appendix" }, SweetLibrary.contentButtons);
            Assert.Equal(partForm, part.GetType().Name);
            Home(part);
        }

        //==============================
        // Resume: the part visited last opens again after the program is ended and started.

        [Fact]
        public void LastLessonOpensThePartVisitedBeforeTheProgramEnded()
        {
            App.Start();
            LearningPart visited = OpenPart("pictureBoxClassBookBtn", 0, 1);
            Assert.Equal("CulturalPoints", visited.GetType().Name);
            Home(visited);

            ExitAndStartAgain();
            App.Do(() => App.Click(App.Field<PictureBox>(App.Main, "pictureBoxLastLessonBtn")));

            LearningPart resumed = OpenedPart();
            Assert.Equal("CulturalPoints", resumed.GetType().Name);
            Home(resumed);
        }

        //==============================
        // Exit: the question first; No keeps the program, Yes ends it.

        [Fact]
        public void ExitAsksAndEndsTheProgramOnlyOnYes()
        {
            App.Start();
            App.Answer<FarsiMsg>(f => App.Click(f.Controls.OfType<Button>().First(b => b.DialogResult == DialogResult.No)));
            App.Do(() => App.Click(App.Field<PictureBox>(App.Main, "pictureBoxCloseBtn")));
            Assert.True(App.Do(() => App.Main.Visible && !App.Field<Timer>(App.Main, "timerForCloseFormAfterFlashObjectClick").Enabled));

            Main main = App.Main;
            ExitAndStartAgain();
            Assert.True(main.IsDisposed);
            Assert.NotSame(main, App.Main);
        }

        //==============================

        /// <summary>
        /// The book's contents, its first unit, a lesson and a part: the part's form once it
        /// shows alone, as the user sees it.
        /// </summary>
        static LearningPart OpenPart(string bookBtn, int lessonIndex, int partIndex)
        {
            App.Do(() => App.Click(App.Field<PictureBox>(App.Main, bookBtn)));
            Contents contents = App.Opened<Contents>();
            App.Do(() => App.Click(App.Field<List<MyPictureBox>>(contents, "lessonButtons")[0]));
            LessonParts parts = App.Opened<LessonParts>();
            App.Do(() => App.Click(App.Field<List<MyPictureBox>>(parts, "partButtons")[lessonIndex]));
            App.WaitFor(() => App.Do(() => App.Field<List<MyPictureBox>>(parts, "part2Buttons").Count(b => b.Visible) > partIndex));
            App.Do(() => App.Click(App.Field<List<MyPictureBox>>(parts, "part2Buttons")[partIndex]));
            return OpenedPart();
        }

        /// <summary>
        /// The part that opened, once its own timer has hidden Main and the screens before it
        /// are closed.
        /// </summary>
        static LearningPart OpenedPart()
        {
            LearningPart part = App.Opened<LearningPart>();
            App.WaitFor(() => App.Do(() => !App.Field<Timer>(part, "timer1").Enabled && !App.Main.Visible
                && Application.OpenForms.OfType<LessonDescription>().All(f => f == part)));
            return part;
        }

        /// <summary>
        /// Main's close button, Yes to the question, the program's thread ends; then the program
        /// starts again as a user starts it: the level, then the login.
        /// </summary>
        static void ExitAndStartAgain()
        {
            App.Answer<FarsiMsg>(f => App.Click(f.Controls.OfType<Button>().First(b => b.DialogResult == DialogResult.Yes)));
            App.Do(() => App.Click(App.Field<PictureBox>(App.Main, "pictureBoxCloseBtn")));
            Thread ui = (Thread)typeof(App).GetField("ui", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            Assert.True(ui.Join(60000), "the program did not end");

            // A new process starts with these cleared; this one keeps its statics.
            SweetLibrary.exitApplication = false;
            App.Answer<LevelSelect>(f => App.Click(f.Controls.OfType<Button>().First(b => b.Text == "Level 1")));
            App.Start();
        }

        /// <summary>
        /// The part's home button: Main shows and the lesson screens are closed.
        /// </summary>
        static void Home(LearningPart part)
        {
            App.Do(() => App.Click(App.Field<PictureBox>(part, "pictureBoxHomeBtn")));
            App.WaitFor(() => App.Do(() => App.Main.Visible && !Application.OpenForms.OfType<LessonDescription>().Any()));
        }
    }
}
