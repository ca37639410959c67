using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

// All tests share the one settings file under the home folder.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PhotoTouch.Tests
{
    /// <summary>
    /// Drives the program as a user does. Each test runs on a UI thread of its own, where a
    /// WinForms timer answers the message boxes and clicks OK in the folder dialog while the
    /// program's modal loop waits, noting the text of every message shown.
    /// </summary>
    class User
    {
        public static readonly string Home = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
        public static readonly string SettingsFile = Path.Combine(Home, "LANVATOTools", "SettingsPhotoTouch.ini");
        const BindingFlags hidden = BindingFlags.Instance | BindingFlags.NonPublic;

        public readonly List<string> Messages = new List<string>();
        public FormMain Main;
        readonly Queue<DialogResult> answers = new Queue<DialogResult>();
        readonly HashSet<Form> answered = new HashSet<Form>();

        static User()
        {
            // The program writes its settings under the home folder: never the real one.
            if (!Home.StartsWith(Path.GetTempPath()))
                throw new InvalidOperationException("Run the tests with a fresh HOME, as README.md says");
        }

        public static void Run(Action<User> body)
        {
            Exception failure = null;
            var thread = new Thread(() =>
            {
                var user = new User();
                var timer = new System.Windows.Forms.Timer { Interval = 50 };
                timer.Tick += (s, e) => user.AnswerOpenDialogs();
                timer.Start();
                try { body(user); }
                catch (Exception ex) { failure = ex; }
                finally
                {
                    timer.Dispose();
                    if (user.Main != null) user.Main.Dispose();
                }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.CurrentCulture = new CultureInfo("en-US");
            thread.Start();
            thread.Join();
            if (failure != null) ExceptionDispatchInfo.Capture(failure).Throw();
        }

        /// <summary>The answers to the next message boxes, in turn; OK where none is left.</summary>
        public void Answers(params DialogResult[] results)
        {
            foreach (DialogResult r in results) answers.Enqueue(r);
        }

        void AnswerOpenDialogs()
        {
            foreach (Form dialog in Application.OpenForms.Cast<Form>().ToList())
            {
                if (!dialog.Modal || !answered.Add(dialog)) continue;
                FieldInfo text = dialog.GetType().GetField("msgbox_text", hidden);
                if (text == null)
                {
                    ((Button)dialog.AcceptButton).PerformClick();
                    continue;
                }
                Messages.Add((string)text.GetValue(dialog));
                dialog.DialogResult = answers.Count > 0 ? answers.Dequeue() : DialogResult.OK;
            }
        }

        public static void WriteSettings(string folder, string risk_accept)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(SettingsFile));
            File.WriteAllText(SettingsFile, "V1.0 settings file, do not edit\nsrc_path:" + folder +
                "\nrisk_accept:" + risk_accept + "\n#end#\n");
        }

        public static string[] Settings()
        {
            return File.ReadAllLines(SettingsFile);
        }

        public static void DeleteSettings()
        {
            if (File.Exists(SettingsFile)) File.Delete(SettingsFile);
        }

        public void Start()
        {
            Main = new FormMain();
            Main.Show();
        }

        /// <summary>
        /// A start with the notice accepted and the folder saved, then a click on the folder box,
        /// whose dialog is pre-set to that folder.
        /// </summary>
        public void Start(string folder)
        {
            WriteSettings(folder, "y");
            Start();
            ClickFolderBox();
        }

        /// <summary>Clicks the folder box and picks another folder in the dialog.</summary>
        public void Choose(string folder)
        {
            Get<FolderBrowserDialog>("FolderBrowserMain").SelectedPath = folder;
            ClickFolderBox();
        }

        void ClickFolderBox()
        {
            // The folder dialog shows the same form each time, so it is to be answered anew.
            answered.Clear();
            Mouse("TbxFolder", "OnMouseClick");
        }

        public T Get<T>(string name)
        {
            return (T)typeof(FormMain).GetField(name, hidden).GetValue(Main);
        }

        public void Click(string name)
        {
            object control = Get<object>(name);
            if (control is Button)
                ((Button)control).PerformClick();
            else
                ((RadioButton)control).PerformClick();
        }

        public void Type(string name, string text)
        {
            Get<TextBox>(name).Text = text;
        }

        public void Pick(int index)
        {
            Get<ListBox>("LstBoxMain").SelectedIndex = index;
            Mouse("LstBoxMain", "OnMouseClick");
        }

        public void DoubleClick(int index)
        {
            Get<ListBox>("LstBoxMain").SelectedIndex = index;
            Mouse("LstBoxMain", "OnMouseDoubleClick");
        }

        /// <summary>Picks the file and clicks Go, as each step of a move is done.</summary>
        public void Go(int index)
        {
            Pick(index);
            Click("BtnGo");
        }

        void Mouse(string name, string handler)
        {
            typeof(Control).GetMethod(handler, hidden).Invoke(Get<Control>(name),
                new object[] { new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0) });
        }

        public string[] Listed()
        {
            return Get<ListBox>("LstBoxMain").Items.Cast<string>().ToArray();
        }

        /// <summary>A new folder holding the named files.</summary>
        public static string Photos(params string[] names)
        {
            string folder = Path.Combine(Home, "photos-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            foreach (string name in names)
                File.WriteAllBytes(Path.Combine(folder, name), new byte[] { 0xFF, 0xD8, 0xFF, 0xD9 });
            return folder;
        }

        public static string[] Files(string folder)
        {
            return Directory.GetFiles(folder).Select(Path.GetFileName).OrderBy(n => n, StringComparer.Ordinal).ToArray();
        }
    }
}
