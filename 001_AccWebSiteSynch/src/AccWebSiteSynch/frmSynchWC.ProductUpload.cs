/*
 * Pushes stock and price changes from local item rows to a WooCommerce store, records what the
 * store returns, and creates store products for local items not yet uploaded. UpdateProduct loads
 * the rows to send and sends parent products in batches through the product batch endpoint. It
 * then sends each parent's variations through that parent's variation batch endpoint, and writes
 * each returned product or variation back through the table adapters. UploadNewMatter adds
 * products one at a time and stores the id the store assigns. Both methods set the shared
 * ConnectionError flag around store calls and pass exceptions to Error.Handle; when
 * ConvertRialToTomansOnWeb is set, prices are divided by 10 on the way out and multiplied by 10 on
 * the way back.
 */
using AccWebSiteSynch.ds;
using AccWebSiteSynch.ds.dsIOTableAdapters;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows.Forms;
using WooCommerceNET;
using WooCommerceNET.Base;
using WooCommerceNET.WooCommerce.v3;

namespace AccWebSiteSynch
{
    public partial class frmSynchWC : frmSynchBase
    {

        /// <summary>
        /// Sends updates for the rows selected by ida and the flags. With Manual set, UpdateAmount
        /// and UpdatePrice let amounts and prices go out even when the matching synch settings are
        /// off. Progress runs from 0 to 100 over parents and variations together.
        /// </summary>
        public override void UpdateProduct(int ida,bool UpdatePrice= true, bool UpdateAmount = true, bool Manual=false)
        {
            // Refills the typed table from the query with ida, Manual, UpdatePrice and
            // UpdateAmount; when no rows come back, the next line returns before any request is
            // made.
            wMatterUpdate_SelectAdapter.Fill(dsIO1.wMatterUpdate_Select, ida,Manual, UpdatePrice, UpdateAmount);
            if (dsIO1.wMatterUpdate_Select.Rows.Count == 0) return;
            ProductBatch batch = new ProductBatch();
            var item = new List<Product>();
            try
            {
                int i = 0; var changable = false;
                if (item.Count % 100 == 0) item = new List<Product>();
                // Parent rows are sent first as products; rows with xIsParent false are handled
                // afterwards as variations of their ParentId.
                var li = dsIO1.wMatterUpdate_Select.Where(x => x.xIsParent).ToList();
                foreach (var row in li)
                {

                    #region parrent
                    // Checked once per parent row; returning here drops any products collected but
                    // not yet sent and skips all variations.
                    if (CancelToken.IsCancellationRequested) return;
                    var product = new Product();
                    product.id = row.id;
                    if (Manual && UpdateAmount)
                    {
                        changable = true;
                        product.manage_stock = row.xManageStock;
                    }
                    // Quantity goes out only for rows without private inventory, so the value sent
                    // is xRemain, or 0 when xShowRem is false.
                    if (((UpdateMatterRemInSynch) || (Manual && UpdateAmount)) && !row.xUsePrivateInv)
                    {
                        changable = true;
                        product.stock_quantity = !row.xShowRem ? 0 : row.xUsePrivateInv ? (int)row.xPrivateInv : (int)row.xRemain;
                    }
                    if (Manual && UpdateAmount)
                    { changable = true; product.stock_status = !row.xShowRem ? "outofstock" : "instock"; }
                    var sp = 0m;
                    var sync = false;
                    // A value that does not parse as a boolean leaves sync false; when it is true,
                    // neither price is sent for this row.
                    bool.TryParse(row["xSyncSysPrice"].ToString(), out sync);

                    // Without the English setting, the price is cast to long before the division,
                    // so the division is integer: 125005 with conversion on gives 12500, while the
                    // English path gives 12500.5.
                    if (((UploadSellPriceInSynch) || (Manual && UpdatePrice)) && !sync)
                    {
                        changable = true;
                        if (!IsEnApplication)
                            product.regular_price = (long)(decimal.TryParse(row["xWebSellPrice"].ToString(), out sp) ? sp : 0m) / (ConvertRialToTomansOnWeb ? 10 : 1);
                        else
                            product.regular_price = (decimal.TryParse(row["xWebSellPrice"].ToString(), out sp) ? sp : 0m) / (ConvertRialToTomansOnWeb ? 10 : 1);
                    }

                    // Same conversion as the regular price; the branches are written in the
                    // opposite order but map each setting the same way.
                    if (((UpdateOFFPriceInSynch) || (Manual && UpdatePrice)) && !sync)
                    {
                        changable = true;
                        if (IsEnApplication)
                            product.sale_price = (decimal.TryParse(row["xWebOFFPrice"].ToString(), out sp) ? sp : 0m) / (ConvertRialToTomansOnWeb ? 10 : 1);
                        else
                            product.sale_price = (long)(decimal.TryParse(row["xWebOFFPrice"].ToString(), out sp) ? sp : 0m) / (ConvertRialToTomansOnWeb ? 10 : 1);
                    }

                    if (changable)
                        item.Add(product);
                    // A batch is sent when 99 products have been collected or at the last parent
                    // row; item is cleared after each send, so the count starts again.
                    if (item.Count % 100 == 99 || i == li.Count - 1)
                    {
                        batch.update = item;
                        try
                        {
                            if (batch.update.Count > 0)
                            {
                                WCObject wc = new WCObject(rest);
                                // .Result blocks until the batch request finishes; a failed
                                // request surfaces as an exception caught below, which sets
                                // ConnectionError.
                                var updBatch = wc.Product.UpdateRange(batch).Result;
                                foreach (var item_ in updBatch.update)
                                {
                                    try
                                    {
                                        // Picks the lowest category id; with no categories, cid is
                                        // null and cid.Value throws, so the empty catch skips the
                                        // local insert for that product only.
                                        int? cid = item_.categories.Count > 0 ? item_.categories.OrderBy(x => x.id).First().id : (int?)null;
                                        // Returned prices are multiplied back by 10 when
                                        // conversion is on, so 12500 is stored as 125000; without
                                        // the English setting they are truncated to whole numbers
                                        // first.
                                        wMatter_SelectTableAdapter.Insert(item_.id.Value, null, item_.name,
                                                 (ConvertRialToTomansOnWeb ? 10 : 1) * (!IsEnApplication ? (decimal?)(long?)item_.regular_price : item_.regular_price),
                                                 (ConvertRialToTomansOnWeb ? 10 : 1) * (!IsEnApplication ? (decimal?)(long?)item_.sale_price : item_.sale_price),
                                                 item_.stock_quantity, DateTime.Now, item_.stock_status == "instock", item_.manage_stock,
                                                 item_.id.Value, item_.sku, cid.Value);
                                    }
                                    catch { }
                                }
                                // Reaching here means the batch call returned, even if some local
                                // inserts were skipped.
                                frmSynchBase.ConnectionError = false;
                            }
                        }
                        catch (Exception ex)
                        {
                            frmSynchBase.ConnectionError = true;
                            Error.Handle("", ex);
                        }
                        // Clearing item also empties batch.update, since both refer to the same
                        // list.
                        item.Clear();
                    }
                    i++;
                    // i counts every row handled in both loops; with 200 rows, 50 of them parents,
                    // progress stands at 25 once the parents are done.
                    OperationPercent = (i * 100) / dsIO1.wMatterUpdate_Select.Count;
                    #endregion

                }

                // Distinct parent ids of the variation rows; each group is sent to the variation
                // endpoint of its own parent.
                var pri = dsIO1.wMatterUpdate_Select.Where(x => !x.xIsParent).Select(x => x.ParentId).GroupBy(x => x).Select(x => x.Key).ToList();
                foreach (var Pid in pri)
                {
                    #region variation

                    BatchObject<Variation> batched = new BatchObject<Variation>();
                    var items = new List<Variation>();
                    // Compares ids through their string form to pick the non-parent rows belonging
                    // to Pid.
                    var li_c = dsIO1.wMatterUpdate_Select.Where(x => x.ParentId.ToString() == Pid.ToString() && !x.xIsParent).ToList();
                    var j = 0;
                    foreach (var row in li_c)
                    {
                        var variation = new Variation();

                        variation.id = row.id;
                        if (Manual)
                        { changable = true; variation.manage_stock = row.xManageStock; }
                        if ((UpdateMatterRemInSynch || (Manual && UpdateAmount)) && !row.xUsePrivateInv)
                        {
                            changable = true;
                            variation.stock_quantity = !row.xShowRem ? 0 : row.xUsePrivateInv ? (int)row.xPrivateInv : (int)row.xRemain;
                        }
                        // For variations, stock status needs Manual and a positive ida, whereas
                        // for products it needs Manual and UpdateAmount.
                        if (Manual && ida > 0) { changable = true; variation.stock_status =  !row.xShowRem?"outofstock":"instock"; }
                        var sync = false;
                        bool.TryParse(row["xSyncSysPrice"].ToString(), out sync);

                        if ((UploadSellPriceInSynch || (Manual && UpdatePrice)) && !sync)
                        {
                            changable = true;
                            decimal sp___ = 0;
                            // Here the division is decimal and the cast to long comes after it, so
                            // 125005 becomes 12500.5 and then 12500 without the English setting.
                            var dsad = (decimal.TryParse(row["xWebSellPrice"].ToString(), out sp___) ? sp___ : 0m) / (ConvertRialToTomansOnWeb ? 10 : 1);
                            if (!IsEnApplication)
                                variation.regular_price = (long)dsad;
                            else
                                variation.regular_price = dsad;
                        }
                        if ((UpdateOFFPriceInSynch || (Manual && UpdatePrice)) && !sync)
                        {
                            changable = true;
                            decimal sp_ = 0;
                            if (IsEnApplication)
                                variation.sale_price = (decimal.TryParse(row["xWebOFFPrice"].ToString(), out sp_) ? sp_ : 0m) / (ConvertRialToTomansOnWeb ? 10 : 1);
                            else
                                variation.sale_price = (long)(decimal.TryParse(row["xWebOFFPrice"].ToString(), out sp_) ? sp_ : 0m) / (ConvertRialToTomansOnWeb ? 10 : 1);
                        }
                        if (changable)
                            items.Add(variation);
                        // Besides the 99-item limit, a batch is sent at the last variation of each
                        // parent, since each request targets a single parent id.
                        if (items.Count % 100 == 99 || j == li_c.Count - 1 || i == dsIO1.wMatterUpdate_Select.Count - 1)
                        {
                            batched.update = items;

                            try
                            {
                                if (batched.update.Count > 0)
                                {
                                    WCObject wc = new WCObject(rest);
                                    // Pid is the parent product id used for the request; the
                                    // response lists the updated variations.
                                    var updBatch = wc.Product.Variations.UpdateRange(Pid, batched).Result;
                                    foreach (var item_ in updBatch.update)
                                    {
                                        try
                                        {
                                            bool tryed = false;
                                            // Variations returned without a stock status are not
                                            // written locally.
                                            if (item_.stock_status == null) continue;
                                            // Nulls are replaced before the update: sale price and
                                            // quantity by 0, manage stock by false when its text
                                            // does not parse, and sku by an empty string; prices
                                            // are scaled back by 10 as for products.
                                            wMatter_SelectTableAdapter.wMatterVari_Update(item_.id.Value, null,
                                                        (ConvertRialToTomansOnWeb ? 10 : 1) * (!IsEnApplication ? (decimal?)(long?)item_.regular_price : item_.regular_price),
                                                      (ConvertRialToTomansOnWeb ? 10 : 1) * (!IsEnApplication ? (decimal?)(long?)item_.sale_price : item_.sale_price) ?? 0,
                                                      item_.stock_quantity ?? 0,
                                                        item_.stock_status == "instock", bool.TryParse(item_.manage_stock.ToString(), out tryed) ? tryed : false, Convert.ToInt32(Pid), item_.sku ?? "");
                                        }
                                        catch (Exception)
                                        {
                                        }
                                    }
                                }
                                // Unlike the product loop, this is also set when the batch was
                                // empty and no request was made.
                                frmSynchBase.ConnectionError = false;
                            }
                            catch (Exception ex)
                            {
                                frmSynchBase.ConnectionError = true;
                                Error.Handle("", ex);
                            }
                            items.Clear();
                        }
                        j++;
                        i++;
                        OperationPercent = (i * 100) / dsIO1.wMatterUpdate_Select.Count;
                    }
                    #endregion
                }
                // Final progress value after both loops.
                OperationPercent = (i * 100) / dsIO1.wMatterUpdate_Select.Count;
            }
            catch (Exception)
            {
            }
        } 

