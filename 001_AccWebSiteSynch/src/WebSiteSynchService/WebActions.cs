/*
 * Exposes a remotable object that sits over one shared static synchronization form and one timer,
 * and writes each setting to the registry through Regedit as it is set. The settings properties
 * write through to the shared frmSynch and then to Regedit, so the running loop and the stored
 * values stay in step. Periodic synchronization runs when timer1 fires: the Elapsed handler hands
 * frmSynch.timer1_Tick to a BackgroundWorker. One-off operations instead build a fresh form with
 * NewFrmSynch, make a single call on it and dispose it. The Async methods wrap work in a Task with
 * its own CancellationTokenSource and record it as a WebAction, so progress and logs can be polled
 * by task id, and keep it in taskQueee until AwaitAllTasks sees it finish.
 */
using AccWebSiteSynch;
using Events;
using WebSiteSyncInterface;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Timers;
using System.Drawing.Design;
using System.Xml.Linq;
using System.ComponentModel;
using System.Net.Http;
using System.Threading.Tasks;
using System.Threading;
using static WebSiteSynchService.WebActions;
using System.Web.UI;

namespace WebSiteSynchService
{
    /// <summary>
    /// The state that matters lives in the static fields at the end of the class, so every
    /// instance, and the static start path, shares one form, one timer and one log list.
    /// </summary>
    public class WebActions : MarshalByRefObject, IWebActions
    {
        // MarshalByRefObject : so instance method could presists in APP domain
        private System.Collections.Concurrent.ConcurrentDictionary<Task, CancellationTokenSource> taskQueee = new System.Collections.Concurrent.ConcurrentDictionary<Task, CancellationTokenSource>();
        /// <summary>
        /// Looked up by Task id; each async task body also finds its own entry here through
        /// Task.CurrentId to attach the form it creates.
        /// </summary>
        private System.Collections.Concurrent.ConcurrentQueue<WebAction> WebActionList = new System.Collections.Concurrent.ConcurrentQueue<WebAction>();

        /// <summary>
        /// Backed by DataTier.Connection; the setter also stores the value in the registry, so
        /// NewFrmSynch, which reloads DataTier.Connection from there, sees the same string.
        /// </summary>
        public string ConnectionString
        {
            get
            {
                return DataTier.Connection; ;
            }
            set
            {
                DataTier.Connection = value;
                Regedit.SetConnectionStr(value);
            }
        }

        public bool SettingsISSetToService
        {
            get
            {
                // Null and empty both count as not configured.
                return (ConnectionString ?? "") != "";
            }
        }

        /// <summary>
        /// When the new value differs and is Woocomerce, the shared form is replaced by a new
        /// frmSynchWC before the type is stored; any other value keeps the current form. The setter
        /// then writes the type to the form and to the registry, storing 0 for null.
        /// </summary>
        public int? _ServiceType
        {
            get { return (int)frmSynch._ServiceType; }
            set
            {
                if ((int)frmSynch._ServiceType != value)
                {
                    switch (value)
                    {
                        case (int)frmSynchBase.ServiceType.Woocomerce:
                            frmSynch = new frmSynchWC();
                            break;

                        case (int)frmSynchBase.ServiceType.Tootfarangi:
                            break;

                        default:
                            break;
                    }
                }

                frmSynch._ServiceType = (frmSynchBase.ServiceType)value;
                Regedit.SetServiceType(value ?? 0);
            }
        }
        public bool ConvertRialToTomanForWeb
        {
            get { return frmSynch.ConvertRialToTomansOnWeb; }
            set
            {
                frmSynch.ConvertRialToTomansOnWeb = value;
                Regedit.SetConvertRialToTomanForWeb(value);
            }
        }

        public int xInterval
        {
            // A stored interval of 0 is reported as 60000 ms (one minute).
            get { return frmSynch.xInterval == 0 ? 60000 : frmSynch.xInterval; }
            set {
                // The running timer is stopped only when the interval really changes, and
                // restarted after the new Interval is in place; an unchanged value leaves it
                // running.
                bool wasEnabled = timer1.Enabled;
                if (timer1.Enabled==true && frmSynch.xInterval !=value)
                {
                    timer1.Stop();
                }
                frmSynch.xInterval = value;
                timer1.Interval = value;
                if (wasEnabled==true && timer1.Enabled==false) timer1.Start();
                Regedit.SetInterval(value);
            }
        }
        public int xUser_
        {
            get { return frmSynch.xUser_; }
            set
            {
                frmSynch.xUser_ = value;
                Regedit.SetUser(value);
            }
        }   
        public int xDepot_
        {
            get { return frmSynch.xDepot_; }
            set
            {
                frmSynch.xDepot_ = value;
                Regedit.SetDepot(value);
            }
        }

