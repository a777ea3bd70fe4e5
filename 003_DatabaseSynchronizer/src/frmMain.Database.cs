/*
 * Partial of the main form that handles the database side of the setup wizard: restoring a
 * database from a .bak file, preparing SQL Server for a contained database, setting an admin
 * login, and writing connection settings to the registry. Setup tasks wait in the qSetup queue,
 * and the task at its head is the one that is running. When a task's worker completes, the
 * completion handler removes that task, backs up the next task's database and starts the next
 * worker. Each worker shows its dialog on the UI thread, and the last one to finish calls
 * work_Finished. Registry reads under the program key use the Wow6432Node path on 64-bit systems.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
using Microsoft.Win32;
using System.IO;
using System.ComponentModel;
using System.Globalization;
namespace DatabaseSynchronizer
{
    public partial class frmMain : Form
    {

        /// <summary>
        /// Doubles single quotes so a value can sit inside a T-SQL string literal; for example it's
        /// becomes it''s. A null input gives null.
        /// </summary>
        private static string SqlEscape(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Wraps a name in square brackets and doubles any closing bracket, so a]b becomes [a]]b].
        /// A null input gives [].
        /// </summary>
        private static string QuoteName(string value)
        {
            return "[" + (value ?? "").Replace("]", "]]") + "]";
        }

        /// <summary>
        /// When getBackupPath returns an empty string, the folder falls back to a Temp directory at
        /// the drive root of the path stored in the General row with ID 4 and Status above 3. The
        /// work only goes ahead if the chosen folder exists. It runs a BULK INSERT into
        /// DatabaseChecker from the file path it built, then hands that same path to
        /// bgBackup_DoWork on a new BackgroundWorker.
        /// </summary>
        private void BackupDatabase(string dbName)
        {
            string destFolder = getBackupPath();
            string pDate = Date();
            if (destFolder == "")
            {
                SqlConnection conn = GetConnection(dbName);
                string myCommandTxt = "select * from [dbo].[General] Gen where Gen.ID=4 and Gen.Status>3";
                DataTable dtTmp = DataTier.GetTableData(myCommandTxt, conn.ConnectionString);
                if (dtTmp.Rows.Count > 0)
                {
                    // GetDirectoryRoot keeps only the root of the stored path, such as C:\, so the
                    // Temp folder is made at the top of that drive.
                    string rootFolder = System.IO.Directory.GetDirectoryRoot(dtTmp.Rows[0]["Description"].ToString());
                    if (!System.IO.Directory.Exists(rootFolder + "Temp"))
                    {
                        System.IO.DirectoryInfo di = System.IO.Directory.CreateDirectory(rootFolder + "Temp");
                    }
                    if (System.IO.Directory.Exists(rootFolder + "Temp"))
                        destFolder = rootFolder + @"Temp\";
                }
            }
            if (System.IO.Directory.Exists(destFolder))
            {
                // Hour, minute and second are joined without zero padding, as the Persian date
                // from Date() is, so different times can give the same digits.
                string tFlName = dbName + "_" + pDate + "_" + (System.DateTime.Now.Hour.ToString()) + (System.DateTime.Now.Minute.ToString()) + (System.DateTime.Now.Second.ToString()) + ".sql";
                string myCommandTxt1 = "BULK INSERT  " + QuoteName(dbName) + ".[dbo].[DatabaseChecker] FROM '" + SqlEscape(destFolder + @"\" + tFlName) + "';";

                DataTable dtTmp1 = DataTier.GetTableData(myCommandTxt1, GetConnection(dbName).ConnectionString);

                BackgroundWorker bgBackup = new BackgroundWorker();
                bgBackup.DoWork += bgBackup_DoWork;
                bgBackup.RunWorkerAsync(destFolder + @"\" + tFlName);
            }
        }

        /// <summary>
        /// Joins the Persian-calendar year, month and day with no separators or padding.
        /// </summary>
        private static string Date()
        {
            DateTime now = DateTime.Now;
            PersianCalendar pc = new PersianCalendar();
            return pc.GetYear(now).ToString() + pc.GetMonth(now).ToString() + pc.GetDayOfMonth(now).ToString();
        }

        ///<summary>
        ///رو دادی که در صورت اتمام فرایند بروز رسانی اجرا می شود
        ///</summary>

        private void UpdateProcess_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {


            // The head of the queue is the task that just finished, because the next task is read
            // with First and is not removed until its own worker completes.
            qSetup.Dequeue();
            if (qSetup.Count > 0)
            {
                SetupTask setup_lib = qSetup.First<SetupTask>();
                setup_lib.UPSave_onUpdateProcess(sender, e);
                // The next task's target database (db2) is backed up before its worker starts, all
                // on the UI thread that raised this completion event.
                BackupDatabase(setup_lib.dbSetup.db2);
                setup_lib.bg.RunWorkerAsync(setup_lib);
            }

        }

        ///<summary>
        ///اجرای فرایند بروز رسانی
        ///</summary>

        private void UpdateProcess_DoWork(object sender, DoWorkEventArgs e)
        {

            SetupTask setup_lib = (SetupTask)e.Argument;

            UpdateProcess(setup_lib);

        }

        private void UpdateProcess(SetupTask setup_lib)
        {
            // Runs on the worker thread. Invoke moves ShowDialog onto the UI thread and blocks
            // this worker until the dialog closes.
            DialogResult dr = (DialogResult)Invoke(new Func<DialogResult>(setup_lib.dbSetup.ShowDialog));

            setup_lib.UPSave_onUpdateFinished(this, null);
            nunFinish++;

            setup_lib.bgUpadteClient_RunWorkerCompleted.Invoke(setup_lib);
            // work_Finished runs once the finished count equals the number of names in
            // SetupLib.DatabasesName.
            if (nunFinish == SetupLib.DatabasesName.Count)
            {
                work_Finished();
            }
        }

        ///<summary>
        ///تعیین Login Administrator
        ///</summary>

        private void CreateAdminLogin(string dbName, string LoginAdmin, string PassAdmin)
        {
            // Creates the Admins table in the target database if it is missing. It then switches
            // to master and resets the password and default database of an existing login, since
            // ALTER LOGIN needs the login to be there already.
            string myCommandTxt = "USE " + QuoteName(dbName) + @"
				IF NOT EXISTS (SELECT table_catalog FROM " + QuoteName(dbName) + @".INFORMATION_SCHEMA.TABLES WHERE table_name = 'Admins')
				CREATE TABLE " + QuoteName(dbName) + @".[dbo].[Admins](
				[AdmLogin] [sysname]  NULL ,
				[AdmPass] [binary](50) NULL
				)
				USE master
				ALTER LOGIN " + QuoteName(LoginAdmin) + @" WITH PASSWORD = '" + SqlEscape(PassAdmin) + "', DEFAULT_DATABASE = " + QuoteName(dbName);

            SqlDataAdapter adp = new SqlDataAdapter(myCommandTxt, ConnectionMaster);
            try
            {
                adp.Fill(new DataTable());
            }
            catch
            {
                // On any failure the alert message includes the login and password values.
                DialogResult dr = Msg.Alert("UNREADABLE_1" + LoginAdmin + "UNREADABLE_2" + PassAdmin + "UNREADABLE_3");
            }
        }

        ///<summary>
        ///جدا کردن دیتابیس جاری
        ///</summary>

        public void Detach(string DBName)
        {


            // Puts an existing database into single-user mode, rolling back open transactions. It
            // then turns on the server option 'contained database authentication', which
            // CreateNewDb relies on when it sets containment to partial. Any error is ignored.
            string myCommandTxt1 = @"use master
        IF EXISTS (SELECT * FROM dbo.sysdatabases WHERE name = N'" + SqlEscape(DBName) + @"' )
        ALTER DATABASE " + QuoteName(DBName) + " SET SINGLE_USER WITH ROLLBACK IMMEDIATE; exec master.dbo.sp_configure 'contained database authentication', 1;reconfigure; ";

            SqlDataAdapter adp1 = new SqlDataAdapter(myCommandTxt1, ConnectionMaster);
            try
            {
                int i = adp1.Fill(new DataTable());
            }
            catch
            {

            }


        }



        ///<summary>
        ///ایجاد دیتابیس جدید
        ///</summary>

        public static bool CreateNewDb(string dbName, string bakPath, string dataFolder, string ConnectionStr, string DataLogicName)
        {


            // RESTORE FILELISTONLY only lists the logical files in the backup. The method gives up
            // if the list has no rows. TrimEnd removes trailing apostrophe characters from
            // dataFolder.
            string myCommandText = @"
        use [master]

        RESTORE FILELISTONLY 
        FROM DISK = N'" + SqlEscape(bakPath) + @"' 
        WITH REPLACE , MOVE N'" + SqlEscape(DataLogicName) + @"' TO N'" + SqlEscape(dataFolder.TrimEnd('\'')) + @"\" + SqlEscape(dbName) + @".mdf',
        MOVE N'" + SqlEscape(DataLogicName) + "_log' TO N'" + SqlEscape(dataFolder.TrimEnd('\'')) + @"\" + SqlEscape(dbName) + "_Log.ldf'";
            DataTable dfiles = DataTier.GetTableData(myCommandText, ConnectionStr);


            if (dfiles.Rows.Count == 0) return false;

            // If a database with this name exists, connections are forced off and it is detached.
            // T-SQL errors here are caught on the server side, so the steps that follow still run.
            myCommandText = @"
        use [master]

        BEGIN TRY
        IF EXISTS ( 
        SELECT name 
        FROM master.sys.databases 
        WHERE name ='" + SqlEscape(dbName) + @"'
        )
        BEGIN
        ALTER DATABASE " + QuoteName(dbName) + @"
        SET SINGLE_USER WITH ROLLBACK IMMEDIATE
        ALTER DATABASE " + QuoteName(dbName) + @"
        SET MULTI_USER
        exec master.dbo.sp_detach_db '" + SqlEscape(dbName) + @"', 'false'
        END
        END TRY
        BEGIN CATCH
        END CATCH";

            dfiles = DataTier.GetTableData(myCommandText, ConnectionStr);

            // Old .mdf and _Log.ldf files with the target names are deleted so that RESTORE with
            // MOVE can write to those paths.
            if (File.Exists(dataFolder.TrimEnd('\'') + @"\" + dbName + ".mdf"))
            {
                File.Delete(dataFolder.TrimEnd('\'') + @"\" + dbName + ".mdf");
            }
            if (File.Exists(dataFolder.TrimEnd('\'') + @"\" + dbName + "_Log.ldf"))
            {
                File.Delete(dataFolder.TrimEnd('\'') + @"\" + dbName + "_Log.ldf");
            }

            try
            {
                // Restores file 1 of the backup. The logical files DataLogicName and
                // DataLogicName_log are moved to dbName.mdf and dbName_Log.ldf, and then the
                // database's containment is set to partial.
                myCommandText = @"use [master]

                BEGIN TRY
                ALTER DATABASE " + QuoteName(dbName) + @" SET SINGLE_USER WITH ROLLBACK IMMEDIATE
                END TRY
                BEGIN CATCH
                END CATCH

                RESTORE DATABASE " + QuoteName(dbName) + @" FROM  DISK = N'" + SqlEscape(bakPath) + @"'
                WITH  FILE = 1,
                MOVE N'" + SqlEscape(DataLogicName) + @"' TO N'" + SqlEscape(dataFolder.TrimEnd('\'')) + @"\" + SqlEscape(dbName) + @".mdf' ,  
                MOVE N'" + SqlEscape(DataLogicName) + @"_log' TO N'" + SqlEscape(dataFolder.TrimEnd('\'')) + @"\" + SqlEscape(dbName) + @"_Log.ldf',
                REPLACE

				use " + QuoteName(dbName) + @"
				alter database " + QuoteName(dbName) + " set containment = partial with no_wait";


                DataTable dtRealityBU = DataTier.GetTableData(myCommandText, ConnectionStr);
            }
            catch (Exception)
            {

                Msg.Alert("فایل پشتیبان خراب می باشد");
                // If the restore call throws, a RESTORE WITH RECOVERY is tried so the database
                // does not stay in a restoring state, and the method returns false.
                myCommandText = @"RESTORE DATABASE " + QuoteName(dbName) + @" WITH RECOVERY

				USE " + QuoteName(dbName);
                DataTier.GetTableData(myCommandText, ConnectionStr);

                return false;
            }
            return true;
        }

        private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The user is asked to confirm only when _blockAutoUpdate is false. Answering No
            // cancels the close, and any other answer runs Detach on the computed database name.
            if (!_blockAutoUpdate)
            {
                DialogResult dr = Msg.Ask("UNREADABLE_4");
                if (dr == DialogResult.No)
                {
                    e.Cancel = true;
                }
                else
                    Detach(DatabaseName);
            }
        }

        private string DatabaseName
        {
            get
            {
                // FileInfo.Name keeps only the last path segment. Fixed substrings, ".sql",
                // underscores and backslashes are removed from it, the result is trimmed, and a
                // fixed prefix is added.
                FileInfo fi = new FileInfo(System.Windows.Forms.Application.StartupPath + "UNREADABLE_5");
                return "UNREADABLE_6" + fi.Name.Replace(".sql", "").Replace("_", "").Replace("UNREADABLE_7", "").Replace("UNREADABLE_8", "").Replace(@"\", "").Replace("UNREADABLE_9", "").Trim();
            }
        }

        // Close application
        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }



        private void tcUP_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Next is off on the last tab, and Back is off on both the first and last tabs. With
            // three tabs, index 2 turns both off.
            btn_next.Enabled = tcUP.SelectedIndex != tcUP.TabCount - 1;
            btn_back.Enabled = tcUP.SelectedIndex != 0 && tcUP.SelectedIndex != tcUP.TabCount - 1;
            if (tcUP.SelectedIndex == 1)
            {
                setAutoUpdate(cbautoUpdate.Checked);
                InitDatabasesList();
                allCheckBox.Checked = true;
                // The handler is called directly because CheckedChanged does not fire when Checked
                // was already true, and the list selection still has to be applied.
                allCheckBox_CheckedChanged(sender, e);
            }
            else if (tcUP.SelectedIndex == 2)
            {
                SetSetting();
            }
        }

        private void SetSetting()
        {
            try
            {
                // Each level (root key, RegistryGroup, ProgramGroup, DatabaseName) is opened for
                // writing or created if missing. A newly created key is reopened writable before
                // use. Writing under LocalMachine needs admin rights, and any failure is reported
                // with the exception message.
                RegistryKey myKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Belbevex", true) ?? Microsoft.Win32.Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Belbevex");

                RegistryKey aKey = myKey.OpenSubKey(SetupLib.RegistryGroup, true);
                if (aKey == null)
                {
                    // Key doesn't exist; create it.
                    myKey.CreateSubKey(SetupLib.RegistryGroup);
                    aKey = myKey.OpenSubKey(SetupLib.RegistryGroup, true);
                }
                RegistryKey aKey2 = aKey.OpenSubKey(SetupLib.ProgramGroup, true);
                if (aKey2 == null)
                {
                    // Key doesn't exist; create it.
                    RegistryKey temp0 = aKey.CreateSubKey(SetupLib.ProgramGroup);
                    aKey2 = aKey.OpenSubKey(SetupLib.ProgramGroup, true);
                }
                aKey2.SetValue(ConStr.ClientLogin, txt_user.Text);
                aKey2.SetValue(ConStr.ClientPasswoed, txt_pass.Text);
                aKey2.SetValue(ConStr.ClientInstance, SetupLib.Instance);
                aKey2.SetValue(ConStr.ClientServer1, SetupLib.Server1);
                aKey2.SetValue(ConStr.ClientDatabaseName, SetupLib.DatabaseName);
                // The radio button state is saved as the text True or False.
                aKey2.SetValue(ConStr.IsListDbVisible, rb_settingdb.Checked.ToString());

                RegistryKey aKey3 = aKey2.OpenSubKey(SetupLib.DatabaseName, true);
                if (aKey3 == null)
                {
                    // Key doesn't exist; create it.
                    RegistryKey temp0 = aKey2.CreateSubKey(SetupLib.DatabaseName);
                    aKey3 = aKey2.OpenSubKey(SetupLib.DatabaseName, true);
                }
                // The per-database subkey stores template_user as the login and
                // Lib.CurrentProgramName under the ClientPasswoed value name.
                aKey3.SetValue(ConStr.ClientLogin, template_user);
                aKey3.SetValue(ConStr.ClientPasswoed, Lib.CurrentProgramName);
                aKey3.SetValue(ConStr.ClientDatabaseName, SetupLib.DatabaseName);
            }
            catch (Exception err)
            {
                Msg.Alert("تنظیمات در رجیستری ذخیره نشد" + "\n" + err.Message);
            }
        }

        private string getlocalIP()
        {
            try
            {
                // Any exception, such as a missing key or value, makes this return an empty
                // string.
                if (Lib.isCurrentOs64Bit())
                    return Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Wow6432Node\" + Lib.CurrentProgram).GetValue(ConStr.ServerLocalIp).ToString();
                else
                    return Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\" + Lib.CurrentProgram).GetValue(ConStr.ServerLocalIp).ToString();
            }
            catch (Exception ex)
            {
                return "";
            }
        }



        private bool getlocalSync()
        {
            try
            {
                // An unparsable value gives false, while any exception, such as a missing key or
                // value, gives true.
                bool b = false;
                if (Lib.isCurrentOs64Bit())
                {
                    bool.TryParse(Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Wow6432Node\" + Lib.CurrentProgram).GetValue(ConStr.LocalDBSyncONOFF).ToString(), out b);
                }
                else
                {
                    bool.TryParse(Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\" + Lib.CurrentProgram).GetValue(ConStr.LocalDBSyncONOFF).ToString(), out b);
                }
                return b;
            }
            catch (Exception ex)
            {
                return true;
            }
        }

        private string getWebUrl()
        {
            try
            {
                // Reads the sync URI. Any exception returns an empty string.
                if (Lib.isCurrentOs64Bit())
                    return Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Wow6432Node\" + Lib.CurrentProgram).GetValue(ConStr.LocalDBSyncURI).ToString();
                else
                    return Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\" + Lib.CurrentProgram).GetValue(ConStr.LocalDBSyncURI).ToString();
            }
            catch (Exception ex)
            {
                return "";
            }
        }


        // همگام سازی خودکار برنامه
        public bool IsAutoUpdoate
        {
            get
            {
                bool b = false;
                // A missing value falls back to "false". bool.TryParse accepts the True or False
                // text that the setter writes.
                bool.TryParse(((Lib.isCurrentOs64Bit() ? Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Wow6432Node\" + Lib.CurrentProgram).GetValue(ConStr.IsAutoUpdate) : Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\" + Lib.CurrentProgram).GetValue(ConStr.IsAutoUpdate)) ?? "false").ToString(), out b);
                return b;
            }
            set
            {
                // Writes the bool under the same 32- or 64-bit path that the getter reads.
                if (Lib.isCurrentOs64Bit())
                    Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Wow6432Node\" + Lib.CurrentProgram, true).SetValue(ConStr.IsAutoUpdate, value);
                else
                    Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\" + Lib.CurrentProgram, true).SetValue(ConStr.IsAutoUpdate, value);
            }
        }

        /// <summary>
        /// Returns an empty string on every path.
        /// </summary>
        private string getTxtPath()
        {
            try
            {

            }
            catch (Exception ex)
            {
                return "";
            }
            return "";
        }
    }
}
