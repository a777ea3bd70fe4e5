// Typed DataSet of the production formulas (Product.def.ds.dsProduct), in the style of the DataSet
// designer's generated code; only the tables, columns, relations and adapters frmProduct and
// frmProductFind use. The adapters call the procedures of db/50_product.sql.
namespace Product.def.ds {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    public partial class dsProduct : global::System.Data.DataSet {
        
        private spProduct_SelectDataTable tablespProduct_Select;
        private spProductDetails_SelectDataTable tablespProductDetails_Select;
        private spProductDerives_SelectDataTable tablespProductDerives_Select;
        private spMatter_ComboDataTable tablespMatter_Combo;
        private spMatterProduct_ComboDataTable tablespMatterProduct_Combo;
        private spDepot_ComboDataTable tablespDepot_Combo;
        private _SearchTitle_SelectDataTable table_SearchTitle_Select;
        private SecUser_ComboDataTable tableSecUser_Combo;
        private tAmountTypeDataTable tabletAmountType;
        private spProduct_ComboDataTable tablespProduct_Combo;
        
        private global::System.Data.DataRelation relationFK_spProduct_Select_spProductDetails_Select;
        private global::System.Data.DataRelation relationFK_spProduct_Select_spProductDerives_Select;
        
        public dsProduct() {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }
        
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public spProduct_SelectDataTable spProduct_Select {
            get {
                return this.tablespProduct_Select;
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
        
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public spMatter_ComboDataTable spMatter_Combo {
            get {
                return this.tablespMatter_Combo;
            }
        }
        
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public spMatterProduct_ComboDataTable spMatterProduct_Combo {
            get {
                return this.tablespMatterProduct_Combo;
            }
        }
        
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public spDepot_ComboDataTable spDepot_Combo {
            get {
                return this.tablespDepot_Combo;
            }
        }
        
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public _SearchTitle_SelectDataTable _SearchTitle_Select {
            get {
                return this.table_SearchTitle_Select;
            }
        }
        
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public SecUser_ComboDataTable SecUser_Combo {
            get {
                return this.tableSecUser_Combo;
            }
        }
        
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public tAmountTypeDataTable tAmountType {
            get {
                return this.tabletAmountType;
            }
        }
        
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public spProduct_ComboDataTable spProduct_Combo {
            get {
                return this.tablespProduct_Combo;
            }
        }
        
        private void InitClass() {
            this.DataSetName = "dsProduct";
            this.EnforceConstraints = true;
            this.tablespProduct_Select = new spProduct_SelectDataTable();
            base.Tables.Add(this.tablespProduct_Select);
            this.tablespProductDetails_Select = new spProductDetails_SelectDataTable();
            base.Tables.Add(this.tablespProductDetails_Select);
            this.tablespProductDerives_Select = new spProductDerives_SelectDataTable();
            base.Tables.Add(this.tablespProductDerives_Select);
            this.tablespMatter_Combo = new spMatter_ComboDataTable();
            base.Tables.Add(this.tablespMatter_Combo);
            this.tablespMatterProduct_Combo = new spMatterProduct_ComboDataTable();
            base.Tables.Add(this.tablespMatterProduct_Combo);
            this.tablespDepot_Combo = new spDepot_ComboDataTable();
            base.Tables.Add(this.tablespDepot_Combo);
            this.table_SearchTitle_Select = new _SearchTitle_SelectDataTable();
            base.Tables.Add(this.table_SearchTitle_Select);
            this.tableSecUser_Combo = new SecUser_ComboDataTable();
            base.Tables.Add(this.tableSecUser_Combo);
            this.tabletAmountType = new tAmountTypeDataTable();
            base.Tables.Add(this.tabletAmountType);
            this.tablespProduct_Combo = new spProduct_ComboDataTable();
            base.Tables.Add(this.tablespProduct_Combo);
            this.relationFK_spProduct_Select_spProductDetails_Select = new global::System.Data.DataRelation("FK_spProduct_Select_spProductDetails_Select", new global::System.Data.DataColumn[] {
                        this.tablespProduct_Select.Columns["x_"]}, new global::System.Data.DataColumn[] {
                        this.tablespProductDetails_Select.Columns["xProduct_"]}, true);
            this.Relations.Add(this.relationFK_spProduct_Select_spProductDetails_Select);
            this.relationFK_spProduct_Select_spProductDerives_Select = new global::System.Data.DataRelation("FK_spProduct_Select_spProductDerives_Select", new global::System.Data.DataColumn[] {
                        this.tablespProduct_Select.Columns["x_"]}, new global::System.Data.DataColumn[] {
                        this.tablespProductDerives_Select.Columns["xProduct_"]}, true);
            this.Relations.Add(this.relationFK_spProduct_Select_spProductDerives_Select);
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        public partial class spProduct_SelectDataTable : global::System.Data.TypedTableBase<spProduct_SelectRow> {
            
            private global::System.Data.DataColumn columnx_;
            private global::System.Data.DataColumn columnxMatter_;
            private global::System.Data.DataColumn columnxUser_Creator_;
            private global::System.Data.DataColumn columnxUser_Editor_;
            private global::System.Data.DataColumn columnxAmount;
            private global::System.Data.DataColumn columnxExpense;
            
            public spProduct_SelectDataTable() {
                this.TableName = "spProduct_Select";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            public global::System.Data.DataColumn x_Column { get { return this.columnx_; } }
            public global::System.Data.DataColumn xMatter_Column { get { return this.columnxMatter_; } }
            public global::System.Data.DataColumn xUser_Creator_Column { get { return this.columnxUser_Creator_; } }
            public global::System.Data.DataColumn xUser_Editor_Column { get { return this.columnxUser_Editor_; } }
            public global::System.Data.DataColumn xAmountColumn { get { return this.columnxAmount; } }
            public global::System.Data.DataColumn xExpenseColumn { get { return this.columnxExpense; } }
            
            [global::System.ComponentModel.Browsable(false)]
            public int Count { get { return this.Rows.Count; } }
            
            public spProduct_SelectRow this[int index] { get { return ((spProduct_SelectRow)(this.Rows[index])); } }
            
            public override global::System.Data.DataTable Clone() {
                spProduct_SelectDataTable cln = ((spProduct_SelectDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new spProduct_SelectDataTable();
            }
            
            internal void InitVars() {
                this.columnx_ = base.Columns["x_"];
                this.columnxMatter_ = base.Columns["xMatter_"];
                this.columnxUser_Creator_ = base.Columns["xUser_Creator_"];
                this.columnxUser_Editor_ = base.Columns["xUser_Editor_"];
                this.columnxAmount = base.Columns["xAmount"];
                this.columnxExpense = base.Columns["xExpense"];
            }
            
            private void InitClass() {
                this.columnx_ = new global::System.Data.DataColumn("x_", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnx_);
                this.columnxMatter_ = new global::System.Data.DataColumn("xMatter_", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnxMatter_);
                base.Columns.Add("xRegistrationDate", typeof(string));
                base.Columns.Add("xDate", typeof(string));
                this.columnxUser_Creator_ = new global::System.Data.DataColumn("xUser_Creator_", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnxUser_Creator_);
                this.columnxUser_Editor_ = new global::System.Data.DataColumn("xUser_Editor_", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnxUser_Editor_);
                base.Columns.Add("xCount", typeof(int));
                this.columnxAmount = new global::System.Data.DataColumn("xAmount", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnxAmount);
                base.Columns.Add("xFinalValue", typeof(decimal));
                this.columnxExpense = new global::System.Data.DataColumn("xExpense", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnxExpense);
                base.Columns.Add("xInvMaterialCode_", typeof(int));
                base.Columns.Add("xInvProductCode_", typeof(int));
                base.Columns.Add("xFPMaterialCode_", typeof(int));
                base.Columns.Add("xFPExpenseCode_", typeof(int));
                base.Columns.Add("xFPWageCode_", typeof(int));
                base.Columns.Add("xIsWeightFormul", typeof(bool));
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnx_}, true));
                base.Columns["xFinalValue"].DefaultValue = ((decimal)(0m));
                base.Columns["xIsWeightFormul"].DefaultValue = ((bool)(false));
                this.columnx_.AutoIncrement = true;
                this.columnx_.AutoIncrementSeed = -1;
                this.columnx_.AutoIncrementStep = -1;
                this.columnx_.AllowDBNull = false;
                this.columnx_.Unique = true;
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new spProduct_SelectRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(spProduct_SelectRow);
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        public partial class spProductDetails_SelectDataTable : global::System.Data.TypedTableBase<spProductDetails_SelectRow> {
            
            private global::System.Data.DataColumn columnx_;
            private global::System.Data.DataColumn columnxMatter_;
            private global::System.Data.DataColumn columnxDepot_;
            private global::System.Data.DataColumn columnxPriceType;
            
            public spProductDetails_SelectDataTable() {
                this.TableName = "spProductDetails_Select";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            public global::System.Data.DataColumn x_Column { get { return this.columnx_; } }
            public global::System.Data.DataColumn xMatter_Column { get { return this.columnxMatter_; } }
            public global::System.Data.DataColumn xDepot_Column { get { return this.columnxDepot_; } }
            public global::System.Data.DataColumn xPriceTypeColumn { get { return this.columnxPriceType; } }
            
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
                this.columnxMatter_ = base.Columns["xMatter_"];
                this.columnxDepot_ = base.Columns["xDepot_"];
                this.columnxPriceType = base.Columns["xPriceType"];
            }
            
            private void InitClass() {
                this.columnx_ = new global::System.Data.DataColumn("x_", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnx_);
                base.Columns.Add("xProduct_", typeof(int));
                this.columnxMatter_ = new global::System.Data.DataColumn("xMatter_", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnxMatter_);
                base.Columns.Add("xCount", typeof(int));
                base.Columns.Add("xAmount", typeof(decimal));
                this.columnxDepot_ = new global::System.Data.DataColumn("xDepot_", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnxDepot_);
                base.Columns.Add("xPrice", typeof(decimal));
                this.columnxPriceType = new global::System.Data.DataColumn("xPriceType", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnxPriceType);
                base.Columns.Add("xAmountType", typeof(int));
                base.Columns.Add("xMatterName", typeof(string));
                base.Columns.Add("xMatterCode", typeof(string));
                base.Columns.Add("xUnit_Name", typeof(string));
                base.Columns.Add("xPriceTypeName", typeof(string));
                base.Columns.Add("xAmountTypeName", typeof(string));
                base.Columns.Add("xDepot_Name", typeof(string));
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnx_}, true));
                this.columnx_.AutoIncrement = true;
                this.columnx_.AutoIncrementSeed = -1;
                this.columnx_.AutoIncrementStep = -1;
                this.columnx_.AllowDBNull = false;
                this.columnx_.Unique = true;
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
            private global::System.Data.DataColumn columnxMatter_;
            private global::System.Data.DataColumn columnxDepot_;
            private global::System.Data.DataColumn columnxPriceType;
            
            public spProductDerives_SelectDataTable() {
                this.TableName = "spProductDerives_Select";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            public global::System.Data.DataColumn x_Column { get { return this.columnx_; } }
            public global::System.Data.DataColumn xMatter_Column { get { return this.columnxMatter_; } }
            public global::System.Data.DataColumn xDepot_Column { get { return this.columnxDepot_; } }
            public global::System.Data.DataColumn xPriceTypeColumn { get { return this.columnxPriceType; } }
            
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
                this.columnxMatter_ = base.Columns["xMatter_"];
                this.columnxDepot_ = base.Columns["xDepot_"];
                this.columnxPriceType = base.Columns["xPriceType"];
            }
            
            private void InitClass() {
                this.columnx_ = new global::System.Data.DataColumn("x_", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnx_);
                base.Columns.Add("xProduct_", typeof(int));
                this.columnxMatter_ = new global::System.Data.DataColumn("xMatter_", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnxMatter_);
                base.Columns.Add("xCount", typeof(int));
                base.Columns.Add("xAmount", typeof(decimal));
                this.columnxDepot_ = new global::System.Data.DataColumn("xDepot_", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnxDepot_);
                base.Columns.Add("xPrice", typeof(decimal));
                this.columnxPriceType = new global::System.Data.DataColumn("xPriceType", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnxPriceType);
                base.Columns.Add("xAmountType", typeof(int));
                base.Columns.Add("xMatterName", typeof(string));
                base.Columns.Add("xMatterCode", typeof(string));
                base.Columns.Add("xUnit_Name", typeof(string));
                base.Columns.Add("xPriceTypeName", typeof(string));
                base.Columns.Add("xAmountTypeName", typeof(string));
                base.Columns.Add("xDepot_Name", typeof(string));
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnx_}, true));
                this.columnx_.AutoIncrement = true;
                this.columnx_.AutoIncrementSeed = -1;
                this.columnx_.AutoIncrementStep = -1;
                this.columnx_.AllowDBNull = false;
                this.columnx_.Unique = true;
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new spProductDerives_SelectRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(spProductDerives_SelectRow);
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
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnx_}, false));
                this.columnx_.Unique = true;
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
        public partial class spMatterProduct_ComboDataTable : global::System.Data.TypedTableBase<spMatterProduct_ComboRow> {
            
