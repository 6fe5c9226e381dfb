using System;
using System.Collections.Generic;
using System.IO;
using System.Drawing;
using System.Linq;
using System.Runtime.Caching;
using System.Windows.Forms;
using Xunit;

namespace Fennoro.Tests
{
    /// <summary>
    /// The listening, reading, connection and writing parts of unit 1, opened as the user opens
    /// them (class book, unit, lesson, part, practice button), answered, checked, and scored
    /// through the lesson assessment (SubpartPoint) when the user leaves them.
    /// </summary>
    public class PracticePartsTests
    {
        //==============================
        // One test a part kind.

        [Fact]
        public void ListeningTablePlaysARowChecksTheTypedCellShowsKeyAndScriptAndScores()
        {
            App.Start();
            ListeningTable form = (ListeningTable)App.OpenPart(2, 3, 1);
            DataGridView grid = App.Field<DataGridView>(form, "practiceDataGrid");

            Assert.Equal("Tom", App.Do(() => grid[2, 0].Value.ToString()));
            App.Do(() => App.Call(form, "practiceDataGrid_CellClick", grid, new DataGridViewCellEventArgs(0, 0)));
            Assert.EndsWith("u1audio.wav", App.Do(() => App.Field<AxWMPLib.AxWindowsMediaPlayer>(form, "mediaPlayer").URL));
            App.Do(() => grid[3, 0].Value = " hello ");
            App.Do(() => App.Click(App.Field<PictureBox>(form, "pictureBoxCheckAnswerBtn")));
            Assert.Equal(Color.LightGreen, App.Do(() => grid.Rows[0].Cells[3].Style.BackColor));

            App.Do(() => App.Click(App.Field<PictureBox>(form, "pictureBoxAnswerKeyBtn")));
            Assert.True(App.Do(() => App.Field<DataGridView>(form, "answerDataGrid").Visible));
            App.Do(() => App.Click(App.Field<PictureBox>(form, "pictureBoxScriptBtn")));
            Assert.Contains("Tom: Hello, Ann.", App.Do(() => App.Field<TextBox>(form, "script").Visible ? App.Field<TextBox>(form, "script").Text : ""));

            App.Home(form);
            Assert.Equal(new[] { 1, 0 }, App.Points(2, 3, 1));
        }

        [Fact]
        public void ListeningTableChecksTheCellStillBeingTyped()
        {
            App.Start();
            LearningPart form = App.OpenPart(2, 3, 1);
            DataGridView grid = App.Field<DataGridView>(form, "practiceDataGrid");

            // The check picture box takes no focus, so the cell is still being edited.
            App.Do(() => { grid.CurrentCell = grid[3, 0]; grid.BeginEdit(false); grid.EditingControl.Text = "hello"; });
            App.Do(() => App.Click(App.Field<PictureBox>(form, "pictureBoxCheckAnswerBtn")));
            Assert.Equal(Color.LightGreen, App.Do(() => grid.Rows[0].Cells[3].Style.BackColor));
            App.Home(form);
        }

        [Fact]
        public void ListeningTwoAnswerUnlocksAfterTheItemPlaysTakesTheRightAnswerAndScoresOnNext()
        {
            App.Start();
            LearningPart form = App.OpenPart(2, 3, 2);
            RadioButton answerA = App.Field<RadioButton>(form, "answerA");

            Assert.Equal("Ann is fine.", App.Do(() => answerA.Text));
            Assert.False(App.Do(() => answerA.Enabled));
            App.Do(() => App.Click(App.Field<MyButton>(form, "subPracticeSpeakerBtn")));
            App.WaitFor(() => App.Do(() => answerA.Enabled));
            App.Do(() => App.Click(answerA));

            // The next practice button takes the answers to the lesson assessment.
            LearningPart next = App.ClickPracticeButton(form, 3);
            Assert.IsType<ListeningTwoAnswer>(next);
            Assert.Equal(new[] { 1, 0 }, App.Points(2, 3, 2));
            App.Home(next);
        }

        [Fact]
        public void ListeningPairImageUnlocksThePairAfterItPlaysAndMarksTheRightPicture()
        {
            App.Start();
            LearningPart form = App.OpenPart(2, 3, 4);
            PictureBox right = App.Field<PictureBox>(form, "practiceImage1");

            Assert.False(App.Do(() => right.Enabled));
            App.Do(() => App.Click(App.Field<MyButton>(form, "subPracticeSpeakerBtn0")));
            App.WaitFor(() => App.Do(() => right.Enabled));
            App.Do(() => App.Click(right));
            Assert.True(App.Do(() => App.Field<PictureBox>(form, "checkMark0").Visible && !right.Enabled));

            App.Home(form);
            Assert.Equal(new[] { 1, 0 }, App.Points(2, 3, 4));
        }