        /// <summary>
        /// Reloads settings with the timer paused, so a tick cannot run on a half-updated form. A
        /// missing form, or one still at ServiceType.None, is replaced by a registry-built form;
        /// otherwise the existing form is refreshed in place.
        /// </summary>
        public void SetSettings()
        {
            bool IsStarted = timer1.Enabled;
            if (IsStarted) timer1.Stop();
            if (frmSynch == null || frmSynch._ServiceType == frmSynchBase.ServiceType.None)
                frmSynch = NewFrmSynch();
            else
            {
                ReadSettingsFromRegistry(frmSynch);
            }
            if (IsStarted) timer1.Start();

        }
        /// <summary>
        /// Always rebuilds the shared form from the registry, then starts the timer with xInterval
        /// (60000 when the stored value is 0) and records the service as enabled, so
        /// StartServiceStatic will resume it later.
        /// </summary>
        public void StartService()
        {
            frmSynch = NewFrmSynch();

            timer1.Interval = xInterval;
            // Removing the handlers before adding it keeps repeated starts, or a start after
            // StartServiceStatic, from attaching a second handler and running each tick twice.
            timer1.Elapsed -= Timer1_Elapsed;
            timer1.Elapsed -= Timer1_ElapsedStatic;
            timer1.Elapsed += Timer1_Elapsed;
            timer1.Start();

            Regedit.SetEnableWebService(true);
            SetLog("Service Started : " + DateTime.Now);
        }

        /// <summary>
        /// Static start that needs no instance: it starts the timer only when the registry's enable
        /// flag is set, so a service stopped by StoptService stays stopped. Unlike StartService, it
        /// uses frmSynch.xInterval directly, without the fallback to 60000.
        /// </summary>
        public static void StartServiceStatic()
        {
            if (frmSynch == null || frmSynch._ServiceType == frmSynchBase.ServiceType.None)
                frmSynch = NewFrmSynch();

            if (!Regedit.GetEnableWebService())
            {
                Regedit.SetEnableWebService(false);
                return;
            }

            timer1.Interval = frmSynch.xInterval;
            // Removing the handler first keeps a second call from attaching it twice.
            timer1.Elapsed -= Timer1_ElapsedStatic;
            timer1.Elapsed += Timer1_ElapsedStatic;
            timer1.Start();
            Regedit.SetEnableWebService(true);

        }

        /// <summary>
        /// Copies every stored setting onto the given form. It also sets the global connection
        /// string and the shared timer's interval, so even a call for a throwaway form from
        /// NewFrmSynch changes those shared values.
        /// </summary>
        public static void ReadSettingsFromRegistry(frmSynchBase frm)
        {
            DataTier.Connection = Regedit.GetConnectionStr();
            frm._ServiceType = (frmSynchBase.ServiceType)Regedit.GetServiceType();
            
            timer1.Interval = Regedit.GetInterval();
            frm.xInterval = Regedit.GetInterval();
            frm.xDepot_ = Regedit.GetDepot();
            frm.xUser_ = Regedit.GetUser();
            frm.AutoRegCustomerFromWeb = Regedit.GetAutoRegCustomerFromWeb();
            
            frm.InsertNewMatterInSynch = Regedit.GetInsertNewMatterInSynch();
            
            frm.UploadSellPriceInSynch = Regedit.GetUpdateSellPriceInSynch();
            frm.UpdateOFFPriceInSynch = Regedit.GetUpdateOFFPriceInSynch();

            
            frm.AutoRegNewMatterFromProduct = Regedit.GetAutoRegNewMatterFromProduct();

            
            frm.UpdateMatterRemInSynch = Regedit.GetUpdateMatterRemInSynch();
            
            frm.EnableAutoRegOrderFromWeb = Regedit.GetAutoRegOrderFromWeb();
            frm.ConvertRialToTomansOnWeb = Regedit.GetConvertRialToTomanForWeb();
            frm.IsEnApplication = Regedit.GetIsEnApplication();
            frm.MustDownloadImage = Regedit.GetMustDownloadImage();

           
            frm.GetLinkKeySecret();
        }
        /// <summary>
        /// Hands the tick to a BackgroundWorker, so the Elapsed callback returns at once; nothing
        /// here waits for an earlier tick to end before the next one fires.
        /// </summary>
        private void Timer1_Elapsed(object sender, ElapsedEventArgs e)
        {
            {
                ActAsych(new Action(() => { frmSynch.timer1_Tick(null, null); }));
            }
        }
        /// <summary>
        /// Same as Timer1_Elapsed but static, so StartServiceStatic can attach it without an
        /// instance; both handlers run on the static frmSynch.
        /// </summary>
        private static void Timer1_ElapsedStatic(object sender, ElapsedEventArgs e)
        {
            {
                ActAsych(new Action(() => { frmSynch.timer1_Tick(null, null); }));
            }
        }
        /// <summary>
        /// Stops the shared timer and clears the registry flag, so a later StartServiceStatic
        /// returns without starting.
        /// </summary>
        public void StoptService()
        {
            timer1.Stop();
            Regedit.SetEnableWebService(false);
        }

