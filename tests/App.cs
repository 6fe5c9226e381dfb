using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Mono.Data.Sqlite;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Fennoro.Tests
{
    /// <summary>
    /// The program as a user starts it: SweetInit.Start on its own UI thread, from the build's
    /// output folder, for the whole test run. Dialogs are answered as a user would, by the answers
    /// queued with Answer; every test step runs on the UI thread through Do.
    /// </summary>
    public static class App
    {
        public const string FirstUser = "Sara";
        static readonly List<KeyValuePair<Type, Action<Form>>> answers = new List<KeyValuePair<Type, Action<Form>>>();
        static readonly HashSet<Form> answered = new HashSet<Form>();
        static Thread ui;

        public static Main Main { get { return SweetLibrary.mainForm; } }

        public static string Dir { get { return AppDomain.CurrentDomain.BaseDirectory; } }

        /// <summary>
        /// Starts the program once, and again after a test closed it: the level choice takes level 2
        /// ("Level 1"); on the very first start the database is new and the login makes a new user,
        /// later the login takes the level's last user.
        /// </summary>
        public static void Start()
        {
            if (ui != null && ui.IsAlive && !Main.IsDisposed)
                return;
            Directory.SetCurrentDirectory(Dir);
            // The opening splash is closed as soon as it shows.
            Answer<OpeningForm>(f => f.Close());
            Answer<LevelSelect>(f => Click(f.Controls.OfType<Button>().First(b => b.Text == "Level 1")));
            if (ui == null)
            {
                File.Delete(Path.Combine(Dir, "SweetResources", "Fennoro.mdb"));
                Answer<Login>(f => Click(Field<MyButton>(f, "newUserBtn")));
                Answer<NewUser>(f => { Field<TextBox>(f, "userName").Text = FirstUser; Click(Field<MyButton>(f, "OkBtn")); });
            }
            else
            {
                // The program that a test closed ends first; a new process starts with this cleared.
                if (!ui.Join(60000))
                    throw new TimeoutException("the program did not end");
                SweetLibrary.exitApplication = false;
                Answer<Login>(f => Click(Field<MyButton>(f, "OkBtn")));
            }
            SweetLibrary.mainForm = null;
            ui = new Thread(() =>
            {
                System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
                timer.Tick += delegate { AnswerOpenForms(); };
                timer.Start();
                new SweetInit().Start();
                timer.Dispose();
            });
            ui.SetApartmentState(ApartmentState.STA);
            ui.IsBackground = true;
            ui.Start();
            WaitFor(() => Main != null && Main.IsHandleCreated && Do(() => Main.Visible));
            // Main does its first-time work when it is first activated.
            WaitFor(() => !SweetLibrary.firstPass);
        }

        /// <summary>
        /// Queues the answer to the next form of type T that opens.
        /// </summary>
        public static void Answer<T>(Action<T> answer) where T : Form
        {
            lock (answers)
                answers.Add(new KeyValuePair<Type, Action<Form>>(typeof(T), f => answer((T)f)));
        }

        static void AnswerOpenForms()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                if (!form.Visible || answered.Contains(form))
                    continue;
                KeyValuePair<Type, Action<Form>> answer;
                lock (answers)
                {
                    answer = answers.FirstOrDefault(a => a.Key == form.GetType());
                    if (answer.Value == null)
                        continue;
                    answers.Remove(answer);
                }
                // A dialog shown again (a message box is reused) is answered again.
                answered.Add(form);
                EventHandler hidden = null;
                hidden = delegate { if (!form.Visible) { answered.Remove(form); form.VisibleChanged -= hidden; } };
                form.VisibleChanged += hidden;
                // Answered after this tick, so that a dialog it opens runs its own loop.
                form.BeginInvoke(answer.Value, form);
            }
        }

        /// <summary>
        /// Queues the user's answers to the next message boxes, in order; the list gets each
        /// message as it is answered. A message box shown again (the program reuses one for
        /// several messages) is answered again.
        /// </summary>
        public static List<string> Reply(params DialogResult[] buttons)
        {
            List<string> said = new List<string>();
            foreach (DialogResult button in buttons)
                Answer<FarsiMsg>(f =>
                {
                    string message = f.Controls.OfType<Label>().First().Text;
                    Click(f.Controls.OfType<Button>().First(b => b.DialogResult == button));
                    lock (said)
                        said.Add(message);
                });
            return said;
        }

        public static void WaitFor(Func<bool> condition, int seconds = 60)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!condition())
            {
                if (DateTime.Now > end)
                    throw new TimeoutException("the program did not reach the expected state");
                Thread.Sleep(100);
            }
        }

        public static T Do<T>(Func<T> step)
        {
            return (T)Main.Invoke(step);
        }

        public static void Do(Action step)
        {
            Main.Invoke(step);
        }

        /// <summary>
        /// Starts a step that opens a modal dialog and returns without waiting for it.
        /// </summary>
        public static void Begin(Action step)
        {
            Main.BeginInvoke(step);
        }

        /// <summary>
        /// Waits for the open form of type T, as the user sees it.
        /// </summary>
        public static T Opened<T>() where T : Form
        {
            T form = null;
            WaitFor(() => (form = Do(() => Application.OpenForms.OfType<T>().LastOrDefault(f => f.Visible))) != null);
            return form;
        }

        /// <summary>
        /// The book's contents (class book unless told), its first unit, a lesson and a part, as the
        /// user clicks them (counted from 1); then the practice button of the sub-part, when one is
        /// asked for and the part did not open on it. The part once it is ready and shows alone.
        /// </summary>
        public static LearningPart OpenPart(int lesson, int part, int sub = 0, string bookBtn = "pictureBoxClassBookBtn")
        {
            LearningPart form = PickPart(OpenLessons(bookBtn), lesson, part);
            if (sub > 0)
            {
                MyPictureBox practiceBtn = Field<MyPictureBox[]>(form, "PracticeBtn")[sub - 1];
                if (practiceBtn != null && !practiceBtn.AlwaysClicked)
                    form = ClickPracticeButton(form, sub);
            }
            return form;
        }

        /// <summary>
        /// The book's contents and its first unit, as the user clicks them: the unit's lessons.
        /// </summary>
        public static LessonParts OpenLessons(string bookBtn = "pictureBoxClassBookBtn")
        {
            Do(() => Click(Field<PictureBox>(Main, bookBtn)));
            Contents contents = Opened<Contents>();
            Do(() => Click(Field<List<MyPictureBox>>(contents, "lessonButtons")[0]));
            return Opened<LessonParts>();
        }

        /// <summary>
        /// A lesson and a part of the unit's lessons (counted from 1), as the user clicks them.
        /// </summary>
        public static LearningPart PickPart(LessonParts parts, int lesson, int part)
        {
            WaitFor(() => Do(() => Field<List<MyPictureBox>>(parts, "partButtons").Count(b => b.Visible) >= lesson));
            Do(() => Click(Field<List<MyPictureBox>>(parts, "partButtons")[lesson - 1]));
            WaitFor(() => Do(() => Field<List<MyPictureBox>>(parts, "part2Buttons").Count(b => b.Visible) >= part));
            Do(() => Click(Field<List<MyPictureBox>>(parts, "part2Buttons")[part - 1]));
            return OpenedPart();
        }

        /// <summary>
        /// The part's practice button of the sub-part (counted from 1): the part closes and the
        /// sub-part opens in its place.
        /// </summary>
        public static LearningPart ClickPracticeButton(LearningPart form, int sub)
        {
            Do(() => Click(Field<MyPictureBox[]>(form, "PracticeBtn")[sub - 1]));
            WaitFor(() => Do(() => form.IsDisposed));
            return OpenedPart();
        }

        /// <summary>
        /// The part that opened, once it is ready, its own timer has hidden Main and the screens
        /// before it are closed.
        /// </summary>
        public static LearningPart OpenedPart()
        {
            LearningPart part = Ready(Opened<LearningPart>());
            WaitFor(() => Do(() => !Main.Visible && Application.OpenForms.OfType<LessonDescription>().All(f => f == part || !f.Visible)));
            return part;
        }

        /// <summary>
        /// Waits until the part is ready for the user and its one-shot timer has hidden Main (half
        /// a second after it opened; Home before that leaves Main hidden).
        /// </summary>
        public static T Ready<T>(T part) where T : LearningPart
        {
            WaitFor(() => Do(() => Field<bool>(part, "isReadyForUserAction") && !Field<System.Windows.Forms.Timer>(part, "timer1").Enabled));
            return part;
        }

        /// <summary>
        /// Waits until the lesson screen has been scaled to the state it was given (the window
        /// manager sizes it after it is shown).
        /// </summary>
        public static T Scaled<T>(T form) where T : LessonDescription
        {
            WaitFor(() => Do(() => Field<FormWindowState>(form, "lastWindowState") == form.WindowState));
            return form;
        }

        /// <summary>
        /// The part's home button, as the user leaves it: the part saves its notes, answers and
        /// points as it closes; Main shows, and no lesson screen.
        /// </summary>
        public static void Home(LearningPart part)
        {
            Do(() => Click(Field<PictureBox>(part, "pictureBoxHomeBtn")));
            WaitFor(() => Do(() => part.IsDisposed && Main.Visible && !Application.OpenForms.OfType<LessonDescription>().Any(f => f.Visible)));
        }

        /// <summary>
        /// Runs SQL, with ? parameters, on the program's database file: the rows it gives.
        /// </summary>
        public static DataTable Query(string sql, params object[] values)
        {
            using (SqliteConnection connection = new SqliteConnection("Data Source=" + Path.Combine(Dir, "SweetResources", "Fennoro.mdb")))
            {
                SqliteCommand command = new SqliteCommand(sql, connection);
                foreach (object value in values)
                    command.Parameters.Add(new SqliteParameter { Value = value });
                DataTable table = new DataTable();
                new SqliteDataAdapter(command).Fill(table);
                return table;
            }
        }

        /// <summary>
        /// Runs SQL as Query does: the values of its first row, whole numbers as long, or { null }
        /// when it gives no row.
        /// </summary>
        public static object[] Row(string sql, params object[] values)
        {
            DataTable table = Query(sql, values);
            if (table.Rows.Count == 0)
                return new object[] { null };
            return table.Rows[0].ItemArray.Select(v => v is int || v is short || v is byte ? Convert.ToInt64(v) : v).ToArray();
        }

        /// <summary>
        /// Runs SQL as Query does: the first value of its first row.
        /// </summary>
        public static object Scalar(string sql, params object[] values)
        {
            return Row(sql, values)[0];
        }

        /// <summary>
        /// The right and wrong counts the lesson assessment saved for a sub-part of the class
        /// book's unit 1, or null when it saved none.
        /// </summary>
        public static int[] Points(int lesson, int part, int sub)
        {
            object[] row = Row("select CorrectAnswered, WrongAnswered from SubpartPoint where UserCode=? and CDNo=? and IsClassBook=1 and UnitNo=1 and LessonNo=? and PartNo=? and SubpartNo=?",
                SweetLibrary.UserCode, SweetLibrary.BookNo, lesson, part, sub);
            return row[0] == null ? null : new[] { Convert.ToInt32(row[0]), Convert.ToInt32(row[1]) };
        }

        public static void Click(Control control)
        {
            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { EventArgs.Empty });
        }

        public static T Field<T>(object owner, string name)
        {
            for (Type type = owner.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public);
                if (field != null)
                    return (T)field.GetValue(owner);
            }
            throw new MissingFieldException(owner.GetType().Name, name);
        }

        public static object Call(object owner, string name, params object[] args)
        {
            for (Type type = owner.GetType(); type != null; type = type.BaseType)
            {
                MethodInfo method = type.GetMethods(BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(m => m.Name == name && m.GetParameters().Length == args.Length);
                if (method != null)
                    return method.Invoke(owner, args);
            }
            throw new MissingMethodException(owner.GetType().Name, name);
        }
    }
}
