using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Fennoro.Tests
{
    /// <summary>
    /// The dictionary and the progress report of a lesson part, and the network edition's forms
    /// behind its switch.
    /// </summary>
    public class DictionaryReportNetworkTests
    {
        //==================== dictionary

        [Fact]
        public void DictionaryFindsTypedWordAndShowsItsMeaning()
        {
            App.Start();
            LearningPart part = OpenLesson();
            App.Begin(() => App.Click(App.Field<PictureBox>(part, "pictureBoxDictionaryBtn")));
            Dictionary dict = App.Opened<Dictionary>();

            App.Do(() => App.Field<TextBox>(dict, "srchWord").Text = "hel");
            App.WaitFor(() => SelectedWord(dict) == "hello");
            Assert.Equal(new[] { "سلام", "Hello, Ann!" }, Meaning(dict));

            App.Do(() => App.Click(App.Field<PictureBox>(dict, "pictureBoxCloseBtn")));
            App.WaitFor(() => !App.Do(() => dict.Visible));
            App.Home(part);
        }

        [Fact]
        public void DictionaryPrefixFindsFirstMatchAndLastWordEndsTheLastPage()
        {
            App.Start();
            LearningPart part = OpenLesson();
            App.Begin(() => App.Click(App.Field<PictureBox>(part, "pictureBoxDictionaryBtn")));
            Dictionary dict = App.Opened<Dictionary>();

            // "h" matches hello, hi and how: the first of them is selected.
            App.Do(() => App.Field<TextBox>(dict, "srchWord").Text = "h");
            App.WaitFor(() => SelectedWord(dict) == "hello");
            // "ni" matches nice and night; the search meets night, and nice before it is found.
            App.Do(() => App.Field<TextBox>(dict, "srchWord").Text = "ni");
            App.WaitFor(() => SelectedWord(dict) == "nice");

            // Down past the first page's last row turns to a page that ends on the last word.
            TextBox box = App.Field<TextBox>(dict, "srchWord");
            App.Do(() => App.Call(box, "OnKeyUp", new KeyEventArgs(Keys.Down)));
            App.Do(() => App.Call(box, "OnKeyUp", new KeyEventArgs(Keys.Down)));
            Assert.Equal("welcome", App.Do(() => dict.Controls.OfType<MyLabel>().OrderBy(l => l.Top).Last().Text));

            // The last word is shown on a last page that ends on it, not at the top of the list.
            App.Do(() => App.Field<TextBox>(dict, "srchWord").Text = "wel");
            App.WaitFor(() => SelectedWord(dict) == "welcome");
            Assert.Equal("evening", App.Do(() => dict.Controls.OfType<MyLabel>().OrderBy(l => l.Top).First().Text));
            Assert.Equal("Welcome to the class!", Meaning(dict).Last());

            App.Do(() => App.Click(App.Field<PictureBox>(dict, "pictureBoxCloseBtn")));
            App.WaitFor(() => !App.Do(() => dict.Visible));
            App.Home(part);
        }

        //==================== progress report

        [Fact]
        public void ProgressReportShowsThePointsSavedOnLeavingALessonInEachView()
        {
            App.Start();
            // Leaving a lesson part saves its assessment as the lesson's next phase.
            App.Home(OpenLesson());
            LearningPart part = OpenLesson();
            ProgressReport rep = OpenReport(part);
            DataRow saved = ShownPhaseRow();
            int notAnswered = Convert.ToInt32(saved["TotalExercises"]) - Convert.ToInt32(saved["TotalPoints"]) - Convert.ToInt32(saved["TotalWrongAnswered"]);

            ClickBox(rep, "pictureBoxProgressRepBtn");
            ClickBox(rep, "pictureBoxGridRepBtn");
            DataGridViewRow unit1 = Rows(rep).First();
            Assert.Equal("Unit 1", unit1.Cells["Part"].Value);
            Assert.Equal("%" + Math.Round(Convert.ToDouble(saved["TotalPoints"]) * 100 / Convert.ToDouble(saved["TotalExercises"])), unit1.Cells["5"].Value);

            ClickBox(rep, "pictureBoxAnswerRepBtn");
            ClickBox(rep, "pictureBoxGridRepBtn");
            Assert.Equal(notAnswered, Convert.ToInt32(Rows(rep).First().Cells["NotAnswered5"].Value));
            // The learner scrolls the wide answer grid to its last column; the narrower tables
            // that follow still show.
            App.Do(() => { DataGridView grid = Viewer(rep).Controls.OfType<DataGridView>().Single(); grid.CurrentCell = grid[grid.ColumnCount - 1, 0]; });

            ClickBox(rep, "pictureBoxChartRepBtn");
            Assert.IsType<SweetOther.AnsweredReportChart>(Viewer(rep).ReportSource);
            Assert.Equal(notAnswered, Convert.ToInt32(Rows(rep).First().Cells["NotAnswered5"].Value));
            App.Do(() => App.Field<ComboBox>(rep, "lessonCombo").SelectedIndex = 1);
            Assert.IsType<SweetOther.AnsweredOneLessonReportChart>(Viewer(rep).ReportSource);
            Assert.Equal(notAnswered, Convert.ToInt32(Rows(rep).Last().Cells["NotAnswered"].Value));
            Assert.True(App.Do(() => rep.Visible));

            ClickBox(rep, "pictureBoxUserHistoryRepBtn");
            Assert.IsType<SweetOther.UserHistoryReportTable>(Viewer(rep).ReportSource);
            Assert.Equal(Count("select count(*) from UserHistory where UserCode=?", SweetLibrary.UserCode), Rows(rep).Length);

            ClickBox(rep, "pictureBoxCloseBtn");
            App.WaitFor(() => !App.Do(() => rep.Visible));
            App.Home(part);
        }

        [Fact]
        public void ProgressReportWithFourPhasesShowsEachPhaseInItsOwnColumn()
        {
            App.Start();
            // Unit 2 holds four phases of 15 exercises: two right, none right (one wrong answer)
            // twice, then one right.
            int[][] phases = { new[] { 2, 0 }, new[] { 0, 1 }, new[] { 0, 1 }, new[] { 1, 0 } };
            for (int p = 0; p < 4; p++)
                App.Scalar("insert into LessonPoint (UserCode,CDNo,IsClassBook,LessonNo,EqLessonNo,Phase,TotalExercises,TotalPoints,TotalWrongAnswered) values(?,?,1,2,2,?,15,?,?)",
                    SweetLibrary.UserCode, SweetLibrary.BookNo, p + 1, phases[p][0], phases[p][1]);
            try
            {
                LearningPart part = OpenLesson();
                ProgressReport rep = OpenReport(part);
                // The newest phase stands in column 2, the first in column 5.
                ClickBox(rep, "pictureBoxProgressRepBtn");
                ClickBox(rep, "pictureBoxGridRepBtn");
                DataGridViewRow unit2 = Rows(rep)[1];
                Assert.Equal(new[] { "-", "%7", "%0", "%0", "%13" }, App.Do(() => new[] { "1", "2", "3", "4", "5" }.Select(c => unit2.Cells[c].Value.ToString()).ToArray()));
                ClickBox(rep, "pictureBoxAnswerRepBtn");
                ClickBox(rep, "pictureBoxGridRepBtn");
                unit2 = Rows(rep)[1];
                Assert.Equal(new[] { "1 0 14", "0 1 14", "0 1 14", "2 0 13" }, App.Do(() => new[] { "2", "3", "4", "5" }.Select(c => unit2.Cells["Correct" + c].Value + " " + unit2.Cells["Wrong" + c].Value + " " + unit2.Cells["NotAnswered" + c].Value).ToArray()));

                // The unit's chart is given the grid's phases, with none in column 1.
                ClickBox(rep, "pictureBoxProgressRepBtn");
                ClickBox(rep, "pictureBoxChartRepBtn");
                App.Begin(() => App.Field<ComboBox>(rep, "lessonCombo").SelectedIndex = 2);
                App.WaitFor(() => App.Do(() => Viewer(rep).ReportSource is SweetOther.PercentOneLessonReportChart), 10);
                Assert.Equal(new[] { "", "0.07", "0", "0", "0.13" }, App.Do(() => App.Field<DataTable>(rep, "reportPercentOneLessonDataTable").Rows.Cast<DataRow>().Select(r => r["Percent"].ToString()).ToArray()));
                ClickBox(rep, "pictureBoxCloseBtn");
                App.WaitFor(() => !App.Do(() => rep.Visible));
                App.Home(part);
            }
            finally
            {
                App.Scalar("delete from LessonPoint where UserCode=? and EqLessonNo=2", SweetLibrary.UserCode);
            }
        }

        [Fact]
        public void ProgressReportOfAUserWhoseFirstReportedUnitIsTheThirdKeepsEachUnitInItsRow()
        {
            App.Start();
            LearningPart part = OpenLesson();
            // A level of three units; the user's only phase is in unit 3: 3 right and 1 wrong of 15.
            byte units = SweetLibrary.endUnit;
            App.Scalar("update LessonPoint set UserCode=? where UserCode=?", -SweetLibrary.UserCode, SweetLibrary.UserCode);
            App.Scalar("insert into LessonPoint (UserCode,CDNo,IsClassBook,LessonNo,EqLessonNo,Phase,TotalExercises,TotalPoints,TotalWrongAnswered) values(?,?,1,3,3,1,15,3,1)", SweetLibrary.UserCode, SweetLibrary.BookNo);
            try
            {
                SweetLibrary.endUnit = 3;
                ProgressReport rep = OpenReport(part);
                ClickBox(rep, "pictureBoxProgressRepBtn");
                ClickBox(rep, "pictureBoxGridRepBtn");
                Assert.Equal(new[] { "Unit 1 -", "Unit 2 -", "Unit 3 %20", "Unit 4 -" }, App.Do(() => Rows(rep).Select(r => r.Cells["Part"].Value + " " + r.Cells["5"].Value).ToArray()));
                ClickBox(rep, "pictureBoxAnswerRepBtn");
                ClickBox(rep, "pictureBoxGridRepBtn");
                Assert.Equal(new[] { "0 0 0", "0 0 0", "3 1 11", "0 0 0" }, App.Do(() => Rows(rep).Select(r => r.Cells["Correct5"].Value + " " + r.Cells["Wrong5"].Value + " " + r.Cells["NotAnswered5"].Value).ToArray()));
                ClickBox(rep, "pictureBoxCloseBtn");
                App.WaitFor(() => !App.Do(() => rep.Visible));
                App.Home(part);
            }
            finally
            {
                SweetLibrary.endUnit = units;
                App.Scalar("delete from LessonPoint where UserCode=?", SweetLibrary.UserCode);
                App.Scalar("update LessonPoint set UserCode=? where UserCode=?", SweetLibrary.UserCode, -SweetLibrary.UserCode);
            }
        }

        [Fact]
        public void ProgressReportOneLessonChartOfAnUnvisitedUnitSaysThereIsNoChart()
        {
            App.Start();
            LearningPart part = OpenLesson();
            ProgressReport rep = OpenReport(part);
            ClickBox(rep, "pictureBoxProgressRepBtn");
            ClickBox(rep, "pictureBoxChartRepBtn");

            List<string> said = App.Reply(DialogResult.OK);
            App.Do(() => App.Field<ComboBox>(rep, "lessonCombo").SelectedIndex = 2);
            Assert.Contains("نموداری برای نمایش وجود ندارد", said.Single());
            Assert.IsType<SweetOther.PercentReportChart>(Viewer(rep).ReportSource);

            ClickBox(rep, "pictureBoxCloseBtn");
            App.WaitFor(() => !App.Do(() => rep.Visible));
            App.Home(part);
        }

        //==================== network edition

        [Fact]
        public void NetworkAdminAddsListsResetsDeletesUserAndOpensReports()
        {
            App.Start();
            string userName = SweetLibrary.UserName;
            SweetLibrary.NetworkVersion = true;
            try
            {
                ConfigurationNetwork conf = OpenAdminSettings();
                AddNetworkUser(conf, "Nima", "pw1");
                int code = Count("select Code from SweetUser where Name=?", "Nima");

                App.Begin(() => App.Click(App.Field<MyButton>(conf, "userListBtn")));
                UsersList list = App.Opened<UsersList>();
                DataGridView grid = App.Field<DataGridView>(list, "reportGrid");
                App.WaitFor(() => App.Do(() => grid.Rows.Cast<DataGridViewRow>().Any(r => (string)r.Cells["Name"].Value == "Nima" && (string)r.Cells["LevelStr"].Value == "Level 1")));

                App.Do(() => grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells["Name"].Value == "Nima").Cells["Name"]);
                App.Do(() => App.Click(App.Field<MyButton>(list, "resetPasswordBtn")));
                Assert.Equal(1, Count("select IsPasswordReset from SweetUser where Code=?", code));

                App.Reply(DialogResult.Yes);
                App.Do(() => App.Click(App.Field<MyButton>(list, "deleteBtn")));
                Assert.Equal(0, Count("select count(*) from SweetUser where Code=?", code));
                Assert.DoesNotContain("Nima", App.Do(() => grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells["Name"].Value).ToArray()));
                App.Do(() => list.Close());
                App.WaitFor(() => !App.Do(() => list.Visible));

                OpensAndCloses<TopUsersReport>(conf, "TopUsersRepBtn");
                OpensAndCloses<CompareUserReportChart>(conf, "userCompareBtn");
                OpensAndCloses<ProgressReportByUser>(conf, "userProgressRepBtn");
                App.Do(() => conf.Close());
                App.WaitFor(() => !App.Do(() => conf.Visible));
            }
            finally
            {
                SweetLibrary.NetworkVersion = false;
                SweetLibrary.UserName = userName;
            }
        }

        [Fact]
        public void NetworkLoginChecksAndChangesPasswordThenStopsAtTheMissingKey()
        {
            App.Start();
            string avDataPath = SweetLibrary.avDataPath;
            SweetLibrary.NetworkVersion = true;
            try
            {
                ConfigurationNetwork conf = OpenAdminSettings();
                AddNetworkUser(conf, "Reza", "pw1");
                App.Do(() => conf.Close());
                App.WaitFor(() => !App.Do(() => conf.Visible));

                App.Begin(() => App.Click(App.Field<PictureBox>(App.Main, "pictureBoxChangeUserBtn")));
                LoginNetwork login = App.Opened<LoginNetwork>();
                ComboBox users = App.Field<ComboBox>(login, "usersCombo");
                App.Do(() => users.SelectedIndex = users.FindStringExact("Reza"));
                TextBox password = App.Field<TextBox>(login, "password");

                List<string> said = App.Reply(DialogResult.OK);
                App.Do(() => { password.Text = "bad"; App.Click(App.Field<MyButton>(login, "OkBtn")); });
                Assert.Equal("کلمه رمز درست نیست!", said.Single());

                App.Answer<ChangePassword>(f => { App.Field<TextBox>(f, "password1").Text = "pw2"; App.Field<TextBox>(f, "password2").Text = "pw2"; App.Click(App.Field<MyButton>(f, "OkBtn")); });
                App.Do(() => { password.Text = "pw1"; App.Click(App.Field<MyButton>(login, "changePasswordBtn")); });
                Assert.Equal(LoginNetwork.Encode("Reza", "pw2"), App.Scalar("select Passwordd from SweetUser where Name=?", "Reza"));

                // The password typed passes; the hardware key is not found and the data path is taken away.
                said = App.Reply(DialogResult.OK);
                App.Do(() => App.Click(App.Field<MyButton>(login, "OkBtn")));
                App.WaitFor(() => !App.Do(() => login.Visible));
                Assert.Equal("قفل نرم افزار پیدا نشد", said.Single());
                Assert.Equal("", SweetLibrary.avDataPath);
                Assert.Equal(0, Count("select IsLogin from SweetUser where Name=?", "Reza"));
            }
            finally
            {
                SweetLibrary.NetworkVersion = false;
                SweetLibrary.avDataPath = avDataPath;
                App.Answer<Login>(f => { ComboBox c = App.Field<ComboBox>(f, "usersCombo"); c.SelectedIndex = c.FindStringExact(App.FirstUser); App.Click(App.Field<MyButton>(f, "OkBtn")); });
                App.Do(() => App.Click(App.Field<PictureBox>(App.Main, "pictureBoxChangeUserBtn")));
            }
            Assert.Equal(App.FirstUser, SweetLibrary.UserName);
        }

        [Fact]
        public void OnlineUsersListShowsTheActiveUserAndRefusesLoggingOutOneself()
        {
            App.Start();
            SweetLibrary.NetworkVersion = true;
            try
            {
                // Main marks the current user online when the user has used the program lately.
                SweetLibrary.keyPressedOrMouseClickedByUser = true;
                App.Do(() => { App.Call(App.Main, "userActivationTimer_Tick", App.Main, EventArgs.Empty); App.Main.userActivationTimer.Enabled = false; });

                ConfigurationNetwork conf = OpenAdminSettings();
                App.Begin(() => App.Click(App.Field<MyButton>(conf, "onlineUsersListBtn")));
                OnlineUsersList online = App.Opened<OnlineUsersList>();
                DataGridView grid = App.Field<DataGridView>(online, "reportGrid");
                App.WaitFor(() => App.Do(() => grid.Rows.Cast<DataGridViewRow>().Any(r => (string)r.Cells["Name"].Value == App.FirstUser && true.Equals(r.Cells["ActiveStatus"].Value))));

                App.Do(() => grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells["Name"].Value == App.FirstUser).Cells["Name"]);
                List<string> said = App.Reply(DialogResult.OK);
                App.Do(() => App.Click(App.Field<MyButton>(online, "makeUserLogoutBtn")));
                Assert.Equal("مجاز به Logout خودتان نیستید !!!", said.Single());
                Assert.Equal(1, Count("select IsLogin from SweetUser where Code=?", SweetLibrary.UserCode));

                App.Do(() => online.Close());
                App.WaitFor(() => !App.Do(() => online.Visible));
                App.Do(() => conf.Close());
                App.WaitFor(() => !App.Do(() => conf.Visible));
            }
            finally
            {
                SweetLibrary.NetworkVersion = false;
            }
        }

        //==================== helpers

        // The last lesson button of Main opens the part the user visited last.
        static LearningPart OpenLesson()
        {
            App.Do(() => App.Click(App.Field<PictureBox>(App.Main, "pictureBoxLastLessonBtn")));
            return App.OpenedPart();
        }

        static ProgressReport OpenReport(LearningPart part)
        {
            App.Begin(() => App.Click(App.Field<PictureBox>(part, "pictureBoxProgressBtn")));
            return App.Opened<ProgressReport>();
        }

        static ConfigurationNetwork OpenAdminSettings()
        {
            App.Begin(() => App.Click(App.Field<PictureBox>(App.Main, "pictureBoxConfigurationBtn")));
            return App.Opened<ConfigurationNetwork>();
        }

        static void AddNetworkUser(ConfigurationNetwork conf, string name, string password)
        {
            App.Answer<NewUserNetwork>(f => { App.Field<TextBox>(f, "userName").Text = name; App.Field<TextBox>(f, "password").Text = password; App.Click(App.Field<MyButton>(f, "OkBtn")); });
            App.Do(() => App.Click(App.Field<MyButton>(conf, "newUserBtn")));
        }

        static void OpensAndCloses<T>(ConfigurationNetwork conf, string button) where T : Form
        {
            App.Begin(() => App.Click(App.Field<MyButton>(conf, button)));
            T form = App.Opened<T>();
            // As a user closes it: once it is the active window (Mono drops a close that comes while the modal ConfigurationNetwork is still active).
            App.WaitFor(() => App.Do(() => Form.ActiveForm == form));
            App.Do(() => form.Close());
            App.WaitFor(() => !App.Do(() => form.Visible));
        }

        static void ClickBox(Form form, string name)
        {
            App.Do(() => App.Click(App.Field<PictureBox>(form, name)));
        }

        static CrystalDecisions.Windows.Forms.CrystalReportViewer Viewer(ProgressReport rep)
        {
            return App.Field<CrystalDecisions.Windows.Forms.CrystalReportViewer>(rep, "crystalReportViewer1");
        }

        static DataGridViewRow[] Rows(ProgressReport rep)
        {
            return App.Do(() => Viewer(rep).Controls.OfType<DataGridView>().Single().Rows.Cast<DataGridViewRow>().ToArray());
        }

        static string SelectedWord(Dictionary dict)
        {
            return App.Do(() => dict.Controls.OfType<MyLabel>().Where(l => l.ForeColor == Color.Black).Select(l => l.Text).FirstOrDefault());
        }

        static string[] Meaning(Dictionary dict)
        {
            return App.Do(() => App.Field<Panel>(dict, "dscrpPanel").Controls.OfType<Label>().Select(l => l.Text).ToArray());
        }

        /// <summary>
        /// The unit 1 phase that the report's right-hand column shows: phase 1 until five phases
        /// are saved, then phase 5.
        /// </summary>
        static DataRow ShownPhaseRow()
        {
            int phases = Count("select count(*) from LessonPoint where UserCode=? and CDNo=? and EqLessonNo=1", SweetLibrary.UserCode, SweetLibrary.BookNo);
            DataTable table = App.Query("select * from LessonPoint where UserCode=? and CDNo=? and EqLessonNo=1 and Phase=?", SweetLibrary.UserCode, SweetLibrary.BookNo, phases < 5 ? 1 : 5);
            return table.Rows[0];
        }

        static int Count(string sql, params object[] values)
        {
            return Convert.ToInt32(App.Scalar(sql, values));
        }
    }
}
