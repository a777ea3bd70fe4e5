using System;
using System.Windows.Forms;

namespace Accounting
{
    static class Program
    {
        /// <summary>Opens the session from the settings file, then the main window.</summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            try
            {
                Lib.Login.Start();
            }
            catch (Exception ex)
            {
                Lib.Error.Handle("ورود به برنامه انجام نشد.", ex);
                return;
            }
            // An exception in a form's handler is shown and the program goes on, as Windows Forms does on its own host.
            Application.ThreadException += (s, e) => Lib.Error.Handle("", e.Exception);
            Application.Run(new frmMain());
        }
    }
}
