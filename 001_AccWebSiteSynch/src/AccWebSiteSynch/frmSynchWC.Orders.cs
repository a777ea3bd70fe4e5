/*
 * Pulls WooCommerce orders through the REST client page by page and posts each page into the local
 * wFactor data. A SQL batch first fixes the date window. ReadFactor then either reads orders
 * modified after the window start, or reads all orders created inside the window. Each order
 * becomes a header row, line-item rows, a shipping fee row and meta rows in four in-memory tables.
 * Every page has to go through the same order of steps: empty the TMP staging tables, bulk-copy
 * the page into them, then run dbo.wFactorTotFactor @id = -2. Progress, cancellation, the
 * inserting flag and the connection-error flag are read from or written to shared form state as
 * the pages go.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Globalization;
using WooCommerceNET;
using WooCommerceNET.WooCommerce.v3;

namespace AccWebSiteSynch
{
    public partial class frmSynchWC : frmSynchBase
    {



        public override void ReadFactor(bool ReadAll, bool ReadRegedOrder = false)
        {
            // The ReadAll text is added to the log line only when ReadAll is true.
            this.SetLog("Start read Orders " + (ReadAll ? " ReadAll " + ReadAll.ToString() : "") + "\r\r",
                WebSiteSynchService.Log.LogKind.Normal);

            // Progress starts at 0 and is pushed to maxPercent once a mode decides the last page
            // has been reached.
            OperationPercent = 0;
            var maxPercent = 100;
            // Every order request below goes through this object and blocks on .Result. A failed
            // request surfaces as an exception that the surrounding catch blocks take.
            var wc = new WCObject(rest);
            var orders = new List<Order>();
            // PageSize is used three ways: as per_page, as the number of single-order requests
            // made when a full page fails, and as the threshold that marks a short, final page in
            // the modified-order mode.
            var PageSize = 100;
            // The 1 is only a starting value. It is replaced by the highest wFactor id in the
            // window, or by 0 when the lookup finds none. It is read only for the log line and as
            // the ReadAll fallback for firstId.
            var LastOrderId = 1;
            // firstId and lastId are the lowest and highest remote order ids in scope, and they
            // bound the progress percentage. The read-all loop also treats firstId as "not yet
            // set" while it is 0.
            long firstId = 0;
            // These four tables hold one page of staged data. They match the column order of
            // wFactorTMP, wFactorDetailsTMP, wFactorMetaTmp and wFactorDetailsMetaTmp, because the
            // bulk copy below sets no column mappings.
            var tmpTable = new ds.dsIO.wFactorDataTable();
            var tmpDetailsTable = new ds.dsIO.wFactorDetailsDataTable();
            var tmpMetaDataTable = new ds.dsIO.wFactorMetaTMPDataTable();
            var tmpDetailsMetaDataTable = new ds.dsIO.wFactorDetailsMetaTmpDataTable();
            int lastId = 0;
            // finish is the loop condition only in the read-all branch. The modified-order branch
            // loops on its own infinish flag.
            var finish = false;
            // pageIndex is 1-based, as the REST page parameter expects, and goes up by one after
            // each page is handled.
            var pageIndex = 1;

            #region Set Start Period


            // The batch returns one row with the effective window. When the application is not
            // English, the period dates are converted with dbo._ToGregorian and the raw char(10)
            // period strings are also returned; the English variant leaves xStartPeriod and
            // xEndPeriod null. If xWebPanelRegRemInStartPeriod is 1 and the order-id setting is 0
            // or null, the registry start date (never earlier than its floor value) raises the
            // start. If it is 0, both registry entries are reset. When @xReadAll is 0, the start
            // moves forward to the registration date of the newest wFactor row in the window, if
            // that date is later.
            var dtot = DataTier.GetTableData(
                $@"declare @xStartDate datetime, @xEndDate datetime, @xStartPeriod char(10), @xEndPeriod char(10), @xReadAll bit, @xLastOrderDate datetime, @RegOrderBeforeStartOrderId bit, @xWebPanelRegRemInStartPeriod bit, @xStDate char(10)
                                                set @xReadAll = {(ReadAll && ReadRegedOrder ? 1 : 0)}{(!IsEnApplication ? " select @xStartDate = dbo._ToGregorian(xStartDate), @xEndDate = dbo._ToGregorian(xEndDate), @xStDate = xStartdate, @xStartPeriod = xStartDate, @xEndPeriod = xEndDate from tPeriod" : " select @xStartDate = xStartDate, @xEndDate = xEndDate, @xStDate = xStartdate from tPeriod")}
                                                select  @xWebPanelRegRemInStartPeriod = dbo.fGetSystemRecord('xWebPanelRegRemInStartPeriod')
                                                select  @RegOrderBeforeStartOrderId = dbo.fGetSystemRecord('xWebPanelRegOrderBeforeStartOrderId')
                                                
                                               declare @xStartReg datetime
                                                if @xWebPanelRegRemInStartPeriod = 1    
                                                    if isnull(@RegOrderBeforeStartOrderId, 0) = 0 
                                                    {(!IsEnApplication ? "select @xStartReg = dbo._ToGregorian(case when xValue <'1400/01/01' then '1400/01/01' else xValue end) from _registry where xRegister_Name like 'xWebPanelStartPeriodDate'" : "select @xStartReg = case when xValue <'2022/01/01' then '2022/01/01' else xValue end from _registry where xRegister_Name like 'xWebPanelStartPeriodDate'")} 
	                                            if @xStartDate < @xStartReg 
		                                            set @xStartDate  = @xStartReg
	                                            
                                                if @xWebPanelRegRemInStartPeriod = 0
                                                    begin
                                                        update _registry set xValue = 0 where xRegister_Name like 'xWebPanelStartOrderId'
                                                        update _registry set xValue = @xStDate where xRegister_Name like 'xWebPanelStartPeriodDate'
                                                    end

                                                if @xReadAll = 0 
                                                   select @xLastOrderDate = xRegistrationDate from wfactor where id = (select Max(id) from wFactor where xRegistrationDate between @xStartDate and @xEndDate)
                                                
                                                select case when @xReadAll = 1 then @xStartDate else case when @xLastOrderDate>@xStartDate then @xLastOrderDate else @xStartDate end  end xStartDate, @xEndDate xEndDate, @xStartPeriod  xStartPeriod, @xEndPeriod xEndPeriod");
            // The final select always yields exactly one row, so row 0 exists. The casts still
            // need the batch to have produced non-null dates.
            var StartDate = (DateTime)dtot.Rows[0]["xStartDate"];
            var EndDate = (DateTime)dtot.Rows[0]["xEndDate"];
            // These stay as objects. In the non-English case they are the period's own date
            // strings, and the modified-order branch compares them as text against each order's
            // formatted date.
            var StartPeriod = dtot.Rows[0]["xStartPeriod"];
            var EndPeriod = dtot.Rows[0]["xEndPeriod"];

            #endregion

            // The ':s' format writes the window bounds as sortable yyyy-MM-ddTHH:mm:ss literals,
            // which SQL Server parses without depending on the language setting.
            var tt11 = DataTier.GetTableData(
                $@"select max(Id) Id from wFactor where xRegistrationDate between '{StartDate:s}' and '{EndDate:s}'");
            try
            {
                // Max over no matching rows returns one row holding NULL, so the Count check alone
                // does not prove there is an id.
                if (tt11.Rows.Count > 0)
                {
                    // For a NULL the text is empty, TryParse fails and sets LastOrderId to 0
                    // rather than leaving the earlier 1.
                    int.TryParse(tt11.Rows[0][0].ToString(), out LastOrderId);
                }

            }
            catch
            {

            }



            // Modified-order mode: it picks up orders changed after the computed start, including
            // orders created before it.
            if (!ReadAll)
            {
                this.SetLog($@"Start reading Modified Orders from id = {LastOrderId}", WebSiteSynchService.Log.LogKind.Normal);

                #region || Read By New Method || 

                try
                {
                    var infinish = false;

                    // Two one-order probes sorted by id, first ascending and then descending, give
                    // the lowest and highest ids among modified orders. These serve only as the
                    // progress range.
                    var par = new Dictionary<string, string>();
                    par = new Dictionary<string, string>();
                    par.Add("per_page", "1");
                    par.Add("page", "1");
                    par.Add("orderby", "id");
                    // The "o" round-trip format sends an ISO 8601 timestamp, which is the form the
                    // REST filter parameters take.
                    par.Add("modified_after", StartDate.ToString("o"));
                    par.Add("order", "asc");
                    var tmporders = wc.Order.GetAll(par)
                        .Result;
                    // When nothing was modified, both ends stay 0 and the paging loop below ends
                    // on its first, short page.
                    if (tmporders.Count > 0)
                    {
                        firstId = tmporders.First().id.Value;
                    }
                    else
                    {
                        firstId = 0;
                    }

                    par = new Dictionary<string, string>();
                    par = new Dictionary<string, string>();
                    par.Add("per_page", "1");
                    par.Add("page", "1");
                    par.Add("orderby", "id");
                    par.Add("modified_after", StartDate.ToString("o"));
                    par.Add("order", "desc");
                    var tmporders2 = wc.Order.GetAll(par)
                        .Result;
                    if (tmporders2.Count > 0)
                    {
                        lastId = tmporders2.First().id.Value;
                    }
                    else
                    {
                        lastId = 0;
                    }

                    // The loop ends when a page comes back shorter than PageSize. An exception
                    // anywhere inside jumps to the outer catch and abandons the remaining pages.
                    while (!infinish)
                    {
                        // These early returns leave the method without the final "Reading Order
                        // Finished" log line.
                        if (IsDisposed) return;
                        if (CancelToken.IsCancellationRequested) return;
                        SetLog(
                            $"Reading Orders {PageSize} number PageIndex:{pageIndex}",
                            WebSiteSynchService.Log.LogKind.Normal);
                        // The page request keeps the same id ordering and modified_after filter as
                        // the probes, so page numbers stay stable between calls.
                        par = new Dictionary<string, string>();
                        par.Add("per_page", PageSize.ToString());
                        par.Add("page", pageIndex.ToString());
                        par.Add("orderby", "id");
                        par.Add("modified_after", StartDate.ToString("o"));
                        par.Add("order", "asc");
                        var tmpOrders = new List<Order>();
                        try
                        {
                            tmpOrders = wc.Order.GetAll(par)
                                .Result;
                        }
                        catch
                        {
                            // When a full page fails, the page is requested again one order at a
                            // time. The per-order page number is the absolute position, e.g.
                            // pageIndex 3 with PageSize 100 gives 201..300. The orders found are
                            // then staged and posted as this page.
                            var retryOrders = new List<Order>();
                            for (int i = 1; i <= PageSize; i++)
                            {

                                par = new Dictionary<string, string>();
                                par.Add("per_page", "1");
                                par.Add("page", ((pageIndex - 1) * PageSize + i).ToString());
                                par.Add("orderby", "id");
                                par.Add("order", "asc");
                                par.Add("modified_after", StartDate.ToString("o"));
                                try
                                {
                                    // Resetting to null before each single-order call stops a
                                    // failed call from adding the previous call's result again.
                                    tmpOrders = null;
                                    tmpOrders = wc.Order.GetAll(par)
                                        .Result;
                                }
                                catch
                                {

                                }

                                if (tmpOrders != null)
                                    retryOrders.AddRange(tmpOrders);

                            }
                            // The recovered orders replace the page. If fewer than PageSize came
                            // back, the short-page check below treats this as the last page.
                            tmpOrders = retryOrders;

                        }
                        // Example: with PageSize 100, a page of 37 orders is handled and then the
                        // loop stops; a page of exactly 100 always leads to one more request.
                        if (tmpOrders.Count < PageSize)
                        {
                            infinish = true;
                        };

                        // orders collects every order fetched in this call, across all pages.
                        orders.AddRange(tmpOrders);
                        // Fresh tables per page ensure each page is staged and posted on its own.
                        tmpTable = new ds.dsIO.wFactorDataTable();
                        tmpDetailsTable = new ds.dsIO.wFactorDetailsDataTable();
                        tmpMetaDataTable = new ds.dsIO.wFactorMetaTMPDataTable();
                        tmpDetailsMetaDataTable = new ds.dsIO.wFactorDetailsMetaTmpDataTable();

                        foreach (var o in tmpOrders)
                        {

                            // The Persian calendar is used both to read and to build dates when
                            // the application is not English.
                            var pc = new PersianCalendar();

                            // A missing creation date falls back to the current local time.
                            var dt = o.date_created.HasValue ? o.date_created.Value : DateTime.Now;

                            string strDatetime = "";

                            // When the Gregorian year of the creation date, as text, equals
                            // Period, the date's own parts become the display date, and dt is
                            // rebuilt by reading those parts as Persian-calendar values. Otherwise
                            // the display date is built from dt's Persian-calendar year, month and
                            // day.
                            if (!IsEnApplication)
                            {
                                // Any failure here, such as a null date_created, leaves
                                // strDatetime empty, skips both filters below and keeps the order.
                                try
                                {

                                    if (o.date_created.Value.Year.ToString() == Period)
                                    {
                                        strDatetime = dt.Year + "/" +
                                           (dt.Month.ToString("00")) +
                                           "/" + (dt.Day.ToString("00"));
                                        dt = new DateTime(dt.Year, dt.Month, dt.Day, dt.Hour, dt.Minute, dt.Second, pc);
                                    }
                                    else
                                    {
                                        strDatetime = pc.GetYear(dt) + "/" +
                                            (pc.GetMonth(dt).ToString("00")) +
                                            "/" + (pc.GetDayOfMonth(dt).ToString("00"));
                                    }
                                    // Orders whose date does not pass IsValidSqlDatetime are
                                    // skipped completely: no header, items or fee.
                                    if (!IsValidSqlDatetime(dt.ToString()))
                                    {
                                        continue;
                                    }

                                    // The text comparison works because every part is zero-padded
                                    // to a fixed width. For example, month "05" sorts before "12",
                                    // which unpadded "5" would not. Orders dated outside the
                                    // period strings are dropped.
                                    if (strDatetime.CompareTo(StartPeriod) < 0 || strDatetime.CompareTo(EndPeriod) > 0)
                                    {
                                        continue;
                                    }
                                }
                                catch
                                {
                                }
                            }
                            else
                                strDatetime = dt.ToString("yyyy/MM/dd");

                            // If anything in building the header fails, for example a null id,
                            // customer_id, total or billing block, the catch below skips the whole
                            // order, so it gets no item or fee rows either.
                            try
                            {
                                var customer = o.billing.first_name + " " + o.billing.last_name;
                                // Names are cut to their first 49 characters; shorter names are
                                // kept whole.
                                customer = customer.Substring(0, Math.Max(Math.Min(49, customer.Length), 0));
                                var shippingcustomer = o.shipping.first_name + " " + o.shipping.last_name;
                                shippingcustomer =
                                    shippingcustomer.Substring(0, Math.Max(Math.Min(49, shippingcustomer.Length), 0));
                                // The parts are URL-unescaped after they are joined, and the
                                // result is cut to 500 characters when the row is added.
                                var address = Uri.UnescapeDataString(o.billing.city + " " + o.billing.address_1 + " " + o.billing.address_2);
                                // All order meta is also kept as one text: key¦value pairs joined
                                // by µ and capped at 8000 characters.
                                var ss = string.Join("µ", o.meta_data.Select(x => x.key + "¦" + x.value));
                                if (ss.Length > 8000)
                                    ss = ss.Substring(0, 8000);
                                // Money fields are multiplied by 10 when ConvertRialToTomansOnWeb
                                // is set. In non-English mode they are also rounded to whole units
                                // with Math.Round's default to-even rule. Example: a total of
                                // 1250.5 rounds to 1250 and becomes 12500. The header's own parent
                                // id is -1.
                                tmpTable.AddwFactorRow(
                                    o.id.Value, //long xReceiptId,
                                    -1, //int xheadReceiptId,
                                    strDatetime, //string xDate,
                                    dt, //DateTime xDateMi,
                                    o.customer_id.Value, //long xPartyId,
                                    customer, //string xcoll3,
                                    o.billing.phone, //string xMobile ,
                                    address.Substring(0, Math.Min(500, address.Length)), //string xaddress ,
                                    o.status, //string xStatus,
                                    (ConvertRialToTomansOnWeb ? 10 : 1) * (IsEnApplication ? o.total.Value : (decimal)Math.Round(o.total.Value)), //decimal xPayMarhale ,
                                    o.payment_method_title, //string xPaymentMethod ,
                                    (ConvertRialToTomansOnWeb ? 10 : 1) * (IsEnApplication ? o.total_tax.Value : (decimal)Math.Round(o.total_tax.Value)), //decimal xTaxPrice ,
                                    o.transaction_id,//string xPaymentReferenceId
                                    o.shipping_lines.Count > 0 ? o.shipping_lines.First().method_title : "",//string xShippingMethod   
                                    o.payment_method,//string xWcStatus
                                    null,//string xDeliveryDate
                                    Uri.UnescapeDataString(o.customer_note),//string xDesc 
                                    false,//bool xHasError
                                    o.billing.postcode,
                                    o.billing.city,
                                    o.billing.state,
                                    Uri.UnescapeDataString(o.shipping.city + " " + o.shipping.address_1 + " " + o.shipping.address_2),//shipping Address
                                    shippingcustomer,//shipping Customer
                                    o.shipping.company,//shipping Name
                                    o.shipping.postcode,
                                    o.shipping.city,
                                    o.shipping.state,
                                    o.billing.company,
                                    false,
                                    ss

                                );

                                // This pass stores each meta entry with its key cut to 500
                                // characters and its value to 1000. A single entry that fails, for
                                // example because its value is null, is skipped without affecting
                                // the others.
                                if (o.meta_data != null)
                                {
                                    foreach (var meta in o.meta_data.Where(x => x != null))
                                    {
                                        try
                                        {
                                            tmpMetaDataTable.AddwFactorMetaTMPRow(
                                                 o.id.Value, //int xFactorId,
                                                 meta.key.Substring(0, Math.Min(meta.key.Length, 500)), //string xKey,
                                                 meta.value.ToString().Substring(0, Math.Min(meta.value.ToString().Length, 1000))//string xValue
                                                 );
                                        }
                                        catch
                                        {
                                        }
                                    }
                                }
                                // This pass stores each meta entry again with its full key and
                                // value. Failures are skipped entry by entry in the same way.
                                if (o.meta_data != null)
                                {
                                    foreach (var meta in o.meta_data.Where(x => x != null))
                                    {
                                        try
                                        {
                                            tmpMetaDataTable.AddwFactorMetaTMPRow(
                                                 o.id.Value, //int xFactorId,
                                                 meta.key, //string xKey,
                                                 meta.value.ToString()//string xValue
                                                 );
                                        }
                                        catch
                                        {
                                        }
                                    }
                                }
                            }
                            catch (Exception e)
                            {
                                // Skipping here also skips the line items and fee, so an order
                                // never reaches the staging tables without its header.
                                continue;

                            }

                            // Line items are staged under the order id. The goods id is the
                            // variation id when it is positive, and the product id otherwise.
                            // Example: variation_id null or 0 with product_id 77 gives 77. A
                            // failing item is dropped on its own.
                            foreach (var v in o.line_items)
                            {
                                try
                                {
                                    tmpDetailsTable.AddwFactorDetailsRow(
                                        v.id.Value, //int xReceiptId,
                                        o.id.Value, //int xheadReceiptId,
                                        (v.variation_id ?? 0) > 0 ? v.variation_id.Value : v.product_id.Value, //long xGoodsId,
                                        v.name, //string xGoodTitle,
                                        (ConvertRialToTomansOnWeb ? 10 : 1) * (IsEnApplication ? v.price.Value : (decimal)Math.Round(v.price.Value)), //decimal xValue,
                                        v.quantity.Value, //decimal xCount,
                                        "item", //string  xItemType,
                                        -1, //int xSrlRec,
                                        -1, //int xFactor,
                                        -1, //int xStageId,
                                        "", //string  xAccountName,
                                        -1, //long xWHId,
                                        (ConvertRialToTomansOnWeb ? 10 : 1) * (IsEnApplication ? v.total_tax.Value : (decimal)Math.Round(v.total_tax.Value)) //decimal  xTaxPrice
                                        );
                                    // Item meta is keyed by the line item id and the meta record's
                                    // own id. Each entry that fails is skipped on its own.
                                    if (v.meta_data != null)
                                    {
                                        foreach (var meta in v.meta_data.Where(x => x != null))
                                        {
                                            try
                                            {
                                                tmpDetailsMetaDataTable.AddwFactorDetailsMetaTmpRow(
                                                    v.id.Value, //int xfactorDetailsId,
                                                    meta.id.Value, //int xRecId,
                                                    meta.key.ToString(),//string xKey ,
                                                    meta.value.ToString() //string xValue
                                                    );
                                            }
                                            catch
                                            {
                                            }
                                        }
                                    }
                                }
                                catch
                                {

                                }
                            }

                            #region Add Fees

                            try
                            {
                                // A fee row is added whenever shipping_total has a value,
                                // including zero. It uses the negated order id as its own id, so
                                // order 512 gets fee row -512, which keeps it apart from positive
                                // line-item ids. Its count is fixed at 1 and its tax at 0.
                                if (o.shipping_total.HasValue)
                                {
                                    tmpDetailsTable.AddwFactorDetailsRow(
                                        -o.id.Value, //int xReceiptId,
                                        o.id.Value, //int xheadReceiptId,
                                        -1, //long xGoodsId,
                                        "كرايه حمل", //string xGoodTitle,
                                        (ConvertRialToTomansOnWeb ? 10 : 1) * (IsEnApplication ? o.shipping_total.Value : (decimal)Math.Round(o.shipping_total.Value)), //decimal xValue,
                                        1, //decimal xCount,
                                        "fee", //string  xItemType,
                                        -1, //int xSrlRec,
                                        -1, //int xFactor,
                                        -1, //int xStageId,
                                        "", //string  xAccountName,
                                        -1, //long xWHId,
                                        0 //decimal  xTaxPrice
                                    );
                                }
                            }
                            catch
                            {
                            }

                            #endregion

                        }
                        // When nothing on the page survived the filters, the code moves on to the
                        // next page without posting anything.
                        if(tmpTable.Count == 0)
                        {
                            // Advancing the page still matters, because the loop may continue when
                            // the page was full but every order was filtered out.
                            pageIndex++;

                            SetLog(
                               $"Continue Orders PageIndex:{pageIndex}",
                               WebSiteSynchService.Log.LogKind.Normal);
                        }
                        else
                        {
                        // From here on, a page is posted in a fixed order: all four staging tables
                        // are written first, then the procedure converts them.
                        SetLog(
                            $"Inserting Orders {tmpOrders.Count} number PageIndex:{pageIndex}",
                            WebSiteSynchService.Log.LogKind.Normal);
                        // The flag stays set for the whole staging and posting step. If the
                        // procedure throws, it is cleared only by the reset at the end of the
                        // method.
                        IsInsertingFactor = true;
                        // Each staging table is emptied right before it is written, so the
                        // procedure sees only this page's rows.
                        DataTier.GetTableData("delete from wFactorTMP");
                        // The bulk copy shares DataTier.Connection and fires insert triggers on
                        // the TMP tables. One instance is reused by switching DestinationTableName
                        // between writes.
                        var bulkCopy = new System.Data.SqlClient.SqlBulkCopy(DataTier.Connection,
                            System.Data.SqlClient.SqlBulkCopyOptions.FireTriggers);
                        bulkCopy.DestinationTableName = "dbo.wFactorTMP";
                        bulkCopy.WriteToServer(tmpTable);
                        // Clearing after each write keeps the in-memory tables ready for the next
                        // page.
                        tmpTable.Clear();
                        DataTier.GetTableData("delete from wFactorDetailsTMP");
                        bulkCopy.DestinationTableName = "dbo.wFactorDetailsTMP";
                        bulkCopy.WriteToServer(tmpDetailsTable);
                        tmpDetailsTable.Clear();
                        // The meta staging tables are emptied and written only when this page
                        // produced meta rows.
                        if (tmpMetaDataTable.Count > 0)
                        {
                            DataTier.GetTableData("delete from wfactorMetaTmp");
                            bulkCopy.DestinationTableName = "dbo.wFactorMetaTmp";
                            bulkCopy.WriteToServer(tmpMetaDataTable);
                            tmpMetaDataTable.Clear();
                        }
                        if (tmpDetailsMetaDataTable.Count > 0)
                        {
                            DataTier.GetTableData("delete from wfactorDetailsMetaTmp");
                            bulkCopy.DestinationTableName = "dbo.wFactorDetailsMetaTmp";
                            bulkCopy.WriteToServer(tmpDetailsMetaDataTable);
                            tmpDetailsMetaDataTable.Clear();
                        }

                        // Close releases the bulk copy. The connection belongs to DataTier and
                        // stays open for the procedure call.
                        bulkCopy.Close();
                        try
                        {
                            SetLog(
                                $"Convert Orders To Factor:{tmpOrders.Count} number PageIndex:{pageIndex}",
                                WebSiteSynchService.Log.LogKind.Normal);
                            // Posting runs with a 1000-second command timeout. A failure ends
                            // the read and is reported by the outer handler.
                            DataTier.GetTableData("exec dbo.wFactorTotFactor @id = -2",
                                DataTier.Connection, 1000);
                            SetLog(
                                $"Finished Processing Orders:{tmpOrders.Count} number PageIndex:{pageIndex}",
                                WebSiteSynchService.Log.LogKind.Normal);
                        }
                        catch (Exception e)
                        {
                            // Rethrowing sends posting failures to the outer handler, which ends
                            // the read and sets ConnectionError.
                            throw;
                        }

                        IsInsertingFactor = false;

                        // An empty page ends the loop and reports full progress.
                        if (tmpOrders.Count == 0)
                        {
                            infinish = true;
                            finish = true;
                            OperationPercent = maxPercent;
                        }
                        else
                        {
                            // Progress is the share of the id range covered so far. Example:
                            // firstId 1000, lastId 3000, page ending at 1500 gives 500*100/2000 =
                            // 25.
                            if (tmpOrders.Last().id.Value > firstId)
                                OperationPercent = (int)(((tmpOrders.Last().id.Value - firstId) * 100) /
                                                                      (lastId - firstId));
                            else
                                OperationPercent = maxPercent;
                        }

                        // Once a page reaches the highest id seen by the probe, progress is pinned
                        // to 100. Orders modified after the probe can still be fetched on later
                        // pages.
                        if (!tmpOrders.Any()
                            || tmpOrders.Last().id.Value >= lastId)
                        {
                            finish = true;
                            OperationPercent = maxPercent;
                        }

                        // A page that posts successfully clears any earlier connection error.
                        ConnectionError = false;
                        pageIndex++;
                        }

                        
                    }
                }
                catch (Exception e)
                {
                    // This catches the probes, any uncaught page failure, the bulk copy and a
                    // rethrown posting error. Pages posted before the failure stay posted.
                    ConnectionError = true;
                    Error.Handle("", e);
                }

                #endregion
            }
            else
            {
                // Read-all mode: it reads orders created strictly between the window bounds, using
                // the after and before filters, in ascending id order.
                SetLog($"Start reading Orders after {StartDate}", WebSiteSynchService.Log.LogKind.Normal);
                #region || Read By New Method || 

                try
                {
                    // In this mode the tables are created once and reused across pages; each is
                    // cleared after its bulk write.
                    tmpTable = new ds.dsIO.wFactorDataTable();
                    tmpDetailsTable = new ds.dsIO.wFactorDetailsDataTable();
                    tmpMetaDataTable = new ds.dsIO.wFactorMetaTMPDataTable();
                    tmpDetailsMetaDataTable = new ds.dsIO.wFactorDetailsMetaTmpDataTable();
                    // Only the highest id is probed here. The lower end of the progress range
                    // comes from the first page the loop fetches.
                    var par = new Dictionary<string, string>();
                    par.Add("per_page", "1");
                    par.Add("page", pageIndex.ToString());
                    par.Add("orderby", "id");
                    par.Add("after", StartDate.ToString("o"));
                    par.Add("before", EndDate.ToString("o"));
                    par.Add("order", "desc");
                    var tmporders = wc.Order.GetAll(par)
                        .Result;
                    if (tmporders.Count > 0)
                    {
                        lastId = tmporders.First().id.Value;
                    }
                    else
                    {
                        lastId = 0;
                    }


                    // This loop ends on an empty page, or on a page whose last id reaches the
                    // probed highest id. It does not check for a short page.
                    while (!finish)
                    {
                        if (IsDisposed) return;
                        if (CancelToken.IsCancellationRequested) return;
                        SetLog(
                            $"Reading Orders {PageSize} number PageIndex:{pageIndex}",
                            WebSiteSynchService.Log.LogKind.Normal);
                        par = new Dictionary<string, string>();
                        par.Add("per_page", PageSize.ToString());
                        par.Add("page", pageIndex.ToString());
                        par.Add("orderby", "id");
                        par.Add("order", "asc");
                        par.Add("after", StartDate.ToString("o"));
                        par.Add("before", EndDate.ToString("o"));
                        var tmpOrders = new List<Order>();
                        try
                        {
                            tmpOrders = wc.Order.GetAll(par)
                                .Result;
                        }
                        catch
                        {
                            var retryOrders = new List<Order>();
                            for (int i = 1; i <= PageSize; i++)
                            {
                                // The retry loop stops immediately if the form has been disposed,
                                // even in the middle of a page.
                                if (IsDisposed) return;

                                par = new Dictionary<string, string>();
                                par.Add("per_page", "1");
                                par.Add("page", ((pageIndex - 1) * PageSize + i).ToString());
                                par.Add("orderby", "id");
                                par.Add("order", "asc");
                                par.Add("after", StartDate.ToString("o"));
                                par.Add("before", EndDate.ToString("o"));
                                try
                                {
                                    // As in the other branch, the null reset keeps a failed single
                                    // call from adding the previous result again.
                                    tmpOrders = null;
                                    tmpOrders = wc.Order.GetAll(par)
                                        .Result;
                                }
                                catch (Exception e)
                                {
                                }

                                if (tmpOrders != null)
                                    retryOrders.AddRange(tmpOrders);

                            }
                            tmpOrders = retryOrders;

                        }
                        orders.AddRange(tmpOrders);

                        // firstId is taken once, from the first non-empty page. If the very first
                        // page is empty, it falls back to LastOrderId.
                        if (tmpOrders.Count > 0 && firstId == 0)
                        {
                            firstId = tmpOrders.First().id.Value;
                        }
                        else if (tmpOrders.Count == 0 && firstId == 0)
                            firstId = LastOrderId;



                        foreach (var o in tmpOrders)
                        {
                            try
                            {
                                // The header for each order is built inside one try, so any
                                // failure skips that order's items and fee too.
                                var pc = new PersianCalendar();
                                // The timestamp falls back to the modified date, then to
                                // now, when the creation date is missing.
                                var dt = o.date_created ?? o.date_modified ?? DateTime.Now;
                                string strDatetime = "";

                                // Same date handling as the modified-order branch, but without the
                                // SQL validity check or the period-text filter, so no order is
                                // dropped for its date here.
                                if (!IsEnApplication)
                                {
                                    try
                                    {

                                        if (o.date_created.Value.Year.ToString() == Period)
                                        {
                                            strDatetime = dt.Year + "/" +
                                               (dt.Month.ToString("00")) +
                                               "/" + (dt.Day.ToString("00"));
                                            dt = new DateTime(dt.Year, dt.Month, dt.Day, dt.Hour, dt.Minute, dt.Second, pc);
                                        }
                                        else
                                        {
                                            strDatetime = pc.GetYear(dt) + "/" +
                                                (pc.GetMonth(dt).ToString("00")) +
                                                "/" + (pc.GetDayOfMonth(dt).ToString("00"));
                                        }
                                    }
                                    catch
                                    {
                                    }
                                }
                                else
                                    strDatetime = dt.ToString("yyyy/MM/dd");

                                // Names, meta text and address are shaped with the same limits as
                                // in the other branch: 49, 8000 and 500 characters.
                                var customer = o.billing.first_name + " " + o.billing.last_name;
                                customer = customer.Substring(0, Math.Max(Math.Min(49, customer.Length), 0));
                                var shippingcustomer = o.shipping.first_name + " " + o.shipping.last_name;
                                shippingcustomer =
                                    shippingcustomer.Substring(0, Math.Max(Math.Min(49, shippingcustomer.Length), 0));
                                var ss = string.Join("µ", o.meta_data.Select(x => x.key + "¦" + x.value));

                                if (ss.Length > 8000)
                                    ss = ss.Substring(0, 8000);

                                var address = Uri.UnescapeDataString(o.billing.city + " " + o.billing.address_1 + " " + o.billing.address_2);
                                // Same header layout and money scaling as in the modified-order
                                // branch.
                                tmpTable.AddwFactorRow(
                                    o.id.Value, //long xReceiptId,
                                    -1, //int xheadReceiptId,
                                    strDatetime, //string xDate,
                                    dt, //DateTime xDateMi,
                                    o.customer_id.Value, //long xPartyId,
                                    customer, //string xcoll3,
                                    o.billing.phone, //string xMobile ,
                                    address.Substring(0, Math.Min(500, address.Length)), //string xaddress ,
                                    o.status, //string xStatus,
                                    (ConvertRialToTomansOnWeb ? 10 : 1) * (IsEnApplication ? o.total.Value : (decimal)Math.Round(o.total.Value)), //decimal xPayMarhale ,
                                    o.payment_method_title, //string xPaymentMethod ,
                                    (ConvertRialToTomansOnWeb ? 10 : 1) * (IsEnApplication ? o.total_tax.Value : (decimal)Math.Round(o.total_tax.Value)), //decimal xTaxPrice ,
                                    o.transaction_id,//string xPaymentReferenceId
                                    o.shipping_lines.Count > 0 ? o.shipping_lines.First().method_title : "",//string xShippingMethod   
                                    o.payment_method,//string xWcStatus
                                    null,//string xDeliveryDate
                                    Uri.UnescapeDataString(o.customer_note),//string xDesc 
                                    false,//bool xHasError
                                    o.billing.postcode,
                                    o.billing.city,
                                    o.billing.state,
                                    Uri.UnescapeDataString(o.shipping.city + " " + o.shipping.address_1 + " " + o.shipping.address_2),//shipping Address
                                    shippingcustomer,//shipping Customer
                                    o.shipping.company,//shipping Name
                                    o.shipping.postcode,
                                    o.shipping.city,
                                    o.shipping.state,
                                    o.billing.company,
                                    false,
                                    ss
                                );
                                // In this branch, order meta is stored only once, with full keys
                                // and values. Entries that fail are skipped one at a time.
                                if (o.meta_data != null)
                                {
                                    foreach (var meta in o.meta_data.Where(x => x != null))
                                    {
                                        try
                                        {
                                            tmpMetaDataTable.AddwFactorMetaTMPRow(
                                                 o.id.Value, //int xFactorId,
                                                 meta.key, //string xKey,
                                                 meta.value.ToString()//string xValue
                                                 );
                                        }
                                        catch
                                        {
                                        }
                                    }
                                }
                            }
                            catch (Exception e)
                            {
                                continue;
                            }

                            // Item rows, with the variation-or-product goods id and the same
                            // scaling, are built the same way as in the other branch.
                            foreach (var v in o.line_items)
                            {
                                try
                                {
                                    tmpDetailsTable.AddwFactorDetailsRow(
                                        v.id.Value, //int xReceiptId,
                                        o.id.Value, //int xheadReceiptId,
                                        (v.variation_id ?? 0) > 0 ? v.variation_id.Value : v.product_id.Value, //long xGoodsId,
                                        v.name, //string xGoodTitle,
                                        (ConvertRialToTomansOnWeb ? 10 : 1) * (IsEnApplication ? v.price.Value : (decimal)Math.Round(v.price.Value)), //decimal xValue,
                                        v.quantity.Value, //decimal xCount,
                                        "item", //string  xItemType,
                                        -1, //int xSrlRec,
                                        -1, //int xFactor,
                                        -1, //int xStageId,
                                        "", //string  xAccountName,
                                        -1, //long xWHId,
                                        (ConvertRialToTomansOnWeb ? 10 : 1) * (IsEnApplication ? v.total_tax.Value : (decimal)Math.Round(v.total_tax.Value)) //decimal  xTaxPrice
                                    );
                                    if (v.meta_data != null)
                                    {
                                        foreach (var meta in v.meta_data.Where(x => x != null))
                                        {
                                            try
                                            {
                                                tmpDetailsMetaDataTable.AddwFactorDetailsMetaTmpRow(
                                                    v.id.Value, //int xfactorDetailsId,
                                                    meta.id.Value, //int xRecId,
                                                    meta.key.ToString(),//string xKey ,
                                                    meta.value.ToString() //string xValue
                                                    );
                                            }
                                            catch
                                            {
                                            }
                                        }
                                    }
                                }
                                catch
                                {
                                }

                            }

                            #region Add Fees

                            try
                            {
                                // Shipping becomes the same fee row keyed by the negated order id.
                                if (o.shipping_total.HasValue)
                                {
                                    tmpDetailsTable.AddwFactorDetailsRow(
                                        -o.id.Value, //int xReceiptId,
                                        o.id.Value, //int xheadReceiptId,
                                        -1, //long xGoodsId,
                                        "كرايه حمل", //string xGoodTitle,
                                        (ConvertRialToTomansOnWeb ? 10 : 1) * (IsEnApplication ? o.shipping_total.Value : (decimal)Math.Round(o.shipping_total.Value)), //decimal xValue,
                                        1, //decimal xCount,
                                        "fee", //string  xItemType,
                                        -1, //int xSrlRec,
                                        -1, //int xFactor,
                                        -1, //int xStageId,
                                        "", //string  xAccountName,
                                        -1, //long xWHId,
                                        0 //decimal  xTaxPrice
                                    );
                                }
                            }
                            catch
                            {
                            }

                            #endregion
                        }

                        // Unlike the other branch, a page is staged and the procedure runs even
                        // when no header row survived, so the TMP tables are emptied before the
                        // procedure runs.
                        SetLog(
                            $"Inserting Orders {tmpOrders.Count} number PageIndex:{pageIndex}",
                            WebSiteSynchService.Log.LogKind.Normal);
                        // The flag is set for the posting step and cleared after it, or cleared at
                        // the end of the method if posting throws.
                        IsInsertingFactor = true;
                        // Same delete-then-bulk-write order as the modified-order branch, reusing
                        // one SqlBulkCopy across the tables.
                        DataTier.GetTableData("delete from wFactorTMP");
                        var bulkCopy = new System.Data.SqlClient.SqlBulkCopy(DataTier.Connection,
                            System.Data.SqlClient.SqlBulkCopyOptions.FireTriggers);
                        bulkCopy.DestinationTableName = "dbo.wFactorTMP";
                        bulkCopy.WriteToServer(tmpTable);
                        tmpTable.Clear();
                        DataTier.GetTableData("delete from wFactorDetailsTMP");
                        bulkCopy.DestinationTableName = "dbo.wFactorDetailsTMP";
                        bulkCopy.WriteToServer(tmpDetailsTable);
                        tmpDetailsTable.Clear();
                        // The meta tables are written only when the page produced meta rows.
                        if (tmpMetaDataTable.Count > 0)
                        {
                            DataTier.GetTableData("delete from wfactorMetaTmp");
                            bulkCopy.DestinationTableName = "dbo.wFactorMetaTmp";
                            bulkCopy.WriteToServer(tmpMetaDataTable);
                            tmpMetaDataTable.Clear();
                        }
                        if (tmpDetailsMetaDataTable.Count > 0)
                        {
                            DataTier.GetTableData("delete from wfactorDetailsMetaTmp");
                            bulkCopy.DestinationTableName = "dbo.wFactorDetailsMetaTmp";
                            bulkCopy.WriteToServer(tmpDetailsMetaDataTable);
                            tmpDetailsMetaDataTable.Clear();
                        }
                        bulkCopy.Close();
                        try
                        {
                            SetLog(
                                $"Convert Orders To Factor:{tmpOrders.Count} number PageIndex:{pageIndex}",
                                WebSiteSynchService.Log.LogKind.Normal);
                            // The conversion runs with a 1000-second command timeout. A failure is
                            // rethrown to the outer handler.
                            DataTier.GetTableData("exec dbo.wFactorTotFactor @id = -2",
                                DataTier.Connection, 1000);
                            SetLog(
                                $"Finished Processing Orders:{tmpOrders.Count} number PageIndex:{pageIndex}",
                                WebSiteSynchService.Log.LogKind.Normal);
                        }
                        catch (Exception e)
                        {
                            throw;
                        }

                        IsInsertingFactor = false;


                        // An empty page means the window is exhausted.
                        if (tmpOrders.Count == 0)
                        {
                            finish = true;
                            OperationPercent = maxPercent;
                        }
                        else
                        {
                            // Example: firstId 5000, lastId 5800, page ending at 5100 gives
                            // 100*100/800 = 12. Reaching lastId or beyond reports 100.
                            if (tmpOrders.Last().id.Value < lastId)
                                OperationPercent = (int)(((tmpOrders.Last().id.Value - firstId) * 100) /
                                                                      (lastId - firstId));
                            else
                                OperationPercent = maxPercent;
                        }
                        // Reaching the probed highest id stops the loop, even if the page was
                        // full.
                        if (!tmpOrders.Any()
                            || tmpOrders.Last().id.Value >= lastId)
                        {
                            finish = true;
                            OperationPercent = maxPercent;
                        }

                        // A page that posts successfully clears the connection error flag.
                        ConnectionError = false;
                        // pageIndex moves on only after a successful post. An exception leaves it
                        // at the failed page, and the read ends there.
                        pageIndex++;
                    }
                }
                catch (Exception e)
                {
                    // Failures from the probe, the paging, the bulk copy or posting end the read
                    // here; pages posted earlier remain.
                    ConnectionError = true;
                    Error.Handle("", e);
                }

                #endregion
            }

            // Both branches end here after finishing or after their error is handled; only the
            // early returns for disposal or cancellation skip this log line.
            this.SetLog("Reading Order Finished",
                WebSiteSynchService.Log.LogKind.Finished);
            // This second reset clears the flag in case a posting error left it set.
            IsInsertingFactor = false;
        }

    }
}
