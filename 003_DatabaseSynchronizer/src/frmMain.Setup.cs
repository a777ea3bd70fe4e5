/*
 * Reads this program's install settings from the local-machine registry, using the WOW6432Node
 * branch on 64-bit Windows, and uses them to show the local program folder and its executable
 * version in the cadeb7fa52fca3b455823ef09764f0c0f rows. It lists server databases, keeping only
 * those whose stored logic-program version matches, and builds SQL connections from the credential
 * controls on the form. The setup button starts two Windows services, saves the connection
 * settings into SetupLib and checks that the "public" database is reachable. Further steps restore
 * a database from a backup and register a CLR assembly in it, and a helper moves progress bar
 * updates onto the UI thread.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.ServiceProcess;
using System.Windows.Forms;
using Microsoft.Win32;

namespace DatabaseSynchronizer
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Reads WebMode under the 32-bit registry view on 64-bit systems. Any failure falls to the
        /// catch and yields true: a missing key (OpenSubKey returns null), a missing value, or text
        /// bool.Parse rejects. bool.Parse accepts "True" or "false" in any case.
        /// </summary>
        private bool InitLogic()
        {
            try
            {
                return Lib.isCurrentOs64Bit() ? bool.Parse(Registry.LocalMachine.OpenSubKey(@"Software\WOW6432Node\" + Lib.CurrentProgram).GetValue(@"WebMode").ToString()) : bool.Parse(Registry.LocalMachine.OpenSubKey(@"Software\" + Lib.CurrentProgram).GetValue(@"WebMode").ToString());
            }
            catch (Exception)
            {
                return true;
            }
        }

        /// <summary>
        /// Same key lookup as InitLogic but for DataSource; every failure yields "" instead of an
        /// exception.
        /// </summary>
        private string GetLocalServerIp()
        {
            try
            {
                return Lib.isCurrentOs64Bit() ? Registry.LocalMachine.OpenSubKey(@"Software\WOW6432Node\" + Lib.CurrentProgram).GetValue(@"DataSource").ToString() : Registry.LocalMachine.OpenSubKey(@"Software\" + Lib.CurrentProgram).GetValue(@"DataSource").ToString();
            }
            catch (Exception)
            {
                return "";
            }
        }

        /// <summary>
        /// Same pattern for PublicDataName, returning "" whenever the key or value is absent.
        /// </summary>
        private string GetLocalPublicDb()
        {
            try
            {
                return Lib.isCurrentOs64Bit() ? Registry.LocalMachine.OpenSubKey(@"Software\WOW6432Node\" + Lib.CurrentProgram).GetValue(@"PublicDataName").ToString() : Registry.LocalMachine.OpenSubKey(@"Software\" + Lib.CurrentProgram).GetValue(@"PublicDataName").ToString();
            }
            catch (Exception)
            {
                return "";
            }
        }

        /// <summary>
        /// Unlike the getters above, this checks for null instead of catching, so it returns ""
        /// when the key or the DataPath value is missing.
        /// </summary>
        private string GetLocalProgramPath()
        {
            RegistryKey key = null;
            if (Lib.isCurrentOs64Bit())
                key = Registry.LocalMachine.OpenSubKey(@"Software\WOW6432Node\" + Lib.CurrentProgram);
            else
                key = Registry.LocalMachine.OpenSubKey(@"Software\" + Lib.CurrentProgram);
            if (key == null)
                return "";
            if (key.GetValue(@"DataPath") == null)
                return "";
            return key.GetValue(@"DataPath").ToString();
        }

        /// <summary>
        /// Rebuilds the rows from scratch with at most one entry. If the folder contains the
        /// executable, the row holds the folder and its file version. If the folder exists without
        /// it, the row holds the folder and an empty version for manual entry. If the path is "" or
        /// missing, Directory.Exists is false and no row is added.
        /// </summary>
        private void LoadLocalProgram()
        {
            cadeb7fa52fca3b455823ef09764f0c0f.Rows.Clear();
            var programPath = GetLocalProgramPath();
            if (Directory.Exists(programPath))
            {
                // Only top-level files are searched, not subfolders.
                string[] files = Directory.GetFiles(programPath);
                foreach (string sf in files)
                {
                    var f = new FileInfo(sf);
                    // String inequality is ordinal and case-sensitive, so a file differing from
                    // Lib.ExeFileName only in letter case is skipped.
                    if (f.Name != Lib.ExeFileName)
                        continue;
                    string localProgramVersion = FileVersionInfo.GetVersionInfo(f.FullName).FileVersion;
                    object[] rowValue = { programPath, localProgramVersion, null };
                    int rowCount = cadeb7fa52fca3b455823ef09764f0c0f.Rows.Add(rowValue);
                    // Returning here stops the loop and skips the empty fallback row below.
                    return;
                }
                // 当未发现时，增加空项供手动添加
                object[] emptyRowValue = { programPath, null, null };
                cadeb7fa52fca3b455823ef09764f0c0f.Rows.Add(emptyRowValue);
            }
        }

        /// <summary>
        ///     复制文件夹及文件夹里的文件
        /// </summary>
        /// <param name="sourcePath">源路径</param>
        /// <param name="destinationPath">目标路径</param>
        /// <returns>执行结果</returns>
        private static bool CopyDirectory(string sourcePath, string destinationPath, bool overWrite)
        {
            // Copies recursively, so the whole tree under the source is reproduced under the
            // destination. A source folder that does not exist still returns true with nothing
            // copied. Any exception returns false, and files already copied stay in place.
            bool result = false;
            try
            {
                // Forcing a trailing backslash lets the plain concatenations below build full
                // paths; for example, C:\a becomes C:\a\, so file x.txt goes to D:\b\x.txt.
                sourcePath = sourcePath.EndsWith(@"\") ? sourcePath : sourcePath + @"\";
                destinationPath = destinationPath.EndsWith(@"\") ? destinationPath : destinationPath + @"\";
                if (Directory.Exists(sourcePath))
                {
                    if (!Directory.Exists(destinationPath))
                        Directory.CreateDirectory(destinationPath);

                    //拷贝文件
                    foreach (var fileList in Directory.GetFiles(sourcePath))
                    {
                        var file = new FileInfo(fileList);
                        // When overWrite is false, an existing target file makes CopyTo throw, and
                        // the method then returns false.
                        file.CopyTo(destinationPath + file.Name, overWrite);
                    }

                    //拷贝子目录       
                    foreach (var subDirectoryList in Directory.GetDirectories(sourcePath))
                    {
                        var subDir = new DirectoryInfo(subDirectoryList);
                        // Each subfolder recurses with destination + its name, and the first
                        // failing subfolder stops the copy and returns false.
                        if (!CopyDirectory(subDirectoryList, destinationPath + subDir.Name, overWrite))
                            return false;
                    }
                }

                result = true;
            }
            catch (Exception)
            {
                result = false;
            }
            return result;
        }

        private void frmMain_Closing(object sender, CancelEventArgs e)
        {
        }

        private void frmMain_Load(object sender, EventArgs e)
        {
        }

        private void FillList(bool unionList)
        {
            // When the checkbox is off, the bound table is emptied in place and nothing is
            // queried.
            if (c65f132e1382f996a2c67ca2c9b054345.Checked == false)
            {
                if (c24065b1d363016c1e308b418e6f18a75.DataSource != null)
                    ((DataTable)c24065b1d363016c1e308b418e6f18a75.DataSource).Clear();
                return;
            }

            string sql = Lib.SqlExecBasicTableName;
            var adapter = new SqlDataAdapter(sql, SqlConn);
            var dt = new DataTable();
            // The Fill call opens and closes the connection by itself; the code that follows
            // relies on the result having Name, Description and PublicDataName columns.
            int rowCount = adapter.Fill(dt);

            foreach (DataRow dr in dt.Rows)
            {
                // Apostrophes in the database name are doubled so the name stays one SQL string
                // literal.
                sql = @"select * from information_schema.SCHEMATA where schema_name='" + dr["Name"].ToString().Replace("'", "''") + @"'";
                // 先判断是否后台数据库集合
                var dataServerTable = new DataTable();
                // Errors for a single database are swallowed so one unreachable database does not
                // stop the list.
                try
                {
                    dataServerTable = DataTier.GetTableData(sql, SetupLib.ConnectionStr(dr["Name"].ToString()));
                    if (dataServerTable.Rows.Count > 0)
                        dr["Description"] = dataServerTable.Rows[0]["schema_name"].ToString();
                }
                catch
                {
                }

                var dataPublicTable = new DataTable();
                try
                {
                    sql = @"select * from information_schema.SCHEMATA where schema_name=''";
                    dataPublicTable = DataTier.GetTableData(sql, SetupLib.ConnectionStr(dr["Name"].ToString()));
                    if (dataPublicTable.Rows.Count > 0)
                        dr["PublicDataName"] = dataPublicTable.Rows[0]["schema_name"].ToString();
                }
                catch
                {
                }
            }

            // On the first call only the column layout is cloned; later calls reuse the bound
            // table, so rows carry over between calls.
            DataTable table1 = null;
            if (c24065b1d363016c1e308b418e6f18a75.DataSource == null)
                table1 = dt.Clone();
            else
                table1 = (DataTable)c24065b1d363016c1e308b418e6f18a75.DataSource;

            // Second pass reads LogicProgramVersion from each database's S_BaseSetup table.
            // Databases where that query throws are skipped, and databases with no such row are
            // neither added nor removed.
            foreach (DataRow drServerDatabase in dt.Rows)
            {
                try
                {
                    sql = "select StrValue from S_BaseSetup where Name='LogicProgramVersion'";
                    var dataServerDb = DataTier.GetTableData(sql,
                        SetupLib.ConnectionStr(drServerDatabase["Name"].ToString()));
                    if (dataServerDb.Rows.Count > 0)
                    {
                        // Comparison ignores case: with DataLogicName "Abc", a StrValue of
                        // "abcweb" matches. When unionList is true, every database that has the
                        // setting is added.
                        if (dataServerDb.Rows[0]["StrValue"].ToString().ToUpper() ==
                            Lib.DataLogicName.ToUpper() + "WEB" || unionList)
                        {
                            // A row is added only if no row with the same Name, ignoring case, is
                            // already present, so repeated calls do not duplicate it.
                            if (!table1.Rows.Cast<DataRow>().Any(r =>
                                    r["Name"].ToString().ToUpper() == drServerDatabase["Name"].ToString().ToUpper()))
                                table1.Rows.Add(drServerDatabase.ItemArray);
                        }
                        else if (dataServerDb.Rows[0]["StrValue"].ToString().ToUpper() !=
                                 Lib.DataLogicName.ToUpper() + "WEB")
                        {
                            // A database whose version does not match is taken out of the table if
                            // an earlier call had added it.
                            if (table1.Rows.Cast<DataRow>().Any(r =>
                                    r["Name"].ToString().ToUpper() == drServerDatabase["Name"].ToString().ToUpper()))
                            {
                                // 删除掉
                                table1.Rows.Cast<DataRow>().First(r =>
                                    r["Name"].ToString().ToUpper() ==
                                    drServerDatabase["Name"].ToString().ToUpper()).Delete();
                            }
                        }
                    }
                }
                catch
                {
                }
            }

            c24065b1d363016c1e308b418e6f18a75.DataSource = table1;
        }

        /// <summary>
        /// Returns an unopened connection to database db, with the caller owning it; the user and
        /// password text apply only when the integrated security checkbox is off.
        /// </summary>
        private SqlConnection GetNewSqlConn(string db)
        {
            var conn = new Lib.ConnectionString();
            conn.Integrity = c9baf7bfca8472134f1814a648b2db056.Checked;
            conn.UID = c40155931eb0a3735a6882601ea45f9c9.Text;
            conn.PWD = c2e5f04516025cccef63ac46c2b3b1ccd.Text;
            conn.DataSource = SetupLib.DataSource;
            conn.TimeOut = 5000;
            conn.Database = db;

            var connSql = new SqlConnection(conn.ConnectionStr);
            return connSql;
        }

        /// <summary>
        /// Builds a new connection object on every read, always for the "public" database, with the
        /// same settings as GetNewSqlConn.
        /// </summary>
        private SqlConnection SqlConn
        {
            // 用户本机设置
            get
            {
                var conn = new Lib.ConnectionString();
                conn.Integrity = c9baf7bfca8472134f1814a648b2db056.Checked;
                conn.UID = c40155931eb0a3735a6882601ea45f9c9.Text;
                conn.PWD = c2e5f04516025cccef63ac46c2b3b1ccd.Text;
                conn.DataSource = SetupLib.DataSource;
                conn.TimeOut = 5000;
                conn.Database = "public";

                var connSql = new SqlConnection(conn.ConnectionStr);
                return connSql;
            }
        }

        /// <summary>
        /// Both this handler and the next apply one rule: the user and password boxes are enabled
        /// only when the integrated security checkbox is unchecked.
        /// </summary>
        private void CheckBox1_CheckedChanged(object sender, EventArgs e)
        {
            c40155931eb0a3735a6882601ea45f9c9.Enabled = c2e5f04516025cccef63ac46c2b3b1ccd.Enabled = !c9baf7bfca8472134f1814a648b2db056.Checked;
        }

        private void RadioButton2_CheckedChanged(object sender, EventArgs e)
        {
            c40155931eb0a3735a6882601ea45f9c9.Enabled = c2e5f04516025cccef63ac46c2b3b1ccd.Enabled = !c9baf7bfca8472134f1814a648b2db056.Checked;
        }

        private void frmMain_Closed(object sender, EventArgs e)
        {
        }

        private void btnSetup_Click(object sender, EventArgs e)
        {
            // Service names must be set before Status is read or Start is called.
            cfe60b6f4cb2effbd048a125b45060d09.ServiceName = Lib.DataServiceName;
            c70b7f7912ab431cf57ddaf6698a3af21.ServiceName = Lib.WebLogicServiceName;

            try
            {
                // Start is requested only for a service that is not running, and it does not wait
                // for the service to come up. A failure to start is ignored, so the connection
                // check below still runs.
                if (cfe60b6f4cb2effbd048a125b45060d09.Status != ServiceControllerStatus.Running)
                    cfe60b6f4cb2effbd048a125b45060d09.Start();
                if (c70b7f7912ab431cf57ddaf6698a3af21.Status != ServiceControllerStatus.Running)
                    c70b7f7912ab431cf57ddaf6698a3af21.Start();
            }
            catch (Exception)
            {
            }

            // When c379f3f8d4c532a05d48bed517b3db994 is checked, the instance is stored as ""
            // instead of the typed text.
            string instance = c379f3f8d4c532a05d48bed517b3db994.Checked ? "" : c36134c92b1ca9a61cdef4f38dca64400.Text;
            SetupLib.Instance = instance;
            SetupLib.IntegritySecurity = c9baf7bfca8472134f1814a648b2db056.Checked;
            SetupLib.Uid = c40155931eb0a3735a6882601ea45f9c9.Text;
            SetupLib.Pwd = c2e5f04516025cccef63ac46c2b3b1ccd.Text;
            // Only a successful check of the "public" database leads to the success message;
            // otherwise the user is told to retry and nothing else happens.
            if (SetupLib.CheckServerDatabase("public", SetupLib.DataSource) == false)
            {
                Msg.Alert("帐户或密码不正确！请重试。");
                return;
            }

            var dr = Msg.Info("数据服务器已设置成功！需要重新启动系统。");
        }

        private string CreateNewDb()
        {
            string newDatabase = Application.StartupPath + @"/Properties/";
            // Passes the CLRFunction.dll path and the Properties folder to DataTier.CreateNewDb,
            // then returns c1deed4c6500c18a7ece5eb6c1a140022 whatever bool that call returns.
            bool result = DataTier.CreateNewDb(c1deed4c6500c18a7ece5eb6c1a140022,
                Application.StartupPath + @"/Properties/CLRFunction.dll", Application.StartupPath + @"/Properties/",
                SqlConn.ConnectionString, "lanlelor");
            return c1deed4c6500c18a7ece5eb6c1a140022;
        }

        private string RestoreNewDb(string newDbFileName, string newDbName)
        {
            // Returns "" at once when CLRFunction.dll is absent from the Properties folder.
            var path = new FileInfo(Application.StartupPath + @"/Properties/CLRFunction.dll");
            if (!path.Exists)
                return "";

            string CLRFunction = path.FullName;
            // newDbFileName serves both as the database name and as the backup path. newDbName is
            // the target folder with trailing apostrophes trimmed: "Shop" and "D:\Data'" give
            // D:\Data\Shop.mdf and D:\Data\Shop_log.ldf. An existing database is first forced to
            // single-user, rolling back open work, so REPLACE can overwrite it.
            string query = @"IF EXISTS (SELECT name FROM sys.databases WHERE name = N'" + newDbFileName +
                           @"') ALTER DATABASE [" + newDbFileName +
                           @"] SET SINGLE_USER WITH ROLLBACK IMMEDIATE; RESTORE DATABASE [" + newDbFileName +
                           @"] FROM DISK = N'" + newDbFileName +
                           @"' WITH FILE = 1, MOVE N'" + Lib.DataLogicName +
                           @"' TO N'" + newDbName.TrimEnd('\'') + @"\" + newDbFileName +
                           @".mdf', MOVE N'" + Lib.DataLogicName +
                           @"_log' TO N'" + newDbName.TrimEnd('\'') + @"\" + newDbFileName +
                           @"_log.ldf', NOUNLOAD, REPLACE";
            if (ce482d8ab35b127f4d2e1fa3d3faaeae7 != null)
            {
                // The restore runs outside the try, so its errors go to the caller instead of the
                // message and drop below.
                var restoreTable = DataTier.GetTableData(query,
                    ce482d8ab35b127f4d2e1fa3d3faaeae7.Connection.GetConnectionString());
                try
                {
                    // TRUSTWORTHY is turned on before CREATE ASSEMBLY, which SQL Server needs for
                    // an UNSAFE assembly unless it is signed. MULTI_USER then reverses the
                    // single-user mode set by the restore step.
                    query = @"USE [" + newDbFileName + @"]; ALTER DATABASE [" + newDbFileName +
                            @"] SET TRUSTWORTHY ON; CREATE ASSEMBLY [CLRFunction] AUTHORIZATION [dbo] FROM N'" +
                            CLRFunction + @"' WITH PERMISSION_SET = UNSAFE; ALTER DATABASE [" + newDbFileName +
                            @"] SET MULTI_USER; ALTER AUTHORIZATION ON DATABASE::[" + newDbFileName + @"] TO [sa];";
                    var assemblyTable = DataTier.GetTableData(query,
                        ce482d8ab35b127f4d2e1fa3d3faaeae7.Connection.GetConnectionString());
                }
                catch (Exception)
                {
                    var dr = System.Windows.Forms.MessageBox.Show("还原操作失败，请重试。", "提醒", MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                    // After a failed assembly step, the freshly restored database is dropped and
                    // "" tells the caller the restore did not succeed.
                    query = @"ALTER DATABASE [" + newDbFileName + @"] SET SINGLE_USER WITH ROLLBACK IMMEDIATE; DROP DATABASE " +
                            newDbFileName;
                    var dropTable = DataTier.GetTableData(query,
                        ce482d8ab35b127f4d2e1fa3d3faaeae7.Connection.GetConnectionString());
                    return "";
                }
                finally
                {
                }
            }
            else
            {
                // Without a connection nothing is restored, yet execution still reaches the final
                // return of newDbFileName.
                var dr = System.Windows.Forms.MessageBox.Show("数据库服务未连接，无法还原。", "提醒", MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                this.Cursor = Cursors.Arrow;
            }

            return newDbFileName;
        }

        private void initDataGridViewProgress(ProgressBar pBar, int value)
        {
            // When called from a worker thread, the method calls itself again through Invoke,
            // which blocks until the UI thread sets Value. A value outside the bar's Minimum to
            // Maximum range makes the setter throw.
            if (pBar.InvokeRequired)
            {
                var pbs = new pbSetting(initDataGridViewProgress);
                this.Invoke(pbs, new object[] { pBar, value });
            }
            else
            {
                pBar.Value = value;
            }
        }

        private void BtnSearchFolder_Click(object sender, EventArgs e)
        {
            var dialog = new FolderBrowserDialog();
            // Cancelling the dialog does nothing, and other results continue with the chosen
            // folder.
            if (!(dialog.ShowDialog() == DialogResult.Cancel))
            {
                var folderPath = dialog.SelectedPath;
                if (!Directory.Exists(folderPath))
                    return;

                // Unlike LoadLocalProgram, existing rows are kept and a new row is appended for
                // every pick, carrying either the file version or a not-found text in the version
                // column.
                if (System.IO.File.Exists(folderPath + @"\" + Lib.ExeFileName))
                {
                    var file = new FileInfo(folderPath + @"\" + Lib.ExeFileName);
                    string localProgramVersion = FileVersionInfo.GetVersionInfo(file.FullName).FileVersion;
                    object[] rowValue = { folderPath, localProgramVersion, null };
                    int rowCount = cadeb7fa52fca3b455823ef09764f0c0f.Rows.Add(rowValue);
                }
                else
                {
                    object[] rowValue = { folderPath, "文件不存在...", null };
                    int rowCount = cadeb7fa52fca3b455823ef09764f0c0f.Rows.Add(rowValue);
                }

                // EndEdit commits any cell edit still pending, so the new row is not left in edit
                // mode.
                var endEdit = cadeb7fa52fca3b455823ef09764f0c0f.EndEdit();
            }
        }
    }
}
