// Typed DataSet for the salary rules (its spSalaryRulesInYear part), in the style of the
// DataSet designer's generated code; only the tables, columns and members the forms use.
namespace Salary {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    public partial class dsSalaryRules : global::System.Data.DataSet {
        
        private spSalaryRulesInYearDataTable tablespSalaryRulesInYear;
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public dsSalaryRules() {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public spSalaryRulesInYearDataTable spSalaryRulesInYear {
            get {
                return this.tablespSalaryRulesInYear;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitClass() {
            this.DataSetName = "dsSalaryRules";
            this.EnforceConstraints = true;
            this.tablespSalaryRulesInYear = new spSalaryRulesInYearDataTable();
            base.Tables.Add(this.tablespSalaryRulesInYear);
            this.InitClass2();
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        public partial class spSalaryRulesInYearDataTable : global::System.Data.TypedTableBase<spSalaryRulesInYearRow> {
            
            private global::System.Data.DataColumn columnx_;
            private global::System.Data.DataColumn columnxYear;
            private global::System.Data.DataColumn columnxSalaryDayPrice;
            private global::System.Data.DataColumn columnxSalaryBasePrice;
            private global::System.Data.DataColumn columnxChildPrice;
            private global::System.Data.DataColumn columnxMarryPrice;
            private global::System.Data.DataColumn columnxHousingPrice;
            private global::System.Data.DataColumn columnxFoodPrice;
            private global::System.Data.DataColumn columnxBaseYearsPrice;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public spSalaryRulesInYearDataTable() {
                this.TableName = "spSalaryRulesInYear";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn x_Column { get { return this.columnx_; } }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn xYearColumn { get { return this.columnxYear; } }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn xSalaryDayPriceColumn { get { return this.columnxSalaryDayPrice; } }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn xSalaryBasePriceColumn { get { return this.columnxSalaryBasePrice; } }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn xChildPriceColumn { get { return this.columnxChildPrice; } }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn xMarryPriceColumn { get { return this.columnxMarryPrice; } }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn xHousingPriceColumn { get { return this.columnxHousingPrice; } }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn xFoodPriceColumn { get { return this.columnxFoodPrice; } }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn xBaseYearsPriceColumn { get { return this.columnxBaseYearsPrice; } }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public spSalaryRulesInYearRow this[int index] {
                get {
                    return ((spSalaryRulesInYearRow)(this.Rows[index]));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                spSalaryRulesInYearDataTable cln = ((spSalaryRulesInYearDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new spSalaryRulesInYearDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnx_ = base.Columns["x_"];
                this.columnxYear = base.Columns["xYear"];
                this.columnxSalaryDayPrice = base.Columns["xSalaryDayPrice"];
                this.columnxSalaryBasePrice = base.Columns["xSalaryBasePrice"];
                this.columnxChildPrice = base.Columns["xChildPrice"];
                this.columnxMarryPrice = base.Columns["xMarryPrice"];
                this.columnxHousingPrice = base.Columns["xHousingPrice"];
                this.columnxFoodPrice = base.Columns["xFoodPrice"];
                this.columnxBaseYearsPrice = base.Columns["xBaseYearsPrice"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnx_ = new global::System.Data.DataColumn("x_", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnx_);
                this.columnxYear = new global::System.Data.DataColumn("xYear", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnxYear);
                this.columnxSalaryDayPrice = new global::System.Data.DataColumn("xSalaryDayPrice", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnxSalaryDayPrice);
                this.columnxSalaryBasePrice = new global::System.Data.DataColumn("xSalaryBasePrice", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnxSalaryBasePrice);
                this.columnxChildPrice = new global::System.Data.DataColumn("xChildPrice", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnxChildPrice);
                this.columnxMarryPrice = new global::System.Data.DataColumn("xMarryPrice", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnxMarryPrice);
                this.columnxHousingPrice = new global::System.Data.DataColumn("xHousingPrice", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnxHousingPrice);
                this.columnxFoodPrice = new global::System.Data.DataColumn("xFoodPrice", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnxFoodPrice);
                this.columnxBaseYearsPrice = new global::System.Data.DataColumn("xBaseYearsPrice", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnxBaseYearsPrice);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnx_}, true));
                this.columnx_.AllowDBNull = false;
                this.columnx_.Unique = true;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new spSalaryRulesInYearRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(spSalaryRulesInYearRow);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class spSalaryRulesInYearRow : global::System.Data.DataRow {
            
            private spSalaryRulesInYearDataTable tablespSalaryRulesInYear;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal spSalaryRulesInYearRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tablespSalaryRulesInYear = ((spSalaryRulesInYearDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int x_ {
                get {
                    return ((int)(this[this.tablespSalaryRulesInYear.x_Column]));
                }
                set {
                    this[this.tablespSalaryRulesInYear.x_Column] = value;
                }
            }
        }
    }
}
namespace Salary.dsSalaryRulesTableAdapters {
    
    
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    public partial class spSalaryRulesInYearTableAdapter : global::System.ComponentModel.Component {
        
        private global::System.Data.SqlClient.SqlDataAdapter _adapter;
        
        private global::System.Data.SqlClient.SqlConnection _connection;
        
        private global::System.Data.SqlClient.SqlCommand[] _commandCollection;
        
        private bool _clearBeforeFill;
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public spSalaryRulesInYearTableAdapter() {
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
                if ((this.Adapter.UpdateCommand != null)) {
                    this.Adapter.UpdateCommand.Connection = value;
                }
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
            tableMapping.DataSetTable = "spSalaryRulesInYear";
            tableMapping.ColumnMappings.Add("x_", "x_");
            tableMapping.ColumnMappings.Add("xYear", "xYear");
            tableMapping.ColumnMappings.Add("xSalaryDayPrice", "xSalaryDayPrice");
            tableMapping.ColumnMappings.Add("xSalaryBasePrice", "xSalaryBasePrice");
            tableMapping.ColumnMappings.Add("xChildPrice", "xChildPrice");
            tableMapping.ColumnMappings.Add("xMarryPrice", "xMarryPrice");
            tableMapping.ColumnMappings.Add("xHousingPrice", "xHousingPrice");
            tableMapping.ColumnMappings.Add("xFoodPrice", "xFoodPrice");
            tableMapping.ColumnMappings.Add("xBaseYearsPrice", "xBaseYearsPrice");
            this._adapter.TableMappings.Add(tableMapping);
            this._adapter.UpdateCommand = new global::System.Data.SqlClient.SqlCommand();
            this._adapter.UpdateCommand.Connection = this.Connection;
            this._adapter.UpdateCommand.CommandText = "UPDATE dbo.tSalaryRulesInYear SET xSalaryDayPrice = @xSalaryDayPrice, xSalaryBasePrice = @xSalaryBasePrice, xChildPrice = @xChildPrice, xMarryPrice = @xMarryPrice, xHousingPrice = @xHousingPrice, xFoodPrice = @xFoodPrice, xBaseYearsPrice = @xBaseYearsPrice WHERE x_ = @Original_x_";
            this._adapter.UpdateCommand.CommandType = global::System.Data.CommandType.Text;
            foreach (string c in new string[] { "xSalaryDayPrice", "xSalaryBasePrice", "xChildPrice", "xMarryPrice", "xHousingPrice", "xFoodPrice", "xBaseYearsPrice" }) {
                this._adapter.UpdateCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@" + c, global::System.Data.SqlDbType.BigInt, 0, global::System.Data.ParameterDirection.Input, 0, 0, c, global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            }
            this._adapter.UpdateCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@Original_x_", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "x_", global::System.Data.DataRowVersion.Original, false, null, "", "", ""));
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitConnection() {
            this._connection = new global::System.Data.SqlClient.SqlConnection();
            this._connection.ConnectionString = "Data Source=(local);Initial Catalog=HesHesabdary_Data;Integrated Security=True";
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitCommandCollection() {
            this._commandCollection = new global::System.Data.SqlClient.SqlCommand[1];
            this._commandCollection[0] = new global::System.Data.SqlClient.SqlCommand();
            this._commandCollection[0].Connection = this.Connection;
            this._commandCollection[0].CommandText = "dbo.spSalaryRulesInYear";
            this._commandCollection[0].CommandType = global::System.Data.CommandType.StoredProcedure;
            this._commandCollection[0].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@RETURN_VALUE", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.ReturnValue, 10, 0, null, global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this._commandCollection[0].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@Year", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.Input, 10, 0, null, global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, true)]
        public virtual int Fill(dsSalaryRules.spSalaryRulesInYearDataTable dataTable) {
            this.Adapter.SelectCommand = this.CommandCollection[0];
            this.Adapter.SelectCommand.Parameters[1].Value = int.Parse(Lib.Util.xCurPeriodYaer);
            if ((this.ClearBeforeFill == true)) {
                dataTable.Clear();
            }
            int returnValue = this.Adapter.Fill(dataTable);
            return returnValue;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Update, true)]
        public virtual int Update(dsSalaryRules.spSalaryRulesInYearDataTable dataTable) {
            return this.Adapter.Update(dataTable);
        }
    }
}
