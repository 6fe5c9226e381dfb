using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Fennoro.Tests
{
    /// <summary>
    /// What every lesson part offers, tried on unit 1's Grammar part (lesson 2, part 1: the
    /// grammar lesson sub-part and its practice A) and its CulturalPoints part (lesson 1, part 2):
    /// notes, scoring and the lesson assessment, the unit list and moving between parts, the
    /// lesson movie.
    /// </summary>
    public class SharedPartJobsTests
    {
        //==============================
        // Notes

        [Fact]
        public void NotesAddedOnTheFormAndOnTheTextAreShownAgainWhenThePartOpensAgain()
        {
            App.Start();
            LearningPart part = App.OpenPart(2, 1, 1);
            PracticeDescriptionCollection text = App.Field<PracticeDescriptionCollection>(part, "practiceDscrp");

            AddNoteMode(part);
            App.Do(() => App.Call(part, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 600, 600, 0)));
            App.Do(() => FormNotes(part).Single().NoteText = "note on the form");
            Point place = App.Do(() => FormNotes(part).Single().Location);
            AddNoteMode(part);
            App.Do(() => App.Call(text[0], "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0)));
            App.Do(() => text.Notes.Single().NoteText = "note on the text");
            App.Home(part);

            part = App.OpenPart(2, 1, 1);
            text = App.Field<PracticeDescriptionCollection>(part, "practiceDscrp");
            MyNote formNote = App.Do(() => FormNotes(part).Single());
            MyNote textNote = App.Do(() => text.Notes.Single());
            Assert.Equal("note on the form", App.Do(() => formNote.NoteText));
            Assert.Equal(place, App.Do(() => formNote.Location));
            Assert.Equal("note on the text", App.Do(() => textNote.NoteText));
            Assert.Equal(MyNote.OnSurfaceType.OnPracDes, App.Do(() => textNote.OnSurface));
            Assert.True(App.Do(() => textNote.Visible && textNote.Top < text[0].Top + text[0].Height));
            App.Home(part);
            DeleteNotes();
        }

        [Fact]
        public void ANoteAddedOnTheTextStandsAtTheClickedCharacter()
        {
            App.Start();
            LearningPart part = App.OpenPart(2, 1, 1);
            PracticeDescriptionCollection text = App.Field<PracticeDescriptionCollection>(part, "practiceDscrp");
            int middle = App.Do(() => text[0].Width / 2);

            AddNoteMode(part);
            App.Do(() => App.Call(text[0], "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, middle, 5, 0)));
            MyNote note = App.Do(() => text.Notes.Single());
            Assert.InRange(App.Do(() => note.Left - text[0].Left), middle / 2, middle + middle / 2);
            App.Do(() => note.NoteText = "note at the click");
            App.Home(part);
            DeleteNotes();
        }

        [Fact]
        public void NoteMovedOnTheFormKeepsItsNewPlaceAndADeletedNoteIsGone()
        {
            App.Start();
            LearningPart part = App.OpenPart(2, 1, 1);
            AddNoteMode(part);
            App.Do(() => App.Call(part, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 600, 600, 0)));
            App.Do(() => FormNotes(part).Single().NoteText = "note moved");
            App.Home(part);

            part = App.OpenPart(2, 1, 1);
            MyNote note = App.Do(() => FormNotes(part).Single());
            Point before = App.Do(() => new Point(note.XOfs, note.YOfs));
            Drag(note, 50, -100);
            Point moved = App.Do(() => new Point(note.XOfs, note.YOfs));
            Assert.NotEqual(before, moved);
            App.Home(part);

            // The place is kept in XOfs/YOfs; on the screen the note sits there, scaled when the
            // part is maximized.
            part = App.OpenPart(2, 1, 1);
            note = App.Do(() => FormNotes(part).Single());
            Assert.Equal(moved, App.Do(() => new Point(note.XOfs, note.YOfs)));
            App.Reply(DialogResult.Yes);
            App.Do(() => App.Click(App.Field<Label>(note, "deleteBtn")));
            Assert.False(App.Do(() => note.Visible));
            Assert.Equal(0L, App.Scalar("select count(*) from UserNote where NoteText=?", "note moved"));
            App.Home(part);

            part = App.OpenPart(2, 1, 1);
            Assert.Empty(App.Do(() => FormNotes(part)));
            App.Home(part);
        }

        [Fact]
        public void MinimizedNoteIsShownMinimizedWhenThePartOpensAgain()
        {
            App.Start();
            LearningPart part = App.OpenPart(2, 1, 1);
            AddNoteMode(part);
            App.Do(() => App.Call(part, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 600, 600, 0)));
            MyNote note = App.Do(() => FormNotes(part).Single());
            App.Do(() => note.NoteText = "note minimized");
            App.Do(() => App.Click(App.Field<Label>(note, "minimizeBtn")));
            App.Home(part);

            part = App.OpenPart(2, 1, 1);
            note = App.Do(() => FormNotes(part).Single());
            Assert.Equal(FormWindowState.Minimized, App.Do(() => note.WindowStatus));
            Assert.True(App.Do(() => note.Height < MyNote.DefinedHeight && !App.Field<TextBox>(note, "textBox").Visible));
            App.Home(part);
            DeleteNotes();
        }

        [Fact]
        public void FormNoteDraggedOntoTheTextIsKeptOnTheText()
        {
            App.Start();
            LearningPart part = App.OpenPart(2, 1, 1);
            PracticeDescriptionCollection text = App.Field<PracticeDescriptionCollection>(part, "practiceDscrp");
            AddNoteMode(part);
            App.Do(() => App.Call(part, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 600, 600, 0)));
            MyNote note = App.Do(() => FormNotes(part).Single());
            App.Do(() => note.NoteText = "note dragged");
            Point target = App.Do(() => new Point(text[0].Left + 5, text[0].Top + 2));
            Drag(note, target.X - 600, target.Y - 600);
            Assert.Same(note, App.Do(() => text.Notes.Single()));
            App.Home(part);

            part = App.OpenPart(2, 1, 1);
            text = App.Field<PracticeDescriptionCollection>(part, "practiceDscrp");
            Assert.Empty(App.Do(() => FormNotes(part)));
            Assert.Equal("note dragged", App.Do(() => text.Notes.Single().NoteText));
            App.Home(part);
            DeleteNotes();
        }

        //==============================
        // Scoring and the lesson assessment

        [Fact]
        public void AnswersCheckedInAPartAreSavedAsLessonPointsAndTheNextAttemptAddsOnlyTheChange()
        {
            App.Start();
            AnswerGrammarPractice("is");
            Assert.Equal(new[] { 1, 0 }, App.Points(2, 1, 1));
            object[] first = NewestLessonPoint();
            Assert.Equal(ExercisesOfUnit1, first[0]);

            AnswerGrammarPractice("are");
            object[] second = NewestLessonPoint();
            Assert.Equal(new[] { 0, 1 }, App.Points(2, 1, 1));
            Assert.Equal((long)first[1] - 1, second[1]);
            Assert.Equal((long)first[2] + 1, second[2]);
        }

        //==============================
        // The unit list and moving between parts

        [Fact]
        public void PartAndPracticeButtonsMoveBetweenThePartsOfTheLesson()
        {
            App.Start();
            LearningPart grammar = App.OpenPart(2, 1);
            Assert.IsType<Grammar>(grammar);

            App.Do(() => App.Click(App.Field<MyPictureBox[]>(grammar, "PracticeBtn")[0]));
            LearningPart practice = App.Ready(App.Opened<GrammarPractice>());
            App.WaitFor(() => App.Do(() => grammar.IsDisposed));
            Assert.Equal(1, SweetLibrary.subPartNo);

            App.Do(() => App.Click(App.Field<PictureBox>(practice, "pictureBoxLessonBtn")));
            grammar = App.Ready(App.Opened<Grammar>());
            App.WaitFor(() => App.Do(() => practice.IsDisposed));
            Assert.Equal(0, SweetLibrary.subPartNo);

            App.Do(() => App.Click(App.Field<List<MyPictureBox>>(grammar, "partButtons")[1]));
            LearningPart pronunciation = App.Ready(App.Opened<Pronunciation>());
            App.WaitFor(() => App.Do(() => grammar.IsDisposed));
            Assert.Equal(2, SweetLibrary.partNo);
            App.Home(pronunciation);
        }

        [Fact]
        public void UnitListInAPartShowsTheUnitsAndPickingTheUnitOpenKeepsThePart()
        {
            App.Start();
            LearningPart part = App.OpenPart(1, 2);
            App.Do(() => App.Click(App.Field<PictureBox>(part, "pictureBoxUnitListBtn")));
            Assert.True(App.Do(() => App.Field<bool>(part, "unitListShowed") && App.Field<Panel>(part, "listPanel").Width > 0));
            List<MyPictureBox> units = App.Field<List<MyPictureBox>>(part, "UnitNumbers");
            Assert.Equal(SweetLibrary.endUnit, units.Count);

            App.Do(() => App.Click(units[0]));
            Assert.False(App.Do(() => App.Field<bool>(part, "unitListShowed")));
            Assert.True(App.Do(() => part.Visible && !part.IsDisposed));
            Assert.Equal(1, SweetLibrary.unitNo);
            App.Home(part);
        }

        //==============================
        // The lesson movie

        [Fact]
        public void LessonMovieButtonPlaysTheLessonsMovie()
        {
            App.Start();
            LearningPart part = App.OpenPart(1, 2);
            PictureBox movieBtn = App.Field<PictureBox>(part, "pictureBoxVirtualLearningMovieBtn");
            Assert.True(App.Do(() => movieBtn.Visible));

            App.Begin(() => App.Click(movieBtn));
            DescriptionMovie movie = App.Opened<DescriptionMovie>();
            Assert.Equal(SweetLibrary.avDataPath + "u1audio.wav", App.Field<string>(movie, "movieFullPath"));
            // The movie closes itself when it has played.
            App.WaitFor(() => App.Do(() => movie.IsDisposed || !movie.Visible));
            App.Home(part);

            part = App.OpenPart(2, 1);
            Assert.False(App.Do(() => App.Field<PictureBox>(part, "pictureBoxVirtualLearningMovieBtn").Visible));
            App.Home(part);
        }

        //==============================

        // Counted by hand from Levels/2/lssn2101.rsc: conversation practice 1, grammar practice 1,
        // listening 1+1+1+1+2, reading 1+1, word power 4 words less the first 3, connection 2.
        const long ExercisesOfUnit1 = 15;

        static void AnswerGrammarPractice(string answer)
        {
            LearningPart part = App.OpenPart(2, 1, 1);
            PracticeWithAnswerBoxCollection boxes = App.Field<PracticeWithAnswerBoxCollection>(part, "practiceWithAnswerBox");
            App.Do(() => boxes.AnswerBoxes.Single(b => b.CorrectAnswer != "").AnswerTextBox.Text = answer);
            App.Do(() => App.Click(App.Field<PictureBox>(part, "pictureBoxCheckAnswerBtn")));
            App.Home(part);
        }

        static void AddNoteMode(LearningPart part)
        {
            App.Do(() => App.Click(App.Field<PictureBox>(part, "pictureBoxAddNoteBtn")));
        }

        static List<MyNote> FormNotes(LearningPart part)
        {
            return App.Field<List<MyNote>>(part, "notes").Where(n => n != null && n.Visible).ToList();
        }

        // Drags the note by its title strip.
        static void Drag(MyNote note, int dx, int dy)
        {
            Panel strip = App.Field<Panel>(note, "titleBar");
            App.Do(() =>
            {
                App.Call(strip, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
                App.Call(strip, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, 5 + dx, 5 + dy, 0));
                App.Call(strip, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 5 + dx, 5 + dy, 0));
            });
        }

        // TotalExercises, TotalPoints, TotalWrongAnswered of unit 1's newest phase.
        static object[] NewestLessonPoint()
        {
            return App.Row("select TotalExercises, TotalPoints, TotalWrongAnswered from LessonPoint where UserCode=? and CDNo=2 and IsClassBook=1 and LessonNo=1 order by Phase desc limit 1",
                SweetLibrary.UserCode);
        }

        static void DeleteNotes()
        {
            App.Row("delete from UserNote where NoteText like ?", "note %");
        }
    }
}
