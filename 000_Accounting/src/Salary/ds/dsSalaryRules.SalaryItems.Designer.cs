// More of the typed DataSet dsSalaryRules (its salary items part): spSalaryItem_Select and the title
// lookups of frmSalaryItem, in the style of the DataSet designer's generated code; only the tables,
// columns and members the form uses. The titles come from dbo._SearchTitle_Select(@xWithAll, @xCategory).
namespace Salary {
    
    
    public partial class dsSalaryRules {
        
        private spSalaryItem_SelectDataTable tablespSalaryItem_Select;
        
        private tItemCategotyDataTable tabletItemCategoty;
        
        private tItemKindDataTable tabletItemKind;
        
        private tIsWonderfulDataTable tabletIsWonderful;
        
        private tItemCodeKindDataTable tabletItemCodeKind;
        
        private tPaymentTypeDataTable tabletPaymentType;
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public spSalaryItem_SelectDataTable spSalaryItem_Select {
            get {
                return this.tablespSalaryItem_Select;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public tItemCategotyDataTable tItemCategoty {
            get {
                return this.tabletItemCategoty;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public tItemKindDataTable tItemKind {
            get {
                return this.tabletItemKind;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public tIsWonderfulDataTable tIsWonderful {
            get {
                return this.tabletIsWonderful;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public tItemCodeKindDataTable tItemCodeKind {
            get {
                return this.tabletItemCodeKind;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public tPaymentTypeDataTable tPaymentType {
            get {
                return this.tabletPaymentType;
            }
        }
        
        /// <summary>Called at the end of InitClass: adds this part's tables.</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitClass2() {
            this.tablespSalaryItem_Select = new spSalaryItem_SelectDataTable();
            base.Tables.Add(this.tablespSalaryItem_Select);
            this.tabletItemCategoty = new tItemCategotyDataTable();
            base.Tables.Add(this.tabletItemCategoty);
            this.tabletItemKind = new tItemKindDataTable();
            base.Tables.Add(this.tabletItemKind);
            this.tabletIsWonderful = new tIsWonderfulDataTable();
            base.Tables.Add(this.tabletIsWonderful);
            this.tabletItemCodeKind = new tItemCodeKindDataTable();
            base.Tables.Add(this.tabletItemCodeKind);
            this.tabletPaymentType = new tPaymentTypeDataTable();
            base.Tables.Add(this.tabletPaymentType);
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        public partial class spSalaryItem_SelectDataTable : global::System.Data.TypedTableBase<spSalaryItem_SelectRow> {
            
            private global::System.Data.DataColumn columnx_;
            private global::System.Data.DataColumn columnxSort;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public spSalaryItem_SelectDataTable() {
                this.TableName = "spSalaryItem_Select";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn x_Column { get { return this.columnx_; } }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn xSortColumn { get { return this.columnxSort; } }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public spSalaryItem_SelectRow this[int index] {
                get {
                    return ((spSalaryItem_SelectRow)(this.Rows[index]));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                spSalaryItem_SelectDataTable cln = ((spSalaryItem_SelectDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new spSalaryItem_SelectDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnx_ = base.Columns["x_"];
                this.columnxSort = base.Columns["xSort"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnx_ = new global::System.Data.DataColumn("x_", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnx_);
                foreach (string c in new string[] { "xItemName", "xENName" }) {
                    base.Columns.Add(new global::System.Data.DataColumn(c, typeof(string), null, global::System.Data.MappingType.Element));
                }
                base.Columns.Add(new global::System.Data.DataColumn("xClass", typeof(int), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("xClassName", typeof(string), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("xType", typeof(int), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("xTypeName", typeof(string), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("xNormalType", typeof(int), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("xIsActive", typeof(bool), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("xCode_", typeof(int), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("xDLType", typeof(int), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("xDLTypeName", typeof(string), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("xPaymentType", typeof(int), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("xPaymentCode_", typeof(int), null, global::System.Data.MappingType.Element));
                this.columnxSort = new global::System.Data.DataColumn("xSort", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnxSort);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnx_}, true));
                this.columnx_.AutoIncrement = true;
                this.columnx_.AutoIncrementSeed = -1;
                this.columnx_.AutoIncrementStep = -1;
                this.columnx_.AllowDBNull = false;
                this.columnx_.Unique = true;
                base.Columns["xIsActive"].DefaultValue = ((bool)(true));
                // The first titles, which the lookup boxes show for a new item.
                base.Columns["xClass"].DefaultValue = ((int)(1));
                base.Columns["xType"].DefaultValue = ((int)(1));
                base.Columns["xNormalType"].DefaultValue = ((int)(1));
                base.Columns["xDLType"].DefaultValue = ((int)(0));
                base.Columns["xPaymentType"].DefaultValue = ((int)(1));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new spSalaryItem_SelectRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(spSalaryItem_SelectRow);
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class of a title lookup (xIntValue, xTitle).
        ///</summary>
        [global::System.Serializable()]
        public abstract partial class TitleDataTable : global::System.Data.DataTable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected TitleDataTable(string tableName) {
                this.TableName = tableName;
                this.BeginInit();
                base.Columns.Add(new global::System.Data.DataColumn("xIntValue", typeof(int), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("xTitle", typeof(string), null, global::System.Data.MappingType.Element));
                this.EndInit();
            }
        }
        
        [global::System.Serializable()]
        public partial class tItemCategotyDataTable : TitleDataTable {
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public tItemCategotyDataTable() : base("tItemCategoty") { }
        }
        
        [global::System.Serializable()]
        public partial class tItemKindDataTable : TitleDataTable {
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public tItemKindDataTable() : base("tItemKind") { }
        }
        
        [global::System.Serializable()]
        public partial class tIsWonderfulDataTable : TitleDataTable {
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public tIsWonderfulDataTable() : base("tIsWonderful") { }
        }
        
        [global::System.Serializable()]
        public partial class tItemCodeKindDataTable : TitleDataTable {
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public tItemCodeKindDataTable() : base("tItemCodeKind") { }
        }
        
        [global::System.Serializable()]
        public partial class tPaymentTypeDataTable : TitleDataTable {
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public tPaymentTypeDataTable() : base("tPaymentType") { }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class spSalaryItem_SelectRow : global::System.Data.DataRow {
            
            private spSalaryItem_SelectDataTable tablespSalaryItem_Select;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal spSalaryItem_SelectRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tablespSalaryItem_Select = ((spSalaryItem_SelectDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int x_ {
                get {
                    return ((int)(this[this.tablespSalaryItem_Select.x_Column]));
                }
                set {
                    this[this.tablespSalaryItem_Select.x_Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int xSort {
                get {
                    try {
                        return ((int)(this[this.tablespSalaryItem_Select.xSortColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'xSort\' in table \'spSalaryItem_Select\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablespSalaryItem_Select.xSortColumn] = value;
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
    public partial class spSalaryItem_SelectTableAdapter : global::System.ComponentModel.Component {
        
        private global::System.Data.SqlClient.SqlDataAdapter _adapter;
        
        private global::System.Data.SqlClient.SqlConnection _connection;
        
        private global::System.Data.SqlClient.SqlCommand[] _commandCollection;
        
        private bool _clearBeforeFill;
        
        private static readonly string[] _itemColumns = new string[] { "xItemName", "xENName", "xClass", "xType", "xNormalType", "xIsActive", "xCode_", "xDLType", "xPaymentType", "xPaymentCode_", "xSort" };
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public spSalaryItem_SelectTableAdapter() {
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
                if ((this.Adapter.InsertCommand != null)) {
                    this.Adapter.InsertCommand.Connection = value;
                }
                if ((this.Adapter.DeleteCommand != null)) {
                    this.Adapter.DeleteCommand.Connection = value;
                }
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
        private static global::System.Data.SqlClient.SqlParameter ItemParameter(string column) {
            global::System.Data.SqlDbType t = (column == "xItemName" || column == "xENName") ? global::System.Data.SqlDbType.NVarChar : ((column == "xIsActive") ? global::System.Data.SqlDbType.Bit : global::System.Data.SqlDbType.Int);
            return new global::System.Data.SqlClient.SqlParameter("@" + column, t, 0, global::System.Data.ParameterDirection.Input, 0, 0, column, global::System.Data.DataRowVersion.Current, false, null, "", "", "");
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitAdapter() {
            this._adapter = new global::System.Data.SqlClient.SqlDataAdapter();
            global::System.Data.Common.DataTableMapping tableMapping = new global::System.Data.Common.DataTableMapping();
            tableMapping.SourceTable = "Table";
            tableMapping.DataSetTable = "spSalaryItem_Select";
            foreach (string c in new string[] { "x_", "xItemName", "xENName", "xClass", "xClassName", "xType", "xTypeName", "xNormalType", "xIsActive", "xCode_", "xDLType", "xDLTypeName", "xPaymentType", "xPaymentCode_", "xSort" }) {
                tableMapping.ColumnMappings.Add(c, c);
            }
            this._adapter.TableMappings.Add(tableMapping);
            this._adapter.DeleteCommand = new global::System.Data.SqlClient.SqlCommand();
            this._adapter.DeleteCommand.Connection = this.Connection;
            this._adapter.DeleteCommand.CommandText = "dbo.spSalaryItem_Delete";
            this._adapter.DeleteCommand.CommandType = global::System.Data.CommandType.StoredProcedure;
            this._adapter.DeleteCommand.UpdatedRowSource = global::System.Data.UpdateRowSource.None;
            this._adapter.DeleteCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@x_", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "x_", global::System.Data.DataRowVersion.Original, false, null, "", "", ""));
            // Insert and update return the saved row: the key of a new row and the titles come back into the row.
            this._adapter.InsertCommand = new global::System.Data.SqlClient.SqlCommand();
            this._adapter.InsertCommand.Connection = this.Connection;
            this._adapter.InsertCommand.CommandText = "dbo.spSalaryItem_Insert";
            this._adapter.InsertCommand.CommandType = global::System.Data.CommandType.StoredProcedure;
            this._adapter.InsertCommand.UpdatedRowSource = global::System.Data.UpdateRowSource.FirstReturnedRecord;
            foreach (string c in _itemColumns) {
                this._adapter.InsertCommand.Parameters.Add(ItemParameter(c));
            }
            this._adapter.UpdateCommand = new global::System.Data.SqlClient.SqlCommand();
            this._adapter.UpdateCommand.Connection = this.Connection;
            this._adapter.UpdateCommand.CommandText = "dbo.spSalaryItem_Update";
            this._adapter.UpdateCommand.CommandType = global::System.Data.CommandType.StoredProcedure;
            this._adapter.UpdateCommand.UpdatedRowSource = global::System.Data.UpdateRowSource.FirstReturnedRecord;
            this._adapter.UpdateCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@x_", global::System.Data.SqlDbType.Int, 0, global::System.Data.ParameterDirection.Input, 0, 0, "x_", global::System.Data.DataRowVersion.Original, false, null, "", "", ""));
            foreach (string c in _itemColumns) {
                this._adapter.UpdateCommand.Parameters.Add(ItemParameter(c));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitConnection() {
            this._connection = new global::System.Data.SqlClient.SqlConnection();
            this._connection.ConnectionString = "Data Source=(local);Initial Catalog=HesHesabdary_Data;Integrated Security=True";
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitCommandCollection() {
            this._commandCollection = new global::System.Data.SqlClient.SqlCommand[2];
            this._commandCollection[0] = new global::System.Data.SqlClient.SqlCommand();
            this._commandCollection[0].Connection = this.Connection;
            this._commandCollection[0].CommandText = "dbo.spSalaryItem_Select";
            this._commandCollection[0].CommandType = global::System.Data.CommandType.StoredProcedure;
            this._commandCollection[0].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@x_", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.Input, 10, 0, null, global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this._commandCollection[1] = new global::System.Data.SqlClient.SqlCommand();
            this._commandCollection[1].Connection = this.Connection;
            this._commandCollection[1].CommandText = "UPDATE dbo.tSalaryItem SET xSort = @xSort WHERE x_ = @x_";
            this._commandCollection[1].CommandType = global::System.Data.CommandType.Text;
            this._commandCollection[1].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@xSort", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.Input, 0, 0, "xSort", global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this._commandCollection[1].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@x_", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.Input, 0, 0, "x_", global::System.Data.DataRowVersion.Original, false, null, "", "", ""));
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, true)]
        public virtual int Fill(dsSalaryRules.spSalaryItem_SelectDataTable dataTable, global::System.Nullable<int> x_) {
            this.Adapter.SelectCommand = this.CommandCollection[0];
            if ((x_.HasValue == true)) {
                this.Adapter.SelectCommand.Parameters[0].Value = ((int)(x_.Value));
            }
            else {
                this.Adapter.SelectCommand.Parameters[0].Value = global::System.DBNull.Value;
            }
            if ((this.ClearBeforeFill == true)) {
                dataTable.Clear();
            }
            int returnValue = this.Adapter.Fill(dataTable);
            return returnValue;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Update, true)]
        public virtual int Update(dsSalaryRules.spSalaryItem_SelectDataTable dataTable) {
            return this.Adapter.Update(dataTable);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Update, false)]
        public virtual int UpdateRow(int xSort, int x_) {
            global::System.Data.SqlClient.SqlCommand command = this.CommandCollection[1];
            command.Parameters[0].Value = ((int)(xSort));
            command.Parameters[1].Value = ((int)(x_));
            global::System.Data.ConnectionState previousConnectionState = command.Connection.State;
            if (((command.Connection.State & global::System.Data.ConnectionState.Open) 
                        != global::System.Data.ConnectionState.Open)) {
                command.Connection.Open();
            }
            int returnValue;
            try {
                returnValue = command.ExecuteNonQuery();
            }
            finally {
                if ((previousConnectionState == global::System.Data.ConnectionState.Closed)) {
                    command.Connection.Close();
                }
            }
            return returnValue;
        }
    }
    
    /// <summary>
    ///The connection and command of a title lookup: dbo._SearchTitle_Select(@xWithAll, @xCategory).
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public abstract partial class TitleTableAdapter : global::System.ComponentModel.Component {
        
        private global::System.Data.SqlClient.SqlDataAdapter _adapter;
        
        private global::System.Data.SqlClient.SqlConnection _connection;
        
        private global::System.Data.SqlClient.SqlCommand _command;
        
        private bool _clearBeforeFill;
        
        private readonly string _tableName;
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected TitleTableAdapter(string tableName) {
            this._tableName = tableName;
            this.ClearBeforeFill = true;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected internal global::System.Data.SqlClient.SqlDataAdapter Adapter {
            get {
                if ((this._adapter == null)) {
                    this._adapter = new global::System.Data.SqlClient.SqlDataAdapter();
                    global::System.Data.Common.DataTableMapping tableMapping = new global::System.Data.Common.DataTableMapping();
                    tableMapping.SourceTable = "Table";
                    tableMapping.DataSetTable = this._tableName;
                    tableMapping.ColumnMappings.Add("xIntValue", "xIntValue");
                    tableMapping.ColumnMappings.Add("xTitle", "xTitle");
                    this._adapter.TableMappings.Add(tableMapping);
                    this._adapter.MissingMappingAction = global::System.Data.MissingMappingAction.Ignore;
                }
                return this._adapter;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal global::System.Data.SqlClient.SqlConnection Connection {
            get {
                if ((this._connection == null)) {
                    this._connection = new global::System.Data.SqlClient.SqlConnection();
                    this._connection.ConnectionString = "Data Source=(local);Initial Catalog=HesHesabdary_Data;Integrated Security=True";
                }
                return this._connection;
            }
            set {
                this._connection = value;
                if ((this._command != null)) {
                    this._command.Connection = value;
                }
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
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, true)]
        public virtual int Fill(global::System.Data.DataTable dataTable, global::System.Nullable<int> xWithAll, global::System.Nullable<int> xCategory) {
            if ((this._command == null)) {
                this._command = new global::System.Data.SqlClient.SqlCommand();
                this._command.CommandText = "dbo._SearchTitle_Select";
                this._command.CommandType = global::System.Data.CommandType.StoredProcedure;
                this._command.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@xWithAll", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.Input, 10, 0, null, global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
                this._command.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@xCategory", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.Input, 10, 0, null, global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            }
            this._command.Connection = this.Connection;
            this._command.Parameters[0].Value = xWithAll.HasValue ? ((object)(xWithAll.Value)) : global::System.DBNull.Value;
            this._command.Parameters[1].Value = xCategory.HasValue ? ((object)(xCategory.Value)) : global::System.DBNull.Value;
            this.Adapter.SelectCommand = this._command;
            if ((this.ClearBeforeFill == true)) {
                dataTable.Clear();
            }
            int returnValue = this.Adapter.Fill(dataTable);
            return returnValue;
        }
    }
    
    public partial class tItemCategotyTableAdapter : TitleTableAdapter {
        public tItemCategotyTableAdapter() : base("tItemCategoty") { }
    }
    
    public partial class tItemKindTableAdapter : TitleTableAdapter {
        public tItemKindTableAdapter() : base("tItemKind") { }
    }
    
    public partial class tIsWonderfulTableAdapter : TitleTableAdapter {
        public tIsWonderfulTableAdapter() : base("tIsWonderful") { }
    }
    
    public partial class tItemCodeKindTableAdapter : TitleTableAdapter {
        public tItemCodeKindTableAdapter() : base("tItemCodeKind") { }
    }
    
    public partial class tPaymentTypeTableAdapter : TitleTableAdapter {
        public tPaymentTypeTableAdapter() : base("tPaymentType") { }
    }
}