            private global::System.Data.DataColumn columnx_;
            
            public spMatterProduct_ComboDataTable() {
                this.TableName = "spMatterProduct_Combo";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            public global::System.Data.DataColumn x_Column { get { return this.columnx_; } }
            
            [global::System.ComponentModel.Browsable(false)]
            public int Count { get { return this.Rows.Count; } }
            
            public spMatterProduct_ComboRow this[int index] { get { return ((spMatterProduct_ComboRow)(this.Rows[index])); } }
            
            public override global::System.Data.DataTable Clone() {
                spMatterProduct_ComboDataTable cln = ((spMatterProduct_ComboDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new spMatterProduct_ComboDataTable();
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
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnx_}, false));
                this.columnx_.Unique = true;
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new spMatterProduct_ComboRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(spMatterProduct_ComboRow);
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
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnx_}, false));
                this.columnx_.Unique = true;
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
        public partial class _SearchTitle_SelectDataTable : global::System.Data.TypedTableBase<_SearchTitle_SelectRow> {
            
            private global::System.Data.DataColumn columnx_;
            
            public _SearchTitle_SelectDataTable() {
                this.TableName = "_SearchTitle_Select";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            public global::System.Data.DataColumn x_Column { get { return this.columnx_; } }
            
            [global::System.ComponentModel.Browsable(false)]
            public int Count { get { return this.Rows.Count; } }
            
            public _SearchTitle_SelectRow this[int index] { get { return ((_SearchTitle_SelectRow)(this.Rows[index])); } }
            
            public override global::System.Data.DataTable Clone() {
                _SearchTitle_SelectDataTable cln = ((_SearchTitle_SelectDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new _SearchTitle_SelectDataTable();
            }
            
            internal void InitVars() {
                this.columnx_ = base.Columns["x_"];
            }
            
            private void InitClass() {
                this.columnx_ = new global::System.Data.DataColumn("x_", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnx_);
                base.Columns.Add("xIntValue", typeof(int));
                base.Columns.Add("xCharValue", typeof(string));
                base.Columns.Add("xTitle", typeof(string));
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnx_}, false));
                this.columnx_.Unique = true;
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new _SearchTitle_SelectRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(_SearchTitle_SelectRow);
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
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnx_}, false));
                this.columnx_.Unique = true;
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
        public partial class tAmountTypeDataTable : global::System.Data.TypedTableBase<tAmountTypeRow> {
            
            private global::System.Data.DataColumn columnx_;
            
            public tAmountTypeDataTable() {
                this.TableName = "tAmountType";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            public global::System.Data.DataColumn x_Column { get { return this.columnx_; } }
            
            [global::System.ComponentModel.Browsable(false)]
            public int Count { get { return this.Rows.Count; } }
            
            public tAmountTypeRow this[int index] { get { return ((tAmountTypeRow)(this.Rows[index])); } }
            
            public override global::System.Data.DataTable Clone() {
                tAmountTypeDataTable cln = ((tAmountTypeDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new tAmountTypeDataTable();
            }
            
            internal void InitVars() {
                this.columnx_ = base.Columns["x_"];
            }
            
            private void InitClass() {
                this.columnx_ = new global::System.Data.DataColumn("x_", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnx_);
                base.Columns.Add("xIntValue", typeof(int));
                base.Columns.Add("xCharValue", typeof(string));
                base.Columns.Add("xTitle", typeof(string));
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnx_}, false));
                this.columnx_.Unique = true;
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new tAmountTypeRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(tAmountTypeRow);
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
                base.Columns.Add("xNo", typeof(int));
                base.Columns.Add("xMatter_", typeof(int));
                base.Columns.Add("xMatterCode", typeof(string));
                base.Columns.Add("xMatterName", typeof(string));
                base.Columns.Add("xFinalValue", typeof(decimal));
                base.Columns.Add("xPackageCount", typeof(decimal));
                base.Columns.Add("xExpense", typeof(decimal));
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnx_}, false));
                this.columnx_.Unique = true;
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new spProduct_ComboRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(spProduct_ComboRow);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class spProduct_SelectRow : global::System.Data.DataRow {
            
            internal spProduct_SelectRow(global::System.Data.DataRowBuilder rb) : 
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
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class spMatter_ComboRow : global::System.Data.DataRow {
            
            internal spMatter_ComboRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class spMatterProduct_ComboRow : global::System.Data.DataRow {
            
            internal spMatterProduct_ComboRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class spDepot_ComboRow : global::System.Data.DataRow {
            
            internal spDepot_ComboRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class _SearchTitle_SelectRow : global::System.Data.DataRow {
            
            internal _SearchTitle_SelectRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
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
        public partial class tAmountTypeRow : global::System.Data.DataRow {
            
            internal tAmountTypeRow(global::System.Data.DataRowBuilder rb) : 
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
    }
}
namespace Product.def.ds.dsProductTableAdapters {
    
    
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    public partial class tAmountTypeTableAdapter : global::System.ComponentModel.Component {
        
        private global::System.Data.SqlClient.SqlDataAdapter _adapter;
        
        private global::System.Data.SqlClient.SqlConnection _connection;
        
        private global::System.Data.SqlClient.SqlCommand[] _commandCollection;
        
        private bool _clearBeforeFill;
        
        public tAmountTypeTableAdapter() {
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
                if ((this.Adapter.SelectCommand != null)) {
                    this.Adapter.SelectCommand.Connection = value;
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
            tableMapping.DataSetTable = "tAmountType";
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
            this._commandCollection[0].CommandText = "dbo.[_SearchTitle_Select]";
            this._commandCollection[0].CommandType = global::System.Data.CommandType.StoredProcedure;
            this._commandCollection[0].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@RETURN_VALUE", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.ReturnValue, 10, 0, null, global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this._commandCollection[0].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@xWithAll", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.Input, 10, 0, null, global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this._commandCollection[0].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@xCategory", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.Input, 10, 0, null, global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
        }
        
        public virtual int Fill(global::Product.def.ds.dsProduct.tAmountTypeDataTable dataTable, global::System.Nullable<int> xWithAll, global::System.Nullable<int> xCategory) {
            this.Adapter.SelectCommand = this.CommandCollection[0];
            if ((xWithAll.HasValue == true)) {
                this.Adapter.SelectCommand.Parameters[1].Value = ((int)(xWithAll.Value));
            }
            else {
                this.Adapter.SelectCommand.Parameters[1].Value = global::System.DBNull.Value;
            }
            if ((xCategory.HasValue == true)) {
                this.Adapter.SelectCommand.Parameters[2].Value = ((int)(xCategory.Value));
            }
            else {
                this.Adapter.SelectCommand.Parameters[2].Value = global::System.DBNull.Value;
            }
            if ((this.ClearBeforeFill == true)) {
                dataTable.Clear();
            }
            int returnValue = this.Adapter.Fill(dataTable);
            return returnValue;
        }
    }
    
    
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    public partial class spProduct_ComboTableAdapter : global::System.ComponentModel.Component {
        
        private global::System.Data.SqlClient.SqlDataAdapter _adapter;
        
        private global::System.Data.SqlClient.SqlConnection _connection;
        
        private global::System.Data.SqlClient.SqlCommand[] _commandCollection;
        
        private bool _clearBeforeFill;
        
        public spProduct_ComboTableAdapter() {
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
                if ((this.Adapter.SelectCommand != null)) {
                    this.Adapter.SelectCommand.Connection = value;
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
            tableMapping.DataSetTable = "spProduct_Combo";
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
            this._commandCollection[0].CommandText = "dbo.spProduct_Combo";
            this._commandCollection[0].CommandType = global::System.Data.CommandType.StoredProcedure;
            this._commandCollection[0].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@RETURN_VALUE", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.ReturnValue, 10, 0, null, global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this._commandCollection[0].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@xWithAll", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.Input, 10, 0, null, global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this._commandCollection[0].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@xWithNull", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.Input, 10, 0, null, global::System.Data.DataRowVersion.Current, false, null, "", "", ""));
        }
        
        public virtual int Fill(global::Product.def.ds.dsProduct.spProduct_ComboDataTable dataTable, global::System.Nullable<int> xWithAll, global::System.Nullable<int> xWithNull) {
            this.Adapter.SelectCommand = this.CommandCollection[0];
            if ((xWithAll.HasValue == true)) {
                this.Adapter.SelectCommand.Parameters[1].Value = ((int)(xWithAll.Value));
            }
            else {
                this.Adapter.SelectCommand.Parameters[1].Value = global::System.DBNull.Value;
            }
            if ((xWithNull.HasValue == true)) {
                this.Adapter.SelectCommand.Parameters[2].Value = ((int)(xWithNull.Value));
            }
            else {
                this.Adapter.SelectCommand.Parameters[2].Value = global::System.DBNull.Value;
            }
            if ((this.ClearBeforeFill == true)) {
                dataTable.Clear();
            }
            int returnValue = this.Adapter.Fill(dataTable);
            return returnValue;
        }
    }
}
