/*
 * Runs the setup form's startup and a few helpers for an installer. On load it stamps the version
 * and a Persian-calendar date into the title. It then pre-fills the form from checks on the .NET
 * runtime, process bitness, OS bitness, the install folder and the port, and can start the install
 * button's handler by itself. Other helpers read the registry for SQL Express or set checkboxes
 * from worker threads.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Collections.Generic;
using Ionic.Zip;
using System.ServiceProcess;
using System.Linq;
using System.Diagnostics;
using Microsoft.Win32;
namespace DatabaseSynchronizer
{
    public partial class frmMain : Form
    {
        private void Setup_Load(object sender, EventArgs e)
        {
			// Any failure here is swallowed, so the title below still shows whatever version and
			// date values were set before.
			try
			{
                SetupLib.DBVersion = System.Diagnostics.FileVersionInfo.GetVersionInfo(System.Windows.Forms.Application.StartupPath + "\\" + Lib.ExeFileName).FileVersion;
                DateTime currentTime = DateTime.Now;
                System.Globalization.PersianCalendar perCalendar = new System.Globalization.PersianCalendar();
                // Parts are not zero-padded and are joined with slashes as year/month/day.
                SetupLib.DBUpdateDate = perCalendar.GetYear(currentTime) + "/" + perCalendar.GetMonth(currentTime) + "/" + perCalendar.GetDayOfMonth(currentTime);
            }
            catch
            { }
            this.Text = "نصب کننده محصول " + Lib.CurrentProgramName + "   شماره نسخه : " + SetupLib.DBVersion + " مربوط به تاریخ " + SetupLib.DBUpdateDate;
            c6d69619892e4754b6ecee316a8aaffc1 = generateAccessPass();
			string dotNetFrameworkVersion = getDotNetFrameworkVersion();
            // An empty version string means none was found; the text then falls back to a default
            // label, and the checkbox below is left unchecked.
            c36134c92b1ca9a61cdef4f38dca64400.Text = dotNetFrameworkVersion != "" ? dotNetFrameworkVersion : ".Net Framework 3.5";

            cc8fca0986a2b4ab7fd7cbb6d78df8f07.Checked = dotNetFrameworkVersion != "";

            c4d25f61c961b320f6be6ac0e548cf01d.Checked = !is64bit();
            bool isXp = !is64OS();
            if (isXp)
                c61df089e9d5780940d8b0697b14cebea.Checked = true;
            else
                c9baf7bfca8472134f1814a648b2db056.Checked = true;

            c40155931eb0a3735a6882601ea45f9c9.Text = getProgramFolder();
            c2e5f04516025cccef63ac46c2b3b1ccd.Text = getLocalMachinePortNumber();

            // PerformClick runs that button's click handler as if the user had clicked it, but
            // only when both auto-update conditions hold.
            if(Lib.IsAutoUpdate && AutoUpdateNeeded(dotNetFrameworkVersion))
                c0ed993fb264695af5f80bd0537275682.PerformClick();
        }

        private void btnShowLerts_Click(object sender, EventArgs e)
        {
            // Steps the selection back by one position.
            c95da8feb0e05e45ea1186457c1b84b31.SelectedIndex -= 1;
        }

        private bool isSpecialDotNetVersion()
        {
            string dotnetFrameWorkVersionToCompare = Environment.GetFolderPath(Environment.SpecialFolder.System) + @"\mscorlib.dll";
            FileVersionInfo appVersion = FileVersionInfo.GetVersionInfo(dotnetFrameWorkVersionToCompare);
            // True for mscorlib versions from 3.1 upward: 4.0 passes, while 3.0 and 2.0 fail.
            return (appVersion.FileMajorPart > 3 || (appVersion.FileMajorPart == 3 && appVersion.FileMinorPart >= 1));
        }

        private bool isSqlExpressInstalled()
        {
            bool iis64 = false;
            RegistryKey key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall");
            if (key == null)
                return false;
            string[] keyNames = key.GetSubKeyNames();
            // Returns true only if all three checks pass: both uninstall keys match "MsSql", and
            // the installed-software list contains "SQLEXPRESS".
            if (Lib.Contains(keyNames, "MsSql"))
            {
                key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Wow6432Node\Microsoft\Windows\CurrentVersion\Uninstall");
                if (key == null)
                    return false;
                keyNames = key.GetSubKeyNames();
                if (Lib.Contains(keyNames, "MsSql"))
                {
                    List<string> installedSoftwares = SetupLib.GetInstalledSoftwares(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall");
                    if (installedSoftwares.Contains("SQLEXPRESS"))
                        iis64 = true;
                }
            }
            return iis64;
        }

        private void setChecked(CheckBox checkBox)
        {
            // Called from another thread, it re-enters itself through Invoke, which blocks until
            // the UI thread has set the box.
            if (this.InvokeRequired)
            {
                Action<CheckBox> callback = new Action<CheckBox>(setChecked);
                this.Invoke(callback, new object[] { checkBox });
            }
            else
            {
                checkBox.Checked = true;
            }
        }

    }

}
