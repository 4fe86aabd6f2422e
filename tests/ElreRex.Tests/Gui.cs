using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ElreRex;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace ElreRex.Tests
{
    /// <summary>
    /// Runs test bodies on one UI thread, pumps messages while waiting, answers the modal dialogs
    /// the handlers open (recording their text), and reaches the forms' private members.
    /// </summary>
    public static class Gui
    {
        static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();
        static ApiServer.Server server;
        /// <summary>Texts of the dialogs answered, in order.</summary>
        public static readonly List<string> Dialogs = new List<string>();
        /// <summary>Answers for the next dialogs; OK when empty.</summary>
        public static readonly Queue<DialogResult> Answers = new Queue<DialogResult>();

        static Gui()
        {
            Thread ui = new Thread(() => { foreach (Action a in work.GetConsumingEnumerable()) a(); }) { IsBackground = true };
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();
        }

        /// <summary>
        /// Runs the body on the UI thread with a dialog answerer, the API stand-in and a fresh
        /// local database; rethrows what it throws.
        /// </summary>
        public static void Run(Action body)
        {
            Exception error = null;
            using (ManualResetEventSlim done = new ManualResetEventSlim())
            {
                work.Add(() =>
                {
                    System.Windows.Forms.Timer answerer = new System.Windows.Forms.Timer { Interval = 50 };
                    answerer.Tick += (s, e) => AnswerDialog();
                    try
                    {
                        Start();
                        answerer.Start();
                        body();
                    }
                    catch (Exception ex) { error = ex; }
                    finally
                    {
                        answerer.Dispose();
                        foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) f.Dispose();
                        done.Set();
                    }
                });
                done.Wait();
            }
            if (error != null) throw new Exception(error.Message, error);
        }

        static void Start()
        {
            Dialogs.Clear();
            Answers.Clear();
            if (server == null)
            {
                server = ApiServer.Server.Start();
                SetApiUrl(server.Url);
            }
            File.Delete(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ElreRex.db"));
        }

        static void SetApiUrl(string url)
        {
            object settings = typeof(Form_Login).Assembly.GetType("ElreRex.Properties.Settings").GetProperty("Default").GetValue(null);
            settings.GetType().GetProperty("ApiUrl").SetValue(settings, url);
        }

        /// <summary>Runs the body while the API can't be reached (a closed local port).</summary>
        public static void ApiDown(Action body)
        {
            SetApiUrl("http://127.0.0.1:1/api");
            try { body(); }
            finally { SetApiUrl(server.Url); }
        }

        /// <summary>The API stand-in's data.</summary>
        public static Newtonsoft.Json.Linq.JObject Data => server.Data;

        static void AnswerDialog()
        {
            Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal);
            if (dialog == null) return;
            Dialogs.Add(DialogText(dialog));
            dialog.DialogResult = Answers.Count > 0 ? Answers.Dequeue() : DialogResult.OK;
        }

        static string DialogText(Form dialog)
        {
            // Mono's MessageBox draws its text itself and keeps it in a field.
            FieldInfo text = dialog.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
            if (text != null) return (string)text.GetValue(dialog);
            return string.Join(" ", dialog.Controls.OfType<Label>().Select(l => l.Text));
        }

        /// <summary>Pumps messages until the condition holds; fails after the timeout.</summary>
        public static void WaitFor(Func<bool> condition, int seconds = 15)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!condition())
            {
                if (DateTime.Now > end) throw new TimeoutException("condition not met");
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>Pumps messages for a while.</summary>
        public static void Pump(int milliseconds = 300)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (DateTime.Now < end) { Application.DoEvents(); Thread.Sleep(10); }
        }

        /// <summary>Signs in as the sample user through the sign-in dialog.</summary>
        public static void SignIn()
        {
            Form_Login login = new Form_Login();
            login.Show();
            login.text_User.Text = "agent1";
            login.text_Password.Text = "1234";
            login.button_Login.PerformClick();
            login.Dispose();
        }

        /// <summary>Loads the sample agents of stubs/RegionsDtl.sql into the local database.</summary>
        public static void LoadRegions()
        {
            DataAccessLayer db = new DataAccessLayer();
            foreach (string sql in File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "RegionsDtl.sql")).Split(';'))
                if (sql.Trim() != "") db.InsertAndUpdate_Data(sql);
        }

        const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        /// <summary>A field of an object (a form's control), or a static field of a type.</summary>
        public static T Get<T>(object owner, string name)
        {
            Type type = owner as Type ?? owner.GetType();
            return (T)type.GetField(name, Any).GetValue(owner is Type ? null : owner);
        }

        public static void Set(object owner, string name, object value)
        {
            Type type = owner as Type ?? owner.GetType();
            type.GetField(name, Any).SetValue(owner is Type ? null : owner, value);
        }

        /// <summary>Calls a private method (a handler) of the object.</summary>
        public static object Call(object owner, string name, params object[] args)
        {
            Type type = owner as Type ?? owner.GetType();
            return type.GetMethods(Any).First(m => m.Name == name && m.GetParameters().Length == args.Length).Invoke(owner is Type ? null : owner, args);
        }

        public static Type Program => typeof(Form_Login).Assembly.GetType("ElreRex.Program");
    }
}
