using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Ionic.Zip;
using Microsoft.Win32;

namespace DatabaseSynchronizer
{
    public partial class frmMain : Form
    {
        private bool bCancel;
        private bool _blockAutoUpdate;
        private int nunFinish;
        private string template_user = "";
        private string c1deed4c6500c18a7ece5eb6c1a140022 = "";
        private string c6d69619892e4754b6ecee316a8aaffc1;
        private readonly List<frmDatabaseSynchronizer> pnlDatabaseStatus = new List<frmDatabaseSynchronizer>();
        private readonly Queue<DatabaseProgress> pnlDrivate = new Queue<DatabaseProgress>();
        private readonly Queue<SetupTask> qSetup = new Queue<SetupTask>();

        public frmMain()
        {
            InitializeComponent();
            InitializeWizard();
            GetSetting();
            LoadLocalProgram();
            tcUP_SelectedIndexChanged(this, EventArgs.Empty);
        }

        private string serverInstance => SetupLib.Instance;

        private string ConnectionMaster => SetupLib.ConnectionStr("master");

        private DataTier ce482d8ab35b127f4d2e1fa3d3faaeae7 => new DataTier { Connection = SetupLib.Connection("master") };

        /// <summary>
        /// Reads back what SetSetting stored (the same key Lib.CurrentProgram names) into the form.
        /// </summary>
        private void GetSetting()
        {
            var key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\" + Lib.CurrentProgram);
            if (key == null)
                return;
            txt_user.Text = (key.GetValue(ConStr.ClientLogin) ?? "").ToString();
            txt_pass.Text = (key.GetValue(ConStr.ClientPasswoed) ?? "").ToString();
            txtInstance.Text = (key.GetValue(ConStr.ClientInstance) ?? "").ToString();
            chkDefaultInstance.Checked = txtInstance.Text == "";
            rb_settingdb.Checked = (key.GetValue(ConStr.IsListDbVisible) ?? "True").ToString() == "True";
            Lib.IsAutoUpdate = cbautoUpdate.Checked = IsAutoUpdoate;
        }

        private string getDotNetFrameworkVersion()
        {
            var ndp = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\NET Framework Setup\NDP\v4\Full");
            var version = ndp?.GetValue("Version")?.ToString() ?? Environment.Version.ToString(2);
            return version == "" ? "" : ".Net Framework " + version;
        }

        private bool is64bit()
        {
            return Environment.Is64BitProcess;
        }

        private bool is64OS()
        {
            return Environment.Is64BitOperatingSystem;
        }

        private string getProgramFolder()
        {
            return GetLocalProgramPath();
        }

        private string getLocalMachinePortNumber()
        {
            var tcp = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\MSSQLServer\MSSQLServer\SuperSocketNetLib\Tcp");
            return tcp?.GetValue("TcpPort")?.ToString() ?? "1433";
        }

        /// <summary>
        /// An update is needed when .NET was found and the installed program's version differs from
        /// the one this wizard carries.
        /// </summary>
        private bool AutoUpdateNeeded(string dotNetFrameworkVersion)
        {
            var folder = GetLocalProgramPath();
            var exe = Path.Combine(folder, Lib.ExeFileName);
            if (dotNetFrameworkVersion == "" || folder == "" || !File.Exists(exe))
                return false;
            return FileVersionInfo.GetVersionInfo(exe).FileVersion != SetupLib.DBVersion;
        }

        // Licence check: no key is made here, so the program is never activated.
        private string generateAccessPass()
        {
            return "";
        }

        private bool GetActivationInfo()
        {
            return false;
        }

        private void UpdateOldActivation()
        {
            // Nothing was activated, so there is no earlier activation to carry over.
        }

        private static string GetBackupMonth()
        {
            var pc = new PersianCalendar();
            var now = DateTime.Now;
            return pc.GetYear(now) + "_" + pc.GetMonth(now).ToString("00");
        }