        /// <summary>
        /// Creates a store product for each row loaded for xMatter_ whose xMatterStatus is -1, then
        /// writes the returned id back to that row in wMatter. Failures are handled per row, so one
        /// failed upload does not stop the rest.
        /// </summary>
        public override async Task UploadNewMatter(int xMatter_)
        {

            WCObject wc = new WCObject(rest);
            wMatter_SelectTableAdapter.Fill(dsIO1.wMatter_Select, xMatter_);
            foreach (dsIO.wMatter_SelectRow dr in dsIO1.wMatter_Select.Where(x => x.xMatterStatus == -1))
                try
                {
                    int d = 0;
                    var dim = new ProductDimension();
                    var s = 0m;


                    // Each new product is a published, visible simple product with stock managed
                    // and no tax. Prices use decimal division without truncation, so 125005 with
                    // conversion on is sent as 12500.5, and a remain that does not parse gives a
                    // quantity of 0.
                    Product x = await wc.Product.Add(new Product
                    {
                        name = dr.xMatterName,
                        sale_price = (decimal.TryParse(dr["xWebOFFPrice"].ToString(), out s) ? s : 0) / (ConvertRialToTomansOnWeb ? 10 : 1),
                        regular_price = (decimal.TryParse(dr["xWebSellPrice"].ToString(), out s) ? s : 0) / (ConvertRialToTomansOnWeb ? 10 : 1),
                        stock_quantity = int.TryParse(dr["xRemain"].ToString(), out d) ? d : 0,
                        images = null,
                        type = "simple",
                        status = "publish",
                        featured = false,
                        catalog_visibility = "visible",
                        downloadable = false,
                        download_limit = 0,
                        download_expiry = 0,
                        tax_status = "none",
                        manage_stock = true,
                        backorders = "no",
                        sold_individually = false,
                        dimensions = dim,
                        reviews_allowed = true,
                        parent_id = 0,
                        menu_order = 0
                    });
                    frmSynchBase.ConnectionError = false;
                    // Stores the store's id on the local row with key x_; the product already
                    // exists on the store at this point, so a failure here still leaves it there.
                    DataTier.GetTableData(@"Update wMatter set id = " + x.id + " where x_ = " + Convert.ToInt64(dr["x_"]));
                }
                catch (Exception ex)
                {
                    frmSynchBase.ConnectionError = true;
                    // Sets the flag and reports for this row, then the loop moves on to the next
                    // one.
                    Error.Handle("", ex);
                }

            WooCommerceNET.WooCommerce.v3.ProductImage img = new WooCommerceNET.WooCommerce.v3.ProductImage();
        }
    }
}
