/*
 * Drives the program's forms as a user would: each test runs on a thread of its own with its own
 * message queue, and the registry is pointed at a temporary folder before anything opens it.
 */
using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PhoneSearcher.Tests
{
    static class Program
    {
        public const string KeyName = @"Software\PhoneSearcher";

        static Program()
        {
            // Mono keeps the current user's registry under this folder; set before first use.
            string folder = Path.Combine(Path.GetTempPath(), "phonesearcher-tests-" + Guid.NewGuid().ToString("N"));
            typeof(object).Assembly.GetType("Microsoft.Win32.KeyHandler")
                .GetField("user_store", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, folder);
        }

        /// <summary>
        /// Runs the body on a new thread, with the stored settings given (or none), and rethrows
        /// what it throws.
        /// </summary>
        public static void Run(Action body, int? minutesUsed = null)
        {
            Registry.CurrentUser.DeleteSubKeyTree(KeyName, false);
            if (minutesUsed.HasValue)
                Registry.CurrentUser.CreateSubKey(KeyName).SetValue("Minutes", minutesUsed.Value);

            Exception error = null;
            Thread thread = new Thread(() =>
            {
                try { body(); }
                catch (Exception ex) { error = ex; }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            Assert.True(thread.Join(TimeSpan.FromSeconds(60)), "the test's window thread hung");
            if (error != null)
                throw new Exception(error.Message, error);
        }

        public static T Field<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(target);
        }

        public static object Call(object target, string name, params object[] args)
        {
            return target.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(target, args);
        }

        /// <summary>
        /// Hands the next modal dialog of type T shown on this thread to the action, tick after
        /// tick until it is gone, as a dialog may not take a click before it is ready.
        /// </summary>
        public static void WhenShown<T>(Action<T> action) where T : Form
        {
            T dialog = null;
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 50;
            timer.Tick += delegate
            {
                foreach (Form form in Application.OpenForms)
                {
                    if (dialog == null && form is T && form.Modal && form.Visible)
                    {
                        dialog = (T)form;
                        dialog.VisibleChanged += delegate { timer.Stop(); };
                    }
                }
                if (dialog != null)
                    action(dialog);
            };
            timer.Start();
        }

        /// <summary>
        /// Starts the program's main window and takes the trial at the licence dialog.
        /// </summary>
        public static MainForm StartTrial()
        {
            WhenShown<LicenseForm>(dialog => Field<Button>(dialog, "buttonTrial").PerformClick());
            MainForm form = new MainForm();
            form.Show();
            return form;
        }
    }
}
