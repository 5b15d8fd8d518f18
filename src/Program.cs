using System;
using System.Windows.Forms;

namespace Powmodoro
{
    static class Program
    {
        /// <summary>
        /// Opens the options window; the tray icon and the reminders live as long as it does.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new frmOpciones());
        }
    }
}
