/*
 * Runs the Next button of a three-step wizard, with the step held in cmbStep.SelectedIndex. Step 0
 * can start two SQL services. It stores the instance and credentials in SetupLib and, in agent
 * mode, checks the database before moving on. Step 1 queues a BackgroundWorker and a row of
 * progress controls for each checked database in pnlDrivate. It then prepares every folder listed
 * in dgvPathSetup: it stops services, runs external tools, ends processes, copies files from the
 * startup folder, restarts services and launches ReConfig. Finally it starts the first queued
 * worker. The shared bCancel flag turns the next click into an application exit.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using System.Globalization;
using Microsoft.Win32;
using System.IO;
using System.ServiceProcess;
using Ionic.Zip;

namespace DatabaseSynchronizer
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Every branch below depends on cmbStep.SelectedIndex, and each branch that moves on does
        /// so by adding 1 to it. Step 1 therefore lands on step 2, where a later click closes the
        /// form once no databases are queued.
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e)
        {
            // bCancel is set only at the end of step 1 when no database was queued, and at that
            // point the button is relabelled. The return is needed because Application.Exit does
            // not stop this handler, and without it the step logic would still run.
            if (bCancel)
            {
                Application.Exit();
                return;
            }

            // Step 0 reads the connection page. It moves to step 1 unless agent mode is on and the
            // database check fails.
            if (cmbStep.SelectedIndex == 0)
            {
                // In agent mode both ServiceControllers take their service names from
                // Lib.UnScramble and are started only if they are not already Running. Start
                // returns without waiting for the Running state.
                if (panelAgent.Checked)
                {
                    // Any exception here, such as a missing service or a denied start, is
                    // swallowed, so the wizard goes on to the database check anyway.
                    try
                    {
                        msSql1.ServiceName = Lib.UnScramble("ConfigMSSQL", 94);
                        msSql2.ServiceName = Lib.UnScramble("ConfigSQL", 149);
                        if (msSql1.Status != ServiceControllerStatus.Running)
                            msSql1.Start();
                        if (msSql2.Status != ServiceControllerStatus.Running)
                            msSql2.Start();
                    }
                    catch (Exception ex)
                    {

                    }
                }
                // Agent mode records the local machine's host name as Server1, and any other mode
                // stores an empty string.
                if (panelAgent.Checked)
                    SetupLib.Server1 = Dns.GetHostName();
                else
                    SetupLib.Server1 = "";

                // When the default instance box is ticked, the empty string stands for the
                // instance and any text in txtInstance is ignored.
                var instance = this.chkDefaultInstance.Checked ? "" : this.txtInstance.Text;

                // Clear the Database if we changed the database
                if (SetupLib.Instance != instance)
                {
                    // The database grid is emptied only when the instance really changed, so
                    // returning to this step with the same instance keeps earlier ticks. The cast
                    // expects the grid to be bound to a DataTable.
                    if (dgvDatabases.DataSource != null)
                        ((DataTable)dgvDatabases.DataSource).Clear();
                }
                // These values are stored before CheckServerDatabase runs below, and steps 1 and 2
                // read them as well.
                SetupLib.Instance = instance;
                SetupLib.IntegritySecurity = IntegritySecurity.Checked;
                SetupLib.Uid = uid.Text;
                SetupLib.Pwd = pwd.Text;

                // Only agent mode needs the check to pass. On failure an alert is shown and the
                // wizard stays on step 0, so the user can fix the settings.
                if (panelAgent.Checked)
                {
                    if (SetupLib.CheckServerDatabase(Lib.UnScramble("nateA", 16), SetupLib.DataSource))
                    {
                        cmbStep.SelectedIndex += 1;
                    }
                    else
                    {
                        Msg.Alert(Lib.UnScramble("NameDateA", 88));
                    }
                }
                else
                    cmbStep.SelectedIndex += 1;
            }
            else if (cmbStep.SelectedIndex == 1)
            {
                // EndEdit commits a checkbox still being edited, so the loop below sees the ticks
                // the user just made.
                dgvDatabases.EndEdit();
                // Both navigation buttons are disabled while step 1 runs. Next is turned on again
                // below only when no database ends up queued.
                btnBack.Enabled = btnNext.Enabled = false;
                // The list is cleared first so that running step 1 again does not add the same
                // names twice.
                SetupLib.DatabasesName.Clear();

                foreach (DataGridViewRow dr in dgvDatabases.Rows)
                {
                    // A null cell becomes the empty string through ??, so unticked rows are
                    // skipped instead of throwing. Only a cell whose text equals the unscrambled
                    // value is selected.
                    if ((dr.Cells[colSelect.Index].Value ?? "").ToString() == Lib.UnScramble("Editarf", 58))
                    {
                        // The lookup below finds the grid row whose DatabaseName equals this name.
                        SetupLib.DatabasesName.Add(dr.Cells[1].Value.ToString());
                    }
                }

                // Process each Database in background thread
                var cnt = 0;
                // The month is read once, so every folder in dgvPathSetup uses the same backup
                // subfolder name.
                var month = GetBackupMonth();

                // Each selected database gets a progress bar, a label and a button stacked in
                // dgvPanel, 60 pixels per entry. cnt starts at 1, so the first bar sits at y=60
                // with its label and button at y=30, and the second bar sits at y=120 with its
                // label and button at y=90.
                foreach (string db in SetupLib.DatabasesName)
                {
                    cnt += 1;
                    var bg = new BackgroundWorker();
                    // First throws InvalidOperationException if no row has this DatabaseName,
                    // which stops the whole handler.
                    var dr = dgvDatabases.Rows.Cast<DataGridViewRow>().First(p => (string)p.Cells["DatabaseName"].Value == db);
                    // The database's form is built from the shared connection settings plus the
                    // row's third cell, and is then listed in pnlDatabaseStatus.
                    var frm = new frmDatabaseSynchronizer(SetupLib.DataSource, serverInstance, db, dr.Cells[2].Value.ToString(), IntegritySecurity.Checked, uid.Text, pwd.Text);
                    pnlDatabaseStatus.Add(frm);

                    var prog = new ProgressBar();
                    prog.Name = Lib.UnScramble("ProgressNamef", 193) + cnt;
                    prog.Location = new Point(10, cnt * 60);
                    // The bar spans the form width minus 60 pixels, so it stays inside the panel.
                    prog.Size = new Size(this.Width - 60, 23);
                    dgvPanel.Controls.Add(prog);

                    var lbl = new Label();
                    lbl.Location = new Point(120, cnt * 60 - 30);
                    // The label starts at x=120, to the right of the 75-pixel button at x=10, and
                    // is 110 pixels narrower than the bar.
                    lbl.Width = prog.Width - 110;
                    lbl.AutoSize = false;
                    lbl.TextAlign = ContentAlignment.MiddleLeft;
                    dgvPanel.Controls.Add(lbl);

                    var oldVerLabel = new Label();

                    var btn = new Button();
                    btn.Location = new Point(10, cnt * 60 - 30);
                    btn.Text = Lib.UnScramble("ViewRow", 95);
                    // The button is created disabled, so it cannot be clicked before this database
                    // has been processed.
                    btn.Enabled = false;
                    btn.Size = new Size(75, 25);
                    btn.BringToFront();
                    dgvPanel.Controls.Add(btn);

                    // DatabaseProgress holds the form, the controls and the worker together, so
                    // the queue item carries everything the shared handlers need.
                    var tmp = new DatabaseProgress(frm, prog, lbl, oldVerLabel, btn);

                    tmp.bg = bg;
                    tmp.ProgressHandler = new DatabaseProgressHandler(OnDatabaseProgress);

                    // Every worker shares the same DoWork and RunWorkerCompleted handlers. The
                    // queued item is passed as the worker argument, as at the RunWorkerAsync call
                    // below, so the handlers can tell the databases apart.
                    bg.DoWork += new DoWorkEventHandler(bg_DoWork);
                    bg.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bg_RunWorkerCompleted);

                    // The queue keeps the order in which the databases were selected, and
                    // pnlDrivate.First() below reads the earliest one.
                    pnlDrivate.Enqueue(tmp);
                }

                // Each non-empty row of dgvPathSetup names a target folder, and the whole sequence
                // below runs once per folder. A row whose first cell is null is skipped.
                foreach (DataGridViewRow row in dgvPathSetup.Rows)
                {
                    if (row.Cells[0].Value == null)
                    {
                        continue;
                    }

                    Error.AccountingExePath = row.Cells[0].ToString();

                    // GC.Collect together with WaitForPendingFinalizers lets finalizable objects
                    // release file handles before the executable in the target folder is deleted.
                    // A failed delete is ignored and retried later.
                    try
                    {
                        GC.Collect();
                        GC.WaitForPendingFinalizers();
                        if (File.Exists(row.Cells[0].Value.ToString() + @"\" + Lib.ExeFileName))
                            File.Delete(row.Cells[0].Value.ToString() + @"\" + Lib.ExeFileName);
                    }
                    catch (Exception ex)
                    {
                    }
                    // The executable path is built from the SystemRoot environment variable plus
                    // System32.
                    var systemPath = Environment.GetEnvironmentVariable("SystemRoot");
                    var winRarPath = systemPath + @"\System32\WinRAR.exe";

                    ProcessStartInfo startInfo;
                    Process exeProcess;
                    // This first command is started and waited for, and then the System32
                    // executable runs with arguments built from the target folder. Both are waited
                    // for on the UI thread, so the window stops responding until they finish. One
                    // try covers both, so if the first throws, the second is skipped.
                    try
                    {
                        startInfo = new ProcessStartInfo(Lib.UnScramble("pk92a24", 129));
                        startInfo.Arguments = string.Format(CultureInfo.InvariantCulture, Lib.UnScramble("TR215", 67), Lib.UnScramble("stop1", 13));
                        startInfo.WindowStyle = ProcessWindowStyle.Hidden;
                        startInfo.RedirectStandardOutput = false;
                        startInfo.UseShellExecute = false;
                        exeProcess = new Process();
                        exeProcess.StartInfo = startInfo;
                        var success = exeProcess.Start();
                        exeProcess.WaitForExit();

                        startInfo = new ProcessStartInfo(winRarPath, Lib.UnScramble("x -odbs", 182) + string.Format(Lib.UnScramble("-ibck41", 142), row.Cells[0].Value.ToString() + Lib.UnScramble("+tpo117", 45)));
                        startInfo.WindowStyle = ProcessWindowStyle.Hidden;
                        startInfo.RedirectStandardOutput = true;
                        startInfo.RedirectStandardError = true;
                        startInfo.UseShellExecute = false;
                        exeProcess = new Process();
                        exeProcess.StartInfo = startInfo;
                        success = exeProcess.Start();
                        exeProcess.WaitForExit();
                    }
                    catch
                    {
                    }

                    // wcfis records whether any installed service has the unscrambled display
                    // name. Only then does the matching block near the end of this loop run.
                    var wcfis = false;
                    try
                    {
                        var servicesControllers = ServiceController.GetServices();
                        var sc = servicesControllers.FirstOrDefault(x => x.DisplayName == Lib.UnScramble("FD153dbs", 40));
                        if (sc != null)
                            wcfis = true;

                        // This repeats the stop-and-run pair above with a different service value
                        // and a different target suffix.
                        startInfo = new ProcessStartInfo(Lib.UnScramble("pk92a24", 129));
                        startInfo.Arguments = string.Format(CultureInfo.InvariantCulture, Lib.UnScramble("TR215", 67), Lib.UnScramble("stop3", 79));
                        startInfo.WindowStyle = ProcessWindowStyle.Hidden;
                        startInfo.RedirectStandardOutput = false;
                        startInfo.UseShellExecute = false;
                        exeProcess = new Process();
                        exeProcess.StartInfo = startInfo;
                        exeProcess.Start();
                        exeProcess.WaitForExit();

                        startInfo = new ProcessStartInfo(winRarPath, Lib.UnScramble("x -odbs", 182) + string.Format(Lib.UnScramble("-ibck41", 142), row.Cells[0].Value.ToString() + Lib.UnScramble("+tpo834", 24)));
                        startInfo.WindowStyle = ProcessWindowStyle.Hidden;
                        startInfo.RedirectStandardOutput = true;
                        startInfo.RedirectStandardError = true;
                        startInfo.UseShellExecute = false;
                        exeProcess = new Process();
                        exeProcess.StartInfo = startInfo;
                        var success = exeProcess.Start();
                        exeProcess.WaitForExit();
                    }
                    catch
                    {
                    }



                    // If the executable is still there after the earlier delete, the VisualBasic
                    // FileSystem delete is tried with all dialogs shown. If that fails, the file
                    // is renamed with a suffix from DateTime.Now.Millisecond, a value from 0 to
                    // 999, which frees the original name for the copy below.
                    if (File.Exists(row.Cells[0].Value.ToString() + @"\" + Lib.ExeFileName))
                    {
                        try
                        {
                            Microsoft.VisualBasic.FileIO.FileSystem.DeleteFile(row.Cells[0].Value.ToString() + @"\" + Lib.ExeFileName, Microsoft.VisualBasic.FileIO.UIOption.AllDialogs, Microsoft.VisualBasic.FileIO.RecycleOption.DeletePermanently);
                        }
                        catch
                        {
                            Microsoft.VisualBasic.FileIO.FileSystem.RenameFile(row.Cells[0].Value.ToString() + @"\" + Lib.ExeFileName, "AccountajxaxERPSMB" + DateTime.Now.Millisecond);
                        }
                        if (File.Exists(row.Cells[0].Value.ToString() + @"\" + Lib.ExeFileName))
                            new FileInfo(row.Cells[0].Value.ToString() + @"\" + Lib.ExeFileName).MoveTo(row.Cells[0].Value.ToString() + @"\" + Lib.ExeFileName);
                    }

                    // Copy All File Dll & Config
                    var dllExceptFiles = Directory.GetFiles(Application.StartupPath + @"\ExactDLL");
                    // The Where filter compares the full paths from GetFiles, while the check
                    // below compares bare file names. A name listed in Lib.ExceptFile is skipped
                    // unless it equals Lib.ExeFileName, so the executable is always copied.
                    foreach (var items in dllExceptFiles.Where(p => !Lib.ExceptFile.Split(',').Contains(p)))
                    {
                        var file = new FileInfo(items);

                        if (Lib.ExceptFile.Split(',').Contains(file.Name) && file.Name != Lib.ExeFileName)
                        {
                        }
                        else
                            File.Copy(Application.StartupPath + @"\ExactDLL\" + file.Name, row.Cells[0].Value.ToString() + @"\" + file.Name, true);
                    }


                    // Terminated process live
                    var p1 = Process.GetProcesses();
                    // Each running process whose upper-cased name matches one of three values is
                    // killed. The Lib values must therefore be upper case to match. Each Kill has
                    // its own try, so a process that cannot be touched does not end the loop.
                    for (var p = 0; p < p1.Length; p++)
                    {
                        var process = p1[p];
                        try
                        {
                            if (!(process.ProcessName.ToUpper() == Lib.EXEProcess || process.ProcessName.ToUpper() == Lib.EXEProcess2 || process.ProcessName.ToUpper() == Lib.UnScramble("stop1", 13))) continue;
                            process.Kill();
                        }
                        catch
                        {
                        }
                    }

                    // The debug executable is removed first. The optional startup-folder files are
                    // then copied only when they exist, overwriting any copy in the target.
                    var debugExe = row.Cells[0].Value.ToString() + Lib.UnScramble("DebugfMain", 170);
                    if (File.Exists(debugExe))
                        File.Delete(debugExe);
                    if (File.Exists(Application.StartupPath + Lib.UnScramble("ExactDebug", 136)))
                        File.Copy(Application.StartupPath + Lib.UnScramble("ExactDebug", 136), row.Cells[0].Value.ToString() + Lib.UnScramble("DebugZZXEDebugfMain", 78), true);
                    if (File.Exists(Application.StartupPath + Lib.UnScramble("Exactfx2010", 36)))
                        File.Copy(Application.StartupPath + Lib.UnScramble("Exactfx2010", 36), row.Cells[0].Value.ToString() + Lib.UnScramble("DWettydllZZXEfx2010", 141), true);

                    // A folder is created only when missing. CreateDirectory also creates any
                    // missing parent folders.
                    if (Directory.Exists(row.Cells[0].Value.ToString() + Lib.UnScramble("AdditionalDebugdllDirectory", 142)) == false)
                    {
                        var info = Directory.CreateDirectory(row.Cells[0].Value.ToString() + Lib.UnScramble("AdditionalDebugdllDirectory", 142));
                    }

                    if (File.Exists(Application.StartupPath + Lib.UnScramble("admin42165", 133)))
                        File.Copy(Application.StartupPath + Lib.UnScramble("admin42165", 133), row.Cells[0].Value.ToString() + Lib.UnScramble("admincalerfg@10", 54), true);
                    if (File.Exists(Application.StartupPath + Lib.UnScramble("uncalculated751", 23)))
                        File.Copy(Application.StartupPath + Lib.UnScramble("uncalculated751", 23), row.Cells[0].Value.ToString() + Lib.UnScramble("uncalced332@title", 73), true);
                    // Unlike the copies around it, this copy has no existence check and no try, so
                    // a missing source aborts the rest of the handler.
                    File.Copy(Application.StartupPath + Lib.UnScramble("ReConfiWCFdll", 186), row.Cells[0].Value.ToString() + Lib.UnScramble("-wcf", 97), true);

                    if (Directory.Exists(row.Cells[0].Value.ToString() + Lib.UnScramble("@Calculation", 160)) == false)
                    {
                        Directory.CreateDirectory(row.Cells[0].Value.ToString() + Lib.UnScramble("@Calculation", 160));
                    }

                    // Backup Calculation Directory ==================
                    if (Directory.Exists(row.Cells[0].Value.ToString() + Lib.UnScramble("AdditionalDebugdllDirecttry", 146)) == false)
                    {
                        Directory.CreateDirectory(row.Cells[0].Value.ToString() + Lib.UnScramble("AdditionalDebugdllDirucakeddto", 146));
                    }
                    // Backups go into a subfolder named after the month from GetBackupMonth, so
                    // each month keeps its own set.
                    if (Directory.Exists(row.Cells[0].Value.ToString() + Lib.UnScramble("AdditionalDebugdllDirecttry", 146) + month) == false)
                    {
                        Directory.CreateDirectory(row.Cells[0].Value.ToString() + Lib.UnScramble("AdditionalDebugdllDirecttry", 146) + month);
                    }
                    var BackupFiles = Directory.GetFiles(Application.StartupPath + Lib.UnScramble("@Calculaesfion", 95));
                    // For each shipped file, an existing target is copied into the month folder
                    // only if no backup is there yet, so the first run of the month keeps the
                    // earliest version. A target that already exists is never overwritten. For
                    // example, if the target exists and no backup exists, it is backed up and left
                    // alone, and a second run in the same month does nothing.
                    for (var i = 0; i < BackupFiles.Length; i++)
                    {
                        var items = BackupFiles[i];
                        var file = new FileInfo(items);
                        var target = row.Cells[0].Value.ToString() + Lib.UnScramble("@daum13CalculaterID", 171) + file.Name;
                        var backup = row.Cells[0].Value.ToString() + Lib.UnScramble("AdditionalDebugdllDirecttry", 146) + month + @"\" + file.Name;
                        if (File.Exists(target) && !File.Exists(backup))
                            File.Copy(target, backup, false);
                        if (!File.Exists(target))
                            File.Copy(items, target, false);
                    }
                    // END ==================

                    var calculationPath = string.Concat(row.Cells[0].Value, Lib.UnScramble("_ZTPBlda=nAocxkCulail", 194));
                    // Only when a process matching IsCalculationServiceProcess is running are the
                    // two commands run for the calculation path. There is no try here, so a
                    // failure stops the handler.
                    if (Process.GetProcesses().ToList().Any(IsCalculationServiceProcess))
                    {
                        startInfo = new ProcessStartInfo(Lib.UnScramble("pk92a24", 129));
                        startInfo.Arguments = string.Format(CultureInfo.InvariantCulture, Lib.UnScramble("TR215", 67), Lib.UnScramble("star11", 37));
                        startInfo.WindowStyle = ProcessWindowStyle.Hidden;
                        startInfo.RedirectStandardOutput = false;
                        startInfo.UseShellExecute = false;
                        exeProcess = new Process();
                        exeProcess.StartInfo = startInfo;
                        exeProcess.Start();
                        exeProcess.WaitForExit();

                        startInfo = new ProcessStartInfo(winRarPath, Lib.UnScramble("x -odbs", 182) + string.Format(Lib.UnScramble("-ibck41", 142), calculationPath + Lib.UnScramble("starmSQLLDBUserBF", 82)));
                        startInfo.WindowStyle = ProcessWindowStyle.Hidden;
                        startInfo.RedirectStandardOutput = true;
                        startInfo.RedirectStandardError = true;
                        startInfo.UseShellExecute = false;
                        exeProcess = new Process();
                        exeProcess.StartInfo = startInfo;
                        var success = exeProcess.Start();
                        exeProcess.WaitForExit();
                    }

                    // This copy of the startup subfolder runs only if that folder exists. Errors
                    // are swallowed so that a locked file does not stop the rest of the sequence.
                    try
                    {
                        if (Directory.Exists(row.Cells[0].Value.ToString() + Lib.UnScramble("@BlockZTPCalcula#tion", 161)) == false)
                            Directory.CreateDirectory(row.Cells[0].Value.ToString() + Lib.UnScramble("@BlockZTPCalcula#tion", 161));
                        if (Directory.Exists(Application.StartupPath + Lib.UnScramble("_ZTPBlockybculationk", 160)) == true)
                        {
                            var BlockUnBlockFiles = Directory.GetFiles(Application.StartupPath + Lib.UnScramble("_ZTPBlockybculationk", 160));
                            for (var i = 0; i < BlockUnBlockFiles.Length; i++)
                            {
                                var items = BlockUnBlockFiles[i];
                                var file = new FileInfo(items);
                                File.Copy(items, calculationPath + file.Name, true);
                            }
                        }
                    }
                    catch
                    {
                    }

                    // Copy @BlockUnblockCalculation Directory ==================
                    if (Directory.Exists(row.Cells[0].Value.ToString() + Lib.UnScramble("@nomrha", 160)) == false)
                    {
                        Directory.CreateDirectory(row.Cells[0].Value.ToString() + Lib.UnScramble("@nomrha", 160));
                    }
                    if (Directory.Exists(row.Cells[0].Value.ToString() + Lib.UnScramble("@nomrha", 160)))
                    {
                        // No existence check is made on this startup subfolder, so GetFiles throws
                        // if it is missing.
                        var BlockUnBlockFiles = Directory.GetFiles(Application.StartupPath + Lib.UnScramble("!bcalc571Block", 150));
                        for (var i = 0; i < BlockUnBlockFiles.Length; i++)
                        {
                            var items = BlockUnBlockFiles[i];
                            var file = new FileInfo(items);
                            File.Copy(items, row.Cells[0].Value.ToString() + Lib.UnScramble("#BlockCalculation26", 170) + file.Name, true);
                        }
                    }

                    if (Directory.Exists(row.Cells[0].Value.ToString() + Lib.UnScramble("950BlockCalead;tion", 160)) == false)
                    {
                        Directory.CreateDirectory(row.Cells[0].Value.ToString() + Lib.UnScramble("950BlockCalead;tion", 160));
                    }
                    // Unlike the block above, the source folder is checked first, so a missing
                    // folder simply skips the copy.
                    if (Directory.Exists(Application.StartupPath + Lib.UnScramble("@Unb1ockCalcula;;;ion", 75)) == true)
                    {
                        var BlockUnBlockFiles = Directory.GetFiles(Application.StartupPath + Lib.UnScramble("@Unb1ockCalcula;;;ion", 75));
                        for (var i = 0; i < BlockUnBlockFiles.Length; i++)
                        {
                            var items = BlockUnBlockFiles[i];
                            var file = new FileInfo(items);
                            File.Copy(items, row.Cells[0].Value.ToString() + Lib.UnScramble("@BlockCalculation821", 159) + file.Name, true);
                        }
                    }
                    // END ==================

                    // Copy @Log Directory ==================
                    var logPath = string.Concat(row.Cells[0].Value, Lib.UnScramble("@Logpath", 205));
                    // These two copies are unconditional and overwrite the existing files.
                    File.Copy(Application.StartupPath + Lib.UnScramble("MainAccLogdll", 31), logPath + Lib.UnScramble("AccountingLogsdll", 158), true);
                    File.Copy(Application.StartupPath + Lib.UnScramble("ServiceLogdll", 64), logPath + Lib.UnScramble("ACCLogdll", 67), true);

                    // A second kill pass, over a different pair of names, clears processes that
                    // may lock the files in logPath before the next stop-and-run pair.
                    p1 = Process.GetProcesses();
                    for (var p = 0; p < p1.Length; p++)
                    {
                        var process = p1[p];
                        try
                        {
                            if (process.ProcessName.ToUpper() == Lib.EXEProcess2 || process.ProcessName.ToUpper() == Lib.EXEProcessReadyAcc)
                                process.Kill();
                        }
                        catch
                        {
                        }
                    }

                    // This stop-and-run pair targets the service executable under logPath before
                    // the new copy of it is made below.
                    try
                    {
                        startInfo = new ProcessStartInfo(Lib.UnScramble("pk92a24", 129));
                        startInfo.Arguments = string.Format(CultureInfo.InvariantCulture, Lib.UnScramble("TR215", 67), Lib.UnScramble("star65", 103));
                        startInfo.WindowStyle = ProcessWindowStyle.Hidden;
                        startInfo.RedirectStandardOutput = false;
                        startInfo.UseShellExecute = false;
                        exeProcess = new Process();
                        exeProcess.StartInfo = startInfo;
                        var success = exeProcess.Start();
                        exeProcess.WaitForExit();

                        startInfo = new ProcessStartInfo(winRarPath, Lib.UnScramble("x -odbs", 182) + string.Format(Lib.UnScramble("-ibck41", 142), logPath + Lib.UnScramble("ExactService.exe", 81)));
                        startInfo.WindowStyle = ProcessWindowStyle.Hidden;
                        startInfo.RedirectStandardOutput = true;
                        startInfo.RedirectStandardError = true;
                        startInfo.UseShellExecute = false;
                        exeProcess = new Process();
                        exeProcess.StartInfo = startInfo;
                        exeProcess.Start();
                        exeProcess.WaitForExit();
                    }
                    catch
                    {
                    }

                    // The executable under logPath is overwritten only after the pair above has
                    // been waited for.
                    var configPath = string.Concat(row.Cells[0].Value, Lib.UnScramble("@Calculationsdf", 45));
                    File.Copy(Application.StartupPath + Lib.UnScramble("ExactServicedll", 49), logPath + Lib.UnScramble("ExactService.exe", 81), true);
                    File.Copy(Application.StartupPath + Lib.UnScramble("^_ugh_^Block^ean^", 94), logPath + Lib.UnScramble("@Unblocle_q445", 133), true);
                    if (File.Exists(Application.StartupPath + Lib.UnScramble("@BlockCalcula,teged", 193)))
                        File.Copy(Application.StartupPath + Lib.UnScramble("@BlockCalcula,teged", 193), logPath + Lib.UnScramble("@#BlockZTPCalculationx", 181), true);
                    if (File.Exists(Application.StartupPath + Lib.UnScramble("_Z@nblockirculation", 145)))
                        File.Copy(Application.StartupPath + Lib.UnScramble("_Z@nblockirculation", 145), logPath + Lib.UnScramble("start mSQLLDBUserBF", 42), true);
                    if (File.Exists(Application.StartupPath + Lib.UnScramble("ExactLogcfg", 57)))
                        File.Copy(Application.StartupPath + Lib.UnScramble("ExactLogcfg", 57), logPath + Lib.UnScramble("LogCfgZZXE", 112), true);
                    // The settings file is copied only when missing, so any existing settings in
                    // the target are kept.
                    if (!File.Exists(logPath + Lib.UnScramble("AccSettingxml", 88)))
                        File.Copy(Application.StartupPath + Lib.UnScramble("ExactSettingxml", 23), logPath + Lib.UnScramble("AccSettingxml", 88), true);
                    if (File.Exists(Application.StartupPath + Lib.UnScramble("CalcAdmindll", 64)))
                        File.Copy(Application.StartupPath + Lib.UnScramble("CalcAdmindll", 64), configPath + Lib.UnScramble("CalcAdminZZXE", 141), true);
                    if (File.Exists(Application.StartupPath + Lib.UnScramble("CalcUserdll", 31)))
                        File.Copy(Application.StartupPath + Lib.UnScramble("CalcUserdll", 31), configPath + Lib.UnScramble("CalcUserZZXE", 77), true);

                    // This mirrors the earlier pair in reverse order: the System32 executable runs
                    // first, then the other command with a different format string. It acts on the
                    // service executable just copied.
                    try
                    {
                        startInfo = new ProcessStartInfo(winRarPath, string.Format(Lib.UnScramble("-ibck41", 142), logPath + Lib.UnScramble("ExactService.exe", 81)));
                        startInfo.WindowStyle = ProcessWindowStyle.Hidden;
                        startInfo.RedirectStandardOutput = true;
                        startInfo.RedirectStandardError = false;
                        startInfo.UseShellExecute = false;
                        exeProcess = new Process();
                        exeProcess.StartInfo = startInfo;
                        var success = exeProcess.Start();
                        exeProcess.WaitForExit();

                        startInfo = new ProcessStartInfo(Lib.UnScramble("pk92a24", 129));
                        startInfo.Arguments = string.Format(CultureInfo.InvariantCulture, Lib.UnScramble("start53", 119), Lib.UnScramble("star65", 103));
                        startInfo.WindowStyle = ProcessWindowStyle.Hidden;
                        startInfo.RedirectStandardOutput = true;
                        startInfo.UseShellExecute = false;
                        exeProcess = new Process();
                        exeProcess.StartInfo = startInfo;
                        exeProcess.Start();
                        exeProcess.WaitForExit();
                    }
                    catch
                    {
                    }

                    // This is the reverse pair for the first target prepared in this row, with the
                    // same suffix and the same service value as the first stop-and-run block.
                    try
                    {
                        startInfo = new ProcessStartInfo(winRarPath, string.Format(Lib.UnScramble("-ibck41", 142), row.Cells[0].Value.ToString() + Lib.UnScramble("+tpo117", 45)));
                        startInfo.WindowStyle = ProcessWindowStyle.Hidden;
                        startInfo.RedirectStandardOutput = true;
                        startInfo.RedirectStandardError = false;
                        startInfo.UseShellExecute = false;
                        exeProcess = new Process();
                        exeProcess.StartInfo = startInfo;
                        var success = exeProcess.Start();
                        exeProcess.WaitForExit();

                        startInfo = new ProcessStartInfo(Lib.UnScramble("pk92a24", 129));
                        startInfo.Arguments = string.Format(CultureInfo.InvariantCulture, Lib.UnScramble("start53", 119), Lib.UnScramble("stop1", 13));
                        startInfo.WindowStyle = ProcessWindowStyle.Hidden;
                        startInfo.RedirectStandardOutput = true;
                        startInfo.UseShellExecute = false;
                        exeProcess = new Process();
                        exeProcess.StartInfo = startInfo;
                        success = exeProcess.Start();
                        exeProcess.WaitForExit();
                    }
                    catch
                    {
                    }

                    // It runs only if the service with the unscrambled display name was found
                    // earlier, so it is skipped on machines without that service.
                    if (wcfis)
                    {
                        try
                        {
                            startInfo = new ProcessStartInfo(winRarPath, string.Format(Lib.UnScramble("-ibck41", 142), row.Cells[0].Value.ToString() + Lib.UnScramble("+tpo834", 24)));
                            startInfo.WindowStyle = ProcessWindowStyle.Hidden;
                            startInfo.RedirectStandardOutput = true;
                            startInfo.RedirectStandardError = false;
                            startInfo.UseShellExecute = false;
                            exeProcess = new Process();
                            exeProcess.StartInfo = startInfo;
                            exeProcess.Start();
                            exeProcess.WaitForExit();

                            startInfo = new ProcessStartInfo(Lib.UnScramble("pk92a24", 129));
                            startInfo.Arguments = string.Format(CultureInfo.InvariantCulture, Lib.UnScramble("start53", 119), Lib.UnScramble("stop3", 79));
                            startInfo.WindowStyle = ProcessWindowStyle.Hidden;
                            startInfo.RedirectStandardOutput = true;
                            startInfo.UseShellExecute = false;
                            exeProcess = new Process();
                            exeProcess.StartInfo = startInfo;
                            var success = exeProcess.Start();
                            exeProcess.WaitForExit();
                        }
                        catch
                        {
                        }
                    }

                    // ReConfig is copied with overwrite and then started without waiting. Its
                    // result is not checked, and a failed start is swallowed.
                    File.Copy(Application.StartupPath + Lib.UnScramble("ReConfigdll", 76), logPath + Lib.UnScramble("ReConfig.exe", 128), true);

                    // Start ReConfig
                    try
                    {
                        startInfo = new ProcessStartInfo(logPath + Lib.UnScramble("ReConfig.exe", 128));
                        startInfo.RedirectStandardOutput = true;
                        startInfo.UseShellExecute = false;
                        exeProcess = new Process();
                        exeProcess.StartInfo = startInfo;
                        exeProcess.Start();
                    }
                    catch
                    {
                    }
                }

                // The first queued item is read with First, so it stays in the queue. Its
                // completion handler runs directly, progress is reported for its db2, and then its
                // worker starts with the item as its argument.
                if (pnlDrivate.Count > 0)
                {
                    var activation = GetActivationInfo();
                    var progressTmp = pnlDrivate.First();
                    progressTmp.bg_RunWorkerCompleted(sender, e);
                    bwApplication_ProgressChanged(progressTmp.Frm.db2);

                    progressTmp.bg.RunWorkerAsync(progressTmp);
                }

                // The wizard moves to step 2 whether or not any database was queued.
                cmbStep.SelectedIndex += 1;

                // With nothing queued there is nothing to wait for, so Next is relabelled and
                // enabled again.
                if (pnlDrivate.Count == 0)
                {
                    btnNext.Text = Lib.UnScramble("ExitApc", 128);
                    btnNext.Enabled = true;
                }
                // bCancel makes the next Next click exit the application, and a message box is
                // shown before that.
                if (pnlDrivate.Count == 0)
                {
                    bCancel = true;
                    var result = MessageBox.Show(Lib.UnScramble("Ifall yoheror copirn kod.eufd d.eufd ", 44));
                }
                // UpdateOldActivation runs at the end of step 1 in both cases, whether or not
                // databases were queued.
                UpdateOldActivation();
            }
            else if (cmbStep.SelectedIndex == 2)
            {
                // On step 2 a click closes the form only when the queue is empty. While items
                // remain, it does nothing.
                if (pnlDrivate.Count == 0)
                {
                    Close();
                }
            }
        }
    }
}