        private bool IsCalculationServiceProcess(Process process)
        {
            try
            {
                return process.ProcessName.ToUpper() == Lib.UnScramble("star11", 37).ToUpper();
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Runs one database's synchronisation on the worker; the argument is its DatabaseProgress.
        /// </summary>
        private void bg_DoWork(object sender, DoWorkEventArgs e)
        {
            var progress = (DatabaseProgress)e.Argument;
            progress.Frm.Synchronize((percent, message) => progress.ProgressHandler(progress, percent, message));
            e.Result = progress;
        }

        private void OnDatabaseProgress(DatabaseProgress progress, int percent, string message)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new DatabaseProgressHandler(OnDatabaseProgress), progress, percent, message);
                return;
            }
            progress.Progress.Value = Math.Max(progress.Progress.Minimum, Math.Min(progress.Progress.Maximum, percent));
            progress.Label.Text = progress.Frm.db2 + " : " + message;
        }

        /// <summary>
        /// One database is done: show its result and start the next queued one, one after another.
        /// </summary>
        private void bg_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            var done = pnlDrivate.Dequeue();
            done.bg_RunWorkerCompleted(sender, e);
            if (pnlDrivate.Count > 0)
            {
                var next = pnlDrivate.First();
                bwApplication_ProgressChanged(next.Frm.db2);
                next.bg.RunWorkerAsync(next);
            }
            else
                work_Finished();
        }

        private void bwApplication_ProgressChanged(string db)
        {
            var progress = pnlDrivate.FirstOrDefault(p => p.Frm.db2 == db);
            if (progress != null)
                progress.Label.Text = db + " : در حال همگام سازی ...";
        }

        private void work_Finished()
        {
            if (InvokeRequired)
            {
                BeginInvoke(new Action(work_Finished));
                return;
            }
            bCancel = true;
            btnNext.Text = Lib.UnScramble("ExitApc", 128);
            btnNext.Enabled = true;
        }

        private string getBackupPath()
        {
            var key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\" + Lib.CurrentProgram);
            var path = key?.GetValue("BackupPath")?.ToString() ?? "";
            return Directory.Exists(path) ? path : "";
        }

        private SqlConnection GetConnection(string dbName)
        {
            return new SqlConnection(SetupLib.ConnectionStr(dbName));
        }

        /// <summary>
        /// Packs the backup file into a zip beside it and removes the plain file.
        /// </summary>
        private void bgBackup_DoWork(object sender, DoWorkEventArgs e)
        {
            var file = (string)e.Argument;
            if (!File.Exists(file))
                return;
            using (var zip = new ZipFile())
            {
                zip.AddFile(file, "");
                zip.Save(Path.ChangeExtension(file, ".zip"));
            }
            File.Delete(file);
        }

        private void setAutoUpdate(bool isAutoUpdate)
        {
            Lib.IsAutoUpdate = isAutoUpdate;
            try
            {
                Registry.LocalMachine.CreateSubKey(@"SOFTWARE\" + Lib.CurrentProgram).Close();
                IsAutoUpdoate = isAutoUpdate;
            }
            catch (Exception)
            {
            }
        }

        private void InitDatabasesList()
        {
            try
            {
                FillList(false);
            }
            catch (Exception ex)
            {
                Msg.Alert("فهرست پایگاه های داده خوانده نشد: " + ex.Message);
            }
        }

        private void allCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in dgvDatabases.Rows)
                row.Cells[colSelect.Index].Value = allCheckBox.Checked ? colSelect.TrueValue : colSelect.FalseValue;
            dgvDatabases.RefreshEdit();
        }

        /// <summary>
        /// Restores a company database from a backup file chosen by the user; the database takes
        /// the file's name and its files go beside the backup.
        /// </summary>
        private void btnRestore_Click(object sender, EventArgs e)
        {
            var dialog = new OpenFileDialog { Filter = "Backup (*.bak)|*.bak|*.*|*.*" };
            if (dialog.ShowDialog() != DialogResult.OK)
                return;
            SetupLib.Instance = chkDefaultInstance.Checked ? "" : txtInstance.Text;
            SetupLib.IntegritySecurity = IntegritySecurity.Checked;
            SetupLib.Uid = uid.Text;
            SetupLib.Pwd = pwd.Text;
            var dbName = Path.GetFileNameWithoutExtension(dialog.FileName);
            try
            {
                if (DataTier.CreateNewDb(dbName, dialog.FileName, Path.GetDirectoryName(dialog.FileName), ConnectionMaster, Lib.DataLogicName))
                    Msg.Info("پایگاه داده " + dbName + " بازیابی شد");
            }
            catch (Exception ex)
            {
                Msg.Alert(ex.Message);
            }
        }
    }
}
