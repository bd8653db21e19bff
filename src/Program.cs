/*
 * Enables visual styles, sets the default text rendering, then runs MainForm as the main window
 * until it closes.
 */
using System;
using System.Windows.Forms;

namespace PhoneSearcher
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            Application.Run(new MainForm());
        }
    }
}
