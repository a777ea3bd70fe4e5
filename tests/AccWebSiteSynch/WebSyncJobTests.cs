using System;
using System.Data.SqlClient;
using System.Linq;
using Newtonsoft.Json.Linq;
using WebSiteSynchService;
using Xunit;

namespace Tests.AccWebSiteSynch
{
    /// <summary>Each job of the sync service once, through WebActions as the service serves it.</summary>
    [Collection("WebSync")]
    public class WebSyncJobTests : IDisposable
    {
        readonly WebSyncEnv env;
        readonly Shop shop = new Shop();

        public WebSyncJobTests(WebSyncEnv env)
        {
            this.env = env;
            env.Clean();
            shop.Category(15, "نوشیدنی").Category(16, "پوشاک");
            var tea = shop.Product(101, "چای سیاه", "150000", 40, 15);
            tea["meta_data"] = new JArray(new JObject { ["id"] = 1, ["key"] = "origin", ["value"] = "Iran" },
                new JObject { ["id"] = 2, ["key"] = "_attrs", ["value"] = new JArray(new JObject { ["attributes"] = new JArray(new JObject { ["attr_id"] = 7, ["attr_name"] = "وزن", ["value"] = "500g" }) }) });
            shop.Product(102, "قهوه ترک", "220000", 12, 15, sale: "199000");
            shop.Product(103, "تی شرت", "", 0, 16, "variable");
            shop.Variation(104, 103, "350000", 5, "قرمز", "L");
            shop.Variation(105, 103, "350000", 3, "آبی", "M");
            shop.Customer(7, "علی", "رضایی");
            shop.Order(501, 7, "2026-11-10T09:15:00", (101, 0, 2, 150000m), (103, 104, 1, 350000m));
            shop.Start();
        }

        public void Dispose() { shop.Dispose(); }

        [Fact]
        public void Configure_TestsTheConnection_WithGoodAndWrongKey()
        {
            var wa = env.Configure(shop);
            Assert.True(wa.wCanConnect());
            Assert.False(wa.wCanConnect(shop.Link, "ck_wrong", Shop.Secret, env.DbName, "", "1405"));
            Assert.Contains("Unauthorized", wa.ReadLoginError());
            string link = "", key = "", secret = "", db = "", farsi = "", period = "";
            wa.GetKeySecretLink(ref link, ref key, ref secret, ref db, ref farsi, ref period);
            Assert.Equal(new[] { shop.Link, Shop.Key, env.DbName, "1405" }, new[] { link, key, db, period });

            // With the service type reset, a run has no shop to work on and does nothing.
            wa.ResetServiceType();
            wa.SynchAllOnce();
            Assert.Equal(0L, Convert.ToInt64(env.Scalar(@"select count(*) from dbo.""wMatter""")));
        }

        [Fact]
        public void ReadMatter_All_MakesGroupsItemsVariationsPropertiesAndStartRemains()
        {
            var wa = env.Configure(shop);
            wa.ReadMatter(-2, true, true);
            Assert.Equal(2L, Convert.ToInt64(env.Scalar(@"select count(*) from dbo.""tMatterHeader""")));
            var items = env.Query(@"select w.id, m.""xMatterName"", m.""xSellPrice1"", h.""xName"" from dbo.""wMatter"" w join dbo.""tMatter"" m on m.x_ = w.x_ left join dbo.""tMatterHeader"" h on h.x_ = m.""xMatterHeader_"" order by w.id");
            Assert.Equal(new[] { 101, 102, 103, 104, 105 }, items.Rows.Cast<System.Data.DataRow>().Select(r => Convert.ToInt32(r["id"])));
            Assert.Equal(1500000m, (decimal)items.Rows[0]["xSellPrice1"]);
            Assert.Equal("نوشیدنی", items.Rows[0]["xName"]);
            Assert.Equal("تی شرت قرمز-L", items.Rows[3]["xMatterName"]);
            Assert.Equal("Iran", env.Scalar(@"select ""xValue"" from dbo.""tMatterProperty"" where ""xKey"" = 'origin'"));
            Assert.Equal("500g", env.Scalar(@"select ""xValue"" from dbo.""tMatterProperty"" where ""xKey"" = 'وزن'"));
            Assert.Equal(40m, (decimal)env.Scalar(@"select ""xAmountRem"" from dbo.""vMatterRemain"" r join dbo.""wMatter"" w on w.x_ = r.""xMatter_"" where w.id = 101"));
            Assert.Equal(0L, Convert.ToInt64(env.Scalar(@"select count(*) from dbo.""wMatter"" where ""xNotFoundInWeb"" = 1")));
        }

