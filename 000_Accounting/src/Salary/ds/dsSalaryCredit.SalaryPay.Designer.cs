// More of the typed DataSet Salary.dsSalaryCredit (dsSalaryCredit.Designer.cs): the tables and adapters
// frmSalaryPay adds, in the same generated style. InitClassMore() is called by the other part's InitClass.
// The commands call db/75_salarypay.sql.
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;

namespace Salary {
    
    public partial class dsSalaryCredit {
        
        private fCodeRemainDataTable tablefCodeRemain;
        private fUniqueRemainDataTable tablefUniqueRemain;
        private spUnique_ComboDataTable tablespUnique_Combo;
        
        [DebuggerNonUserCode()] [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public fCodeRemainDataTable fCodeRemain { get { return this.tablefCodeRemain; } }
        [DebuggerNonUserCode()] [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public fUniqueRemainDataTable fUniqueRemain { get { return this.tablefUniqueRemain; } }
        [DebuggerNonUserCode()] [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public spUnique_ComboDataTable spUnique_Combo { get { return this.tablespUnique_Combo; } }
        
        [DebuggerNonUserCode()]
        partial void InitClassMore() {
            base.Tables.Add(this.tablefCodeRemain = new fCodeRemainDataTable());
            base.Tables.Add(this.tablefUniqueRemain = new fUniqueRemainDataTable());
            base.Tables.Add(this.tablespUnique_Combo = new spUnique_ComboDataTable());
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class: each person's balance at a date (dbo.fCodeRemain); a credit balance is negative.
        ///</summary>
        [Serializable()]
        public partial class fCodeRemainDataTable : TypedTableBase<fCodeRemainRow> {
            
            private DataColumn columnxCode_, columnxCode, columnxFullName, columnxRemain, columnxRemainABS;
            
            [DebuggerNonUserCode()]
            public fCodeRemainDataTable() {
                this.TableName = "fCodeRemain";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            public DataColumn xCode_Column { get { return this.columnxCode_; } }
            public DataColumn xCodeColumn { get { return this.columnxCode; } }
            public DataColumn xFullNameColumn { get { return this.columnxFullName; } }
            public DataColumn xRemainColumn { get { return this.columnxRemain; } }
            public DataColumn xRemainABSColumn { get { return this.columnxRemainABS; } }
            [DebuggerNonUserCode()] [Browsable(false)] public int Count { get { return this.Rows.Count; } }
            [DebuggerNonUserCode()] public fCodeRemainRow this[int index] { get { return ((fCodeRemainRow)(this.Rows[index])); } }
            
            [DebuggerNonUserCode()]
            public override DataTable Clone() {
                fCodeRemainDataTable cln = ((fCodeRemainDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            [DebuggerNonUserCode()]
            protected override DataTable CreateInstance() {
                return new fCodeRemainDataTable();
            }
            [DebuggerNonUserCode()]
            internal void InitVars() {
                this.columnxCode_ = base.Columns["xCode_"];
                this.columnxCode = base.Columns["xCode"];
                this.columnxFullName = base.Columns["xFullName"];
                this.columnxRemain = base.Columns["xRemain"];
                this.columnxRemainABS = base.Columns["xRemainABS"];
            }
            [DebuggerNonUserCode()]
            private void InitClass() {
                base.Columns.Add(this.columnxCode_ = new DataColumn("xCode_", typeof(int), null, MappingType.Element));
                base.Columns.Add(this.columnxCode = new DataColumn("xCode", typeof(string), null, MappingType.Element));
                base.Columns.Add(this.columnxFullName = new DataColumn("xFullName", typeof(string), null, MappingType.Element));
                base.Columns.Add(this.columnxRemain = new DataColumn("xRemain", typeof(long), null, MappingType.Element));
                base.Columns.Add(this.columnxRemainABS = new DataColumn("xRemainABS", typeof(long), null, MappingType.Element));
            }
            [DebuggerNonUserCode()]
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new fCodeRemainRow(builder);
            }
            [DebuggerNonUserCode()]
            protected override Type GetRowType() {
                return typeof(fCodeRemainRow);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class fCodeRemainRow : DataRow {
            
            private fCodeRemainDataTable tablefCodeRemain;
            
            [DebuggerNonUserCode()]
            internal fCodeRemainRow(DataRowBuilder rb) : 
                    base(rb) {
                this.tablefCodeRemain = ((fCodeRemainDataTable)(this.Table));
            }
            [DebuggerNonUserCode()]
            public int xCode_ {
                get { return ((int)(this[this.tablefCodeRemain.xCode_Column])); }
                set { this[this.tablefCodeRemain.xCode_Column] = value; }
            }
            [DebuggerNonUserCode()]
            public string xFullName {
                get { return ((string)(this[this.tablefCodeRemain.xFullNameColumn])); }
                set { this[this.tablefCodeRemain.xFullNameColumn] = value; }
            }
            [DebuggerNonUserCode()]
            public long xRemain {
                get { return ((long)(this[this.tablefCodeRemain.xRemainColumn])); }
                set { this[this.tablefCodeRemain.xRemainColumn] = value; }
            }
            [DebuggerNonUserCode()]
            public long xRemainABS {
                get { return ((long)(this[this.tablefCodeRemain.xRemainABSColumn])); }
                set { this[this.tablefCodeRemain.xRemainABSColumn] = value; }
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class: each detail account's (unique's) balance at a date, Group edition (dbo.fUniqueRemain).
        ///</summary>
        [Serializable()]
        public partial class fUniqueRemainDataTable : TypedTableBase<fUniqueRemainRow> {
            
            private DataColumn columnxUnique_, columnxCode_, columnxCode, columnxFullName, columnxRemain, columnxRemainABS;
            
            [DebuggerNonUserCode()]
            public fUniqueRemainDataTable() {
                this.TableName = "fUniqueRemain";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            public DataColumn xUnique_Column { get { return this.columnxUnique_; } }
            public DataColumn xCode_Column { get { return this.columnxCode_; } }
            public DataColumn xCodeColumn { get { return this.columnxCode; } }
            public DataColumn xFullNameColumn { get { return this.columnxFullName; } }
            public DataColumn xRemainColumn { get { return this.columnxRemain; } }
            public DataColumn xRemainABSColumn { get { return this.columnxRemainABS; } }
            [DebuggerNonUserCode()] [Browsable(false)] public int Count { get { return this.Rows.Count; } }
            [DebuggerNonUserCode()] public fUniqueRemainRow this[int index] { get { return ((fUniqueRemainRow)(this.Rows[index])); } }
            
            [DebuggerNonUserCode()]
            public override DataTable Clone() {
                fUniqueRemainDataTable cln = ((fUniqueRemainDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            [DebuggerNonUserCode()]
            protected override DataTable CreateInstance() {
                return new fUniqueRemainDataTable();
            }
            [DebuggerNonUserCode()]
            internal void InitVars() {
                this.columnxUnique_ = base.Columns["xUnique_"];
                this.columnxCode_ = base.Columns["xCode_"];
                this.columnxCode = base.Columns["xCode"];
                this.columnxFullName = base.Columns["xFullName"];
                this.columnxRemain = base.Columns["xRemain"];
                this.columnxRemainABS = base.Columns["xRemainABS"];
            }
            [DebuggerNonUserCode()]
            private void InitClass() {
                base.Columns.Add(this.columnxUnique_ = new DataColumn("xUnique_", typeof(int), null, MappingType.Element));
                base.Columns.Add(this.columnxCode_ = new DataColumn("xCode_", typeof(int), null, MappingType.Element));
                base.Columns.Add(this.columnxCode = new DataColumn("xCode", typeof(string), null, MappingType.Element));
                base.Columns.Add(this.columnxFullName = new DataColumn("xFullName", typeof(string), null, MappingType.Element));
                base.Columns.Add(this.columnxRemain = new DataColumn("xRemain", typeof(long), null, MappingType.Element));
                base.Columns.Add(this.columnxRemainABS = new DataColumn("xRemainABS", typeof(long), null, MappingType.Element));
            }
            [DebuggerNonUserCode()]
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new fUniqueRemainRow(builder);
            }
            [DebuggerNonUserCode()]
            protected override Type GetRowType() {
                return typeof(fUniqueRemainRow);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class fUniqueRemainRow : DataRow {
            
            private fUniqueRemainDataTable tablefUniqueRemain;
            
            [DebuggerNonUserCode()]
            internal fUniqueRemainRow(DataRowBuilder rb) : 
                    base(rb) {
                this.tablefUniqueRemain = ((fUniqueRemainDataTable)(this.Table));
            }
            [DebuggerNonUserCode()]
            public int xUnique_ {
                get { return ((int)(this[this.tablefUniqueRemain.xUnique_Column])); }
                set { this[this.tablefUniqueRemain.xUnique_Column] = value; }
            }
            [DebuggerNonUserCode()]
            public int xCode_ {
                get { return ((int)(this[this.tablefUniqueRemain.xCode_Column])); }
                set { this[this.tablefUniqueRemain.xCode_Column] = value; }
            }
            [DebuggerNonUserCode()]
            public string xFullName {
                get { return ((string)(this[this.tablefUniqueRemain.xFullNameColumn])); }
                set { this[this.tablefUniqueRemain.xFullNameColumn] = value; }
            }
            [DebuggerNonUserCode()]
            public long xRemain {
                get { return ((long)(this[this.tablefUniqueRemain.xRemainColumn])); }
                set { this[this.tablefUniqueRemain.xRemainColumn] = value; }
            }
            [DebuggerNonUserCode()]
            public long xRemainABS {
                get { return ((long)(this[this.tablefUniqueRemain.xRemainABSColumn])); }
                set { this[this.tablefUniqueRemain.xRemainABSColumn] = value; }
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class: the detail accounts (uniques) of the Group edition.
        ///</summary>
        [Serializable()]
        public partial class spUnique_ComboDataTable : TypedTableBase<spUnique_ComboRow> {
            
            private DataColumn columnx_, columnxCode, columnxName;
            
            [DebuggerNonUserCode()]
            public spUnique_ComboDataTable() {
                this.TableName = "spUnique_Combo";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            public DataColumn x_Column { get { return this.columnx_; } }
            public DataColumn xCodeColumn { get { return this.columnxCode; } }
            public DataColumn xNameColumn { get { return this.columnxName; } }
            [DebuggerNonUserCode()] [Browsable(false)] public int Count { get { return this.Rows.Count; } }
            [DebuggerNonUserCode()] public spUnique_ComboRow this[int index] { get { return ((spUnique_ComboRow)(this.Rows[index])); } }
            
            [DebuggerNonUserCode()]
            public override DataTable Clone() {
                spUnique_ComboDataTable cln = ((spUnique_ComboDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            [DebuggerNonUserCode()]
            protected override DataTable CreateInstance() {
                return new spUnique_ComboDataTable();
            }
            [DebuggerNonUserCode()]
            internal void InitVars() {
                this.columnx_ = base.Columns["x_"];
                this.columnxCode = base.Columns["xCode"];
                this.columnxName = base.Columns["xName"];
            }
            [DebuggerNonUserCode()]
            private void InitClass() {
                base.Columns.Add(this.columnx_ = new DataColumn("x_", typeof(int), null, MappingType.Element));
                base.Columns.Add(this.columnxCode = new DataColumn("xCode", typeof(string), null, MappingType.Element));
                base.Columns.Add(this.columnxName = new DataColumn("xName", typeof(string), null, MappingType.Element));
            }
            [DebuggerNonUserCode()]
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new spUnique_ComboRow(builder);
            }
            [DebuggerNonUserCode()]
            protected override Type GetRowType() {
                return typeof(spUnique_ComboRow);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class spUnique_ComboRow : DataRow {
            
            private spUnique_ComboDataTable tablespUnique_Combo;
            
            [DebuggerNonUserCode()]
            internal spUnique_ComboRow(DataRowBuilder rb) : 
                    base(rb) {
                this.tablespUnique_Combo = ((spUnique_ComboDataTable)(this.Table));
            }
        }
        
        public partial class spCode_ComboSimpleRow {
            [DebuggerNonUserCode()]
            public int xCode_ {
                get { return ((int)(this[this.tablespCode_ComboSimple.xCode_Column])); }
                set { this[this.tablespCode_ComboSimple.xCode_Column] = value; }
            }
        }
        
        public partial class spSalaryCreditDetails_SelectRow {
            [DebuggerNonUserCode()]
            public long xCreditPrice {
                get { return ((long)(this[this.tablespSalaryCreditDetails_Select.xCreditPriceColumn])); }
                set { this[this.tablespSalaryCreditDetails_Select.xCreditPriceColumn] = value; }
            }
        }
    }
}
namespace Salary.dsSalaryCreditTableAdapters {
    
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [DesignerCategory("code")]
    [ToolboxItem(true)]
    public partial class fCodeRemainTableAdapter : SalaryCreditTableAdapterBase {
        
        [DebuggerNonUserCode()]
        protected override SqlCommand[] InitCommandCollection() {
            return new SqlCommand[] { this.NewCommand("SELECT xCode_, xCode, xFullName, xRemain, xRemainABS FROM dbo.fCodeRemain(@xCode_, @xPeriod_, @xDate, @xCenter_)", CommandType.Text,
                P("xCode_", SqlDbType.Int), P("xPeriod_", SqlDbType.Int), P("xDate", SqlDbType.NVarChar), P("xCenter_", SqlDbType.Int)) };
        }
        
        [DebuggerNonUserCode()]
        [DataObjectMethod(DataObjectMethodType.Fill, true)]
        public virtual int Fill(dsSalaryCredit.fCodeRemainDataTable dataTable, Nullable<int> xCode_, Nullable<int> xPeriod_, string xDate, Nullable<int> xCenter_) {
            return this.FillWith(dataTable, xCode_, xPeriod_, xDate, xCenter_);
        }
    }
    
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [DesignerCategory("code")]
    [ToolboxItem(true)]
    public partial class fUniqueRemainTableAdapter : SalaryCreditTableAdapterBase {
        
        [DebuggerNonUserCode()]
        protected override SqlCommand[] InitCommandCollection() {
            return new SqlCommand[] { this.NewCommand("SELECT xUnique_, xCode_, xCode, xFullName, xRemain, xRemainABS FROM dbo.fUniqueRemain(@xCode_, @xPeriod_, @xDate, @xCenter_)", CommandType.Text,
                P("xCode_", SqlDbType.Int), P("xPeriod_", SqlDbType.Int), P("xDate", SqlDbType.NVarChar), P("xCenter_", SqlDbType.Int)) };
        }
        
        [DebuggerNonUserCode()]
        [DataObjectMethod(DataObjectMethodType.Fill, true)]
        public virtual int Fill(dsSalaryCredit.fUniqueRemainDataTable dataTable, Nullable<int> xCode_, Nullable<int> xPeriod_, string xDate, Nullable<int> xCenter_) {
            return this.FillWith(dataTable, xCode_, xPeriod_, xDate, xCenter_);
        }
    }
    
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [DesignerCategory("code")]
    [ToolboxItem(true)]
    public partial class spUnique_ComboTableAdapter : SalaryCreditTableAdapterBase {
        
        [DebuggerNonUserCode()]
        protected override SqlCommand[] InitCommandCollection() {
            return new SqlCommand[] { this.NewCommand("dbo.spUnique_Combo", CommandType.StoredProcedure) };
        }
        
        [DebuggerNonUserCode()]
        [DataObjectMethod(DataObjectMethodType.Fill, true)]
        public virtual int Fill(dsSalaryCredit.spUnique_ComboDataTable dataTable) {
            return this.FillWith(dataTable);
        }
    }
    
    public partial class spCode_ComboSimpleTableAdapter {
        
        /// <summary>The persons' accounts (dbo.spCode_ComboSimple); the other part gives this adapter no command of its own.</summary>
        [DebuggerNonUserCode()]
        [DataObjectMethod(DataObjectMethodType.Fill, true)]
        public virtual int Fill(dsSalaryCredit.spCode_ComboSimpleDataTable dataTable, Nullable<int> xWithAll, Nullable<int> xLevel, Nullable<int> xParent_, Nullable<int> xCenter_, Nullable<int> xIsActive, Nullable<int> xCodeKind, Nullable<int> xUser_) {
            this.Adapter.SelectCommand = this.NewCommand("dbo.spCode_ComboSimple", CommandType.StoredProcedure,
                P("xWithAll", SqlDbType.Int), P("xLevel", SqlDbType.Int), P("xParent_", SqlDbType.Int), P("xCenter_", SqlDbType.Int),
                P("xIsActive", SqlDbType.Int), P("xCodeKind", SqlDbType.Int), P("xUser_", SqlDbType.Int));
            object[] values = new object[] { xWithAll, xLevel, xParent_, xCenter_, xIsActive, xCodeKind, xUser_ };
            for (int i = 0; (i < values.Length); i = (i + 1)) {
                this.Adapter.SelectCommand.Parameters[i].Value = (values[i] ?? DBNull.Value);
            }
            if ((this.ClearBeforeFill == true)) {
                dataTable.Clear();
            }
            return this.Adapter.Fill(dataTable);
        }
    }
}
