// Typed DataSet of the payroll documents (frmSalaryCredit, frmSalaryPay), in the style of the DataSet
// designer's generated code, kept lean: only the tables, columns and members the forms use. The commands
// call the procedures of db/70_salarycredit.sql.
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;

namespace Salary {
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [Serializable()]
    [DesignerCategory("code")]
    [ToolboxItem(true)]
    public partial class dsSalaryCredit : DataSet {
        
        private spSalaryCredit_SelectDataTable tablespSalaryCredit_Select;
        private spSalaryCreditDetails_SelectDataTable tablespSalaryCreditDetails_Select;
        private tPersonAccountDataTable tabletPersonAccount;
        private vShowPersonsDataTable tablevShowPersons;
        private spCode_ComboSimpleDataTable tablespCode_ComboSimple;
        private _SearchTitle_SelectDataTable table_SearchTitle_Select;
        private spSalaryLeaveDaysReportDataTable tablespSalaryLeaveDaysReport;
        private spSalaryTax_SelectDataTable tablespSalaryTax_Select;
        private spSalaryCredit_RegArticleDataTable tablespSalaryCredit_RegArticle;
        private DataRelation relationFK_spSalaryCredit_Select_spSalaryCreditDetails_Select;
        
        [DebuggerNonUserCode()]
        public dsSalaryCredit() {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }
        
