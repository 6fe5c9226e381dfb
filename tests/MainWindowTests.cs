using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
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

            App.Do(() => App.Click(App.Field<PictureBox>(App.Main, bookBtn)));
            Contents contents = App.Opened<Contents>();
            List<MyPictureBox> units = App.Field<List<MyPictureBox>>(contents, "lessonButtons");
            Assert.Equal(new[] { "Unit 1", "FinalExam", "Appendix" }, SweetLibrary.contentButtons);
            Assert.Equal(3, units.Count);

            App.Do(() => App.Click(units[0]));
            LessonParts parts = App.Opened<LessonParts>();
            App.WaitFor(() => App.Do(() => App.Field<List<MyPictureBox>>(parts, "part2Buttons").Count(b => b.Visible) > partIndex));
            App.Do(() => App.Click(App.Field<List<MyPictureBox>>(parts, "part2Buttons")[partIndex]));

            LearningPart part = App.Opened<LearningPart>();
            Assert.Equal(partForm, part.GetType().Name);
            App.WaitFor(() => App.Do(() => !contents.Visible && !parts.Visible && !App.Main.Visible));

            App.Do(() => App.Click(App.Field<PictureBox>(part, "pictureBoxHomeBtn")));
            App.WaitFor(() => App.Do(() => VisibleForms().SequenceEqual(new Form[] { App.Main })));
        }

        //==============================

        static Form[] VisibleForms()
        {
            return Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToArray();
        }
    }
}