        //serial:string      
        //NewDb :string
        //NewdbFarsi :string
        //NewPeriod :string
        //storeName :string
        //storeId :string
        //Return Boolean

        public bool TFReadStoreInfo(string serial, string NewDb, string NewdbFarsi, string NewPeriod, ref string storeName, ref string storeId)
        {
            // Returns true without reading anything; the ref arguments come back unchanged.
            return true;
        }

        public void TFSaveRegistry(string pass, string storeid, string dbName, string dbFarsi, string Period)
        {
            Regedit.TFSaveRegistry(pass, storeid, dbName, dbFarsi, Period);
        }
        /// <summary>
        /// Tests the given credentials on a temporary form only when the shared form's type is
        /// Woocomerce; any other type returns false. The database and period arguments are not
        /// used.
        /// </summary>
        public bool wCanConnect(string link, string key, string secret, string NewDb, string NewdbFarsi, string NewPeriod)
        {
            if (_ServiceType == (int)frmSynchBase.ServiceType.Woocomerce)
            {
                // The temporary form's class comes from the registry's service type, not from the
                // shared form checked above.
                frmSynchBase frm = NewFrmSynch();
                bool res= frm.wCanConnectToWooComerce(link, key, secret);
                frm.Dispose();
                return res;
            }

            return false;

        }
        

        /// <summary>
        /// Uses the link, key and secret that the new form loads from the registry.
        /// </summary>
        public bool wCanConnect()
        {
            frmSynchBase frm = NewFrmSynch();
            bool res = frm.wCanConnectToWooComerce();
            frm.Dispose();
            return res;
        }

        public void GetStoreid(ref string storeid, ref string pass,
            ref string dbName, ref string dbFarsi, ref string Period)
        {
            Regedit.GetStoreid(ref storeid, ref pass,
            ref dbName, ref dbFarsi, ref Period);
        }
        public string ReadError()
        {
            return Regedit.ReadError();
        }
        public string ReadLoginError()
        {
            return Regedit.ReadLoginError();
        }



        public void SaveKeySecretLink(string link, string key, string secret, string dbName, string dbFarsi, string Period, string ConnectionStr)
        {
            Regedit.SaveKeySecretLink(link, key, secret, dbName, dbFarsi, Period, ConnectionStr);
        }

        public void GetKeySecretLink(ref string link, ref string key, ref string secret, ref string DbName, ref string dbFarsi, ref string Period)
        {
            string ConnStr = "";
            Regedit.GetKeySecretLink(ref link, ref key, ref secret, ref DbName, ref dbFarsi, ref Period, ref ConnStr);
            // Goes through the ConnectionString setter, so the connection string read here is also
            // applied to DataTier and written back to the registry.
            ConnectionString = ConnStr;
        }

        /// <summary>
        /// Like the other flags below, the setter updates both the shared form and the registry, so
        /// the timer loop and any form later built by NewFrmSynch see the change.
        /// </summary>
        public bool InsertNewMatterInSynch
        {
            get
            {
                return frmSynch.InsertNewMatterInSynch;
            }
            set
            {
                frmSynch.InsertNewMatterInSynch = value;
                Regedit.SetInsertNewMatterInSynch(value);
            }
        }
        public bool AutoRegCustomerFromWeb
        {
            get { return frmSynch.AutoRegCustomerFromWeb; }
            set
            {
                frmSynch.AutoRegCustomerFromWeb = value;
                Regedit.SetAutoRegCustomerFromWeb(value);
            }
        }
        
        /// <summary>
        /// The form field is UploadSellPriceInSynch while the registry accessors use
        /// UpdateSellPrice; ReadSettingsFromRegistry reads the value back into the same field.
        /// </summary>
        public bool UpdateSellPriceInSynch
        {
            get
            {
                return frmSynch.UploadSellPriceInSynch;
            }
            set
            {
                frmSynch.UploadSellPriceInSynch = value;
                Regedit.SetUpdateSellPriceInSynch(value);
            }
        }
        public bool UpdateOFFPriceInSynch
        {
            get
            {
                return frmSynch.UpdateOFFPriceInSynch;
            }
            set
            {
                frmSynch.UpdateOFFPriceInSynch = value;
                Regedit.SetUpdateOFFPriceInSynch(value);
            }
        }

