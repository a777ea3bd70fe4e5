// Typed DataSet for the monthly summary per person, in the style of the DataSet designer's
// generated code. The fixed columns are typed here; the month columns (sbp_1_m ... ad_12_m) come
// from the procedure's result and are added by Fill.
namespace Salary {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    public partial class dsSalaryAgentSummaryInMonth : global::System.Data.DataSet {
        
        private spSalaryAgentSummaryInMonthDataTable tablespSalaryAgentSummaryInMonth;
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public dsSalaryAgentSummaryInMonth() {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public spSalaryAgentSummaryInMonthDataTable spSalaryAgentSummaryInMonth {
            get {
                return this.tablespSalaryAgentSummaryInMonth;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitClass() {
            this.DataSetName = "dsSalaryAgentSummaryInMonth";
            this.EnforceConstraints = true;
            this.tablespSalaryAgentSummaryInMonth = new spSalaryAgentSummaryInMonthDataTable();
            base.Tables.Add(this.tablespSalaryAgentSummaryInMonth);
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        public partial class spSalaryAgentSummaryInMonthDataTable : global::System.Data.TypedTableBase<spSalaryAgentSummaryInMonthRow> {
            
            private global::System.Data.DataColumn columnxCode_;
            private global::System.Data.DataColumn columnxCode;
            private global::System.Data.DataColumn columnxCode_Name;
            private global::System.Data.DataColumn columnxFullName;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public spSalaryAgentSummaryInMonthDataTable() {
                this.TableName = "spSalaryAgentSummaryInMonth";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn xCode_Column { get { return this.columnxCode_; } }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn xCodeColumn { get { return this.columnxCode; } }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn xCode_NameColumn { get { return this.columnxCode_Name; } }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn xFullNameColumn { get { return this.columnxFullName; } }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public spSalaryAgentSummaryInMonthRow this[int index] {
                get {
                    return ((spSalaryAgentSummaryInMonthRow)(this.Rows[index]));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                spSalaryAgentSummaryInMonthDataTable cln = ((spSalaryAgentSummaryInMonthDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new spSalaryAgentSummaryInMonthDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnxCode_ = base.Columns["xCode_"];
                this.columnxCode = base.Columns["xCode"];
                this.columnxCode_Name = base.Columns["xCode_Name"];
                this.columnxFullName = base.Columns["xFullName"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnxCode_ = new global::System.Data.DataColumn("xCode_", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnxCode_);
                this.columnxCode = new global::System.Data.DataColumn("xCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnxCode);
                this.columnxCode_Name = new global::System.Data.DataColumn("xCode_Name", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnxCode_Name);
                this.columnxFullName = new global::System.Data.DataColumn("xFullName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnxFullName);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnxCode_}, true));
                this.columnxCode_.AllowDBNull = false;
                this.columnxCode_.Unique = true;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new spSalaryAgentSummaryInMonthRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(spSalaryAgentSummaryInMonthRow);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class spSalaryAgentSummaryInMonthRow : global::System.Data.DataRow {
            
            private spSalaryAgentSummaryInMonthDataTable tablespSalaryAgentSummaryInMonth;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal spSalaryAgentSummaryInMonthRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tablespSalaryAgentSummaryInMonth = ((spSalaryAgentSummaryInMonthDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int xCode_ {
                get {
                    return ((int)(this[this.tablespSalaryAgentSummaryInMonth.xCode_Column]));
                }
                set {
                    this[this.tablespSalaryAgentSummaryInMonth.xCode_Column] = value;
                }
            }
        }
    }
}
namespace Salary.dsSalaryAgentSummaryInMonthTableAdapters {
    
    
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    public partial class spSalaryAgentSummaryInMonthTableAdapter : global::System.ComponentModel.Component {
        
        private global::System.Data.SqlClient.SqlDataAdapter _adapter;
        
        private global::System.Data.SqlClient.SqlConnection _connection;
        
        private global::System.Data.SqlClient.SqlCommand[] _commandCollection;
        
        private bool _clearBeforeFill;
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public spSalaryAgentSummaryInMonthTableAdapter() {
            this.ClearBeforeFill = true;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected internal global::System.Data.SqlClient.SqlDataAdapter Adapter {
            get {
                if ((this._adapter == null)) {
                    this.InitAdapter();
                }
                return this._adapter;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal global::System.Data.SqlClient.SqlConnection Connection {
            get {
                if ((this._connection == null)) {
                    this.InitConnection();
                }
                return this._connection;
            }
            set {
                this._connection = value;
                for (int i = 0; (i < this.CommandCollection.Length); i = (i + 1)) {
                    if ((this.CommandCollection[i] != null)) {
                        ((global::System.Data.SqlClient.SqlCommand)(this.CommandCollection[i])).Connection = value;
                    }
                }
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected global::System.Data.SqlClient.SqlCommand[] CommandCollection {
            get {
                if ((this._commandCollection == null)) {
                    this.InitCommandCollection();
                }
                return this._commandCollection;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool ClearBeforeFill {
            get {
                return this._clearBeforeFill;
            }
            set {
                this._clearBeforeFill = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitAdapter() {
            this._adapter = new global::System.Data.SqlClient.SqlDataAdapter();
            global::System.Data.Common.DataTableMapping tableMapping = new global::System.Data.Common.DataTableMapping();
            tableMapping.SourceTable = "Table";
            tableMapping.DataSetTable = "spSalaryAgentSummaryInMonth";
            tableMapping.ColumnMappings.Add("xCode_", "xCode_");
            tableMapping.ColumnMappings.Add("xCode", "xCode");
            tableMapping.ColumnMappings.Add("xCode_Name", "xCode_Name");
            tableMapping.ColumnMappings.Add("xFullName", "xFullName");
            this._adapter.TableMappings.Add(tableMapping);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitConnection() {
            this._connection = new global::System.Data.SqlClient.SqlConnection();
            this._connection.ConnectionString = "Data Source=.;Initial Catalog=_AccTreeCoding;Integrated Security=True";
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitCommandCollection() {
            this._commandCollection = new global::System.Data.SqlClient.SqlCommand[1];
            this._commandCollection[0] = new global::System.Data.SqlClient.SqlCommand();
            this._commandCollection[0].Connection = this.Connection;
            this._commandCollection[0].CommandText = "dbo.spSalaryAgentSummaryInMonth";
            this._commandCollection[0].CommandType = global::System.Data.CommandType.StoredProcedure;
            this._commandCollection[0].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@RETURN_VALUE", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.ReturnValue, 10, 0, null, global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this._commandCollection[0].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@xYear", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.Input, 10, 0, null, global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, true)]
        public virtual int Fill(dsSalaryAgentSummaryInMonth.spSalaryAgentSummaryInMonthDataTable dataTable, global::System.Nullable<int> xYear) {
            this.Adapter.SelectCommand = this.CommandCollection[0];
            if ((xYear.HasValue == true)) {
                this.Adapter.SelectCommand.Parameters[1].Value = ((int)(xYear.Value));
            }
            else {
                this.Adapter.SelectCommand.Parameters[1].Value = global::System.DBNull.Value;
            }
            if ((this.ClearBeforeFill == true)) {
                dataTable.Clear();
            }
            int returnValue = this.Adapter.Fill(dataTable);
            return returnValue;
        }
        
    }
}
