namespace AccWebSiteSynch.ds {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class dsIO : global::System.Data.DataSet {
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class wProductDataTable : global::System.Data.TypedTableBase<wProductRow> {
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddwProductRow(wProductRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public wProductRow AddwProductRow(int id, string name, string slug, string permalink, System.DateTime date_created, System.DateTime date_created_gmt, System.DateTime date_modified, System.DateTime date_modified_gmt, string type, string status, string featured, string catalog_visibility, string description, string short_description, string sku, decimal price, decimal regular_price, decimal sale_price, System.DateTime date_on_sale_from, System.DateTime date_on_sale_from_gmt, System.DateTime date_on_sale_to, System.DateTime date_on_sale_to_gmt, string price_html, string on_sale, string purchasable, int total_sales, string _virtual, string downloadable, int download_limit, int download_expiry, string external_url, string button_text, string tax_status, string tax_class, string manage_stock, int stock_quantity, string in_stock, string backorders, string backorders_allowed, string backordered, string sold_individually, decimal weight, string shipping_required, string shipping_taxable, string shipping_class, string shipping_class_id, string reviews_allowed, string average_rating, int rating_count, int parent_id, string purchase_note, int menu_order, string downloads, string dimensions, string related_ids, string upsell_ids, string cross_sell_ids, string categories, string tags, string images, string attributes, string default_attributes, string variations, string grouped_products, string meta_data) {
                wProductRow rowwProductRow = ((wProductRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        id,
                        name,
                        slug,
                        permalink,
                        date_created,
                        date_created_gmt,
                        date_modified,
                        date_modified_gmt,
                        type,
                        status,
                        featured,
                        catalog_visibility,
                        description,
                        short_description,
                        sku,
                        price,
                        regular_price,
                        sale_price,
                        date_on_sale_from,
                        date_on_sale_from_gmt,
                        date_on_sale_to,
                        date_on_sale_to_gmt,
                        price_html,
                        on_sale,
                        purchasable,
                        total_sales,
                        _virtual,
                        downloadable,
                        download_limit,
                        download_expiry,
                        external_url,
                        button_text,
                        tax_status,
                        tax_class,
                        manage_stock,
                        stock_quantity,
                        in_stock,
                        backorders,
                        backorders_allowed,
                        backordered,
                        sold_individually,
                        weight,
                        shipping_required,
                        shipping_taxable,
                        shipping_class,
                        shipping_class_id,
                        reviews_allowed,
                        average_rating,
                        rating_count,
                        parent_id,
                        purchase_note,
                        menu_order,
                        downloads,
                        dimensions,
                        related_ids,
                        upsell_ids,
                        cross_sell_ids,
                        categories,
                        tags,
                        images,
                        attributes,
                        default_attributes,
                        variations,
                        grouped_products,
                        meta_data};
                rowwProductRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowwProductRow);
                return rowwProductRow;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                wProductDataTable cln = ((wProductDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new wProductDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columnid = base.Columns["id"];
                this.columnname = base.Columns["name"];
                this.columnslug = base.Columns["slug"];
                this.columnpermalink = base.Columns["permalink"];
                this.columndate_created = base.Columns["date_created"];
                this.columndate_created_gmt = base.Columns["date_created_gmt"];
                this.columndate_modified = base.Columns["date_modified"];
                this.columndate_modified_gmt = base.Columns["date_modified_gmt"];
                this.columntype = base.Columns["type"];
                this.columnstatus = base.Columns["status"];
                this.columnfeatured = base.Columns["featured"];
                this.columncatalog_visibility = base.Columns["catalog_visibility"];
                this.columndescription = base.Columns["description"];
                this.columnshort_description = base.Columns["short_description"];
                this.columnsku = base.Columns["sku"];
                this.columnprice = base.Columns["price"];
                this.columnregular_price = base.Columns["regular_price"];
                this.columnsale_price = base.Columns["sale_price"];
                this.columndate_on_sale_from = base.Columns["date_on_sale_from"];
                this.columndate_on_sale_from_gmt = base.Columns["date_on_sale_from_gmt"];
                this.columndate_on_sale_to = base.Columns["date_on_sale_to"];
                this.columndate_on_sale_to_gmt = base.Columns["date_on_sale_to_gmt"];
                this.columnprice_html = base.Columns["price_html"];
                this.columnon_sale = base.Columns["on_sale"];
                this.columnpurchasable = base.Columns["purchasable"];
                this.columntotal_sales = base.Columns["total_sales"];
                this.column_virtual = base.Columns["_virtual"];
                this.columndownloadable = base.Columns["downloadable"];
                this.columndownload_limit = base.Columns["download_limit"];
                this.columndownload_expiry = base.Columns["download_expiry"];
                this.columnexternal_url = base.Columns["external_url"];
                this.columnbutton_text = base.Columns["button_text"];
                this.columntax_status = base.Columns["tax_status"];
                this.columntax_class = base.Columns["tax_class"];
                this.columnmanage_stock = base.Columns["manage_stock"];
                this.columnstock_quantity = base.Columns["stock_quantity"];
                this.columnin_stock = base.Columns["in_stock"];
                this.columnbackorders = base.Columns["backorders"];
                this.columnbackorders_allowed = base.Columns["backorders_allowed"];
                this.columnbackordered = base.Columns["backordered"];
                this.columnsold_individually = base.Columns["sold_individually"];
                this.columnweight = base.Columns["weight"];
                this.columnshipping_required = base.Columns["shipping_required"];
                this.columnshipping_taxable = base.Columns["shipping_taxable"];
                this.columnshipping_class = base.Columns["shipping_class"];
                this.columnshipping_class_id = base.Columns["shipping_class_id"];
                this.columnreviews_allowed = base.Columns["reviews_allowed"];
                this.columnaverage_rating = base.Columns["average_rating"];
                this.columnrating_count = base.Columns["rating_count"];
                this.columnparent_id = base.Columns["parent_id"];
                this.columnpurchase_note = base.Columns["purchase_note"];
                this.columnmenu_order = base.Columns["menu_order"];
                this.columndownloads = base.Columns["downloads"];
                this.columndimensions = base.Columns["dimensions"];
                this.columnrelated_ids = base.Columns["related_ids"];
                this.columnupsell_ids = base.Columns["upsell_ids"];
                this.columncross_sell_ids = base.Columns["cross_sell_ids"];
                this.columncategories = base.Columns["categories"];
                this.columntags = base.Columns["tags"];
                this.columnimages = base.Columns["images"];
                this.columnattributes = base.Columns["attributes"];
                this.columndefault_attributes = base.Columns["default_attributes"];
                this.columnvariations = base.Columns["variations"];
                this.columngrouped_products = base.Columns["grouped_products"];
                this.columnmeta_data = base.Columns["meta_data"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnid = new global::System.Data.DataColumn("id", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnid);
                this.columnname = new global::System.Data.DataColumn("name", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnname);
                this.columnslug = new global::System.Data.DataColumn("slug", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnslug);
                this.columnpermalink = new global::System.Data.DataColumn("permalink", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnpermalink);
                this.columndate_created = new global::System.Data.DataColumn("date_created", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndate_created);
                this.columndate_created_gmt = new global::System.Data.DataColumn("date_created_gmt", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndate_created_gmt);
                this.columndate_modified = new global::System.Data.DataColumn("date_modified", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndate_modified);
                this.columndate_modified_gmt = new global::System.Data.DataColumn("date_modified_gmt", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndate_modified_gmt);
                this.columntype = new global::System.Data.DataColumn("type", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntype);
                this.columnstatus = new global::System.Data.DataColumn("status", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnstatus);
                this.columnfeatured = new global::System.Data.DataColumn("featured", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfeatured);
                this.columncatalog_visibility = new global::System.Data.DataColumn("catalog_visibility", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncatalog_visibility);
                this.columndescription = new global::System.Data.DataColumn("description", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndescription);
                this.columnshort_description = new global::System.Data.DataColumn("short_description", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnshort_description);
                this.columnsku = new global::System.Data.DataColumn("sku", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnsku);
                this.columnprice = new global::System.Data.DataColumn("price", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnprice);
                this.columnregular_price = new global::System.Data.DataColumn("regular_price", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnregular_price);
                this.columnsale_price = new global::System.Data.DataColumn("sale_price", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnsale_price);
                this.columndate_on_sale_from = new global::System.Data.DataColumn("date_on_sale_from", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndate_on_sale_from);
                this.columndate_on_sale_from_gmt = new global::System.Data.DataColumn("date_on_sale_from_gmt", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndate_on_sale_from_gmt);
                this.columndate_on_sale_to = new global::System.Data.DataColumn("date_on_sale_to", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndate_on_sale_to);
                this.columndate_on_sale_to_gmt = new global::System.Data.DataColumn("date_on_sale_to_gmt", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndate_on_sale_to_gmt);
                this.columnprice_html = new global::System.Data.DataColumn("price_html", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnprice_html);
                this.columnon_sale = new global::System.Data.DataColumn("on_sale", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnon_sale);
                this.columnpurchasable = new global::System.Data.DataColumn("purchasable", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnpurchasable);
                this.columntotal_sales = new global::System.Data.DataColumn("total_sales", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntotal_sales);
                this.column_virtual = new global::System.Data.DataColumn("_virtual", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.column_virtual);
                this.columndownloadable = new global::System.Data.DataColumn("downloadable", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndownloadable);
                this.columndownload_limit = new global::System.Data.DataColumn("download_limit", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndownload_limit);
                this.columndownload_expiry = new global::System.Data.DataColumn("download_expiry", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndownload_expiry);
                this.columnexternal_url = new global::System.Data.DataColumn("external_url", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnexternal_url);
                this.columnbutton_text = new global::System.Data.DataColumn("button_text", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnbutton_text);
                this.columntax_status = new global::System.Data.DataColumn("tax_status", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntax_status);
                this.columntax_class = new global::System.Data.DataColumn("tax_class", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntax_class);
                this.columnmanage_stock = new global::System.Data.DataColumn("manage_stock", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnmanage_stock);
                this.columnstock_quantity = new global::System.Data.DataColumn("stock_quantity", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnstock_quantity);
                this.columnin_stock = new global::System.Data.DataColumn("in_stock", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnin_stock);
                this.columnbackorders = new global::System.Data.DataColumn("backorders", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnbackorders);
                this.columnbackorders_allowed = new global::System.Data.DataColumn("backorders_allowed", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnbackorders_allowed);
                this.columnbackordered = new global::System.Data.DataColumn("backordered", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnbackordered);
                this.columnsold_individually = new global::System.Data.DataColumn("sold_individually", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnsold_individually);
                this.columnweight = new global::System.Data.DataColumn("weight", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnweight);
                this.columnshipping_required = new global::System.Data.DataColumn("shipping_required", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnshipping_required);
                this.columnshipping_taxable = new global::System.Data.DataColumn("shipping_taxable", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnshipping_taxable);
                this.columnshipping_class = new global::System.Data.DataColumn("shipping_class", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnshipping_class);
                this.columnshipping_class_id = new global::System.Data.DataColumn("shipping_class_id", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnshipping_class_id);
                this.columnreviews_allowed = new global::System.Data.DataColumn("reviews_allowed", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnreviews_allowed);
                this.columnaverage_rating = new global::System.Data.DataColumn("average_rating", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnaverage_rating);
                this.columnrating_count = new global::System.Data.DataColumn("rating_count", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnrating_count);
                this.columnparent_id = new global::System.Data.DataColumn("parent_id", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnparent_id);
                this.columnpurchase_note = new global::System.Data.DataColumn("purchase_note", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnpurchase_note);
                this.columnmenu_order = new global::System.Data.DataColumn("menu_order", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnmenu_order);
                this.columndownloads = new global::System.Data.DataColumn("downloads", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndownloads);
                this.columndimensions = new global::System.Data.DataColumn("dimensions", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndimensions);
                this.columnrelated_ids = new global::System.Data.DataColumn("related_ids", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnrelated_ids);
                this.columnupsell_ids = new global::System.Data.DataColumn("upsell_ids", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnupsell_ids);
                this.columncross_sell_ids = new global::System.Data.DataColumn("cross_sell_ids", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncross_sell_ids);
                this.columncategories = new global::System.Data.DataColumn("categories", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncategories);
                this.columntags = new global::System.Data.DataColumn("tags", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntags);
                this.columnimages = new global::System.Data.DataColumn("images", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnimages);
                this.columnattributes = new global::System.Data.DataColumn("attributes", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnattributes);
                this.columndefault_attributes = new global::System.Data.DataColumn("default_attributes", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndefault_attributes);
                this.columnvariations = new global::System.Data.DataColumn("variations", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnvariations);
                this.columngrouped_products = new global::System.Data.DataColumn("grouped_products", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columngrouped_products);
                this.columnmeta_data = new global::System.Data.DataColumn("meta_data", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnmeta_data);
                this.columnname.MaxLength = 2147483647;
                this.columnslug.MaxLength = 2147483647;
                this.columnpermalink.MaxLength = 2147483647;
                this.columntype.MaxLength = 2147483647;
                this.columnstatus.MaxLength = 2147483647;
                this.columnfeatured.MaxLength = 2147483647;
                this.columncatalog_visibility.MaxLength = 2147483647;
                this.columndescription.MaxLength = 2147483647;
                this.columnshort_description.MaxLength = 2147483647;
                this.columnsku.MaxLength = 2147483647;
                this.columnprice_html.MaxLength = 2147483647;
                this.columnon_sale.MaxLength = 2147483647;
                this.columnpurchasable.MaxLength = 2147483647;
                this.column_virtual.MaxLength = 2147483647;
                this.columndownloadable.MaxLength = 2147483647;
                this.columnexternal_url.MaxLength = 2147483647;
                this.columnbutton_text.MaxLength = 2147483647;
                this.columntax_status.MaxLength = 2147483647;
                this.columntax_class.MaxLength = 2147483647;
                this.columnmanage_stock.MaxLength = 2147483647;
                this.columnin_stock.MaxLength = 2147483647;
                this.columnbackorders.MaxLength = 2147483647;
                this.columnbackorders_allowed.MaxLength = 2147483647;
                this.columnbackordered.MaxLength = 2147483647;
                this.columnsold_individually.MaxLength = 2147483647;
                this.columnshipping_required.MaxLength = 2147483647;
                this.columnshipping_taxable.MaxLength = 2147483647;
                this.columnshipping_class.MaxLength = 2147483647;
                this.columnshipping_class_id.MaxLength = 2147483647;
                this.columnreviews_allowed.MaxLength = 2147483647;
                this.columnaverage_rating.MaxLength = 2147483647;
                this.columnpurchase_note.MaxLength = 2147483647;
                this.columndownloads.MaxLength = 2147483647;
                this.columndimensions.MaxLength = 2147483647;
                this.columnrelated_ids.MaxLength = 2147483647;
                this.columnupsell_ids.MaxLength = 2147483647;
                this.columncross_sell_ids.MaxLength = 2147483647;
                this.columncategories.MaxLength = 2147483647;
                this.columntags.MaxLength = 2147483647;
                this.columnimages.MaxLength = 2147483647;
                this.columnattributes.MaxLength = 2147483647;
                this.columndefault_attributes.MaxLength = 2147483647;
                this.columnvariations.MaxLength = 2147483647;
                this.columngrouped_products.MaxLength = 2147483647;
                this.columnmeta_data.MaxLength = 2147483647;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public wProductRow NewwProductRow() {
                return ((wProductRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new wProductRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(wProductRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.wProductRowChanged != null)) {
                    this.wProductRowChanged(this, new wProductRowChangeEvent(((wProductRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.wProductRowChanging != null)) {
                    this.wProductRowChanging(this, new wProductRowChangeEvent(((wProductRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.wProductRowDeleted != null)) {
                    this.wProductRowDeleted(this, new wProductRowChangeEvent(((wProductRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.wProductRowDeleting != null)) {
                    this.wProductRowDeleting(this, new wProductRowChangeEvent(((wProductRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemovewProductRow(wProductRow row) {
                this.Rows.Remove(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                dsIO ds = new dsIO();
                global::System.Xml.Schema.XmlSchemaAny any1 = new global::System.Xml.Schema.XmlSchemaAny();
                any1.Namespace = "http://www.w3.org/2001/XMLSchema";
                any1.MinOccurs = new decimal(0);
                any1.MaxOccurs = decimal.MaxValue;
                any1.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any1);
                global::System.Xml.Schema.XmlSchemaAny any2 = new global::System.Xml.Schema.XmlSchemaAny();
                any2.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
                any2.MinOccurs = new decimal(1);
                any2.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any2);
                global::System.Xml.Schema.XmlSchemaAttribute attribute1 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute1.Name = "namespace";
                attribute1.FixedValue = ds.Namespace;
                type.Attributes.Add(attribute1);
                global::System.Xml.Schema.XmlSchemaAttribute attribute2 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute2.Name = "tableTypeName";
                attribute2.FixedValue = "wProductDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                global::System.Xml.Schema.XmlSchema dsSchema = ds.GetSchemaSerializable();
                if (xs.Contains(dsSchema.TargetNamespace)) {
                    global::System.IO.MemoryStream s1 = new global::System.IO.MemoryStream();
                    global::System.IO.MemoryStream s2 = new global::System.IO.MemoryStream();
                    try {
                        global::System.Xml.Schema.XmlSchema schema = null;
                        dsSchema.Write(s1);
                        for (global::System.Collections.IEnumerator schemas = xs.Schemas(dsSchema.TargetNamespace).GetEnumerator(); schemas.MoveNext(); ) {
                            schema = ((global::System.Xml.Schema.XmlSchema)(schemas.Current));
                            s2.SetLength(0);
                            schema.Write(s2);
                            if ((s1.Length == s2.Length)) {
                                s1.Position = 0;
                                s2.Position = 0;
                                for (; ((s1.Position != s1.Length) 
                                            && (s1.ReadByte() == s2.ReadByte())); ) {
                                    ;
                                }
                                if ((s1.Position == s1.Length)) {
                                    return type;
                                }
                            }
                        }
                    }
                    finally {
                        if ((s1 != null)) {
                            s1.Close();
                        }
                        if ((s2 != null)) {
                            s2.Close();
                        }
                    }
                }
                xs.Add(dsSchema);
                return type;
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public partial class tMatterDataTable : global::System.Data.TypedTableBase<tMatterRow> {
            
            private global::System.Data.DataColumn columnx_;

            private global::System.Data.DataColumn columnxMatterHeader_;

            private global::System.Data.DataColumn columnxIsHeader;

            private global::System.Data.DataColumn columnxIsInherited;

            private global::System.Data.DataColumn columnxMatterKind_;

            private global::System.Data.DataColumn columnxMatterCode;

            private global::System.Data.DataColumn columnxTechnicalCode;

            private global::System.Data.DataColumn columnxMatterName;

            private global::System.Data.DataColumn columnxBarCode;

            private global::System.Data.DataColumn columnxUnit_;

            private global::System.Data.DataColumn columnxUnit2_;

            private global::System.Data.DataColumn columnxPackageCount;

            private global::System.Data.DataColumn columnxConstrainUnitsIsVariant;

            private global::System.Data.DataColumn columnxRegDate;

            private global::System.Data.DataColumn columnxIsTaxable;

            private global::System.Data.DataColumn columnxTax1Rate;

            private global::System.Data.DataColumn columnxTax2Rate;

            private global::System.Data.DataColumn columnxShelfNo;

            private global::System.Data.DataColumn columnxBuyPrice;

            private global::System.Data.DataColumn columnxCustomerPrice;

            private global::System.Data.DataColumn columnxSellPrice1;

            private global::System.Data.DataColumn columnxOrderPoint;

            private global::System.Data.DataColumn columnxComments;

            private global::System.Data.DataColumn columnxUser_Creator_;

            private global::System.Data.DataColumn columnxUser_Editor_;

            private global::System.Data.DataColumn columnxIsActive;

            private global::System.Data.DataColumn columnxHasSerialFlow;

            private global::System.Data.DataColumn columnxHasWeight;

            private global::System.Data.DataColumn columnxExpiry;

            private global::System.Data.DataColumn columnxWarrantyPeriod;

            private global::System.Data.DataColumn columnxSellOffRate;

            private global::System.Data.DataColumn columnxVisitorRate;

            private global::System.Data.DataColumn columnxShowExpress;

            private global::System.Data.DataColumn columnxDepot_;

            private global::System.Data.DataColumn columnxWeight;

            private global::System.Data.DataColumn columnxLatinName;

            private global::System.Data.DataColumn columnxBuyCode_;

            private global::System.Data.DataColumn columnxSellCode_;

            private global::System.Data.DataColumn columnxMaxOrderPoint;

            private global::System.Data.DataColumn columnxLevel_;

            private global::System.Data.DataColumn columnxLastPureBuyPrice;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public tMatterDataTable() {
                this.TableName = "tMatter";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal tMatterDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected tMatterDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
        }
    }
}