        [Fact]
        public void ListiningRadioBtnPictureOpensEachRowAfterItsClipChecksTheLettersAndScores()
        {
            App.Start();
            LearningPart form = App.OpenPart(2, 3, 5);
            RadioButton row1B = App.Field<RadioButton>(form, "checkRadioBtn1");
            RadioButton row2A = App.Field<RadioButton>(form, "checkRadioBtn6");

            App.Do(() => App.Click(App.Field<MyButton>(form, "subPracticeSpeakerBtn")));
            App.WaitFor(() => App.Do(() => row1B.AutoCheck));
            App.Do(() => App.Click(row1B));
            App.WaitFor(() => App.Do(() => row2A.AutoCheck));
            App.Do(() => App.Click(row2A));
            PictureBox check = App.Field<PictureBox>(form, "pictureBoxCheckAnswerBtn");
            Assert.True(App.Do(() => check.Visible));
            App.Do(() => App.Click(check));
            Assert.Equal(Color.LightGreen, App.Do(() => row1B.BackColor));
            App.Do(() => App.Click(App.Field<PictureBox>(form, "pictureBoxAnswerKeyBtn")));
            Assert.Contains("1) B", App.Do(() => App.Field<TextBox>(form, "answer").Visible ? App.Field<TextBox>(form, "answer").Text : ""));

            App.Home(form);
            Assert.Equal(new[] { 2, 0 }, App.Points(2, 3, 5));
        }

        [Fact]
        public void ReadingPracticeTakesTheRightOptionAndScores()
        {
            App.Start();
            LearningPart form = App.OpenPart(2, 4, 1);
            List<MyCheckBox> boxes = App.Field<List<MyCheckBox>>(form, "checkBoxes");

            Assert.Equal(new[] { "Yes", "No" }, App.Do(() => boxes.Select(b => b.Text).ToArray()));
            App.Do(() => App.Click(boxes[0]));

            // Left for the reading lesson: the practice is scored as itself, the lesson not.
            App.Do(() => App.Click(App.Field<PictureBox>(form, "pictureBoxLessonBtn")));
            App.WaitFor(() => App.Do(() => form.IsDisposed));
            App.Home(App.Ready(App.Opened<Reading>()));
            Assert.Equal(new[] { 1, 0 }, App.Points(2, 4, 1));
            Assert.Null(App.Points(2, 4, 0));
        }

        [Fact]
        public void ReadingPracticeMultipleOpensItsOptionsAfterTheRecordingAndScores()
        {
            App.Start();
            LearningPart form = App.OpenPart(2, 4, 2);
            List<MyCheckBox> boxes = App.Field<List<MyCheckBox>>(form, "checkBoxes");

            Assert.Equal(new[] { "Fine.", "Tired." }, App.Do(() => boxes.Select(b => b.Text).ToArray()));
            Assert.False(App.Do(() => boxes[0].Enabled));
            App.Do(() => App.Click(App.Field<MyButton>(form, "speakerBtn")));
            App.WaitFor(() => App.Do(() => boxes[0].Enabled));
            App.Do(() => App.Click(boxes[0]));

            App.Home(form);
            Assert.Equal(new[] { 1, 0 }, App.Points(2, 4, 2));
        }

        [Fact]
        public void ConnectionPracticeDrawsLinesChecksThemShowsTheKeyAndScores()
        {
            App.Start();
            LearningPart form = App.OpenPart(2, 5, 2);
            // The check button is on the screen.
            Assert.True(App.Do(() => form.ClientRectangle.Contains(App.Field<MyButton>(form, "checkAnswerBtn").Bounds)));

            Connect(form, 0, 0);
            Connect(form, 1, 1, true);
            App.Do(() => App.Click(App.Field<MyButton>(form, "checkAnswerBtn")));
            Assert.Equal(new[] { ConnectionLine.LineColor.Green, ConnectionLine.LineColor.Green }, App.Do(() => App.Field<List<ConnectionLine>>(form, "lines").Select(l => l.Colour).ToArray()));
            App.Do(() => App.Click(App.Field<MyButton>(form, "answerKeyBtn")));
            Assert.Equal("1a\r\n2b", App.Do(() => App.Field<TextBox>(form, "answer").Text.Trim()));

            App.Home(form);
            Assert.Equal(new[] { 2, 0 }, App.Points(2, 5, 2));
        }

