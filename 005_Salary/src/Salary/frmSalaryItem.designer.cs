namespace Salary {
    partial class frmSalaryItem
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSalaryItem));
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.xEmployeeNameLabel = new System.Windows.Forms.Label();
            this.xCommentsLabel = new System.Windows.Forms.Label();
            this.xDateLabel = new System.Windows.Forms.Label();
            this.xDutyHourLabel = new System.Windows.Forms.Label();
            this.bsSalaryItem = new System.Windows.Forms.BindingSource(this.components);
            this.dsSalaryRules = new Salary.dsSalaryRules();
            this.obneniaNavigator1 = new Lib.obneniaNavigator();
            this.tSalaryRulesDataGridView = new Components.obneniaDataGridView();
            this.xItemNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.xENNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.xClassNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.xTypeNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.xIsActiveDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.xDLTypeNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.xSort = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bsItemList = new System.Windows.Forms.BindingSource(this.components);
            this.tbAleki = new System.Windows.Forms.TextBox();
            this.spSalaryItem_SelectTableAdapter = new Salary.dsSalaryRulesTableAdapters.spSalaryItem_SelectTableAdapter();
            this.cmxCategotry = new Components.obneniaComboBoxPro(this.components);
            this.bsCategory = new System.Windows.Forms.BindingSource(this.components);
            this.tbName = new System.Windows.Forms.TextBox();
            this.cmxIsWonderful = new Components.obneniaComboBoxPro(this.components);
            this.bsWonderful = new System.Windows.Forms.BindingSource(this.components);
            this.cmxKind = new Components.obneniaComboBoxPro(this.components);
            this.bsKind = new System.Windows.Forms.BindingSource(this.components);
            this.cmxCode = new Accounting.SelectCodeNew();
            this.checkBox3 = new System.Windows.Forms.CheckBox();
            this.cmxCodeKind = new Components.obneniaComboBoxPro(this.components);
            this.bsCodeCategoty = new System.Windows.Forms.BindingSource(this.components);
            this.tItemCategotyTableAdapter = new Salary.dsSalaryRulesTableAdapters.tItemCategotyTableAdapter();
            this.tItemKindTableAdapter = new Salary.dsSalaryRulesTableAdapters.tItemKindTableAdapter();
            this.tIsWonderfulTableAdapter = new Salary.dsSalaryRulesTableAdapters.tIsWonderfulTableAdapter();
            this.tItemCodeKindTableAdapter = new Salary.dsSalaryRulesTableAdapters.tItemCodeKindTableAdapter();
            this.tbLatinName = new System.Windows.Forms.TextBox();
            this.cmxPaymentCode = new Accounting.SelectCodeNew();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tbFilter = new Lib.obneniaMultiFilterViewPro();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.obneniaComboBoxPro1 = new Components.obneniaComboBoxPro(this.components);
            this.bsPaymentType = new System.Windows.Forms.BindingSource(this.components);
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.button3 = new System.Windows.Forms.Button();
            this.button4 = new System.Windows.Forms.Button();
            this.tPaymentTypeTableAdapter = new Salary.dsSalaryRulesTableAdapters.tPaymentTypeTableAdapter();
            ((System.ComponentModel.ISupportInitialize)(this.bsSalaryItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsSalaryRules)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.obneniaNavigator1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tSalaryRulesDataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsItemList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsCategory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsWonderful)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsKind)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsCodeCategoty)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bsPaymentType)).BeginInit();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.Font = new System.Drawing.Font("B Yekan", 10F);
            this.label4.Location = new System.Drawing.Point(829, 324);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(121, 21);
            this.label4.TabIndex = 1000000103;
            this.label4.Text = "حساب پرداختنی:";
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.Font = new System.Drawing.Font("B Yekan", 10F);
            this.label3.Location = new System.Drawing.Point(826, 58);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(124, 21);
            this.label3.TabIndex = 1000000102;
            this.label3.Text = "نام لاتین:";
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.Font = new System.Drawing.Font("B Yekan", 10F);
            this.label2.Location = new System.Drawing.Point(868, 248);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(82, 21);
            this.label2.TabIndex = 1000000101;
            this.label2.Text = "طبقه تفضیل:";
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.Font = new System.Drawing.Font("B Yekan", 10F);
            this.label1.Location = new System.Drawing.Point(826, 210);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(124, 21);
            this.label1.TabIndex = 1000000100;
            this.label1.Text = "حساب:";
            // 
            // xEmployeeNameLabel
            // 
            this.xEmployeeNameLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.xEmployeeNameLabel.Font = new System.Drawing.Font("B Yekan", 10F);
            this.xEmployeeNameLabel.Location = new System.Drawing.Point(826, 96);
            this.xEmployeeNameLabel.Name = "xEmployeeNameLabel";
            this.xEmployeeNameLabel.Size = new System.Drawing.Size(124, 21);
            this.xEmployeeNameLabel.TabIndex = 1000000096;
            this.xEmployeeNameLabel.Text = "طبقه:";
            // 
            // xCommentsLabel
            // 
            this.xCommentsLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.xCommentsLabel.Font = new System.Drawing.Font("B Yekan", 10F);
            this.xCommentsLabel.Location = new System.Drawing.Point(826, 134);
            this.xCommentsLabel.Name = "xCommentsLabel";
            this.xCommentsLabel.Size = new System.Drawing.Size(124, 21);
            this.xCommentsLabel.TabIndex = 1000000097;
            this.xCommentsLabel.Text = "نوع:";
            // 
            // xDateLabel
            // 
            this.xDateLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.xDateLabel.Font = new System.Drawing.Font("B Yekan", 10F);
            this.xDateLabel.Location = new System.Drawing.Point(826, 20);
            this.xDateLabel.Name = "xDateLabel";
            this.xDateLabel.Size = new System.Drawing.Size(124, 21);
            this.xDateLabel.TabIndex = 1000000098;
            this.xDateLabel.Text = "عنوان:";
            // 
            // xDutyHourLabel
            // 
            this.xDutyHourLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.xDutyHourLabel.Font = new System.Drawing.Font("B Yekan", 10F);
            this.xDutyHourLabel.Location = new System.Drawing.Point(826, 172);
            this.xDutyHourLabel.Name = "xDutyHourLabel";
            this.xDutyHourLabel.Size = new System.Drawing.Size(124, 21);
            this.xDutyHourLabel.TabIndex = 1000000099;
            this.xDutyHourLabel.Text = "عادی/فوق العاده:";
            // 
            // bsSalaryItem
            // 
            this.bsSalaryItem.DataMember = "spSalaryItem_Select";
            this.bsSalaryItem.DataSource = this.dsSalaryRules;
            // 
            // dsSalaryRules
            // 
            this.dsSalaryRules.DataSetName = "dsSalaryRules";
            this.dsSalaryRules.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // obneniaNavigator1
            // 
            this.obneniaNavigator1.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.obneniaNavigator1.AddNewItem = null;
            this.obneniaNavigator1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right));
            this.obneniaNavigator1.AskBeforeSave = true;
            this.obneniaNavigator1.AutoSaveAndInsertNewRowOnLastRow = false;
            this.obneniaNavigator1.AutoSize = false;
            this.obneniaNavigator1.Bindingsrc = this.bsSalaryItem;
            this.obneniaNavigator1.btnInsertIsClickedNow = false;
            this.obneniaNavigator1.BtnPading = 0;
            this.obneniaNavigator1.ButtonsDisplayStyle = Lib.obneniaNavigator.NavigatorDisplayStyle.Auto;
            this.obneniaNavigator1.CanUser = canUser1;
            this.obneniaNavigator1.CheckBeforeArticlePermission = false;
            this.obneniaNavigator1.CheckDeleteLastArticle = null;
            this.obneniaNavigator1.CountItemFormat = " از ";
            this.obneniaNavigator1.Dock = System.Windows.Forms.DockStyle.None;
            this.obneniaNavigator1.ds = this.dsSalaryRules;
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
            this.obneniaNavigator1.ExportGridView = this.tSalaryRulesDataGridView;
            this.obneniaNavigator1.ExportKindFormat = Lib.obneniaNavigator.ExportKind.Excel;
            this.obneniaNavigator1.ExportRadGridView = null;
            this.obneniaNavigator1.FilterForExport = null;
            this.obneniaNavigator1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.obneniaNavigator1.GridView = this.tSalaryRulesDataGridView;
            this.obneniaNavigator1.GridViewIsReadOnly = false;
            this.obneniaNavigator1.GripMargin = new System.Windows.Forms.Padding(0);
            this.obneniaNavigator1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.obneniaNavigator1.LableMessage = "";
            this.obneniaNavigator1.Location = new System.Drawing.Point(3, 5);
            this.obneniaNavigator1.MaintblName = null;
            this.obneniaNavigator1.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.obneniaNavigator1.Name = "obneniaNavigator1";
            this.obneniaNavigator1.NotWorkInGrid = false;
            this.obneniaNavigator1.PositionItem = null;
            this.obneniaNavigator1.RecordFarsi = "رکورد";
            this.obneniaNavigator1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.obneniaNavigator1.SelectPrintKey = null;
            this.obneniaNavigator1.ShowCount = true;
            this.obneniaNavigator1.ShowDelete = true;
            this.obneniaNavigator1.ShowEdit = true;
            this.obneniaNavigator1.ShowInsert = true;
            this.obneniaNavigator1.ShowIObuttons = Lib.obneniaNavigator.ShowIOKind.None;
            this.obneniaNavigator1.ShowNavigationButtons = true;
            this.obneniaNavigator1.ShowPrint = true;
            this.obneniaNavigator1.ShowRefresh = true;
            this.obneniaNavigator1.ShowRepeat = false;
            this.obneniaNavigator1.ShowSave = true;
            this.obneniaNavigator1.ShowSearch = true;
            this.obneniaNavigator1.Size = new System.Drawing.Size(982, 25);
            this.obneniaNavigator1.Sort = "";
            this.obneniaNavigator1.State = Lib.obneniaNavigator.NavigatorState.BindingSourceMoved;
            this.obneniaNavigator1.TabIndex = 1000000010;
            this.obneniaNavigator1.Text = "bindingNavigator1";
            this.obneniaNavigator1.BeforeEditableChange += new System.ComponentModel.CancelEventHandler(this.ObneniaNavigator1_BeforeEditableChange);
            this.obneniaNavigator1.BeforeInsert += new System.ComponentModel.CancelEventHandler(this.ObneniaNavigator1_BeforeInsert);
            this.obneniaNavigator1.AfterPositionChange += new System.EventHandler(this.ObneniaNavigator1_AfterPositionChange);
            this.obneniaNavigator1.AfterEditableChange += new System.EventHandler(this.obneniaNavigator1_AfterEditableChange);
            // 
            // tSalaryRulesDataGridView
            // 
            this.tSalaryRulesDataGridView.AllowUserToAddRows = false;
            this.tSalaryRulesDataGridView.AllowUserToDeleteRows = false;
            this.tSalaryRulesDataGridView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tSalaryRulesDataGridView.AutoGenerateColumns = false;
            this.tSalaryRulesDataGridView.AutoNavigateToNextControlOnLastRow = false;
            this.tSalaryRulesDataGridView.AutoSizeHeight = false;
            this.tSalaryRulesDataGridView.BackgroundColor = System.Drawing.SystemColors.Control;
            this.tSalaryRulesDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.tSalaryRulesDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.xItemNameDataGridViewTextBoxColumn,
            this.xENNameDataGridViewTextBoxColumn,
            this.xClassNameDataGridViewTextBoxColumn,
            this.xTypeNameDataGridViewTextBoxColumn,
            this.xIsActiveDataGridViewCheckBoxColumn,
            this.xDLTypeNameDataGridViewTextBoxColumn,
            this.xSort});
            this.tSalaryRulesDataGridView.DataSource = this.bsItemList;
            this.tSalaryRulesDataGridView.DeSelectAfterLostFocus = false;
            this.tSalaryRulesDataGridView.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.tSalaryRulesDataGridView.Font = new System.Drawing.Font("B Yekan", 10F);
            this.tSalaryRulesDataGridView.Location = new System.Drawing.Point(32, 0);
            this.tSalaryRulesDataGridView.Name = "tSalaryRulesDataGridView";
            this.tSalaryRulesDataGridView.NextControl = null;
            this.tSalaryRulesDataGridView.PerControl = null;
            this.tSalaryRulesDataGridView.RowHeadersWidth = 40;
            this.tSalaryRulesDataGridView.RowTemplate.Height = 26;
            this.tSalaryRulesDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.tSalaryRulesDataGridView.Size = new System.Drawing.Size(950, 145);
            this.tSalaryRulesDataGridView.TabIndex = 1000000080;
            // 
            // xItemNameDataGridViewTextBoxColumn
            // 
            this.xItemNameDataGridViewTextBoxColumn.DataPropertyName = "xItemName";
            this.xItemNameDataGridViewTextBoxColumn.HeaderText = "نام آیتم";
            this.xItemNameDataGridViewTextBoxColumn.Name = "xItemNameDataGridViewTextBoxColumn";
            // 
            // xENNameDataGridViewTextBoxColumn
            // 
            this.xENNameDataGridViewTextBoxColumn.DataPropertyName = "xENName";
            this.xENNameDataGridViewTextBoxColumn.HeaderText = "نام لاتین";
            this.xENNameDataGridViewTextBoxColumn.Name = "xENNameDataGridViewTextBoxColumn";
            // 
            // xClassNameDataGridViewTextBoxColumn
            // 
            this.xClassNameDataGridViewTextBoxColumn.DataPropertyName = "xClassName";
            this.xClassNameDataGridViewTextBoxColumn.HeaderText = "طبقه";
            this.xClassNameDataGridViewTextBoxColumn.Name = "xClassNameDataGridViewTextBoxColumn";
            // 
            // xTypeNameDataGridViewTextBoxColumn
            // 
            this.xTypeNameDataGridViewTextBoxColumn.DataPropertyName = "xTypeName";
            this.xTypeNameDataGridViewTextBoxColumn.HeaderText = "نوع";
            this.xTypeNameDataGridViewTextBoxColumn.Name = "xTypeNameDataGridViewTextBoxColumn";
            // 
            // xIsActiveDataGridViewCheckBoxColumn
            // 
            this.xIsActiveDataGridViewCheckBoxColumn.DataPropertyName = "xIsActive";
            this.xIsActiveDataGridViewCheckBoxColumn.HeaderText = "فعال";
            this.xIsActiveDataGridViewCheckBoxColumn.Name = "xIsActiveDataGridViewCheckBoxColumn";
            // 
            // xDLTypeNameDataGridViewTextBoxColumn
            // 
            this.xDLTypeNameDataGridViewTextBoxColumn.DataPropertyName = "xDLTypeName";
            this.xDLTypeNameDataGridViewTextBoxColumn.HeaderText = "طبقه تفضیل";
            this.xDLTypeNameDataGridViewTextBoxColumn.Name = "xDLTypeNameDataGridViewTextBoxColumn";
            // 
            // xSort
            // 
            this.xSort.DataPropertyName = "xSort";
            this.xSort.HeaderText = "ترتیب";
            this.xSort.Name = "xSort";
            this.xSort.Visible = false;
            // 
            // bsItemList
            // 
            this.bsItemList.DataMember = "spSalaryItem_Select";
            this.bsItemList.DataSource = this.dsSalaryRules;
            this.bsItemList.Filter = " 1=1 ";
            // 
            // tbAleki
            // 
            this.tbAleki.Font = new System.Drawing.Font("B Yekan", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.tbAleki.Location = new System.Drawing.Point(149, -31);
            this.tbAleki.Name = "tbAleki";
            this.tbAleki.Size = new System.Drawing.Size(10, 28);
            this.tbAleki.TabIndex = 1000000011;
            this.tbAleki.Enter += new System.EventHandler(this.tbAleki_Enter);
            // 
            // spSalaryItem_SelectTableAdapter
            // 
            this.spSalaryItem_SelectTableAdapter.ClearBeforeFill = true;
            // 
            // cmxCategotry
            // 
            this.cmxCategotry.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmxCategotry.AutoDropDown = false;
            this.cmxCategotry.BackColor = System.Drawing.SystemColors.Window;
            this.cmxCategotry.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.bsSalaryItem, "xClass", true));
            this.cmxCategotry.DataSource = this.bsCategory;
            this.cmxCategotry.DisplayMember = "xTitle";
            this.cmxCategotry.Font = new System.Drawing.Font("B Yekan", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.cmxCategotry.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmxCategotry.FormattingEnabled = true;
            this.cmxCategotry.InFiltering = false;
            this.cmxCategotry.IntegralHeight = false;
            this.cmxCategotry.Location = new System.Drawing.Point(677, 91);
            this.cmxCategotry.Name = "cmxCategotry";
            this.cmxCategotry.ReadOnly = false;
            this.cmxCategotry.Size = new System.Drawing.Size(143, 28);
            this.cmxCategotry.TabIndex = 1;
            this.cmxCategotry.ValueMember = "xIntValue";
            this.cmxCategotry.WithEmptyRow = false;
            this.cmxCategotry.SelectedIndexChanged += new System.EventHandler(this.CmxCategotry_SelectedIndexChanged);
            // 
            // bsCategory
            // 
            this.bsCategory.DataMember = "tItemCategoty";
            this.bsCategory.DataSource = this.dsSalaryRules;
            // 
            // tbName
            // 
            this.tbName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tbName.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsSalaryItem, "xItemName", true));
            this.tbName.Font = new System.Drawing.Font("B Yekan", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.tbName.Location = new System.Drawing.Point(603, 17);
            this.tbName.Name = "tbName";
            this.tbName.Size = new System.Drawing.Size(217, 28);
            this.tbName.TabIndex = 1000000018;
            // 
            // cmxIsWonderful
            // 
            this.cmxIsWonderful.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmxIsWonderful.AutoDropDown = false;
            this.cmxIsWonderful.BackColor = System.Drawing.SystemColors.Window;
            this.cmxIsWonderful.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.bsSalaryItem, "xNormalType", true));
            this.cmxIsWonderful.DataSource = this.bsWonderful;
            this.cmxIsWonderful.DisplayMember = "xTitle";
            this.cmxIsWonderful.Font = new System.Drawing.Font("B Yekan", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.cmxIsWonderful.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmxIsWonderful.FormattingEnabled = true;
            this.cmxIsWonderful.InFiltering = false;
            this.cmxIsWonderful.IntegralHeight = false;
            this.cmxIsWonderful.Location = new System.Drawing.Point(677, 165);
            this.cmxIsWonderful.Name = "cmxIsWonderful";
            this.cmxIsWonderful.ReadOnly = false;
            this.cmxIsWonderful.Size = new System.Drawing.Size(143, 28);
            this.cmxIsWonderful.TabIndex = 1000000019;
            this.cmxIsWonderful.ValueMember = "xIntValue";
            this.cmxIsWonderful.WithEmptyRow = false;
            // 
            // bsWonderful
            // 
            this.bsWonderful.DataMember = "tIsWonderful";
            this.bsWonderful.DataSource = this.dsSalaryRules;
            // 
            // cmxKind
            // 
            this.cmxKind.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmxKind.AutoDropDown = false;
            this.cmxKind.BackColor = System.Drawing.SystemColors.Window;
            this.cmxKind.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.bsSalaryItem, "xType", true));
            this.cmxKind.DataSource = this.bsKind;
            this.cmxKind.DisplayMember = "xTitle";
            this.cmxKind.Font = new System.Drawing.Font("B Yekan", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.cmxKind.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmxKind.FormattingEnabled = true;
            this.cmxKind.InFiltering = false;
            this.cmxKind.IntegralHeight = false;
            this.cmxKind.Location = new System.Drawing.Point(677, 128);
            this.cmxKind.Name = "cmxKind";
            this.cmxKind.ReadOnly = false;
            this.cmxKind.Size = new System.Drawing.Size(143, 28);
            this.cmxKind.TabIndex = 1000000020;
            this.cmxKind.ValueMember = "xIntValue";
            this.cmxKind.WithEmptyRow = false;
            this.cmxKind.SelectedIndexChanged += new System.EventHandler(this.cmxKind_SelectedIndexChanged);
            // 
            // bsKind
            // 
            this.bsKind.DataMember = "tItemKind";
            this.bsKind.DataSource = this.dsSalaryRules;
            // 
            // cmxCode
            // 
            this.cmxCode._WithFilterCode = false;
            this.cmxCode.AllowLeftEmpty = true;
            this.cmxCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmxCode.AutoSize = true;
            this.cmxCode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cmxCode.CodeListFilter = "";
            this.cmxCode.ComboCodeWidth = 90;
            this.cmxCode.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.bsSalaryItem, "xCode_", true));
            this.cmxCode.Filter = null;
            this.cmxCode.Font = new System.Drawing.Font("B Yekan", 10F);
            this.cmxCode.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmxCode.HasExistingBindingSource = false;
            this.cmxCode.lbAccountNameText = "";
            this.cmxCode.lbCodeNameText = "";
            this.cmxCode.ListType = 0;
            this.cmxCode.Location = new System.Drawing.Point(526, 202);
            this.cmxCode.Margin = new System.Windows.Forms.Padding(0);
            this.cmxCode.MinimumSize = new System.Drawing.Size(0, 31);
            this.cmxCode.Name = "cmxCode";
            this.cmxCode.ReadOnly = false;
            this.cmxCode.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.cmxCode.SelectedIndex = 0;
            this.cmxCode.SelectedValue = 0;
            this.cmxCode.SetLastCodeOnSelectedCodeChange = false;
            this.cmxCode.Size = new System.Drawing.Size(294, 31);
            this.cmxCode.TabIndex = 1000000065;
            this.cmxCode.WithNull = true;
            this.cmxCode.xCrsName = "";
            this.cmxCode.xParentCode_ = 0;
            // 
            // checkBox3
            // 
            this.checkBox3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBox3.AutoSize = true;
            this.checkBox3.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bsSalaryItem, "xIsActive", true));
            this.checkBox3.Font = new System.Drawing.Font("B Yekan", 10F);
            this.checkBox3.Location = new System.Drawing.Point(767, 357);
            this.checkBox3.Name = "checkBox3";
            this.checkBox3.Size = new System.Drawing.Size(53, 25);
            this.checkBox3.TabIndex = 1000000080;
            this.checkBox3.Text = "فعال";
            this.checkBox3.UseVisualStyleBackColor = true;
            // 
            // cmxCodeKind
            // 
            this.cmxCodeKind.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmxCodeKind.AutoDropDown = false;
            this.cmxCodeKind.BackColor = System.Drawing.SystemColors.Window;
            this.cmxCodeKind.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.bsSalaryItem, "xDLType", true));
            this.cmxCodeKind.DataSource = this.bsCodeCategoty;
            this.cmxCodeKind.DisplayMember = "xTitle";
            this.cmxCodeKind.Font = new System.Drawing.Font("B Yekan", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.cmxCodeKind.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmxCodeKind.FormattingEnabled = true;
            this.cmxCodeKind.InFiltering = false;
            this.cmxCodeKind.IntegralHeight = false;
            this.cmxCodeKind.Location = new System.Drawing.Point(677, 242);
            this.cmxCodeKind.Name = "cmxCodeKind";
            this.cmxCodeKind.ReadOnly = false;
            this.cmxCodeKind.Size = new System.Drawing.Size(143, 28);
            this.cmxCodeKind.TabIndex = 1000000081;
            this.cmxCodeKind.ValueMember = "xIntValue";
            this.cmxCodeKind.WithEmptyRow = false;
            // 
            // bsCodeCategoty
            // 
            this.bsCodeCategoty.DataMember = "tItemCodeKind";
            this.bsCodeCategoty.DataSource = this.dsSalaryRules;
            // 
            // tItemCategotyTableAdapter
            // 
            this.tItemCategotyTableAdapter.ClearBeforeFill = true;
            // 
            // tItemKindTableAdapter
            // 
            this.tItemKindTableAdapter.ClearBeforeFill = true;
            // 
            // tIsWonderfulTableAdapter
            // 
            this.tIsWonderfulTableAdapter.ClearBeforeFill = true;
            // 
            // tItemCodeKindTableAdapter
            // 
            this.tItemCodeKindTableAdapter.ClearBeforeFill = true;
            // 
            // tbLatinName
            // 
            this.tbLatinName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tbLatinName.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsSalaryItem, "xENName", true));
            this.tbLatinName.Font = new System.Drawing.Font("B Yekan", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.tbLatinName.Location = new System.Drawing.Point(603, 54);
            this.tbLatinName.Name = "tbLatinName";
            this.tbLatinName.Size = new System.Drawing.Size(217, 28);
            this.tbLatinName.TabIndex = 1000000083;
            // 
            // cmxPaymentCode
            // 
            this.cmxPaymentCode._WithFilterCode = false;
            this.cmxPaymentCode.AllowLeftEmpty = true;
            this.cmxPaymentCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmxPaymentCode.AutoSize = true;
            this.cmxPaymentCode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cmxPaymentCode.CodeListFilter = "";
            this.cmxPaymentCode.ComboCodeWidth = 90;
            this.cmxPaymentCode.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.bsSalaryItem, "xPaymentCode_", true));
            this.cmxPaymentCode.Filter = null;
            this.cmxPaymentCode.Font = new System.Drawing.Font("B Yekan", 10F);
            this.cmxPaymentCode.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmxPaymentCode.HasExistingBindingSource = false;
            this.cmxPaymentCode.lbAccountNameText = "";
            this.cmxPaymentCode.lbCodeNameText = "";
            this.cmxPaymentCode.ListType = 0;
            this.cmxPaymentCode.Location = new System.Drawing.Point(526, 317);
            this.cmxPaymentCode.Margin = new System.Windows.Forms.Padding(0);
            this.cmxPaymentCode.MinimumSize = new System.Drawing.Size(0, 31);
            this.cmxPaymentCode.Name = "cmxPaymentCode";
            this.cmxPaymentCode.ReadOnly = false;
            this.cmxPaymentCode.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.cmxPaymentCode.SelectedIndex = 0;
            this.cmxPaymentCode.SelectedValue = 0;
            this.cmxPaymentCode.SetLastCodeOnSelectedCodeChange = false;
            this.cmxPaymentCode.Size = new System.Drawing.Size(294, 31);
            this.cmxPaymentCode.TabIndex = 1000000086;
            this.cmxPaymentCode.WithNull = true;
            this.cmxPaymentCode.xCrsName = "";
            this.cmxPaymentCode.xParentCode_ = 0;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.tbFilter, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.obneniaNavigator1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.panel2, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Font = new System.Drawing.Font("B Yekan", 10F);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 27.49141F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 72.50859F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(988, 617);
            this.tableLayoutPanel1.TabIndex = 1000000087;
            // 
            // tbFilter
            // 
            this.tbFilter.AutoSize = true;
            this.tbFilter.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tbFilter.BindingSrc = this.bsItemList;
            this.tbFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbFilter.FilterColoumn = "";
            this.tbFilter.FilterSuffixTextAnd = "";
            this.tbFilter.FilterSuffixTextOR = "";
            this.tbFilter.Font = new System.Drawing.Font("B Yekan", 10F);
            this.tbFilter.GridView = this.tSalaryRulesDataGridView;
            this.tbFilter.Location = new System.Drawing.Point(0, 584);
            this.tbFilter.Margin = new System.Windows.Forms.Padding(0);
            this.tbFilter.Name = "tbFilter";
            this.tbFilter.Navigator = this.obneniaNavigator1;
            this.tbFilter.Size = new System.Drawing.Size(988, 33);
            this.tbFilter.TabIndex = 1000000083;
            this.tbFilter.WithSortCol = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.obneniaComboBoxPro1);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.xEmployeeNameLabel);
            this.panel1.Controls.Add(this.xCommentsLabel);
            this.panel1.Controls.Add(this.xDateLabel);
            this.panel1.Controls.Add(this.xDutyHourLabel);
            this.panel1.Controls.Add(this.tbName);
            this.panel1.Controls.Add(this.cmxCategotry);
            this.panel1.Controls.Add(this.cmxIsWonderful);
            this.panel1.Controls.Add(this.checkBox3);
            this.panel1.Controls.Add(this.cmxPaymentCode);
            this.panel1.Controls.Add(this.cmxKind);
            this.panel1.Controls.Add(this.tbLatinName);
            this.panel1.Controls.Add(this.cmxCode);
            this.panel1.Controls.Add(this.cmxCodeKind);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Font = new System.Drawing.Font("B Yekan", 10F);
            this.panel1.Location = new System.Drawing.Point(3, 189);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(982, 392);
            this.panel1.TabIndex = 1000000081;
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label5.Font = new System.Drawing.Font("B Yekan", 10F);
            this.label5.Location = new System.Drawing.Point(823, 283);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(127, 21);
            this.label5.TabIndex = 1000000105;
            this.label5.Text = "نوع حساب پرداختنی:";
            // 
            // obneniaComboBoxPro1
            // 
            this.obneniaComboBoxPro1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.obneniaComboBoxPro1.AutoDropDown = false;
            this.obneniaComboBoxPro1.BackColor = System.Drawing.SystemColors.Window;
            this.obneniaComboBoxPro1.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.bsSalaryItem, "xPaymentType", true));
            this.obneniaComboBoxPro1.DataSource = this.bsPaymentType;
            this.obneniaComboBoxPro1.DisplayMember = "xTitle";
            this.obneniaComboBoxPro1.Font = new System.Drawing.Font("B Yekan", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.obneniaComboBoxPro1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.obneniaComboBoxPro1.FormattingEnabled = true;
            this.obneniaComboBoxPro1.InFiltering = false;
            this.obneniaComboBoxPro1.IntegralHeight = false;
            this.obneniaComboBoxPro1.Location = new System.Drawing.Point(677, 279);
            this.obneniaComboBoxPro1.Name = "obneniaComboBoxPro1";
            this.obneniaComboBoxPro1.ReadOnly = false;
            this.obneniaComboBoxPro1.Size = new System.Drawing.Size(143, 28);
            this.obneniaComboBoxPro1.TabIndex = 1000000104;
            this.obneniaComboBoxPro1.ValueMember = "xIntValue";
            this.obneniaComboBoxPro1.WithEmptyRow = false;
            this.obneniaComboBoxPro1.SelectedIndexChanged += new System.EventHandler(this.obneniaComboBoxPro1_SelectedIndexChanged);
            // 
            // bsPaymentType
            // 
            this.bsPaymentType.DataMember = "tPaymentType";
            this.bsPaymentType.DataSource = this.dsSalaryRules;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.panel3);
            this.panel2.Controls.Add(this.tSalaryRulesDataGridView);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Font = new System.Drawing.Font("B Yekan", 10F);
            this.panel2.Location = new System.Drawing.Point(3, 38);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(982, 145);
            this.panel2.TabIndex = 1000000082;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.button3);
            this.panel3.Controls.Add(this.button4);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel3.Font = new System.Drawing.Font("B Yekan", 10F);
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Margin = new System.Windows.Forms.Padding(0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(29, 145);
            this.panel3.TabIndex = 1000000081;
            // 
            // button3
            // 
            this.button3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button3.Font = new System.Drawing.Font("Tahoma", 9F);
            this.button3.Image = ((System.Drawing.Image)(resources.GetObject("button3.Image")));
            this.button3.Location = new System.Drawing.Point(0, 134);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(28, 38);
            this.button3.TabIndex = 1000000002;
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // button4
            // 
            this.button4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button4.Font = new System.Drawing.Font("Tahoma", 9F);
            this.button4.Image = ((System.Drawing.Image)(resources.GetObject("button4.Image")));
            this.button4.Location = new System.Drawing.Point(0, 95);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(28, 38);
            this.button4.TabIndex = 1000000001;
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // tPaymentTypeTableAdapter
            // 
            this.tPaymentTypeTableAdapter.ClearBeforeFill = true;
            // 
            // frmSalaryItem
            // 
            this.AllowMaximize = false;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(988, 617);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.tbAleki);
            this.Name = "frmSalaryItem";
            this.ShowEditionMode = Lib.Info.EditionMode.CheckBox;
            this.Tag = "frmSalaryItem";
            this.Text = "عامل دستمزد";
            this.Load += new System.EventHandler(this.frmUser_Load);
            ((System.ComponentModel.ISupportInitialize)(this.bsSalaryItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsSalaryRules)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.obneniaNavigator1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tSalaryRulesDataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsItemList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsCategory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsWonderful)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsKind)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsCodeCategoty)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bsPaymentType)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.BindingSource bsSalaryItem;
        private Lib.obneniaNavigator obneniaNavigator1;
        private System.Windows.Forms.TextBox tbAleki;
        
        private dsSalaryRules dsSalaryRules;
        
        private dsSalaryRulesTableAdapters.spSalaryItem_SelectTableAdapter spSalaryItem_SelectTableAdapter;
        private Components.obneniaComboBoxPro cmxCategotry;
        private System.Windows.Forms.TextBox tbName;
        private Components.obneniaComboBoxPro cmxIsWonderful;
        private Components.obneniaComboBoxPro cmxKind;
        private Accounting.SelectCodeNew cmxCode;
        private System.Windows.Forms.CheckBox checkBox3;
        private Components.obneniaComboBoxPro cmxCodeKind;
        private System.Windows.Forms.BindingSource bsCategory;
        private System.Windows.Forms.BindingSource bsKind;
        private System.Windows.Forms.BindingSource bsWonderful;
        private System.Windows.Forms.BindingSource bsCodeCategoty;
        private dsSalaryRulesTableAdapters.tItemCategotyTableAdapter tItemCategotyTableAdapter;
        private dsSalaryRulesTableAdapters.tItemKindTableAdapter tItemKindTableAdapter;
        private dsSalaryRulesTableAdapters.tIsWonderfulTableAdapter tIsWonderfulTableAdapter;
        private dsSalaryRulesTableAdapters.tItemCodeKindTableAdapter tItemCodeKindTableAdapter;
        private System.Windows.Forms.TextBox tbLatinName;
        private Accounting.SelectCodeNew cmxPaymentCode;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private Components.obneniaDataGridView tSalaryRulesDataGridView;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.BindingSource bsItemList;
        private System.Windows.Forms.DataGridViewTextBoxColumn xItemNameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn xENNameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn xClassNameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn xTypeNameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn xIsActiveDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn xDLTypeNameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn xSort;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label xEmployeeNameLabel;
        private System.Windows.Forms.Label xCommentsLabel;
        private System.Windows.Forms.Label xDateLabel;
        private System.Windows.Forms.Label xDutyHourLabel;
        private System.Windows.Forms.Label label5;
        private Components.obneniaComboBoxPro obneniaComboBoxPro1;
        private System.Windows.Forms.BindingSource bsPaymentType;
        private dsSalaryRulesTableAdapters.tPaymentTypeTableAdapter tPaymentTypeTableAdapter;
        private Lib.obneniaMultiFilterViewPro tbFilter;
    }
}