        [DebuggerNonUserCode()] [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public spSalaryCredit_SelectDataTable spSalaryCredit_Select { get { return this.tablespSalaryCredit_Select; } }
        [DebuggerNonUserCode()] [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public spSalaryCreditDetails_SelectDataTable spSalaryCreditDetails_Select { get { return this.tablespSalaryCreditDetails_Select; } }
        [DebuggerNonUserCode()] [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public tPersonAccountDataTable tPersonAccount { get { return this.tabletPersonAccount; } }
        [DebuggerNonUserCode()] [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public vShowPersonsDataTable vShowPersons { get { return this.tablevShowPersons; } }
        [DebuggerNonUserCode()] [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public spCode_ComboSimpleDataTable spCode_ComboSimple { get { return this.tablespCode_ComboSimple; } }
        [DebuggerNonUserCode()] [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public _SearchTitle_SelectDataTable _SearchTitle_Select { get { return this.table_SearchTitle_Select; } }
        [DebuggerNonUserCode()] [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public spSalaryLeaveDaysReportDataTable spSalaryLeaveDaysReport { get { return this.tablespSalaryLeaveDaysReport; } }
        [DebuggerNonUserCode()] [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public spSalaryTax_SelectDataTable spSalaryTax_Select { get { return this.tablespSalaryTax_Select; } }
        [DebuggerNonUserCode()] [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public spSalaryCredit_RegArticleDataTable spSalaryCredit_RegArticle { get { return this.tablespSalaryCredit_RegArticle; } }
        [DebuggerNonUserCode()]
        public DataRelation FK_spSalaryCredit_Select_spSalaryCreditDetails_Select { get { return this.relationFK_spSalaryCredit_Select_spSalaryCreditDetails_Select; } }
        
        /// <summary>More tables (frmSalaryPay's) from another part of this class.</summary>
        partial void InitClassMore();
        
        [DebuggerNonUserCode()]
        private void InitClass() {
            this.DataSetName = "dsSalaryCredit";
            this.EnforceConstraints = true;
            base.Tables.Add(this.tablespSalaryCredit_Select = new spSalaryCredit_SelectDataTable());
            base.Tables.Add(this.tablespSalaryCreditDetails_Select = new spSalaryCreditDetails_SelectDataTable());
            base.Tables.Add(this.tabletPersonAccount = new tPersonAccountDataTable());
            base.Tables.Add(this.tablevShowPersons = new vShowPersonsDataTable());
            base.Tables.Add(this.tablespCode_ComboSimple = new spCode_ComboSimpleDataTable());
            base.Tables.Add(this.table_SearchTitle_Select = new _SearchTitle_SelectDataTable());
            base.Tables.Add(this.tablespSalaryLeaveDaysReport = new spSalaryLeaveDaysReportDataTable());
            base.Tables.Add(this.tablespSalaryTax_Select = new spSalaryTax_SelectDataTable());
            base.Tables.Add(this.tablespSalaryCredit_RegArticle = new spSalaryCredit_RegArticleDataTable());
            ForeignKeyConstraint fkc = new ForeignKeyConstraint("FK_spSalaryCredit_Select_spSalaryCreditDetails_Select", this.tablespSalaryCredit_Select.x_Column, this.tablespSalaryCreditDetails_Select.xSalaryCredit_Column);
            this.tablespSalaryCreditDetails_Select.Constraints.Add(fkc);
            fkc.AcceptRejectRule = AcceptRejectRule.None;
            fkc.DeleteRule = Rule.Cascade;
            fkc.UpdateRule = Rule.Cascade;
            this.relationFK_spSalaryCredit_Select_spSalaryCreditDetails_Select = new DataRelation("FK_spSalaryCredit_Select_spSalaryCreditDetails_Select", this.tablespSalaryCredit_Select.x_Column, this.tablespSalaryCreditDetails_Select.xSalaryCredit_Column, false);
            this.Relations.Add(this.relationFK_spSalaryCredit_Select_spSalaryCreditDetails_Select);
            this.InitClassMore();
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class: the payroll document headers (one per Fill).
        ///</summary>
        [Serializable()]
        public partial class spSalaryCredit_SelectDataTable : TypedTableBase<spSalaryCredit_SelectRow> {
            
            private DataColumn columnx_, columnxPeriod_, columnxDocNo, columnxDate, columnxMonth, columnxYear, columnxIsCredit, columnxDescription, columnxSumPrice, columnxArticle_, columnxCenter_, columnxBankCode_, columnxBankUC, columnxUser_Creator_, columnxUser_Editor_;
            
            [DebuggerNonUserCode()]
            public spSalaryCredit_SelectDataTable() {
                this.TableName = "spSalaryCredit_Select";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            public DataColumn x_Column { get { return this.columnx_; } }
            public DataColumn xPeriod_Column { get { return this.columnxPeriod_; } }
            public DataColumn xDocNoColumn { get { return this.columnxDocNo; } }
            public DataColumn xDateColumn { get { return this.columnxDate; } }
            public DataColumn xMonthColumn { get { return this.columnxMonth; } }
            public DataColumn xYearColumn { get { return this.columnxYear; } }
            public DataColumn xIsCreditColumn { get { return this.columnxIsCredit; } }
            public DataColumn xDescriptionColumn { get { return this.columnxDescription; } }
            public DataColumn xSumPriceColumn { get { return this.columnxSumPrice; } }
            public DataColumn xArticle_Column { get { return this.columnxArticle_; } }
            public DataColumn xCenter_Column { get { return this.columnxCenter_; } }
            public DataColumn xBankCode_Column { get { return this.columnxBankCode_; } }
            public DataColumn xBankUCColumn { get { return this.columnxBankUC; } }
            public DataColumn xUser_Creator_Column { get { return this.columnxUser_Creator_; } }
            public DataColumn xUser_Editor_Column { get { return this.columnxUser_Editor_; } }
            [DebuggerNonUserCode()] [Browsable(false)] public int Count { get { return this.Rows.Count; } }
            [DebuggerNonUserCode()] public spSalaryCredit_SelectRow this[int index] { get { return ((spSalaryCredit_SelectRow)(this.Rows[index])); } }
            
            [DebuggerNonUserCode()]
            public override DataTable Clone() {
                spSalaryCredit_SelectDataTable cln = ((spSalaryCredit_SelectDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            [DebuggerNonUserCode()]
            protected override DataTable CreateInstance() {
                return new spSalaryCredit_SelectDataTable();
            }
            [DebuggerNonUserCode()]
            internal void InitVars() {
                this.columnx_ = base.Columns["x_"];
                this.columnxPeriod_ = base.Columns["xPeriod_"];
                this.columnxDocNo = base.Columns["xDocNo"];
                this.columnxDate = base.Columns["xDate"];
                this.columnxMonth = base.Columns["xMonth"];
                this.columnxYear = base.Columns["xYear"];
                this.columnxIsCredit = base.Columns["xIsCredit"];
                this.columnxDescription = base.Columns["xDescription"];
                this.columnxSumPrice = base.Columns["xSumPrice"];
                this.columnxArticle_ = base.Columns["xArticle_"];
                this.columnxCenter_ = base.Columns["xCenter_"];
                this.columnxBankCode_ = base.Columns["xBankCode_"];
                this.columnxBankUC = base.Columns["xBankUC"];
                this.columnxUser_Creator_ = base.Columns["xUser_Creator_"];
                this.columnxUser_Editor_ = base.Columns["xUser_Editor_"];
            }
            [DebuggerNonUserCode()]
            private void InitClass() {
                base.Columns.Add(this.columnx_ = new DataColumn("x_", typeof(int), null, MappingType.Element));
                base.Columns.Add(this.columnxPeriod_ = new DataColumn("xPeriod_", typeof(int), null, MappingType.Element));
                base.Columns.Add(this.columnxDocNo = new DataColumn("xDocNo", typeof(int), null, MappingType.Element));
                base.Columns.Add(this.columnxDate = new DataColumn("xDate", typeof(string), null, MappingType.Element));
                base.Columns.Add(this.columnxMonth = new DataColumn("xMonth", typeof(int), null, MappingType.Element));
                base.Columns.Add(this.columnxYear = new DataColumn("xYear", typeof(int), null, MappingType.Element));
                base.Columns.Add(this.columnxIsCredit = new DataColumn("xIsCredit", typeof(bool), null, MappingType.Element));
                base.Columns.Add(this.columnxDescription = new DataColumn("xDescription", typeof(string), null, MappingType.Element));
                base.Columns.Add(this.columnxSumPrice = new DataColumn("xSumPrice", typeof(long), null, MappingType.Element));
                base.Columns.Add(this.columnxArticle_ = new DataColumn("xArticle_", typeof(int), null, MappingType.Element));
                base.Columns.Add(this.columnxCenter_ = new DataColumn("xCenter_", typeof(int), null, MappingType.Element));
                base.Columns.Add(this.columnxBankCode_ = new DataColumn("xBankCode_", typeof(int), null, MappingType.Element));
                base.Columns.Add(this.columnxBankUC = new DataColumn("xBankUC", typeof(int), null, MappingType.Element));
                base.Columns.Add(this.columnxUser_Creator_ = new DataColumn("xUser_Creator_", typeof(int), null, MappingType.Element));
                base.Columns.Add(this.columnxUser_Editor_ = new DataColumn("xUser_Editor_", typeof(int), null, MappingType.Element));
                this.Constraints.Add(new UniqueConstraint("Constraint1", new DataColumn[] { this.columnx_ }, true));
                this.columnx_.AutoIncrement = true;
                this.columnx_.AutoIncrementSeed = -1;
                this.columnx_.AutoIncrementStep = -1;
                this.columnx_.AllowDBNull = false;
                this.columnx_.Unique = true;
                this.columnx_.ReadOnly = true;
            }
            [DebuggerNonUserCode()]
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new spSalaryCredit_SelectRow(builder);
            }
            [DebuggerNonUserCode()]
            protected override Type GetRowType() {
                return typeof(spSalaryCredit_SelectRow);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class spSalaryCredit_SelectRow : DataRow {
            
            private spSalaryCredit_SelectDataTable tablespSalaryCredit_Select;
            
            [DebuggerNonUserCode()]
            internal spSalaryCredit_SelectRow(DataRowBuilder rb) : 
                    base(rb) {
                this.tablespSalaryCredit_Select = ((spSalaryCredit_SelectDataTable)(this.Table));
            }
            [DebuggerNonUserCode()]
            public int x_ {
                get { return ((int)(this[this.tablespSalaryCredit_Select.x_Column])); }
                set { this[this.tablespSalaryCredit_Select.x_Column] = value; }
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class: one line per person of a document.
        ///</summary>
        [Serializable()]
        public partial class spSalaryCreditDetails_SelectDataTable : TypedTableBase<spSalaryCreditDetails_SelectRow> {
            
            private DataColumn columnx_, columnxSalaryCredit_, columnxRow, columnxCode_, columnxCode, columnxCode_Name, columnxPersonelNo, columnxNationalCode, columnxSalaryDayPrice, columnxActivityDays, columnxAddHoure, columnxNightingHourCount, columnxShiftHourCount, columnxLeaveDays, columnxLeaveHour, columnxAbsentDays, columnxEntryDelay, columnxLeavingSooner, columnxSalaryBasePrice, columnxAddPrice, columnxNightWorkingPrice, columnxShiftPrice, columnxDutyPrice, columnxBadWeatherPrice, columnxTransferPrice, columnxAttractionPrice, columnxChildPrice, columnxMarryPrice, columnxHousingPrice, columnxTravelPrice, columnxFoodPrice, columnxFestivalPrice, columnxRewardPrice, columnxBaseYearsPrice, columnxYearsPrice, columnxIncPriceTaxable, columnxIncPrice, columnxSumDutyIncPrice, columnxLateFine, columnxDutyWithInsurance, columnxInsurancePrice, columnxMasterInsurancePrice, columnxLeaderPrice, columnxDutyWithTax, columnxTaxPrice, columnxHelpingPrice, columnxLoanPrice, columnxOtherDecrementPrice, columnxSumDecrement, columnxCreditPrice, columnxMasterInsurance20PercentPrice, columnxUnemploymentPrice, columnxTaxable, columnxInsuranceAble, columnxHasUnemployment;
            
            [DebuggerNonUserCode()]
            public spSalaryCreditDetails_SelectDataTable() {
                this.TableName = "spSalaryCreditDetails_Select";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            public DataColumn x_Column { get { return this.columnx_; } }
            public DataColumn xSalaryCredit_Column { get { return this.columnxSalaryCredit_; } }
            public DataColumn xRowColumn { get { return this.columnxRow; } }
            public DataColumn xCode_Column { get { return this.columnxCode_; } }
            public DataColumn xCodeColumn { get { return this.columnxCode; } }
            public DataColumn xCode_NameColumn { get { return this.columnxCode_Name; } }
            public DataColumn xPersonelNoColumn { get { return this.columnxPersonelNo; } }
            public DataColumn xNationalCodeColumn { get { return this.columnxNationalCode; } }
            public DataColumn xSalaryDayPriceColumn { get { return this.columnxSalaryDayPrice; } }
            public DataColumn xActivityDaysColumn { get { return this.columnxActivityDays; } }
            public DataColumn xAddHoureColumn { get { return this.columnxAddHoure; } }
            public DataColumn xNightingHourCountColumn { get { return this.columnxNightingHourCount; } }
            public DataColumn xShiftHourCountColumn { get { return this.columnxShiftHourCount; } }
            public DataColumn xLeaveDaysColumn { get { return this.columnxLeaveDays; } }
            public DataColumn xLeaveHourColumn { get { return this.columnxLeaveHour; } }
            public DataColumn xAbsentDaysColumn { get { return this.columnxAbsentDays; } }
            public DataColumn xEntryDelayColumn { get { return this.columnxEntryDelay; } }
            public DataColumn xLeavingSoonerColumn { get { return this.columnxLeavingSooner; } }
            public DataColumn xSalaryBasePriceColumn { get { return this.columnxSalaryBasePrice; } }
            public DataColumn xAddPriceColumn { get { return this.columnxAddPrice; } }
            public DataColumn xNightWorkingPriceColumn { get { return this.columnxNightWorkingPrice; } }
            public DataColumn xShiftPriceColumn { get { return this.columnxShiftPrice; } }
            public DataColumn xDutyPriceColumn { get { return this.columnxDutyPrice; } }
            public DataColumn xBadWeatherPriceColumn { get { return this.columnxBadWeatherPrice; } }
            public DataColumn xTransferPriceColumn { get { return this.columnxTransferPrice; } }
            public DataColumn xAttractionPriceColumn { get { return this.columnxAttractionPrice; } }
            public DataColumn xChildPriceColumn { get { return this.columnxChildPrice; } }
            public DataColumn xMarryPriceColumn { get { return this.columnxMarryPrice; } }
            public DataColumn xHousingPriceColumn { get { return this.columnxHousingPrice; } }
            public DataColumn xTravelPriceColumn { get { return this.columnxTravelPrice; } }
            public DataColumn xFoodPriceColumn { get { return this.columnxFoodPrice; } }
            public DataColumn xFestivalPriceColumn { get { return this.columnxFestivalPrice; } }
            public DataColumn xRewardPriceColumn { get { return this.columnxRewardPrice; } }
            public DataColumn xBaseYearsPriceColumn { get { return this.columnxBaseYearsPrice; } }
            public DataColumn xYearsPriceColumn { get { return this.columnxYearsPrice; } }
            public DataColumn xIncPriceTaxableColumn { get { return this.columnxIncPriceTaxable; } }
            public DataColumn xIncPriceColumn { get { return this.columnxIncPrice; } }
            public DataColumn xSumDutyIncPriceColumn { get { return this.columnxSumDutyIncPrice; } }
            public DataColumn xLateFineColumn { get { return this.columnxLateFine; } }
            public DataColumn xDutyWithInsuranceColumn { get { return this.columnxDutyWithInsurance; } }
            public DataColumn xInsurancePriceColumn { get { return this.columnxInsurancePrice; } }
            public DataColumn xMasterInsurancePriceColumn { get { return this.columnxMasterInsurancePrice; } }
            public DataColumn xLeaderPriceColumn { get { return this.columnxLeaderPrice; } }
            public DataColumn xDutyWithTaxColumn { get { return this.columnxDutyWithTax; } }
            public DataColumn xTaxPriceColumn { get { return this.columnxTaxPrice; } }
            public DataColumn xHelpingPriceColumn { get { return this.columnxHelpingPrice; } }
            public DataColumn xLoanPriceColumn { get { return this.columnxLoanPrice; } }
            public DataColumn xOtherDecrementPriceColumn { get { return this.columnxOtherDecrementPrice; } }
            public DataColumn xSumDecrementColumn { get { return this.columnxSumDecrement; } }
            public DataColumn xCreditPriceColumn { get { return this.columnxCreditPrice; } }
            public DataColumn xMasterInsurance20PercentPriceColumn { get { return this.columnxMasterInsurance20PercentPrice; } }
            public DataColumn xUnemploymentPriceColumn { get { return this.columnxUnemploymentPrice; } }
            public DataColumn xTaxableColumn { get { return this.columnxTaxable; } }
            public DataColumn xInsuranceAbleColumn { get { return this.columnxInsuranceAble; } }
            public DataColumn xHasUnemploymentColumn { get { return this.columnxHasUnemployment; } }
            [DebuggerNonUserCode()] [Browsable(false)] public int Count { get { return this.Rows.Count; } }
            [DebuggerNonUserCode()] public spSalaryCreditDetails_SelectRow this[int index] { get { return ((spSalaryCreditDetails_SelectRow)(this.Rows[index])); } }
            
            [DebuggerNonUserCode()]
            public override DataTable Clone() {
                spSalaryCreditDetails_SelectDataTable cln = ((spSalaryCreditDetails_SelectDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            [DebuggerNonUserCode()]
            protected override DataTable CreateInstance() {
                return new spSalaryCreditDetails_SelectDataTable();
            }
            [DebuggerNonUserCode()]
            internal void InitVars() {
                this.columnx_ = base.Columns["x_"];
                this.columnxSalaryCredit_ = base.Columns["xSalaryCredit_"];
                this.columnxRow = base.Columns["xRow"];
                this.columnxCode_ = base.Columns["xCode_"];
                this.columnxCode = base.Columns["xCode"];
                this.columnxCode_Name = base.Columns["xCode_Name"];
                this.columnxPersonelNo = base.Columns["xPersonelNo"];
                this.columnxNationalCode = base.Columns["xNationalCode"];
                this.columnxSalaryDayPrice = base.Columns["xSalaryDayPrice"];
                this.columnxActivityDays = base.Columns["xActivityDays"];
                this.columnxAddHoure = base.Columns["xAddHoure"];
                this.columnxNightingHourCount = base.Columns["xNightingHourCount"];
                this.columnxShiftHourCount = base.Columns["xShiftHourCount"];
                this.columnxLeaveDays = base.Columns["xLeaveDays"];
                this.columnxLeaveHour = base.Columns["xLeaveHour"];
                this.columnxAbsentDays = base.Columns["xAbsentDays"];
                this.columnxEntryDelay = base.Columns["xEntryDelay"];
                this.columnxLeavingSooner = base.Columns["xLeavingSooner"];
                this.columnxSalaryBasePrice = base.Columns["xSalaryBasePrice"];
                this.columnxAddPrice = base.Columns["xAddPrice"];
                this.columnxNightWorkingPrice = base.Columns["xNightWorkingPrice"];
                this.columnxShiftPrice = base.Columns["xShiftPrice"];
                this.columnxDutyPrice = base.Columns["xDutyPrice"];
                this.columnxBadWeatherPrice = base.Columns["xBadWeatherPrice"];
                this.columnxTransferPrice = base.Columns["xTransferPrice"];
                this.columnxAttractionPrice = base.Columns["xAttractionPrice"];
                this.columnxChildPrice = base.Columns["xChildPrice"];
                this.columnxMarryPrice = base.Columns["xMarryPrice"];
                this.columnxHousingPrice = base.Columns["xHousingPrice"];
                this.columnxTravelPrice = base.Columns["xTravelPrice"];
                this.columnxFoodPrice = base.Columns["xFoodPrice"];
                this.columnxFestivalPrice = base.Columns["xFestivalPrice"];
                this.columnxRewardPrice = base.Columns["xRewardPrice"];
                this.columnxBaseYearsPrice = base.Columns["xBaseYearsPrice"];
                this.columnxYearsPrice = base.Columns["xYearsPrice"];
                this.columnxIncPriceTaxable = base.Columns["xIncPriceTaxable"];
                this.columnxIncPrice = base.Columns["xIncPrice"];
                this.columnxSumDutyIncPrice = base.Columns["xSumDutyIncPrice"];
                this.columnxLateFine = base.Columns["xLateFine"];
                this.columnxDutyWithInsurance = base.Columns["xDutyWithInsurance"];
                this.columnxInsurancePrice = base.Columns["xInsurancePrice"];
                this.columnxMasterInsurancePrice = base.Columns["xMasterInsurancePrice"];
                this.columnxLeaderPrice = base.Columns["xLeaderPrice"];
                this.columnxDutyWithTax = base.Columns["xDutyWithTax"];
                this.columnxTaxPrice = base.Columns["xTaxPrice"];
                this.columnxHelpingPrice = base.Columns["xHelpingPrice"];
                this.columnxLoanPrice = base.Columns["xLoanPrice"];
                this.columnxOtherDecrementPrice = base.Columns["xOtherDecrementPrice"];
                this.columnxSumDecrement = base.Columns["xSumDecrement"];
                this.columnxCreditPrice = base.Columns["xCreditPrice"];
                this.columnxMasterInsurance20PercentPrice = base.Columns["xMasterInsurance20PercentPrice"];
                this.columnxUnemploymentPrice = base.Columns["xUnemploymentPrice"];
                this.columnxTaxable = base.Columns["xTaxable"];
                this.columnxInsuranceAble = base.Columns["xInsuranceAble"];
                this.columnxHasUnemployment = base.Columns["xHasUnemployment"];
            }
            [DebuggerNonUserCode()]
            private void InitClass() {
                base.Columns.Add(this.columnx_ = new DataColumn("x_", typeof(int), null, MappingType.Element));
                base.Columns.Add(this.columnxSalaryCredit_ = new DataColumn("xSalaryCredit_", typeof(int), null, MappingType.Element));
                base.Columns.Add(this.columnxRow = new DataColumn("xRow", typeof(int), null, MappingType.Element));
                base.Columns.Add(this.columnxCode_ = new DataColumn("xCode_", typeof(int), null, MappingType.Element));
                base.Columns.Add(this.columnxCode = new DataColumn("xCode", typeof(string), null, MappingType.Element));
                base.Columns.Add(this.columnxCode_Name = new DataColumn("xCode_Name", typeof(string), null, MappingType.Element));
                base.Columns.Add(this.columnxPersonelNo = new DataColumn("xPersonelNo", typeof(string), null, MappingType.Element));
                base.Columns.Add(this.columnxNationalCode = new DataColumn("xNationalCode", typeof(string), null, MappingType.Element));
                base.Columns.Add(this.columnxSalaryDayPrice = new DataColumn("xSalaryDayPrice", typeof(decimal), null, MappingType.Element));
                base.Columns.Add(this.columnxActivityDays = new DataColumn("xActivityDays", typeof(int), null, MappingType.Element));
                base.Columns.Add(this.columnxAddHoure = new DataColumn("xAddHoure", typeof(decimal), null, MappingType.Element));
                base.Columns.Add(this.columnxNightingHourCount = new DataColumn("xNightingHourCount", typeof(decimal), null, MappingType.Element));
                base.Columns.Add(this.columnxShiftHourCount = new DataColumn("xShiftHourCount", typeof(decimal), null, MappingType.Element));
                base.Columns.Add(this.columnxLeaveDays = new DataColumn("xLeaveDays", typeof(decimal), null, MappingType.Element));
                base.Columns.Add(this.columnxLeaveHour = new DataColumn("xLeaveHour", typeof(global::System.TimeSpan), null, MappingType.Element));
                base.Columns.Add(this.columnxAbsentDays = new DataColumn("xAbsentDays", typeof(int), null, MappingType.Element));
                base.Columns.Add(this.columnxEntryDelay = new DataColumn("xEntryDelay", typeof(int), null, MappingType.Element));
                base.Columns.Add(this.columnxLeavingSooner = new DataColumn("xLeavingSooner", typeof(int), null, MappingType.Element));
                base.Columns.Add(this.columnxSalaryBasePrice = new DataColumn("xSalaryBasePrice", typeof(long), null, MappingType.Element));
                base.Columns.Add(this.columnxAddPrice = new DataColumn("xAddPrice", typeof(long), null, MappingType.Element));
                base.Columns.Add(this.columnxNightWorkingPrice = new DataColumn("xNightWorkingPrice", typeof(long), null, MappingType.Element));
                base.Columns.Add(this.columnxShiftPrice = new DataColumn("xShiftPrice", typeof(long), null, MappingType.Element));
                base.Columns.Add(this.columnxDutyPrice = new DataColumn("xDutyPrice", typeof(long), null, MappingType.Element));
                base.Columns.Add(this.columnxBadWeatherPrice = new DataColumn("xBadWeatherPrice", typeof(long), null, MappingType.Element));
                base.Columns.Add(this.columnxTransferPrice = new DataColumn("xTransferPrice", typeof(long), null, MappingType.Element));
                base.Columns.Add(this.columnxAttractionPrice = new DataColumn("xAttractionPrice", typeof(long), null, MappingType.Element));
                base.Columns.Add(this.columnxChildPrice = new DataColumn("xChildPrice", typeof(long), null, MappingType.Element));
                base.Columns.Add(this.columnxMarryPrice = new DataColumn("xMarryPrice", typeof(long), null, MappingType.Element));
                base.Columns.Add(this.columnxHousingPrice = new DataColumn("xHousingPrice", typeof(long), null, MappingType.Element));
                base.Columns.Add(this.columnxTravelPrice = new DataColumn("xTravelPrice", typeof(long), null, MappingType.Element));
                base.Columns.Add(this.columnxFoodPrice = new DataColumn("xFoodPrice", typeof(long), null, MappingType.Element));
                base.Columns.Add(this.columnxFestivalPrice = new DataColumn("xFestivalPrice", typeof(long), null, MappingType.Element));
                base.Columns.Add(this.columnxRewardPrice = new DataColumn("xRewardPrice", typeof(long), null, MappingType.Element));
                base.Columns.Add(this.columnxBaseYearsPrice = new DataColumn("xBaseYearsPrice", typeof(long), null, MappingType.Element));
                base.Columns.Add(this.columnxYearsPrice = new DataColumn("xYearsPrice", typeof(long), null, MappingType.Element));
                base.Columns.Add(this.columnxIncPriceTaxable = new DataColumn("xIncPriceTaxable", typeof(long), null, MappingType.Element));
                base.Columns.Add(this.columnxIncPrice = new DataColumn("xIncPrice", typeof(long), null, MappingType.Element));
                base.Columns.Add(this.columnxSumDutyIncPrice = new DataColumn("xSumDutyIncPrice", typeof(long), null, MappingType.Element));
                base.Columns.Add(this.columnxLateFine = new DataColumn("xLateFine", typeof(long), null, MappingType.Element));
                base.Columns.Add(this.columnxDutyWithInsurance = new DataColumn("xDutyWithInsurance", typeof(long), null, MappingType.Element));
                base.Columns.Add(this.columnxInsurancePrice = new DataColumn("xInsurancePrice", typeof(long), null, MappingType.Element));
                base.Columns.Add(this.columnxMasterInsurancePrice = new DataColumn("xMasterInsurancePrice", typeof(long), null, MappingType.Element));
                base.Columns.Add(this.columnxLeaderPrice = new DataColumn("xLeaderPrice", typeof(long), null, MappingType.Element));
                base.Columns.Add(this.columnxDutyWithTax = new DataColumn("xDutyWithTax", typeof(long), null, MappingType.Element));
                base.Columns.Add(this.columnxTaxPrice = new DataColumn("xTaxPrice", typeof(long), null, MappingType.Element));
                base.Columns.Add(this.columnxHelpingPrice = new DataColumn("xHelpingPrice", typeof(long), null, MappingType.Element));
                base.Columns.Add(this.columnxLoanPrice = new DataColumn("xLoanPrice", typeof(long), null, MappingType.Element));
                base.Columns.Add(this.columnxOtherDecrementPrice = new DataColumn("xOtherDecrementPrice", typeof(long), null, MappingType.Element));
                base.Columns.Add(this.columnxSumDecrement = new DataColumn("xSumDecrement", typeof(long), null, MappingType.Element));
                base.Columns.Add(this.columnxCreditPrice = new DataColumn("xCreditPrice", typeof(long), null, MappingType.Element));
                base.Columns.Add(this.columnxMasterInsurance20PercentPrice = new DataColumn("xMasterInsurance20PercentPrice", typeof(long), null, MappingType.Element));
                base.Columns.Add(this.columnxUnemploymentPrice = new DataColumn("xUnemploymentPrice", typeof(long), null, MappingType.Element));
                base.Columns.Add(this.columnxTaxable = new DataColumn("xTaxable", typeof(bool), null, MappingType.Element));
                base.Columns.Add(this.columnxInsuranceAble = new DataColumn("xInsuranceAble", typeof(bool), null, MappingType.Element));
                base.Columns.Add(this.columnxHasUnemployment = new DataColumn("xHasUnemployment", typeof(bool), null, MappingType.Element));
                this.Constraints.Add(new UniqueConstraint("Constraint1", new DataColumn[] { this.columnx_ }, true));
                this.columnx_.AutoIncrement = true;
                this.columnx_.AutoIncrementSeed = -1;
                this.columnx_.AutoIncrementStep = -1;
                this.columnx_.AllowDBNull = false;
                this.columnx_.Unique = true;
                this.columnx_.ReadOnly = true;
            }
            [DebuggerNonUserCode()]
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new spSalaryCreditDetails_SelectRow(builder);
            }
            [DebuggerNonUserCode()]
            protected override Type GetRowType() {
                return typeof(spSalaryCreditDetails_SelectRow);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class spSalaryCreditDetails_SelectRow : DataRow {
            
            private spSalaryCreditDetails_SelectDataTable tablespSalaryCreditDetails_Select;
            
            [DebuggerNonUserCode()]
            internal spSalaryCreditDetails_SelectRow(DataRowBuilder rb) : 
                    base(rb) {
                this.tablespSalaryCreditDetails_Select = ((spSalaryCreditDetails_SelectDataTable)(this.Table));
            }
            [DebuggerNonUserCode()]
            public int x_ {
                get { return ((int)(this[this.tablespSalaryCreditDetails_Select.x_Column])); }
                set { this[this.tablespSalaryCreditDetails_Select.x_Column] = value; }
            }
            [DebuggerNonUserCode()]
            public int xRow {
                get { return ((int)(this[this.tablespSalaryCreditDetails_Select.xRowColumn])); }
                set { this[this.tablespSalaryCreditDetails_Select.xRowColumn] = value; }
            }
            [DebuggerNonUserCode()]
            public int xCode_ {
                get { return ((int)(this[this.tablespSalaryCreditDetails_Select.xCode_Column])); }
                set { this[this.tablespSalaryCreditDetails_Select.xCode_Column] = value; }
            }
            [DebuggerNonUserCode()]
            public string xCode {
                get { return ((string)(this[this.tablespSalaryCreditDetails_Select.xCodeColumn])); }
                set { this[this.tablespSalaryCreditDetails_Select.xCodeColumn] = value; }
            }
            [DebuggerNonUserCode()]
            public string xCode_Name {
                get { return ((string)(this[this.tablespSalaryCreditDetails_Select.xCode_NameColumn])); }
                set { this[this.tablespSalaryCreditDetails_Select.xCode_NameColumn] = value; }
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class: the persons' salary accounts.
        ///</summary>
        [Serializable()]
        public partial class tPersonAccountDataTable : TypedTableBase<tPersonAccountRow> {
            
            private DataColumn columnxCode_, columnxCode, columnxFullName, columnxPersonelNo, columnxSalaryDayPrice, columnxChildPrice, columnxFoodPrice, columnxBaseYearsPrice, columnxHousingPrice, columnxMarryPrice, columnxYearsPrice, columnxAttractionPrice, columnxBadWeatherPrice, columnxBankAccount;
            
            [DebuggerNonUserCode()]
            public tPersonAccountDataTable() {
                this.TableName = "tPersonAccount";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            public DataColumn xCode_Column { get { return this.columnxCode_; } }
            public DataColumn xCodeColumn { get { return this.columnxCode; } }
            public DataColumn xFullNameColumn { get { return this.columnxFullName; } }
            public DataColumn xPersonelNoColumn { get { return this.columnxPersonelNo; } }
            public DataColumn xSalaryDayPriceColumn { get { return this.columnxSalaryDayPrice; } }
            public DataColumn xChildPriceColumn { get { return this.columnxChildPrice; } }
            public DataColumn xFoodPriceColumn { get { return this.columnxFoodPrice; } }
            public DataColumn xBaseYearsPriceColumn { get { return this.columnxBaseYearsPrice; } }
            public DataColumn xHousingPriceColumn { get { return this.columnxHousingPrice; } }
            public DataColumn xMarryPriceColumn { get { return this.columnxMarryPrice; } }
            public DataColumn xYearsPriceColumn { get { return this.columnxYearsPrice; } }
            public DataColumn xAttractionPriceColumn { get { return this.columnxAttractionPrice; } }
            public DataColumn xBadWeatherPriceColumn { get { return this.columnxBadWeatherPrice; } }
            public DataColumn xBankAccountColumn { get { return this.columnxBankAccount; } }
            [DebuggerNonUserCode()] [Browsable(false)] public int Count { get { return this.Rows.Count; } }
            [DebuggerNonUserCode()] public tPersonAccountRow this[int index] { get { return ((tPersonAccountRow)(this.Rows[index])); } }
            
            [DebuggerNonUserCode()]
            public override DataTable Clone() {
                tPersonAccountDataTable cln = ((tPersonAccountDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            [DebuggerNonUserCode()]
            protected override DataTable CreateInstance() {
                return new tPersonAccountDataTable();
            }
            [DebuggerNonUserCode()]
            internal void InitVars() {
                this.columnxCode_ = base.Columns["xCode_"];
                this.columnxCode = base.Columns["xCode"];
                this.columnxFullName = base.Columns["xFullName"];
                this.columnxPersonelNo = base.Columns["xPersonelNo"];
                this.columnxSalaryDayPrice = base.Columns["xSalaryDayPrice"];
                this.columnxChildPrice = base.Columns["xChildPrice"];
                this.columnxFoodPrice = base.Columns["xFoodPrice"];
                this.columnxBaseYearsPrice = base.Columns["xBaseYearsPrice"];
                this.columnxHousingPrice = base.Columns["xHousingPrice"];
                this.columnxMarryPrice = base.Columns["xMarryPrice"];
                this.columnxYearsPrice = base.Columns["xYearsPrice"];
                this.columnxAttractionPrice = base.Columns["xAttractionPrice"];
                this.columnxBadWeatherPrice = base.Columns["xBadWeatherPrice"];
                this.columnxBankAccount = base.Columns["xBankAccount"];
            }
            [DebuggerNonUserCode()]
            private void InitClass() {
                base.Columns.Add(this.columnxCode_ = new DataColumn("xCode_", typeof(int), null, MappingType.Element));
                base.Columns.Add(this.columnxCode = new DataColumn("xCode", typeof(string), null, MappingType.Element));
                base.Columns.Add(this.columnxFullName = new DataColumn("xFullName", typeof(string), null, MappingType.Element));
                base.Columns.Add(this.columnxPersonelNo = new DataColumn("xPersonelNo", typeof(string), null, MappingType.Element));
                base.Columns.Add(this.columnxSalaryDayPrice = new DataColumn("xSalaryDayPrice", typeof(decimal), null, MappingType.Element));
                base.Columns.Add(this.columnxChildPrice = new DataColumn("xChildPrice", typeof(long), null, MappingType.Element));
                base.Columns.Add(this.columnxFoodPrice = new DataColumn("xFoodPrice", typeof(long), null, MappingType.Element));
                base.Columns.Add(this.columnxBaseYearsPrice = new DataColumn("xBaseYearsPrice", typeof(long), null, MappingType.Element));
                base.Columns.Add(this.columnxHousingPrice = new DataColumn("xHousingPrice", typeof(long), null, MappingType.Element));
                base.Columns.Add(this.columnxMarryPrice = new DataColumn("xMarryPrice", typeof(long), null, MappingType.Element));
                base.Columns.Add(this.columnxYearsPrice = new DataColumn("xYearsPrice", typeof(long), null, MappingType.Element));
                base.Columns.Add(this.columnxAttractionPrice = new DataColumn("xAttractionPrice", typeof(long), null, MappingType.Element));
                base.Columns.Add(this.columnxBadWeatherPrice = new DataColumn("xBadWeatherPrice", typeof(long), null, MappingType.Element));
                base.Columns.Add(this.columnxBankAccount = new DataColumn("xBankAccount", typeof(string), null, MappingType.Element));
                this.Constraints.Add(new UniqueConstraint("Constraint1", new DataColumn[] { this.columnxCode_ }, true));
                this.columnxCode_.AllowDBNull = false;
                this.columnxCode_.Unique = true;
            }
            [DebuggerNonUserCode()]
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new tPersonAccountRow(builder);
            }
            [DebuggerNonUserCode()]
            protected override Type GetRowType() {
                return typeof(tPersonAccountRow);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class tPersonAccountRow : DataRow {
            
            private tPersonAccountDataTable tabletPersonAccount;
            
            [DebuggerNonUserCode()]
            internal tPersonAccountRow(DataRowBuilder rb) : 
                    base(rb) {
                this.tabletPersonAccount = ((tPersonAccountDataTable)(this.Table));
            }
            [DebuggerNonUserCode()]
            public int xCode_ {
                get { return ((int)(this[this.tabletPersonAccount.xCode_Column])); }
                set { this[this.tabletPersonAccount.xCode_Column] = value; }
            }
            [DebuggerNonUserCode()]
            public string xFullName {
                get { return ((string)(this[this.tabletPersonAccount.xFullNameColumn])); }
                set { this[this.tabletPersonAccount.xFullNameColumn] = value; }
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class: the persons a line can name.
        ///</summary>
        [Serializable()]
        public partial class vShowPersonsDataTable : TypedTableBase<vShowPersonsRow> {
            
            private DataColumn columnxCode_, columnxCode, columnxFullName, columnxPersonelNo, columnxTaxable, columnxInsuranceAble, columnxHasUnemployment;
            
            [DebuggerNonUserCode()]
            public vShowPersonsDataTable() {
                this.TableName = "vShowPersons";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            public DataColumn xCode_Column { get { return this.columnxCode_; } }
            public DataColumn xCodeColumn { get { return this.columnxCode; } }
            public DataColumn xFullNameColumn { get { return this.columnxFullName; } }
            public DataColumn xPersonelNoColumn { get { return this.columnxPersonelNo; } }
            public DataColumn xTaxableColumn { get { return this.columnxTaxable; } }
            public DataColumn xInsuranceAbleColumn { get { return this.columnxInsuranceAble; } }
            public DataColumn xHasUnemploymentColumn { get { return this.columnxHasUnemployment; } }
            [DebuggerNonUserCode()] [Browsable(false)] public int Count { get { return this.Rows.Count; } }
            [DebuggerNonUserCode()] public vShowPersonsRow this[int index] { get { return ((vShowPersonsRow)(this.Rows[index])); } }
            
            [DebuggerNonUserCode()]
            public override DataTable Clone() {
                vShowPersonsDataTable cln = ((vShowPersonsDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            [DebuggerNonUserCode()]
            protected override DataTable CreateInstance() {
                return new vShowPersonsDataTable();
            }
            [DebuggerNonUserCode()]
            internal void InitVars() {
                this.columnxCode_ = base.Columns["xCode_"];
                this.columnxCode = base.Columns["xCode"];
                this.columnxFullName = base.Columns["xFullName"];
                this.columnxPersonelNo = base.Columns["xPersonelNo"];
                this.columnxTaxable = base.Columns["xTaxable"];
                this.columnxInsuranceAble = base.Columns["xInsuranceAble"];
                this.columnxHasUnemployment = base.Columns["xHasUnemployment"];
            }
            [DebuggerNonUserCode()]
            private void InitClass() {
                base.Columns.Add(this.columnxCode_ = new DataColumn("xCode_", typeof(int), null, MappingType.Element));
                base.Columns.Add(this.columnxCode = new DataColumn("xCode", typeof(string), null, MappingType.Element));
                base.Columns.Add(this.columnxFullName = new DataColumn("xFullName", typeof(string), null, MappingType.Element));
                base.Columns.Add(this.columnxPersonelNo = new DataColumn("xPersonelNo", typeof(string), null, MappingType.Element));
                base.Columns.Add(this.columnxTaxable = new DataColumn("xTaxable", typeof(bool), null, MappingType.Element));
                base.Columns.Add(this.columnxInsuranceAble = new DataColumn("xInsuranceAble", typeof(bool), null, MappingType.Element));
                base.Columns.Add(this.columnxHasUnemployment = new DataColumn("xHasUnemployment", typeof(bool), null, MappingType.Element));
                this.Constraints.Add(new UniqueConstraint("Constraint1", new DataColumn[] { this.columnxCode_ }, true));
                this.columnxCode_.AllowDBNull = false;
                this.columnxCode_.Unique = true;
            }
            [DebuggerNonUserCode()]
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new vShowPersonsRow(builder);
            }
            [DebuggerNonUserCode()]
            protected override Type GetRowType() {
                return typeof(vShowPersonsRow);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class vShowPersonsRow : DataRow {
            
            private vShowPersonsDataTable tablevShowPersons;
            
            [DebuggerNonUserCode()]
            internal vShowPersonsRow(DataRowBuilder rb) : 
                    base(rb) {
                this.tablevShowPersons = ((vShowPersonsDataTable)(this.Table));
            }
            [DebuggerNonUserCode()]
            public int xCode_ {
                get { return ((int)(this[this.tablevShowPersons.xCode_Column])); }
                set { this[this.tablevShowPersons.xCode_Column] = value; }
            }
            [DebuggerNonUserCode()]
            public string xCode {
                get { return ((string)(this[this.tablevShowPersons.xCodeColumn])); }
                set { this[this.tablevShowPersons.xCodeColumn] = value; }
            }
            [DebuggerNonUserCode()]
            public string xFullName {
                get { return ((string)(this[this.tablevShowPersons.xFullNameColumn])); }
                set { this[this.tablevShowPersons.xFullNameColumn] = value; }
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class: accounts (its Fill comes with frmSalaryPay).
        ///</summary>
        [Serializable()]
        public partial class spCode_ComboSimpleDataTable : TypedTableBase<spCode_ComboSimpleRow> {
            
            private DataColumn columnxCode_, columnxCode, columnxFullName;
            
            [DebuggerNonUserCode()]
            public spCode_ComboSimpleDataTable() {
                this.TableName = "spCode_ComboSimple";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            public DataColumn xCode_Column { get { return this.columnxCode_; } }
            public DataColumn xCodeColumn { get { return this.columnxCode; } }
            public DataColumn xFullNameColumn { get { return this.columnxFullName; } }
            [DebuggerNonUserCode()] [Browsable(false)] public int Count { get { return this.Rows.Count; } }
            [DebuggerNonUserCode()] public spCode_ComboSimpleRow this[int index] { get { return ((spCode_ComboSimpleRow)(this.Rows[index])); } }
            
            [DebuggerNonUserCode()]
            public override DataTable Clone() {
                spCode_ComboSimpleDataTable cln = ((spCode_ComboSimpleDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            [DebuggerNonUserCode()]
            protected override DataTable CreateInstance() {
                return new spCode_ComboSimpleDataTable();
            }
            [DebuggerNonUserCode()]
            internal void InitVars() {
                this.columnxCode_ = base.Columns["xCode_"];
                this.columnxCode = base.Columns["xCode"];
                this.columnxFullName = base.Columns["xFullName"];
            }
            [DebuggerNonUserCode()]
            private void InitClass() {
                base.Columns.Add(this.columnxCode_ = new DataColumn("xCode_", typeof(int), null, MappingType.Element));
                base.Columns.Add(this.columnxCode = new DataColumn("xCode", typeof(string), null, MappingType.Element));
                base.Columns.Add(this.columnxFullName = new DataColumn("xFullName", typeof(string), null, MappingType.Element));
            }
            [DebuggerNonUserCode()]
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new spCode_ComboSimpleRow(builder);
            }
            [DebuggerNonUserCode()]
            protected override Type GetRowType() {
                return typeof(spCode_ComboSimpleRow);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class spCode_ComboSimpleRow : DataRow {
            
            private spCode_ComboSimpleDataTable tablespCode_ComboSimple;
            
            [DebuggerNonUserCode()]
            internal spCode_ComboSimpleRow(DataRowBuilder rb) : 
                    base(rb) {
                this.tablespCode_ComboSimple = ((spCode_ComboSimpleDataTable)(this.Table));
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class: titles of one category (17: the months).
        ///</summary>
        [Serializable()]
        public partial class _SearchTitle_SelectDataTable : TypedTableBase<_SearchTitle_SelectRow> {
            
            private DataColumn columnx_, columnxIntValue, columnxCharValue, columnxTitle;
            
            [DebuggerNonUserCode()]
            public _SearchTitle_SelectDataTable() {
                this.TableName = "_SearchTitle_Select";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            public DataColumn x_Column { get { return this.columnx_; } }
            public DataColumn xIntValueColumn { get { return this.columnxIntValue; } }
            public DataColumn xCharValueColumn { get { return this.columnxCharValue; } }
            public DataColumn xTitleColumn { get { return this.columnxTitle; } }
            [DebuggerNonUserCode()] [Browsable(false)] public int Count { get { return this.Rows.Count; } }
            [DebuggerNonUserCode()] public _SearchTitle_SelectRow this[int index] { get { return ((_SearchTitle_SelectRow)(this.Rows[index])); } }
            
            [DebuggerNonUserCode()]
            public override DataTable Clone() {
                _SearchTitle_SelectDataTable cln = ((_SearchTitle_SelectDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            [DebuggerNonUserCode()]
            protected override DataTable CreateInstance() {
                return new _SearchTitle_SelectDataTable();
            }
            [DebuggerNonUserCode()]
            internal void InitVars() {
                this.columnx_ = base.Columns["x_"];
                this.columnxIntValue = base.Columns["xIntValue"];
                this.columnxCharValue = base.Columns["xCharValue"];
                this.columnxTitle = base.Columns["xTitle"];
            }
            [DebuggerNonUserCode()]
            private void InitClass() {
                base.Columns.Add(this.columnx_ = new DataColumn("x_", typeof(int), null, MappingType.Element));
                base.Columns.Add(this.columnxIntValue = new DataColumn("xIntValue", typeof(int), null, MappingType.Element));
                base.Columns.Add(this.columnxCharValue = new DataColumn("xCharValue", typeof(string), null, MappingType.Element));
                base.Columns.Add(this.columnxTitle = new DataColumn("xTitle", typeof(string), null, MappingType.Element));
            }
            [DebuggerNonUserCode()]
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new _SearchTitle_SelectRow(builder);
            }
            [DebuggerNonUserCode()]
            protected override Type GetRowType() {
                return typeof(_SearchTitle_SelectRow);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class _SearchTitle_SelectRow : DataRow {
            
            private _SearchTitle_SelectDataTable table_SearchTitle_Select;
            
            [DebuggerNonUserCode()]
            internal _SearchTitle_SelectRow(DataRowBuilder rb) : 
                    base(rb) {
                this.table_SearchTitle_Select = ((_SearchTitle_SelectDataTable)(this.Table));
            }
            [DebuggerNonUserCode()]
            public string xTitle {
                get { return ((string)(this[this.table_SearchTitle_Select.xTitleColumn])); }
                set { this[this.table_SearchTitle_Select.xTitleColumn] = value; }
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class: leave and absence per person and month of a period.
        ///</summary>
        [Serializable()]
        public partial class spSalaryLeaveDaysReportDataTable : TypedTableBase<spSalaryLeaveDaysReportRow> {
            
            private DataColumn columnxCode_, columnxCode, columnxFullName, columnxMonth, columnxLeaveDays, columnxLeaveHour, columnxAbsentDays;
            
            [DebuggerNonUserCode()]
            public spSalaryLeaveDaysReportDataTable() {
                this.TableName = "spSalaryLeaveDaysReport";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            public DataColumn xCode_Column { get { return this.columnxCode_; } }
            public DataColumn xCodeColumn { get { return this.columnxCode; } }
            public DataColumn xFullNameColumn { get { return this.columnxFullName; } }
            public DataColumn xMonthColumn { get { return this.columnxMonth; } }
            public DataColumn xLeaveDaysColumn { get { return this.columnxLeaveDays; } }
            public DataColumn xLeaveHourColumn { get { return this.columnxLeaveHour; } }
            public DataColumn xAbsentDaysColumn { get { return this.columnxAbsentDays; } }
            [DebuggerNonUserCode()] [Browsable(false)] public int Count { get { return this.Rows.Count; } }
            [DebuggerNonUserCode()] public spSalaryLeaveDaysReportRow this[int index] { get { return ((spSalaryLeaveDaysReportRow)(this.Rows[index])); } }
            
            [DebuggerNonUserCode()]
            public override DataTable Clone() {
                spSalaryLeaveDaysReportDataTable cln = ((spSalaryLeaveDaysReportDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            [DebuggerNonUserCode()]
            protected override DataTable CreateInstance() {
                return new spSalaryLeaveDaysReportDataTable();
            }
            [DebuggerNonUserCode()]
            internal void InitVars() {
                this.columnxCode_ = base.Columns["xCode_"];
                this.columnxCode = base.Columns["xCode"];
                this.columnxFullName = base.Columns["xFullName"];
                this.columnxMonth = base.Columns["xMonth"];
                this.columnxLeaveDays = base.Columns["xLeaveDays"];
                this.columnxLeaveHour = base.Columns["xLeaveHour"];
                this.columnxAbsentDays = base.Columns["xAbsentDays"];
            }
            [DebuggerNonUserCode()]
            private void InitClass() {
                base.Columns.Add(this.columnxCode_ = new DataColumn("xCode_", typeof(int), null, MappingType.Element));
                base.Columns.Add(this.columnxCode = new DataColumn("xCode", typeof(string), null, MappingType.Element));
                base.Columns.Add(this.columnxFullName = new DataColumn("xFullName", typeof(string), null, MappingType.Element));
                base.Columns.Add(this.columnxMonth = new DataColumn("xMonth", typeof(int), null, MappingType.Element));
                base.Columns.Add(this.columnxLeaveDays = new DataColumn("xLeaveDays", typeof(decimal), null, MappingType.Element));
                base.Columns.Add(this.columnxLeaveHour = new DataColumn("xLeaveHour", typeof(decimal), null, MappingType.Element));
                base.Columns.Add(this.columnxAbsentDays = new DataColumn("xAbsentDays", typeof(decimal), null, MappingType.Element));
            }
            [DebuggerNonUserCode()]
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new spSalaryLeaveDaysReportRow(builder);
            }
            [DebuggerNonUserCode()]
            protected override Type GetRowType() {
                return typeof(spSalaryLeaveDaysReportRow);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class spSalaryLeaveDaysReportRow : DataRow {
            
            private spSalaryLeaveDaysReportDataTable tablespSalaryLeaveDaysReport;
            
            [DebuggerNonUserCode()]
            internal spSalaryLeaveDaysReportRow(DataRowBuilder rb) : 
                    base(rb) {
                this.tablespSalaryLeaveDaysReport = ((spSalaryLeaveDaysReportDataTable)(this.Table));
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class: the monthly salary tax brackets.
        ///</summary>
        [Serializable()]
        public partial class spSalaryTax_SelectDataTable : TypedTableBase<spSalaryTax_SelectRow> {
            
            private DataColumn columnx_, columnxFromPrice, columnxToPrice, columnxTaxRate;
            
            [DebuggerNonUserCode()]
            public spSalaryTax_SelectDataTable() {
                this.TableName = "spSalaryTax_Select";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            public DataColumn x_Column { get { return this.columnx_; } }
            public DataColumn xFromPriceColumn { get { return this.columnxFromPrice; } }
            public DataColumn xToPriceColumn { get { return this.columnxToPrice; } }
            public DataColumn xTaxRateColumn { get { return this.columnxTaxRate; } }
            [DebuggerNonUserCode()] [Browsable(false)] public int Count { get { return this.Rows.Count; } }
            [DebuggerNonUserCode()] public spSalaryTax_SelectRow this[int index] { get { return ((spSalaryTax_SelectRow)(this.Rows[index])); } }
            
            [DebuggerNonUserCode()]
            public override DataTable Clone() {
                spSalaryTax_SelectDataTable cln = ((spSalaryTax_SelectDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            [DebuggerNonUserCode()]
            protected override DataTable CreateInstance() {
                return new spSalaryTax_SelectDataTable();
            }
            [DebuggerNonUserCode()]
            internal void InitVars() {
                this.columnx_ = base.Columns["x_"];
                this.columnxFromPrice = base.Columns["xFromPrice"];
                this.columnxToPrice = base.Columns["xToPrice"];
                this.columnxTaxRate = base.Columns["xTaxRate"];
            }
            [DebuggerNonUserCode()]
            private void InitClass() {
                base.Columns.Add(this.columnx_ = new DataColumn("x_", typeof(int), null, MappingType.Element));
                base.Columns.Add(this.columnxFromPrice = new DataColumn("xFromPrice", typeof(long), null, MappingType.Element));
                base.Columns.Add(this.columnxToPrice = new DataColumn("xToPrice", typeof(long), null, MappingType.Element));
                base.Columns.Add(this.columnxTaxRate = new DataColumn("xTaxRate", typeof(double), null, MappingType.Element));
            }
            [DebuggerNonUserCode()]
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new spSalaryTax_SelectRow(builder);
            }
            [DebuggerNonUserCode()]
            protected override Type GetRowType() {
                return typeof(spSalaryTax_SelectRow);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class spSalaryTax_SelectRow : DataRow {
            
            private spSalaryTax_SelectDataTable tablespSalaryTax_Select;
            
            [DebuggerNonUserCode()]
            internal spSalaryTax_SelectRow(DataRowBuilder rb) : 
                    base(rb) {
                this.tablespSalaryTax_Select = ((spSalaryTax_SelectDataTable)(this.Table));
            }
            [DebuggerNonUserCode()]
            public long xFromPrice {
                get { return ((long)(this[this.tablespSalaryTax_Select.xFromPriceColumn])); }
                set { this[this.tablespSalaryTax_Select.xFromPriceColumn] = value; }
            }
            [DebuggerNonUserCode()]
            public long xToPrice {
                get { return ((long)(this[this.tablespSalaryTax_Select.xToPriceColumn])); }
                set { this[this.tablespSalaryTax_Select.xToPriceColumn] = value; }
            }
            [DebuggerNonUserCode()]
            public double xTaxRate {
                get { return ((double)(this[this.tablespSalaryTax_Select.xTaxRateColumn])); }
                set { this[this.tablespSalaryTax_Select.xTaxRateColumn] = value; }
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class: posts the voucher of a document; its message.
        ///</summary>
        [Serializable()]
        public partial class spSalaryCredit_RegArticleDataTable : TypedTableBase<spSalaryCredit_RegArticleRow> {
            
            private DataColumn columnxMessage, columnxArticle_;
            
            [DebuggerNonUserCode()]
            public spSalaryCredit_RegArticleDataTable() {
                this.TableName = "spSalaryCredit_RegArticle";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            public DataColumn xMessageColumn { get { return this.columnxMessage; } }
            public DataColumn xArticle_Column { get { return this.columnxArticle_; } }
            [DebuggerNonUserCode()] [Browsable(false)] public int Count { get { return this.Rows.Count; } }
            [DebuggerNonUserCode()] public spSalaryCredit_RegArticleRow this[int index] { get { return ((spSalaryCredit_RegArticleRow)(this.Rows[index])); } }
            
            [DebuggerNonUserCode()]
            public override DataTable Clone() {
                spSalaryCredit_RegArticleDataTable cln = ((spSalaryCredit_RegArticleDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            [DebuggerNonUserCode()]
            protected override DataTable CreateInstance() {
                return new spSalaryCredit_RegArticleDataTable();
            }
            [DebuggerNonUserCode()]
            internal void InitVars() {
                this.columnxMessage = base.Columns["xMessage"];
                this.columnxArticle_ = base.Columns["xArticle_"];
            }
            [DebuggerNonUserCode()]
            private void InitClass() {
                base.Columns.Add(this.columnxMessage = new DataColumn("xMessage", typeof(string), null, MappingType.Element));
                base.Columns.Add(this.columnxArticle_ = new DataColumn("xArticle_", typeof(int), null, MappingType.Element));
            }
            [DebuggerNonUserCode()]
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new spSalaryCredit_RegArticleRow(builder);
            }
            [DebuggerNonUserCode()]
            protected override Type GetRowType() {
                return typeof(spSalaryCredit_RegArticleRow);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class spSalaryCredit_RegArticleRow : DataRow {
            
            private spSalaryCredit_RegArticleDataTable tablespSalaryCredit_RegArticle;
            
            [DebuggerNonUserCode()]
            internal spSalaryCredit_RegArticleRow(DataRowBuilder rb) : 
                    base(rb) {
                this.tablespSalaryCredit_RegArticle = ((spSalaryCredit_RegArticleDataTable)(this.Table));
            }
            [DebuggerNonUserCode()]
            public string xMessage {
                get { return ((string)(this[this.tablespSalaryCredit_RegArticle.xMessageColumn])); }
                set { this[this.tablespSalaryCredit_RegArticle.xMessageColumn] = value; }
            }
        }
    }
}
namespace Salary.dsSalaryCreditTableAdapters {
    
    /// <summary>
    ///The connection and commands every adapter below holds (the generated members, written once).
    ///</summary>
    [DesignerCategory("code")]
    public abstract class SalaryCreditTableAdapterBase : Component {
        
        private SqlDataAdapter _adapter;
        
        private SqlConnection _connection;
        
        private SqlCommand[] _commandCollection;
        
        [DebuggerNonUserCode()]
        protected SalaryCreditTableAdapterBase() {
            this.ClearBeforeFill = true;
        }
        
        [DebuggerNonUserCode()]
        protected internal SqlDataAdapter Adapter {
            get {
                if ((this._adapter == null)) {
                    this._adapter = new SqlDataAdapter();
                    this.InitAdapter(this._adapter);
                }
                return this._adapter;
            }
        }
        
        [DebuggerNonUserCode()]
        internal SqlConnection Connection {
            get {
                if ((this._connection == null)) {
                    this._connection = new SqlConnection();
                    this._connection.ConnectionString = "Data Source=.;Initial Catalog=_Accounting;Integrated Security=True";
                }
                return this._connection;
            }
            set {
                this._connection = value;
                foreach (SqlCommand c in new SqlCommand[] { this.Adapter.InsertCommand, this.Adapter.UpdateCommand, this.Adapter.DeleteCommand }) {
                    if ((c != null)) {
                        c.Connection = value;
                    }
                }
                for (int i = 0; (i < this.CommandCollection.Length); i = (i + 1)) {
                    if ((this.CommandCollection[i] != null)) {
                        this.CommandCollection[i].Connection = value;
                    }
                }
            }
        }
        
        [DebuggerNonUserCode()]
        protected SqlCommand[] CommandCollection {
            get {
                if ((this._commandCollection == null)) {
                    this._commandCollection = this.InitCommandCollection();
                }
                return this._commandCollection;
            }
        }
        
        [DebuggerNonUserCode()]
        public bool ClearBeforeFill { get; set; }
        
        protected virtual void InitAdapter(SqlDataAdapter adapter) {
        }
        
        protected abstract SqlCommand[] InitCommandCollection();
        
        [DebuggerNonUserCode()]
        protected SqlCommand NewCommand(string text, CommandType type, params SqlParameter[] parameters) {
            SqlCommand c = new SqlCommand(text, this.Connection);
            c.CommandType = type;
            c.Parameters.AddRange(parameters);
            return c;
        }
        
        [DebuggerNonUserCode()]
        protected static SqlParameter P(string name, SqlDbType type, string sourceColumn = null, DataRowVersion version = DataRowVersion.Current) {
            return new SqlParameter("@" + name, type, 0, ParameterDirection.Input, 0, 0, sourceColumn, version, false, null, "", "", "");
        }
        
        [DebuggerNonUserCode()]
        protected int FillWith(DataTable dataTable, params object[] values) {
            this.Adapter.SelectCommand = this.CommandCollection[0];
            for (int i = 0; (i < values.Length); i = (i + 1)) {
                this.Adapter.SelectCommand.Parameters[i].Value = (values[i] ?? DBNull.Value);
            }
            if ((this.ClearBeforeFill == true)) {
                dataTable.Clear();
            }
            return this.Adapter.Fill(dataTable);
        }
    }
    
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [DesignerCategory("code")]
    [ToolboxItem(true)]
    public partial class spSalaryCredit_SelectTableAdapter : SalaryCreditTableAdapterBase {
        
        [DebuggerNonUserCode()]
        protected override void InitAdapter(SqlDataAdapter adapter) {
            adapter.DeleteCommand = this.NewCommand("dbo.spSalaryCredit_Delete", CommandType.StoredProcedure, P("x_", SqlDbType.Int, "x_", DataRowVersion.Original));
            adapter.InsertCommand = this.NewCommand("dbo.spSalaryCredit_Insert", CommandType.StoredProcedure,
                P("xPeriod_", SqlDbType.Int, "xPeriod_"),
                P("xDocNo", SqlDbType.Int, "xDocNo"),
                P("xDate", SqlDbType.NVarChar, "xDate"),
                P("xMonth", SqlDbType.Int, "xMonth"),
                P("xYear", SqlDbType.Int, "xYear"),
                P("xIsCredit", SqlDbType.Bit, "xIsCredit"),
                P("xDescription", SqlDbType.NVarChar, "xDescription"),
                P("xSumPrice", SqlDbType.BigInt, "xSumPrice"),
                P("xCenter_", SqlDbType.Int, "xCenter_"),
                P("xBankCode_", SqlDbType.Int, "xBankCode_"),
                P("xBankUC", SqlDbType.Int, "xBankUC"),
                P("xUser_Creator_", SqlDbType.Int, "xUser_Creator_"),
                P("xUser_Editor_", SqlDbType.Int, "xUser_Editor_"));
            adapter.UpdateCommand = this.NewCommand("dbo.spSalaryCredit_Update", CommandType.StoredProcedure,
                P("xPeriod_", SqlDbType.Int, "xPeriod_"),
                P("xDocNo", SqlDbType.Int, "xDocNo"),
                P("xDate", SqlDbType.NVarChar, "xDate"),
                P("xMonth", SqlDbType.Int, "xMonth"),
                P("xYear", SqlDbType.Int, "xYear"),
                P("xIsCredit", SqlDbType.Bit, "xIsCredit"),
                P("xDescription", SqlDbType.NVarChar, "xDescription"),
                P("xSumPrice", SqlDbType.BigInt, "xSumPrice"),
                P("xCenter_", SqlDbType.Int, "xCenter_"),
                P("xBankCode_", SqlDbType.Int, "xBankCode_"),
                P("xBankUC", SqlDbType.Int, "xBankUC"),
                P("xUser_Creator_", SqlDbType.Int, "xUser_Creator_"),
                P("xUser_Editor_", SqlDbType.Int, "xUser_Editor_"),
                P("x_", SqlDbType.Int, "x_", DataRowVersion.Original));
            adapter.InsertCommand.UpdatedRowSource = UpdateRowSource.FirstReturnedRecord;
            adapter.UpdateCommand.UpdatedRowSource = UpdateRowSource.FirstReturnedRecord;
        }
        
        [DebuggerNonUserCode()]
        protected override SqlCommand[] InitCommandCollection() {
            return new SqlCommand[] { this.NewCommand("dbo.spSalaryCredit_Select", CommandType.StoredProcedure, P("x_", SqlDbType.Int)) };
        }
        
        [DebuggerNonUserCode()]
        [DataObjectMethod(DataObjectMethodType.Fill, true)]
        public virtual int Fill(dsSalaryCredit.spSalaryCredit_SelectDataTable dataTable, Nullable<int> x_) {
            return this.FillWith(dataTable, x_);
        }
        
        [DebuggerNonUserCode()]
        [DataObjectMethod(DataObjectMethodType.Update, true)]
        public virtual int Update(dsSalaryCredit.spSalaryCredit_SelectDataTable dataTable) {
            return this.Adapter.Update(dataTable);
        }
    }
    
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [DesignerCategory("code")]
    [ToolboxItem(true)]
    public partial class spSalaryCreditDetails_SelectTableAdapter : SalaryCreditTableAdapterBase {
        
        [DebuggerNonUserCode()]
        protected override void InitAdapter(SqlDataAdapter adapter) {
            adapter.DeleteCommand = this.NewCommand("dbo.spSalaryCreditDetails_Delete", CommandType.StoredProcedure, P("x_", SqlDbType.Int, "x_", DataRowVersion.Original));
            adapter.InsertCommand = this.NewCommand("dbo.spSalaryCreditDetails_Insert", CommandType.StoredProcedure,
                P("xSalaryCredit_", SqlDbType.Int, "xSalaryCredit_"),
                P("xRow", SqlDbType.Int, "xRow"),
                P("xCode_", SqlDbType.Int, "xCode_"),
                P("xSalaryDayPrice", SqlDbType.Decimal, "xSalaryDayPrice"),
                P("xActivityDays", SqlDbType.Int, "xActivityDays"),
                P("xAddHoure", SqlDbType.Decimal, "xAddHoure"),
                P("xNightingHourCount", SqlDbType.Decimal, "xNightingHourCount"),
                P("xShiftHourCount", SqlDbType.Decimal, "xShiftHourCount"),
                P("xLeaveDays", SqlDbType.Decimal, "xLeaveDays"),
                P("xLeaveHour", SqlDbType.Time, "xLeaveHour"),
                P("xAbsentDays", SqlDbType.Int, "xAbsentDays"),
                P("xEntryDelay", SqlDbType.Int, "xEntryDelay"),
                P("xLeavingSooner", SqlDbType.Int, "xLeavingSooner"),
                P("xSalaryBasePrice", SqlDbType.BigInt, "xSalaryBasePrice"),
                P("xAddPrice", SqlDbType.BigInt, "xAddPrice"),
                P("xNightWorkingPrice", SqlDbType.BigInt, "xNightWorkingPrice"),
                P("xShiftPrice", SqlDbType.BigInt, "xShiftPrice"),
                P("xDutyPrice", SqlDbType.BigInt, "xDutyPrice"),
                P("xBadWeatherPrice", SqlDbType.BigInt, "xBadWeatherPrice"),
                P("xTransferPrice", SqlDbType.BigInt, "xTransferPrice"),
                P("xAttractionPrice", SqlDbType.BigInt, "xAttractionPrice"),
                P("xChildPrice", SqlDbType.BigInt, "xChildPrice"),
                P("xMarryPrice", SqlDbType.BigInt, "xMarryPrice"),
                P("xHousingPrice", SqlDbType.BigInt, "xHousingPrice"),
                P("xTravelPrice", SqlDbType.BigInt, "xTravelPrice"),
                P("xFoodPrice", SqlDbType.BigInt, "xFoodPrice"),
                P("xFestivalPrice", SqlDbType.BigInt, "xFestivalPrice"),
                P("xRewardPrice", SqlDbType.BigInt, "xRewardPrice"),
                P("xBaseYearsPrice", SqlDbType.BigInt, "xBaseYearsPrice"),
                P("xYearsPrice", SqlDbType.BigInt, "xYearsPrice"),
                P("xIncPriceTaxable", SqlDbType.BigInt, "xIncPriceTaxable"),
                P("xIncPrice", SqlDbType.BigInt, "xIncPrice"),
                P("xSumDutyIncPrice", SqlDbType.BigInt, "xSumDutyIncPrice"),
                P("xLateFine", SqlDbType.BigInt, "xLateFine"),
                P("xDutyWithInsurance", SqlDbType.BigInt, "xDutyWithInsurance"),
                P("xInsurancePrice", SqlDbType.BigInt, "xInsurancePrice"),
                P("xMasterInsurancePrice", SqlDbType.BigInt, "xMasterInsurancePrice"),
                P("xLeaderPrice", SqlDbType.BigInt, "xLeaderPrice"),
                P("xDutyWithTax", SqlDbType.BigInt, "xDutyWithTax"),
                P("xTaxPrice", SqlDbType.BigInt, "xTaxPrice"),
                P("xHelpingPrice", SqlDbType.BigInt, "xHelpingPrice"),
                P("xLoanPrice", SqlDbType.BigInt, "xLoanPrice"),
                P("xOtherDecrementPrice", SqlDbType.BigInt, "xOtherDecrementPrice"),
                P("xSumDecrement", SqlDbType.BigInt, "xSumDecrement"),
                P("xCreditPrice", SqlDbType.BigInt, "xCreditPrice"),
                P("xTaxable", SqlDbType.Bit, "xTaxable"),
                P("xInsuranceAble", SqlDbType.Bit, "xInsuranceAble"),
                P("xHasUnemployment", SqlDbType.Bit, "xHasUnemployment"));
            adapter.UpdateCommand = this.NewCommand("dbo.spSalaryCreditDetails_Update", CommandType.StoredProcedure,
                P("xSalaryCredit_", SqlDbType.Int, "xSalaryCredit_"),
                P("xRow", SqlDbType.Int, "xRow"),
                P("xCode_", SqlDbType.Int, "xCode_"),
                P("xSalaryDayPrice", SqlDbType.Decimal, "xSalaryDayPrice"),
                P("xActivityDays", SqlDbType.Int, "xActivityDays"),
                P("xAddHoure", SqlDbType.Decimal, "xAddHoure"),
                P("xNightingHourCount", SqlDbType.Decimal, "xNightingHourCount"),
                P("xShiftHourCount", SqlDbType.Decimal, "xShiftHourCount"),
                P("xLeaveDays", SqlDbType.Decimal, "xLeaveDays"),
                P("xLeaveHour", SqlDbType.Time, "xLeaveHour"),
                P("xAbsentDays", SqlDbType.Int, "xAbsentDays"),
                P("xEntryDelay", SqlDbType.Int, "xEntryDelay"),
                P("xLeavingSooner", SqlDbType.Int, "xLeavingSooner"),
                P("xSalaryBasePrice", SqlDbType.BigInt, "xSalaryBasePrice"),
                P("xAddPrice", SqlDbType.BigInt, "xAddPrice"),
                P("xNightWorkingPrice", SqlDbType.BigInt, "xNightWorkingPrice"),
                P("xShiftPrice", SqlDbType.BigInt, "xShiftPrice"),
                P("xDutyPrice", SqlDbType.BigInt, "xDutyPrice"),
                P("xBadWeatherPrice", SqlDbType.BigInt, "xBadWeatherPrice"),
                P("xTransferPrice", SqlDbType.BigInt, "xTransferPrice"),
                P("xAttractionPrice", SqlDbType.BigInt, "xAttractionPrice"),
                P("xChildPrice", SqlDbType.BigInt, "xChildPrice"),
                P("xMarryPrice", SqlDbType.BigInt, "xMarryPrice"),
                P("xHousingPrice", SqlDbType.BigInt, "xHousingPrice"),
                P("xTravelPrice", SqlDbType.BigInt, "xTravelPrice"),
                P("xFoodPrice", SqlDbType.BigInt, "xFoodPrice"),
                P("xFestivalPrice", SqlDbType.BigInt, "xFestivalPrice"),
                P("xRewardPrice", SqlDbType.BigInt, "xRewardPrice"),
                P("xBaseYearsPrice", SqlDbType.BigInt, "xBaseYearsPrice"),
                P("xYearsPrice", SqlDbType.BigInt, "xYearsPrice"),
                P("xIncPriceTaxable", SqlDbType.BigInt, "xIncPriceTaxable"),
                P("xIncPrice", SqlDbType.BigInt, "xIncPrice"),
                P("xSumDutyIncPrice", SqlDbType.BigInt, "xSumDutyIncPrice"),
                P("xLateFine", SqlDbType.BigInt, "xLateFine"),
                P("xDutyWithInsurance", SqlDbType.BigInt, "xDutyWithInsurance"),
                P("xInsurancePrice", SqlDbType.BigInt, "xInsurancePrice"),
                P("xMasterInsurancePrice", SqlDbType.BigInt, "xMasterInsurancePrice"),
                P("xLeaderPrice", SqlDbType.BigInt, "xLeaderPrice"),
                P("xDutyWithTax", SqlDbType.BigInt, "xDutyWithTax"),
                P("xTaxPrice", SqlDbType.BigInt, "xTaxPrice"),
                P("xHelpingPrice", SqlDbType.BigInt, "xHelpingPrice"),
                P("xLoanPrice", SqlDbType.BigInt, "xLoanPrice"),
                P("xOtherDecrementPrice", SqlDbType.BigInt, "xOtherDecrementPrice"),
                P("xSumDecrement", SqlDbType.BigInt, "xSumDecrement"),
                P("xCreditPrice", SqlDbType.BigInt, "xCreditPrice"),
                P("xTaxable", SqlDbType.Bit, "xTaxable"),
                P("xInsuranceAble", SqlDbType.Bit, "xInsuranceAble"),
                P("xHasUnemployment", SqlDbType.Bit, "xHasUnemployment"),
                P("x_", SqlDbType.Int, "x_", DataRowVersion.Original));
            adapter.InsertCommand.UpdatedRowSource = UpdateRowSource.FirstReturnedRecord;
            adapter.UpdateCommand.UpdatedRowSource = UpdateRowSource.FirstReturnedRecord;
        }
        
        [DebuggerNonUserCode()]
        protected override SqlCommand[] InitCommandCollection() {
            return new SqlCommand[] { this.NewCommand("dbo.spSalaryCreditDetails_Select", CommandType.StoredProcedure, P("xSalaryCredit_", SqlDbType.Int), P("x_", SqlDbType.Int)) };
        }
        
        [DebuggerNonUserCode()]
        [DataObjectMethod(DataObjectMethodType.Fill, true)]
        public virtual int Fill(dsSalaryCredit.spSalaryCreditDetails_SelectDataTable dataTable, Nullable<int> xSalaryCredit_, Nullable<int> x_) {
            return this.FillWith(dataTable, xSalaryCredit_, x_);
        }
        
        [DebuggerNonUserCode()]
        [DataObjectMethod(DataObjectMethodType.Update, true)]
        public virtual int Update(dsSalaryCredit.spSalaryCreditDetails_SelectDataTable dataTable) {
            return this.Adapter.Update(dataTable);
        }
    }
    
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [DesignerCategory("code")]
    [ToolboxItem(true)]
    public partial class tPersonAccountTableAdapter : SalaryCreditTableAdapterBase {
        
        [DebuggerNonUserCode()]
        protected override SqlCommand[] InitCommandCollection() {
            return new SqlCommand[] { this.NewCommand("dbo.spPersonAccount_Select", CommandType.StoredProcedure, P("xCenter_", SqlDbType.Int)) };
        }
        
        [DebuggerNonUserCode()]
        [DataObjectMethod(DataObjectMethodType.Fill, true)]
        public virtual int Fill(dsSalaryCredit.tPersonAccountDataTable dataTable, Nullable<int> xCenter_) {
            return this.FillWith(dataTable, xCenter_);
        }
    }
    
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [DesignerCategory("code")]
    [ToolboxItem(true)]
    public partial class vShowPersonsTableAdapter : SalaryCreditTableAdapterBase {
        
        [DebuggerNonUserCode()]
        protected override SqlCommand[] InitCommandCollection() {
            return new SqlCommand[] { this.NewCommand("SELECT xCode_, xCode, xFullName, xPersonelNo, xTaxable, xInsuranceAble, xHasUnemployment FROM dbo.vShowPersons", CommandType.Text) };
        }
        
        [DebuggerNonUserCode()]
        [DataObjectMethod(DataObjectMethodType.Fill, true)]
        public virtual int Fill(dsSalaryCredit.vShowPersonsDataTable dataTable) {
            return this.FillWith(dataTable);
        }
    }
    
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [DesignerCategory("code")]
    [ToolboxItem(true)]
    public partial class spCode_ComboSimpleTableAdapter : SalaryCreditTableAdapterBase {
        
        [DebuggerNonUserCode()]
        protected override SqlCommand[] InitCommandCollection() {
            return new SqlCommand[0];
        }
    }
    
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [DesignerCategory("code")]
    [ToolboxItem(true)]
    public partial class _SearchTitle_SelectTableAdapter : SalaryCreditTableAdapterBase {
        
        [DebuggerNonUserCode()]
        protected override SqlCommand[] InitCommandCollection() {
            return new SqlCommand[] { this.NewCommand("dbo._SearchTitle_Select", CommandType.StoredProcedure, P("xWithAll", SqlDbType.Int), P("xCategory", SqlDbType.Int)) };
        }
        
        [DebuggerNonUserCode()]
        [DataObjectMethod(DataObjectMethodType.Fill, true)]
        public virtual int Fill(dsSalaryCredit._SearchTitle_SelectDataTable dataTable, Nullable<int> xWithAll, Nullable<int> xCategory) {
            return this.FillWith(dataTable, xWithAll, xCategory);
        }
    }
    
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [DesignerCategory("code")]
    [ToolboxItem(true)]
    public partial class spSalaryLeaveDaysReportTableAdapter : SalaryCreditTableAdapterBase {
        
        [DebuggerNonUserCode()]
        protected override SqlCommand[] InitCommandCollection() {
            return new SqlCommand[] { this.NewCommand("dbo.spSalaryLeaveDaysReport", CommandType.StoredProcedure, P("xPeriod_", SqlDbType.Int)) };
        }
        
        [DebuggerNonUserCode()]
        [DataObjectMethod(DataObjectMethodType.Fill, true)]
        public virtual int Fill(dsSalaryCredit.spSalaryLeaveDaysReportDataTable dataTable, Nullable<int> xPeriod_) {
            return this.FillWith(dataTable, xPeriod_);
        }
    }
    
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [DesignerCategory("code")]
    [ToolboxItem(true)]
    public partial class spSalaryTax_SelectTableAdapter : SalaryCreditTableAdapterBase {
        
        [DebuggerNonUserCode()]
        protected override SqlCommand[] InitCommandCollection() {
            return new SqlCommand[] { this.NewCommand("dbo.spSalaryTax_Select", CommandType.StoredProcedure) };
        }
        
        [DebuggerNonUserCode()]
        [DataObjectMethod(DataObjectMethodType.Fill, true)]
        public virtual int Fill(dsSalaryCredit.spSalaryTax_SelectDataTable dataTable) {
            return this.FillWith(dataTable);
        }
    }
    
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [DesignerCategory("code")]
    [ToolboxItem(true)]
    public partial class spSalaryCredit_RegArticleTableAdapter : SalaryCreditTableAdapterBase {
        
        [DebuggerNonUserCode()]
        protected override SqlCommand[] InitCommandCollection() {
            return new SqlCommand[] { this.NewCommand("dbo.spSalaryCredit_RegArticle", CommandType.StoredProcedure, P("x_", SqlDbType.Int)) };
        }
        
        [DebuggerNonUserCode()]
        [DataObjectMethod(DataObjectMethodType.Fill, true)]
        public virtual int Fill(dsSalaryCredit.spSalaryCredit_RegArticleDataTable dataTable, Nullable<int> x_) {
            return this.FillWith(dataTable, x_);
        }
    }
    
}
