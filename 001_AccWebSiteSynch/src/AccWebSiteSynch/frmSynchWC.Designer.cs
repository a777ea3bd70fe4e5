namespace AccWebSiteSynch
{
    partial class frmSynchWC
    {
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.wMatterGroupTableAdapter = new AccWebSiteSynch.ds.dsIOTableAdapters.wMatterGroupTableAdapter();
            this.SuspendLayout();
            // 
            // wMatterGroupTableAdapter
            // 
            this.wMatterGroupTableAdapter.ClearBeforeFill = true;
            // 
            // frmSynchWC
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(116, 96);
            this.Name = "frmSynchWC";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