        [Fact]
        public void ConnectionPracticePhotoColumnFitsAboveThePracticeButtonsAndARescaleRebuildsIt()
        {
            App.Start();
            // The same practice with its second column as photos, under the picture frame; the
            // program reads the lesson file again once it is out of its cache.
            string file = Path.Combine(App.Dir, "Levels", "2", "lssn2101.rsc");
            string cached = SweetLibrary.avDataPath + "lssn2101.rsc";
            byte[] shipped = File.ReadAllBytes(file);
            File.WriteAllText(file, File.ReadAllText(file).Replace("picfile_beg}}\r\nNONE", "picfile_beg}}\r\nu1pic.jpg")
                .Replace("TEXT\r\nTEXT\r\n1 Hi\r\n2 Bye\r\na Hello\r\nb Goodbye", "TEXT\r\nPHOTO\r\n1 Hi\r\n2 Bye\r\na tom.jpg\r\nb ann.jpg"), System.Text.Encoding.Unicode);
            MemoryCache.Default.Remove(cached);
            try
            {
                LearningPart form = App.Scaled(App.OpenPart(2, 5, 2));
                List<PictureBox> pictures = App.Field<List<PictureBox>>(form, "column2Pics");
                Assert.True(App.Do(() => pictures.Last().Bottom <= App.Field<MyPictureBox[]>(form, "PracticeBtn")[0].Top));

                // The window is restored and maximized again: each rescale builds the column anew.
                List<PictureBox> first = App.Do(() => pictures.ToList());
                foreach (FormWindowState state in new[] { FormWindowState.Normal, FormWindowState.Maximized })
                    App.Do(() => App.Call(form, "SetFormSize", state));
                Assert.True(App.Do(() => first.All(p => p.IsDisposed)));
                Assert.Equal(2, App.Do(() => pictures.Count(p => p.Parent == form)));
                App.Home(form);
            }
            finally
            {
                File.WriteAllBytes(file, shipped);
                MemoryCache.Default.Remove(cached);
            }
        }

        [Fact]
        public void WritingOpensInTheLessonFrameAndItsPartButtonsLeadOn()
        {
            App.Start();
            LearningPart form = App.OpenPart(3, 1, 1);
            Assert.IsType<Writing>(form);

            App.Do(() => App.Click(App.Field<List<MyPictureBox>>(form, "partButtons")[1]));
            App.WaitFor(() => App.Do(() => form.IsDisposed));
            LearningPart next = App.Opened<LearningPart>();
            Assert.IsType<Appendix>(next);
            App.Home(next);
        }

        //==============================
        // Rules the scoring rests on.

        [Fact]
        public void AFirstWrongAnswerCountsWrongThoughTheRightOneFollows()
        {
            App.Start();
            LearningPart form = App.OpenPart(2, 3, 3);
            RadioButton formal = App.Field<RadioButton>(form, "answerA");

            App.Do(() => App.Click(App.Field<MyButton>(form, "subPracticeSpeakerBtn")));
            App.WaitFor(() => App.Do(() => formal.Enabled));
            App.Do(() => App.Click(formal));
            App.Do(() => App.Click(App.Field<RadioButton>(form, "answerB")));

            App.Home(form);
            Assert.Equal(new[] { 0, 1 }, App.Points(2, 3, 3));
        }

        [Fact]
        public void AnUnansweredItemKeepsTheSubPartOutOfTheScore()
        {
            App.Start();
            int[] before = App.Points(2, 3, 5);
            LearningPart form = App.OpenPart(2, 3, 5);
            RadioButton row1B = App.Field<RadioButton>(form, "checkRadioBtn1");

            App.Do(() => App.Click(App.Field<MyButton>(form, "subPracticeSpeakerBtn")));
            App.WaitFor(() => App.Do(() => row1B.AutoCheck));
            App.Do(() => App.Click(row1B));

            App.Home(form);
            Assert.Equal(before, App.Points(2, 3, 5));
        }

        [Fact]
        public void ABlankTableCellIsMarkedMissedAndLeftOutOfTheScore()
        {
            App.Start();
            int[] before = App.Points(2, 3, 1);
            LearningPart form = App.OpenPart(2, 3, 1);
            DataGridView grid = App.Field<DataGridView>(form, "practiceDataGrid");

            App.Do(() => App.Click(App.Field<PictureBox>(form, "pictureBoxCheckAnswerBtn")));
            Assert.Equal(Color.OrangeRed, App.Do(() => grid.Rows[0].Cells[3].Style.BackColor));

            App.Home(form);
            Assert.Equal(before, App.Points(2, 3, 1));
        }

        //==============================

        /// <summary>
        /// The user's mouse on a column item: click one in column 1, move onto one in column 2,
        /// click it; or the other way round.
        /// </summary>
        static void Connect(LearningPart form, int item1, int item2, bool fromColumn2 = false)
        {
            MyLabel from = App.Do(() => App.Field<PracticeWithAnswerBoxCollection>(form, "practiceWithAnswerBox1")[item1].label);
            MyLabel to = App.Do(() => App.Field<PracticeWithAnswerBoxCollection>(form, "practiceWithAnswerBox2")[item2].label);
            if (fromColumn2)
            {
                MyLabel start = to;
                to = from;
                from = start;
            }
            App.Do(() =>
            {
                App.Call(from, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 2, 2, 0));
                App.Call(to, "OnMouseEnter", EventArgs.Empty);
                App.Call(to, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 2, 2, 0));
            });
        }
    }
}
