/*
 * Copies products and their variations from a WooCommerce store into the local wMatter tables,
 * either one product by system id or every published product, page by page. The page walk builds
 * each page in in-memory tables, bulk-loads them into wMatterTMP and wMatterMetaTMP, and then,
 * when AutoRegNewMatterFromProduct is on, runs the stored procedures that move them into the
 * matter and property structures. An incremental read asks only for products modified after the
 * earlier of the newest wMatter xRegDate and the stored last update time. A full read also records
 * every id seen online so that local rows absent from the store can be flagged. Progress goes to
 * OperationPercent, messages go to SetLog, and the stored last update time moves forward only
 * after a page walk that reaches its own stop test.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Drawing;

using System.Windows.Forms;
using WooCommerceNET.WooCommerce.v3;
using WooCommerceNET;
using System.Data.SqlClient;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using WebSiteSynchService;
using AccWebSiteSynch.ds;

namespace AccWebSiteSynch
{
    public partial class frmSynchWC : frmSynchBase
    {
        //***********************************************************************************************************************
        //****** فرم همگام سازی فروشگاه های آنلاین نصبی
        //***********************************************************************************************************************


        /// <summary>
        /// خواندن کالا ها
        /// </summary>
        /// <param name="id">شماره سیستمی در صورتیکه کمتر از صفر باشد همه خوانده خواهند شد</param>
        public override void ReadMatter(int id, bool MustReadAllMatter, bool WithRegRemInStartPeriod = false)
        {

            SetLog("Start ReadMatter " + (id < 0 ? " All " : "id = " + id) + (MustReadAllMatter ? " MustReadAllMatter = " + MustReadAllMatter : "") + (MustReadAllMatter ? " WithRegRemInStartPeriod = " + WithRegRemInStartPeriod : ""));

            // One client, built on the form's rest connection, serves every product, variation and
            // totals request in this method.
            WooCommerceNET.WooCommerce.v3.WCObject wc = new WooCommerceNET.WooCommerce.v3.WCObject(rest);
            // The processor is assigned through the type name, so it is a static setting shared by
            // every WCObject, not only by the client above.
            WooCommerceNET.WooCommerce.v3.WCObject.MetaValueProcessor = ProcessMetaValue;


            //*خواندن گروه های کالایی
            SetLog("reading MatterGroup");
            // Product categories are synchronised before any product is read, and they receive the
            // same MustReadAllMatter flag.
            SynchMatterGroup(MustReadAllMatter);


            // Stays empty on a full read, so the page walk sends no modified_after filter.
            string upDateTime = "";

            if (!MustReadAllMatter)//**اگر فقط کالاهای جدید خوانده شوند
            {
                //***تاریخ آخرین بروزرسانی در جدول
                string earlierInDataTableDateTime = DataTier.GetTableData("select max(xRegDate) from wMatter").Rows[0][0].ToString();
                // The round-trip "o" form lets this value be compared as a string with the stored
                // last update time, which this method writes in the same form further down. An
                // empty wMatter gives "", which sorts before any non-empty string, so the minimum
                // taken below is then "" too.
                if (earlierInDataTableDateTime.ToString() != "") earlierInDataTableDateTime = DateTime.Parse(earlierInDataTableDateTime).ToString("o");

                //***تاریخ آخرین بروزرسانی در وب سایت
                upDateTime = Regedit.GetLastUpdateTime();

                //***کمترین تاریخ دو مورد
                if (earlierInDataTableDateTime.CompareTo(upDateTime) < 0) upDateTime = earlierInDataTableDateTime;
            }

            SetLog("GetLastUpdateTime : " + upDateTime);


            // Totals and totalRecord are filled only when every product is read (id < 0).
            // totalRecord is the divisor for progress and the upper bound of the page walk.
            List<WooCommerceNET.WooCommerce.v3.ProductsTotals> productsTotals = null;
            int totalRecord = 0;


            // An id of 0 skips this block, yet it still takes the page walk below, because that
            // walk is chosen whenever id > 0 fails.
            if (id < 0)
            {
                // خواندن تعداد رکوردهای کالاها
                try
                {
                    // If this call throws, the read ends here as failed, before the main try
                    // block.
                    productsTotals = wc.ProductsTotals.GetAll().Result;
                }
                catch
                {
                    SetLog("Failed  ReadMatter ", Log.LogKind.Failed);
                    // Progress is shown as finished even though nothing was read, and the stored
                    // last update time is left untouched.
                    OperationPercent = 100;
                    return;
                }


                int number = 0;
                // Each totals entry is parsed separately, and entries that do not parse add 0. For
                // example, totals "12", "30" and "x" give totalRecord 42.
                totalRecord = productsTotals.Sum(x => (int.TryParse(x.total, out number) ? number : 0));

            }

            try
            {


                int pageIndex = 1;
                // Declared outside both branches because the last-update step after them reads it.
                // The single-product branch never sets it, so only a page walk that ends through
                // its own stop test counts as complete.
                bool completeVisitPage = false;

                if (id > 0)
                {
                    // خواندن کالا با شماره سیستمی معین
                    //**************************************

                    try
                    {
                        // Product stays null when the fetch fails for any reason other than an
                        // invalid id. The first member access below then throws, and the catch at
                        // the end of this branch logs the read as incomplete and sets
                        // ConnectionError.
                        Product Product = null;

                        try
                        {

                            Product = wc.Product.Get(id).Result;

                        }
                        catch (Exception ex)
                        {
                            // The REST error code is searched for in the inner exception's
                            // upper-cased message, because .Result wraps the task's failure in an
                            // AggregateException.
                            if (ex.InnerException != null && ex.InnerException.Message.ToUpper().Contains("WOOCOMMERCE_REST_PRODUCT_INVALID_ID"))
                            {
                                SetLog("Failed Read Product id:" + id, Log.LogKind.Failed);
                                // The local row is kept and only flagged as not found on the web
                                // store.
                                DataTier.GetTableData("update wMatter set xNotFoundInWeb = 1 where id = " + id);
                                return;
                            }
                        }


                        // The lowest category id becomes the group. For example, categories 15 and
                        // 7 give 7, and a product with no category gives null.
                        int? pGroupId = (Product.categories.Count > 0 ? Product.categories.OrderBy(x => x.id).First().id : (int?)null);



                        try
                        {
                            // In non-English mode the regular price is rounded to a whole number,
                            // while the sale price is truncated. Both are multiplied by 10 when
                            // ConvertRialToTomansOnWeb is set. For example, 1250.6 gives a regular
                            // price of 12510 and a sale price of 12500. A missing price becomes 0.
                            // The product id fills both the first and the tenth argument.
                            wMatter_SelectTableAdapter.Insert(Product.id.Value
                                              , null
                                              , Product.name
                                              , ((ConvertRialToTomansOnWeb ? 10 : 1) * (IsEnApplication ? Product.regular_price : (long)Math.Round(Product.regular_price ?? 0)) ?? 0)
                                              , ((ConvertRialToTomansOnWeb ? 10 : 1) * (IsEnApplication ? Product.sale_price : (long)(Product.sale_price ?? 0)) ?? 0)
                                              , Product.stock_quantity ?? 0
                                              , Product.date_created
                                              , Product.stock_status == "instock"
                                              , Product.manage_stock
                                              , Product.id.Value
                                              , Product.sku
                                              , pGroupId
                                              );

                        }
                        catch (Exception e1)
                        {
                            // A failed insert is only logged; the variation read and the
                            // conversion below still run.
                            SetLog("Failed Insert Product id:" + id, Log.LogKind.Failed);
                        }

                        // Only products of type "variable" have their variations fetched.
                        if (Product.type == "variable")
                        {
                            bool completeVisitVeriations = false;
                            int currentPageVeriations = 1;


                            while (!completeVisitVeriations)
                            {
                                Dictionary<string, string> par = new Dictionary<string, string>();
                                // This path reads 20 variations per page, while the page walk
                                // below reads 100.
                                par.Add("per_page", "20");
                                par.Add("page", currentPageVeriations.ToString());
                                try
                                {

                                    //***خواندن تنوع کالاها
                                    List<WooCommerceNET.WooCommerce.v3.Variation> veriations = wc.Product.Variations.GetAll(id, par).Result;



                                    //***وارد کنندن تنوع کالاها
                                    try
                                    {
                                        foreach (Variation veriation in veriations)
                                        {

                                            // The name starts with a space, each unescaped option
                                            // adds itself plus "-", and the trailing dash is
                                            // trimmed before the parent name is put in front. For
                                            // example, "Shirt" with options "Red" and "XL" gives "
                                            // Red-XL-", which becomes "Shirt Red-XL". With no
                                            // attributes the result is "Shirt ".
                                            string variationName = " ";
                                            foreach (VariationAttribute variationAttribute in veriation.attributes)
                                                variationName = variationName + (Uri.UnescapeDataString(variationAttribute.option) + "-");

                                            variationName = Product.name + variationName.TrimEnd('-');

                                            // Variation rows carry the parent product's id, sku
                                            // and group, use the current time as their date, and
                                            // pass the stock quantity as it is, possibly null.
                                            // Here both prices are rounded in non-English mode. A
                                            // manage_stock value of "parent" takes the product's
                                            // own setting.
                                            wMatter_SelectTableAdapter.Insert(veriation.id.Value
                                                                                , null
                                                                                , variationName
                                                                                , (ConvertRialToTomansOnWeb ? 10 : 1) * (IsEnApplication ? (veriation.regular_price ?? 0) : (long)Math.Round(veriation.regular_price ?? 0))
                                                                                , (ConvertRialToTomansOnWeb ? 10 : 1) * (IsEnApplication ? (veriation.sale_price ?? 0) : (long)Math.Round(veriation.sale_price ?? 0))
                                                                                , veriation.stock_quantity
                                                                                , DateTime.Now
                                                                                , veriation.stock_status == "instock"
                                                                                , (bool)(veriation.manage_stock.ToString() == "parent" ? Product.manage_stock : veriation.manage_stock)
                                                                                , Product.id.Value
                                                                                , Product.sku
                                                                                , pGroupId
                                                                                );
                                        }

                                    }
                                    catch (Exception e2)
                                    {
                                        SetLog("Failed Read Variations id:" + id, Log.LogKind.Failed);
                                    }

                                }
                                catch (Exception e2)
                                {
                                    // The fetch failure is only logged. The loop still ends,
                                    // because its stop test depends on the parent's variation
                                    // count and not on what was fetched.
                                    SetLog("Failed Read Variations id:" + id, Log.LogKind.Failed);
                                }
                                // The stop test uses the parent's variation id list: the walk ends
                                // once the pages read cover all of the parent's variations.
                                if (Product.variations.Count < 20 * currentPageVeriations) completeVisitVeriations = true;
                                currentPageVeriations++;
                            }

                        }

                        // تبدیل کالای خوانده شده به فرم قبلی
                        //************************************
                        if (AutoRegNewMatterFromProduct)
                        {
                            try
                            {

                                // Conversion is limited to this one id, and the start-period flag
                                // is passed through unchanged.
                                wMatter_SelectTableAdapter.wMatterToTMatter(xUser_, id, WithRegRemInStartPeriod);

                            }
                            catch (Exception exConvert)
                            {
                                SetLog("Failed Converting wMatter To Matter id:" + id, Log.LogKind.Failed);
                            }
                        }

                    }
                    catch (Exception e)
                    {
                        SetLog("Failed Compelet Read Matter id:" + id, Log.LogKind.Failed);
                        // Any other failure in the single-product read marks the connection as
                        // failed and goes to Error.Handle. The method then carries on to the
                        // finish log.
                        frmSynchBase.ConnectionError = true;
                        Error.Handle("", e);

                    }
                }
                else
                {
                    //**خواندن کالا به طور کامل
                    //****************************


                    try
                    {

                        // Both tables are reused for every page and cleared after each bulk copy,
                        // so each copy holds only the current page's rows.
                        dsIO.wMatterTMPDataTable dtMatter = new dsIO.wMatterTMPDataTable();
                        dsIO.wMatterMetaTMPDataTable dtMatterMeta = new dsIO.wMatterMetaTMPDataTable();
                        // Collects every product and variation id seen online. On a full read it
                        // fills zid, which marks missing items.
                        List<int> allIDs = new List<int>();
                        // Grows by 20 on every page, whatever the page size, and drives both the
                        // progress percentage and the stop test.
                        int cntReaded = 0;
                        while (!completeVisitPage)
                        {
                            // Cancellation is checked before each product page and before each
                            // variation page. Returning here keeps whatever earlier pages already
                            // loaded, and it skips the missing-item flagging and the last-update
                            // step.
                            if (CancelToken.IsCancellationRequested)
                                return;

                            Dictionary<string, string> par = new Dictionary<string, string>();
                            par.Add("per_page", "20");
                            par.Add("page", pageIndex.ToString());
                            par.Add("status", "publish");
                            if (!MustReadAllMatter && upDateTime != "")//**اگر فقط کالاهای جدید خوانده شوند
                            {
                                // An empty upDateTime (wMatter has no xRegDate yet) reads every
                                // product, as a full read does.
                                upDateTime = DateTime.Parse(upDateTime).ToString("o");
                                // The filter value is parsed and reformatted again on every page
                                // before it is sent.
                                par.Add("modified_after", upDateTime);
                            }

                            List<Product> ListProducts = new List<Product>();

                            try
                            {

                                // A failed page is logged and ends the walk as failed, so the
                                // items not read are not marked missing.
                                ListProducts = wc.Product.GetAll(par).Result;

                                SetLog("ReadMatter " + ListProducts.Count + " number ");


                            }
                            catch (Exception e1)
                            {
                                SetLog("Failed Read Matter PageIndex:" + pageIndex + " with PageCount=20  ", Log.LogKind.Failed);
                                // The rethrow reaches the catch around the whole walk. That skips
                                // the missing-item flagging and leaves completeVisitPage false, so
                                // the stored last update time is not advanced.
                                throw;
                            }

                            if (ListProducts == null)
                            {

                                // A null page is skipped without counting toward cntReaded or the
                                // stop test.
                                pageIndex++;
                                continue;
                            }

                            // Product ids are recorded before their rows are built, so a product
                            // whose row fails below still counts as present online.
                            allIDs.AddRange(ListProducts.Select(x => x.id.Value));
                            foreach (Product item in ListProducts)
                            {

                                // Unlike the single-product path, a product with no category gets
                                // group 0 here instead of null.
                                int pGroupId = (item.categories.Count > 0 ? item.categories.OrderBy(x => x.id).First().id.Value : 0);

                                //******************* Mend Insert Product In TMP 
                                try
                                {
                                    // A null manage_stock counts as true, and a null purchasable
                                    // counts as purchasable, so the not-purchasable flag is false.
                                    // The sale price is truncated in non-English mode. If
                                    // date_created is missing, .Value throws before the row is
                                    // added, and the catch below then drops this product's row,
                                    // meta and image, while its variations are still read.
                                    dtMatter.AddwMatterTMPRow(item.id.Value,// این ستون بعدا آی دی واقعی رکورد که در زمان ذخیره مشخص می شود دریافت خواهد شد
                                                              -1,
                                                              item.name,
                                                              ((ConvertRialToTomansOnWeb ? 10 : 1) * (IsEnApplication ? item.regular_price : (long)Math.Round(item.regular_price ?? 0)) ?? 0),    //***سعی نشود برای اجای - تبدیل به لونگ انجام شود چون ریس ایرانی و اعشاری است
                                                              ((ConvertRialToTomansOnWeb ? 10 : 1) * (IsEnApplication ? item.sale_price : (long)(item.sale_price ?? 0)) ?? 0),
                                                              item.stock_quantity ?? 0,
                                                              DateTime.Now,
                                                              item.stock_status == "instock",
                                                              (item.manage_stock ?? true),
                                                              item.id.Value,
                                                              item.sku,
                                                              (item.purchasable ?? true) == false,
                                                              pGroupId,
                                                              item.date_created.Value
                                                              );

                                    //=======================================================
                                    //===  Save Matter Meta
                                    if (item.meta_data != null)
                                    {
                                        //===============
                                        //=== Special fild
                                        foreach (WooCommerceNET.WooCommerce.v2.ProductMeta meta in item.meta_data.Where(x => x.value is JArray))
                                        {
                                            try
                                            {
                                                // A JArray value is read as a list of prdMeta. Every
                                                // attribute of every entry becomes one meta row
                                                // keyed by attr_id and attr_name, with the value cut
                                                // to 99 characters. A value that does not
                                                // deserialize is skipped silently.
                                                List<prdMeta> data = (meta.value as JArray).ToObject<List<prdMeta>>();

                                                foreach (var attrValues in data)
                                                    if (attrValues.attributes != null)
                                                    {
                                                        foreach (attribute attr in attrValues.attributes)
                                                            dtMatterMeta.AddwMatterMetaTMPRow(item.id.Value,
                                                                                               attr.attr_id,
                                                                                               attr.attr_name,
                                                                                               (attr.value ?? "").Substring(0, Math.Min(99, (attr.value ?? "").ToString().Length))
                                                                                               );
                                                    }
                                            }
                                            catch (Exception ex) { }
                                        }

                                        //===============
                                        //=== Other Fild
                                        foreach (WooCommerceNET.WooCommerce.v2.ProductMeta meta in item.meta_data.Where(x => !(x.value is JArray)))
                                        {
                                            try
                                            {
                                                // Keys longer than 50 characters are skipped.
                                                if (meta.key.Length > 50) continue;

                                                // The value is turned into text and cut to its first
                                                // 99 characters. A 150-character value keeps 99, and
                                                // a null value becomes "".
                                                dtMatterMeta.AddwMatterMetaTMPRow(item.id.Value,
                                                                                   meta.id.Value,
                                                                                   meta.key,
                                                                                   (meta.value ?? "").ToString().Substring(0, Math.Min(99, (meta.value ?? "").ToString().Length))
                                                                                   );
                                            }
                                            catch (Exception ex) { }
                                        }

                                    }
                                    //=======================================================
                                    //===  Save Image
                                    if (MustDownloadImage)
                                    {
                                        // Only the product's first image is considered, and
                                        // products without one are skipped.
                                        string ImageSrcAdress = item.images?.FirstOrDefault()?.src;

                                        if (!string.IsNullOrEmpty(ImageSrcAdress))
                                            SaveImageIfNotExists(item.id.Value, ImageSrcAdress);
                                    }

                                }
                                catch (Exception e)
                                {
                                    SetLog("Failed List Matters for Inserting  PageIndex:" + pageIndex + " with PageCount=20  ", Log.LogKind.Failed);
                                }

                                if (item.type == "variable")
                                {
                                    SetLog("Start ReadVariations Of id = " + item.id + " : ");

                                    bool completeVisitVeriations = false;
                                    int currentPageVeriations = 1;


                                    while (!completeVisitVeriations)
                                    {
                                        if (CancelToken.IsCancellationRequested) return;

                                        Dictionary<string, string> par2 = new Dictionary<string, string>();
                                        // Variations are requested 100 at a time, which matches
                                        // the short-page test below.
                                        par2.Add("per_page", "100");
                                        par2.Add("page", currentPageVeriations.ToString());
                                        try
                                        {

                                            List<Variation> veriations = wc.Product.Variations.GetAll(item.id, par2).Result;
                                            // Variation ids join allIDs, so on a full read an
                                            // existing variation is not flagged as missing.
                                            allIDs.AddRange(veriations.Select(x => x.id.Value));

                                            //***وارد کنندن تنوع کالاها
                                            try
                                            {
                                                foreach (Variation veriation in veriations)
                                                {

                                                    string variationName = " ";
                                                    foreach (VariationAttribute variationAttribute in veriation.attributes)
                                                        variationName = variationName + (Uri.UnescapeDataString(variationAttribute.option) + "-");

                                                    variationName = item.name + variationName.TrimEnd('-');

                                                    // Here both prices are truncated in non-English mode
                                                    // rather than rounded, so 99.7 becomes 99 before any
                                                    // ×10. A null stock becomes 0. Each row keeps its
                                                    // own sku, purchasable flag and date, and takes the
                                                    // parent's id, group and, for "parent", its
                                                    // manage_stock.
                                                    dtMatter.AddwMatterTMPRow(veriation.id.Value,
                                                                               -1,
                                                                               variationName,
                                                                               (ConvertRialToTomansOnWeb ? 10 : 1) * (IsEnApplication ? (veriation.regular_price ?? 0) : (long)(veriation.regular_price ?? 0)),
                                                                               (ConvertRialToTomansOnWeb ? 10 : 1) * (IsEnApplication ? (veriation.sale_price ?? 0) : (long)(veriation.sale_price ?? 0)),
                                                                               veriation.stock_quantity ?? 0,
                                                                               DateTime.Now,
                                                                               veriation.stock_status == "instock",
                                                                               (bool)(veriation.manage_stock.ToString() == "parent" ? item.manage_stock : veriation.manage_stock),
                                                                               item.id.Value,
                                                                               veriation.sku,
                                                                               (veriation.purchasable ?? true) == false,
                                                                               pGroupId,
                                                                               veriation.date_created.Value
                                                                               );


                                                }

                                            }
                                            catch (Exception e2)
                                            {
                                                // A failed row only loses the rest of this variation
                                                // page; the paging continues.
                                                SetLog("Failed List Variations for Inserting  id:" + item.id + " with PageCount=20  ", Log.LogKind.Failed);
                                            }


                                            // A short or null page ends the walk. If the fetch
                                            // throws, the read ends as failed.
                                            if (veriations == null || veriations.Count < 100)
                                                completeVisitVeriations = true;


                                            currentPageVeriations++;

                                        }
                                        catch (Exception e2)
                                        {

                                            SetLog("Failed Read Variations  id:" + item.id + " with PageCount=20  ", Log.LogKind.Failed);
                                            // Unlike the single-product path, a failed variation
                                            // fetch ends the whole page walk as failed.
                                            throw;

                                        }

                                    }
                                    SetLog("End ReadVariations Of id : " + item.id);
                                }
                            }
                            //***********************TMP وارد کردن کالاهای خوانده شده در جدول 
                            DataTier.GetTableData("delete from wMatterTMP");
                            // wMatterTMP is emptied just before the copy, so after each page it
                            // holds only that page's products. The copy fires triggers on the
                            // destination table.
                            SqlBulkCopy bulkCopy = new SqlBulkCopy(DataTier.Connection, SqlBulkCopyOptions.FireTriggers);
                            bulkCopy.DestinationTableName = "dbo.wMatterTMP";
                            try
                            {
                                bulkCopy.WriteToServer(dtMatter);
                            }
                            catch (Exception ex)
                            {
                                // A failed copy is only logged, and the conversion below still
                                // runs against whatever the table holds.
                                SetLog("Failed Inset Matter List PageIndex:" + pageIndex + " with PageCount=20  ", Log.LogKind.Failed);
                            }

                            DataTier.GetTableData("delete from wMatterMetaTMP");
                            // The same SqlBulkCopy is reused with a new destination, so the meta
                            // copy also fires triggers.
                            bulkCopy.DestinationTableName = "dbo.wMatterMetaTMP";
                            try
                            {
                                bulkCopy.WriteToServer(dtMatterMeta);
                            }
                            catch (Exception ex)
                            {
                                SetLog("Failed Inset Matter Meta List PageIndex:" + pageIndex + " with PageCount=20  ", Log.LogKind.Failed);
                            }

                            dtMatterMeta.Clear();
                            // Clearing after the copy keeps rows from this page out of the next
                            // page's copy.
                            dtMatter.Clear();


                            bulkCopy.Close();

                            SetLog("insert and Converting Matter : " + id);
                            //*************************************** تبدیل کال.های خوانده شده با ساختار قبلی
                            if (AutoRegNewMatterFromProduct)
                            {
                                try
                                {
                                    // The requested id, negative when every product is read, and
                                    // the start-period flag as 1 or 0 are passed to the procedure
                                    // for every page.
                                    DataTier.GetTableData("exec wMatterToTMatter @xUser_ = " + xUser_ + ",@id = " + id + ",@withRegRemInStartPeriod = " + (WithRegRemInStartPeriod ? 1 : 0), DataTier.Connection, 1000);
                                }
                                catch (Exception exConvert)
                                {
                                    SetLog("Failed Converting To Matter PageIndex:" + pageIndex + " with PageCount=20  ", Log.LogKind.Failed);
                                }


                                //============================
                                //=== Matter Meta To Properties
                                try
                                {
                                    // Meta rows are turned into properties only after the matter
                                    // conversion for the same page.
                                    DataTier.GetTableData("exec [wMatterMetaToProperties]", DataTier.Connection, 1000);
                                }
                                catch (Exception exConvert)
                                {
                                    SetLog("Failed Converting To Matter PageIndex:" + pageIndex + " with PageCount=20  ", Log.LogKind.Failed);
                                }

                            }
                            SetLog("Converted To Matter PageIndex : " + pageIndex);


                            cntReaded += 20;
                            // For example, with totalRecord 95, the third full page gives
                            // cntReaded 60 and 60 * 100 / 95 = 63 percent. The fifth page returns
                            // 15 products, so progress is set to 100.
                            if (ListProducts.Count < 20) OperationPercent = 100;
                            else if (MustReadAllMatter || ListProducts.Count == 20) OperationPercent = cntReaded * 100 / totalRecord;

                            // The walk stops on a short page or once cntReaded reaches
                            // totalRecord. With exactly 100 products, page 5 brings cntReaded to
                            // 100 and the walk ends without requesting an empty sixth page.
                            if (ListProducts.Count < 20 || !(cntReaded < totalRecord))
                                completeVisitPage = true;


                            // A page that gets this far clears the connection error flag.
                            ConnectionError = false;
                            pageIndex++;
                        }


                        // Only a full read builds zid, so only a full read can flag missing items.
                        if (MustReadAllMatter && id < 0)
                        {

                            //****ساخت جدول زمانی گردوضیف تمام کالاهای خوانده شده

                            string sqlIDs = @"
                                If(OBJECT_ID('zid') Is Not Null)
                                Begin
                                    Drop Table zid
                                End
                                create table zid(ID int)
                                ";

                            // zid is dropped and created again, so ids from an earlier run never
                            // remain.
                            DataTier.GetTableData(sqlIDs); // CreateTable 

                            DataTable dtIDs = new DataTable("zid");
                            dtIDs.Columns.Add(new DataColumn("id", typeof(int)));
                            // Every collected id becomes one row in a single int column.
                            foreach (int id_ in allIDs)
                                dtIDs.Rows.Add(id_);


                            using (SqlConnection cn = new SqlConnection(DataTier.Connection))
                            {
                                // The bulk copy is opened from the connection string alone.
                                SqlBulkCopy b = new SqlBulkCopy(DataTier.Connection);

                                b.DestinationTableName = "dbo.zid";
                                b.WriteToServer(dtIDs);
                                b.Close();
                                dtIDs.Dispose();
                            }

                        }

                        try
                        {


                            // Local rows whose id is in zid get xNotFoundInWeb = 0, all others get
                            // 1, and zid is then dropped. For example, wMatter ids 1, 2 and 3 with
                            // zid holding 1 and 3 flag only 2. The empty catch means any failure
                            // here, such as zid not existing after an incremental read, leaves the
                            // flags as they were.
                            DataTier.GetTableData(@"update wMatter set xNotFoundInWeb = 0 where id not in (select m.id from wmatter m left join zid z on m.id = z.id where z.id is null)
                                                    update wMatter set xNotFoundInWeb = 1 where id in (select m.id from wmatter m left join zid z on m.id = z.id where z.id is null)
                                                    drop table zid
                                              ");
                        }
                        catch (Exception ex)
                        {

                        }



                    }

                    catch (Exception e)
                    {
                        SetLog("Failed Compete Read Matter in PageIndex:" + pageIndex + " with PageCount=20  ", Log.LogKind.Failed);
                        // A failure anywhere in the page walk marks the connection as failed and
                        // goes to Error.Handle. completeVisitPage stays false, so the stored last
                        // update time is kept.
                        frmSynchBase.ConnectionError = true;
                        Error.Handle("", e);

                    }


                }

                //***ارسال  تاریخ آخرین بروزرسانی   
                if (completeVisitPage)
                {
                    // After a completed walk, the newest xRegDate is formatted in "o" form with
                    // the en-US culture.
                    string upDateTime_ = DataTier.GetTableData("select max(xRegDate) from wMatter").Rows[0][0].ToString();

                    System.Globalization.CultureInfo provider = new System.Globalization.CultureInfo("en-US", true);
                    if (upDateTime_.ToString() != "") upDateTime_ = DateTime.Parse(upDateTime_).ToString("o", provider);

                    // The stored time is replaced only by a later string, so it never moves
                    // backward.
                    if (string.Compare(upDateTime_, Regedit.GetLastUpdateTime()) > 0)
                        Regedit.SetLastUpdateTime(upDateTime_);
                }

                SetLog("Finish ReadMatter ", Log.LogKind.Finished);


            }
            catch (Exception e)
            {
                // Failures that escape the inner handlers, such as the last-update step, are only
                // logged.
                SetLog("Failed  ReadMatter ", Log.LogKind.Failed);
            }

            // Reached after normal completion and after failures caught above, but not after the
            // early returns inside the try.
            OperationPercent = 100;
        }

    }
}
