using Components;
using Lib;

namespace Salary
{
    partial class SalaryAgentSummaryInMonth
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            Lib.Permission.CanUser canUser1 = new Lib.Permission.CanUser();
            this.dgvRequest = new Components.obneniaDataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.xCodeNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bsLetterBook = new System.Windows.Forms.BindingSource(this.components);
            this.dsSalaryAgentSummaryInMonth1 = new Salary.dsSalaryAgentSummaryInMonth();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.filterView1 = new Lib.obneniaFilterView();
            this.obneniaNavigator1 = new Lib.obneniaNavigator();
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rbMorakhasi = new System.Windows.Forms.RadioButton();
            this.rbEzafe = new System.Windows.Forms.RadioButton();
            this.rbPayeh = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.numericUpDown1 = new System.Windows.Forms.NumericUpDown();
            this.btnShow = new Components.obneniaShowButton();
            this.sqlConnection1 = new System.Data.SqlClient.SqlConnection();
            this.spSalaryAgentSummaryInMonthTableAdapter = new Salary.dsSalaryAgentSummaryInMonthTableAdapters.spSalaryAgentSummaryInMonthTableAdapter();
            this.rbAd = new System.Windows.Forms.RadioButton();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRequest)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsLetterBook)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsSalaryAgentSummaryInMonth1)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.obneniaNavigator1)).BeginInit();
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnShow)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvRequest
            // 
            this.dgvRequest.AllowUserToAddRows = false;
            this.dgvRequest.AllowUserToDeleteRows = false;
            this.dgvRequest.AllowUserToResizeRows = false;
            this.dgvRequest.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvRequest.AutoGenerateColumns = false;
            this.dgvRequest.AutoNavigateToNextControlOnLastRow = false;
            this.dgvRequest.AutoSizeHeight = false;
            this.dgvRequest.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dgvRequest.ColumnHeadersHeight = 30;
            this.dgvRequest.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.xCodeNameDataGridViewTextBoxColumn});
            this.dgvRequest.DataSource = this.bsLetterBook;
            this.dgvRequest.DeSelectAfterLostFocus = false;
            this.dgvRequest.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dgvRequest.Font = new System.Drawing.Font("B Yekan", 10F);
            this.dgvRequest.Location = new System.Drawing.Point(0, 76);
            this.dgvRequest.Name = "dgvRequest";
            this.dgvRequest.NextControl = null;
            this.dgvRequest.PerControl = null;
            this.dgvRequest.RowHeadersWidth = 40;
            this.dgvRequest.RowTemplate.Height = 26;
            this.dgvRequest.Size = new System.Drawing.Size(1002, 468);
            this.dgvRequest.TabIndex = 6;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.DataPropertyName = "xCode";
            this.dataGridViewTextBoxColumn1.HeaderText = "کد";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            // 
            // xCodeNameDataGridViewTextBoxColumn
            // 
            this.xCodeNameDataGridViewTextBoxColumn.DataPropertyName = "xCode_Name";
            this.xCodeNameDataGridViewTextBoxColumn.HeaderText = "نام";
            this.xCodeNameDataGridViewTextBoxColumn.Name = "xCodeNameDataGridViewTextBoxColumn";
            this.xCodeNameDataGridViewTextBoxColumn.Visible = true;
            // 
            // bsLetterBook
            // 
            this.bsLetterBook.DataMember = "spSalaryAgentSummaryInMonth";
            this.bsLetterBook.DataSource = this.dsSalaryAgentSummaryInMonth1;
            // 
            // dsSalaryAgentSummaryInMonth1
            // 
            this.dsSalaryAgentSummaryInMonth1.DataSetName = "dsSalaryAgentSummaryInMonth";
            this.dsSalaryAgentSummaryInMonth1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.filterView1, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.obneniaNavigator1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Font = new System.Drawing.Font("B Yekan", 10F);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1008, 662);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // filterView1
            // 
            this.filterView1.AutoSize = true;
            this.filterView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.filterView1.FilterColoumn = null;
            this.filterView1.FilterOperator = "LIKE";
            this.filterView1.FilterSuffixTextAnd = "";
            this.filterView1.FilterSuffixTextOR = "";
            this.filterView1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.filterView1.Location = new System.Drawing.Point(3, 632);
            this.filterView1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.filterView1.Name = "filterView1";
            this.filterView1.Navigator = null;
            this.filterView1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.filterView1.Size = new System.Drawing.Size(1002, 26);
            this.filterView1.TabIndex = 0;
            this.filterView1.AfterFilterChange += new System.EventHandler(this.filterView1_AfterFilterChange);
            // 
            // obneniaNavigator1
            // 
            this.obneniaNavigator1.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.obneniaNavigator1.AddNewItem = null;
            this.obneniaNavigator1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.obneniaNavigator1.AskBeforeSave = true;
            this.obneniaNavigator1.AutoSaveAndInsertNewRowOnLastRow = false;
            this.obneniaNavigator1.AutoSize = false;
            this.obneniaNavigator1.BackColor = System.Drawing.SystemColors.Control;
            this.obneniaNavigator1.Bindingsrc = this.bsLetterBook;
            this.obneniaNavigator1.btnInsertIsClickedNow = false;
            this.obneniaNavigator1.BtnPading = 0;
            this.obneniaNavigator1.ButtonsDisplayStyle = Lib.obneniaNavigator.NavigatorDisplayStyle.Both;
            this.obneniaNavigator1.CanUser = canUser1;
            this.obneniaNavigator1.CheckBeforeArticlePermission = false;
            this.obneniaNavigator1.CheckDeleteLastArticle = null;
            this.obneniaNavigator1.CountItemFormat = " از ";
            this.obneniaNavigator1.Dock = System.Windows.Forms.DockStyle.None;
            this.obneniaNavigator1.ds = this.dsSalaryAgentSummaryInMonth1;
            this.obneniaNavigator1.Editable = false;
            this.obneniaNavigator1.EnableDelete = false;
            this.obneniaNavigator1.EnableEdit = false;
            this.obneniaNavigator1.EnableFirst = false;
            this.obneniaNavigator1.EnableInsert = false;
            this.obneniaNavigator1.EnableLast = false;
            this.obneniaNavigator1.EnableNext = false;
            this.obneniaNavigator1.EnableOnView = true;
            this.obneniaNavigator1.EnablePrevious = false;
            this.obneniaNavigator1.EnablePrint = true;
            this.obneniaNavigator1.EnableRefresh = false;
            this.obneniaNavigator1.EnableSave = false;
            this.obneniaNavigator1.ExportFilePath = null;
            this.obneniaNavigator1.ExportGridView = this.dgvRequest;
            this.obneniaNavigator1.ExportKindFormat = Lib.obneniaNavigator.ExportKind.Excel;
            this.obneniaNavigator1.ExportRadGridView = null;
            this.obneniaNavigator1.FilterForExport = null;
            this.obneniaNavigator1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.obneniaNavigator1.GridView = this.dgvRequest;
            this.obneniaNavigator1.GridViewIsReadOnly = false;
            this.obneniaNavigator1.GripMargin = new System.Windows.Forms.Padding(0);
            this.obneniaNavigator1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.obneniaNavigator1.LableMessage = "";
            this.obneniaNavigator1.Location = new System.Drawing.Point(0, 603);
            this.obneniaNavigator1.MaintblName = null;
            this.obneniaNavigator1.Name = "obneniaNavigator1";
            this.obneniaNavigator1.NotWorkInGrid = false;
            this.obneniaNavigator1.PositionItem = null;
            this.obneniaNavigator1.RecordFarsi = "رکورد";
            this.obneniaNavigator1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.obneniaNavigator1.SelectPrintKey = null;
            this.obneniaNavigator1.ShowCount = true;
            this.obneniaNavigator1.ShowDelete = false;
            this.obneniaNavigator1.ShowEdit = false;
            this.obneniaNavigator1.ShowInsert = false;
            this.obneniaNavigator1.ShowIObuttons = Lib.obneniaNavigator.ShowIOKind.Both;
            this.obneniaNavigator1.ShowNavigationButtons = true;
            this.obneniaNavigator1.ShowPrint = true;
            this.obneniaNavigator1.ShowRefresh = true;
            this.obneniaNavigator1.ShowRepeat = false;
            this.obneniaNavigator1.ShowSave = false;
            this.obneniaNavigator1.ShowSearch = false;
            this.obneniaNavigator1.Size = new System.Drawing.Size(1008, 25);
            this.obneniaNavigator1.Sort = "";
            this.obneniaNavigator1.State = Lib.obneniaNavigator.NavigatorState.PrintAndPreview;
            this.obneniaNavigator1.TabIndex = 999999996;
            this.obneniaNavigator1.Text = "bindingNavigator1";
            this.obneniaNavigator1.AfterPositionChange += new System.EventHandler(this.obneniaNavigator1_AfterPositionChange);
            this.obneniaNavigator1.OnViewReport += new System.ComponentModel.CancelEventHandler(this.obneniaNavigator1_OnViewReport);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.numericUpDown1);
            this.panel1.Controls.Add(this.btnShow);
            this.panel1.Controls.Add(this.dgvRequest);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Font = new System.Drawing.Font("B Yekan", 10F);
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1002, 597);
            this.panel1.TabIndex = 0;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.rbAd);
            this.groupBox1.Controls.Add(this.rbMorakhasi);
            this.groupBox1.Controls.Add(this.rbEzafe);
            this.groupBox1.Controls.Add(this.rbPayeh);
            this.groupBox1.Location = new System.Drawing.Point(393, 2);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(457, 56);
            this.groupBox1.TabIndex = 12;
            this.groupBox1.TabStop = false;
            // 
            // rbMorakhasi
            // 
            this.rbMorakhasi.AutoSize = true;
            this.rbMorakhasi.Location = new System.Drawing.Point(152, 20);
            this.rbMorakhasi.Name = "rbMorakhasi";
            this.rbMorakhasi.Size = new System.Drawing.Size(67, 25);
            this.rbMorakhasi.TabIndex = 11;
            this.rbMorakhasi.Text = "مرخصی";
            this.rbMorakhasi.UseVisualStyleBackColor = true;
            this.rbMorakhasi.CheckedChanged += new System.EventHandler(this.radioButton3_CheckedChanged);
            // 
            // rbEzafe
            // 
            this.rbEzafe.AutoSize = true;
            this.rbEzafe.Location = new System.Drawing.Point(250, 20);
            this.rbEzafe.Name = "rbEzafe";
            this.rbEzafe.Size = new System.Drawing.Size(86, 25);
            this.rbEzafe.TabIndex = 10;
            this.rbEzafe.Text = "اضافه کاری";
            this.rbEzafe.UseVisualStyleBackColor = true;
            this.rbEzafe.CheckedChanged += new System.EventHandler(this.radioButton2_CheckedChanged);
            // 
            // rbPayeh
            // 
            this.rbPayeh.AutoSize = true;
            this.rbPayeh.Checked = true;
            this.rbPayeh.Location = new System.Drawing.Point(372, 20);
            this.rbPayeh.Name = "rbPayeh";
            this.rbPayeh.Size = new System.Drawing.Size(79, 25);
            this.rbPayeh.TabIndex = 9;
            this.rbPayeh.TabStop = true;
            this.rbPayeh.Text = "پایه حقوق";
            this.rbPayeh.UseVisualStyleBackColor = true;
            this.rbPayeh.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("B Yekan", 10F);
            this.label1.Location = new System.Drawing.Point(945, 26);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(36, 21);
            this.label1.TabIndex = 8;
            this.label1.Text = "سال:";
            // 
            // numericUpDown1
            // 
            this.numericUpDown1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.numericUpDown1.Font = new System.Drawing.Font("B Yekan", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.numericUpDown1.Location = new System.Drawing.Point(856, 21);
            this.numericUpDown1.Maximum = new decimal(new int[] {
            2000,
            0,
            0,
            0});
            this.numericUpDown1.Minimum = new decimal(new int[] {
            1399,
            0,
            0,
            0});
            this.numericUpDown1.Name = "numericUpDown1";
            this.numericUpDown1.Size = new System.Drawing.Size(83, 28);
            this.numericUpDown1.TabIndex = 7;
            this.numericUpDown1.Value = new decimal(new int[] {
            1399,
            0,
            0,
            0});
            // 
            // btnShow
            // 
            this.btnShow.BackColorCustom = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(244)))), ((int)(((byte)(244)))));
            this.btnShow.BorderColorCustom = System.Drawing.Color.FromArgb(((int)(((byte)(122)))), ((int)(((byte)(122)))), ((int)(((byte)(142)))));
            this.btnShow.buttomText = "";
            this.btnShow.Font = new System.Drawing.Font("B Yekan", 10F);
            this.btnShow.ForeColorCustom = System.Drawing.Color.FromArgb(((int)(((byte)(122)))), ((int)(((byte)(122)))), ((int)(((byte)(142)))));
            this.btnShow.Location = new System.Drawing.Point(3, 9);
            this.btnShow.Name = "btnShow";
            this.btnShow.NotChangeBakColorOnFocus = false;
            this.btnShow.NotChangeBakColorOnLeave = false;
            this.btnShow.Size = new System.Drawing.Size(84, 61);
            this.btnShow.TabIndex = 5;
            this.btnShow.Text = "نمايش";
            this.btnShow.Click += new System.EventHandler(this.btnShow_Click);
            // 
            // sqlConnection1
            // 
            this.sqlConnection1.ConnectionString = "Data Source=.;Initial Catalog=_AccTreeCoding;Integrated Security=True";
            this.sqlConnection1.FireInfoMessageEventOnUserErrors = false;
            // 
            // spSalaryAgentSummaryInMonthTableAdapter
            // 
            this.spSalaryAgentSummaryInMonthTableAdapter.ClearBeforeFill = true;
            // 
            // rbAd
            // 
            this.rbAd.AutoSize = true;
            this.rbAd.Checked = true;
            this.rbAd.Location = new System.Drawing.Point(58, 20);
            this.rbAd.Name = "rbAd";
            this.rbAd.Size = new System.Drawing.Size(62, 25);
            this.rbAd.TabIndex = 12;
            this.rbAd.TabStop = true;
            this.rbAd.Text = "کارکرد";
            this.rbAd.UseVisualStyleBackColor = true;
            // 
            // SalaryAgentSummaryInMonth
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(1008, 662);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "SalaryAgentSummaryInMonth";
            this.Navigator = this.obneniaNavigator1;
            this.ShowButton = this.btnShow;
            this.Tag = "SalaryAgentSummaryInMonth";
            this.Text = "فهرست ماهیانه عوامل حقوق";
            this.Load += new System.EventHandler(this.frmUser_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvRequest)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsLetterBook)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsSalaryAgentSummaryInMonth1)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.obneniaNavigator1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnShow)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.BindingSource bsLetterBook;
        private Components.obneniaDataGridView dgvRequest;
        private Lib.obneniaNavigator obneniaNavigator1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panel1;
        private System.Data.SqlClient.SqlConnection sqlConnection1;


        private Lib.obneniaFilterView filterView1;
        private Components.obneniaShowButton btnShow;
        private obneniaDataGridViewTextBoxColumn xDataGridViewTextBoxColumn;
        private obneniaDataGridViewTextBoxColumn xCodeDataGridViewTextBoxColumn;
        private obneniaDataGridViewTextBoxColumn xFullNameDataGridViewTextBoxColumn;
        private obneniaDataGridViewTextBoxColumn xWorkAddressDataGridViewTextBoxColumn;
        private CalvezaDataGridViewPriceTextBoxColumn xCreditDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown numericUpDown1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn xCodeNameDataGridViewTextBoxColumn;
        private dsSalaryAgentSummaryInMonth dsSalaryAgentSummaryInMonth1;
        private dsSalaryAgentSummaryInMonthTableAdapters.spSalaryAgentSummaryInMonthTableAdapter spSalaryAgentSummaryInMonthTableAdapter;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton rbMorakhasi;
        private System.Windows.Forms.RadioButton rbEzafe;
        private System.Windows.Forms.RadioButton rbPayeh;
        private System.Windows.Forms.RadioButton rbAd;
    }
}
