using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using Components;

namespace Lib
{
    public partial class frmExcelMapper: Lib.frmBaseDialog
    {

        private System.Data.SqlClient.SqlConnection sqlConnection1;
        private System.Windows.Forms.GroupBox groupBox1;
        private Components.obneniaDataGridView dataGridView1;
        private System.Windows.Forms.BindingSource bsUniqueKindList;
        private Salary.dsExcelMapper dsExcelMapper;
        private System.Windows.Forms.BindingSource bsExcelCol;
        private System.Windows.Forms.DataGridViewTextBoxColumn xColNameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn xColFarsiDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn xDataTypeDataGridViewTextBoxColumn;
        private obneniaDataGridViewTextAndButtonColumn excelColNameDataGridViewTextBoxColumn;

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
            this.sqlConnection1 = new System.Data.SqlClient.SqlConnection();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.dataGridView1 = new Components.obneniaDataGridView();
            this.bsUniqueKindList = new System.Windows.Forms.BindingSource(this.components);
            this.dsExcelMapper = new Salary.dsExcelMapper();
            this.bsExcelCol = new System.Windows.Forms.BindingSource(this.components);
            this.xColNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.xColFarsiDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.xDataTypeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.excelColNameDataGridViewTextBoxColumn = new Components.obneniaDataGridViewTextAndButtonColumn();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsUniqueKindList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsExcelMapper)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsExcelCol)).BeginInit();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Font = new System.Drawing.Font("Tahoma", 9F);
            this.btnCancel.Location = new System.Drawing.Point(2, 453);
            this.btnCancel.Size = new System.Drawing.Size(99, 25);
            this.btnCancel.TabIndex = 22;
            this.btnCancel.Click += new System.EventHandler(this.button2_Click);

            this.btnOk.Font = new System.Drawing.Font("Tahoma", 9F);
            this.btnOk.Location = new System.Drawing.Point(107, 453);
            this.btnOk.Size = new System.Drawing.Size(99, 25);
            this.btnOk.TabIndex = 21;
            this.btnOk.Click += new System.EventHandler(this.button1_Click);

            // 
            // sqlConnection1
            // 
            this.sqlConnection1.ConnectionString = "Data Source=.;Initial Catalog=_Accounting;Integrated Security=True";
            this.sqlConnection1.FireInfoMessageEventOnUserErrors = false;

            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.dataGridView1);
            this.groupBox1.Location = new System.Drawing.Point(5, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(611, 444);
            this.groupBox1.TabIndex = 27;
            this.groupBox1.TabStop = false;
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeColumns = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.AutoGenerateColumns = false;
            this.dataGridView1.AutoNavigateToNextControlOnLastRow = false;
            this.dataGridView1.AutoSizeHeight = false;
            this.dataGridView1.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.xColNameDataGridViewTextBoxColumn,
            this.xColFarsiDataGridViewTextBoxColumn,
            this.xDataTypeDataGridViewTextBoxColumn,
            this.excelColNameDataGridViewTextBoxColumn});
            this.dataGridView1.DataSource = this.bsUniqueKindList;
            this.dataGridView1.DeSelectAfterLostFocus = false;
            this.dataGridView1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dataGridView1.Font = new System.Drawing.Font("B Yekan", 10F);
            this.dataGridView1.Location = new System.Drawing.Point(7, 16);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.NextControl = null;
            this.dataGridView1.PerControl = null;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.RowHeadersWidth = 40;
            this.dataGridView1.RowTemplate.Height = 26;
            this.dataGridView1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(598, 422);
            this.dataGridView1.TabIndex = 56;

            // 
            // bsUniqueKindList
            // 
            this.bsUniqueKindList.DataMember = "tExcelMapper";
            this.bsUniqueKindList.DataSource = this.dsExcelMapper;
            // 
            // dsExcelMapper
            // 
            this.dsExcelMapper.DataSetName = "dsExcelMapper";
            this.dsExcelMapper.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // bsExcelCol
            // 
            this.bsExcelCol.DataMember = "tExcelCols";
            this.bsExcelCol.DataSource = this.dsExcelMapper;
            // 
            // xColNameDataGridViewTextBoxColumn
            // 
            this.xColNameDataGridViewTextBoxColumn.DataPropertyName = "xColName";
            this.xColNameDataGridViewTextBoxColumn.HeaderText = "xColName";
            this.xColNameDataGridViewTextBoxColumn.Name = "xColNameDataGridViewTextBoxColumn";
            this.xColNameDataGridViewTextBoxColumn.ReadOnly = true;
            this.xColNameDataGridViewTextBoxColumn.Width = 150;
            // 
            // xColFarsiDataGridViewTextBoxColumn
            // 
            this.xColFarsiDataGridViewTextBoxColumn.DataPropertyName = "xColFarsi";
            this.xColFarsiDataGridViewTextBoxColumn.HeaderText = "xColFarsi";
            this.xColFarsiDataGridViewTextBoxColumn.Name = "xColFarsiDataGridViewTextBoxColumn";
            this.xColFarsiDataGridViewTextBoxColumn.ReadOnly = true;
            this.xColFarsiDataGridViewTextBoxColumn.Width = 150;
            // 
            // xDataTypeDataGridViewTextBoxColumn
            // 
            this.xDataTypeDataGridViewTextBoxColumn.DataPropertyName = "xDataType";
            this.xDataTypeDataGridViewTextBoxColumn.HeaderText = "xDataType";
            this.xDataTypeDataGridViewTextBoxColumn.Name = "xDataTypeDataGridViewTextBoxColumn";
            this.xDataTypeDataGridViewTextBoxColumn.ReadOnly = true;
            this.xDataTypeDataGridViewTextBoxColumn.Width = 150;


            this.excelColNameDataGridViewTextBoxColumn.AllowLeftEmpty = false;
            this.excelColNameDataGridViewTextBoxColumn.ButtonText = "";
            this.excelColNameDataGridViewTextBoxColumn.ButtonWidth = 0;
            this.excelColNameDataGridViewTextBoxColumn.CellKeyPress = Components.CMP.CellKeyPress.Ignore;
            this.excelColNameDataGridViewTextBoxColumn.DataPropertyName = "xExcelColName";
            this.excelColNameDataGridViewTextBoxColumn.HeaderText = "xExcelColName";
            this.excelColNameDataGridViewTextBoxColumn.Name = "excelColNameDataGridViewTextBoxColumn";
            this.excelColNameDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.excelColNameDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.excelColNameDataGridViewTextBoxColumn.Width = 150;


            this.AllowSetStyle = false;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.CheckSecurity = false;
            this.ClientSize = new System.Drawing.Size(628, 484);
            this.Controls.Add(this.groupBox1);
            this.Name = "frmExcelMapper";
            this.Tag = "frmExcelMapper";
            this.Text = "نگاشت اطلاعات از فایل Excel";
            this.Load += new System.EventHandler(this.frmExcelMapper_Load);


            this.Controls.SetChildIndex(this.btnOk, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsUniqueKindList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsExcelMapper)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsExcelCol)).EndInit();
            this.ResumeLayout(false); 

        }
        #endregion
  
    }




}