        public bool UpdateMatterRemInSynch
        {
            get
            {
                return frmSynch.UpdateMatterRemInSynch;
            }
            set
            {
                frmSynch.UpdateMatterRemInSynch = value;
                Regedit.SetUpdateMatterRemInSynch(value);
            }
        }
        
        public bool EnableAutoRegOrderFromWeb
        {
            get
            {
                return frmSynch.EnableAutoRegOrderFromWeb;
            }
            set
            {
                frmSynch.EnableAutoRegOrderFromWeb = value;
                Regedit.SetAutoRegOrderFromWeb(value);
            }
        }

        public bool AutoRegNewMatterFromProduct
        {
            get
            {
                return frmSynch.AutoRegNewMatterFromProduct;
            }
            set
            {
                frmSynch.AutoRegNewMatterFromProduct = value;
                Regedit.SetAutoRegNewMatterFromProduct(value);
            }
        }

        /// <summary>
        /// Fire-and-forget: the upload runs on the thread pool and the continuation reports a fault
        /// through Error.Handle, then disposes the form whether or not the upload failed. The
        /// caller gets no result.
        /// </summary>
        public void UploadNewMatter(int xMatter_)
        {
            frmSynchBase frm = NewFrmSynch();
            Task.Run(() => frm.UploadNewMatter(xMatter_)).ContinueWith(t => { if (t.IsFaulted) Error.Handle("", t.Exception); frm.Dispose(); });
        }
        /// <summary>
        /// Has an empty body, so calls return at once.
        /// </summary>
        public void UploadNewCustomer(int Customer_)
        {
        }
        public int InsertNewMatter(int Id)
        {
            // This local frmSynch hides the static shared form; the temporary form is built and
            // disposed for this call alone, and SynchMatter's return value is passed back.
            frmSynchBase frmSynch = NewFrmSynch();
            int id = frmSynch.SynchMatter(Id);
            frmSynch.Dispose();
            return id;
        }
        

        public void UploadMatterRem(int id, decimal Rem)
        {
            frmSynchBase frmSynch = WebActions.NewFrmSynch();
            frmSynch.UploadMatterRem(id, Rem);
            frmSynch.Dispose();
        }

        /// <summary>
        /// Adopts the caller's type when the shared form still reports -1, then returns true only
        /// if the type matches and the registry's database and period equal the given ones. The
        /// name compares case-insensitively and the period exactly: stored "ACC" and "P1" match
        /// "acc" and "P1" but not "acc" and "p1".
        /// </summary>
        public bool IsServiceStartedForDBNow(string dbName, string Period, int ServiceType)
        {
            Regedit.SetValueTest((_ServiceType ?? -1).ToString());
            // Assigning through the property also writes the registry and may replace the shared
            // form, as its setter does.
            if (_ServiceType == -1) _ServiceType = ServiceType;
            if (_ServiceType != ServiceType) return false;
            string dbNameRegis = "";

            string PeriodRegis = "";
            Regedit.GetDbAndPeriod(ref dbNameRegis, ref PeriodRegis);
            if (dbNameRegis.ToUpper() == dbName.ToUpper() && PeriodRegis == Period)
                return true;

            return false;
        }

        public void SetNoRem(int Id)
        {
            frmSynchBase frmSynch = NewFrmSynch();
            frmSynch.SetNoRem(Id);
            frmSynch.Dispose();
        }
        public void SetShowRem(int Id)
        {
            frmSynchBase frmSynch = NewFrmSynch();
            frmSynch.SetShowRem(Id);
            frmSynch.Dispose();
        }
        public void SetNoVisible(int Id)
        {
            frmSynchBase frmSynch = NewFrmSynch();
            frmSynch.SetNoVisible(Id);
            frmSynch.Dispose();
        }
        public void SetVisible(int Id)
        {
            frmSynchBase frmSynch = NewFrmSynch();
            frmSynch.SetVisible(Id);
            frmSynch.Dispose();
        }
        /// <summary>
        /// With the Rial-to-Toman switch on, prices are divided by 10 before upload; for Int64 this
        /// truncates, so 12345 becomes 1234.
        /// </summary>
        public void SetOFFPrice(int Id, Int64 SellPrice)
        {
            if (ConvertRialToTomanForWeb)
                SellPrice = SellPrice / 10;
            frmSynchBase frmSynch = NewFrmSynch();
            frmSynch.SetOFFPrice(Id, SellPrice);
            frmSynch.Dispose();
        }
        public void SetSellPrice(int Id, Int64 SellPrice)
        {
            if (ConvertRialToTomanForWeb)
                SellPrice = SellPrice / 10;
            frmSynchBase frmSynch = NewFrmSynch();
            frmSynch.SetSellPrice(Id, SellPrice);
            frmSynch.Dispose();
        }
        public void SetOFFPrice(int Id, decimal SellPrice)
        {
            // The decimal overloads keep the fraction: 12345 becomes 1234.5.
            if (ConvertRialToTomanForWeb)
                SellPrice = SellPrice / 10;
            frmSynchBase frmSynch = NewFrmSynch();
            frmSynch.SetOFFPrice(Id, SellPrice);
            frmSynch.Dispose();
        }
        public void SetSellPrice(int Id, decimal SellPrice)
        {
            if (ConvertRialToTomanForWeb)
                SellPrice = SellPrice / 10;
            frmSynchBase frmSynch = NewFrmSynch();
            frmSynch.SetSellPrice(Id, SellPrice);
            frmSynch.Dispose();
        }

