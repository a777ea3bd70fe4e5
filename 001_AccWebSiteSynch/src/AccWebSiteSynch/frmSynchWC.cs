/*
 * Pushes product stock, price and visibility changes from the local database to a WooCommerce shop
 * through WooCommerceNET v3 `Product.Update` calls, blocking on each call's `.Result`. The shop
 * client is built lazily from link, key and secret values that `GetLinkKeySecret` reads from the
 * registry. `ReadyService` uses those values and `DataTier.Connection`, so they must be loaded
 * first. Each upload method sets `ConnectionError` to false on success and true on an exception,
 * which goes to `Error.Handle` instead of propagating. `SetManageStock`, `SetVisible` and
 * `SetNoVisible` write the `wMatter` table before calling the shop.
 */
using System;
using System.Windows.Forms;
using System.Linq;
using WooCommerceNET;
using WooCommerceNET.WooCommerce.v3;
using WebSiteSyncInterface;

namespace AccWebSiteSynch
{
    public partial class frmSynchWC : frmSynchBase
    {
        /// <summary>
        /// Adapter whose connection string `ReadyService` points at `DataTier.Connection` along
        /// with the other adapters.
        /// </summary>
        private ds.dsIOTableAdapters.wMatterGroupTableAdapter wMatterGroupTableAdapter;
        private System.ComponentModel.IContainer components = null;

        public frmSynchWC()
        {
            InitializeComponent();
            Disposed+=new EventHandler(FrmSynchWC_Disposed);
        }
        private void FrmSynchWC_Disposed(object sender, EventArgs e)
        {
            
        }

