// Typed DataSet of the production invoices (Product.Input.ds.dsProductFactor), in the style of the DataSet
// designer's generated code; only the tables, columns, relations and adapters frmProductFactor uses. The
// adapters call the procedures of db/55_productfactor.sql. xPrice and xPriceSum of the header are text: the
// form binds them to the Text of price boxes, which carries thousands separators (the procedures strip them).
namespace Product.Input.ds {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    public partial class dsProductFactor : global::System.Data.DataSet {
        
        private spProductFactor_SelectDataTable tablespProductFactor_Select;
        private spProductFactorDetails_SelectDataTable tablespProductFactorDetails_Select;
        private spProductFactorDerives_SelectDataTable tablespProductFactorDerives_Select;
        private spProductFactorCostSharedDataTable tablespProductFactorCostShared;
        private spProduct_ComboDataTable tablespProduct_Combo;
        private spMatter_ComboDataTable tablespMatter_Combo;
        private spDepot_ComboDataTable tablespDepot_Combo;
        private SecUser_ComboDataTable tableSecUser_Combo;
        private spProductDetails_SelectDataTable tablespProductDetails_Select;
        private spProductDerives_SelectDataTable tablespProductDerives_Select;
        
        private global::System.Data.DataRelation relationFK_spProductFactor_Select_spProductFactorDetails_Select;
        private global::System.Data.DataRelation relationFK_spProductFactor_Select_spProductFactorDerives_Select;
        
        public dsProductFactor() {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }
        
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public spProductFactor_SelectDataTable spProductFactor_Select {
            get {
                return this.tablespProductFactor_Select;
            }
        }
        
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public spProductFactorDetails_SelectDataTable spProductFactorDetails_Select {
            get {
                return this.tablespProductFactorDetails_Select;
            }
        }
        
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public spProductFactorDerives_SelectDataTable spProductFactorDerives_Select {
            get {
                return this.tablespProductFactorDerives_Select;
            }
        }
        
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public spProductFactorCostSharedDataTable spProductFactorCostShared {
            get {
                return this.tablespProductFactorCostShared;
            }
        }
        
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public spProduct_ComboDataTable spProduct_Combo {
            get {
                return this.tablespProduct_Combo;
            }
        }
        
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public spMatter_ComboDataTable spMatter_Combo {
            get {
                return this.tablespMatter_Combo;
            }
        }
        
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public spDepot_ComboDataTable spDepot_Combo {
            get {
                return this.tablespDepot_Combo;
            }
        }
        
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public SecUser_ComboDataTable SecUser_Combo {
            get {
                return this.tableSecUser_Combo;
            }
        }
        
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public spProductDetails_SelectDataTable spProductDetails_Select {
            get {
                return this.tablespProductDetails_Select;
            }
        }
        
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public spProductDerives_SelectDataTable spProductDerives_Select {
            get {
                return this.tablespProductDerives_Select;
            }
        }
        