        public void RegProductBarcode(string id, string Barcodes)
        {
        }
        public void ReadProductBarcode()
        {
            // Runs on the shared static form rather than a fresh one, so it uses whatever settings
            // that form holds now.
            frmSynch.ReadProductBarcode();
        }

        public void RemoveBarcode(string Barcode)
        {
        }
        public void ResetServiceType()
        {
            Regedit.ResetServiceType();
        }
        /// <summary>
        /// Runs one full tick synchronously on a temporary form, apart from the timer and the
        /// shared form.
        /// </summary>
        public void SynchAllOnce()
        {
            frmSynchBase frm = NewFrmSynch();
            frm.timer1_Tick(null, null);
            frm.Dispose();
        }
        public void SynchMatter(bool UpdatePrice = true, bool UpdateAmount = true)
        {
            frmSynchBase frm = NewFrmSynch();
            frm.SynchMatter(UpdatePrice, UpdateAmount);
            frm.Dispose();
        }
        public void ReadMatter(int id, bool MustReadAllMatter, bool WithRegRemInStartPeriod = false)
        {
            frmSynchBase frm = NewFrmSynch();
            frm.ReadMatter(id, MustReadAllMatter, WithRegRemInStartPeriod);
            frm.Dispose();

        }
        /// <summary>
        /// The task is created unstarted so that AddTaskToQuee records it before it runs. The body
        /// depends on this: it finds its own WebAction through Task.CurrentId, and First throws if
        /// there is none. The returned Task id is the handle for GetTaskProgressPercent,
        /// GetTaskLog, PauseTask and IsFinishedTask.
        /// </summary>
        public int ReadMatterAsync(int id, bool MustReadAllMatter, bool WithRegRemInStartPeriod = false)
        {
            CancellationTokenSource tokenSource = new CancellationTokenSource();
            Task task = new Task(new Action(() =>
            {
                frmSynchBase frm = NewFrmSynch();
                frm.CancelToken = tokenSource.Token;
                // Removing before adding keeps one relay handler per form; the form's messages are
                // forwarded to OnFrmLogChange.
                frm.OnfrmLogChange -= Frm_OnfrmLogChange;
                frm.OnfrmLogChange += Frm_OnfrmLogChange;
                WebActionList.First(x => x.xTask.Id == Task.CurrentId.Value)
                .xFrm = frm;
                frm.ReadMatter(id, MustReadAllMatter, WithRegRemInStartPeriod);
                frm.Dispose();
            }), tokenSource.Token);
            AddTaskToQuee(new WebAction(MustReadAllMatter ? ActionKind.ReadAllMatter : ActionKind.ReadNewMatter, task, tokenSource));
            task.Start();
            taskQueee.TryAdd(task, tokenSource);
            // Not awaited: the id is returned at once while AwaitAllTasks watches taskQueee in the
            // background. Each async call starts another such loop.
            AwaitAllTasks();

            return task.Id;

        }

