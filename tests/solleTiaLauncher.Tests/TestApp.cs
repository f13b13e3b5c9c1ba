using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using _solleTiaLauncher;
using Xunit;

// One program at a time: the forms share Config's static state and one display.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace solleTiaLauncher.Tests
{
    /// <summary>
    /// Starts the program's main window as Program.Main does and drives its menus, buttons and
    /// dialogs. The test runner runs from the output folder, so Config.MAIN_PATH is that folder.
    /// </summary>
    internal static class TestApp
    {
        private const BindingFlags All = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;
        public static readonly string GameDir = Path.Combine(Config.MAIN_PATH, "Mabinogi");
        /// <summary>
        /// test.sh points the runner's settings at the stand-ins: the patch text is this file, the
        /// mail server stand-in listens on SmtpPort.
        /// </summary>
        public static readonly string PatchFile = new Uri(ConfigurationManager.AppSettings["PatchTextUrl"]).LocalPath;
        public static readonly int SmtpPort = int.Parse(ConfigurationManager.AppSettings["SmtpPort"]);

        /// <summary>
        /// Registers the game folder, writes an INI whose run password is empty (so no password
        /// is asked) and lets prepare add to it, then shows FormMain, which runs FormMain_Load.
        /// </summary>
        public static FormMain Start(Action<FormMain, iniUtil> prepare = null)
        {
            FirstStart();
            FormMain frmMain = new FormMain(new string[0]);
            iniUtil ini = new iniUtil(Config.INI_PATH);
            ini.SetIniValue("C", "U", frmMain.AESEncrypt256(""));
            if (prepare != null) prepare(frmMain, ini);
            frmMain.Show();
            return frmMain;
        }

        /// <summary>
        /// The machine of a first start: the game folder is registered, no INI is there yet and
        /// no account is loaded.
        /// </summary>
        public static void FirstStart()
        {
            Directory.CreateDirectory(GameDir);
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Nexon\Mabinogi"))
            {
                key.SetValue("", GameDir);
            }
            Config.ACCOUNT_LIST.Clear();
            File.Delete(Config.INI_PATH);
        }

        public static T Get<T>(object obj, string name)
        {
            for (Type type = obj.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, All);
                if (field != null) return (T)field.GetValue(obj);
            }
            throw new MissingFieldException(obj.GetType().Name, name);
        }

        public static void Menu(FormMain frmMain, string item)
        {
            Get<ToolStripMenuItem>(frmMain, item).PerformClick();
        }

        /// <summary>
        /// A click on a button or a check box (which it toggles), as the mouse gives it.
        /// </summary>
        public static void Click(object form, string control)
        {
            typeof(Control).GetMethod("OnClick", All).Invoke(Get<Control>(form, control), new object[] { EventArgs.Empty });
        }

        public static void Type(object form, string textBox, string text)
        {
            Get<TextBox>(form, textBox).Text = text;
        }

        public static void Call(object obj, string method, params object[] args)
        {
            obj.GetType().GetMethod(method, All).Invoke(obj, args);
        }

        public static string Log(FormMain frmMain)
        {
            return Get<TextBox>(frmMain, "txtLog").Text;
        }

        /// <summary>
        /// Runs action and answers the modal dialogs it opens: a MessageBox is closed and its
        /// text returned, an input box gets the next of inputs and its OK.
        /// </summary>
        public static List<string> Answer(Action action, params string[] inputs)
        {
            return Answer(action, new List<string>(), new Queue<string>(inputs));
        }

        /// <summary>
        /// Pumps the message loop until done(texts of the MessageBoxes answered so far) or the
        /// timeout, and returns those texts.
        /// </summary>
        public static List<string> WaitFor(Func<List<string>, bool> done, int seconds = 20)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            List<string> texts = new List<string>();
            return Answer(() =>
            {
                while (!done(texts) && DateTime.Now < end)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(20);
                }
            }, texts, new Queue<string>());
        }

        private static List<string> Answer(Action action, List<string> texts, Queue<string> inputs)
        {
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    FieldInfo text = form.GetType().GetField("msgbox_text", All);
                    if (text != null) texts.Add((string)text.GetValue(form));
                    else form.Controls.OfType<TextBox>().First().Text = inputs.Dequeue();
                    form.DialogResult = DialogResult.OK;
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Stop();
                timer.Dispose();
            }
            return texts;
        }

        /// <summary>
        /// The checkout's stubs folder, found above the output folder.
        /// </summary>
        public static string StubsDir
        {
            get
            {
                DirectoryInfo dir = new DirectoryInfo(Config.MAIN_PATH);
                while (!Directory.Exists(Path.Combine(dir.FullName, "stubs"))) dir = dir.Parent;
                return Path.Combine(dir.FullName, "stubs");
            }
        }
    }
}
