// Typed DataSet of the Excel column mapper (in memory, no adapters), in the style of the DataSet
// designer's generated code; only the tables, columns and members frmExcelMapper uses.
namespace Salary {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    public partial class dsExcelMapper : global::System.Data.DataSet {
        
        private tExcelColsDataTable tabletExcelCols;
        
        private tExcelMapperDataTable tabletExcelMapper;
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public dsExcelMapper() {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public tExcelColsDataTable tExcelCols {
            get {
                return this.tabletExcelCols;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public tExcelMapperDataTable tExcelMapper {
            get {
                return this.tabletExcelMapper;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitClass() {
            this.DataSetName = "dsExcelMapper";
            this.EnforceConstraints = true;
            this.tabletExcelCols = new tExcelColsDataTable();
            base.Tables.Add(this.tabletExcelCols);
            this.tabletExcelMapper = new tExcelMapperDataTable();
            base.Tables.Add(this.tabletExcelMapper);
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        public partial class tExcelColsDataTable : global::System.Data.TypedTableBase<tExcelColsRow> {
            
            private global::System.Data.DataColumn columnxExcelColName;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public tExcelColsDataTable() {
                this.TableName = "tExcelCols";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn xExcelColNameColumn { get { return this.columnxExcelColName; } }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public tExcelColsRow this[int index] {
                get {
                    return ((tExcelColsRow)(this.Rows[index]));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public tExcelColsRow AddtExcelColsRow(string xExcelColName) {
                tExcelColsRow rowtExcelColsRow = ((tExcelColsRow)(this.NewRow()));
                rowtExcelColsRow.ItemArray = new object[] {
                        xExcelColName};
                this.Rows.Add(rowtExcelColsRow);
                return rowtExcelColsRow;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                tExcelColsDataTable cln = ((tExcelColsDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new tExcelColsDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnxExcelColName = base.Columns["xExcelColName"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnxExcelColName = new global::System.Data.DataColumn("xExcelColName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnxExcelColName);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new tExcelColsRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(tExcelColsRow);
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        public partial class tExcelMapperDataTable : global::System.Data.TypedTableBase<tExcelMapperRow> {
            
            private global::System.Data.DataColumn columnxColName;
            private global::System.Data.DataColumn columnxColFarsi;
            private global::System.Data.DataColumn columnxDataType;
            private global::System.Data.DataColumn columnxExcelColName;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public tExcelMapperDataTable() {
                this.TableName = "tExcelMapper";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn xColNameColumn { get { return this.columnxColName; } }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn xColFarsiColumn { get { return this.columnxColFarsi; } }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn xDataTypeColumn { get { return this.columnxDataType; } }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn xExcelColNameColumn { get { return this.columnxExcelColName; } }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public tExcelMapperRow this[int index] {
                get {
                    return ((tExcelMapperRow)(this.Rows[index]));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public tExcelMapperRow AddtExcelMapperRow(string xColName, string xColFarsi, string xDataType, string xExcelColName) {
                tExcelMapperRow rowtExcelMapperRow = ((tExcelMapperRow)(this.NewRow()));
                rowtExcelMapperRow.ItemArray = new object[] {
                        xColName,
                        xColFarsi,
                        xDataType,
                        xExcelColName};
                this.Rows.Add(rowtExcelMapperRow);
                return rowtExcelMapperRow;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                tExcelMapperDataTable cln = ((tExcelMapperDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new tExcelMapperDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnxColName = base.Columns["xColName"];
                this.columnxColFarsi = base.Columns["xColFarsi"];
                this.columnxDataType = base.Columns["xDataType"];
                this.columnxExcelColName = base.Columns["xExcelColName"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnxColName = new global::System.Data.DataColumn("xColName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnxColName);
                this.columnxColFarsi = new global::System.Data.DataColumn("xColFarsi", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnxColFarsi);
                this.columnxDataType = new global::System.Data.DataColumn("xDataType", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnxDataType);
                this.columnxExcelColName = new global::System.Data.DataColumn("xExcelColName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnxExcelColName);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new tExcelMapperRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(tExcelMapperRow);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class tExcelColsRow : global::System.Data.DataRow {
            
            private tExcelColsDataTable tabletExcelCols;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal tExcelColsRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tabletExcelCols = ((tExcelColsDataTable)(this.Table));
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class. Its text columns read an empty cell as "".
        ///</summary>
        public partial class tExcelMapperRow : global::System.Data.DataRow {
            
            private tExcelMapperDataTable tabletExcelMapper;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal tExcelMapperRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tabletExcelMapper = ((tExcelMapperDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string xColName {
                get {
                    if (this.IsNull(this.tabletExcelMapper.xColNameColumn)) {
                        return string.Empty;
                    }
                    return ((string)(this[this.tabletExcelMapper.xColNameColumn]));
                }
                set {
                    this[this.tabletExcelMapper.xColNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string xColFarsi {
                get {
                    if (this.IsNull(this.tabletExcelMapper.xColFarsiColumn)) {
                        return string.Empty;
                    }
                    return ((string)(this[this.tabletExcelMapper.xColFarsiColumn]));
                }
                set {
                    this[this.tabletExcelMapper.xColFarsiColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string xDataType {
                get {
                    if (this.IsNull(this.tabletExcelMapper.xDataTypeColumn)) {
                        return string.Empty;
                    }
                    return ((string)(this[this.tabletExcelMapper.xDataTypeColumn]));
                }
                set {
                    this[this.tabletExcelMapper.xDataTypeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string xExcelColName {
                get {
                    if (this.IsNull(this.tabletExcelMapper.xExcelColNameColumn)) {
                        return string.Empty;
                    }
                    return ((string)(this[this.tabletExcelMapper.xExcelColNameColumn]));
                }
                set {
                    this[this.tabletExcelMapper.xExcelColNameColumn] = value;
                }
            }
        }
    }
}
