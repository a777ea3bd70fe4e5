/*
 * Moves data between a WooCommerce site and local tables, mostly through a WCObject built from the
 * shared rest client, whose async calls are waited on with Result or Wait. Order line items go
 * into the factor details table, and order statuses are pushed back to the site. Customers and
 * product categories are read page by page, newest id first, until a page reaches the highest id
 * already stored locally. Credentials are checked with a plain HttpClient request. A hex-to-text
 * helper turns percent- or dash-separated hex into UTF-8. The static ConnectionError flag, the
 * OperationPercent progress value and CancelToken are shared across these methods.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Data;

using System.Linq;
using System.ServiceModel;
using System.Text;
using System.Web;
using System.Net;
using Newtonsoft.Json;
using System.Net.Http;
using System.Net.Http.Headers;
using WooCommerceNET;
using WooCommerceNET.WooCommerce.v3;

using global::WebSiteSyncInterface;
using WooCommerceNET.WooCommerce.v3.Extension;

#endregion Using Directives

namespace AccWebSiteSynch
{
    public partial class frmSynchWC : frmSynchBase
    {
        public void ReadOrderTest(int id)
        {
            int OperationPercentStart = 50; if (!AutoRegCustomerFromWeb) OperationPercentStart = 100;
            // The order is fetched and waited on synchronously, so a site error surfaces here as
            // an exception from Result.
            var wc = new WooCommerceNET.WooCommerce.v3.WCObject(rest);
            Dictionary<string, string> parameters = new Dictionary<string, string>();
            var order = wc.Order.Get(id).Result;
            foreach (var lineItem in order.line_items)
            {
                decimal iNeedAddTax = 0;
                
                // A variation's own id is stored when variation_id is above zero, otherwise the
                // product id. Price and tax are rounded unless IsEnApplication, then multiplied by
                // 10 when ConvertRialToTomansOnWeb is set. For example, a price of 12345.6 with
                // both flags off-and-on becomes Round(12345.6) = 12346, times 10 = 123460.
                int key = wFactorDetailsTableAdapter.Insert(lineItem.id, order.id, lineItem.variation_id > 0 ? lineItem.variation_id : lineItem.product_id, lineItem.name, ((ConvertRialToTomansOnWeb? 10:1) *  (IsEnApplication ? lineItem.price : Math.Round(lineItem.price.Value))), lineItem.quantity, "item", null, "",null, ( (ConvertRialToTomansOnWeb? 10:1) * (IsEnApplication ? lineItem.total_tax : Math.Round(lineItem.total_tax.Value)))  );
                if(order.status=="on-hold")
                {
                    
                }
                else
                {

                }
            }
        }
        /// <summary>
        /// Sends an Order object whose only set field is status, so the update asks the site to
        /// change just that field on the given order id.
        /// </summary>
        public override void RegFactorStatus(int id,string status)
        {
            try
            {
                var client = new WooCommerceNET.WooCommerce.v3.WCObject(rest);
                var ord = new WooCommerceNET.WooCommerce.v3.Order() { status = status };
                // The update task is waited on, so the flag below is set only after the site has
                // answered. An error raised inside the task is caught here.
                client.Order.Update(id, ord).Wait();
                frmSynchBase.ConnectionError = false;
            }
            catch (Exception err)
            {
                frmSynchBase.ConnectionError = true;
                Error.Handle("", err);
            }
           
        }

        public override void SynchCustomer()
        {
            // The parameterless override runs the full sync with progress spread over 0 to 100.
            SynchCustomer(false);
        }
        public void SynchCustomer(bool CalcBySynchOrder)
        {
            // When called from order sync, this step reports progress only in the 0 to 2 range,
            // leaving the rest of the bar to the caller.
            int OperationPercentStart = 0,OperationPercentPlus=100;
            if(CalcBySynchOrder)
            {
                OperationPercentStart = 0;
                OperationPercentPlus = 2;
            }
            var wc = new global::WooCommerceNET.WooCommerce.v3.WCObject(rest);
            long LastIDInDB = 1;
            bool EndOfRead = false;
            int PageNumber = 1;
            // The highest stored customer id is the stopping point. On an empty table, max returns
            // a null value whose text is empty, so TryParse fails and sets LastIDInDB to 0 rather
            // than keeping 1.
            DataTable dt=DataTier.GetTableData("select max(Id) Id from wCustomer");
            try
            {
                if (dt.Rows.Count > 0)
                    long.TryParse(dt.Rows[0][0].ToString(), out LastIDInDB);
            }
            catch
            {
            }
            long StratIDWebSite = 0;
            try
            {
                while (!EndOfRead)
                {
                    // Cancellation is checked once per page, so a page already fetched is fully
                    // stored before the loop notices.
                    if (CancelToken.IsCancellationRequested)
                        return;
                    Dictionary<string, string> parameters = new Dictionary<string, string>();
                    //معکوس بودن به ازای 100 تا بالا مي رودprice این سیستم برای جلوگیری از کند شدن پاسخ وب سایت هر چه قدر تعداد صفجه بزرگ تر شود 
                    //انتخاب شده تا پاسخ پرس و جوها در وب سایت کند نشود و همچنین برای تست بهتر است که 20 تا بگیریم که زمان پاسخ کاهش پیدا کند
                    parameters.Add("per_page", "100"); parameters.Add("page", PageNumber.ToString()); parameters.Add("orderby", "id");
                    parameters.Add("role", "all"); parameters.Add("order", "desc");
                    List<Customer> items=new List<Customer>();

                items = wc.Customer.GetAll(parameters).Result;

                    // StratIDWebSite holds the newest site id from the first page and is used as
                    // the top of the progress range. If the very first page is empty, it falls
                    // back to the local maximum.
                    if (items.Count > 0 && StratIDWebSite==0)
                        StratIDWebSite = items.First().id.Value;
                    else if ((items.Count == 0) && (StratIDWebSite == 0))
                        StratIDWebSite = LastIDInDB;
                    foreach (var customer in items)
                    {
                        try
                        {
                            // Each customer is written on its own, so one failed insert is logged
                            // and the remaining customers on the page are still stored. Shipping
                            // address text is percent-unescaped first.
                            wCustomerTableAdapter.wCustomer_Insert(((int)customer.id), null, customer.first_name+ " "+customer.last_name , customer.billing.phone, Uri.UnescapeDataString(customer.shipping.address_1), customer.shipping.postcode, "", "", "", customer.email, customer.username);
                        }
                        catch (Exception err)
                        {
                            frmSynchBase.ConnectionError = true;
                            Error.Handle("", err);
                        }
                    }
                // Runs after every page, so rows inserted so far are processed even if a later
                // page fails.
                wCustomerTableAdapter.wSynchCustomer();
                if(items.Count==0) //تمام شده که دیگر هیچ مشتری ای برنگزداند
                    {
                        EndOfRead = true;
                        // An empty page means the site has no more customers, so progress jumps to
                        // its end value.
                        OperationPercent = OperationPercentStart+ OperationPercentPlus;
                    }
                    else
                    {
                        // Customers are fetched newest (highest id) first, so once a page's last id
                        // is at or below the highest local id, every older customer is already
                        // stored and reading stops after this page.
                        if (items.Last().id <= LastIDInDB) //خواندن تا جایی که آخرین مشتری خوانده نشده دیتابیس رسیده با فرض بر جدید بودن مشتری ها هر چه قدر بالاتر باشد جدیدتر است
                            OperationPercent = OperationPercentStart + OperationPercentPlus;
                        else
                        OperationPercent = OperationPercentStart + (int)(((StratIDWebSite - (int)items.Last().id) * OperationPercentPlus) / (StratIDWebSite - LastIDInDB));
                    }
                    
                    if ((items.Count > 0) && (items.Last().id <= LastIDInDB))
                    { 
                        EndOfRead = true;
                        OperationPercent = OperationPercentStart + OperationPercentPlus;
                    }

                frmSynchBase.ConnectionError = false;
                // Pages are requested by number with a fixed descending id order, so each call
                // moves to the next older block of customers.
                PageNumber++;
                }
            }
            catch (Exception err)
            {
                frmSynchBase.ConnectionError = true;
                Error.Handle("", err);
            }
        }

        /// <summary>
        /// Checks the stored Link, Key and Secret by requesting a single product with HTTP Basic
        /// authentication built from key:secret.
        /// </summary>
        public override bool wCanConnectToWooComerce()
        {
            try
            {
                using (var client = new HttpClient())
                {
                    var byteArray = System.Text.Encoding.ASCII.GetBytes(Key + ":" + Secret);
                    client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Basic", Convert.ToBase64String(byteArray));

                    var response = client.GetAsync(Link + "/products?per_page=1").Result;

                    // Any success status counts as a working connection and clears the saved login
                    // error. A non-success status records the status code but returns false
                    // without changing the logged-in flag. Only an exception also sets it to
                    // false.
                    if (response.IsSuccessStatusCode)
                    {
                        Regedit.SetLoginError("");
                        return true;
                    }
                    else
                    {
                        Regedit.SetLoginError($"خطا در پاسخ ووکامرس: {response.StatusCode}");
                    }
                }
            }
            catch (Exception e)
            {
                Regedit.SetLogined(false);
                Regedit.SetLoginError("خطای اتصال: " + e.Message);
            }
            return false;
        }

        /// <summary>
        /// Same check as the parameterless overload, but with the link and credentials passed in
        /// rather than the stored ones.
        /// </summary>
        public override bool wCanConnectToWooComerce(string link, string key, string secret)
        {
            try
            {
                using (var client = new HttpClient())
                {
                    var byteArray = System.Text.Encoding.ASCII.GetBytes(key + ":" + secret);
                    client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Basic", Convert.ToBase64String(byteArray));

                    var response = client.GetAsync(link + "/products?per_page=1").Result;

                    if (response.IsSuccessStatusCode)
                    {
                        Regedit.SetLoginError("");
                        return true;
                    }
                    else
                    {
                        Regedit.SetLoginError($"خطا در پاسخ ووکامرس: {response.StatusCode}");
                    }
                }
            }
            catch (Exception e)
            {
                Regedit.SetLogined(false);
                Regedit.SetLoginError("خطای اتصال: " + e.Message);
            }
            return false;
        }

       
        /// <summary>
        /// Returns true only when every character, compared in upper case, is a hex digit or a
        /// dash. An empty string passes, since Any finds nothing.
        /// </summary>
        static bool IsHex(string str)
        {
            var hexList = "-0123456789ABCDEF".ToArray().ToList();

            return str.ToUpper().ToArray().Any(x => !hexList.Contains(x)) == false;
        }
        /// <summary>
        /// Turns hex text into a UTF-8 string. Percent signs are dropped, and the remainder is
        /// split on dashes, with a space byte placed between groups. For example, "%41%42" gives
        /// "AB", while "41-42" gives "A B". Input that is not hex comes back unchanged.
        /// </summary>
        public static string StringToByteArray(string hex)
        {
            var hexREplacedم = hex.Replace("%", "").ToUpper();
            List<byte> bytes = new List<byte>();
            if (!IsHex(hexREplacedم))
                return hex;
            var hexnumArr = hexREplacedم.Split('-');
            foreach (var hexnum in hexnumArr)
            {
                try
                {
                    // Bytes are read two characters at a time. A group with an odd length makes
                    // Substring throw, and the whole result becomes an empty string.
                    bytes.AddRange(Enumerable.Range(0, hexnum.Length).Where(x => x % 2 == 0).Select(x => Convert.ToByte(hexnum.Substring(x, 2), 16)).ToArray());
                    bytes.Add(32);
                }
                catch (Exception err)
                {
                    return "";
                }
            }
            // Removes the space added after the final group. An empty input still yields one group
            // that adds only that space, so the result is an empty string.
            bytes.RemoveAt(bytes.Count - 1);
            UTF8Encoding encode = new UTF8Encoding();
            string result = encode.GetString(bytes.ToArray());
            return result;
        }

        /// <summary>
        /// Reads product categories into wMatterGroup, newest id first. When MustReadAllMatter is
        /// set, the local maximum is skipped and LastIDInDB stays 1, so paging continues until an
        /// empty page or a page ending at id 1 or below.
        /// </summary>
        public void SynchMatterGroup(bool MustReadAllMatter=false)
        {
            int OperationPercentStart = 0, OperationPercentPlus = 100;
            var wc = new global::WooCommerceNET.WooCommerce.v3.WCObject(rest);
            long LastIDInDB = 1;
            bool EndOfRead = false;
            int PageNumber = 1;
            if (!MustReadAllMatter)
            {
                DataTable dt = DataTier.GetTableData("select max(Id) Id from wMatterGroup");
                try
                {
                    if (dt.Rows.Count > 0)
                        long.TryParse(dt.Rows[0][0].ToString(), out LastIDInDB);
                }
                catch
                {
                }
            }
            long StratIDWebSite = 0;
            try
            {
                while (!EndOfRead)
                {
                    Dictionary<string, string> parameters = new Dictionary<string, string>();
                    // A full read asks for 100 categories per page, while an incremental read asks
                    // for 20.
                    parameters.Add("per_page", MustReadAllMatter? "100":"20"); parameters.Add("page", PageNumber.ToString()); parameters.Add("orderby", "id"); parameters.Add("order", "desc"); 
                    List<ProductCategory> items = new List<ProductCategory>();

                    items = wc.Category.GetAll(parameters).Result;
                 
                    if (items.Count > 0 && StratIDWebSite==0)
                        StratIDWebSite = items.First().id.Value;
                    else if ((items.Count == 0) && (StratIDWebSite == 0))
                        StratIDWebSite = LastIDInDB;
                    foreach (var category in items)
                    {
                        // Cancellation is checked before each category, so a page can be left
                        // partly stored.
                        if (CancelToken.IsCancellationRequested)
                            return;
                        try
                        {
                               wMatterGroupTableAdapter.wMatterGroup_Insert(category.id.Value, null, category.name, category.parent, category.count);
                             
                        }
                        catch (Exception err)
                        {
                            SetLog($"Failed insert MatterGroup ", WebSiteSynchService.Log.LogKind.Failed);
                            frmSynchBase.ConnectionError = true;
                            Error.Handle("", err);
                        }
                    }
                    // Called after each page so that stored groups are carried into the header
                    // table as the read goes on.
                    wMatterGroupTableAdapter.wMatterGroupToTMatterHeader();
                    if (items.Count == 0)
                    {
                        EndOfRead = true;
                    }

                    // Ids are descending, so a page ending at or below the stored maximum means
                    // all older categories are already present.
                    if ((items.Count > 0) && (items.Last().id <= LastIDInDB))
                    {
                        EndOfRead = true;
                    }

                    frmSynchBase.ConnectionError = false;
                    PageNumber++;
                }
            }
            catch (Exception err)
            {
                SetLog($"Failed complete Read MatterGroup", WebSiteSynchService.Log.LogKind.Failed);
                frmSynchBase.ConnectionError = true;
                Error.Handle("", err);
            }
        }

    }
}
