namespace Product
{
    partial class frmProductFind
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Lib.Permission.CanUser canUser1 = new Lib.Permission.CanUser();
            this.bsTellBook = new System.Windows.Forms.BindingSource(this.components);
            this.dsProduct1 = new Product.def.ds.dsProduct();
            this.tbAccountNo = new Lib.obneniaMultiFilterViewPro();
            this.calvezaDatagrid1 = new Components.obneniaDataGridView();
            this.xNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.xMatterCodeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.xMatterNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.obneniaNavigator1 = new Lib.obneniaNavigator();
            this.sqlConnection2 = new System.Data.SqlClient.SqlConnection();
            this.sqlConnection1 = new System.Data.SqlClient.SqlConnection();
            this.spProduct_ComboTableAdapter = new Product.def.ds.dsProductTableAdapters.spProduct_ComboTableAdapter();
            ((System.ComponentModel.ISupportInitialize)(this.bsTellBook)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsProduct1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.calvezaDatagrid1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.obneniaNavigator1)).BeginInit();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Font = new System.Drawing.Font("Tahoma", 9F);
            this.btnCancel.Location = new System.Drawing.Point(12, 584);
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.Font = new System.Drawing.Font("Tahoma", 9F);
            this.btnOk.Location = new System.Drawing.Point(96, 584);
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // bsTellBook
            // 
            this.bsTellBook.DataMember = "spProduct_Combo";
            this.bsTellBook.DataSource = this.dsProduct1;
            this.bsTellBook.Filter = " 1=1 ";
            // 
            // dsProduct1
            // 
            this.dsProduct1.DataSetName = "dsProduct";
            this.dsProduct1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // tbAccountNo
            // 
            this.tbAccountNo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbAccountNo.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tbAccountNo.BindingSrc = this.bsTellBook;
            this.tbAccountNo.FilterColoumn = "";
            this.tbAccountNo.FilterSuffixTextAnd = "";
            this.tbAccountNo.FilterSuffixTextOR = "";
            this.tbAccountNo.Font = new System.Drawing.Font("B Yekan", 10F);
            this.tbAccountNo.GridView = this.calvezaDatagrid1;
            this.tbAccountNo.Location = new System.Drawing.Point(12, 9);
            this.tbAccountNo.Margin = new System.Windows.Forms.Padding(2);
            this.tbAccountNo.Name = "tbAccountNo";
            this.tbAccountNo.Navigator = this.obneniaNavigator1;
            this.tbAccountNo.Size = new System.Drawing.Size(667, 31);
            this.tbAccountNo.TabIndex = 1;
            this.tbAccountNo.WithSortCol = false;
            // 
            // calvezaDatagrid1
            // 
            this.calvezaDatagrid1.AllowUserToAddRows = false;
            this.calvezaDatagrid1.AllowUserToDeleteRows = false;
            this.calvezaDatagrid1.AllowUserToResizeRows = false;
            this.calvezaDatagrid1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.calvezaDatagrid1.AutoGenerateColumns = false;
            this.calvezaDatagrid1.AutoNavigateToNextControlOnLastRow = false;
            this.calvezaDatagrid1.AutoSizeHeight = false;
            this.calvezaDatagrid1.BackgroundColor = System.Drawing.SystemColors.Control;
            this.calvezaDatagrid1.ColumnHeadersHeight = 30;
            this.calvezaDatagrid1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.xNo,
            this.xMatterCodeDataGridViewTextBoxColumn,
            this.xMatterNameDataGridViewTextBoxColumn});
            this.calvezaDatagrid1.DataSource = this.bsTellBook;
            this.calvezaDatagrid1.DeSelectAfterLostFocus = false;
            this.calvezaDatagrid1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.calvezaDatagrid1.Font = new System.Drawing.Font("B Yekan", 10F);
            this.calvezaDatagrid1.Location = new System.Drawing.Point(12, 45);
            this.calvezaDatagrid1.Name = "calvezaDatagrid1";
            this.calvezaDatagrid1.NextControl = null;
            this.calvezaDatagrid1.PerControl = null;
            this.calvezaDatagrid1.RowHeadersVisible = false;
            this.calvezaDatagrid1.RowHeadersWidth = 40;
            this.calvezaDatagrid1.RowTemplate.Height = 26;
            this.calvezaDatagrid1.Size = new System.Drawing.Size(666, 502);
            this.calvezaDatagrid1.TabIndex = 0;
            this.calvezaDatagrid1.TabStop = false;
            this.calvezaDatagrid1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.calvezaDatagrid1_KeyPress);
            // 
            // xNo
            // 
            this.xNo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.xNo.DataPropertyName = "xNo";
            this.xNo.HeaderText = "شماره آنالیز";
            this.xNo.MinimumWidth = 80;
            this.xNo.Name = "xNo";
            this.xNo.ReadOnly = true;
            this.xNo.Width = 96;
            // 
            // xMatterCodeDataGridViewTextBoxColumn
            // 
            this.xMatterCodeDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.xMatterCodeDataGridViewTextBoxColumn.DataPropertyName = "xMatterCode";
            this.xMatterCodeDataGridViewTextBoxColumn.HeaderText = "کد محصول";
            this.xMatterCodeDataGridViewTextBoxColumn.MinimumWidth = 110;
            this.xMatterCodeDataGridViewTextBoxColumn.Name = "xMatterCodeDataGridViewTextBoxColumn";
            this.xMatterCodeDataGridViewTextBoxColumn.ReadOnly = true;
            this.xMatterCodeDataGridViewTextBoxColumn.Width = 110;
            // 
            // xMatterNameDataGridViewTextBoxColumn
            // 
            this.xMatterNameDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.xMatterNameDataGridViewTextBoxColumn.DataPropertyName = "xMatterName";
            this.xMatterNameDataGridViewTextBoxColumn.HeaderText = "نام محصول";
            this.xMatterNameDataGridViewTextBoxColumn.MinimumWidth = 250;
            this.xMatterNameDataGridViewTextBoxColumn.Name = "xMatterNameDataGridViewTextBoxColumn";
            this.xMatterNameDataGridViewTextBoxColumn.ReadOnly = true;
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
            this.obneniaNavigator1.Bindingsrc = this.bsTellBook;
            this.obneniaNavigator1.btnInsertIsClickedNow = false;
            this.obneniaNavigator1.BtnPading = 0;
            this.obneniaNavigator1.ButtonsDisplayStyle = default(Lib.obneniaNavigator.NavigatorDisplayStyle);
            this.obneniaNavigator1.CanUser = canUser1;
            this.obneniaNavigator1.CheckBeforeArticlePermission = false;
            this.obneniaNavigator1.CheckDeleteLastArticle = null;
            this.obneniaNavigator1.CountItemFormat = " از ";
            this.obneniaNavigator1.Dock = System.Windows.Forms.DockStyle.None;
            this.obneniaNavigator1.ds = this.dsProduct1;
            this.obneniaNavigator1.Editable = false;
            this.obneniaNavigator1.EnableDelete = false;
            this.obneniaNavigator1.EnableEdit = false;
            this.obneniaNavigator1.EnableFirst = false;
            this.obneniaNavigator1.EnableInsert = false;
            this.obneniaNavigator1.EnableLast = false;
            this.obneniaNavigator1.EnableNext = false;
            this.obneniaNavigator1.EnableOnView = false;
            this.obneniaNavigator1.EnablePrevious = false;
            this.obneniaNavigator1.EnablePrint = true;
            this.obneniaNavigator1.EnableRefresh = false;
            this.obneniaNavigator1.EnableSave = false;
            this.obneniaNavigator1.ExportFilePath = null;
            this.obneniaNavigator1.ExportGridView = this.calvezaDatagrid1;
            this.obneniaNavigator1.ExportKindFormat = default(Lib.obneniaNavigator.ExportKind);
            this.obneniaNavigator1.ExportRadGridView = null;
            this.obneniaNavigator1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.obneniaNavigator1.GridView = this.calvezaDatagrid1;
            this.obneniaNavigator1.GridViewIsReadOnly = false;
            this.obneniaNavigator1.GripMargin = new System.Windows.Forms.Padding(0);
            this.obneniaNavigator1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.obneniaNavigator1.LableMessage = "";
            this.obneniaNavigator1.Location = new System.Drawing.Point(12, 549);
            this.obneniaNavigator1.MaintblName = null;
            this.obneniaNavigator1.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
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
            this.obneniaNavigator1.ShowIObuttons = Lib.obneniaNavigator.ShowIOKind.Export;
            this.obneniaNavigator1.ShowNavigationButtons = true;
            this.obneniaNavigator1.ShowPrint = true;
            this.obneniaNavigator1.ShowRefresh = true;
            this.obneniaNavigator1.ShowRepeat = false;
            this.obneniaNavigator1.ShowSave = false;
            this.obneniaNavigator1.ShowSearch = false;
            this.obneniaNavigator1.Size = new System.Drawing.Size(666, 27);
            this.obneniaNavigator1.Sort = "";
            this.obneniaNavigator1.State = Lib.obneniaNavigator.NavigatorState.View;
            this.obneniaNavigator1.TabIndex = 999999996;
            this.obneniaNavigator1.Text = "bindingNavigator1";
            // 
            // sqlConnection2
            // 
            this.sqlConnection2.ConnectionString = "Data Source=.\\sql2000;Initial Catalog=_AccTreeCoding;Integrated Security=True";
            this.sqlConnection2.FireInfoMessageEventOnUserErrors = false;
            // 
            // sqlConnection1
            // 
            this.sqlConnection1.ConnectionString = "Data Source=.;Initial Catalog=_Accounting;Integrated Security=True";
            this.sqlConnection1.FireInfoMessageEventOnUserErrors = false;
            // 
            // spProduct_ComboTableAdapter
            // 
            this.spProduct_ComboTableAdapter.ClearBeforeFill = true;
            // 
            // frmProductFind
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(690, 618);
            this.Controls.Add(this.calvezaDatagrid1);
            this.Controls.Add(this.tbAccountNo);
            this.Controls.Add(this.obneniaNavigator1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Margin = new System.Windows.Forms.Padding(3);
            this.Name = "frmProductFind";
            this.Navigator = this.obneniaNavigator1;
            this.Tag = "frmProductFind";
            this.Text = "جستجوی آنالیز";
            this.Load += new System.EventHandler(this.frmPersonList_Load);
            this.Controls.SetChildIndex(this.obneniaNavigator1, 0);
            this.Controls.SetChildIndex(this.tbAccountNo, 0);
            this.Controls.SetChildIndex(this.calvezaDatagrid1, 0);
            this.Controls.SetChildIndex(this.btnOk, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            ((System.ComponentModel.ISupportInitialize)(this.bsTellBook)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsProduct1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.calvezaDatagrid1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.obneniaNavigator1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Lib.obneniaMultiFilterViewPro tbAccountNo;
        private System.Windows.Forms.BindingSource bsTellBook;
        private System.Data.SqlClient.SqlConnection sqlConnection1;
        private Components.obneniaDataGridView calvezaDatagrid1;
        private Lib.obneniaNavigator obneniaNavigator1;
        private System.Data.SqlClient.SqlConnection sqlConnection2;
        private Product.def.ds.dsProduct dsProduct1;
        private Product.def.ds.dsProductTableAdapters.spProduct_ComboTableAdapter spProduct_ComboTableAdapter;
        private System.Windows.Forms.DataGridViewTextBoxColumn xNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn xMatterCodeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn xMatterNameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn xIsFinalProductDataGridViewTextBoxColumn;
    }
}