        [Fact]
        public void SynchFactor_TurnsOrdersIntoSalesInvoices()
        {
            var wa = env.Configure(shop);
            wa.ReadMatter(-2, true, true);
            wa.SynchFactor(false);
            var f = env.Query(@"select ""xDate"", ""xTotal"", ""xWebOrderId"", ""xCustomer_"" from dbo.""tFactor""");
            Assert.Single(f.Rows);
            Assert.Equal("1405/08/19", f.Rows[0]["xDate"]);
            Assert.Equal(6800000m, (decimal)f.Rows[0]["xTotal"]);
            var lines = env.Query(@"select d.""xCount"", d.""xPrice"", w.id from dbo.""tFactorDetails"" d left join dbo.""wMatter"" w on w.x_ = d.""xMatter_"" order by d.x_");
            Assert.Equal(3, lines.Rows.Count);
            Assert.Equal(38m, (decimal)env.Scalar(@"select ""xAmountRem"" from dbo.""vMatterRemain"" r join dbo.""wMatter"" w on w.x_ = r.""xMatter_"" where w.id = 101"));
        }

        [Fact]
        public void SynchCustomer_DownloadsCustomersIntoTheProgram()
        {
            var wa = env.Configure(shop);
            wa.SynchCustomer();
            var c = env.Query(@"select ""xName"", ""xMobile"", ""xWebId"" from dbo.""tCustomer""");
            Assert.Single(c.Rows);
            Assert.Equal("علی رضایی", c.Rows[0]["xName"]);
            Assert.Equal("09127", c.Rows[0]["xMobile"]);
        }

        [Fact]
        public void TimerCycle_ReadsNewOrders_AndUploadsTheStockThatChanged()
        {
            var wa = env.Configure(shop);
            wa.ReadMatter(-2, true, true);
            wa.InsertNewMatterInSynch = true;
            wa.EnableAutoRegOrderFromWeb = true;
            wa.UpdateMatterRemInSynch = true;
            wa.SynchAllOnce();
            Assert.Equal(1L, Convert.ToInt64(env.Scalar(@"select count(*) from dbo.""tFactor""")));
            Assert.Equal(38, (int)shop.Get("products/101")["stock_quantity"]);
            Assert.Equal(4, (int)shop.Get("products/103/variations").First(v => (int)v["id"] == 104)["stock_quantity"]);
            Assert.Equal(12, (int)shop.Get("products/102")["stock_quantity"]);
        }

        [Fact]
        public void OneProduct_PriceSaleStockVisibilityAndManageStockReachTheShop()
        {
            var wa = env.Configure(shop);
            wa.ReadMatter(-2, true, true);
            wa.SetSellPrice(101, 1600000L);
            wa.SetOFFPrice(101, 1400000L);
            wa.SetManageStock(101, false);
            wa.SetNoVisible(101);
            var p = shop.Get("products/101");
            Assert.Equal(new[] { "160000", "140000", "False", "hidden" },
                new[] { (string)p["regular_price"], (string)p["sale_price"], (string)p["manage_stock"], (string)p["catalog_visibility"] });
            Assert.False((bool)env.Scalar(@"select ""xManageStock"" from dbo.""wMatter"" where id = 101"));
            wa.SetVisible(101);
            wa.SetNoRem(102);
            Assert.Equal("visible", (string)shop.Get("products/101")["catalog_visibility"]);
            Assert.Equal("outofstock", (string)shop.Get("products/102")["stock_status"]);
            wa.SetShowRem(102);
            Assert.Equal(12, (int)shop.Get("products/102")["stock_quantity"]);
            wa.UploadMatterRem(102, 7);
            Assert.Equal(7, (int)shop.Get("products/102")["stock_quantity"]);
        }

