using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace DatabaseSynchronizer
{
    public delegate void DatabaseProgressHandler(DatabaseProgress progress, int percent, string message);

    public delegate void pbSetting(ProgressBar pBar, int value);

    /// <summary>
    /// One database's row on the last page: its synchroniser, progress bar, labels, "View" button and worker.
    /// </summary>
    public class DatabaseProgress
    {
        public readonly frmDatabaseSynchronizer Frm;
        public readonly ProgressBar Progress;
        public readonly Label Label;
        public readonly Label OldVersionLabel;
        public readonly Button ViewButton;
        public BackgroundWorker bg;
        public DatabaseProgressHandler ProgressHandler;

        public DatabaseProgress(frmDatabaseSynchronizer frm, ProgressBar progress, Label label, Label oldVersionLabel, Button viewButton)
        {
            Frm = frm;
            Progress = progress;
            Label = label;
            OldVersionLabel = oldVersionLabel;
            ViewButton = viewButton;
            ViewButton.Click += (s, e) => Frm.ShowDialog(ViewButton.FindForm());
        }

        /// <summary>Shows the synchroniser's state on the row.</summary>
        public void bg_RunWorkerCompleted(object sender, EventArgs e)
        {
            Label.Text = Frm.db2 + " : " + Frm.Status;
            ViewButton.Enabled = Frm.Finished;
            if (Frm.Finished)
                Progress.Value = Progress.Maximum;
        }
    }

    /// <summary>
    /// One database's update in the queued variant: its synchroniser and worker.
    /// </summary>
    public class SetupTask
    {
        public frmDatabaseSynchronizer dbSetup;
        public BackgroundWorker bg;
        public Action<SetupTask> bgUpadteClient_RunWorkerCompleted;
        public bool Started;
        public bool Finished;

        public void UPSave_onUpdateProcess(object sender, RunWorkerCompletedEventArgs e)
        {
            Started = true;
        }

        public void UPSave_onUpdateFinished(object sender, EventArgs e)
        {
            Finished = true;
        }
    }
}