        /// <summary>
        /// Waits for whichever watched task ends first, drops it from taskQueee and lets
        /// taskQueeeRun start the first entry if it is still unstarted. It then awaits the finished
        /// task inside an empty catch, so a task's exception is observed without ending the loop.
        /// The loop stops once taskQueee is empty.
        /// </summary>
        async private Task AwaitAllTasks()
        {
            while (taskQueee.Count > 0)
            {
                var t= await Task.WhenAny(taskQueee.Keys);
                taskQueee.TryRemove(t, out _);
                taskQueeeRun();
                try
                {
                    await t;
                }
                catch(Exception)
                {}
            }
            
            taskQueeeRun();
        }
        /// <summary>
        /// Returns 0 when the id is unknown or the task has not yet attached its form; otherwise it
        /// returns the form's own OperationPercent.
        /// </summary>
        public int GetTaskProgressPercent(int taskid)
        {
            if (!WebActionList.Any(x => x.xTask.Id == taskid))
                return 0;
            frmSynchBase frm = WebActionList.First(x => x.xTask.Id == taskid).xFrm;
            if (frm == null)
                return 0;
            return frm.OperationPercent;
        }
        /// <summary>
        /// Returns only the latest entry of the task form's log, or an empty string when the id,
        /// the form or the log is missing.
        /// </summary>
        public string GetTaskLog(int taskid)
        {
            if (!WebActionList.Any(x => x.xTask.Id == taskid))
                return "";
            frmSynchBase frm = WebActionList.First(x => x.xTask.Id == taskid).xFrm;
            if (frm == null)
                return "";
            List<Log> _frmLog = frm.frmLog;
            if (_frmLog != null && _frmLog.Count > 0)
                return _frmLog.Last().xLog;
            return "";
        }
        public bool ReadPaymentGateway()
        {
            frmSynchBase frm = NewFrmSynch();
            bool res = frm.ReadPaymentGateway();
            frm.Dispose();
            return res;
        }
        public void ReadPaymentGateway(string id)
        {
            frmSynchBase frm = NewFrmSynch();
            frm.ReadPaymentGateway(id);
            frm.Dispose();
        }

        public void SynchCustomer()
        {
            frmSynchBase frm = NewFrmSynch();
            frm.SynchCustomer();
            frm.Dispose();
        }
        /// <summary>
        /// Same pattern as ReadMatterAsync, but no log relay is attached, so progress shows only
        /// through GetTaskProgressPercent and GetTaskLog.
        /// </summary>
        public int SynchCustomerAsync()
        {
            CancellationTokenSource tokenSource = new CancellationTokenSource();
            Task task = new Task(new Action(() =>
            {
                frmSynchBase frm = NewFrmSynch();
                
                frm.CancelToken = tokenSource.Token;
                WebActionList.First(x => x.xTask.Id == Task.CurrentId.Value)
                .xFrm = frm;
                frm.SynchCustomer();
                frm.Dispose();
            }), tokenSource.Token);
            AddTaskToQuee(new WebAction(ActionKind.ReadCustomer, task, tokenSource));
            task.Start();
            taskQueee.TryAdd(task, tokenSource);
            AwaitAllTasks();

            return task.Id;
        }
        


        public void SynchFactor(bool ReadAll)
        {
            frmSynchBase frm = WebActions.NewFrmSynch();
            frm.ReadFactor(ReadAll,false);
            frm.Dispose();
        }
        /// <summary>
        /// Not written to the registry, unlike the other settings, so it lives only on the shared
        /// form and is lost when that form is replaced.
        /// </summary>
        public bool IsInsertingFactor
        {
            get { return frmSynch.IsInsertingFactor; }
            set { frmSynch.IsInsertingFactor = value; }
        }

        public int SynchFactorAsync(bool ReadAll, bool ReadRegedOrder = false)
        {
            CancellationTokenSource tokenSource = new CancellationTokenSource();
            Task task = new Task(new Action(() =>
            {
                frmSynchBase frm = NewFrmSynch();
                frm.CancelToken = tokenSource.Token;
                // Added without removing it first; each run builds a new form, so the handler is
                // still attached once per form.
                frm.OnfrmLogChange += Frm_OnfrmLogChange;
                WebActionList.First(x => x.xTask.Id == Task.CurrentId.Value)
                .xFrm = frm;
                frm.ReadFactor(ReadAll, ReadRegedOrder);
                frm.Dispose();
            }), tokenSource.Token);
            AddTaskToQuee(new WebAction(ReadAll ? ActionKind.ReadAllOrder : ActionKind.ReadNewOrder, task, tokenSource));
            task.Start();
            taskQueee.TryAdd(task, tokenSource);
            AwaitAllTasks();

            return task.Id;
        }
        
        public void GetLastOrderId(ref int id, ref string date)
        {
            frmSynchBase frm = NewFrmSynch();
            frm.GetLastOrderId(ref id, ref date);
            frm.Dispose();
        }
        public void RegFactorStatus(int id, string status)
        {
            frmSynchBase frm = NewFrmSynch();
            frm.RegFactorStatus(id, status);
            frm.Dispose();
        }
        public void SetManageStock(int Id, bool ManegeStock)
        {
            frmSynchBase frm = NewFrmSynch();
            frm.SetManageStock(Id, ManegeStock);
            frm.Dispose();

        }
        