        [Fact]
        public void UpdateProduct_UploadsChangedPricesAndStock()
        {
            var wa = env.Configure(shop);
            wa.ReadMatter(-2, true, true);
            env.Query(@"update dbo.""tMatter"" set ""xSellPrice1"" = 2500000 where ""xMatterCode"" in ('W101', 'W102')");
            wa.UpdateProduct(-2);
            var p = shop.Get("products/102");
            Assert.Equal("250000", (string)p["regular_price"]);
            Assert.Equal(12, (int)p["stock_quantity"]);
            Assert.Equal("250000", (string)shop.Get("products/101")["price"]);
        }

        [Fact]
        public void UploadNewMatter_CreatesTheItemInTheShop()
        {
            WebActions.frmSynch = null;
            WebActions.StartServiceStatic();
            var wa = env.Configure(shop);
            int honey = Convert.ToInt32(env.Scalar(@"insert into dbo.""tMatter"" (""xMatterName"", ""xSellPrice1"", ""xSellOffPrice"") values (N'عسل', 900000, 800000) select max(x_) from dbo.""tMatter"""));
            int jam = Convert.ToInt32(env.Scalar(@"insert into dbo.""tMatter"" (""xMatterName"", ""xSellPrice1"") values (N'مربا', 500000) select max(x_) from dbo.""tMatter"""));
            env.Query(@"insert into dbo.""tMatterInventory"" (""xMatter_"", ""xAmount"", ""xKind"") values (@honey, 9, 'start'), (@jam, 14, 'start')", new SqlParameter("@honey", honey), new SqlParameter("@jam", jam));
            wa.UploadNewMatter(honey);
            wa.UploadNewMatter(jam);
            Assert.True(Shop.WaitFor(() => Convert.ToInt32(env.Scalar(@"select min(id) from dbo.""wMatter"" where x_ in (@honey, @jam)", new SqlParameter("@honey", honey), new SqlParameter("@jam", jam))) > 0));
            var p = new[] { honey, jam }.Select(x => shop.Get("products/" + env.Scalar(@"select id from dbo.""wMatter"" where x_ = @x", new SqlParameter("@x", x)))).ToArray();
            Assert.Equal(new object[] { "عسل", 90000m, 80000m, 9m, "مربا", 50000m, 50000m, 14m },
                p.SelectMany(q => new object[] { (string)q["name"], (decimal)q["regular_price"], (decimal)q["price"], (decimal)q["stock_quantity"] }));
            wa.SaveKeySecretLink(shop.Link, Shop.Key, Shop.Secret, "missing18", "", "1405", env.ConnectionString.Replace(env.DbName, "missing18"));
            wa.UploadNewMatter(jam);
            Assert.True(Shop.WaitFor(() => wa.ReadError() != ""));
        }

        [Fact]
        public void RegFactorStatus_SetsTheOrderStatusInTheShop()
        {
            var wa = env.Configure(shop);
            wa.RegFactorStatus(501, "completed");
            Assert.True(Shop.WaitFor(() => (string)shop.Get("orders/501")["status"] == "completed"));
        }

        [Fact]
        public void BackgroundJob_ReportsProgressLogAndEnd()
        {
            var wa = env.Configure(shop);
            int task = wa.ReadMatterAsync(-2, true);
            Assert.True(Shop.WaitFor(() => wa.IsFinishedTask(task)));
            Assert.Equal(100, wa.GetTaskProgressPercent(task));
            Assert.StartsWith("Finish ReadMatter", wa.GetTaskLog(task));
            Assert.Equal(5L, Convert.ToInt64(env.Scalar(@"select count(*) from dbo.""wMatter""")));
            int customers = wa.SynchCustomerAsync();
            wa.PauseTask(customers);
            Assert.True(Shop.WaitFor(() => wa.IsFinishedTask(customers)));
        }
    }
}
