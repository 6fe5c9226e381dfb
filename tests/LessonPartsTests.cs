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
    /// The lesson parts of unit 1 of the shipped level, each opened as the program opens it, and
    /// their own jobs.
    /// </summary>
    public class LessonPartsTests
    {
        // Lesson 1 "Preview": part 1 A conversation, B role play, C conversation practice; part 2
        // cultural points. Lesson 2: part 1 grammar (LS) and its practice A; part 2
        // pronunciation; part 4 reading (LS); part 5 word power. Lesson 3: part 2 appendix.

        [Fact]
        public void PronunciationPlaysItsBandsAndStepsForward()
        {
            App.Start();
            Pronunciation form = (Pronunciation)App.OpenPart(2, 2);
            PictureWithScroll picture = App.Field<PictureWithScroll>(form, "picture");
            // The picture's window is inside its panel, where the learner sees it.
            Assert.Equal(App.Do(() => picture.Panel.PointToScreen(picture.Picture.Location)), App.Do(() => picture.Picture.PointToScreen(Point.Empty)));
            Assert.Equal(2, App.Do(() => picture.ColorBands.Count));
            Assert.Equal("خداحافظ", App.Do(() => picture.ColorBands[1].FarsiText));

            // Next moves to the second band without playing; play then plays from there, and the
            // run ends back on the first band.
            ClickButton(form, "pictureBoxFwdBtn");
            Assert.Equal(1, App.Do(() => picture.CrnBand));
            Assert.Equal(0.1, App.Do(() => Player(form).Ctlcontrols.currentPosition), 2);
            Assert.Equal(WMPLib.WMPPlayState.wmppsStopped, App.Do(() => Player(form).playState));
            ClickButton(form, "myPictureBoxPlayBtn");
            Assert.Equal(WMPLib.WMPPlayState.wmppsPlaying, App.Do(() => Player(form).playState));
            App.WaitFor(() => App.Do(() => picture.CrnBand == 0 && Player(form).playState == WMPLib.WMPPlayState.wmppsStopped), 10);
            App.Home(form);
        }

        [Fact]
        public void GrammarShowsItsFarsiExplanationPanel()
        {
            App.Start();
            Grammar form = (Grammar)App.OpenPart(2, 1);
            PictureWithScroll translation = App.Field<PictureWithScroll>(form, "translationPicture");
            Assert.False(App.Do(() => translation.Visible));

            ClickButton(form, "pictureBoxPersianTxtOnOffBtn");
            App.WaitFor(() => App.Do(() => translation.Visible), 10);

            ClickButton(form, "myPictureBoxPlayBtn");
            App.WaitFor(() => App.Do(() => Player(form).playState == WMPLib.WMPPlayState.wmppsPlaying), 10);
            App.WaitFor(() => App.Do(() => Player(form).playState == WMPLib.WMPPlayState.wmppsStopped), 10);
            App.Home(form);
        }

        [Fact]
        public void AppendixShowsItsDescriptionWithItsTranslation()
        {
            App.Start();
            Appendix form = (Appendix)App.OpenPart(3, 2);
            List<MyLabel> description = App.Field<PracticeDescriptionCollection>(form, "practiceDscrp").Cast<MyLabel>().ToList();
            Assert.Equal("Useful greetings.", App.Do(() => string.Join(" ", description.Select(l => l.Text.Trim()))));
            PictureWithScroll picture = App.Field<PictureWithScroll>(form, "picture");
            Assert.Equal("سلام و خداحافظی", App.Do(() => picture.ColorBands[0].FarsiText));
            // The part buttons are on the screen.
            Assert.True(App.Do(() => App.Field<List<MyPictureBox>>(form, "partButtons").All(b => form.ClientRectangle.Contains(b.Bounds))));
            App.Home(form);
        }

        [Fact]
        public void ReadingWithoutSoundHidesThePlayer()
        {
            App.Start();
            Reading form = (Reading)App.OpenPart(2, 4);
            PictureWithScroll picture = App.Field<PictureWithScroll>(form, "picture");
            Assert.True(App.Do(() => picture.Visible));
            Assert.False(App.Do(() => App.Field<Control>(form, "myPictureBoxPlayBtn").Visible));
            App.Home(form);
        }

        [Fact]
        public void GrammarPracticeRightAnswerIsCheckedGreenAndScored()
        {
            App.Start();
            GrammarPractice form = App.Scaled((GrammarPractice)App.OpenPart(2, 1, 1));
            TextBox box = AnswerBox(form, 1);
            // The box's number is the only one on the screen.
            Assert.Single(App.Do(() => form.Controls.OfType<Label>().Where(l => l.Visible && l.Text == "1").ToList()));
            App.Do(() => box.Text = "'s");
            ClickButton(form, "pictureBoxCheckAnswerBtn");
            Assert.Equal(Color.LightGreen, App.Do(() => box.BackColor));
            App.Home(form);
            Assert.Equal(new[] { 1, 0 }, App.Points(2, 1, 1));
        }

        [Fact]
        public void GrammarPracticeAnswerKeyListsTheAnswers()
        {
            App.Start();
            GrammarPractice form = (GrammarPractice)App.OpenPart(2, 1, 1);
            ClickButton(form, "pictureBoxAnswerKeyBtn");
            App.WaitFor(() => App.Do(() => App.Field<TextBox>(form, "answer").Visible), 10);
            Assert.Contains("is/'s", App.Do(() => App.Field<TextBox>(form, "answer").Text));
            // Opening the key ends the checking.
            Assert.False(App.Do(() => App.Field<Control>(form, "pictureBoxCheckAnswerBtn").Visible));
            App.Home(form);
        }

        [Fact]
        public void PracticeTextFlowsOnPastItsBoxAndEachNewItemStartsARow()
        {
            App.Start();
            // The grammar sentence starts its row (Finish); its box and the text after it follow
            // on that row (Continue): "My name [ ] Tom.".
            GrammarPractice grammar = (GrammarPractice)App.OpenPart(2, 1, 1);
            PracticeWithAnswerBoxCollection sentence = App.Field<PracticeWithAnswerBoxCollection>(grammar, "practiceWithAnswerBox");
            Rectangle[] row = App.Do(() => new[] { sentence[0].label.Bounds, sentence.AnswerBoxes[1].AnswerTextBox.Bounds, sentence[1].label.Bounds });
            Assert.Equal(App.Do(() => sentence.TextArea.left), row[0].Left);
            Assert.All(row, piece => Assert.Equal(row[0].Top, piece.Top));
            Assert.True(row[0].Right <= row[1].Left && row[1].Right <= row[2].Left);
            App.Home(grammar);

            // Each item of a connection column (Start) takes a row of its own.
            ConnectionPractice connection = (ConnectionPractice)App.OpenPart(2, 5, 2);
            PracticeWithAnswerBoxCollection column = App.Field<PracticeWithAnswerBoxCollection>(connection, "practiceWithAnswerBox1");
            Rectangle[] items = App.Do(() => new[] { column[0].label.Bounds, column[1].label.Bounds });
            Assert.Equal(items[0].Left, items[1].Left);
            Assert.True(items[1].Top >= items[0].Bottom);
            App.Home(connection);
        }

        [Fact]
        public void ConversationPracticePlaysItsSoundShowsItsScriptAndChecks()
        {
            App.Start();
            // In a conversation part the practice button B (sub-part 2) opens sub-part C.
            ConversationPractice form = (ConversationPractice)App.OpenPart(1, 1, 2);
            Assert.Equal(3, SweetLibrary.subPartNo);
            App.Do(() => App.Click(App.Field<Control>(form, "speakerBtn")));
            App.WaitFor(() => App.Do(() => Player(form).playState == WMPLib.WMPPlayState.wmppsPlaying), 10);
            Assert.EndsWith("u1audio.wav", App.Do(() => Player(form).URL));

            ClickButton(form, "pictureBoxScriptBtn");
            TextBox script = App.Field<TextBox>(form, "script");
            Assert.True(App.Do(() => script.Visible));
            Assert.Contains("Ann: Fine, thanks, Tom.", App.Do(() => script.Text));

            TextBox box = AnswerBox(form, 1);
            App.Do(() => box.Text = "You");
            ClickButton(form, "pictureBoxCheckAnswerBtn");
            Assert.Equal(Color.LightGreen, App.Do(() => box.BackColor));
            App.Home(form);
            Assert.Equal(new[] { 1, 0 }, App.Points(1, 1, 3));
        }

        [Fact]
        public void ConversationPlaysLineByLineWithTranslation()
        {
            App.Start();
            Conversation form = App.Scaled((Conversation)App.OpenPart(1, 1));
            LanguageTextCollection lines = App.Field<LanguageTextCollection>(form, "langTxt");
            Assert.Equal("Hi, Ann. How are you?", App.Do(() => lines[0].label.Text.Trim()));
            // Each speaker's line starts after the speaker's name.
            Assert.True(App.Do(() => lines.Characters.All(c => c.label.Right < lines.First(t => t.dialogNo == c.dialogNo).label.Left)));

            ClickButton(form, "pictureBoxPersianTxtOnOffBtn");
            Control translation = App.Field<Control>(form, "translationText");
            App.WaitFor(() => App.Do(() => translation.Visible), 10);

            // Next goes to the second line and plays it alone, with its translation.
            ClickButton(form, "pictureBoxFwdBtn");
            Assert.Equal(1, App.Do(() => lines.CrnLangText));
            Assert.Equal("خوبم، ممنون، تام.", App.Do(() => translation.Text.Trim()));
            App.WaitFor(() => App.Do(() => Player(form).playState == WMPLib.WMPPlayState.wmppsStopped), 10);
            Assert.Equal(1, App.Do(() => lines.CrnLangText));

            ClickButton(form, "pictureBoxRwdBtn");
            Assert.Equal(0, App.Do(() => lines.CrnLangText));
            Assert.Equal("سلام، آن. حالت چطور است؟", App.Do(() => translation.Text.Trim()));
            App.Home(form);
        }

        [Fact]
        public void RolePlayRecognitionHearsSilenceAndRejects()
        {
            App.Start();
            Conversation conversation = (Conversation)App.OpenPart(1, 1);
            ClickButton(conversation, "pictureBoxRolePlayBtn");
            RolePlay form = App.Ready(App.Opened<RolePlay>());
            List<MyButton> persons = App.Field<List<MyButton>>(form, "persons");
            Assert.Equal(new[] { "Tom", "Ann" }, App.Do(() => persons.Select(p => p.Tooltp.Text).ToArray()));

            // The part scales as the others do: no part button covers the Rec button.
            Control rec = App.Field<Control>(form, "myPictureBoxRecBtn");
            Assert.False(App.Do(() => App.Field<List<MyPictureBox>>(form, "partButtons").Any(b => b.Visible && b.Bounds.IntersectsWith(rec.Bounds))));
            App.Do(() => App.Click(persons[0]));
            ClickButton(form, "myPictureBoxRecBtn");
            // Tom's line comes first: the recogniser listens, hears silence and rejects it.
            Control panel = App.Field<Control>(form, "sndRecogPanel");
            App.WaitFor(() => App.Do(() => panel.Visible), 10);
            App.WaitFor(() => App.Do(() => App.Field<Control>(form, "userSpeakerBtn").Visible), 10);
            ClickButton(form, "pictureBoxSndRecogCloseBtn");
            Assert.False(App.Do(() => panel.Visible));
            string attempt = App.Do(() => App.Field<LanguageTextCollection>(form, "langTxt").GetLastRecordVoice().FileName);
            Assert.True(IsWave(attempt), attempt);
            // Ann's line plays, then the role play is over.
            App.WaitFor(() => App.Do(() => !App.Field<LanguageTextCollection>(form, "langTxt").Recording), 20);
            App.Home(form);
        }

        [Fact]
        public void RolePlayHumanComparisonPlaysTheLearnerBackAfterTheOriginal()
        {
            App.Start();
            Conversation conversation = (Conversation)App.OpenPart(1, 1);
            ClickButton(conversation, "pictureBoxRolePlayBtn");
            RolePlay form = App.Ready(App.Opened<RolePlay>());
            // Human comparison in place of the recogniser.
            ClickButton(form, "pictureBoxCompareImg");
            App.Do(() => App.Click(App.Field<List<MyButton>>(form, "persons")[1]));
            ClickButton(form, "myPictureBoxRecBtn");
            // Tom's line plays; Ann's line is recorded, then her original and her recording play.
            LanguageTextCollection lines = App.Field<LanguageTextCollection>(form, "langTxt");
            App.WaitFor(() => App.Do(() => lines.RecordComplete), 20);
            Assert.True(IsWave(App.Do(() => lines.GetLastRecordVoice().FileName)));
            Assert.True(App.Do(() => App.Field<Sound>(lines, "sound").PlayBytePosition) > 0);
            App.Home(form);
        }

        [Fact]
        public void CulturalPointsHotSpotPlaysItsClip()
        {
            App.Start();
            CulturalPoints form = (CulturalPoints)App.OpenPart(1, 2);
            Control picture = App.Field<Control>(form, "Img");
            // The hot spot is 0,0-1500,1500 twips: 0-100 pixels.
            App.Do(() => App.Call(picture, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, 50, 50, 0)));
            Assert.Equal(Cursors.Hand, App.Do(() => picture.Cursor));
            App.Do(() => App.Click(picture));
            App.WaitFor(() => App.Do(() => Player(form).playState == WMPLib.WMPPlayState.wmppsPlaying), 10);
            Assert.EndsWith("u1audio.wav", App.Do(() => Player(form).URL));
            App.Home(form);
        }

        [Fact]
        public void WordPowerWordsDraggedIntoTheirGroupsAreScored()
        {
            App.Start();
            WordPower form = (WordPower)App.OpenPart(2, 5);
            List<MyLabel> words = App.Field<List<MyLabel>>(form, "words");
            // "hi" is placed in "Hello" as the example.
            Assert.Equal(new[] { "hi", "good morning", "bye", "good night" }, App.Do(() => words.Select(w => w.Text).ToArray()));
            Assert.Same(App.Call(form, "GroupImage", 0), App.Do(() => words[0].Parent));

            Drag(form, words, 1, 0);
            Assert.Same(App.Call(form, "GroupImage", 0), App.Do(() => words[1].Parent));
            // A word dropped in the wrong group goes back and is counted wrong.
            Point before = App.Do(() => words[2].Location);
            Drag(form, words, 2, 0);
            Assert.Equal(before, App.Do(() => words[2].Location));
            Drag(form, words, 2, 1);
            Drag(form, words, 3, 1);
            Assert.Same(App.Call(form, "GroupImage", 1), App.Do(() => words[3].Parent));
            App.Home(form);
            Assert.Equal(new[] { 2, 1 }, App.Points(2, 5, 1));
        }

        [Fact]
        public void WordPowerLeftUnfinishedIsNotScored()
        {
            App.Start();
            WordPower form = (WordPower)App.OpenPart(2, 5);
            List<MyLabel> words = App.Field<List<MyLabel>>(form, "words");
            Drag(form, words, 2, 1);
            int[] before = App.Points(2, 5, 1);
            App.Home(form);
            Assert.Equal(before, App.Points(2, 5, 1));
        }

        static void ClickButton(Form form, string name)
        {
            App.Do(() => App.Click(App.Field<Control>(form, name)));
        }

        static AxWMPLib.AxWindowsMediaPlayer Player(Form form)
        {
            return App.Field<AxWMPLib.AxWindowsMediaPlayer>(form, "mediaPlayer");
        }

        // Box 0 is the hidden placeholder; the practice's boxes follow.
        static TextBox AnswerBox(GrammarPractice form, int i)
        {
            return App.Do(() => App.Field<PracticeWithAnswerBoxCollection>(form, "practiceWithAnswerBox").AnswerBoxes[i].AnswerTextBox);
        }

        // Drags word i with the left button until its corner is inside group g, and drops it.
        static void Drag(WordPower form, List<MyLabel> words, int i, int g)
        {
            App.Do(() =>
            {
                MyLabel word = words[i];
                Control group = (Control)App.Call(form, "GroupImageBack", g);
                int x = group.Left + 10 - word.Left + word.Width / 2, y = group.Top + 10 - word.Top + word.Height / 2;
                App.Call(word, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, x, y, 0));
                App.Call(word, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
            });
        }

        static bool IsWave(string file)
        {
            file = file.Replace('\\', '/');
            if (!File.Exists(file))
                return false;
            byte[] head = File.ReadAllBytes(file).Take(4).ToArray();
            return System.Text.Encoding.ASCII.GetString(head) == "RIFF";
        }
    }
}
