using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using Zaldaro.Desktop.Alert;
using Zaldaro.Desktop.Alert.Helper;
using Zaldaro.Desktop.Alert.Screens;

namespace Zaldaro.Tests
{
    /// <summary>
    /// One UI thread with a message loop for all window tests, as the program's own; the tests
    /// act on the windows through it and wait for what the windows show.
    /// </summary>
    public static class Ui
    {
        static readonly Control _invoker;

        static Ui()
        {
            var ready = new ManualResetEvent(false);
            Control invoker = null;
            var thread = new Thread(() =>
            {
                try
                {
                    invoker = new Control();
                    IntPtr handle = invoker.Handle;
                }
                finally { ready.Set(); }
                Application.Run();
            }) { IsBackground = true };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            ready.WaitOne();
            _invoker = invoker;
        }

        public static T Run<T>(Func<T> func) => (T)_invoker.Invoke(func);

        public static void Run(Action action) => _invoker.Invoke(action);

        /// <summary>Starts an action that opens a modal box, without waiting for it.</summary>
        public static void Post(Action action) => _invoker.BeginInvoke(action);

        public static void WaitFor(Func<bool> condition, string what)
        {
            for (int i = 0; i < 150; i++)
            {
                if (Run(condition)) { return; }
                Thread.Sleep(100);
            }
            Assert.True(false, "timed out waiting for " + what + "; open: " + Run(() => string.Join(", ", Application.OpenForms.Cast<Form>().Select(f => f.Name + " '" + f.Text + "'"))));
        }

        public static T Find<T>(Control parent, string name) where T : Control => (T)parent.Controls.Find(name, true).Single();

        /// <summary>A click as the user makes it, on any control.</summary>
        public static void Click(Control control) =>
            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { EventArgs.Empty });

        public static void DoubleClick(Control control) =>
            typeof(Control).GetMethod("OnDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { EventArgs.Empty });

        /// <summary>
        /// Waits for a message box, answers it with the button of that text and returns what it
        /// said.
        /// </summary>
        public static string AnswerMessageBox(string button)
        {
            Form box = null;
            WaitFor(() => (box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm")) != null, "a message box");
            return Run(() =>
            {
                string said = box.Text + "|" + string.Join("|", box.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic)
                    .Where(f => f.FieldType == typeof(string)).Select(f => (string)f.GetValue(box)));
                box.Controls.OfType<Button>().Single(b => b.Text == button).PerformClick();
                return said;
            });
        }

        public static object Field(object owner, string name) =>
            owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);

        /// <summary>A fresh settings folder, so no test sees another's settings.</summary>
        public static void FreshSettings()
        {
            Program.AppDataFolder = Path.Combine(Path.GetTempPath(), "zaldaro-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Program.AppDataFolder);
            AppSettings.Reload();
        }

        /// <summary>Logs in through the login window as a user does; returns the main window.</summary>
        public static MainScreen LogIn(AdminApiFixture api, string password = null)
        {
            LoginScreen login = Run(() =>
            {
                var screen = new LoginScreen();
                screen.Show();
                Find<TextBox>(screen, "txtEmail").Text = api.Server.Data.User.Email;
                Find<TextBox>(screen, "txtPassword").Text = password ?? api.Server.Data.User.Password;
                Find<Button>(screen, "btnLogin").PerformClick();
                return screen;
            });
            WaitFor(() => MainScreen.Instance != null && MainScreen.Instance.Visible, "the main window");
            return Run(() => MainScreen.Instance);
        }

        public static Form WaitForForm(string name, Form[] known = null)
        {
            Form form = null;
            WaitFor(() => (form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Name == name && f.Visible && (known == null || !known.Contains(f)))) != null, name);
            return form;
        }

        /// <summary>Opens a window from MainScreen's tool bar, as the user does; not one still closing.</summary>
        public static Form OpenFromMain(MainScreen main, string button, string window)
        {
            Form[] known = Run(() => Application.OpenForms.Cast<Form>().ToArray());
            Post(() => Find<ToolStrip>(main, "toolStrip").Items[button].PerformClick());
            return WaitForForm(window, known);
        }

        /// <summary>Closes every window the test left open.</summary>
        public static void CloseAll()
        {
            // Newest first, so a modal window closes before the window that opened it; then the
            // modal loops unwind.
            for (int i = 0; i < 50 && Run(() => Application.OpenForms.Count) > 0; i++)
            {
                Post(() => { foreach (Form form in Application.OpenForms.Cast<Form>().Reverse().ToList()) { form.Close(); } });
                Thread.Sleep(100);
            }
        }
    }
}
