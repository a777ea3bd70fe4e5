// The rest of the typed DataSet dsIO (ds/dsIO.Designer.cs holds a fragment of it): the tables and the
// table adapters that the sync code calls, in the generator's style.
namespace AccWebSiteSynch.ds {
    
    
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Xml.Serialization.XmlRootAttribute("dsIO")]
    public partial class dsIO : global::System.Data.DataSet {
        
        private wMatterUpdate_SelectDataTable tablewMatterUpdate_Select;
        
        private wMatter_SelectDataTable tablewMatter_Select;
        
        public dsIO() {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }
        
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public wMatterUpdate_SelectDataTable wMatterUpdate_Select {
            get {
                return this.tablewMatterUpdate_Select;
            }
        }
        
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public wMatter_SelectDataTable wMatter_Select {
            get {
                return this.tablewMatter_Select;
            }
        }
        
        public override global::System.Data.DataSet Clone() {
            dsIO cln = ((dsIO)(base.Clone()));
            cln.InitVars();
            return cln;
        }
        
        protected override global::System.Xml.Schema.XmlSchema GetSchemaSerializable() {
            global::System.IO.MemoryStream stream = new global::System.IO.MemoryStream();
            this.WriteXmlSchema(new global::System.Xml.XmlTextWriter(stream, null));
            stream.Position = 0;
            return global::System.Xml.Schema.XmlSchema.Read(new global::System.Xml.XmlTextReader(stream), null);
        }
        
        internal void InitVars() {
            this.tablewMatterUpdate_Select = ((wMatterUpdate_SelectDataTable)(base.Tables["wMatterUpdate_Select"]));
            if ((this.tablewMatterUpdate_Select != null)) {
                this.tablewMatterUpdate_Select.InitVars();
            }
            this.tablewMatter_Select = ((wMatter_SelectDataTable)(base.Tables["wMatter_Select"]));
            if ((this.tablewMatter_Select != null)) {
                this.tablewMatter_Select.InitVars();
            }
        }
        
        private void InitClass() {
            this.DataSetName = "dsIO";
            this.Prefix = "";
            this.Namespace = "http://tempuri.org/dsIO.xsd";
            this.EnforceConstraints = true;
            this.SchemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
            this.tablewMatterUpdate_Select = new wMatterUpdate_SelectDataTable();
            base.Tables.Add(this.tablewMatterUpdate_Select);
            this.tablewMatter_Select = new wMatter_SelectDataTable();
            base.Tables.Add(this.tablewMatter_Select);
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        public partial class wMatterUpdate_SelectDataTable : global::System.Data.TypedTableBase<wMatterUpdate_SelectRow> {
            
            private global::System.Data.DataColumn columnid;
            
            private global::System.Data.DataColumn columnParentId;
            
            private global::System.Data.DataColumn columnxIsParent;
            
            private global::System.Data.DataColumn columnxManageStock;
            
            private global::System.Data.DataColumn columnxUsePrivateInv;
            
            private global::System.Data.DataColumn columnxShowRem;
            
            private global::System.Data.DataColumn columnxPrivateInv;
            
            private global::System.Data.DataColumn columnxRemain;
            
            private global::System.Data.DataColumn columnxSyncSysPrice;
            
            private global::System.Data.DataColumn columnxWebSellPrice;
            
            private global::System.Data.DataColumn columnxWebOFFPrice;
            
            public wMatterUpdate_SelectDataTable() {
                this.TableName = "wMatterUpdate_Select";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            public global::System.Data.DataColumn idColumn {
                get {
                    return this.columnid;
                }
            }
            
            public global::System.Data.DataColumn ParentIdColumn {
                get {
                    return this.columnParentId;
                }
            }
            
            public global::System.Data.DataColumn xIsParentColumn {
                get {
                    return this.columnxIsParent;
                }
            }
            
            public global::System.Data.DataColumn xManageStockColumn {
                get {
                    return this.columnxManageStock;
                }
            }
            
            public global::System.Data.DataColumn xUsePrivateInvColumn {
                get {
                    return this.columnxUsePrivateInv;
                }
            }
            
            public global::System.Data.DataColumn xShowRemColumn {
                get {
                    return this.columnxShowRem;
                }
            }
            
            public global::System.Data.DataColumn xPrivateInvColumn {
                get {
                    return this.columnxPrivateInv;
                }
            }
            
            public global::System.Data.DataColumn xRemainColumn {
                get {
                    return this.columnxRemain;
                }
            }
            
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            public override global::System.Data.DataTable Clone() {
                wMatterUpdate_SelectDataTable cln = ((wMatterUpdate_SelectDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new wMatterUpdate_SelectDataTable();
            }
            
            internal void InitVars() {
                this.columnid = base.Columns["id"];
                this.columnParentId = base.Columns["ParentId"];
                this.columnxIsParent = base.Columns["xIsParent"];
                this.columnxManageStock = base.Columns["xManageStock"];
                this.columnxUsePrivateInv = base.Columns["xUsePrivateInv"];
                this.columnxShowRem = base.Columns["xShowRem"];
                this.columnxPrivateInv = base.Columns["xPrivateInv"];
                this.columnxRemain = base.Columns["xRemain"];
                this.columnxSyncSysPrice = base.Columns["xSyncSysPrice"];
                this.columnxWebSellPrice = base.Columns["xWebSellPrice"];
                this.columnxWebOFFPrice = base.Columns["xWebOFFPrice"];
            }
            
            private void InitClass() {
                this.columnid = new global::System.Data.DataColumn("id", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnid);
                this.columnParentId = new global::System.Data.DataColumn("ParentId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnParentId);
                this.columnxIsParent = new global::System.Data.DataColumn("xIsParent", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnxIsParent);
                this.columnxManageStock = new global::System.Data.DataColumn("xManageStock", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnxManageStock);
                this.columnxUsePrivateInv = new global::System.Data.DataColumn("xUsePrivateInv", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnxUsePrivateInv);
                this.columnxShowRem = new global::System.Data.DataColumn("xShowRem", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnxShowRem);
                this.columnxPrivateInv = new global::System.Data.DataColumn("xPrivateInv", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnxPrivateInv);
                this.columnxRemain = new global::System.Data.DataColumn("xRemain", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnxRemain);
                this.columnxSyncSysPrice = new global::System.Data.DataColumn("xSyncSysPrice", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnxSyncSysPrice);
                this.columnxWebSellPrice = new global::System.Data.DataColumn("xWebSellPrice", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnxWebSellPrice);
                this.columnxWebOFFPrice = new global::System.Data.DataColumn("xWebOFFPrice", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnxWebOFFPrice);
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new wMatterUpdate_SelectRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(wMatterUpdate_SelectRow);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class wMatterUpdate_SelectRow : global::System.Data.DataRow {
            
            private wMatterUpdate_SelectDataTable tablewMatterUpdate_Select;
            
            internal wMatterUpdate_SelectRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tablewMatterUpdate_Select = ((wMatterUpdate_SelectDataTable)(this.Table));
            }
            
            public int id {
                get {
                    try {
                        return ((int)(this[this.tablewMatterUpdate_Select.idColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'id\' in table \'wMatterUpdate_Select\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablewMatterUpdate_Select.idColumn] = value;
                }
            }
            
            public int ParentId {
                get {
                    try {
                        return ((int)(this[this.tablewMatterUpdate_Select.ParentIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ParentId\' in table \'wMatterUpdate_Select\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablewMatterUpdate_Select.ParentIdColumn] = value;
                }
            }
            
            public bool xIsParent {
                get {
                    try {
                        return ((bool)(this[this.tablewMatterUpdate_Select.xIsParentColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'xIsParent\' in table \'wMatterUpdate_Select\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablewMatterUpdate_Select.xIsParentColumn] = value;
                }
            }
            
            public bool xManageStock {
                get {
                    try {
                        return ((bool)(this[this.tablewMatterUpdate_Select.xManageStockColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'xManageStock\' in table \'wMatterUpdate_Select\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablewMatterUpdate_Select.xManageStockColumn] = value;
                }
            }
            
            public bool xUsePrivateInv {
                get {
                    try {
                        return ((bool)(this[this.tablewMatterUpdate_Select.xUsePrivateInvColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'xUsePrivateInv\' in table \'wMatterUpdate_Select\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablewMatterUpdate_Select.xUsePrivateInvColumn] = value;
                }
            }
            
            public bool xShowRem {
                get {
                    try {
                        return ((bool)(this[this.tablewMatterUpdate_Select.xShowRemColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'xShowRem\' in table \'wMatterUpdate_Select\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablewMatterUpdate_Select.xShowRemColumn] = value;
                }
            }
            
            public decimal xPrivateInv {
                get {
                    try {
                        return ((decimal)(this[this.tablewMatterUpdate_Select.xPrivateInvColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'xPrivateInv\' in table \'wMatterUpdate_Select\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablewMatterUpdate_Select.xPrivateInvColumn] = value;
                }
            }
            
            public decimal xRemain {
                get {
                    try {
                        return ((decimal)(this[this.tablewMatterUpdate_Select.xRemainColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'xRemain\' in table \'wMatterUpdate_Select\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablewMatterUpdate_Select.xRemainColumn] = value;
                }
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        public partial class wMatter_SelectDataTable : global::System.Data.TypedTableBase<wMatter_SelectRow> {
            
            private global::System.Data.DataColumn columnx_;
            
            private global::System.Data.DataColumn columnid;
            
            private global::System.Data.DataColumn columnxMatterName;
            
            private global::System.Data.DataColumn columnxMatterStatus;
            
            private global::System.Data.DataColumn columnxWebSellPrice;
            
            private global::System.Data.DataColumn columnxWebOFFPrice;
            
            private global::System.Data.DataColumn columnxRemain;
            
            public wMatter_SelectDataTable() {
                this.TableName = "wMatter_Select";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            public global::System.Data.DataColumn xMatterNameColumn {
                get {
                    return this.columnxMatterName;
                }
            }
            
            public global::System.Data.DataColumn xMatterStatusColumn {
                get {
                    return this.columnxMatterStatus;
                }
            }
            
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            public override global::System.Data.DataTable Clone() {
                wMatter_SelectDataTable cln = ((wMatter_SelectDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new wMatter_SelectDataTable();
            }
            
            internal void InitVars() {
                this.columnx_ = base.Columns["x_"];
                this.columnid = base.Columns["id"];
                this.columnxMatterName = base.Columns["xMatterName"];
                this.columnxMatterStatus = base.Columns["xMatterStatus"];
                this.columnxWebSellPrice = base.Columns["xWebSellPrice"];
                this.columnxWebOFFPrice = base.Columns["xWebOFFPrice"];
                this.columnxRemain = base.Columns["xRemain"];
            }
            
            private void InitClass() {
                this.columnx_ = new global::System.Data.DataColumn("x_", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnx_);
                this.columnid = new global::System.Data.DataColumn("id", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnid);
                this.columnxMatterName = new global::System.Data.DataColumn("xMatterName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnxMatterName);
                this.columnxMatterStatus = new global::System.Data.DataColumn("xMatterStatus", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnxMatterStatus);
                this.columnxWebSellPrice = new global::System.Data.DataColumn("xWebSellPrice", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnxWebSellPrice);
                this.columnxWebOFFPrice = new global::System.Data.DataColumn("xWebOFFPrice", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnxWebOFFPrice);
                this.columnxRemain = new global::System.Data.DataColumn("xRemain", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnxRemain);
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new wMatter_SelectRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(wMatter_SelectRow);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class wMatter_SelectRow : global::System.Data.DataRow {
            
            private wMatter_SelectDataTable tablewMatter_Select;
            
            internal wMatter_SelectRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tablewMatter_Select = ((wMatter_SelectDataTable)(this.Table));
            }
            
            public string xMatterName {
                get {
                    try {
                        return ((string)(this[this.tablewMatter_Select.xMatterNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'xMatterName\' in table \'wMatter_Select\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablewMatter_Select.xMatterNameColumn] = value;
                }
            }
            
            public int xMatterStatus {
                get {
                    try {
                        return ((int)(this[this.tablewMatter_Select.xMatterStatusColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'xMatterStatus\' in table \'wMatter_Select\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablewMatter_Select.xMatterStatusColumn] = value;
                }
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        public partial class wFactorDataTable : global::System.Data.TypedTableBase<wFactorRow> {
            
            private global::System.Data.DataColumn columnxReceiptId;
            
            private global::System.Data.DataColumn columnxheadReceiptId;
            
            private global::System.Data.DataColumn columnxDate;
            
            private global::System.Data.DataColumn columnxDateMi;
            
            private global::System.Data.DataColumn columnxPartyId;
            
            private global::System.Data.DataColumn columnxcoll3;
            
            private global::System.Data.DataColumn columnxMobile;
            
            private global::System.Data.DataColumn columnxaddress;
            
            private global::System.Data.DataColumn columnxStatus;
            
            private global::System.Data.DataColumn columnxPayMarhale;
            
            private global::System.Data.DataColumn columnxPaymentMethod;
            
            private global::System.Data.DataColumn columnxTaxPrice;
            
            private global::System.Data.DataColumn columnxPaymentReferenceId;
            
            private global::System.Data.DataColumn columnxShippingMethod;
            
            private global::System.Data.DataColumn columnxWcStatus;
            
            private global::System.Data.DataColumn columnxDeliveryDate;
            
            private global::System.Data.DataColumn columnxDesc;
            
            private global::System.Data.DataColumn columnxHasError;
            
            private global::System.Data.DataColumn columnxPostCode;
            
            private global::System.Data.DataColumn columnxCity;
            
            private global::System.Data.DataColumn columnxState;
            
            private global::System.Data.DataColumn columnxShippingAddress;
            
            private global::System.Data.DataColumn columnxShippingCustomer;
            
            private global::System.Data.DataColumn columnxShippingCompany;
            
            private global::System.Data.DataColumn columnxShippingPostCode;
            
            private global::System.Data.DataColumn columnxShippingCity;
            
            private global::System.Data.DataColumn columnxShippingState;
            
            private global::System.Data.DataColumn columnxCompany;
            
            private global::System.Data.DataColumn columnxIsRegistered;
            
            private global::System.Data.DataColumn columnxMeta;
            
            public wFactorDataTable() {
                this.TableName = "wFactor";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            public wFactorRow AddwFactorRow(long xReceiptId, int xheadReceiptId, string xDate, global::System.DateTime xDateMi, long xPartyId, string xcoll3, string xMobile, string xaddress, string xStatus, decimal xPayMarhale, string xPaymentMethod, decimal xTaxPrice, string xPaymentReferenceId, string xShippingMethod, string xWcStatus, string xDeliveryDate, string xDesc, bool xHasError, string xPostCode, string xCity, string xState, string xShippingAddress, string xShippingCustomer, string xShippingCompany, string xShippingPostCode, string xShippingCity, string xShippingState, string xCompany, bool xIsRegistered, string xMeta) {
                wFactorRow rowwFactorRow = ((wFactorRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        xReceiptId,
                        xheadReceiptId,
                        xDate,
                        xDateMi,
                        xPartyId,
                        xcoll3,
                        xMobile,
                        xaddress,
                        xStatus,
                        xPayMarhale,
                        xPaymentMethod,
                        xTaxPrice,
                        xPaymentReferenceId,
                        xShippingMethod,
                        xWcStatus,
                        xDeliveryDate,
                        xDesc,
                        xHasError,
                        xPostCode,
                        xCity,
                        xState,
                        xShippingAddress,
                        xShippingCustomer,
                        xShippingCompany,
                        xShippingPostCode,
                        xShippingCity,
                        xShippingState,
                        xCompany,
                        xIsRegistered,
                        xMeta};
                rowwFactorRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowwFactorRow);
                return rowwFactorRow;
            }
            
            public override global::System.Data.DataTable Clone() {
                wFactorDataTable cln = ((wFactorDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new wFactorDataTable();
            }
            
            internal void InitVars() {
                this.columnxReceiptId = base.Columns["xReceiptId"];
                this.columnxheadReceiptId = base.Columns["xheadReceiptId"];
                this.columnxDate = base.Columns["xDate"];
                this.columnxDateMi = base.Columns["xDateMi"];
                this.columnxPartyId = base.Columns["xPartyId"];
                this.columnxcoll3 = base.Columns["xcoll3"];
                this.columnxMobile = base.Columns["xMobile"];
                this.columnxaddress = base.Columns["xaddress"];
                this.columnxStatus = base.Columns["xStatus"];
                this.columnxPayMarhale = base.Columns["xPayMarhale"];
                this.columnxPaymentMethod = base.Columns["xPaymentMethod"];
                this.columnxTaxPrice = base.Columns["xTaxPrice"];
                this.columnxPaymentReferenceId = base.Columns["xPaymentReferenceId"];
                this.columnxShippingMethod = base.Columns["xShippingMethod"];
                this.columnxWcStatus = base.Columns["xWcStatus"];
                this.columnxDeliveryDate = base.Columns["xDeliveryDate"];
                this.columnxDesc = base.Columns["xDesc"];
                this.columnxHasError = base.Columns["xHasError"];
                this.columnxPostCode = base.Columns["xPostCode"];
                this.columnxCity = base.Columns["xCity"];
                this.columnxState = base.Columns["xState"];
                this.columnxShippingAddress = base.Columns["xShippingAddress"];
                this.columnxShippingCustomer = base.Columns["xShippingCustomer"];
                this.columnxShippingCompany = base.Columns["xShippingCompany"];
                this.columnxShippingPostCode = base.Columns["xShippingPostCode"];
                this.columnxShippingCity = base.Columns["xShippingCity"];
                this.columnxShippingState = base.Columns["xShippingState"];
                this.columnxCompany = base.Columns["xCompany"];
                this.columnxIsRegistered = base.Columns["xIsRegistered"];
                this.columnxMeta = base.Columns["xMeta"];
            }
            
            private void InitClass() {
                this.columnxReceiptId = new global::System.Data.DataColumn("xReceiptId", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnxReceiptId);
                this.columnxheadReceiptId = new global::System.Data.DataColumn("xheadReceiptId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnxheadReceiptId);
                this.columnxDate = new global::System.Data.DataColumn("xDate", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnxDate);
                this.columnxDateMi = new global::System.Data.DataColumn("xDateMi", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnxDateMi);
                this.columnxPartyId = new global::System.Data.DataColumn("xPartyId", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnxPartyId);
                this.columnxcoll3 = new global::System.Data.DataColumn("xcoll3", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnxcoll3);
                this.columnxMobile = new global::System.Data.DataColumn("xMobile", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnxMobile);
                this.columnxaddress = new global::System.Data.DataColumn("xaddress", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnxaddress);
                this.columnxStatus = new global::System.Data.DataColumn("xStatus", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnxStatus);
                this.columnxPayMarhale = new global::System.Data.DataColumn("xPayMarhale", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnxPayMarhale);
                this.columnxPaymentMethod = new global::System.Data.DataColumn("xPaymentMethod", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnxPaymentMethod);
                this.columnxTaxPrice = new global::System.Data.DataColumn("xTaxPrice", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnxTaxPrice);
                this.columnxPaymentReferenceId = new global::System.Data.DataColumn("xPaymentReferenceId", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnxPaymentReferenceId);
                this.columnxShippingMethod = new global::System.Data.DataColumn("xShippingMethod", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnxShippingMethod);
                this.columnxWcStatus = new global::System.Data.DataColumn("xWcStatus", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnxWcStatus);
                this.columnxDeliveryDate = new global::System.Data.DataColumn("xDeliveryDate", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnxDeliveryDate);
                this.columnxDesc = new global::System.Data.DataColumn("xDesc", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnxDesc);
                this.columnxHasError = new global::System.Data.DataColumn("xHasError", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnxHasError);
                this.columnxPostCode = new global::System.Data.DataColumn("xPostCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnxPostCode);
                this.columnxCity = new global::System.Data.DataColumn("xCity", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnxCity);
                this.columnxState = new global::System.Data.DataColumn("xState", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnxState);
                this.columnxShippingAddress = new global::System.Data.DataColumn("xShippingAddress", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnxShippingAddress);
                this.columnxShippingCustomer = new global::System.Data.DataColumn("xShippingCustomer", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnxShippingCustomer);
                this.columnxShippingCompany = new global::System.Data.DataColumn("xShippingCompany", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnxShippingCompany);
                this.columnxShippingPostCode = new global::System.Data.DataColumn("xShippingPostCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnxShippingPostCode);
                this.columnxShippingCity = new global::System.Data.DataColumn("xShippingCity", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnxShippingCity);
                this.columnxShippingState = new global::System.Data.DataColumn("xShippingState", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnxShippingState);
                this.columnxCompany = new global::System.Data.DataColumn("xCompany", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnxCompany);
                this.columnxIsRegistered = new global::System.Data.DataColumn("xIsRegistered", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnxIsRegistered);
                this.columnxMeta = new global::System.Data.DataColumn("xMeta", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnxMeta);
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new wFactorRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(wFactorRow);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class wFactorRow : global::System.Data.DataRow {
            
            private wFactorDataTable tablewFactor;
            
            internal wFactorRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tablewFactor = ((wFactorDataTable)(this.Table));
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        public partial class wFactorDetailsDataTable : global::System.Data.TypedTableBase<wFactorDetailsRow> {
            
            private global::System.Data.DataColumn columnxReceiptId;
            
            private global::System.Data.DataColumn columnxheadReceiptId;
            
            private global::System.Data.DataColumn columnxGoodsId;
            
            private global::System.Data.DataColumn columnxGoodTitle;
            
            private global::System.Data.DataColumn columnxValue;
            
            private global::System.Data.DataColumn columnxCount;
            
            private global::System.Data.DataColumn columnxItemType;
            
            private global::System.Data.DataColumn columnxSrlRec;
            
            private global::System.Data.DataColumn columnxFactor;
            
            private global::System.Data.DataColumn columnxStageId;
            
            private global::System.Data.DataColumn columnxAccountName;
            
            private global::System.Data.DataColumn columnxWHId;
            
            private global::System.Data.DataColumn columnxTaxPrice;
            
            public wFactorDetailsDataTable() {
                this.TableName = "wFactorDetails";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            public wFactorDetailsRow AddwFactorDetailsRow(int xReceiptId, int xheadReceiptId, long xGoodsId, string xGoodTitle, decimal xValue, decimal xCount, string xItemType, int xSrlRec, int xFactor, int xStageId, string xAccountName, long xWHId, decimal xTaxPrice) {
                wFactorDetailsRow rowwFactorDetailsRow = ((wFactorDetailsRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        xReceiptId,
                        xheadReceiptId,
                        xGoodsId,
                        xGoodTitle,
                        xValue,
                        xCount,
                        xItemType,
                        xSrlRec,
                        xFactor,
                        xStageId,
                        xAccountName,
                        xWHId,
                        xTaxPrice};
                rowwFactorDetailsRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowwFactorDetailsRow);
                return rowwFactorDetailsRow;
            }
            
            public override global::System.Data.DataTable Clone() {
                wFactorDetailsDataTable cln = ((wFactorDetailsDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new wFactorDetailsDataTable();
            }
            
            internal void InitVars() {
                this.columnxReceiptId = base.Columns["xReceiptId"];
                this.columnxheadReceiptId = base.Columns["xheadReceiptId"];
                this.columnxGoodsId = base.Columns["xGoodsId"];
                this.columnxGoodTitle = base.Columns["xGoodTitle"];
                this.columnxValue = base.Columns["xValue"];
                this.columnxCount = base.Columns["xCount"];
                this.columnxItemType = base.Columns["xItemType"];
                this.columnxSrlRec = base.Columns["xSrlRec"];
                this.columnxFactor = base.Columns["xFactor"];
                this.columnxStageId = base.Columns["xStageId"];
                this.columnxAccountName = base.Columns["xAccountName"];
                this.columnxWHId = base.Columns["xWHId"];
                this.columnxTaxPrice = base.Columns["xTaxPrice"];
            }
            
            private void InitClass() {
                this.columnxReceiptId = new global::System.Data.DataColumn("xReceiptId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnxReceiptId);
                this.columnxheadReceiptId = new global::System.Data.DataColumn("xheadReceiptId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnxheadReceiptId);
                this.columnxGoodsId = new global::System.Data.DataColumn("xGoodsId", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnxGoodsId);
                this.columnxGoodTitle = new global::System.Data.DataColumn("xGoodTitle", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnxGoodTitle);
                this.columnxValue = new global::System.Data.DataColumn("xValue", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnxValue);
                this.columnxCount = new global::System.Data.DataColumn("xCount", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnxCount);
                this.columnxItemType = new global::System.Data.DataColumn("xItemType", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnxItemType);
                this.columnxSrlRec = new global::System.Data.DataColumn("xSrlRec", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnxSrlRec);
                this.columnxFactor = new global::System.Data.DataColumn("xFactor", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnxFactor);
                this.columnxStageId = new global::System.Data.DataColumn("xStageId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnxStageId);
                this.columnxAccountName = new global::System.Data.DataColumn("xAccountName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnxAccountName);
                this.columnxWHId = new global::System.Data.DataColumn("xWHId", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnxWHId);
                this.columnxTaxPrice = new global::System.Data.DataColumn("xTaxPrice", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnxTaxPrice);
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new wFactorDetailsRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(wFactorDetailsRow);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class wFactorDetailsRow : global::System.Data.DataRow {
            
            private wFactorDetailsDataTable tablewFactorDetails;
            
            internal wFactorDetailsRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tablewFactorDetails = ((wFactorDetailsDataTable)(this.Table));
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        public partial class wFactorMetaTMPDataTable : global::System.Data.TypedTableBase<wFactorMetaTMPRow> {
            
            private global::System.Data.DataColumn columnxFactorId;
            
            private global::System.Data.DataColumn columnxKey;
            
            private global::System.Data.DataColumn columnxValue;
            
            public wFactorMetaTMPDataTable() {
                this.TableName = "wFactorMetaTMP";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            public wFactorMetaTMPRow AddwFactorMetaTMPRow(int xFactorId, string xKey, string xValue) {
                wFactorMetaTMPRow rowwFactorMetaTMPRow = ((wFactorMetaTMPRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        xFactorId,
                        xKey,
                        xValue};
                rowwFactorMetaTMPRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowwFactorMetaTMPRow);
                return rowwFactorMetaTMPRow;
            }
            
            public override global::System.Data.DataTable Clone() {
                wFactorMetaTMPDataTable cln = ((wFactorMetaTMPDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new wFactorMetaTMPDataTable();
            }
            
            internal void InitVars() {
                this.columnxFactorId = base.Columns["xFactorId"];
                this.columnxKey = base.Columns["xKey"];
                this.columnxValue = base.Columns["xValue"];
            }
            
            private void InitClass() {
                this.columnxFactorId = new global::System.Data.DataColumn("xFactorId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnxFactorId);
                this.columnxKey = new global::System.Data.DataColumn("xKey", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnxKey);
                this.columnxValue = new global::System.Data.DataColumn("xValue", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnxValue);
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new wFactorMetaTMPRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(wFactorMetaTMPRow);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class wFactorMetaTMPRow : global::System.Data.DataRow {
            
            private wFactorMetaTMPDataTable tablewFactorMetaTMP;
            
            internal wFactorMetaTMPRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tablewFactorMetaTMP = ((wFactorMetaTMPDataTable)(this.Table));
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        public partial class wFactorDetailsMetaTmpDataTable : global::System.Data.TypedTableBase<wFactorDetailsMetaTmpRow> {
            
            private global::System.Data.DataColumn columnxfactorDetailsId;
            
            private global::System.Data.DataColumn columnxRecId;
            
            private global::System.Data.DataColumn columnxKey;
            
            private global::System.Data.DataColumn columnxValue;
            
            public wFactorDetailsMetaTmpDataTable() {
                this.TableName = "wFactorDetailsMetaTmp";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            public wFactorDetailsMetaTmpRow AddwFactorDetailsMetaTmpRow(int xfactorDetailsId, int xRecId, string xKey, string xValue) {
                wFactorDetailsMetaTmpRow rowwFactorDetailsMetaTmpRow = ((wFactorDetailsMetaTmpRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        xfactorDetailsId,
                        xRecId,
                        xKey,
                        xValue};
                rowwFactorDetailsMetaTmpRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowwFactorDetailsMetaTmpRow);
                return rowwFactorDetailsMetaTmpRow;
            }
            
            public override global::System.Data.DataTable Clone() {
                wFactorDetailsMetaTmpDataTable cln = ((wFactorDetailsMetaTmpDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new wFactorDetailsMetaTmpDataTable();
            }
            
            internal void InitVars() {
                this.columnxfactorDetailsId = base.Columns["xfactorDetailsId"];
                this.columnxRecId = base.Columns["xRecId"];
                this.columnxKey = base.Columns["xKey"];
                this.columnxValue = base.Columns["xValue"];
            }
            
            private void InitClass() {
                this.columnxfactorDetailsId = new global::System.Data.DataColumn("xfactorDetailsId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnxfactorDetailsId);
                this.columnxRecId = new global::System.Data.DataColumn("xRecId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnxRecId);
                this.columnxKey = new global::System.Data.DataColumn("xKey", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnxKey);
                this.columnxValue = new global::System.Data.DataColumn("xValue", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnxValue);
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new wFactorDetailsMetaTmpRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(wFactorDetailsMetaTmpRow);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class wFactorDetailsMetaTmpRow : global::System.Data.DataRow {
            
            private wFactorDetailsMetaTmpDataTable tablewFactorDetailsMetaTmp;
            
            internal wFactorDetailsMetaTmpRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tablewFactorDetailsMetaTmp = ((wFactorDetailsMetaTmpDataTable)(this.Table));
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        public partial class wMatterTMPDataTable : global::System.Data.TypedTableBase<wMatterTMPRow> {
            
            private global::System.Data.DataColumn columnid;
            
            private global::System.Data.DataColumn columnx_;
            
            private global::System.Data.DataColumn columnxMatterName;
            
            private global::System.Data.DataColumn columnxSellPrice;
            
            private global::System.Data.DataColumn columnxOFFPrice;
            
            private global::System.Data.DataColumn columnxRemain;
            
            private global::System.Data.DataColumn columnxRegDate;
            
            private global::System.Data.DataColumn columnxInStock;
            
            private global::System.Data.DataColumn columnxManageStock;
            
            private global::System.Data.DataColumn columnParentId;
            
            private global::System.Data.DataColumn columnxSku;
            
            private global::System.Data.DataColumn columnxNotPurchasable;
            
            private global::System.Data.DataColumn columnxGroupId;
            
            private global::System.Data.DataColumn columnxDateCreated;
            
            public wMatterTMPDataTable() {
                this.TableName = "wMatterTMP";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            public wMatterTMPRow AddwMatterTMPRow(int id, int x_, string xMatterName, decimal xSellPrice, decimal xOFFPrice, decimal xRemain, global::System.DateTime xRegDate, bool xInStock, bool xManageStock, int ParentId, string xSku, bool xNotPurchasable, int xGroupId, global::System.DateTime xDateCreated) {
                wMatterTMPRow rowwMatterTMPRow = ((wMatterTMPRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        id,
                        x_,
                        xMatterName,
                        xSellPrice,
                        xOFFPrice,
                        xRemain,
                        xRegDate,
                        xInStock,
                        xManageStock,
                        ParentId,
                        xSku,
                        xNotPurchasable,
                        xGroupId,
                        xDateCreated};
                rowwMatterTMPRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowwMatterTMPRow);
                return rowwMatterTMPRow;
            }
            
            public override global::System.Data.DataTable Clone() {
                wMatterTMPDataTable cln = ((wMatterTMPDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new wMatterTMPDataTable();
            }
            
            internal void InitVars() {
                this.columnid = base.Columns["id"];
                this.columnx_ = base.Columns["x_"];
                this.columnxMatterName = base.Columns["xMatterName"];
                this.columnxSellPrice = base.Columns["xSellPrice"];
                this.columnxOFFPrice = base.Columns["xOFFPrice"];
                this.columnxRemain = base.Columns["xRemain"];
                this.columnxRegDate = base.Columns["xRegDate"];
                this.columnxInStock = base.Columns["xInStock"];
                this.columnxManageStock = base.Columns["xManageStock"];
                this.columnParentId = base.Columns["ParentId"];
                this.columnxSku = base.Columns["xSku"];
                this.columnxNotPurchasable = base.Columns["xNotPurchasable"];
                this.columnxGroupId = base.Columns["xGroupId"];
                this.columnxDateCreated = base.Columns["xDateCreated"];
            }
            
            private void InitClass() {
                this.columnid = new global::System.Data.DataColumn("id", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnid);
                this.columnx_ = new global::System.Data.DataColumn("x_", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnx_);
                this.columnxMatterName = new global::System.Data.DataColumn("xMatterName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnxMatterName);
                this.columnxSellPrice = new global::System.Data.DataColumn("xSellPrice", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnxSellPrice);
                this.columnxOFFPrice = new global::System.Data.DataColumn("xOFFPrice", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnxOFFPrice);
                this.columnxRemain = new global::System.Data.DataColumn("xRemain", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnxRemain);
                this.columnxRegDate = new global::System.Data.DataColumn("xRegDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnxRegDate);
                this.columnxInStock = new global::System.Data.DataColumn("xInStock", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnxInStock);
                this.columnxManageStock = new global::System.Data.DataColumn("xManageStock", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnxManageStock);
                this.columnParentId = new global::System.Data.DataColumn("ParentId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnParentId);
                this.columnxSku = new global::System.Data.DataColumn("xSku", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnxSku);
                this.columnxNotPurchasable = new global::System.Data.DataColumn("xNotPurchasable", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnxNotPurchasable);
                this.columnxGroupId = new global::System.Data.DataColumn("xGroupId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnxGroupId);
                this.columnxDateCreated = new global::System.Data.DataColumn("xDateCreated", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnxDateCreated);
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new wMatterTMPRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(wMatterTMPRow);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class wMatterTMPRow : global::System.Data.DataRow {
            
            private wMatterTMPDataTable tablewMatterTMP;
            
            internal wMatterTMPRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tablewMatterTMP = ((wMatterTMPDataTable)(this.Table));
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        public partial class wMatterMetaTMPDataTable : global::System.Data.TypedTableBase<wMatterMetaTMPRow> {
            
            private global::System.Data.DataColumn columnxProductId;
            
            private global::System.Data.DataColumn columnxMetaId;
            
            private global::System.Data.DataColumn columnxKey;
            
            private global::System.Data.DataColumn columnxValue;
            
            public wMatterMetaTMPDataTable() {
                this.TableName = "wMatterMetaTMP";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            public wMatterMetaTMPRow AddwMatterMetaTMPRow(int xProductId, int xMetaId, string xKey, string xValue) {
                wMatterMetaTMPRow rowwMatterMetaTMPRow = ((wMatterMetaTMPRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        xProductId,
                        xMetaId,
                        xKey,
                        xValue};
                rowwMatterMetaTMPRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowwMatterMetaTMPRow);
                return rowwMatterMetaTMPRow;
            }
            
            public override global::System.Data.DataTable Clone() {
                wMatterMetaTMPDataTable cln = ((wMatterMetaTMPDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new wMatterMetaTMPDataTable();
            }
            
            internal void InitVars() {
                this.columnxProductId = base.Columns["xProductId"];
                this.columnxMetaId = base.Columns["xMetaId"];
                this.columnxKey = base.Columns["xKey"];
                this.columnxValue = base.Columns["xValue"];
            }
            
            private void InitClass() {
                this.columnxProductId = new global::System.Data.DataColumn("xProductId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnxProductId);
                this.columnxMetaId = new global::System.Data.DataColumn("xMetaId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnxMetaId);
                this.columnxKey = new global::System.Data.DataColumn("xKey", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnxKey);
                this.columnxValue = new global::System.Data.DataColumn("xValue", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnxValue);
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new wMatterMetaTMPRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(wMatterMetaTMPRow);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class wMatterMetaTMPRow : global::System.Data.DataRow {
            
            private wMatterMetaTMPDataTable tablewMatterMetaTMP;
            
            internal wMatterMetaTMPRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tablewMatterMetaTMP = ((wMatterMetaTMPDataTable)(this.Table));
            }
        }
        
    }
}

namespace AccWebSiteSynch.ds.dsIOTableAdapters {
    
    
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    public partial class wp_ProductTableAdapter : global::System.ComponentModel.Component {
        
        private global::System.Data.SqlClient.SqlConnection _connection;
        
        private bool _clearBeforeFill;
        
        public wp_ProductTableAdapter() {
            this.ClearBeforeFill = true;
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
        
        private void InitConnection() {
            this._connection = new global::System.Data.SqlClient.SqlConnection();
            this._connection.ConnectionString = global::AccWebSiteSynch.DataTier.Connection;
        }
        
    }
    
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    public partial class wFactorTableAdapter : global::System.ComponentModel.Component {
        
        private global::System.Data.SqlClient.SqlConnection _connection;
        
        private bool _clearBeforeFill;
        
        public wFactorTableAdapter() {
            this.ClearBeforeFill = true;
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
        
        private void InitConnection() {
            this._connection = new global::System.Data.SqlClient.SqlConnection();
            this._connection.ConnectionString = global::AccWebSiteSynch.DataTier.Connection;
        }
        
    }
    
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    public partial class wFactorDetailsTableAdapter : global::System.ComponentModel.Component {
        
        private global::System.Data.SqlClient.SqlDataAdapter _adapter;
        
        private global::System.Data.SqlClient.SqlConnection _connection;
        
        private global::System.Data.SqlClient.SqlCommand[] _commandCollection;
        
        private bool _clearBeforeFill;
        
        public wFactorDetailsTableAdapter() {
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
            this._adapter.InsertCommand = new global::System.Data.SqlClient.SqlCommand();
            this._adapter.InsertCommand.Connection = this.Connection;
            this._adapter.InsertCommand.CommandText = "INSERT INTO [dbo].[wFactorDetails] ([xReceiptId], [xheadReceiptId], [xGoodsId], [xGoodTitle], [xValue], [xCount], [xItemType], [xSrlRec], [xAccountName], [xWHId], [xTaxPrice]) VALUES (@xReceiptId, @xheadReceiptId, @xGoodsId, @xGoodTitle, @xValue, @xCount, @xItemType, @xSrlRec, @xAccountName, @xWHId, @xTaxPrice)";
            this._adapter.InsertCommand.CommandType = global::System.Data.CommandType.Text;
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@xReceiptId", global::System.Data.SqlDbType.Int));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@xheadReceiptId", global::System.Data.SqlDbType.Int));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@xGoodsId", global::System.Data.SqlDbType.BigInt));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@xGoodTitle", global::System.Data.SqlDbType.NVarChar));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@xValue", global::System.Data.SqlDbType.Decimal));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@xCount", global::System.Data.SqlDbType.Decimal));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@xItemType", global::System.Data.SqlDbType.NVarChar));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@xSrlRec", global::System.Data.SqlDbType.Int));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@xAccountName", global::System.Data.SqlDbType.NVarChar));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@xWHId", global::System.Data.SqlDbType.BigInt));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@xTaxPrice", global::System.Data.SqlDbType.Decimal));
        }
        
        private void InitConnection() {
            this._connection = new global::System.Data.SqlClient.SqlConnection();
            this._connection.ConnectionString = global::AccWebSiteSynch.DataTier.Connection;
        }
        
        private void InitCommandCollection() {
            this._commandCollection = new global::System.Data.SqlClient.SqlCommand[0];
        }
        
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Insert, true)]
        public virtual int Insert(int? xReceiptId, int? xheadReceiptId, long? xGoodsId, string xGoodTitle, decimal? xValue, decimal? xCount, string xItemType, int? xSrlRec, string xAccountName, long? xWHId, decimal? xTaxPrice) {
            this.Adapter.InsertCommand.Parameters[0].Value = ((object)(xReceiptId)) ?? global::System.DBNull.Value;
            this.Adapter.InsertCommand.Parameters[1].Value = ((object)(xheadReceiptId)) ?? global::System.DBNull.Value;
            this.Adapter.InsertCommand.Parameters[2].Value = ((object)(xGoodsId)) ?? global::System.DBNull.Value;
            this.Adapter.InsertCommand.Parameters[3].Value = ((object)(xGoodTitle)) ?? global::System.DBNull.Value;
            this.Adapter.InsertCommand.Parameters[4].Value = ((object)(xValue)) ?? global::System.DBNull.Value;
            this.Adapter.InsertCommand.Parameters[5].Value = ((object)(xCount)) ?? global::System.DBNull.Value;
            this.Adapter.InsertCommand.Parameters[6].Value = ((object)(xItemType)) ?? global::System.DBNull.Value;
            this.Adapter.InsertCommand.Parameters[7].Value = ((object)(xSrlRec)) ?? global::System.DBNull.Value;
            this.Adapter.InsertCommand.Parameters[8].Value = ((object)(xAccountName)) ?? global::System.DBNull.Value;
            this.Adapter.InsertCommand.Parameters[9].Value = ((object)(xWHId)) ?? global::System.DBNull.Value;
            this.Adapter.InsertCommand.Parameters[10].Value = ((object)(xTaxPrice)) ?? global::System.DBNull.Value;
            global::System.Data.ConnectionState previousConnectionState = this.Adapter.InsertCommand.Connection.State;
            if (((this.Adapter.InsertCommand.Connection.State & global::System.Data.ConnectionState.Open) 
                        != global::System.Data.ConnectionState.Open)) {
                this.Adapter.InsertCommand.Connection.Open();
            }
            try {
                int returnValue = this.Adapter.InsertCommand.ExecuteNonQuery();
                return returnValue;
            }
            finally {
                if ((previousConnectionState == global::System.Data.ConnectionState.Closed)) {
                    this.Adapter.InsertCommand.Connection.Close();
                }
            }
        }
    }
    
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    public partial class wp_OrderTableAdapter : global::System.ComponentModel.Component {
        
        private global::System.Data.SqlClient.SqlConnection _connection;
        
        private bool _clearBeforeFill;
        
        public wp_OrderTableAdapter() {
            this.ClearBeforeFill = true;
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
        
        private void InitConnection() {
            this._connection = new global::System.Data.SqlClient.SqlConnection();
            this._connection.ConnectionString = global::AccWebSiteSynch.DataTier.Connection;
        }
        
    }
    
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    public partial class wCustomerTableAdapter : global::System.ComponentModel.Component {
        
        private global::System.Data.SqlClient.SqlDataAdapter _adapter;
        
        private global::System.Data.SqlClient.SqlConnection _connection;
        
        private global::System.Data.SqlClient.SqlCommand[] _commandCollection;
        
        private bool _clearBeforeFill;
        
        public wCustomerTableAdapter() {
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
        }
        
        private void InitConnection() {
            this._connection = new global::System.Data.SqlClient.SqlConnection();
            this._connection.ConnectionString = global::AccWebSiteSynch.DataTier.Connection;
        }
        
        private void InitCommandCollection() {
            this._commandCollection = new global::System.Data.SqlClient.SqlCommand[2];
            this._commandCollection[0] = new global::System.Data.SqlClient.SqlCommand();
            this._commandCollection[0].Connection = this.Connection;
            this._commandCollection[0].CommandText = "dbo.wCustomer_Insert";
            this._commandCollection[0].CommandType = global::System.Data.CommandType.StoredProcedure;
            this._commandCollection[0].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@id", global::System.Data.SqlDbType.Int));
            this._commandCollection[0].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@x_", global::System.Data.SqlDbType.Int));
            this._commandCollection[0].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@xName", global::System.Data.SqlDbType.NVarChar));
            this._commandCollection[0].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@xPhone", global::System.Data.SqlDbType.NVarChar));
            this._commandCollection[0].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@xAddress", global::System.Data.SqlDbType.NVarChar));
            this._commandCollection[0].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@xPostCode", global::System.Data.SqlDbType.NVarChar));
            this._commandCollection[0].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@xCity", global::System.Data.SqlDbType.NVarChar));
            this._commandCollection[0].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@xState", global::System.Data.SqlDbType.NVarChar));
            this._commandCollection[0].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@xCompany", global::System.Data.SqlDbType.NVarChar));
            this._commandCollection[0].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@xEmail", global::System.Data.SqlDbType.NVarChar));
            this._commandCollection[0].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@xUserName", global::System.Data.SqlDbType.NVarChar));
            this._commandCollection[1] = new global::System.Data.SqlClient.SqlCommand();
            this._commandCollection[1].Connection = this.Connection;
            this._commandCollection[1].CommandText = "dbo.wSynchCustomer";
            this._commandCollection[1].CommandType = global::System.Data.CommandType.StoredProcedure;
        }
        
        public virtual int wCustomer_Insert(int? id, int? x_, string xName, string xPhone, string xAddress, string xPostCode, string xCity, string xState, string xCompany, string xEmail, string xUserName) {
            global::System.Data.SqlClient.SqlCommand command = this.CommandCollection[0];
            command.Parameters[0].Value = ((object)(id)) ?? global::System.DBNull.Value;
            command.Parameters[1].Value = ((object)(x_)) ?? global::System.DBNull.Value;
            command.Parameters[2].Value = ((object)(xName)) ?? global::System.DBNull.Value;
            command.Parameters[3].Value = ((object)(xPhone)) ?? global::System.DBNull.Value;
            command.Parameters[4].Value = ((object)(xAddress)) ?? global::System.DBNull.Value;
            command.Parameters[5].Value = ((object)(xPostCode)) ?? global::System.DBNull.Value;
            command.Parameters[6].Value = ((object)(xCity)) ?? global::System.DBNull.Value;
            command.Parameters[7].Value = ((object)(xState)) ?? global::System.DBNull.Value;
            command.Parameters[8].Value = ((object)(xCompany)) ?? global::System.DBNull.Value;
            command.Parameters[9].Value = ((object)(xEmail)) ?? global::System.DBNull.Value;
            command.Parameters[10].Value = ((object)(xUserName)) ?? global::System.DBNull.Value;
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
        
        public virtual int wSynchCustomer() {
            global::System.Data.SqlClient.SqlCommand command = this.CommandCollection[1];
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
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    public partial class wMatter_SelectTableAdapter : global::System.ComponentModel.Component {
        
        private global::System.Data.SqlClient.SqlDataAdapter _adapter;
        
        private global::System.Data.SqlClient.SqlConnection _connection;
        
        private global::System.Data.SqlClient.SqlCommand[] _commandCollection;
        
        private bool _clearBeforeFill;
        
        public wMatter_SelectTableAdapter() {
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
            this._adapter.InsertCommand = new global::System.Data.SqlClient.SqlCommand();
            this._adapter.InsertCommand.Connection = this.Connection;
            this._adapter.InsertCommand.CommandText = "dbo.wMatter_Insert";
            this._adapter.InsertCommand.CommandType = global::System.Data.CommandType.StoredProcedure;
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@id", global::System.Data.SqlDbType.Int));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@x_", global::System.Data.SqlDbType.Int));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@xMatterName", global::System.Data.SqlDbType.NVarChar));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@xSellPrice", global::System.Data.SqlDbType.Decimal));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@xOFFPrice", global::System.Data.SqlDbType.Decimal));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@xRemain", global::System.Data.SqlDbType.Decimal));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@xRegDate", global::System.Data.SqlDbType.DateTime));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@xInStock", global::System.Data.SqlDbType.Bit));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@xManageStock", global::System.Data.SqlDbType.Bit));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@ParentId", global::System.Data.SqlDbType.Int));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@xSku", global::System.Data.SqlDbType.NVarChar));
            this._adapter.InsertCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@xGroupId", global::System.Data.SqlDbType.Int));
        }
        
        private void InitConnection() {
            this._connection = new global::System.Data.SqlClient.SqlConnection();
            this._connection.ConnectionString = global::AccWebSiteSynch.DataTier.Connection;
        }
        
        private void InitCommandCollection() {
            this._commandCollection = new global::System.Data.SqlClient.SqlCommand[3];
            this._commandCollection[0] = new global::System.Data.SqlClient.SqlCommand();
            this._commandCollection[0].Connection = this.Connection;
            this._commandCollection[0].CommandText = "dbo.wMatter_Select";
            this._commandCollection[0].CommandType = global::System.Data.CommandType.StoredProcedure;
            this._commandCollection[0].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@xMatter_", global::System.Data.SqlDbType.Int));
            this._commandCollection[1] = new global::System.Data.SqlClient.SqlCommand();
            this._commandCollection[1].Connection = this.Connection;
            this._commandCollection[1].CommandText = "dbo.wMatterToTMatter";
            this._commandCollection[1].CommandType = global::System.Data.CommandType.StoredProcedure;
            this._commandCollection[1].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@xUser_", global::System.Data.SqlDbType.Int));
            this._commandCollection[1].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@id", global::System.Data.SqlDbType.Int));
            this._commandCollection[1].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@withRegRemInStartPeriod", global::System.Data.SqlDbType.Bit));
            this._commandCollection[2] = new global::System.Data.SqlClient.SqlCommand();
            this._commandCollection[2].Connection = this.Connection;
            this._commandCollection[2].CommandText = "dbo.wMatterVari_Update";
            this._commandCollection[2].CommandType = global::System.Data.CommandType.StoredProcedure;
            this._commandCollection[2].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@id", global::System.Data.SqlDbType.Int));
            this._commandCollection[2].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@x_", global::System.Data.SqlDbType.Int));
            this._commandCollection[2].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@xSellPrice", global::System.Data.SqlDbType.Decimal));
            this._commandCollection[2].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@xOFFPrice", global::System.Data.SqlDbType.Decimal));
            this._commandCollection[2].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@xRemain", global::System.Data.SqlDbType.Decimal));
            this._commandCollection[2].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@xInStock", global::System.Data.SqlDbType.Bit));
            this._commandCollection[2].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@xManageStock", global::System.Data.SqlDbType.Bit));
            this._commandCollection[2].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@ParentId", global::System.Data.SqlDbType.Int));
            this._commandCollection[2].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@xSku", global::System.Data.SqlDbType.NVarChar));
        }
        
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, true)]
        public virtual int Fill(dsIO.wMatter_SelectDataTable dataTable, int? xMatter_) {
            this.Adapter.SelectCommand = this.CommandCollection[0];
            this.Adapter.SelectCommand.Parameters[0].Value = ((object)(xMatter_)) ?? global::System.DBNull.Value;
            if ((this.ClearBeforeFill == true)) {
                dataTable.Clear();
            }
            int returnValue = this.Adapter.Fill(dataTable);
            return returnValue;
        }
        
        public virtual int wMatterToTMatter(int? xUser_, int? id, bool? withRegRemInStartPeriod) {
            global::System.Data.SqlClient.SqlCommand command = this.CommandCollection[1];
            command.Parameters[0].Value = ((object)(xUser_)) ?? global::System.DBNull.Value;
            command.Parameters[1].Value = ((object)(id)) ?? global::System.DBNull.Value;
            command.Parameters[2].Value = ((object)(withRegRemInStartPeriod)) ?? global::System.DBNull.Value;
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
        
        public virtual int wMatterVari_Update(int? id, int? x_, decimal? xSellPrice, decimal? xOFFPrice, decimal? xRemain, bool? xInStock, bool? xManageStock, int? ParentId, string xSku) {
            global::System.Data.SqlClient.SqlCommand command = this.CommandCollection[2];
            command.Parameters[0].Value = ((object)(id)) ?? global::System.DBNull.Value;
            command.Parameters[1].Value = ((object)(x_)) ?? global::System.DBNull.Value;
            command.Parameters[2].Value = ((object)(xSellPrice)) ?? global::System.DBNull.Value;
            command.Parameters[3].Value = ((object)(xOFFPrice)) ?? global::System.DBNull.Value;
            command.Parameters[4].Value = ((object)(xRemain)) ?? global::System.DBNull.Value;
            command.Parameters[5].Value = ((object)(xInStock)) ?? global::System.DBNull.Value;
            command.Parameters[6].Value = ((object)(xManageStock)) ?? global::System.DBNull.Value;
            command.Parameters[7].Value = ((object)(ParentId)) ?? global::System.DBNull.Value;
            command.Parameters[8].Value = ((object)(xSku)) ?? global::System.DBNull.Value;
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
        
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Insert, true)]
        public virtual int Insert(int? id, int? x_, string xMatterName, decimal? xSellPrice, decimal? xOFFPrice, decimal? xRemain, global::System.DateTime? xRegDate, bool? xInStock, bool? xManageStock, int? ParentId, string xSku, int? xGroupId) {
            this.Adapter.InsertCommand.Parameters[0].Value = ((object)(id)) ?? global::System.DBNull.Value;
            this.Adapter.InsertCommand.Parameters[1].Value = ((object)(x_)) ?? global::System.DBNull.Value;
            this.Adapter.InsertCommand.Parameters[2].Value = ((object)(xMatterName)) ?? global::System.DBNull.Value;
            this.Adapter.InsertCommand.Parameters[3].Value = ((object)(xSellPrice)) ?? global::System.DBNull.Value;
            this.Adapter.InsertCommand.Parameters[4].Value = ((object)(xOFFPrice)) ?? global::System.DBNull.Value;
            this.Adapter.InsertCommand.Parameters[5].Value = ((object)(xRemain)) ?? global::System.DBNull.Value;
            this.Adapter.InsertCommand.Parameters[6].Value = ((object)(xRegDate)) ?? global::System.DBNull.Value;
            this.Adapter.InsertCommand.Parameters[7].Value = ((object)(xInStock)) ?? global::System.DBNull.Value;
            this.Adapter.InsertCommand.Parameters[8].Value = ((object)(xManageStock)) ?? global::System.DBNull.Value;
            this.Adapter.InsertCommand.Parameters[9].Value = ((object)(ParentId)) ?? global::System.DBNull.Value;
            this.Adapter.InsertCommand.Parameters[10].Value = ((object)(xSku)) ?? global::System.DBNull.Value;
            this.Adapter.InsertCommand.Parameters[11].Value = ((object)(xGroupId)) ?? global::System.DBNull.Value;
            global::System.Data.ConnectionState previousConnectionState = this.Adapter.InsertCommand.Connection.State;
            if (((this.Adapter.InsertCommand.Connection.State & global::System.Data.ConnectionState.Open) 
                        != global::System.Data.ConnectionState.Open)) {
                this.Adapter.InsertCommand.Connection.Open();
            }
            try {
                int returnValue = this.Adapter.InsertCommand.ExecuteNonQuery();
                return returnValue;
            }
            finally {
                if ((previousConnectionState == global::System.Data.ConnectionState.Closed)) {
                    this.Adapter.InsertCommand.Connection.Close();
                }
            }
        }
    }
    
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    public partial class wpOrderStatusMustChange : global::System.ComponentModel.Component {
        
        private global::System.Data.SqlClient.SqlConnection _connection;
        
        private bool _clearBeforeFill;
        
        public wpOrderStatusMustChange() {
            this.ClearBeforeFill = true;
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
        
        private void InitConnection() {
            this._connection = new global::System.Data.SqlClient.SqlConnection();
            this._connection.ConnectionString = global::AccWebSiteSynch.DataTier.Connection;
        }
        
    }
    
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    public partial class wMatterUpdate_SelectTableAdapter : global::System.ComponentModel.Component {
        
        private global::System.Data.SqlClient.SqlDataAdapter _adapter;
        
        private global::System.Data.SqlClient.SqlConnection _connection;
        
        private global::System.Data.SqlClient.SqlCommand[] _commandCollection;
        
        private bool _clearBeforeFill;
        
        public wMatterUpdate_SelectTableAdapter() {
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
        }
        
        private void InitConnection() {
            this._connection = new global::System.Data.SqlClient.SqlConnection();
            this._connection.ConnectionString = global::AccWebSiteSynch.DataTier.Connection;
        }
        
        private void InitCommandCollection() {
            this._commandCollection = new global::System.Data.SqlClient.SqlCommand[1];
            this._commandCollection[0] = new global::System.Data.SqlClient.SqlCommand();
            this._commandCollection[0].Connection = this.Connection;
            this._commandCollection[0].CommandText = "dbo.wMatterUpdate_Select";
            this._commandCollection[0].CommandType = global::System.Data.CommandType.StoredProcedure;
            this._commandCollection[0].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@ida", global::System.Data.SqlDbType.Int));
            this._commandCollection[0].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@Manual", global::System.Data.SqlDbType.Bit));
            this._commandCollection[0].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@UpdatePrice", global::System.Data.SqlDbType.Bit));
            this._commandCollection[0].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@UpdateAmount", global::System.Data.SqlDbType.Bit));
        }
        
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, true)]
        public virtual int Fill(dsIO.wMatterUpdate_SelectDataTable dataTable, int? ida, bool? Manual, bool? UpdatePrice, bool? UpdateAmount) {
            this.Adapter.SelectCommand = this.CommandCollection[0];
            this.Adapter.SelectCommand.Parameters[0].Value = ((object)(ida)) ?? global::System.DBNull.Value;
            this.Adapter.SelectCommand.Parameters[1].Value = ((object)(Manual)) ?? global::System.DBNull.Value;
            this.Adapter.SelectCommand.Parameters[2].Value = ((object)(UpdatePrice)) ?? global::System.DBNull.Value;
            this.Adapter.SelectCommand.Parameters[3].Value = ((object)(UpdateAmount)) ?? global::System.DBNull.Value;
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
    public partial class wPaymentMethodeTableAdapter : global::System.ComponentModel.Component {
        
        private global::System.Data.SqlClient.SqlConnection _connection;
        
        private bool _clearBeforeFill;
        
        public wPaymentMethodeTableAdapter() {
            this.ClearBeforeFill = true;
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
        
        private void InitConnection() {
            this._connection = new global::System.Data.SqlClient.SqlConnection();
            this._connection.ConnectionString = global::AccWebSiteSynch.DataTier.Connection;
        }
        
    }
    
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    public partial class wMatterGroupTableAdapter : global::System.ComponentModel.Component {
        
        private global::System.Data.SqlClient.SqlDataAdapter _adapter;
        
        private global::System.Data.SqlClient.SqlConnection _connection;
        
        private global::System.Data.SqlClient.SqlCommand[] _commandCollection;
        
        private bool _clearBeforeFill;
        
        public wMatterGroupTableAdapter() {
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
        }
        
        private void InitConnection() {
            this._connection = new global::System.Data.SqlClient.SqlConnection();
            this._connection.ConnectionString = global::AccWebSiteSynch.DataTier.Connection;
        }
        
        private void InitCommandCollection() {
            this._commandCollection = new global::System.Data.SqlClient.SqlCommand[2];
            this._commandCollection[0] = new global::System.Data.SqlClient.SqlCommand();
            this._commandCollection[0].Connection = this.Connection;
            this._commandCollection[0].CommandText = "dbo.wMatterGroup_Insert";
            this._commandCollection[0].CommandType = global::System.Data.CommandType.StoredProcedure;
            this._commandCollection[0].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@id", global::System.Data.SqlDbType.Int));
            this._commandCollection[0].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@x_", global::System.Data.SqlDbType.Int));
            this._commandCollection[0].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@xName", global::System.Data.SqlDbType.NVarChar));
            this._commandCollection[0].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@xParent", global::System.Data.SqlDbType.Int));
            this._commandCollection[0].Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@xCount", global::System.Data.SqlDbType.Int));
            this._commandCollection[1] = new global::System.Data.SqlClient.SqlCommand();
            this._commandCollection[1].Connection = this.Connection;
            this._commandCollection[1].CommandText = "dbo.wMatterGroupToTMatterHeader";
            this._commandCollection[1].CommandType = global::System.Data.CommandType.StoredProcedure;
        }
        
        public virtual int wMatterGroup_Insert(int? id, int? x_, string xName, int? xParent, int? xCount) {
            global::System.Data.SqlClient.SqlCommand command = this.CommandCollection[0];
            command.Parameters[0].Value = ((object)(id)) ?? global::System.DBNull.Value;
            command.Parameters[1].Value = ((object)(x_)) ?? global::System.DBNull.Value;
            command.Parameters[2].Value = ((object)(xName)) ?? global::System.DBNull.Value;
            command.Parameters[3].Value = ((object)(xParent)) ?? global::System.DBNull.Value;
            command.Parameters[4].Value = ((object)(xCount)) ?? global::System.DBNull.Value;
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
        
        public virtual int wMatterGroupToTMatterHeader() {
            global::System.Data.SqlClient.SqlCommand command = this.CommandCollection[1];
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
    
}

namespace AccWebSiteSynch.ds {
    
    
    public partial class dsIO {
        
        public delegate void wProductRowChangeEventHandler(object sender, wProductRowChangeEvent e);
        
        public partial class wProductDataTable {
            
            private global::System.Data.DataColumn columnid;
            
            private global::System.Data.DataColumn columnname;
            
            private global::System.Data.DataColumn columnslug;
            
            private global::System.Data.DataColumn columnpermalink;
            
            private global::System.Data.DataColumn columndate_created;
            
            private global::System.Data.DataColumn columndate_created_gmt;
            
            private global::System.Data.DataColumn columndate_modified;
            
            private global::System.Data.DataColumn columndate_modified_gmt;
            
            private global::System.Data.DataColumn columntype;
            
            private global::System.Data.DataColumn columnstatus;
            
            private global::System.Data.DataColumn columnfeatured;
            
            private global::System.Data.DataColumn columncatalog_visibility;
            
            private global::System.Data.DataColumn columndescription;
            
            private global::System.Data.DataColumn columnshort_description;
            
            private global::System.Data.DataColumn columnsku;
            
            private global::System.Data.DataColumn columnprice;
            
            private global::System.Data.DataColumn columnregular_price;
            
            private global::System.Data.DataColumn columnsale_price;
            
            private global::System.Data.DataColumn columndate_on_sale_from;
            
            private global::System.Data.DataColumn columndate_on_sale_from_gmt;
            
            private global::System.Data.DataColumn columndate_on_sale_to;
            
            private global::System.Data.DataColumn columndate_on_sale_to_gmt;
            
            private global::System.Data.DataColumn columnprice_html;
            
            private global::System.Data.DataColumn columnon_sale;
            
            private global::System.Data.DataColumn columnpurchasable;
            
            private global::System.Data.DataColumn columntotal_sales;
            
            private global::System.Data.DataColumn column_virtual;
            
            private global::System.Data.DataColumn columndownloadable;
            
            private global::System.Data.DataColumn columndownload_limit;
            
            private global::System.Data.DataColumn columndownload_expiry;
            
            private global::System.Data.DataColumn columnexternal_url;
            
            private global::System.Data.DataColumn columnbutton_text;
            
            private global::System.Data.DataColumn columntax_status;
            
            private global::System.Data.DataColumn columntax_class;
            
            private global::System.Data.DataColumn columnmanage_stock;
            
            private global::System.Data.DataColumn columnstock_quantity;
            
            private global::System.Data.DataColumn columnin_stock;
            
            private global::System.Data.DataColumn columnbackorders;
            
            private global::System.Data.DataColumn columnbackorders_allowed;
            
            private global::System.Data.DataColumn columnbackordered;
            
            private global::System.Data.DataColumn columnsold_individually;
            
            private global::System.Data.DataColumn columnweight;
            
            private global::System.Data.DataColumn columnshipping_required;
            
            private global::System.Data.DataColumn columnshipping_taxable;
            
            private global::System.Data.DataColumn columnshipping_class;
            
            private global::System.Data.DataColumn columnshipping_class_id;
            
            private global::System.Data.DataColumn columnreviews_allowed;
            
            private global::System.Data.DataColumn columnaverage_rating;
            
            private global::System.Data.DataColumn columnrating_count;
            
            private global::System.Data.DataColumn columnparent_id;
            
            private global::System.Data.DataColumn columnpurchase_note;
            
            private global::System.Data.DataColumn columnmenu_order;
            
            private global::System.Data.DataColumn columndownloads;
            
            private global::System.Data.DataColumn columndimensions;
            
            private global::System.Data.DataColumn columnrelated_ids;
            
            private global::System.Data.DataColumn columnupsell_ids;
            
            private global::System.Data.DataColumn columncross_sell_ids;
            
            private global::System.Data.DataColumn columncategories;
            
            private global::System.Data.DataColumn columntags;
            
            private global::System.Data.DataColumn columnimages;
            
            private global::System.Data.DataColumn columnattributes;
            
            private global::System.Data.DataColumn columndefault_attributes;
            
            private global::System.Data.DataColumn columnvariations;
            
            private global::System.Data.DataColumn columngrouped_products;
            
            private global::System.Data.DataColumn columnmeta_data;
            
            public wProductDataTable() {
                this.TableName = "wProduct";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            public event wProductRowChangeEventHandler wProductRowChanging;
            
            public event wProductRowChangeEventHandler wProductRowChanged;
            
            public event wProductRowChangeEventHandler wProductRowDeleting;
            
            public event wProductRowChangeEventHandler wProductRowDeleted;
            
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class wProductRow : global::System.Data.DataRow {
            
            private wProductDataTable tablewProduct;
            
            internal wProductRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tablewProduct = ((wProductDataTable)(this.Table));
            }
        }
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        public class wProductRowChangeEvent : global::System.EventArgs {
            
            private wProductRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            public wProductRowChangeEvent(wProductRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            public wProductRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        public partial class tMatterDataTable {
            
            internal void InitVars() {
                this.columnx_ = base.Columns["x_"];
                this.columnxMatterHeader_ = base.Columns["xMatterHeader_"];
                this.columnxIsHeader = base.Columns["xIsHeader"];
                this.columnxIsInherited = base.Columns["xIsInherited"];
                this.columnxMatterKind_ = base.Columns["xMatterKind_"];
                this.columnxMatterCode = base.Columns["xMatterCode"];
                this.columnxTechnicalCode = base.Columns["xTechnicalCode"];
                this.columnxMatterName = base.Columns["xMatterName"];
                this.columnxBarCode = base.Columns["xBarCode"];
                this.columnxUnit_ = base.Columns["xUnit_"];
                this.columnxUnit2_ = base.Columns["xUnit2_"];
                this.columnxPackageCount = base.Columns["xPackageCount"];
                this.columnxConstrainUnitsIsVariant = base.Columns["xConstrainUnitsIsVariant"];
                this.columnxRegDate = base.Columns["xRegDate"];
                this.columnxIsTaxable = base.Columns["xIsTaxable"];
                this.columnxTax1Rate = base.Columns["xTax1Rate"];
                this.columnxTax2Rate = base.Columns["xTax2Rate"];
                this.columnxShelfNo = base.Columns["xShelfNo"];
                this.columnxBuyPrice = base.Columns["xBuyPrice"];
                this.columnxCustomerPrice = base.Columns["xCustomerPrice"];
                this.columnxSellPrice1 = base.Columns["xSellPrice1"];
                this.columnxOrderPoint = base.Columns["xOrderPoint"];
                this.columnxComments = base.Columns["xComments"];
                this.columnxUser_Creator_ = base.Columns["xUser_Creator_"];
                this.columnxUser_Editor_ = base.Columns["xUser_Editor_"];
                this.columnxIsActive = base.Columns["xIsActive"];
                this.columnxHasSerialFlow = base.Columns["xHasSerialFlow"];
                this.columnxHasWeight = base.Columns["xHasWeight"];
                this.columnxExpiry = base.Columns["xExpiry"];
                this.columnxWarrantyPeriod = base.Columns["xWarrantyPeriod"];
                this.columnxSellOffRate = base.Columns["xSellOffRate"];
                this.columnxVisitorRate = base.Columns["xVisitorRate"];
                this.columnxShowExpress = base.Columns["xShowExpress"];
                this.columnxDepot_ = base.Columns["xDepot_"];
                this.columnxWeight = base.Columns["xWeight"];
                this.columnxLatinName = base.Columns["xLatinName"];
                this.columnxBuyCode_ = base.Columns["xBuyCode_"];
                this.columnxSellCode_ = base.Columns["xSellCode_"];
                this.columnxMaxOrderPoint = base.Columns["xMaxOrderPoint"];
                this.columnxLevel_ = base.Columns["xLevel_"];
                this.columnxLastPureBuyPrice = base.Columns["xLastPureBuyPrice"];
            }
            
            private void InitClass() {
                this.columnx_ = new global::System.Data.DataColumn("x_", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnx_);
                this.columnxMatterHeader_ = new global::System.Data.DataColumn("xMatterHeader_", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnxMatterHeader_);
                this.columnxIsHeader = new global::System.Data.DataColumn("xIsHeader", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnxIsHeader);
                this.columnxIsInherited = new global::System.Data.DataColumn("xIsInherited", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnxIsInherited);
                this.columnxMatterKind_ = new global::System.Data.DataColumn("xMatterKind_", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnxMatterKind_);
                this.columnxMatterCode = new global::System.Data.DataColumn("xMatterCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnxMatterCode);
                this.columnxTechnicalCode = new global::System.Data.DataColumn("xTechnicalCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnxTechnicalCode);
                this.columnxMatterName = new global::System.Data.DataColumn("xMatterName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnxMatterName);
                this.columnxBarCode = new global::System.Data.DataColumn("xBarCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnxBarCode);
                this.columnxUnit_ = new global::System.Data.DataColumn("xUnit_", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnxUnit_);
                this.columnxUnit2_ = new global::System.Data.DataColumn("xUnit2_", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnxUnit2_);
                this.columnxPackageCount = new global::System.Data.DataColumn("xPackageCount", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnxPackageCount);
                this.columnxConstrainUnitsIsVariant = new global::System.Data.DataColumn("xConstrainUnitsIsVariant", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnxConstrainUnitsIsVariant);
                this.columnxRegDate = new global::System.Data.DataColumn("xRegDate", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnxRegDate);
                this.columnxIsTaxable = new global::System.Data.DataColumn("xIsTaxable", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnxIsTaxable);
                this.columnxTax1Rate = new global::System.Data.DataColumn("xTax1Rate", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnxTax1Rate);
                this.columnxTax2Rate = new global::System.Data.DataColumn("xTax2Rate", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnxTax2Rate);
                this.columnxShelfNo = new global::System.Data.DataColumn("xShelfNo", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnxShelfNo);
                this.columnxBuyPrice = new global::System.Data.DataColumn("xBuyPrice", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnxBuyPrice);
                this.columnxCustomerPrice = new global::System.Data.DataColumn("xCustomerPrice", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnxCustomerPrice);
                this.columnxSellPrice1 = new global::System.Data.DataColumn("xSellPrice1", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnxSellPrice1);
                this.columnxOrderPoint = new global::System.Data.DataColumn("xOrderPoint", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnxOrderPoint);
                this.columnxComments = new global::System.Data.DataColumn("xComments", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnxComments);
                this.columnxUser_Creator_ = new global::System.Data.DataColumn("xUser_Creator_", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnxUser_Creator_);
                this.columnxUser_Editor_ = new global::System.Data.DataColumn("xUser_Editor_", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnxUser_Editor_);
                this.columnxIsActive = new global::System.Data.DataColumn("xIsActive", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnxIsActive);
                this.columnxHasSerialFlow = new global::System.Data.DataColumn("xHasSerialFlow", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnxHasSerialFlow);
                this.columnxHasWeight = new global::System.Data.DataColumn("xHasWeight", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnxHasWeight);
                this.columnxExpiry = new global::System.Data.DataColumn("xExpiry", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnxExpiry);
                this.columnxWarrantyPeriod = new global::System.Data.DataColumn("xWarrantyPeriod", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnxWarrantyPeriod);
                this.columnxSellOffRate = new global::System.Data.DataColumn("xSellOffRate", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnxSellOffRate);
                this.columnxVisitorRate = new global::System.Data.DataColumn("xVisitorRate", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnxVisitorRate);
                this.columnxShowExpress = new global::System.Data.DataColumn("xShowExpress", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnxShowExpress);
                this.columnxDepot_ = new global::System.Data.DataColumn("xDepot_", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnxDepot_);
                this.columnxWeight = new global::System.Data.DataColumn("xWeight", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnxWeight);
                this.columnxLatinName = new global::System.Data.DataColumn("xLatinName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnxLatinName);
                this.columnxBuyCode_ = new global::System.Data.DataColumn("xBuyCode_", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnxBuyCode_);
                this.columnxSellCode_ = new global::System.Data.DataColumn("xSellCode_", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnxSellCode_);
                this.columnxMaxOrderPoint = new global::System.Data.DataColumn("xMaxOrderPoint", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnxMaxOrderPoint);
                this.columnxLevel_ = new global::System.Data.DataColumn("xLevel_", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnxLevel_);
                this.columnxLastPureBuyPrice = new global::System.Data.DataColumn("xLastPureBuyPrice", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnxLastPureBuyPrice);
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new tMatterRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(tMatterRow);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class tMatterRow : global::System.Data.DataRow {
            
            private tMatterDataTable tabletMatter;
            
            internal tMatterRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tabletMatter = ((tMatterDataTable)(this.Table));
            }
        }
    }
}
