namespace Salary
{
    partial class frmSalaryCredit
    {
        private System.Windows.Forms.Label label2;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Lib.Permission.CanUser canUser1 = new Lib.Permission.CanUser();
            Lib.Permission.CanUser canUser2 = new Lib.Permission.CanUser();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.sqlConnection1 = new System.Data.SqlClient.SqlConnection();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.obneniaNavigator1 = new Lib.obneniaNavigator();
            this.bsSalaryCredit = new System.Windows.Forms.BindingSource(this.components);
            this.dsSalaryCredit1 = new Salary.dsSalaryCredit();
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label7 = new System.Windows.Forms.Label();
            this.tbDate = new Components.obneniaDateTextbox();
            this.lbArticleNo = new System.Windows.Forms.Label();
            this.tbArticleNo = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.xMonthTextBox = new Components.obneniaComboBox(this.components);
            this.bsMonth = new System.Windows.Forms.BindingSource(this.components);
            this.xYearTextBox = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.tbComments = new System.Windows.Forms.TextBox();
            this.cmxCenter = new Components.UCostCenter();
            this.btnInsert = new System.Windows.Forms.Button();
            this.btnExcelImport = new System.Windows.Forms.Button();
            this.btnCols = new System.Windows.Forms.Button();
            this.tbFilter = new Lib.obneniaMultiFilterViewPro();
            this.dataGridView1 = new Components.DataGridViewMrg();
            this.xRow = new Components.obneniaDataGridViewTextBoxColumn();
            this.xCodeDataGridViewTextBoxColumn1 = new Components.obneniaDataGridViewTextAndButtonColumn();
            this.xPersonelNo = new Components.obneniaDataGridViewTextBoxColumn();
            this.xCodeNameDataGridViewTextBoxColumn = new Components.obneniaDataGridViewTextBoxColumn();
            this.xSalaryDayPrice = new Components.CalvezaDataGridViewPriceTextBoxColumn();
            this.xActivityDays = new Components.obneniaDataGridViewTextBoxColumn();
            this.xSalaryBasePrice = new Components.CalvezaDataGridViewPriceTextBoxColumn();
            this.xAddHoure = new Components.obneniaDataGridViewTextBoxColumn();
            this.xAddPrice = new Components.CalvezaDataGridViewPriceTextBoxColumn();
            this.xNightingHourCount = new Components.CalvezaDataGridViewPriceTextBoxColumn();
            this.NightWorkingPrice = new Components.CalvezaDataGridViewPriceTextBoxColumn();
            this.xShiftHourCount = new Components.CalvezaDataGridViewPriceTextBoxColumn();
            this.xShiftPrice = new Components.CalvezaDataGridViewPriceTextBoxColumn();
            this.xLeaveDays = new Components.obneniaDataGridViewTextBoxColumn();
            this.xLeaveHour = new Components.obneniaDataGridViewTextBoxColumn();
            this.xAbsentDays = new Components.obneniaDataGridViewTextBoxColumn();
            this.xDutyPrice = new Components.CalvezaDataGridViewPriceTextBoxColumn();
            this.xBadWeatherPrice = new Components.CalvezaDataGridViewPriceTextBoxColumn();
            this.xTransferPrice = new Components.CalvezaDataGridViewPriceTextBoxColumn();
            this.xAttractionPrice = new Components.CalvezaDataGridViewPriceTextBoxColumn();
            this.xChildPrice = new Components.CalvezaDataGridViewPriceTextBoxColumn();
            this.xMarryPrice = new Components.CalvezaDataGridViewPriceTextBoxColumn();
            this.HousingPrice = new Components.CalvezaDataGridViewPriceTextBoxColumn();
            this.TravelPrice = new Components.CalvezaDataGridViewPriceTextBoxColumn();
            this.xFoodPrice = new Components.CalvezaDataGridViewPriceTextBoxColumn();
            this.xFestivalPrice = new Components.CalvezaDataGridViewPriceTextBoxColumn();
            this.xRewardPrice = new Components.CalvezaDataGridViewPriceTextBoxColumn();
            this.xBaseYearsPrice = new Components.CalvezaDataGridViewPriceTextBoxColumn();
            this.xYearsPrice = new Components.CalvezaDataGridViewPriceTextBoxColumn();
            this.xIncPriceTaxable = new Components.CalvezaDataGridViewPriceTextBoxColumn();
            this.xIncPrice = new Components.CalvezaDataGridViewPriceTextBoxColumn();
            this.xSumDutyIncPrice = new Components.CalvezaDataGridViewPriceTextBoxColumn();
            this.xEntryDelay = new Components.obneniaDataGridViewTextBoxColumn();
            this.xLeavingSooner = new Components.obneniaDataGridViewTextBoxColumn();
            this.xLateFine = new Components.CalvezaDataGridViewPriceTextBoxColumn();
            this.xDutyWithInsurance = new Components.CalvezaDataGridViewPriceTextBoxColumn();
            this.xInsurancePrice = new Components.CalvezaDataGridViewPriceTextBoxColumn();
            this.xMasterInsurance20PercentPrice = new Components.CalvezaDataGridViewPriceTextBoxColumn();
            this.xUnemploymentPrice = new Components.CalvezaDataGridViewPriceTextBoxColumn();
            this.xMasterInsurancePrice = new Components.CalvezaDataGridViewPriceTextBoxColumn();
            this.xLeaderPrice = new Components.CalvezaDataGridViewPriceTextBoxColumn();
            this.xDutyWithTax = new Components.CalvezaDataGridViewPriceTextBoxColumn();
            this.xTaxPrice = new Components.CalvezaDataGridViewPriceTextBoxColumn();
            this.xHelpingPrice = new Components.CalvezaDataGridViewPriceTextBoxColumn();
            this.xLoanPrice = new Components.CalvezaDataGridViewPriceTextBoxColumn();
            this.xOtherDecrementPrice = new Components.CalvezaDataGridViewPriceTextBoxColumn();
            this.SumDecrement = new Components.CalvezaDataGridViewPriceTextBoxColumn();
            this.xCreditPrice = new Components.CalvezaDataGridViewPriceTextBoxColumn();
            this.PtinPrint = new System.Windows.Forms.DataGridViewButtonColumn();
            this.bsSalaryCreditDetails = new System.Windows.Forms.BindingSource(this.components);
            this.obneniaNavigator2 = new Lib.obneniaNavigator();
            this.tbSum = new Components.CalvezaPrice();
            this.tbFreedomTax = new Components.CalvezaPrice();
            this.lbsumtax = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label6 = new System.Windows.Forms.Label();
            this.lbSalaryBasePrice = new Components.obneniaNumericLabel();
            this.label8 = new System.Windows.Forms.Label();
            this.lbDutyPrice = new Components.obneniaNumericLabel();
            this.label9 = new System.Windows.Forms.Label();
            this.lbChildPrice = new Components.obneniaNumericLabel();
            this.label11 = new System.Windows.Forms.Label();
            this.lbMarriedPrice = new Components.obneniaNumericLabel();
            this.label10 = new System.Windows.Forms.Label();
            this.lbHousingPrice = new Components.obneniaNumericLabel();
            this.label14 = new System.Windows.Forms.Label();
            this.lbFoodPrice = new Components.obneniaNumericLabel();
            this.label13 = new System.Windows.Forms.Label();
            this.lbBaseYearsPrice = new Components.obneniaNumericLabel();
            this.label12 = new System.Windows.Forms.Label();
            this.lbYearsPrice = new Components.obneniaNumericLabel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label17 = new System.Windows.Forms.Label();
            this.lbInsuranceablePrice = new Components.obneniaNumericLabel();
            this.label3 = new System.Windows.Forms.Label();
            this.lbInsurance = new Components.obneniaNumericLabel();
            this.label4 = new System.Windows.Forms.Label();
            this.lbMasterInsurance = new Components.obneniaNumericLabel();
            this.label16 = new System.Windows.Forms.Label();
            this.lbUnemploymentPrice = new Components.obneniaNumericLabel();
            this.label5 = new System.Windows.Forms.Label();
            this.lbTotalInsurance = new Components.obneniaNumericLabel();
            this.label18 = new System.Windows.Forms.Label();
            this.lbTaxPriceablePrice = new Components.obneniaNumericLabel();
            this.label21 = new System.Windows.Forms.Label();
            this.lbTaxPrice = new Components.obneniaNumericLabel();
            this.comboBox1 = new Components.obneniaComboBoxPro(this.components);
            this.obneniaDateTextbox1 = new Components.obneniaDateTextbox();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.bsPerson = new System.Windows.Forms.BindingSource(this.components);
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.bindingSource2 = new System.Windows.Forms.BindingSource(this.components);
            this.bsCode = new System.Windows.Forms.BindingSource(this.components);
            this.bsTaxRates = new System.Windows.Forms.BindingSource(this.components);
            this.spSalaryCredit_SelectTableAdapter = new Salary.dsSalaryCreditTableAdapters.spSalaryCredit_SelectTableAdapter();
            this.spSalaryCreditDetails_SelectTableAdapter = new Salary.dsSalaryCreditTableAdapters.spSalaryCreditDetails_SelectTableAdapter();
            this.tPersonAccountTableAdapter = new Salary.dsSalaryCreditTableAdapters.tPersonAccountTableAdapter();
            this.spCode_ComboSimpleTableAdapter = new Salary.dsSalaryCreditTableAdapters.spCode_ComboSimpleTableAdapter();
            this._SearchTitle_SelectTableAdapter1 = new Salary.dsSalaryCreditTableAdapters._SearchTitle_SelectTableAdapter();
            this.spSalaryLeaveDaysReportTableAdapter = new Salary.dsSalaryCreditTableAdapters.spSalaryLeaveDaysReportTableAdapter();
            this.vShowPersonsTableAdapter = new Salary.dsSalaryCreditTableAdapters.vShowPersonsTableAdapter();
            this.spSalaryCredit_RegArticleTableAdapter = new Salary.dsSalaryCreditTableAdapters.spSalaryCredit_RegArticleTableAdapter();
            this.spSalaryTax_SelectTableAdapter = new Salary.dsSalaryCreditTableAdapters.spSalaryTax_SelectTableAdapter();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.obneniaNavigator1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsSalaryCredit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsSalaryCredit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsMonth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsSalaryCreditDetails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.obneniaNavigator2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsPerson)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsTaxRates)).BeginInit();
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // sqlConnection1
            // 
            this.sqlConnection1.ConnectionString = "Data Source=.;Initial Catalog=_Accounting;Integrated Security=True";
            this.sqlConnection1.FireInfoMessageEventOnUserErrors = false;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.obneniaNavigator1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1000, 600);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // obneniaNavigator1
            // 
            this.obneniaNavigator1.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.obneniaNavigator1.AddNewItem = null;
            this.obneniaNavigator1.AskBeforeSave = true;
            this.obneniaNavigator1.AutoSaveAndInsertNewRowOnLastRow = false;
            this.obneniaNavigator1.AutoSize = false;
            this.obneniaNavigator1.Bindingsrc = this.bsSalaryCredit;
            this.obneniaNavigator1.btnInsertIsClickedNow = false;
            this.obneniaNavigator1.BtnPading = 0;
            this.obneniaNavigator1.ButtonsDisplayStyle = default(Lib.obneniaNavigator.NavigatorDisplayStyle);
            this.obneniaNavigator1.CanUser = canUser1;
            this.obneniaNavigator1.CheckBeforeArticlePermission = false;
            this.obneniaNavigator1.CheckDeleteLastArticle = null;
            this.obneniaNavigator1.CountItemFormat = " از ";
            this.obneniaNavigator1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.obneniaNavigator1.ds = this.dsSalaryCredit1;
            this.obneniaNavigator1.Editable = false;
            this.obneniaNavigator1.ExportFilePath = null;
            this.obneniaNavigator1.ExportGridView = this.dataGridView1;
            this.obneniaNavigator1.ExportKindFormat = default(Lib.obneniaNavigator.ExportKind);
            this.obneniaNavigator1.ExportRadGridView = null;
            this.obneniaNavigator1.FilterForExport = null;
            this.obneniaNavigator1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.obneniaNavigator1.GridViewIsReadOnly = false;
            this.obneniaNavigator1.GripMargin = new System.Windows.Forms.Padding(0);
            this.obneniaNavigator1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.obneniaNavigator1.LableMessage = "";
            this.obneniaNavigator1.Location = new System.Drawing.Point(3, 3);
            this.obneniaNavigator1.MaintblName = "tSalaryCredit";
            this.obneniaNavigator1.Name = "obneniaNavigator1";
            this.obneniaNavigator1.NotWorkInGrid = false;
            this.obneniaNavigator1.nvgtrDetails = this.obneniaNavigator2;
            this.obneniaNavigator1.PositionItem = null;
            this.obneniaNavigator1.RecordFarsi = "سند";
            this.obneniaNavigator1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.obneniaNavigator1.SelectPrintKey = null;
            this.obneniaNavigator1.ShowCount = true;
            this.obneniaNavigator1.ShowDelete = true;
            this.obneniaNavigator1.ShowEdit = true;
            this.obneniaNavigator1.ShowInsert = true;
            this.obneniaNavigator1.ShowIObuttons = Lib.obneniaNavigator.ShowIOKind.None;
            this.obneniaNavigator1.ShowNavigationButtons = true;
            this.obneniaNavigator1.ShowPrint = true;
            this.obneniaNavigator1.ShowRefresh = true;
            this.obneniaNavigator1.ShowRepeat = true;
            this.obneniaNavigator1.ShowSave = true;
            this.obneniaNavigator1.ShowSearch = false;
            this.obneniaNavigator1.Size = new System.Drawing.Size(994, 28);
            this.obneniaNavigator1.Sort = "";
            this.obneniaNavigator1.State = Lib.obneniaNavigator.NavigatorState.Master;
            this.obneniaNavigator1.TabIndex = 25;
            this.obneniaNavigator1.Text = "bindingNavigator1";
            this.obneniaNavigator1.BeforeSave += new System.ComponentModel.CancelEventHandler(this.obneniaNavigator1_BeforeSave);
            this.obneniaNavigator1.AfterSave += new System.EventHandler(this.obneniaNavigator1_AfterSave);
            this.obneniaNavigator1.AfterEditableChange += new System.EventHandler(this.obneniaNavigator1_AfterEditableChange);
            this.obneniaNavigator1.BeforeInsert += new System.ComponentModel.CancelEventHandler(this.obneniaNavigator1_BeforeInsert);
            this.obneniaNavigator1.BeforeEditableChange += new System.ComponentModel.CancelEventHandler(this.obneniaNavigator1_BeforeEditableChange);
            this.obneniaNavigator1.OnViewReport += new System.ComponentModel.CancelEventHandler(this.obneniaNavigator1_OnViewReport);
            this.obneniaNavigator1.AfterPositionChange += new System.EventHandler(this.obneniaNavigator1_AfterPositionChange);
            this.obneniaNavigator1.OnRepeat += new System.EventHandler(this.obneniaNavigator1_OnRepeat);
            this.obneniaNavigator1.BeforeImport += new System.ComponentModel.CancelEventHandler(this.obneniaNavigator1_BeforeImport);
            // 
            // bsSalaryCredit
            // 
            this.bsSalaryCredit.DataSource = this.dsSalaryCredit1;
            this.bsSalaryCredit.DataMember = "spSalaryCredit_Select";
            // 
            // dsSalaryCredit1
            // 
            this.dsSalaryCredit1.DataSetName = "dsSalaryCredit";
            this.dsSalaryCredit1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Controls.Add(this.dataGridView1);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.obneniaNavigator2);
            this.panel1.Controls.Add(this.tbSum);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.tbFreedomTax);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.panel1.Location = new System.Drawing.Point(3, 37);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(994, 560);
            this.panel1.TabIndex = 0;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lbsumtax);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.tbDate);
            this.groupBox1.Controls.Add(this.lbArticleNo);
            this.groupBox1.Controls.Add(this.tbArticleNo);
            this.groupBox1.Controls.Add(this.label15);
            this.groupBox1.Controls.Add(this.tbComments);
            this.groupBox1.Controls.Add(this.xMonthTextBox);
            this.groupBox1.Controls.Add(this.xYearTextBox);
            this.groupBox1.Controls.Add(this.cmxCenter);
            this.groupBox1.Controls.Add(this.btnInsert);
            this.groupBox1.Controls.Add(this.btnExcelImport);
            this.groupBox1.Controls.Add(this.btnCols);
            this.groupBox1.Controls.Add(this.tbFilter);
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Location = new System.Drawing.Point(3, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(988, 96);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Enter += new System.EventHandler(this.groupBox1_Enter);
            // 
            // label7
            // 
            this.label7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label7.Location = new System.Drawing.Point(918, 18);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(60, 24);
            this.label7.Text = "تاریخ:";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbDate
            // 
            this.tbDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tbDate.DataBindings.Add(new System.Windows.Forms.Binding("Date", this.bsSalaryCredit, "xDate", true));
            this.tbDate.Date = "0000/01/01";
            this.tbDate.Location = new System.Drawing.Point(808, 16);
            this.tbDate.Name = "tbDate";
            this.tbDate.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.tbDate.Size = new System.Drawing.Size(107, 28);
            this.tbDate.TabIndex = 0;
            this.tbDate.Tag = 9999;
            this.tbDate.Text = "0000/01/01";
            this.tbDate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lbArticleNo
            // 
            this.lbArticleNo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbArticleNo.Location = new System.Drawing.Point(720, 18);
            this.lbArticleNo.Name = "lbArticleNo";
            this.lbArticleNo.Size = new System.Drawing.Size(80, 24);
            this.lbArticleNo.Text = "شماره سند:";
            this.lbArticleNo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbArticleNo
            // 
            this.tbArticleNo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tbArticleNo.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsSalaryCredit, "xDocNo", true));
            this.tbArticleNo.Location = new System.Drawing.Point(630, 16);
            this.tbArticleNo.Name = "tbArticleNo";
            this.tbArticleNo.ReadOnly = true;
            this.tbArticleNo.Size = new System.Drawing.Size(86, 28);
            this.tbArticleNo.TabIndex = 10;
            this.tbArticleNo.TabStop = false;
            // 
            // label15
            // 
            this.label15.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label15.Location = new System.Drawing.Point(575, 56);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(50, 24);
            this.label15.Text = "شرح:";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbComments
            // 
            this.tbComments.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tbComments.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsSalaryCredit, "xDescription", true));
            this.tbComments.Location = new System.Drawing.Point(300, 54);
            this.tbComments.Name = "tbComments";
            this.tbComments.Size = new System.Drawing.Size(272, 28);
            this.tbComments.TabIndex = 2;
            this.tbComments.Tag = "Enter";
            // 
            // xMonthTextBox
            // 
            this.xMonthTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.xMonthTextBox.AutoDropDown = false;
            this.xMonthTextBox.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.bsSalaryCredit, "xMonth", true));
            this.xMonthTextBox.DataSource = this.bsMonth;
            this.xMonthTextBox.DisplayMember = "xTitle";
            this.xMonthTextBox.IntegralHeight = false;
            this.xMonthTextBox.Location = new System.Drawing.Point(808, 54);
            this.xMonthTextBox.Name = "xMonthTextBox";
            this.xMonthTextBox.ReadOnly = true;
            this.xMonthTextBox.Size = new System.Drawing.Size(107, 28);
            this.xMonthTextBox.TabIndex = 1;
            this.xMonthTextBox.ValueMember = "xIntValue";
            this.xMonthTextBox.WithEmptyRow = false;
            this.xMonthTextBox.SelectedIndexChanged += new System.EventHandler(this.xMonthTextBox_SelectedIndexChanged);
            // 
            // lbsumtax
            // 
            this.lbsumtax.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbsumtax.Location = new System.Drawing.Point(918, 56);
            this.lbsumtax.Name = "lbsumtax";
            this.lbsumtax.Size = new System.Drawing.Size(60, 24);
            this.lbsumtax.Text = "ماه:";
            this.lbsumtax.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // bsMonth
            // 
            this.bsMonth.DataSource = this.dsSalaryCredit1;
            this.bsMonth.DataMember = "_SearchTitle_Select";
            // 
            // xYearTextBox
            // 
            this.xYearTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.xYearTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsSalaryCredit, "xYear", true));
            this.xYearTextBox.Location = new System.Drawing.Point(740, 54);
            this.xYearTextBox.Name = "xYearTextBox";
            this.xYearTextBox.ReadOnly = true;
            this.xYearTextBox.Size = new System.Drawing.Size(64, 28);
            this.xYearTextBox.TabIndex = 11;
            this.xYearTextBox.TabStop = false;
            // 
            // cmxCenter
            // 
            this.cmxCenter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmxCenter.Checked = false;
            this.cmxCenter.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.bsSalaryCredit, "xCenter_", true));
            this.cmxCenter.Location = new System.Drawing.Point(300, 16);
            this.cmxCenter.Name = "cmxCenter";
            this.cmxCenter.ReadOnly = true;
            this.cmxCenter.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.cmxCenter.Size = new System.Drawing.Size(320, 28);
            this.cmxCenter.TabIndex = 3;
            this.cmxCenter.WithhAll = false;
            // 
            // btnInsert
            // 
            this.btnInsert.Enabled = false;
            this.btnInsert.Location = new System.Drawing.Point(6, 16);
            this.btnInsert.Name = "btnInsert";
            this.btnInsert.Size = new System.Drawing.Size(110, 70);
            this.btnInsert.TabIndex = 5;
            this.btnInsert.Text = "افزودن همه افراد  (CTRL+F2)";
            this.btnInsert.UseVisualStyleBackColor = true;
            this.btnInsert.Click += new System.EventHandler(this.btnInsert_Click);
            // 
            // btnExcelImport
            // 
            this.btnExcelImport.Location = new System.Drawing.Point(120, 16);
            this.btnExcelImport.Name = "btnExcelImport";
            this.btnExcelImport.Size = new System.Drawing.Size(100, 32);
            this.btnExcelImport.TabIndex = 6;
            this.btnExcelImport.Text = "ورود از Excel";
            this.btnExcelImport.UseVisualStyleBackColor = true;
            this.btnExcelImport.Click += new System.EventHandler(this.btnExcelImport_Click);
            // 
            // btnCols
            // 
            this.btnCols.Location = new System.Drawing.Point(120, 54);
            this.btnCols.Name = "btnCols";
            this.btnCols.Size = new System.Drawing.Size(100, 32);
            this.btnCols.TabIndex = 7;
            this.btnCols.Text = "انتخاب ستون ها";
            this.btnCols.UseVisualStyleBackColor = true;
            this.btnCols.Click += new System.EventHandler(this.btnCols_Click);
            // 
            // tbFilter
            // 
            this.tbFilter.BindingSrc = this.bsSalaryCreditDetails;
            this.tbFilter.FilterColoumn = "xCode,xCode_Name,xPersonelNo";
            this.tbFilter.GridView = this.dataGridView1;
            this.tbFilter.Location = new System.Drawing.Point(224, 54);
            this.tbFilter.Name = "tbFilter";
            this.tbFilter.Size = new System.Drawing.Size(70, 28);
            this.tbFilter.TabIndex = 8;
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView1.AutoGenerateColumns = false;
            this.dataGridView1.AutoNavigateToNextControlOnLastRow = false;
            this.dataGridView1.AutoSizeHeight = false;
            this.dataGridView1.BackgroundColor = System.Drawing.SystemColors.ControlLight;
            this.dataGridView1.ColumnHeadersHeight = 52;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.xRow,
            this.xCodeDataGridViewTextBoxColumn1,
            this.xPersonelNo,
            this.xCodeNameDataGridViewTextBoxColumn,
            this.xSalaryDayPrice,
            this.xActivityDays,
            this.xSalaryBasePrice,
            this.xAddHoure,
            this.xAddPrice,
            this.xNightingHourCount,
            this.NightWorkingPrice,
            this.xShiftHourCount,
            this.xShiftPrice,
            this.xLeaveDays,
            this.xLeaveHour,
            this.xAbsentDays,
            this.xDutyPrice,
            this.xBadWeatherPrice,
            this.xTransferPrice,
            this.xAttractionPrice,
            this.xChildPrice,
            this.xMarryPrice,
            this.HousingPrice,
            this.TravelPrice,
            this.xFoodPrice,
            this.xFestivalPrice,
            this.xRewardPrice,
            this.xBaseYearsPrice,
            this.xYearsPrice,
            this.xIncPriceTaxable,
            this.xIncPrice,
            this.xSumDutyIncPrice,
            this.xEntryDelay,
            this.xLeavingSooner,
            this.xLateFine,
            this.xDutyWithInsurance,
            this.xInsurancePrice,
            this.xMasterInsurance20PercentPrice,
            this.xUnemploymentPrice,
            this.xMasterInsurancePrice,
            this.xLeaderPrice,
            this.xDutyWithTax,
            this.xTaxPrice,
            this.xHelpingPrice,
            this.xLoanPrice,
            this.xOtherDecrementPrice,
            this.SumDecrement,
            this.xCreditPrice,
            this.PtinPrint});
            this.dataGridView1.DataSource = this.bsSalaryCreditDetails;
            this.dataGridView1.DeSelectAfterLostFocus = false;
            this.dataGridView1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dataGridView1.Location = new System.Drawing.Point(3, 100);
            this.dataGridView1.MergedColomns = null;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.NextControl = null;
            this.dataGridView1.PerControl = null;
            this.dataGridView1.ReadOnly = true;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 9F);
            this.dataGridView1.RowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView1.RowTemplate.Height = 26;
            this.dataGridView1.Size = new System.Drawing.Size(988, 340);
            this.dataGridView1.TabIndex = 4;
            this.dataGridView1.OnKeyInsertPress += new System.Windows.Forms.KeyPressEventHandler(this.dataGridView1_OnKeyInsertPress);
            this.dataGridView1.OnKeyPlusPress += new System.Windows.Forms.KeyPressEventHandler(this.dataGridView1_OnKeyPlusPress);
            this.dataGridView1.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dataGridView1_CellValidating);
            this.dataGridView1.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellContentClick);
            this.dataGridView1.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellValueChanged);
            this.dataGridView1.Enter += new System.EventHandler(this.dataGridView1_Enter);
            // 
            // xRow
            // 
            this.xRow.CellKeyPress = Components.CMP.CellKeyPress.Number;
            this.xRow.DataPropertyName = "xRow";
            this.xRow.HeaderText = "ردیف";
            this.xRow.Name = "xRow";
            this.xRow.ReadOnly = true;
            this.xRow.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.xRow.Width = 40;
            // 
            // xCodeDataGridViewTextBoxColumn1
            // 
            this.xCodeDataGridViewTextBoxColumn1.AllowLeftEmpty = false;
            this.xCodeDataGridViewTextBoxColumn1.ButtonText = "";
            this.xCodeDataGridViewTextBoxColumn1.ButtonWidth = 25;
            this.xCodeDataGridViewTextBoxColumn1.CellKeyPress = Components.CMP.CellKeyPress.Number;
            this.xCodeDataGridViewTextBoxColumn1.DataPropertyName = "xCode";
            this.xCodeDataGridViewTextBoxColumn1.HeaderText = "کد";
            this.xCodeDataGridViewTextBoxColumn1.Name = "xCodeDataGridViewTextBoxColumn1";
            this.xCodeDataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.xCodeDataGridViewTextBoxColumn1.Width = 80;
            // 
            // xPersonelNo
            // 
            this.xPersonelNo.CellKeyPress = Components.CMP.CellKeyPress.Number;
            this.xPersonelNo.DataPropertyName = "xPersonelNo";
            this.xPersonelNo.HeaderText = "ش. پرسنلی";
            this.xPersonelNo.Name = "xPersonelNo";
            this.xPersonelNo.ReadOnly = true;
            this.xPersonelNo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.xPersonelNo.Width = 70;
            // 
            // xCodeNameDataGridViewTextBoxColumn
            // 
            this.xCodeNameDataGridViewTextBoxColumn.CellKeyPress = Components.CMP.CellKeyPress.AllKeys;
            this.xCodeNameDataGridViewTextBoxColumn.DataPropertyName = "xCode_Name";
            this.xCodeNameDataGridViewTextBoxColumn.HeaderText = "نام و نام خانوادگی";
            this.xCodeNameDataGridViewTextBoxColumn.Name = "xCodeNameDataGridViewTextBoxColumn";
            this.xCodeNameDataGridViewTextBoxColumn.ReadOnly = true;
            this.xCodeNameDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.xCodeNameDataGridViewTextBoxColumn.Width = 150;
            // 
            // xSalaryDayPrice
            // 
            this.xSalaryDayPrice.CellKeyPress = Components.CMP.CellKeyPress.Number;
            this.xSalaryDayPrice.DataPropertyName = "xSalaryDayPrice";
            this.xSalaryDayPrice.HeaderText = "دستمزد روزانه";
            this.xSalaryDayPrice.Name = "xSalaryDayPrice";
            this.xSalaryDayPrice.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.xSalaryDayPrice.Width = 95;
            // 
            // xActivityDays
            // 
            this.xActivityDays.CellKeyPress = Components.CMP.CellKeyPress.Number;
            this.xActivityDays.DataPropertyName = "xActivityDays";
            dataGridViewCellStyle2.Format = "0.##";
            this.xActivityDays.DefaultCellStyle = dataGridViewCellStyle2;
            this.xActivityDays.HeaderText = "کارکرد (روز)";
            this.xActivityDays.Name = "xActivityDays";
            this.xActivityDays.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.xActivityDays.Width = 60;
            // 
            // xSalaryBasePrice
            // 
            this.xSalaryBasePrice.CellKeyPress = Components.CMP.CellKeyPress.Number;
            this.xSalaryBasePrice.DataPropertyName = "xSalaryBasePrice";
            this.xSalaryBasePrice.HeaderText = "حقوق پایه";
            this.xSalaryBasePrice.Name = "xSalaryBasePrice";
            this.xSalaryBasePrice.ReadOnly = true;
            this.xSalaryBasePrice.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.xSalaryBasePrice.Width = 100;
            // 
            // xAddHoure
            // 
            this.xAddHoure.CellKeyPress = Components.CMP.CellKeyPress.Number;
            this.xAddHoure.DataPropertyName = "xAddHoure";
            this.xAddHoure.DefaultCellStyle = dataGridViewCellStyle2;
            this.xAddHoure.HeaderText = "ساعت";
            this.xAddHoure.Name = "xAddHoure";
            this.xAddHoure.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.xAddHoure.Width = 50;
            // 
            // xAddPrice
            // 
            this.xAddPrice.CellKeyPress = Components.CMP.CellKeyPress.Number;
            this.xAddPrice.DataPropertyName = "xAddPrice";
            this.xAddPrice.HeaderText = "مبلغ";
            this.xAddPrice.Name = "xAddPrice";
            this.xAddPrice.ReadOnly = true;
            this.xAddPrice.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.xAddPrice.Width = 90;
            // 
            // xNightingHourCount
            // 
            this.xNightingHourCount.CellKeyPress = Components.CMP.CellKeyPress.Number;
            this.xNightingHourCount.DataPropertyName = "xNightingHourCount";
            this.xNightingHourCount.HeaderText = "ساعت";
            this.xNightingHourCount.Name = "xNightingHourCount";
            this.xNightingHourCount.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.xNightingHourCount.Width = 50;
            // 
            // NightWorkingPrice
            // 
            this.NightWorkingPrice.CellKeyPress = Components.CMP.CellKeyPress.Number;
            this.NightWorkingPrice.DataPropertyName = "xNightWorkingPrice";
            this.NightWorkingPrice.HeaderText = "مبلغ";
            this.NightWorkingPrice.Name = "NightWorkingPrice";
            this.NightWorkingPrice.ReadOnly = true;
            this.NightWorkingPrice.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.NightWorkingPrice.Width = 90;
            // 
            // xShiftHourCount
            // 
            this.xShiftHourCount.CellKeyPress = Components.CMP.CellKeyPress.Number;
            this.xShiftHourCount.DataPropertyName = "xShiftHourCount";
            this.xShiftHourCount.HeaderText = "ساعت";
            this.xShiftHourCount.Name = "xShiftHourCount";
            this.xShiftHourCount.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.xShiftHourCount.Width = 50;
            // 
            // xShiftPrice
            // 
            this.xShiftPrice.CellKeyPress = Components.CMP.CellKeyPress.Number;
            this.xShiftPrice.DataPropertyName = "xShiftPrice";
            this.xShiftPrice.HeaderText = "مبلغ";
            this.xShiftPrice.Name = "xShiftPrice";
            this.xShiftPrice.ReadOnly = true;
            this.xShiftPrice.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.xShiftPrice.Width = 90;
            // 
            // xLeaveDays
            // 
            this.xLeaveDays.CellKeyPress = Components.CMP.CellKeyPress.Number;
            this.xLeaveDays.DataPropertyName = "xLeaveDays";
            this.xLeaveDays.DefaultCellStyle = dataGridViewCellStyle2;
            this.xLeaveDays.HeaderText = "روز";
            this.xLeaveDays.Name = "xLeaveDays";
            this.xLeaveDays.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.xLeaveDays.Width = 45;
            // 
            // xLeaveHour
            // 
            this.xLeaveHour.CellKeyPress = Components.CMP.CellKeyPress.AllKeys;
            this.xLeaveHour.DataPropertyName = "xLeaveHour";
            this.xLeaveHour.HeaderText = "ساعت";
            this.xLeaveHour.Name = "xLeaveHour";
            this.xLeaveHour.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.xLeaveHour.Width = 50;
            // 
            // xAbsentDays
            // 
            this.xAbsentDays.CellKeyPress = Components.CMP.CellKeyPress.Number;
            this.xAbsentDays.DataPropertyName = "xAbsentDays";
            this.xAbsentDays.DefaultCellStyle = dataGridViewCellStyle2;
            this.xAbsentDays.HeaderText = "غیبت (روز)";
            this.xAbsentDays.Name = "xAbsentDays";
            this.xAbsentDays.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.xAbsentDays.Width = 55;
            // 
            // xDutyPrice
            // 
            this.xDutyPrice.CellKeyPress = Components.CMP.CellKeyPress.Number;
            this.xDutyPrice.DataPropertyName = "xDutyPrice";
            this.xDutyPrice.HeaderText = "حقوق کارکرد";
            this.xDutyPrice.Name = "xDutyPrice";
            this.xDutyPrice.ReadOnly = true;
            this.xDutyPrice.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.xDutyPrice.Width = 100;
            // 
            // xBadWeatherPrice
            // 
            this.xBadWeatherPrice.CellKeyPress = Components.CMP.CellKeyPress.Number;
            this.xBadWeatherPrice.DataPropertyName = "xBadWeatherPrice";
            this.xBadWeatherPrice.HeaderText = "بدی آب و هوا";
            this.xBadWeatherPrice.Name = "xBadWeatherPrice";
            this.xBadWeatherPrice.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.xBadWeatherPrice.Width = 90;
            // 
            // xTransferPrice
            // 
            this.xTransferPrice.CellKeyPress = Components.CMP.CellKeyPress.Number;
            this.xTransferPrice.DataPropertyName = "xTransferPrice";
            this.xTransferPrice.HeaderText = "ایاب و ذهاب";
            this.xTransferPrice.Name = "xTransferPrice";
            this.xTransferPrice.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.xTransferPrice.Width = 90;
            // 
            // xAttractionPrice
            // 
            this.xAttractionPrice.CellKeyPress = Components.CMP.CellKeyPress.Number;
            this.xAttractionPrice.DataPropertyName = "xAttractionPrice";
            this.xAttractionPrice.HeaderText = "حق جذب";
            this.xAttractionPrice.Name = "xAttractionPrice";
            this.xAttractionPrice.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.xAttractionPrice.Width = 90;
            // 
            // xChildPrice
            // 
            this.xChildPrice.CellKeyPress = Components.CMP.CellKeyPress.Number;
            this.xChildPrice.DataPropertyName = "xChildPrice";
            this.xChildPrice.HeaderText = "حق اولاد";
            this.xChildPrice.Name = "xChildPrice";
            this.xChildPrice.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.xChildPrice.Width = 90;
            // 
            // xMarryPrice
            // 
            this.xMarryPrice.CellKeyPress = Components.CMP.CellKeyPress.Number;
            this.xMarryPrice.DataPropertyName = "xMarryPrice";
            this.xMarryPrice.HeaderText = "حق تأهل";
            this.xMarryPrice.Name = "xMarryPrice";
            this.xMarryPrice.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.xMarryPrice.Width = 90;
            // 
            // HousingPrice
            // 
            this.HousingPrice.CellKeyPress = Components.CMP.CellKeyPress.Number;
            this.HousingPrice.DataPropertyName = "xHousingPrice";
            this.HousingPrice.HeaderText = "حق مسکن";
            this.HousingPrice.Name = "HousingPrice";
            this.HousingPrice.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.HousingPrice.Width = 90;
            // 
            // TravelPrice
            // 
            this.TravelPrice.CellKeyPress = Components.CMP.CellKeyPress.Number;
            this.TravelPrice.DataPropertyName = "xTravelPrice";
            this.TravelPrice.HeaderText = "حق مأموریت";
            this.TravelPrice.Name = "TravelPrice";
            this.TravelPrice.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.TravelPrice.Width = 90;
            // 
            // xFoodPrice
            // 
            this.xFoodPrice.CellKeyPress = Components.CMP.CellKeyPress.Number;
            this.xFoodPrice.DataPropertyName = "xFoodPrice";
            this.xFoodPrice.HeaderText = "حق بن و خواربار";
            this.xFoodPrice.Name = "xFoodPrice";
            this.xFoodPrice.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.xFoodPrice.Width = 90;
            // 
            // xFestivalPrice
            // 
            this.xFestivalPrice.CellKeyPress = Components.CMP.CellKeyPress.Number;
            this.xFestivalPrice.DataPropertyName = "xFestivalPrice";
            this.xFestivalPrice.HeaderText = "عیدی";
            this.xFestivalPrice.Name = "xFestivalPrice";
            this.xFestivalPrice.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.xFestivalPrice.Width = 90;
            // 
            // xRewardPrice
            // 
            this.xRewardPrice.CellKeyPress = Components.CMP.CellKeyPress.Number;
            this.xRewardPrice.DataPropertyName = "xRewardPrice";
            this.xRewardPrice.HeaderText = "پاداش";
            this.xRewardPrice.Name = "xRewardPrice";
            this.xRewardPrice.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.xRewardPrice.Width = 90;
            // 
            // xBaseYearsPrice
            // 
            this.xBaseYearsPrice.CellKeyPress = Components.CMP.CellKeyPress.Number;
            this.xBaseYearsPrice.DataPropertyName = "xBaseYearsPrice";
            this.xBaseYearsPrice.HeaderText = "پایه سنوات";
            this.xBaseYearsPrice.Name = "xBaseYearsPrice";
            this.xBaseYearsPrice.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.xBaseYearsPrice.Width = 90;
            // 
            // xYearsPrice
            // 
            this.xYearsPrice.CellKeyPress = Components.CMP.CellKeyPress.Number;
            this.xYearsPrice.DataPropertyName = "xYearsPrice";
            this.xYearsPrice.HeaderText = "سنوات";
            this.xYearsPrice.Name = "xYearsPrice";
            this.xYearsPrice.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.xYearsPrice.Width = 90;
            // 
            // xIncPriceTaxable
            // 
            this.xIncPriceTaxable.CellKeyPress = Components.CMP.CellKeyPress.Number;
            this.xIncPriceTaxable.DataPropertyName = "xIncPriceTaxable";
            this.xIncPriceTaxable.HeaderText = "سایر مشمول";
            this.xIncPriceTaxable.Name = "xIncPriceTaxable";
            this.xIncPriceTaxable.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.xIncPriceTaxable.Width = 90;
            // 
            // xIncPrice
            // 
            this.xIncPrice.CellKeyPress = Components.CMP.CellKeyPress.Number;
            this.xIncPrice.DataPropertyName = "xIncPrice";
            this.xIncPrice.HeaderText = "سایر عدم مشمول";
            this.xIncPrice.Name = "xIncPrice";
            this.xIncPrice.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.xIncPrice.Width = 90;
            // 
            // xSumDutyIncPrice
            // 
            this.xSumDutyIncPrice.CellKeyPress = Components.CMP.CellKeyPress.Number;
            this.xSumDutyIncPrice.DataPropertyName = "xSumDutyIncPrice";
            this.xSumDutyIncPrice.HeaderText = "جمع حقوق و مزایا";
            this.xSumDutyIncPrice.Name = "xSumDutyIncPrice";
            this.xSumDutyIncPrice.ReadOnly = true;
            this.xSumDutyIncPrice.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.xSumDutyIncPrice.Width = 105;
            // 
            // xEntryDelay
            // 
            this.xEntryDelay.CellKeyPress = Components.CMP.CellKeyPress.Number;
            this.xEntryDelay.DataPropertyName = "xEntryDelay";
            this.xEntryDelay.HeaderText = "تأخیر (دقیقه)";
            this.xEntryDelay.Name = "xEntryDelay";
            this.xEntryDelay.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.xEntryDelay.Width = 60;
            // 
            // xLeavingSooner
            // 
            this.xLeavingSooner.CellKeyPress = Components.CMP.CellKeyPress.Number;
            this.xLeavingSooner.DataPropertyName = "xLeavingSooner";
            this.xLeavingSooner.HeaderText = "تعجیل (دقیقه)";
            this.xLeavingSooner.Name = "xLeavingSooner";
            this.xLeavingSooner.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.xLeavingSooner.Width = 60;
            // 
            // xLateFine
            // 
            this.xLateFine.CellKeyPress = Components.CMP.CellKeyPress.Number;
            this.xLateFine.DataPropertyName = "xLateFine";
            this.xLateFine.HeaderText = "جریمه";
            this.xLateFine.Name = "xLateFine";
            this.xLateFine.ReadOnly = true;
            this.xLateFine.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.xLateFine.Width = 90;
            // 
            // xDutyWithInsurance
            // 
            this.xDutyWithInsurance.CellKeyPress = Components.CMP.CellKeyPress.Number;
            this.xDutyWithInsurance.DataPropertyName = "xDutyWithInsurance";
            this.xDutyWithInsurance.HeaderText = "مشمول بیمه";
            this.xDutyWithInsurance.Name = "xDutyWithInsurance";
            this.xDutyWithInsurance.ReadOnly = true;
            this.xDutyWithInsurance.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.xDutyWithInsurance.Width = 100;
            // 
            // xInsurancePrice
            // 
            this.xInsurancePrice.CellKeyPress = Components.CMP.CellKeyPress.Number;
            this.xInsurancePrice.DataPropertyName = "xInsurancePrice";
            this.xInsurancePrice.HeaderText = "سهم کارگر (7%)";
            this.xInsurancePrice.Name = "xInsurancePrice";
            this.xInsurancePrice.ReadOnly = true;
            this.xInsurancePrice.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.xInsurancePrice.Width = 90;
            // 
            // xMasterInsurance20PercentPrice
            // 
            this.xMasterInsurance20PercentPrice.CellKeyPress = Components.CMP.CellKeyPress.Number;
            this.xMasterInsurance20PercentPrice.DataPropertyName = "xMasterInsurance20PercentPrice";
            this.xMasterInsurance20PercentPrice.HeaderText = "سهم کارفرما (20%)";
            this.xMasterInsurance20PercentPrice.Name = "xMasterInsurance20PercentPrice";
            this.xMasterInsurance20PercentPrice.ReadOnly = true;
            this.xMasterInsurance20PercentPrice.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.xMasterInsurance20PercentPrice.Width = 90;
            // 
            // xUnemploymentPrice
            // 
            this.xUnemploymentPrice.CellKeyPress = Components.CMP.CellKeyPress.Number;
            this.xUnemploymentPrice.DataPropertyName = "xUnemploymentPrice";
            this.xUnemploymentPrice.HeaderText = "بیکاری (3%)";
            this.xUnemploymentPrice.Name = "xUnemploymentPrice";
            this.xUnemploymentPrice.ReadOnly = true;
            this.xUnemploymentPrice.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.xUnemploymentPrice.Width = 90;
            // 
            // xMasterInsurancePrice
            // 
            this.xMasterInsurancePrice.CellKeyPress = Components.CMP.CellKeyPress.Number;
            this.xMasterInsurancePrice.DataPropertyName = "xMasterInsurancePrice";
            this.xMasterInsurancePrice.HeaderText = "جمع سهم کارفرما";
            this.xMasterInsurancePrice.Name = "xMasterInsurancePrice";
            this.xMasterInsurancePrice.ReadOnly = true;
            this.xMasterInsurancePrice.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.xMasterInsurancePrice.Width = 95;
            // 
            // xLeaderPrice
            // 
            this.xLeaderPrice.CellKeyPress = Components.CMP.CellKeyPress.Number;
            this.xLeaderPrice.DataPropertyName = "xLeaderPrice";
            this.xLeaderPrice.HeaderText = "بیمه سهم کارفرما";
            this.xLeaderPrice.Name = "xLeaderPrice";
            this.xLeaderPrice.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.xLeaderPrice.Width = 90;
            // 
            // xDutyWithTax
            // 
            this.xDutyWithTax.CellKeyPress = Components.CMP.CellKeyPress.Number;
            this.xDutyWithTax.DataPropertyName = "xDutyWithTax";
            this.xDutyWithTax.HeaderText = "مشمول مالیات";
            this.xDutyWithTax.Name = "xDutyWithTax";
            this.xDutyWithTax.ReadOnly = true;
            this.xDutyWithTax.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.xDutyWithTax.Width = 100;
            // 
            // xTaxPrice
            // 
            this.xTaxPrice.CellKeyPress = Components.CMP.CellKeyPress.Number;
            this.xTaxPrice.DataPropertyName = "xTaxPrice";
            this.xTaxPrice.HeaderText = "مالیات";
            this.xTaxPrice.Name = "xTaxPrice";
            this.xTaxPrice.ReadOnly = true;
            this.xTaxPrice.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.xTaxPrice.Width = 90;
            // 
            // xHelpingPrice
            // 
            this.xHelpingPrice.CellKeyPress = Components.CMP.CellKeyPress.Number;
            this.xHelpingPrice.DataPropertyName = "xHelpingPrice";
            this.xHelpingPrice.HeaderText = "مساعده";
            this.xHelpingPrice.Name = "xHelpingPrice";
            this.xHelpingPrice.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.xHelpingPrice.Width = 90;
            // 
            // xLoanPrice
            // 
            this.xLoanPrice.CellKeyPress = Components.CMP.CellKeyPress.Number;
            this.xLoanPrice.DataPropertyName = "xLoanPrice";
            this.xLoanPrice.HeaderText = "وام";
            this.xLoanPrice.Name = "xLoanPrice";
            this.xLoanPrice.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.xLoanPrice.Width = 90;
            // 
            // xOtherDecrementPrice
            // 
            this.xOtherDecrementPrice.CellKeyPress = Components.CMP.CellKeyPress.Number;
            this.xOtherDecrementPrice.DataPropertyName = "xOtherDecrementPrice";
            this.xOtherDecrementPrice.HeaderText = "سایر کسورات";
            this.xOtherDecrementPrice.Name = "xOtherDecrementPrice";
            this.xOtherDecrementPrice.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.xOtherDecrementPrice.Width = 90;
            // 
            // SumDecrement
            // 
            this.SumDecrement.CellKeyPress = Components.CMP.CellKeyPress.Number;
            this.SumDecrement.DataPropertyName = "xSumDecrement";
            this.SumDecrement.HeaderText = "جمع کسورات";
            this.SumDecrement.Name = "SumDecrement";
            this.SumDecrement.ReadOnly = true;
            this.SumDecrement.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.SumDecrement.Width = 100;
            // 
            // xCreditPrice
            // 
            this.xCreditPrice.CellKeyPress = Components.CMP.CellKeyPress.Number;
            this.xCreditPrice.DataPropertyName = "xCreditPrice";
            this.xCreditPrice.HeaderText = "خالص پرداختی";
            this.xCreditPrice.Name = "xCreditPrice";
            this.xCreditPrice.ReadOnly = true;
            this.xCreditPrice.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.xCreditPrice.Width = 105;
            // 
            // PtinPrint
            // 
            this.PtinPrint.HeaderText = "فیش حقوقی";
            this.PtinPrint.Name = "PtinPrint";
            this.PtinPrint.Text = "چاپ";
            this.PtinPrint.UseColumnTextForButtonValue = true;
            this.PtinPrint.Width = 70;
            // 
            // bsSalaryCreditDetails
            // 
            this.bsSalaryCreditDetails.DataSource = this.bsSalaryCredit;
            this.bsSalaryCreditDetails.DataMember = "FK_spSalaryCredit_Select_spSalaryCreditDetails_Select";
            // 
            // obneniaNavigator2
            // 
            this.obneniaNavigator2.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.obneniaNavigator2.AddNewItem = null;
            this.obneniaNavigator2.AskBeforeSave = true;
            this.obneniaNavigator2.AutoSaveAndInsertNewRowOnLastRow = false;
            this.obneniaNavigator2.AutoSize = false;
            this.obneniaNavigator2.Bindingsrc = this.bsSalaryCreditDetails;
            this.obneniaNavigator2.btnInsertIsClickedNow = false;
            this.obneniaNavigator2.BtnPading = 0;
            this.obneniaNavigator2.ButtonsDisplayStyle = default(Lib.obneniaNavigator.NavigatorDisplayStyle);
            this.obneniaNavigator2.CanUser = canUser2;
            this.obneniaNavigator2.CheckBeforeArticlePermission = false;
            this.obneniaNavigator2.CheckDeleteLastArticle = null;
            this.obneniaNavigator2.CountItemFormat = " از ";
            this.obneniaNavigator2.Dock = System.Windows.Forms.DockStyle.None;
            this.obneniaNavigator2.ds = this.dsSalaryCredit1;
            this.obneniaNavigator2.Editable = false;
            this.obneniaNavigator2.ExportFilePath = null;
            this.obneniaNavigator2.ExportGridView = this.dataGridView1;
            this.obneniaNavigator2.ExportKindFormat = default(Lib.obneniaNavigator.ExportKind);
            this.obneniaNavigator2.ExportRadGridView = null;
            this.obneniaNavigator2.FilterForExport = null;
            this.obneniaNavigator2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.obneniaNavigator2.GridView = this.dataGridView1;
            this.obneniaNavigator2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.obneniaNavigator2.GridViewIsReadOnly = false;
            this.obneniaNavigator2.GripMargin = new System.Windows.Forms.Padding(0);
            this.obneniaNavigator2.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.obneniaNavigator2.LableMessage = "";
            this.obneniaNavigator2.Location = new System.Drawing.Point(500, 528);
            this.obneniaNavigator2.MaintblName = null;
            this.obneniaNavigator2.Name = "obneniaNavigator2";
            this.obneniaNavigator2.NotWorkInGrid = false;
            this.obneniaNavigator2.PositionItem = null;
            this.obneniaNavigator2.RecordFarsi = "ردیف";
            this.obneniaNavigator2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.obneniaNavigator2.SelectPrintKey = null;
            this.obneniaNavigator2.ShowCount = true;
            this.obneniaNavigator2.ShowDelete = true;
            this.obneniaNavigator2.ShowEdit = false;
            this.obneniaNavigator2.ShowInsert = true;
            this.obneniaNavigator2.ShowIObuttons = Lib.obneniaNavigator.ShowIOKind.None;
            this.obneniaNavigator2.ShowNavigationButtons = true;
            this.obneniaNavigator2.ShowPrint = false;
            this.obneniaNavigator2.ShowRefresh = false;
            this.obneniaNavigator2.ShowRepeat = false;
            this.obneniaNavigator2.ShowSave = false;
            this.obneniaNavigator2.ShowSearch = false;
            this.obneniaNavigator2.Size = new System.Drawing.Size(490, 28);
            this.obneniaNavigator2.Sort = "";
            this.obneniaNavigator2.State = Lib.obneniaNavigator.NavigatorState.Detail;
            this.obneniaNavigator2.TabIndex = 3;
            this.obneniaNavigator2.Text = "bindingNavigator1";
            this.obneniaNavigator2.BeforeInsert += new System.ComponentModel.CancelEventHandler(this.obneniaNavigator2_BeforeInsert);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.label6);
            this.panel2.Controls.Add(this.lbSalaryBasePrice);
            this.panel2.Controls.Add(this.label8);
            this.panel2.Controls.Add(this.lbDutyPrice);
            this.panel2.Controls.Add(this.label9);
            this.panel2.Controls.Add(this.lbChildPrice);
            this.panel2.Controls.Add(this.label11);
            this.panel2.Controls.Add(this.lbMarriedPrice);
            this.panel2.Controls.Add(this.label10);
            this.panel2.Controls.Add(this.lbHousingPrice);
            this.panel2.Controls.Add(this.label14);
            this.panel2.Controls.Add(this.lbFoodPrice);
            this.panel2.Controls.Add(this.label13);
            this.panel2.Controls.Add(this.lbBaseYearsPrice);
            this.panel2.Controls.Add(this.label12);
            this.panel2.Controls.Add(this.lbYearsPrice);
            this.panel2.Controls.Add(this.label17);
            this.panel2.Controls.Add(this.lbInsuranceablePrice);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.lbInsurance);
            this.panel2.Controls.Add(this.panel3);
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Font = new System.Drawing.Font("Tahoma", 8F);
            this.panel2.Location = new System.Drawing.Point(3, 444);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(988, 80);
            this.panel2.TabIndex = 9;
            this.panel2.Paint += new System.Windows.Forms.PaintEventHandler(this.panel2_Paint);
            // 
            // label6
            // 
            this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label6.Location = new System.Drawing.Point(896, 2);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(88, 22);
            this.label6.Text = "حقوق پایه:";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbSalaryBasePrice
            // 
            this.lbSalaryBasePrice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbSalaryBasePrice.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbSalaryBasePrice.Location = new System.Drawing.Point(792, 2);
            this.lbSalaryBasePrice.Name = "lbSalaryBasePrice";
            this.lbSalaryBasePrice.Size = new System.Drawing.Size(100, 22);
            this.lbSalaryBasePrice.Text = "0";
            this.lbSalaryBasePrice.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label8
            // 
            this.label8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label8.Location = new System.Drawing.Point(704, 2);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(88, 22);
            this.label8.Text = "حقوق کارکرد:";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbDutyPrice
            // 
            this.lbDutyPrice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbDutyPrice.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbDutyPrice.Location = new System.Drawing.Point(600, 2);
            this.lbDutyPrice.Name = "lbDutyPrice";
            this.lbDutyPrice.Size = new System.Drawing.Size(100, 22);
            this.lbDutyPrice.Text = "0";
            this.lbDutyPrice.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label9
            // 
            this.label9.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label9.Location = new System.Drawing.Point(512, 2);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(88, 22);
            this.label9.Text = "حق اولاد:";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbChildPrice
            // 
            this.lbChildPrice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbChildPrice.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbChildPrice.Location = new System.Drawing.Point(408, 2);
            this.lbChildPrice.Name = "lbChildPrice";
            this.lbChildPrice.Size = new System.Drawing.Size(100, 22);
            this.lbChildPrice.Text = "0";
            this.lbChildPrice.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label11
            // 
            this.label11.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label11.Location = new System.Drawing.Point(320, 2);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(88, 22);
            this.label11.Text = "حق تأهل:";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbMarriedPrice
            // 
            this.lbMarriedPrice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbMarriedPrice.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbMarriedPrice.Location = new System.Drawing.Point(216, 2);
            this.lbMarriedPrice.Name = "lbMarriedPrice";
            this.lbMarriedPrice.Size = new System.Drawing.Size(100, 22);
            this.lbMarriedPrice.Text = "0";
            this.lbMarriedPrice.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label10
            // 
            this.label10.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label10.Location = new System.Drawing.Point(128, 2);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(88, 22);
            this.label10.Text = "حق مسکن:";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbHousingPrice
            // 
            this.lbHousingPrice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbHousingPrice.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbHousingPrice.Location = new System.Drawing.Point(24, 2);
            this.lbHousingPrice.Name = "lbHousingPrice";
            this.lbHousingPrice.Size = new System.Drawing.Size(100, 22);
            this.lbHousingPrice.Text = "0";
            this.lbHousingPrice.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label14
            // 
            this.label14.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label14.Location = new System.Drawing.Point(896, 28);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(88, 22);
            this.label14.Text = "بن و خواربار:";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbFoodPrice
            // 
            this.lbFoodPrice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbFoodPrice.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbFoodPrice.Location = new System.Drawing.Point(792, 28);
            this.lbFoodPrice.Name = "lbFoodPrice";
            this.lbFoodPrice.Size = new System.Drawing.Size(100, 22);
            this.lbFoodPrice.Text = "0";
            this.lbFoodPrice.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label13
            // 
            this.label13.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label13.Location = new System.Drawing.Point(704, 28);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(88, 22);
            this.label13.Text = "پایه سنوات:";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbBaseYearsPrice
            // 
            this.lbBaseYearsPrice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbBaseYearsPrice.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbBaseYearsPrice.Location = new System.Drawing.Point(600, 28);
            this.lbBaseYearsPrice.Name = "lbBaseYearsPrice";
            this.lbBaseYearsPrice.Size = new System.Drawing.Size(100, 22);
            this.lbBaseYearsPrice.Text = "0";
            this.lbBaseYearsPrice.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label12
            // 
            this.label12.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label12.Location = new System.Drawing.Point(512, 28);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(88, 22);
            this.label12.Text = "سنوات:";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbYearsPrice
            // 
            this.lbYearsPrice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbYearsPrice.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbYearsPrice.Location = new System.Drawing.Point(408, 28);
            this.lbYearsPrice.Name = "lbYearsPrice";
            this.lbYearsPrice.Size = new System.Drawing.Size(100, 22);
            this.lbYearsPrice.Text = "0";
            this.lbYearsPrice.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label17
            // 
            this.label17.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label17.Location = new System.Drawing.Point(320, 28);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(88, 22);
            this.label17.Text = "مشمول بیمه:";
            this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbInsuranceablePrice
            // 
            this.lbInsuranceablePrice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbInsuranceablePrice.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbInsuranceablePrice.Location = new System.Drawing.Point(216, 28);
            this.lbInsuranceablePrice.Name = "lbInsuranceablePrice";
            this.lbInsuranceablePrice.Size = new System.Drawing.Size(100, 22);
            this.lbInsuranceablePrice.Text = "0";
            this.lbInsuranceablePrice.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.Location = new System.Drawing.Point(128, 28);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(88, 22);
            this.label3.Text = "بیمه کارگر:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbInsurance
            // 
            this.lbInsurance.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbInsurance.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbInsurance.Location = new System.Drawing.Point(24, 28);
            this.lbInsurance.Name = "lbInsurance";
            this.lbInsurance.Size = new System.Drawing.Size(100, 22);
            this.lbInsurance.Text = "0";
            this.lbInsurance.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.label4);
            this.panel3.Controls.Add(this.lbMasterInsurance);
            this.panel3.Controls.Add(this.label16);
            this.panel3.Controls.Add(this.lbUnemploymentPrice);
            this.panel3.Controls.Add(this.label5);
            this.panel3.Controls.Add(this.lbTotalInsurance);
            this.panel3.Controls.Add(this.label18);
            this.panel3.Controls.Add(this.lbTaxPriceablePrice);
            this.panel3.Controls.Add(this.label21);
            this.panel3.Controls.Add(this.lbTaxPrice);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(0, 52);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(986, 26);
            this.panel3.TabIndex = 0;
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.Location = new System.Drawing.Point(896, 1);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(88, 22);
            this.label4.Text = "سهم کارفرما:";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbMasterInsurance
            // 
            this.lbMasterInsurance.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbMasterInsurance.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbMasterInsurance.Location = new System.Drawing.Point(792, 1);
            this.lbMasterInsurance.Name = "lbMasterInsurance";
            this.lbMasterInsurance.Size = new System.Drawing.Size(100, 22);
            this.lbMasterInsurance.Text = "0";
            this.lbMasterInsurance.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label16
            // 
            this.label16.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label16.Location = new System.Drawing.Point(704, 1);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(88, 22);
            this.label16.Text = "بیمه بیکاری:";
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbUnemploymentPrice
            // 
            this.lbUnemploymentPrice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbUnemploymentPrice.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbUnemploymentPrice.Location = new System.Drawing.Point(600, 1);
            this.lbUnemploymentPrice.Name = "lbUnemploymentPrice";
            this.lbUnemploymentPrice.Size = new System.Drawing.Size(100, 22);
            this.lbUnemploymentPrice.Text = "0";
            this.lbUnemploymentPrice.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label5.Location = new System.Drawing.Point(512, 1);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(88, 22);
            this.label5.Text = "جمع بیمه:";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbTotalInsurance
            // 
            this.lbTotalInsurance.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbTotalInsurance.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbTotalInsurance.Location = new System.Drawing.Point(408, 1);
            this.lbTotalInsurance.Name = "lbTotalInsurance";
            this.lbTotalInsurance.Size = new System.Drawing.Size(100, 22);
            this.lbTotalInsurance.Text = "0";
            this.lbTotalInsurance.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label18
            // 
            this.label18.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label18.Location = new System.Drawing.Point(320, 1);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(88, 22);
            this.label18.Text = "مشمول مالیات:";
            this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbTaxPriceablePrice
            // 
            this.lbTaxPriceablePrice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbTaxPriceablePrice.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbTaxPriceablePrice.Location = new System.Drawing.Point(216, 1);
            this.lbTaxPriceablePrice.Name = "lbTaxPriceablePrice";
            this.lbTaxPriceablePrice.Size = new System.Drawing.Size(100, 22);
            this.lbTaxPriceablePrice.Text = "0";
            this.lbTaxPriceablePrice.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label21
            // 
            this.label21.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label21.Location = new System.Drawing.Point(128, 1);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(88, 22);
            this.label21.Text = "مالیات:";
            this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbTaxPrice
            // 
            this.lbTaxPrice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbTaxPrice.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbTaxPrice.Location = new System.Drawing.Point(24, 1);
            this.lbTaxPrice.Name = "lbTaxPrice";
            this.lbTaxPrice.Size = new System.Drawing.Size(100, 22);
            this.lbTaxPrice.Text = "0";
            this.lbTaxPrice.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label1.Location = new System.Drawing.Point(190, 530);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(120, 24);
            this.label1.Text = "جمع خالص پرداختی:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbSum
            // 
            this.tbSum.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.tbSum.DataBindings.Add(new System.Windows.Forms.Binding("Price", this.bsSalaryCredit, "xSumPrice", true));
            this.tbSum.IsBenefitPrice = false;
            this.tbSum.IsBuyPrice = false;
            this.tbSum.IsSellPrice = false;
            this.tbSum.Location = new System.Drawing.Point(6, 528);
            this.tbSum.MaxLength = 23;
            this.tbSum.Name = "tbSum";
            this.tbSum.Price = "0";
            this.tbSum.ReadOnly = true;
            this.tbSum.Show4User = true;
            this.tbSum.Size = new System.Drawing.Size(180, 28);
            this.tbSum.TabIndex = 12;
            this.tbSum.TabStop = false;
            this.tbSum.Tag = "B";
            this.tbSum.Text = "0";
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label2.Location = new System.Drawing.Point(430, 530);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(100, 24);
            this.label2.Text = "معافیت مالیاتی:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbFreedomTax
            // 
            this.tbFreedomTax.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.tbFreedomTax.IsBenefitPrice = false;
            this.tbFreedomTax.IsBuyPrice = false;
            this.tbFreedomTax.IsSellPrice = false;
            this.tbFreedomTax.Location = new System.Drawing.Point(316, 528);
            this.tbFreedomTax.MaxLength = 23;
            this.tbFreedomTax.Name = "tbFreedomTax";
            this.tbFreedomTax.Price = "0";
            this.tbFreedomTax.ReadOnly = true;
            this.tbFreedomTax.Show4User = true;
            this.tbFreedomTax.Size = new System.Drawing.Size(110, 28);
            this.tbFreedomTax.TabIndex = 13;
            this.tbFreedomTax.TabStop = false;
            this.tbFreedomTax.Text = "0";
            // 
            // comboBox1
            // 
            this.comboBox1.Location = new System.Drawing.Point(0, 0);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(121, 24);
            this.comboBox1.TabIndex = 0;
            // 
            // obneniaDateTextbox1
            // 
            this.obneniaDateTextbox1.Date = "0000/01/01";
            this.obneniaDateTextbox1.Location = new System.Drawing.Point(0, 0);
            this.obneniaDateTextbox1.Name = "obneniaDateTextbox1";
            this.obneniaDateTextbox1.Size = new System.Drawing.Size(107, 24);
            this.obneniaDateTextbox1.TabIndex = 0;
            this.obneniaDateTextbox1.Text = "0000/01/01";
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // bsPerson
            // 
            this.bsPerson.DataSource = this.dsSalaryCredit1;
            this.bsPerson.DataMember = "tPersonAccount";
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = this.dsSalaryCredit1;
            this.bindingSource1.DataMember = "spSalaryLeaveDaysReport";
            // 
            // bindingSource2
            // 
            this.bindingSource2.DataSource = this.dsSalaryCredit1;
            this.bindingSource2.DataMember = "vShowPersons";
            // 
            // bsCode
            // 
            this.bsCode.DataSource = this.dsSalaryCredit1;
            this.bsCode.DataMember = "spCode_ComboSimple";
            // 
            // bsTaxRates
            // 
            this.bsTaxRates.DataSource = this.dsSalaryCredit1;
            this.bsTaxRates.DataMember = "spSalaryTax_Select";
            // 
            // spSalaryCredit_SelectTableAdapter
            // 
            this.spSalaryCredit_SelectTableAdapter.ClearBeforeFill = true;
            // 
            // spSalaryCreditDetails_SelectTableAdapter
            // 
            this.spSalaryCreditDetails_SelectTableAdapter.ClearBeforeFill = true;
            // 
            // tPersonAccountTableAdapter
            // 
            this.tPersonAccountTableAdapter.ClearBeforeFill = true;
            // 
            // spCode_ComboSimpleTableAdapter
            // 
            this.spCode_ComboSimpleTableAdapter.ClearBeforeFill = true;
            // 
            // _SearchTitle_SelectTableAdapter1
            // 
            this._SearchTitle_SelectTableAdapter1.ClearBeforeFill = true;
            // 
            // spSalaryLeaveDaysReportTableAdapter
            // 
            this.spSalaryLeaveDaysReportTableAdapter.ClearBeforeFill = true;
            // 
            // vShowPersonsTableAdapter
            // 
            this.vShowPersonsTableAdapter.ClearBeforeFill = true;
            // 
            // spSalaryCredit_RegArticleTableAdapter
            // 
            this.spSalaryCredit_RegArticleTableAdapter.ClearBeforeFill = true;
            // 
            // spSalaryTax_SelectTableAdapter
            // 
            this.spSalaryTax_SelectTableAdapter.ClearBeforeFill = true;
            // 
            // frmSalaryCredit
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(1000, 600);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.HasRowInGrid = true;
            this.MinimumSize = new System.Drawing.Size(800, 500);
            this.Name = "frmSalaryCredit";
            this.Navigator = this.obneniaNavigator1;
            this.Tag = "frmSalaryCredit";
            this.Text = "سند محاسبه حقوق";
            this.Load += new System.EventHandler(this.frmUser_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.obneniaNavigator1)).EndInit();
            this.obneniaNavigator1.ResumeLayout(false);
            this.obneniaNavigator1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bsSalaryCredit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsSalaryCredit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsMonth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsSalaryCreditDetails)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.obneniaNavigator2)).EndInit();
            this.obneniaNavigator2.ResumeLayout(false);
            this.obneniaNavigator2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bsPerson)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsTaxRates)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.ResumeLayout(false);
            // Under Mono the lines follow the document through the FK relation only once rebound (the constructor sorts them next).
            Lib.RelationBindings.Apply(this);

        }

        #endregion
    }
}