        /// <summary>
        /// Builds a new form from the registry on every call, so one-off operations always see the
        /// latest saved settings rather than the shared static form. Only the Woocomerce type
        /// creates a shop form here; any other type gets the plain base form. Callers dispose the
        /// returned form when done.
        /// </summary>
        public static frmSynchBase NewFrmSynch()
        {
            frmSynchBase frm = null;
            frmSynchBase.ServiceType ServiceType = (frmSynchBase.ServiceType)Regedit.GetServiceType();
            switch (ServiceType)
            {
                case frmSynchBase.ServiceType.Woocomerce:
                    frm = new frmSynchWC();
                    break;
                
                default:
                    frm = new frmSynchBase();
                    break;
            }
            ReadSettingsFromRegistry(frm);
            frm.ReadyService();

            return frm;
            
        }

        /// <summary>
        /// Relays a form's log messages to this instance's event; OnFrmLogChange belongs to each
        /// instance, while OnLogChange and OnTaskListChange are static.
        /// </summary>
        public void Frm_OnfrmLogChange(string arg1, int arg2)
        {
            OnFrmLogChange?.Invoke(arg1, arg2);
        }

        public event ActLogEventHandler OnFrmLogChange;

        
        public static event EventHandler OnLogChange;
        public static event EventHandler OnTaskListChange;
        
        /// <summary>
        /// Runs the action on a BackgroundWorker thread and disposes the worker from inside its own
        /// DoWork once the action returns. If the action throws, BackgroundWorker catches it and
        /// reports it through RunWorkerCompleted, and Dispose is not reached.
        /// </summary>
        private static void ActAsych(Action methode)
        {

            System.ComponentModel.BackgroundWorker bg = new System.ComponentModel.BackgroundWorker();

            bg.DoWork += (object a, DoWorkEventArgs b) =>
            {
                methode.Invoke();
                bg.Dispose();
            };
            bg.RunWorkerAsync();
        }
        public void UpdateProduct(int Id, bool UpdatePrice = true, bool UpdateAmount = true)
        {
            frmSynchBase frm = NewFrmSynch();
            
            // The synchronous variant always passes true as the fourth argument, the one
            // UpdateProductAsync exposes as Manual.
            frm.UpdateProduct(Id, UpdatePrice, UpdateAmount,true);
            frm.Dispose();
        }

        public int UpdateProductAsync(int Id, bool UpdatePrice = true, bool UpdateAmount = true, bool Manual = false)
        {
            CancellationTokenSource tokenSource = new CancellationTokenSource();
            Task task = new Task(new Action(() =>
            {
                frmSynchBase frm = NewFrmSynch();
                frm.CancelToken = tokenSource.Token;
                frm.OnfrmLogChange -= Frm_OnfrmLogChange;
                frm.OnfrmLogChange += Frm_OnfrmLogChange;
                WebActionList.First(x => x.xTask.Id == Task.CurrentId.Value)
                .xFrm = frm;
                
                frm.UpdateProduct(Id, UpdatePrice, UpdateAmount,Manual);
                frm.Dispose();
            }), tokenSource.Token);
            // Picks the kind from the sign of Id and the two flags. Id 5 with UpdatePrice false
            // and UpdateAmount true gives UploadOneMatterRem; Id -1 with both true gives
            // UploadDiffMatterRemAndPrice. Id 0, or both flags false, falls through to
            // UploadDiffMatterRemAndPrice.
            AddTaskToQuee(new WebAction((Id > 0) && (UpdatePrice && UpdateAmount) ? ActionKind.UploadOneMatterRemAndPrice :
                (Id > 0) && (!UpdatePrice && UpdateAmount) ? ActionKind.UploadOneMatterRem :
            (Id > 0) && (UpdatePrice && !UpdateAmount) ? ActionKind.UploadOneMatterPrice :
                        (Id < 0) && (UpdatePrice && UpdateAmount) ? ActionKind.UploadDiffMatterRemAndPrice :
                (Id < 0) && (!UpdatePrice && UpdateAmount) ? ActionKind.UploadDiffMatterRem :
            (Id < 0) && (UpdatePrice && !UpdateAmount) ? ActionKind.UploadDiffMatterPrice : ActionKind.UploadDiffMatterRemAndPrice , task, tokenSource));
            task.Start();
            taskQueee.TryAdd(task, tokenSource);
            AwaitAllTasks();

            return task.Id;
        }

        public bool GetEnableWebService()
        {
            return Regedit.GetEnableWebService();
        }

        /// <summary>
        /// Cancels the task's token. The cancel reaches the work only through frm.CancelToken, so
        /// how soon it stops depends on the form checking that token. Ids no longer in taskQueee
        /// are ignored.
        /// </summary>
        public void PauseTask(int taskid)
        {
            if (!taskQueee.Any(x => x.Key.Id == taskid))
                return;
            var t = taskQueee.First(x => x.Key.Id == taskid).Value;
            t.Cancel(true);

        }

