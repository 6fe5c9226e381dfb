using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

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
            // The opening splash closes on a key, as a user closes it.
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
