/*
 * Hidden Windows Forms base for synchronizing an accounting database with an online store. It
 * holds typed dataset table adapters, feature flags and a timer handler that runs one sync pass in
 * order: read matters, read factors, update products, then coupons. Most sync steps are empty
 * virtual methods in this class, so a pass does real work only through overrides. Stock values
 * sent to the store come either from a SQL remaining-stock view or from a stored per-matter
 * inventory. Static fields hold the service type, user, depot and connection state, so every
 * instance shares them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlTypes;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using WebSiteSyncInterface;
using WebSiteSynchService;

namespace AccWebSiteSynch
{
    public class frmSynchBase : Form
    {
        public CancellationToken CancelToken;


        protected string dbName;
        protected string dbFarsi;
        protected string Period;
        public ds.dsIO dsIO1;
        public ds.dsIOTableAdapters.wp_ProductTableAdapter wp_ProductTableAdapter;
        public ds.dsIOTableAdapters.wFactorTableAdapter wFactorTableAdapter;
        public ds.dsIOTableAdapters.wFactorDetailsTableAdapter wFactorDetailsTableAdapter;
        public ds.dsIOTableAdapters.wp_OrderTableAdapter wp_OrderTableAdapter;
        public ds.dsIOTableAdapters.wCustomerTableAdapter wCustomerTableAdapter;
        public ds.dsIOTableAdapters.wMatter_SelectTableAdapter wMatter_SelectTableAdapter;
        public ds.dsIOTableAdapters.wpOrderStatusMustChange wpOrderStatusMustChange;
        public ds.dsIOTableAdapters.wMatterUpdate_SelectTableAdapter wMatterUpdate_SelectAdapter;
        public ds.dsIOTableAdapters.wPaymentMethodeTableAdapter wPaymentMethodeTableAdapter;

        private Container components = null;

        /// <summary>
        /// Default 60000; xInterval only stores a new value here and starts or reconfigures
        /// nothing.
        /// </summary>
        private int intrvl = 60000;
        private int tu_ = 27;
        public bool ConvertRialToTomansOnWeb = true;
        public bool InsertNewMatterInSynch = false;
        public bool AutoRegCustomerFromWeb = false;
        public bool UploadSellPriceInSynch = false;
        public bool UpdateOFFPriceInSynch = false;
        public bool UpdateMatterRemInSynch = false;
        public bool EnableAutoRegOrderFromWeb = false;
        public bool AutoRegNewMatterFromProduct = true;
        public bool IsEnApplication = false;
        public bool MustDownloadImage = false;//یعنی در ایجاد کالا عکس هم دانلود شود

        /// <summary>
        /// Counts passes started by timer1_Tick; each new value is written out through
        /// Regedit.SetTimer.
        /// </summary>
        long tickCount = 0;
        /// <summary>
        /// True when no pass is running. timer1_Tick returns at once while it is false, so
        /// overlapping ticks are skipped rather than queued.
        /// </summary>
        bool timerFinished = true;
        /// <summary>
        /// SetLog appends here; nothing in this class removes entries.
        /// </summary>
        public List<Log> frmLog = new List<Log>();
        public frmSynchBase()
        {

            InitializeComponent();

        }

        /// <summary>
        /// Backed by the static St, so setting it on one form changes it for all instances.
        /// </summary>
        public ServiceType _ServiceType
        {
            get { return St; }
            set { St = value; }
        }
        public int xInterval
        {
            get { return intrvl; }
            set
            {
                if (intrvl == value)
                    return;
                intrvl = value;
            }
        }
        public int OperationPercent { get; set; }
        /// <summary>
        /// Static-backed and shared; SynchMatter passes it to wMatterToTMatter as the user
        /// argument.
        /// </summary>
        public int xUser_
        {
            get { return u_; }
            set { u_ = value; }
        }
        /// <summary>
        /// Static-backed and shared, defaulting to 50046.
        /// </summary>
        public int xDepot_
        {
            get { return xdpt_; }
            set { xdpt_ = value; }
        }

        /// <summary>
        /// The base always reports success for both overloads.
        /// </summary>
        public virtual bool wCanConnectToWooComerce(string link, string key, string secret)
        {
            return true;
        }
        public virtual bool wCanConnectToWooComerce()
        {
            return true;
        }

        public virtual void ReadyService()
        {
            timerFinished = true;
        }
        /// <summary>
        /// Only resets the in-progress guard, exactly as ReadyService does.
        /// </summary>
        public void StopService()
        {
            timerFinished = true;
        }
        public string ACTION_CODE_LOGIN { get; private set; }
        /// <summary>
        /// One sync pass. A throw from ReadMatter or ReadFactor skips the later steps inside the
        /// try and is swallowed. SynchCoppons runs outside the try and is not awaited, so the guard
        /// is reset as soon as it returns its task.
        /// </summary>
        public void timer1_Tick(object sender, EventArgs e)
        {
            if (!timerFinished)
                return;

            SetLog("Timer Ticke Start : " + DateTime.Now);
            // Forces '.' as the decimal separator on this thread, so numeric text parsed during
            // the pass does not depend on the machine's culture.
            System.Globalization.CultureInfo ci = new System.Globalization.CultureInfo("en-US", false);
            ci = new System.Globalization.CultureInfo("en-US", false);
            ci.NumberFormat.NumberDecimalSeparator = ".";
            ci.NumberFormat.NumberGroupSeparator = ",";
            System.Threading.Thread.CurrentThread.CurrentCulture = ci;

            // Cleared before any work so a tick arriving mid-pass returns early.
            timerFinished = false;
            tickCount++;
            Regedit.SetTimer(tickCount);
            try
            {
                if (InsertNewMatterInSynch)
                    ReadMatter(-2, false);
                if (EnableAutoRegOrderFromWeb)
                    ReadFactor(false);

                // Runs on every pass, whatever the feature flags are.
                UpdateProduct(-2);
            }
            catch (Exception) {}
            SynchCoppons();
            
            timerFinished = true;
        }


        /// <summary>
        /// Sums xAmountRem over the matter's rows, with nulls counted as 0. If there are no rows,
        /// SUM yields NULL, which comes back as DBNull. Callers turn that into "" and then 0.
        /// </summary>
        protected object GetMatterRem(int xMatter_)
        {
            return DataTier.GetTableData("select sum(isnull(xAmountRem, 0)) as xRemain from vMatterRemain r where r.xMatter_ = " + xMatter_).Rows[0][0];
        }
        /// <summary>
        /// Calls wMatterToTMatter for the id. For a positive id it then returns that wMatter row's
        /// x_ value. It returns 0 when id is 0 or negative, or when no row exists.
        /// </summary>
        public int SynchMatter(int id)
        {
            this.wMatter_SelectTableAdapter.wMatterToTMatter(xUser_, id, false);
            if (id > 0)
            {
                DataTable dt = DataTier.GetTableData("select x_ from wMatter where id = " + id);
                if (dt.Rows.Count > 0)
                    return (int)dt.Rows[0][0];
            }
            return 0;
        }


        /// <summary>
        /// Reads matters with -2 and then updates products with -2, passing the price and amount
        /// switches through.
        /// </summary>
        public void SynchMatter(bool UpdatePrice = true, bool UpdateAmount = true)
        {
            this.ReadMatter(-2, false);
            this.UpdateProduct(-2, UpdatePrice, UpdateAmount);
        }
        public virtual void ReadMatter(int id, bool MustReadAll, bool WithRegRemInStartPeriod = false)
        {
        }
        public virtual async Task UploadNewMatter(int xMatter_)
        {
        }
        public virtual async Task SynchCoppons()
        {

        }

        public virtual void SetNoVisible(int Id)
        { }
        public virtual void SetVisible(int Id)
        { }
        /// <summary>
        /// The long and decimal Set overloads only forward to the matching virtual Upload
        /// overloads.
        /// </summary>
        public void SetOFFPrice(int Id, long SellPrice)
        {
            this.UploadOFFPrice(Id, SellPrice);
        }
        public void SetSellPrice(int Id, long SellPrice)
        {
            this.UploadSellPrice(Id, SellPrice);
        }
         public void SetOFFPrice(int Id, decimal SellPrice)
        {
            this.UploadOFFPrice(Id, SellPrice);
        }
        public void SetSellPrice(int Id, decimal SellPrice)
        {
            this.UploadSellPrice(Id, SellPrice);
        }
        public virtual void UpdateProduct(int ida, bool UpdatePrice = true, bool UpdateAmount = true, bool Manual = false)
        {
        }

        public virtual void UploadMatterRem(int id, decimal Remain)
        {
        }

        public virtual void ShowRem(int id, bool OutOfStock, decimal Rem)
        { }
        public virtual void UploadSellPrice(int id, long SellPrice)
        { }
        public virtual void UploadOFFPrice(int id, long? OFFPrice)
        { }

        public virtual void UploadSellPrice(int id, decimal SellPrice)
        { }
        public virtual void UploadOFFPrice(int id, decimal? OFFPrice)
        { }

        public bool IsInsertingFactor { get; set; }
        public virtual void ReadFactor(bool ReadAll, bool ReadRegedOrder = false)
        {
        }
        public virtual void GetLastOrderId(ref int id, ref string date)
        {
        }
        public virtual void RegFactorStatus(int id, string status)
        {
        }
        public virtual void SynchCustomer()
        {
        }

        private void frmWebSiteSynch_Load(object sender, EventArgs e)
        {
            ReadyService();
        }

        /// <summary>
        /// Clears xShowRem in the database first, then tells the store the item is out of stock
        /// with a remaining amount of 0.
        /// </summary>
        public void SetNoRem(int Id)
        {
            DataTier.GetTableData("Update wMatter set xShowRem = 0 where id = " + Id);

            this.ShowRem(Id, true, 0);

        }


        /// <summary>
        /// Sets xShowRem to 1 before the row is read, so the flag is written even when the method
        /// then returns for a missing row.
        /// </summary>
        public void SetShowRem(int Id)
        {

            DataTier.GetTableData("Update wMatter set xShowRem = 1 where id = " + Id);
            DataTable dt = DataTier.GetTableData("select x_, xUsePrivateInv, xLastInventory from wMatter where Id = " + Id);
            if (dt.Rows.Count == 0)
                return;
            bool xUsePrivateInv = false;
            // A DBNull or unparsable value gives "" or other text, which parses as false. That
            // selects the view-based remaining stock.
            bool.TryParse(dt.Rows[0]["xUsePrivateInv"].ToString(), out xUsePrivateInv);

            object Remain = null;
            if(!xUsePrivateInv)
              Remain = GetMatterRem((int)dt.Rows[0]["x_"]);
            else
                Remain = dt.Rows[0]["xLastInventory"].ToString();

            decimal xbarRemain = 0;
            // The cast to long drops the fraction toward zero. For example, 12.7 becomes 12 and
            // -3.5 becomes -3. Text that fails to parse becomes 0.
            xbarRemain = (decimal)(long)(decimal.TryParse(Remain.ToString(), out xbarRemain) ? xbarRemain : 0);
            // Negative stock is shown as 0; for example, -3 becomes 0.
            if (xbarRemain < 0)
                xbarRemain = 0;

            this.ShowRem(Id, false, xbarRemain);
            if(!xUsePrivateInv)
                UploadMatterRem(Id, xbarRemain);
        }

        public virtual bool ReadPaymentGateway()
        {
            return false;
        }
        public virtual void ReadPaymentGateway(string id)
        {
        }


        /// <summary>
        /// Does nothing when the matter uses private inventory or has no row. Otherwise it shows
        /// and uploads the view-based remaining stock, truncated and clamped the same way
        /// SetShowRem does.
        /// </summary>
        public virtual void SetPrivateRem(int Id, decimal xPrivateInv)
        {
            DataTable dt = DataTier.GetTableData("select x_, xUsePrivateInv from wMatter where Id = " + Id);
            if (dt.Rows.Count == 0)
                return;
            bool xUsePrivateInv = false;
            bool.TryParse(dt.Rows[0]["xUsePrivateInv"].ToString(), out xUsePrivateInv);

            object Remain = null;
            if (xUsePrivateInv)
                return;

            Remain = GetMatterRem((int)dt.Rows[0]["x_"]);

            decimal xbarRemain = 0;
            xbarRemain = (decimal)(long)(decimal.TryParse(Remain.ToString(), out xbarRemain) ? xbarRemain : 0);
            if (xbarRemain < 0)
                xbarRemain = 0;
            if (!xUsePrivateInv)
            {
                this.ShowRem(Id, false, xbarRemain);
                UploadMatterRem(Id, xbarRemain);
            }
        }

        public virtual void SetManageStock(int Id, bool ManegeStock)
        {



        }

        /// <summary>
        /// Interrupts the calling thread. The interrupt takes effect the next time that thread
        /// blocks in a wait, sleep or join.
        /// </summary>
        public void InteruptThread()
        {
            Thread.CurrentThread.Interrupt();
        }


        /// <summary>
        /// Arguments are the log message and the current task id.
        /// </summary>
        public event Action<string, int> OnfrmLogChange;

        /// <summary>
        /// Records the entry, then raises OnfrmLogChange with the current Task.CurrentId, or 0 when
        /// the caller is not running inside a task.
        /// </summary>
        public void SetLog(string str, Log.LogKind k = WebSiteSynchService.Log.LogKind.Normal)
        {
            frmLog.Add(new Log(str, k));
            if (OnfrmLogChange != null)
                OnfrmLogChange(str, Task.CurrentId != null ? (int)Task.CurrentId : 0);
        }


        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        public void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.dsIO1 = new ds.dsIO();
            this.wp_ProductTableAdapter = new ds.dsIOTableAdapters.wp_ProductTableAdapter();
            this.wFactorTableAdapter = new ds.dsIOTableAdapters.wFactorTableAdapter();
            this.wFactorDetailsTableAdapter = new ds.dsIOTableAdapters.wFactorDetailsTableAdapter();
            this.wp_OrderTableAdapter = new ds.dsIOTableAdapters.wp_OrderTableAdapter();
            this.wCustomerTableAdapter = new ds.dsIOTableAdapters.wCustomerTableAdapter();
            this.wMatter_SelectTableAdapter = new ds.dsIOTableAdapters.wMatter_SelectTableAdapter();
            this.wpOrderStatusMustChange = new ds.dsIOTableAdapters.wpOrderStatusMustChange();
            this.wMatterUpdate_SelectAdapter = new ds.dsIOTableAdapters.wMatterUpdate_SelectTableAdapter();
            this.wPaymentMethodeTableAdapter = new ds.dsIOTableAdapters.wPaymentMethodeTableAdapter();
            ((System.ComponentModel.ISupportInitialize)(this.dsIO1)).BeginInit();
            this.SuspendLayout();
            // 
            // dsIO1
            // 
            this.dsIO1.DataSetName = "dsIO";
            this.dsIO1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // wp_ProductTableAdapter
            // 
            this.wp_ProductTableAdapter.ClearBeforeFill = true;
            // 
            // wFactorTableAdapter
            // 
            this.wFactorTableAdapter.ClearBeforeFill = true;
            // 
            // wFactorDetailsTableAdapter
            // 
            this.wFactorDetailsTableAdapter.ClearBeforeFill = true;
            // 
            // wp_OrderTableAdapter
            // 
            this.wp_OrderTableAdapter.ClearBeforeFill = true;
            // 
            // wCustomerTableAdapter
            // 
            this.wCustomerTableAdapter.ClearBeforeFill = true;
            // 
            // wMatter_SelectTableAdapter
            // 
            this.wMatter_SelectTableAdapter.ClearBeforeFill = true;
            // 
            // wpOrderStatusMustChange
            // 
            this.wpOrderStatusMustChange.ClearBeforeFill = true;
            // 
            // wMatterUpdate_SelectAdapter
            // 
            this.wMatterUpdate_SelectAdapter.ClearBeforeFill = true;
            // 
            // frmSynchBase
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(116, 96);
            this.ControlBox = false;
            this.Name = "frmSynchBase";
            this.Opacity = 0D;
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.frmWebSiteSynch_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dsIO1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// These statics are shared by all instances; St starts as None until _ServiceType is set.
        /// </summary>
        private static ServiceType St = ServiceType.None;
        private static int u_ = 0, xdpt_ = 50046;
        private static bool ce = false;
        /// <summary>
        /// The setter writes through to the registry on every assignment. False records a connected
        /// status and clears the stored error; true records a not-connected status and leaves the
        /// error as it is.
        /// </summary>
        public static bool ConnectionError
        {
            get { return ce; }
            set
            {
                ce = value;
                if (!value)
                {
                    Regedit.SetConnectionStatus("Connected", "سرويس فعال است.");
                    Regedit.SetError("");
                }
                else
                    Regedit.SetConnectionStatus("NotConnected", "ارتباط با فروشگاه اينترنتي قطع مي‌باشد.");
            }
        }

        public virtual void ReadProductBarcode()
        {
        }

        public string Link { get; set; }
        public string Key { get; set; }
        public string Secret { get; set; }

        public virtual void GetLinkKeySecret()
        {}

        /// <summary>
        /// None (-1) is the default held in St.
        /// </summary>
        public enum ServiceType
        {
            None = -1,
            Woocomerce = 0,
            Tootfarangi = 1,
        }
    }
}