        private void InitClass() {
            this.DataSetName = "dsProductFactor";
            this.EnforceConstraints = true;
            this.tablespProductFactor_Select = new spProductFactor_SelectDataTable();
            base.Tables.Add(this.tablespProductFactor_Select);
            this.tablespProductFactorDetails_Select = new spProductFactorDetails_SelectDataTable();
            base.Tables.Add(this.tablespProductFactorDetails_Select);
            this.tablespProductFactorDerives_Select = new spProductFactorDerives_SelectDataTable();
            base.Tables.Add(this.tablespProductFactorDerives_Select);
            this.tablespProductFactorCostShared = new spProductFactorCostSharedDataTable();
            base.Tables.Add(this.tablespProductFactorCostShared);
            this.tablespProduct_Combo = new spProduct_ComboDataTable();
            base.Tables.Add(this.tablespProduct_Combo);
            this.tablespMatter_Combo = new spMatter_ComboDataTable();
            base.Tables.Add(this.tablespMatter_Combo);
            this.tablespDepot_Combo = new spDepot_ComboDataTable();
            base.Tables.Add(this.tablespDepot_Combo);
            this.tableSecUser_Combo = new SecUser_ComboDataTable();
            base.Tables.Add(this.tableSecUser_Combo);
            this.tablespProductDetails_Select = new spProductDetails_SelectDataTable();
            base.Tables.Add(this.tablespProductDetails_Select);
            this.tablespProductDerives_Select = new spProductDerives_SelectDataTable();
            base.Tables.Add(this.tablespProductDerives_Select);
            this.relationFK_spProductFactor_Select_spProductFactorDetails_Select = new global::System.Data.DataRelation("FK_spProductFactor_Select_spProductFactorDetails_Select", new global::System.Data.DataColumn[] {
                        this.tablespProductFactor_Select.Columns["x_"]}, new global::System.Data.DataColumn[] {
                        this.tablespProductFactorDetails_Select.Columns["xProductFactor_"]}, true);
            this.Relations.Add(this.relationFK_spProductFactor_Select_spProductFactorDetails_Select);
            this.relationFK_spProductFactor_Select_spProductFactorDerives_Select = new global::System.Data.DataRelation("FK_spProductFactor_Select_spProductFactorDerives_Select", new global::System.Data.DataColumn[] {
                        this.tablespProductFactor_Select.Columns["x_"]}, new global::System.Data.DataColumn[] {
                        this.tablespProductFactorDerives_Select.Columns["xProductFactor_"]}, true);
            this.Relations.Add(this.relationFK_spProductFactor_Select_spProductFactorDerives_Select);
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        public partial class spProductFactor_SelectDataTable : global::System.Data.TypedTableBase<spProductFactor_SelectRow> {
            
            private global::System.Data.DataColumn columnx_;
            private global::System.Data.DataColumn columnxNo;
            private global::System.Data.DataColumn columnxDate;
            private global::System.Data.DataColumn columnxPeriod_;
            private global::System.Data.DataColumn columnxProduct_;
            private global::System.Data.DataColumn columnxDepot_;
            private global::System.Data.DataColumn columnxPrdDepot_;
            private global::System.Data.DataColumn columnxAmount;
            private global::System.Data.DataColumn columnxPrice;
            private global::System.Data.DataColumn columnxPriceSum;
            private global::System.Data.DataColumn columnxUser_Creator_;
            private global::System.Data.DataColumn columnxUser_Editor_;
            
            public spProductFactor_SelectDataTable() {
                this.TableName = "spProductFactor_Select";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            public global::System.Data.DataColumn x_Column { get { return this.columnx_; } }
            public global::System.Data.DataColumn xNoColumn { get { return this.columnxNo; } }
            public global::System.Data.DataColumn xDateColumn { get { return this.columnxDate; } }
            public global::System.Data.DataColumn xPeriod_Column { get { return this.columnxPeriod_; } }
            public global::System.Data.DataColumn xProduct_Column { get { return this.columnxProduct_; } }
            public global::System.Data.DataColumn xDepot_Column { get { return this.columnxDepot_; } }
            public global::System.Data.DataColumn xPrdDepot_Column { get { return this.columnxPrdDepot_; } }
            public global::System.Data.DataColumn xAmountColumn { get { return this.columnxAmount; } }
            public global::System.Data.DataColumn xPriceColumn { get { return this.columnxPrice; } }
            public global::System.Data.DataColumn xPriceSumColumn { get { return this.columnxPriceSum; } }
            public global::System.Data.DataColumn xUser_Creator_Column { get { return this.columnxUser_Creator_; } }
            public global::System.Data.DataColumn xUser_Editor_Column { get { return this.columnxUser_Editor_; } }
            
            [global::System.ComponentModel.Browsable(false)]
            public int Count { get { return this.Rows.Count; } }
            
            public spProductFactor_SelectRow this[int index] { get { return ((spProductFactor_SelectRow)(this.Rows[index])); } }
            
            public override global::System.Data.DataTable Clone() {
                spProductFactor_SelectDataTable cln = ((spProductFactor_SelectDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new spProductFactor_SelectDataTable();
            }
            
            internal void InitVars() {
                this.columnx_ = base.Columns["x_"];
                this.columnxNo = base.Columns["xNo"];
                this.columnxDate = base.Columns["xDate"];
                this.columnxPeriod_ = base.Columns["xPeriod_"];
                this.columnxProduct_ = base.Columns["xProduct_"];
                this.columnxDepot_ = base.Columns["xDepot_"];
                this.columnxPrdDepot_ = base.Columns["xPrdDepot_"];
                this.columnxAmount = base.Columns["xAmount"];
                this.columnxPrice = base.Columns["xPrice"];
                this.columnxPriceSum = base.Columns["xPriceSum"];
                this.columnxUser_Creator_ = base.Columns["xUser_Creator_"];
                this.columnxUser_Editor_ = base.Columns["xUser_Editor_"];
            }
            
            private void InitClass() {
                this.columnx_ = new global::System.Data.DataColumn("x_", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnx_);
                this.columnxNo = new global::System.Data.DataColumn("xNo", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnxNo);
                this.columnxDate = new global::System.Data.DataColumn("xDate", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnxDate);
                this.columnxPeriod_ = new global::System.Data.DataColumn("xPeriod_", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnxPeriod_);
                this.columnxProduct_ = new global::System.Data.DataColumn("xProduct_", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnxProduct_);
                base.Columns.Add("xMatter_", typeof(int));
                this.columnxDepot_ = new global::System.Data.DataColumn("xDepot_", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnxDepot_);
                this.columnxPrdDepot_ = new global::System.Data.DataColumn("xPrdDepot_", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnxPrdDepot_);
                this.columnxAmount = new global::System.Data.DataColumn("xAmount", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnxAmount);
                this.columnxPrice = new global::System.Data.DataColumn("xPrice", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnxPrice);
                this.columnxPriceSum = new global::System.Data.DataColumn("xPriceSum", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnxPriceSum);
                base.Columns.Add("xExpense", typeof(long));
                base.Columns.Add("xSum", typeof(long));
                base.Columns.Add("xSumCostPrice", typeof(long));
                base.Columns.Add("xIsLocked", typeof(bool));
                base.Columns.Add("xCanRegSouDepotInDetails", typeof(bool));
                this.columnxUser_Creator_ = new global::System.Data.DataColumn("xUser_Creator_", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnxUser_Creator_);
                this.columnxUser_Editor_ = new global::System.Data.DataColumn("xUser_Editor_", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnxUser_Editor_);
                base.Columns.Add("xRegistrationDate", typeof(string));
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnx_}, true));
                this.columnx_.AutoIncrement = true;
                this.columnx_.AutoIncrementSeed = -1;
                this.columnx_.AutoIncrementStep = -1;
                this.columnx_.AllowDBNull = false;
                this.columnx_.Unique = true;
                base.Columns["xIsLocked"].DefaultValue = ((bool)(false));
                base.Columns["xCanRegSouDepotInDetails"].DefaultValue = ((bool)(false));
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new spProductFactor_SelectRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(spProductFactor_SelectRow);
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        public partial class spProductFactorDetails_SelectDataTable : global::System.Data.TypedTableBase<spProductFactorDetails_SelectRow> {
            
            private global::System.Data.DataColumn columnx_;
            private global::System.Data.DataColumn columnxProductFactor_;
            private global::System.Data.DataColumn columnxMatter_;
            private global::System.Data.DataColumn columnxDepot_;
            private global::System.Data.DataColumn columnxAmount;
            
            public spProductFactorDetails_SelectDataTable() {
                this.TableName = "spProductFactorDetails_Select";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            public global::System.Data.DataColumn x_Column { get { return this.columnx_; } }
            public global::System.Data.DataColumn xProductFactor_Column { get { return this.columnxProductFactor_; } }
            public global::System.Data.DataColumn xMatter_Column { get { return this.columnxMatter_; } }
            public global::System.Data.DataColumn xDepot_Column { get { return this.columnxDepot_; } }
            public global::System.Data.DataColumn xAmountColumn { get { return this.columnxAmount; } }
            
            [global::System.ComponentModel.Browsable(false)]
            public int Count { get { return this.Rows.Count; } }
            
            public spProductFactorDetails_SelectRow this[int index] { get { return ((spProductFactorDetails_SelectRow)(this.Rows[index])); } }
            
            public override global::System.Data.DataTable Clone() {
                spProductFactorDetails_SelectDataTable cln = ((spProductFactorDetails_SelectDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new spProductFactorDetails_SelectDataTable();
            }
            
            internal void InitVars() {
                this.columnx_ = base.Columns["x_"];
                this.columnxProductFactor_ = base.Columns["xProductFactor_"];
                this.columnxMatter_ = base.Columns["xMatter_"];
                this.columnxDepot_ = base.Columns["xDepot_"];
                this.columnxAmount = base.Columns["xAmount"];
            }
            
            private void InitClass() {
                this.columnx_ = new global::System.Data.DataColumn("x_", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnx_);
                this.columnxProductFactor_ = new global::System.Data.DataColumn("xProductFactor_", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnxProductFactor_);
                this.columnxMatter_ = new global::System.Data.DataColumn("xMatter_", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnxMatter_);
                this.columnxDepot_ = new global::System.Data.DataColumn("xDepot_", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnxDepot_);
                base.Columns.Add("xDepotNo", typeof(string));
                base.Columns.Add("xMatterCode", typeof(string));
                base.Columns.Add("xMatterName", typeof(string));
                this.columnxAmount = new global::System.Data.DataColumn("xAmount", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnxAmount);
                base.Columns.Add("xPrice", typeof(long));
                base.Columns.Add("xSum", typeof(long));
                base.Columns.Add("xUnit_Name", typeof(string));
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnx_}, true));
                this.columnx_.AutoIncrement = true;
                this.columnx_.AutoIncrementSeed = -1;
                this.columnx_.AutoIncrementStep = -1;
                this.columnx_.AllowDBNull = false;
                this.columnx_.Unique = true;
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new spProductFactorDetails_SelectRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(spProductFactorDetails_SelectRow);
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        public partial class spProductFactorDerives_SelectDataTable : global::System.Data.TypedTableBase<spProductFactorDerives_SelectRow> {
            
            private global::System.Data.DataColumn columnx_;
            private global::System.Data.DataColumn columnxProductFactor_;
            private global::System.Data.DataColumn columnxMatter_;
            private global::System.Data.DataColumn columnxDepot_;
            private global::System.Data.DataColumn columnxAmount;
            
            public spProductFactorDerives_SelectDataTable() {
                this.TableName = "spProductFactorDerives_Select";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            public global::System.Data.DataColumn x_Column { get { return this.columnx_; } }
            public global::System.Data.DataColumn xProductFactor_Column { get { return this.columnxProductFactor_; } }
            public global::System.Data.DataColumn xMatter_Column { get { return this.columnxMatter_; } }
            public global::System.Data.DataColumn xDepot_Column { get { return this.columnxDepot_; } }
            public global::System.Data.DataColumn xAmountColumn { get { return this.columnxAmount; } }
            
            [global::System.ComponentModel.Browsable(false)]
            public int Count { get { return this.Rows.Count; } }
            
            public spProductFactorDerives_SelectRow this[int index] { get { return ((spProductFactorDerives_SelectRow)(this.Rows[index])); } }
            
            public override global::System.Data.DataTable Clone() {
                spProductFactorDerives_SelectDataTable cln = ((spProductFactorDerives_SelectDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new spProductFactorDerives_SelectDataTable();
            }
            
            internal void InitVars() {
                this.columnx_ = base.Columns["x_"];
                this.columnxProductFactor_ = base.Columns["xProductFactor_"];
                this.columnxMatter_ = base.Columns["xMatter_"];
                this.columnxDepot_ = base.Columns["xDepot_"];
                this.columnxAmount = base.Columns["xAmount"];
            }
            
            private void InitClass() {
                this.columnx_ = new global::System.Data.DataColumn("x_", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnx_);
                this.columnxProductFactor_ = new global::System.Data.DataColumn("xProductFactor_", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnxProductFactor_);
                this.columnxMatter_ = new global::System.Data.DataColumn("xMatter_", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnxMatter_);
                this.columnxDepot_ = new global::System.Data.DataColumn("xDepot_", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnxDepot_);
                base.Columns.Add("xDepotNo", typeof(string));
                base.Columns.Add("xMatterCode", typeof(string));
                base.Columns.Add("xMatterName", typeof(string));
                this.columnxAmount = new global::System.Data.DataColumn("xAmount", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnxAmount);
                base.Columns.Add("xPrice", typeof(long));
                base.Columns.Add("xSum", typeof(long));
                base.Columns.Add("xUnit_Name", typeof(string));
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnx_}, true));
                this.columnx_.AutoIncrement = true;
                this.columnx_.AutoIncrementSeed = -1;
                this.columnx_.AutoIncrementStep = -1;
                this.columnx_.AllowDBNull = false;
                this.columnx_.Unique = true;
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new spProductFactorDerives_SelectRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(spProductFactorDerives_SelectRow);
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        public partial class spProductFactorCostSharedDataTable : global::System.Data.TypedTableBase<spProductFactorCostSharedRow> {
            
            
            public spProductFactorCostSharedDataTable() {
                this.TableName = "spProductFactorCostShared";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            
            [global::System.ComponentModel.Browsable(false)]
            public int Count { get { return this.Rows.Count; } }
            
            public spProductFactorCostSharedRow this[int index] { get { return ((spProductFactorCostSharedRow)(this.Rows[index])); } }
            
            public override global::System.Data.DataTable Clone() {
                spProductFactorCostSharedDataTable cln = ((spProductFactorCostSharedDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new spProductFactorCostSharedDataTable();
            }
            
            internal void InitVars() {
            }
            
            private void InitClass() {
                base.Columns.Add("xDate", typeof(string));
                base.Columns.Add("xCode", typeof(string));
                base.Columns.Add("xCode_Name", typeof(string));
                base.Columns.Add("xPrice", typeof(long));
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new spProductFactorCostSharedRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(spProductFactorCostSharedRow);
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        public partial class spProduct_ComboDataTable : global::System.Data.TypedTableBase<spProduct_ComboRow> {
            
            private global::System.Data.DataColumn columnx_;
            
            public spProduct_ComboDataTable() {
                this.TableName = "spProduct_Combo";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            public global::System.Data.DataColumn x_Column { get { return this.columnx_; } }
            
            [global::System.ComponentModel.Browsable(false)]
            public int Count { get { return this.Rows.Count; } }
            
            public spProduct_ComboRow this[int index] { get { return ((spProduct_ComboRow)(this.Rows[index])); } }
            
            public override global::System.Data.DataTable Clone() {
                spProduct_ComboDataTable cln = ((spProduct_ComboDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new spProduct_ComboDataTable();
            }
            
            internal void InitVars() {
                this.columnx_ = base.Columns["x_"];
            }
            
            private void InitClass() {
                this.columnx_ = new global::System.Data.DataColumn("x_", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnx_);
                base.Columns.Add("xMatter_", typeof(int));
                base.Columns.Add("xMatterCode", typeof(string));
                base.Columns.Add("xMatterName", typeof(string));
                base.Columns.Add("xFinalValue", typeof(long));
                base.Columns.Add("xPackageCount", typeof(decimal));
                base.Columns.Add("xExpense", typeof(long));
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new spProduct_ComboRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(spProduct_ComboRow);
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        public partial class spMatter_ComboDataTable : global::System.Data.TypedTableBase<spMatter_ComboRow> {
            
            private global::System.Data.DataColumn columnx_;
            
            public spMatter_ComboDataTable() {
                this.TableName = "spMatter_Combo";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            public global::System.Data.DataColumn x_Column { get { return this.columnx_; } }
            
            [global::System.ComponentModel.Browsable(false)]
            public int Count { get { return this.Rows.Count; } }
            
            public spMatter_ComboRow this[int index] { get { return ((spMatter_ComboRow)(this.Rows[index])); } }
            
            public override global::System.Data.DataTable Clone() {
                spMatter_ComboDataTable cln = ((spMatter_ComboDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new spMatter_ComboDataTable();
            }
            
            internal void InitVars() {
                this.columnx_ = base.Columns["x_"];
            }
            
            private void InitClass() {
                this.columnx_ = new global::System.Data.DataColumn("x_", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnx_);
                base.Columns.Add("xMatterCode", typeof(string));
                base.Columns.Add("xBarCode", typeof(string));
                base.Columns.Add("xMatterName", typeof(string));
                base.Columns.Add("xUnit_", typeof(int));
                base.Columns.Add("xUnit_Name", typeof(string));
                base.Columns.Add("xBuyPrice", typeof(decimal));
                base.Columns.Add("xMatterPath", typeof(string));
                base.Columns.Add("xPackageCount", typeof(decimal));
                base.Columns.Add("xSellTax", typeof(decimal));
                base.Columns.Add("xBuyTax", typeof(decimal));
                base.Columns.Add("xAmountRemain", typeof(decimal));
                base.Columns.Add("xShowExpress", typeof(string));
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new spMatter_ComboRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(spMatter_ComboRow);
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        public partial class spDepot_ComboDataTable : global::System.Data.TypedTableBase<spDepot_ComboRow> {
            
            private global::System.Data.DataColumn columnx_;
            
            public spDepot_ComboDataTable() {
                this.TableName = "spDepot_Combo";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            public global::System.Data.DataColumn x_Column { get { return this.columnx_; } }
            
            [global::System.ComponentModel.Browsable(false)]
            public int Count { get { return this.Rows.Count; } }
            
            public spDepot_ComboRow this[int index] { get { return ((spDepot_ComboRow)(this.Rows[index])); } }
            
            public override global::System.Data.DataTable Clone() {
                spDepot_ComboDataTable cln = ((spDepot_ComboDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new spDepot_ComboDataTable();
            }
            
            internal void InitVars() {
                this.columnx_ = base.Columns["x_"];
            }
            
            private void InitClass() {
                this.columnx_ = new global::System.Data.DataColumn("x_", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnx_);
                base.Columns.Add("xDepotNo", typeof(string));
                base.Columns.Add("xDepot_Name", typeof(string));
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new spDepot_ComboRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(spDepot_ComboRow);
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        public partial class SecUser_ComboDataTable : global::System.Data.TypedTableBase<SecUser_ComboRow> {
            
            private global::System.Data.DataColumn columnx_;
            
            public SecUser_ComboDataTable() {
                this.TableName = "SecUser_Combo";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            public global::System.Data.DataColumn x_Column { get { return this.columnx_; } }
            
            [global::System.ComponentModel.Browsable(false)]
            public int Count { get { return this.Rows.Count; } }
            
            public SecUser_ComboRow this[int index] { get { return ((SecUser_ComboRow)(this.Rows[index])); } }
            
            public override global::System.Data.DataTable Clone() {
                SecUser_ComboDataTable cln = ((SecUser_ComboDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new SecUser_ComboDataTable();
            }
            
            internal void InitVars() {
                this.columnx_ = base.Columns["x_"];
            }
            
            private void InitClass() {
                this.columnx_ = new global::System.Data.DataColumn("x_", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnx_);
                base.Columns.Add("xUserName", typeof(string));
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new SecUser_ComboRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(SecUser_ComboRow);
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        public partial class spProductDetails_SelectDataTable : global::System.Data.TypedTableBase<spProductDetails_SelectRow> {
            
            private global::System.Data.DataColumn columnx_;
            
            public spProductDetails_SelectDataTable() {
                this.TableName = "spProductDetails_Select";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            public global::System.Data.DataColumn x_Column { get { return this.columnx_; } }
            
            [global::System.ComponentModel.Browsable(false)]
            public int Count { get { return this.Rows.Count; } }
            
            public spProductDetails_SelectRow this[int index] { get { return ((spProductDetails_SelectRow)(this.Rows[index])); } }
            
            public override global::System.Data.DataTable Clone() {
                spProductDetails_SelectDataTable cln = ((spProductDetails_SelectDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new spProductDetails_SelectDataTable();
            }
            
            internal void InitVars() {
                this.columnx_ = base.Columns["x_"];
            }
            
            private void InitClass() {
                this.columnx_ = new global::System.Data.DataColumn("x_", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnx_);
                base.Columns.Add("xProduct_", typeof(int));
                base.Columns.Add("xMatter_", typeof(int));
                base.Columns.Add("xCount", typeof(int));
                base.Columns.Add("xAmount", typeof(decimal));
                base.Columns.Add("xDepot_", typeof(int));
                base.Columns.Add("xPrice", typeof(long));
                base.Columns.Add("xPriceType", typeof(int));
                base.Columns.Add("xAmountType", typeof(int));
                base.Columns.Add("xMatterName", typeof(string));
                base.Columns.Add("xMatterCode", typeof(string));
                base.Columns.Add("xUnit_Name", typeof(string));
                base.Columns.Add("xPriceTypeName", typeof(string));
                base.Columns.Add("xAmountTypeName", typeof(string));
                base.Columns.Add("xDepot_Name", typeof(string));
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new spProductDetails_SelectRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(spProductDetails_SelectRow);
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        public partial class spProductDerives_SelectDataTable : global::System.Data.TypedTableBase<spProductDerives_SelectRow> {
            
            private global::System.Data.DataColumn columnx_;
            
            public spProductDerives_SelectDataTable() {
                this.TableName = "spProductDerives_Select";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            public global::System.Data.DataColumn x_Column { get { return this.columnx_; } }
            
            [global::System.ComponentModel.Browsable(false)]
            public int Count { get { return this.Rows.Count; } }
            
            public spProductDerives_SelectRow this[int index] { get { return ((spProductDerives_SelectRow)(this.Rows[index])); } }
            
            public override global::System.Data.DataTable Clone() {
                spProductDerives_SelectDataTable cln = ((spProductDerives_SelectDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new spProductDerives_SelectDataTable();
            }
            
            internal void InitVars() {
                this.columnx_ = base.Columns["x_"];
            }
            
            private void InitClass() {
                this.columnx_ = new global::System.Data.DataColumn("x_", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnx_);
                base.Columns.Add("xProduct_", typeof(int));
                base.Columns.Add("xMatter_", typeof(int));
                base.Columns.Add("xCount", typeof(int));
                base.Columns.Add("xAmount", typeof(decimal));
                base.Columns.Add("xDepot_", typeof(int));
                base.Columns.Add("xPrice", typeof(long));
                base.Columns.Add("xPriceType", typeof(int));
                base.Columns.Add("xAmountType", typeof(int));
                base.Columns.Add("xMatterName", typeof(string));
                base.Columns.Add("xMatterCode", typeof(string));
                base.Columns.Add("xUnit_Name", typeof(string));
                base.Columns.Add("xPriceTypeName", typeof(string));
                base.Columns.Add("xAmountTypeName", typeof(string));
                base.Columns.Add("xDepot_Name", typeof(string));
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new spProductDerives_SelectRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(spProductDerives_SelectRow);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class spProductFactor_SelectRow : global::System.Data.DataRow {
            
            internal spProductFactor_SelectRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class spProductFactorDetails_SelectRow : global::System.Data.DataRow {
            
            internal spProductFactorDetails_SelectRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class spProductFactorDerives_SelectRow : global::System.Data.DataRow {
            
            internal spProductFactorDerives_SelectRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class spProductFactorCostSharedRow : global::System.Data.DataRow {
            
            internal spProductFactorCostSharedRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class spProduct_ComboRow : global::System.Data.DataRow {
            
            internal spProduct_ComboRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class spMatter_ComboRow : global::System.Data.DataRow {
            
            internal spMatter_ComboRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
            }
            
            public int x_ {
                get {
                    return ((int)(this["x_"]));
                }
                set {
                    this["x_"] = value;
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class spDepot_ComboRow : global::System.Data.DataRow {
            
            internal spDepot_ComboRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
            }
            
            public int x_ {
                get {
                    return ((int)(this["x_"]));
                }
                set {
                    this["x_"] = value;
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class SecUser_ComboRow : global::System.Data.DataRow {
            
            internal SecUser_ComboRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class spProductDetails_SelectRow : global::System.Data.DataRow {
            
            internal spProductDetails_SelectRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class spProductDerives_SelectRow : global::System.Data.DataRow {
            
            internal spProductDerives_SelectRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
            }
        }
    }
}
namespace Product.Input.ds.dsProductFactorTableAdapters {
    
    
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    public partial class spProductFactor_SelectTableAdapter : global::System.ComponentModel.Component {
        
        private global::System.Data.SqlClient.SqlDataAdapter _adapter;
        
        private global::System.Data.SqlClient.SqlConnection _connection;
        
        private global::System.Data.SqlClient.SqlCommand[] _commandCollection;
        
        private bool _clearBeforeFill;
        
        public spProductFactor_SelectTableAdapter() {
            this.ClearBeforeFill = true;
        }
        
        protected internal global::System.Data.SqlClient.SqlDataAdapter Adapter {
            get {
                if ((this._adapter == null)) {
                    this.InitAdapter();
                }
                return this._adapter;
            }
        }
        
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
        
        protected global::System.Data.SqlClient.SqlCommand[] CommandCollection {
            get {
                if ((this._commandCollection == null)) {
                    this.InitCommandCollection();
                }
                return this._commandCollection;
            }
        }
        
        public bool ClearBeforeFill {
            get {
                return this._clearBeforeFill;
            }
            set {
                this._clearBeforeFill = value;
            }
        }
        
        private void InitAdapter() {
            this._adapter = new global::System.Data.SqlClient.SqlDataAdapter();
            global::System.Data.Common.DataTableMapping tableMapping = new global::System.Data.Common.DataTableMapping();
            tableMapping.SourceTable = "Table";
            tableMapping.DataSetTable = "spProductFactor_Select";
            this._adapter.TableMappings.Add(tableMapping);
            this._adapter.DeleteCommand = new global::System.Data.SqlClient.SqlCommand();
            this._adapter.DeleteCommand.Connection = this.Connection;
            this._adapter.DeleteCommand.CommandText = "dbo.spProductFactor_Delete";
            this._adapter.DeleteCommand.CommandType = global::System.Data.CommandType.StoredProcedure;
            this._adapter.DeleteCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@RETURN_VALUE", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.ReturnValue, 0, 0, null, global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this._adapter.DeleteCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@x_", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.Input, 0, 0, "x_", global::System.Data.DataRowVersion.Original, false, null, "", "", ""));
            this._adapter.InsertCommand = new global::System.Data.SqlClient.SqlCommand();
            this._adapter.InsertCommand.Connection = this.Connection;
            this._adapter.InsertCommand.CommandText = "dbo.spProductFactor_Insert";
            this._adapter.InsertCommand.CommandType = global::System.Data.CommandType.StoredProcedure;
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@RETURN_VALUE", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.ReturnValue, 0, 0, null, global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@xNo", global::System.Data.SqlDbType.Int, 4, "xNo"));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@xDate", global::System.Data.SqlDbType.NVarChar, 10, "xDate"));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@xPeriod_", global::System.Data.SqlDbType.Int, 4, "xPeriod_"));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@xProduct_", global::System.Data.SqlDbType.Int, 4, "xProduct_"));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@xDepot_", global::System.Data.SqlDbType.Int, 4, "xDepot_"));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@xPrdDepot_", global::System.Data.SqlDbType.Int, 4, "xPrdDepot_"));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@xAmount", global::System.Data.SqlDbType.Decimal, 17, "xAmount"));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@xPrice", global::System.Data.SqlDbType.NVarChar, 30, "xPrice"));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@xPriceSum", global::System.Data.SqlDbType.NVarChar, 30, "xPriceSum"));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@xExpense", global::System.Data.SqlDbType.BigInt, 8, "xExpense"));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@xIsLocked", global::System.Data.SqlDbType.Bit, 1, "xIsLocked"));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@xCanRegSouDepotInDetails", global::System.Data.SqlDbType.Bit, 1, "xCanRegSouDepotInDetails"));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@xUser_", global::System.Data.SqlDbType.Int, 4, "xUser_Editor_"));
            this._adapter.UpdateCommand = new global::System.Data.SqlClient.SqlCommand();
            this._adapter.UpdateCommand.Connection = this.Connection;
            this._adapter.UpdateCommand.CommandText = "dbo.spProductFactor_Update";
            this._adapter.UpdateCommand.CommandType = global::System.Data.CommandType.StoredProcedure;
            this._adapter.UpdateCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@RETURN_VALUE", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.ReturnValue, 0, 0, null, global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this._adapter.UpdateCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@xNo", global::System.Data.SqlDbType.Int, 4, "xNo"));
            this._adapter.UpdateCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@xDate", global::System.Data.SqlDbType.NVarChar, 10, "xDate"));
            this._adapter.UpdateCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@xPeriod_", global::System.Data.SqlDbType.Int, 4, "xPeriod_"));
            this._adapter.UpdateCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@xProduct_", global::System.Data.SqlDbType.Int, 4, "xProduct_"));
            this._adapter.UpdateCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@xDepot_", global::System.Data.SqlDbType.Int, 4, "xDepot_"));
            this._adapter.UpdateCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@xPrdDepot_", global::System.Data.SqlDbType.Int, 4, "xPrdDepot_"));
            this._adapter.UpdateCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@xAmount", global::System.Data.SqlDbType.Decimal, 17, "xAmount"));
            this._adapter.UpdateCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@xPrice", global::System.Data.SqlDbType.NVarChar, 30, "xPrice"));
            this._adapter.UpdateCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@xPriceSum", global::System.Data.SqlDbType.NVarChar, 30, "xPriceSum"));
            this._adapter.UpdateCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@xExpense", global::System.Data.SqlDbType.BigInt, 8, "xExpense"));
            this._adapter.UpdateCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@xIsLocked", global::System.Data.SqlDbType.Bit, 1, "xIsLocked"));
            this._adapter.UpdateCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@xCanRegSouDepotInDetails", global::System.Data.SqlDbType.Bit, 1, "xCanRegSouDepotInDetails"));
            this._adapter.UpdateCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@xUser_", global::System.Data.SqlDbType.Int, 4, "xUser_Editor_"));
            this._adapter.UpdateCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@x_", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.Input, 0, 0, "x_", global::System.Data.DataRowVersion.Original, false, null, "", "", ""));
        }
        
        private void InitConnection() {
            this._connection = new global::System.Data.SqlClient.SqlConnection();
            this._connection.ConnectionString = global::Lib.Datum.Organ.GetConnectionStr();
        }
        
        private void InitCommandCollection() {
            this._commandCollection = new global::System.Data.SqlClient.SqlCommand[1];
            this._commandCollection[0] = new global::System.Data.SqlClient.SqlCommand();
            this._commandCollection[0].Connection = this.Connection;
            this._commandCollection[0].CommandText = "dbo.spProductFactor_Select";
            this._commandCollection[0].CommandType = global::System.Data.CommandType.StoredProcedure;
            this._commandCollection[0].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@RETURN_VALUE", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.ReturnValue, 0, 0, null, global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this._commandCollection[0].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@xWhich", global::System.Data.SqlDbType.Int, 4));
            this._commandCollection[0].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@xPeriod_", global::System.Data.SqlDbType.Int, 4));
            this._commandCollection[0].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@x_", global::System.Data.SqlDbType.Int, 4));
            this._commandCollection[0].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@xUser_", global::System.Data.SqlDbType.Int, 4));
        }
        
        public virtual int Fill(global::Product.Input.ds.dsProductFactor.spProductFactor_SelectDataTable dataTable, global::System.Nullable<int> xWhich, global::System.Nullable<int> xPeriod_, global::System.Nullable<int> x_, global::System.Nullable<int> xUser_) {
            this.Adapter.SelectCommand = this.CommandCollection[0];
            if ((xWhich.HasValue == true)) {
                this.Adapter.SelectCommand.Parameters[1].Value = ((int)(xWhich.Value));
            }
            else {
                this.Adapter.SelectCommand.Parameters[1].Value = global::System.DBNull.Value;
            }
            if ((xPeriod_.HasValue == true)) {
                this.Adapter.SelectCommand.Parameters[2].Value = ((int)(xPeriod_.Value));
            }
            else {
                this.Adapter.SelectCommand.Parameters[2].Value = global::System.DBNull.Value;
            }
            if ((x_.HasValue == true)) {
                this.Adapter.SelectCommand.Parameters[3].Value = ((int)(x_.Value));
            }
            else {
                this.Adapter.SelectCommand.Parameters[3].Value = global::System.DBNull.Value;
            }
            if ((xUser_.HasValue == true)) {
                this.Adapter.SelectCommand.Parameters[4].Value = ((int)(xUser_.Value));
            }
            else {
                this.Adapter.SelectCommand.Parameters[4].Value = global::System.DBNull.Value;
            }
            if ((this.ClearBeforeFill == true)) {
                dataTable.Clear();
            }
            int returnValue = this.Adapter.Fill(dataTable);
            return returnValue;
        }
        
        public virtual int Update(global::Product.Input.ds.dsProductFactor.spProductFactor_SelectDataTable dataTable) {
            return this.Adapter.Update(dataTable);
        }
    }
    
    
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    public partial class spProductFactorDetails_SelectTableAdapter : global::System.ComponentModel.Component {
        
        private global::System.Data.SqlClient.SqlDataAdapter _adapter;
        
        private global::System.Data.SqlClient.SqlConnection _connection;
        
        private global::System.Data.SqlClient.SqlCommand[] _commandCollection;
        
        private bool _clearBeforeFill;
        
        public spProductFactorDetails_SelectTableAdapter() {
            this.ClearBeforeFill = true;
        }
        
        protected internal global::System.Data.SqlClient.SqlDataAdapter Adapter {
            get {
                if ((this._adapter == null)) {
                    this.InitAdapter();
                }
                return this._adapter;
            }
        }
        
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
        
        protected global::System.Data.SqlClient.SqlCommand[] CommandCollection {
            get {
                if ((this._commandCollection == null)) {
                    this.InitCommandCollection();
                }
                return this._commandCollection;
            }
        }
        
        public bool ClearBeforeFill {
            get {
                return this._clearBeforeFill;
            }
            set {
                this._clearBeforeFill = value;
            }
        }
        
        private void InitAdapter() {
            this._adapter = new global::System.Data.SqlClient.SqlDataAdapter();
            global::System.Data.Common.DataTableMapping tableMapping = new global::System.Data.Common.DataTableMapping();
            tableMapping.SourceTable = "Table";
            tableMapping.DataSetTable = "spProductFactorDetails_Select";
            this._adapter.TableMappings.Add(tableMapping);
            this._adapter.DeleteCommand = new global::System.Data.SqlClient.SqlCommand();
            this._adapter.DeleteCommand.Connection = this.Connection;
            this._adapter.DeleteCommand.CommandText = "dbo.spProductFactorDetails_Delete";
            this._adapter.DeleteCommand.CommandType = global::System.Data.CommandType.StoredProcedure;
            this._adapter.DeleteCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@RETURN_VALUE", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.ReturnValue, 0, 0, null, global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this._adapter.DeleteCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@x_", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.Input, 0, 0, "x_", global::System.Data.DataRowVersion.Original, false, null, "", "", ""));
            this._adapter.InsertCommand = new global::System.Data.SqlClient.SqlCommand();
            this._adapter.InsertCommand.Connection = this.Connection;
            this._adapter.InsertCommand.CommandText = "dbo.spProductFactorDetails_Insert";
            this._adapter.InsertCommand.CommandType = global::System.Data.CommandType.StoredProcedure;
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@RETURN_VALUE", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.ReturnValue, 0, 0, null, global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@xProductFactor_", global::System.Data.SqlDbType.Int, 4, "xProductFactor_"));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@xMatter_", global::System.Data.SqlDbType.Int, 4, "xMatter_"));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@xDepot_", global::System.Data.SqlDbType.Int, 4, "xDepot_"));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@xAmount", global::System.Data.SqlDbType.Decimal, 17, "xAmount"));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@xPrice", global::System.Data.SqlDbType.BigInt, 8, "xPrice"));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@xSum", global::System.Data.SqlDbType.BigInt, 8, "xSum"));
            this._adapter.UpdateCommand = new global::System.Data.SqlClient.SqlCommand();
            this._adapter.UpdateCommand.Connection = this.Connection;
            this._adapter.UpdateCommand.CommandText = "dbo.spProductFactorDetails_Update";
            this._adapter.UpdateCommand.CommandType = global::System.Data.CommandType.StoredProcedure;
            this._adapter.UpdateCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@RETURN_VALUE", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.ReturnValue, 0, 0, null, global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this._adapter.UpdateCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@xProductFactor_", global::System.Data.SqlDbType.Int, 4, "xProductFactor_"));
            this._adapter.UpdateCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@xMatter_", global::System.Data.SqlDbType.Int, 4, "xMatter_"));
            this._adapter.UpdateCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@xDepot_", global::System.Data.SqlDbType.Int, 4, "xDepot_"));
            this._adapter.UpdateCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@xAmount", global::System.Data.SqlDbType.Decimal, 17, "xAmount"));
            this._adapter.UpdateCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@xPrice", global::System.Data.SqlDbType.BigInt, 8, "xPrice"));
            this._adapter.UpdateCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@xSum", global::System.Data.SqlDbType.BigInt, 8, "xSum"));
            this._adapter.UpdateCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@x_", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.Input, 0, 0, "x_", global::System.Data.DataRowVersion.Original, false, null, "", "", ""));
        }
        
        private void InitConnection() {
            this._connection = new global::System.Data.SqlClient.SqlConnection();
            this._connection.ConnectionString = global::Lib.Datum.Organ.GetConnectionStr();
        }
        
        private void InitCommandCollection() {
            this._commandCollection = new global::System.Data.SqlClient.SqlCommand[1];
            this._commandCollection[0] = new global::System.Data.SqlClient.SqlCommand();
            this._commandCollection[0].Connection = this.Connection;
            this._commandCollection[0].CommandText = "dbo.spProductFactorDetails_Select";
            this._commandCollection[0].CommandType = global::System.Data.CommandType.StoredProcedure;
            this._commandCollection[0].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@RETURN_VALUE", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.ReturnValue, 0, 0, null, global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this._commandCollection[0].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@xWhich", global::System.Data.SqlDbType.Int, 4));
            this._commandCollection[0].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@xPeriod_", global::System.Data.SqlDbType.Int, 4));
            this._commandCollection[0].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@xProductFactor_", global::System.Data.SqlDbType.Int, 4));
            this._commandCollection[0].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@x_", global::System.Data.SqlDbType.Int, 4));
            this._commandCollection[0].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@xUser_", global::System.Data.SqlDbType.Int, 4));
        }
        
        public virtual int Fill(global::Product.Input.ds.dsProductFactor.spProductFactorDetails_SelectDataTable dataTable, global::System.Nullable<int> xWhich, global::System.Nullable<int> xPeriod_, global::System.Nullable<int> xProductFactor_, global::System.Nullable<int> x_, global::System.Nullable<int> xUser_) {
            this.Adapter.SelectCommand = this.CommandCollection[0];
            if ((xWhich.HasValue == true)) {
                this.Adapter.SelectCommand.Parameters[1].Value = ((int)(xWhich.Value));
            }
            else {
                this.Adapter.SelectCommand.Parameters[1].Value = global::System.DBNull.Value;
            }
            if ((xPeriod_.HasValue == true)) {
                this.Adapter.SelectCommand.Parameters[2].Value = ((int)(xPeriod_.Value));
            }
            else {
                this.Adapter.SelectCommand.Parameters[2].Value = global::System.DBNull.Value;
            }
            if ((xProductFactor_.HasValue == true)) {
                this.Adapter.SelectCommand.Parameters[3].Value = ((int)(xProductFactor_.Value));
            }
            else {
                this.Adapter.SelectCommand.Parameters[3].Value = global::System.DBNull.Value;
            }
            if ((x_.HasValue == true)) {
                this.Adapter.SelectCommand.Parameters[4].Value = ((int)(x_.Value));
            }
            else {
                this.Adapter.SelectCommand.Parameters[4].Value = global::System.DBNull.Value;
            }
            if ((xUser_.HasValue == true)) {
                this.Adapter.SelectCommand.Parameters[5].Value = ((int)(xUser_.Value));
            }
            else {
                this.Adapter.SelectCommand.Parameters[5].Value = global::System.DBNull.Value;
            }
            if ((this.ClearBeforeFill == true)) {
                dataTable.Clear();
            }
            int returnValue = this.Adapter.Fill(dataTable);
            return returnValue;
        }
        
        public virtual int Update(global::Product.Input.ds.dsProductFactor.spProductFactorDetails_SelectDataTable dataTable) {
            return this.Adapter.Update(dataTable);
        }
    }
    
    
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    public partial class spProductFactorDerives_SelectTableAdapter : global::System.ComponentModel.Component {
        
        private global::System.Data.SqlClient.SqlDataAdapter _adapter;
        
        private global::System.Data.SqlClient.SqlConnection _connection;
        
        private global::System.Data.SqlClient.SqlCommand[] _commandCollection;
        
        private bool _clearBeforeFill;
        
        public spProductFactorDerives_SelectTableAdapter() {
            this.ClearBeforeFill = true;
        }
        
        protected internal global::System.Data.SqlClient.SqlDataAdapter Adapter {
            get {
                if ((this._adapter == null)) {
                    this.InitAdapter();
                }
                return this._adapter;
            }
        }
        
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
        
        protected global::System.Data.SqlClient.SqlCommand[] CommandCollection {
            get {
                if ((this._commandCollection == null)) {
                    this.InitCommandCollection();
                }
                return this._commandCollection;
            }
        }
        
        public bool ClearBeforeFill {
            get {
                return this._clearBeforeFill;
            }
            set {
                this._clearBeforeFill = value;
            }
        }
        
        private void InitAdapter() {
            this._adapter = new global::System.Data.SqlClient.SqlDataAdapter();
            global::System.Data.Common.DataTableMapping tableMapping = new global::System.Data.Common.DataTableMapping();
            tableMapping.SourceTable = "Table";
            tableMapping.DataSetTable = "spProductFactorDerives_Select";
            this._adapter.TableMappings.Add(tableMapping);
            this._adapter.DeleteCommand = new global::System.Data.SqlClient.SqlCommand();
            this._adapter.DeleteCommand.Connection = this.Connection;
            this._adapter.DeleteCommand.CommandText = "dbo.spProductFactorDerives_Delete";
            this._adapter.DeleteCommand.CommandType = global::System.Data.CommandType.StoredProcedure;
            this._adapter.DeleteCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@RETURN_VALUE", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.ReturnValue, 0, 0, null, global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this._adapter.DeleteCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@x_", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.Input, 0, 0, "x_", global::System.Data.DataRowVersion.Original, false, null, "", "", ""));
            this._adapter.InsertCommand = new global::System.Data.SqlClient.SqlCommand();
            this._adapter.InsertCommand.Connection = this.Connection;
            this._adapter.InsertCommand.CommandText = "dbo.spProductFactorDerives_Insert";
            this._adapter.InsertCommand.CommandType = global::System.Data.CommandType.StoredProcedure;
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@RETURN_VALUE", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.ReturnValue, 0, 0, null, global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@xProductFactor_", global::System.Data.SqlDbType.Int, 4, "xProductFactor_"));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@xMatter_", global::System.Data.SqlDbType.Int, 4, "xMatter_"));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@xDepot_", global::System.Data.SqlDbType.Int, 4, "xDepot_"));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@xAmount", global::System.Data.SqlDbType.Decimal, 17, "xAmount"));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@xPrice", global::System.Data.SqlDbType.BigInt, 8, "xPrice"));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@xSum", global::System.Data.SqlDbType.BigInt, 8, "xSum"));
            this._adapter.UpdateCommand = new global::System.Data.SqlClient.SqlCommand();
            this._adapter.UpdateCommand.Connection = this.Connection;
            this._adapter.UpdateCommand.CommandText = "dbo.spProductFactorDerives_Update";
            this._adapter.UpdateCommand.CommandType = global::System.Data.CommandType.StoredProcedure;
            this._adapter.UpdateCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@RETURN_VALUE", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.ReturnValue, 0, 0, null, global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this._adapter.UpdateCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@xProductFactor_", global::System.Data.SqlDbType.Int, 4, "xProductFactor_"));
            this._adapter.UpdateCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@xMatter_", global::System.Data.SqlDbType.Int, 4, "xMatter_"));
            this._adapter.UpdateCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@xDepot_", global::System.Data.SqlDbType.Int, 4, "xDepot_"));
            this._adapter.UpdateCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@xAmount", global::System.Data.SqlDbType.Decimal, 17, "xAmount"));
            this._adapter.UpdateCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@xPrice", global::System.Data.SqlDbType.BigInt, 8, "xPrice"));
            this._adapter.UpdateCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@xSum", global::System.Data.SqlDbType.BigInt, 8, "xSum"));
            this._adapter.UpdateCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@x_", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.Input, 0, 0, "x_", global::System.Data.DataRowVersion.Original, false, null, "", "", ""));
        }
        
        private void InitConnection() {
            this._connection = new global::System.Data.SqlClient.SqlConnection();
            this._connection.ConnectionString = global::Lib.Datum.Organ.GetConnectionStr();
        }
        
        private void InitCommandCollection() {
            this._commandCollection = new global::System.Data.SqlClient.SqlCommand[1];
            this._commandCollection[0] = new global::System.Data.SqlClient.SqlCommand();
            this._commandCollection[0].Connection = this.Connection;
            this._commandCollection[0].CommandText = "dbo.spProductFactorDerives_Select";
            this._commandCollection[0].CommandType = global::System.Data.CommandType.StoredProcedure;
            this._commandCollection[0].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@RETURN_VALUE", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.ReturnValue, 0, 0, null, global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this._commandCollection[0].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@xWhich", global::System.Data.SqlDbType.Int, 4));
            this._commandCollection[0].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@xPeriod_", global::System.Data.SqlDbType.Int, 4));
            this._commandCollection[0].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@xProductFactor_", global::System.Data.SqlDbType.Int, 4));
            this._commandCollection[0].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@x_", global::System.Data.SqlDbType.Int, 4));
            this._commandCollection[0].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@xUser_", global::System.Data.SqlDbType.Int, 4));
        }
        
        public virtual int Fill(global::Product.Input.ds.dsProductFactor.spProductFactorDerives_SelectDataTable dataTable, global::System.Nullable<int> xWhich, global::System.Nullable<int> xPeriod_, global::System.Nullable<int> xProductFactor_, global::System.Nullable<int> x_, global::System.Nullable<int> xUser_) {
            this.Adapter.SelectCommand = this.CommandCollection[0];
            if ((xWhich.HasValue == true)) {
                this.Adapter.SelectCommand.Parameters[1].Value = ((int)(xWhich.Value));
            }
            else {
                this.Adapter.SelectCommand.Parameters[1].Value = global::System.DBNull.Value;
            }
            if ((xPeriod_.HasValue == true)) {
                this.Adapter.SelectCommand.Parameters[2].Value = ((int)(xPeriod_.Value));
            }
            else {
                this.Adapter.SelectCommand.Parameters[2].Value = global::System.DBNull.Value;
            }
            if ((xProductFactor_.HasValue == true)) {
                this.Adapter.SelectCommand.Parameters[3].Value = ((int)(xProductFactor_.Value));
            }
            else {
                this.Adapter.SelectCommand.Parameters[3].Value = global::System.DBNull.Value;
            }
            if ((x_.HasValue == true)) {
                this.Adapter.SelectCommand.Parameters[4].Value = ((int)(x_.Value));
            }
            else {
                this.Adapter.SelectCommand.Parameters[4].Value = global::System.DBNull.Value;
            }
            if ((xUser_.HasValue == true)) {
                this.Adapter.SelectCommand.Parameters[5].Value = ((int)(xUser_.Value));
            }
            else {
                this.Adapter.SelectCommand.Parameters[5].Value = global::System.DBNull.Value;
            }
            if ((this.ClearBeforeFill == true)) {
                dataTable.Clear();
            }
            int returnValue = this.Adapter.Fill(dataTable);
            return returnValue;
        }
        
        public virtual int Update(global::Product.Input.ds.dsProductFactor.spProductFactorDerives_SelectDataTable dataTable) {
            return this.Adapter.Update(dataTable);
        }
    }
    
    
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    public partial class spProductFactorCostSharedTableAdapter : global::System.ComponentModel.Component {
        
        private global::System.Data.SqlClient.SqlDataAdapter _adapter;
        
        private global::System.Data.SqlClient.SqlConnection _connection;
        
        private global::System.Data.SqlClient.SqlCommand[] _commandCollection;
        
        private bool _clearBeforeFill;
        
        public spProductFactorCostSharedTableAdapter() {
            this.ClearBeforeFill = true;
        }
        
        protected internal global::System.Data.SqlClient.SqlDataAdapter Adapter {
            get {
                if ((this._adapter == null)) {
                    this.InitAdapter();
                }
                return this._adapter;
            }
        }
        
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
        
        protected global::System.Data.SqlClient.SqlCommand[] CommandCollection {
            get {
                if ((this._commandCollection == null)) {
                    this.InitCommandCollection();
                }
                return this._commandCollection;
            }
        }
        
        public bool ClearBeforeFill {
            get {
                return this._clearBeforeFill;
            }
            set {
                this._clearBeforeFill = value;
            }
        }
        
        private void InitAdapter() {
            this._adapter = new global::System.Data.SqlClient.SqlDataAdapter();
            global::System.Data.Common.DataTableMapping tableMapping = new global::System.Data.Common.DataTableMapping();
            tableMapping.SourceTable = "Table";
            tableMapping.DataSetTable = "spProductFactorCostShared";
            this._adapter.TableMappings.Add(tableMapping);
        }
        
        private void InitConnection() {
            this._connection = new global::System.Data.SqlClient.SqlConnection();
            this._connection.ConnectionString = global::Lib.Datum.Organ.GetConnectionStr();
        }
        
        private void InitCommandCollection() {
            this._commandCollection = new global::System.Data.SqlClient.SqlCommand[1];
            this._commandCollection[0] = new global::System.Data.SqlClient.SqlCommand();
            this._commandCollection[0].Connection = this.Connection;
            this._commandCollection[0].CommandText = "dbo.spProductFactorCostShared";
            this._commandCollection[0].CommandType = global::System.Data.CommandType.StoredProcedure;
            this._commandCollection[0].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@RETURN_VALUE", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.ReturnValue, 0, 0, null, global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this._commandCollection[0].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@xProductFactor_", global::System.Data.SqlDbType.Int, 4));
        }
        
        public virtual int Fill(global::Product.Input.ds.dsProductFactor.spProductFactorCostSharedDataTable dataTable, global::System.Nullable<int> xProductFactor_) {
            this.Adapter.SelectCommand = this.CommandCollection[0];
            if ((xProductFactor_.HasValue == true)) {
                this.Adapter.SelectCommand.Parameters[1].Value = ((int)(xProductFactor_.Value));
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
