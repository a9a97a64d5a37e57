using System;
using System.Windows.Forms;

namespace Remider_Application
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Visual styles must be enabled before any window is created to take effect.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // The message loop runs until FrmReminderApp closes.
            Application.Run(new FrmReminderApp());
        }
    }
}