        private void FrmSynchWC_Load(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Backing field for `rest`; null until the getter first runs or `ReadyService` assigns a
        /// client.
        /// </summary>
        MyRestAPI rst;
        /// <summary>
        /// The getter creates the client on first use, loading link, key and secret from the
        /// registry. Once `ReadyService` assigns a client through the setter, later reads reuse
        /// that one.
        /// </summary>
        private MyRestAPI rest
        {
            get
            {
                if (rst == null)
                {
                    GetLinkKeySecret();
                    rst = new MyRestAPI(Link, Key, Secret);
                }
                return rst;
            }
            set => rst = value;
        }

        /// <summary>
        /// Sets WooCommerce as the service type when none is set. Link, key and secret go through
        /// locals and are copied to members. `dbName`, `dbFarsi` and `Period` are filled directly
        /// by ref.
        /// </summary>
        public override void GetLinkKeySecret()
        {
            if (_ServiceType == ServiceType.None) _ServiceType = ServiceType.Woocomerce;
            // These locals share names with the members, so the copies below need `this.` to reach
            // the members.
            string Link = "", Key = "", Secret = "", _ConnectionString = "";
            Regedit.GetKeySecretLink(ref Link, ref Key, ref Secret,ref dbName,ref dbFarsi,ref Period, ref _ConnectionString);
            this.Link = Link;
            this.Key = Key;
            this.Secret = Secret;
            DataTier.Connection = _ConnectionString;
        }
        public override void ReadyService()
        {
            // The en-US culture with '.' and ',' separators fixes number parsing on this thread.
            // For example, `decimal.TryParse` in `SetVisible` reads "12.5" as 12.5.
            System.Globalization.CultureInfo cular = new System.Globalization.CultureInfo("en-US", false);

            cular = new System.Globalization.CultureInfo("en-US", false);
            cular.NumberFormat.NumberDecimalSeparator = ".";
            cular.NumberFormat.NumberGroupSeparator = ",";
            System.Threading.Thread.CurrentThread.CurrentCulture = cular;
            // Builds the designer adapters when they have not been created yet, so the connection
            // assignments below have objects to work on.
            if (wMatterUpdate_SelectAdapter == null)
                InitializeComponent();

            // On failure the service is marked logged out, the inner message is recorded (or the
            // outer one if there is none), and the service is stopped. Execution still continues
            // to the adapter setup and `base.ReadyService`.
            try
            {
                rest = new MyRestAPI(Link, Key, Secret);
                Regedit.SetLoginError("");

             }

            catch (Exception ex)
            {
                Regedit.SetLogined(false);
                if (ex.InnerException != null)
                    Regedit.SetLoginError(ex.InnerException.Message);
                else
                    Regedit.SetLoginError(ex.Message);
                StopService();

            }
            try {
                // C# evaluates each adapter's `Connection` left to right before any setter runs.
                // If any adapter is null, the exception is raised before any string changes and is
                // swallowed here.
                wMatterGroupTableAdapter.Connection.ConnectionString =
                    wPaymentMethodeTableAdapter.Connection.ConnectionString =
                        wMatterUpdate_SelectAdapter.Connection.ConnectionString =
                            wpOrderStatusMustChange.Connection.ConnectionString =
                                wp_OrderTableAdapter.Connection.ConnectionString =
                                    wMatter_SelectTableAdapter.Connection.ConnectionString =
                                        wFactorDetailsTableAdapter.Connection.ConnectionString =
                                            wFactorTableAdapter.Connection.ConnectionString =
                                                wCustomerTableAdapter.Connection.ConnectionString =
                                                    wp_ProductTableAdapter.Connection.ConnectionString = DataTier.Connection;
            }
            catch (Exception) { }
            base.ReadyService();
        }

        public override void SetManageStock(int Id, bool ManegeStock)
        {
            // The local `xManageStock` flag is written as 1 or 0 before the shop call. It stays
            // changed even when the shop update fails.
            var tbl = DataTier.GetTableData("Update wMatter set xManageStock = " + (ManegeStock ? 1 : 0) + " where id = " + Id);

            try
            {
                WooCommerceNET.WooCommerce.v3.WCObject wc = new WooCommerceNET.WooCommerce.v3.WCObject(rest);
                // `.Result` waits for the HTTP request, so a failure surfaces here as an exception
                // caught below.
                var productRest = wc.Product.Update(Id, new WooCommerceNET.WooCommerce.v3.Product()
                {
                    manage_stock = ManegeStock
                }).Result;
                ConnectionError = false;
            }
            catch (Exception ex)
            {
                ConnectionError = true;
                Error.Handle("", ex);
            }
        }

        /// <summary>
        /// Sets the shop's catalog visibility to show or hide the item (purchasable is read-only in the shop).
        /// </summary>
        private void WCVisibilityMatter(int id, bool visible)
        {
            try
            {
                WooCommerceNET.WooCommerce.v3.WCObject wc = new WooCommerceNET.WooCommerce.v3.WCObject(rest);
                // True sends "visible" and false sends "hidden" as the catalog visibility. No
                // other product field is included in the update.
                var productRest = wc.Product.Update(id, new Product()
                {
                    catalog_visibility = visible ? "visible" : "hidden"
                }).Result;
                ConnectionError = false;
            }
            catch (Exception ex)
            {
                ConnectionError = true;
                Error.Handle("", ex);
            }
        }
        public override void UploadMatterRem(int id, decimal Remain)
        {
            try
            {
                // Cleared before the call, so it ends false only if `Update` completes without
                // throwing.
                ConnectionError = false;   
                    WCObject wc = new WCObject(rest);
                    // The int cast truncates toward zero: a remainder of 7.9 uploads 7, and -2.5
                    // uploads -2.
                    var productRest = wc.Product.Update(id, new Product()
                    {
                        stock_quantity = (int)Remain
                    }).Result;

            }
            catch (Exception ex)
            {
                ConnectionError = true;
                Error.Handle("", ex);
            }

        }
        public override void ShowRem(int id, bool OutOfStock, decimal Rem)
        {

            try
            {
                ConnectionError = false;
                WooCommerceNET.WooCommerce.v3.WCObject wc = new WooCommerceNET.WooCommerce.v3.WCObject(rest);
                // `OutOfStock` overrides `Rem`. With `Rem` 5 and `OutOfStock` true, the shop gets
                // quantity 0 and "outofstock"; with `OutOfStock` false it gets 5 and "instock".
                var productRest = wc.Product.Update(id, new Product()
                {
                    stock_quantity =OutOfStock?0: (int)Rem,
                    stock_status =  OutOfStock?"outofstock":"instock"
                }).Result;

            }
            catch (Exception ex)
            {
                ConnectionError = true;
                Error.Handle("", ex);
            }

        }
        public override void UploadSellPrice(int id, long SellPrice)
        {

            try
            {
                WCObject wc = new WCObject(rest);
                // The long and decimal overloads both set `regular_price` in the same way.
                var productRest = wc.Product.Update(id, new Product()
                {
                    regular_price = SellPrice
                }).Result;
                ConnectionError = false;
            }
            catch (Exception ex)
            {
                ConnectionError = true;
                Error.Handle("", ex);
            }

        }
        public override void UploadOFFPrice(int id, long? OFFPrice)
        {
            try
            {
                WCObject wc = new WCObject(rest);
                // The long and decimal overloads both set `sale_price`; `OFFPrice` may be null.
                var productRest = wc.Product.Update(id, new Product()
                {
                    sale_price = OFFPrice
                }).Result;
                ConnectionError = false;
            }
            catch (Exception ex)
            {
                ConnectionError = true;
                Error.Handle("", ex);
            }

        }

        public override void UploadSellPrice(int id, decimal SellPrice)
        {

            try
            {
                WCObject wc = new WCObject(rest);
                var productRest = wc.Product.Update(id, new Product()
                {
                    regular_price = SellPrice
                }).Result;
                ConnectionError = false;
            }
            catch (Exception ex)
            {
                ConnectionError = true;
                Error.Handle("", ex);
            }

        }
        public override void UploadOFFPrice(int id, decimal? OFFPrice)
        {
            try
            {
                WCObject wc = new WCObject(rest);
                var productRest = wc.Product.Update(id, new Product()
                {
                    sale_price = OFFPrice
                }).Result;
                ConnectionError = false;
            }
            catch (Exception ex)
            {
                ConnectionError = true;
                Error.Handle("", ex);
            }

        }
        public override void SetNoVisible(int Id)
        {
            // One batch runs the update and then selects `x_` for the id. No row means the id is
            // not in `wMatter`, so the shop is left alone.
            var tblToTest = DataTier.GetTableData("Update wMatter set xShowRem = 0 where id = " + Id + " select x_ from wMatter where Id = " + Id);
            if (tblToTest.Rows.Count == 0) return;
            WCVisibilityMatter(Id, false);
        }
        public override void SetVisible(int Id)
        {
            var tblToTest = DataTier.GetTableData("Update wMatter set xShowRem = 1 where id = " + Id + " select x_ from wMatter where Id = " + Id);
            if (tblToTest.Rows.Count == 0) return;
            // The `x_` value is unboxed as int and passed to `GetMatterRem`, so that column must
            // hold an int.
            object rem = GetMatterRem((int)tblToTest.Rows[0][0]);
            decimal XRem;
            // A non-numeric remainder gives 0. A numeric one is truncated by the long cast, so
            // "12.75" gives 12.
            XRem = decimal.TryParse(rem.ToString(), out XRem) ? (long)XRem : 0;
            WCVisibilityMatter(Id, true);
        }
    }
}