        /// <summary>
        /// An id missing from taskQueee counts as finished; this covers tasks that AwaitAllTasks
        /// has already removed and ids that were never issued.
        /// </summary>
        public bool IsFinishedTask(int taskid)
        {
            if (!taskQueee.Any(x => x.Key.Id == taskid))
                return true;
            else if (taskQueee.First(x => x.Key.Id == taskid).Key.IsCompleted)
                return true;
            return false;
        }

       

        /// <summary>
        /// Appends to the static Logs list and raises OnLogChange with the message string as the
        /// sender.
        /// </summary>
        public static void SetLog(string str,Log.LogKind kind= Log.LogKind.Normal)
        {
            Logs.Add(new Log(str, kind));
            EventArgs e = new EventArgs();
            OnLogChange?.Invoke(str, e);

        }

        
        
        /// <summary>
        /// Queues a ReadMatter call with arguments -2, true, true on a new form, using the same
        /// task pattern as ReadMatterAsync but returning no id.
        /// </summary>
        public void Act1()
        {
            CancellationTokenSource tokenSource = new CancellationTokenSource();
            Action action = new Action(() =>
            {
                frmSynchBase frm = NewFrmSynch();
                frm.CancelToken = tokenSource.Token;
                frm.OnfrmLogChange -= Frm_OnfrmLogChange;
                frm.OnfrmLogChange += Frm_OnfrmLogChange;
                WebActionList.First(x=>x.xTask.Id== Task.CurrentId.Value)
                .xFrm = frm;
                frm.ReadMatter(-2, true, true);
                frm.Dispose();
            });

            Task task = new Task(action,tokenSource.Token);
            WebAction wa = new WebAction(ActionKind.ReadAllMatter, task,tokenSource);
            AddTaskToQuee(wa);
            task.Start();
            taskQueee.TryAdd(task,tokenSource);
            AwaitAllTasks();
         
        }

        /// <summary>
        /// Starts the first dictionary entry only if it is still in the Created state; every task
        /// in this class is started before it is added to taskQueee.
        /// </summary>
        private void taskQueeeRun()
        {
            if(taskQueee.Count>0 && taskQueee.First().Key.Status == TaskStatus.Created)
            taskQueee.First().Key.Start();
        }

        /// <summary>
        /// Raises OnTaskListChange with the WebAction as the sender, so listeners learn of the task
        /// before it starts.
        /// </summary>
        private void AddTaskToQuee(WebAction wa)
        {
            WebActionList.Enqueue(wa);
            
            OnTaskListChange?.Invoke(wa, new EventArgs());
        }
        /// <summary>
        /// Stored on each WebAction so that listeners of OnTaskListChange can tell queued jobs
        /// apart.
        /// </summary>
        public enum ActionKind { ReadAllMatter, ReadNewMatter, ReadAllOrder, ReadNewOrder, UploadDiffMatterRem, UploadDiffMatterPrice,
            UploadDiffMatterRemAndPrice, UploadOneMatterRem, UploadOneMatterPrice,UploadOneMatterRemAndPrice
        , ReadPaymentGateway, ReadCustomer , UploadOrderStatus
        }

        public enum ServiceType { None = -1, Woocomerce = 0, Tootfarangi = 1 }
        
        private void XFrm_OnfrmLogChange(string arg1, int arg2)
        {
            OnFrmLogChange?.Invoke(arg1, arg2);
        }
        private bool Isenapp = false;
        
        public bool IsEnApplication
        {
            get
            {
                return frmSynch.IsEnApplication;
            }
            set
            {
                frmSynch.IsEnApplication = value;
                Regedit.SetIsEnApplication(value);
            }
        }
        
        public bool MustDownloadImage
        {
            get
            {
                return frmSynch.MustDownloadImage;
            }
            set
            {
                frmSynch.MustDownloadImage = value;
                Regedit.SetMustDownloadImage(value);
            }
        }
        
        /// <summary>
        /// Shared by every instance and by the static start path; the settings properties read and
        /// write this form, and timer ticks run on it.
        /// </summary>
        public static frmSynchBase frmSynch = new frmSynchBase();
        /// <summary>
        /// One timer for the whole AppDomain; StartService and StartServiceStatic both attach to
        /// it.
        /// </summary>
        public static System.Timers.Timer timer1 = new System.Timers.Timer();
        /// <summary>
        /// Filled by SetLog and shared by all instances.
        /// </summary>
        public static List<Log> Logs = new List<Log>();
       
    }
}
