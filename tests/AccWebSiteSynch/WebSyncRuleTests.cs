using System;
using System.Linq;
using System.Threading;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Tests.AccWebSiteSynch
{
    /// <summary>The sync rules: Rial/Toman conversion, paging and batch splitting, the incremental start date.</summary>
    [Collection("WebSync")]
    public class WebSyncRuleTests : IDisposable
    {
        readonly WebSyncEnv env;
        readonly Shop shop = new Shop();

        public WebSyncRuleTests(WebSyncEnv env) { this.env = env; env.Clean(); }

        public void Dispose() { shop.Dispose(); }

        long Count(string table) => Convert.ToInt64(env.Scalar("select count(*) from dbo.\"" + table + "\""));

        [Fact]
        public void Prices_AreDividedByTenOnTheWayToTheShop_OnlyWhenConverting()
        {
            shop.Product(101, "چای", "150000", 40);
            shop.Start();
            var wa = env.Configure(shop);
            wa.SetSellPrice(101, 1234567L);
            Assert.Equal("123456", (string)shop.Get("products/101")["regular_price"]);
            wa.SetSellPrice(101, 1234565m);
            Assert.Equal("123456.5", (string)shop.Get("products/101")["regular_price"]);
            wa.ConvertRialToTomanForWeb = false;
            wa.SetOFFPrice(101, 99999L);
            Assert.Equal("99999", (string)shop.Get("products/101")["sale_price"]);
            wa.ReadMatter(101, false);
            Assert.Equal(99999m, (decimal)env.Scalar(@"select ""xOFFPrice"" from dbo.""wMatter"" where id = 101"));
        }

        [Fact]
        public void Reads_EveryPageOfCategoriesProductsAndOrders()
        {
            for (int i = 1; i <= 105; i++) shop.Category(i, "گروه " + i);
            for (int i = 1; i <= 45; i++) shop.Product(1000 + i, "کالا " + i, "1000", 5);
            for (int i = 1; i <= 130; i++) shop.Order(5000 + i, 0, "2026-11-20T10:00:00", (1001, 0, 1, 1000m));
            shop.Start();
            var wa = env.Configure(shop);
            wa.ReadMatter(-2, true);
            Assert.Equal(45, Count("wMatter"));
            Assert.Equal(105, Count("wMatterGroup"));
            wa.SynchFactor(false);
            Assert.Equal(130, Count("tFactor"));
        }

        [Fact]
        public void AFailedRequest_EndsTheFullRead_WithNothingMarkedMissing()
        {
            for (int i = 1; i <= 45; i++) shop.Product(1000 + i, "کالا " + i, "1000", 5);
            shop.Product(1050, "تی شرت", "2000", 3, type: "variable")["variations"] = new JArray(1051);
            shop.Variation(1051, 1050, "2000", 3, "L");
            shop.Start();
            env.Configure(shop).ReadMatter(-2, true);
            Assert.Equal(47, Count("wMatter"));

            // a product on the second page, then the variation, that the service cannot read
            foreach (var broken in new[] { "products", "variations" })
                using (var failing = new Shop())
                {
                    foreach (var list in new[] { "products", "variations" })
                        failing.Data[list] = shop.Data[list].DeepClone();
                    failing.Data[broken][broken == "products" ? 24 : 0]["stock_quantity"] = "x";
                    failing.Start();
                    var wa = env.Configure(failing);
                    Assert.True(System.Threading.Tasks.Task.Run(() => wa.ReadMatter(-2, true)).Wait(60000));
                    Assert.Equal(0L, Convert.ToInt64(env.Scalar(@"select count(*) from dbo.""wMatter"" where ""xNotFoundInWeb"" = 1")));
                }
        }

        [Fact]
        public void Customers_NewerThanTheNewestStoredOne_AreAllRead()
        {
            for (int i = 1; i <= 150; i++) shop.Customer(i, "مشتری", i.ToString());
            shop.Start();
            env.Query(@"select dbo.""wCustomer_Insert""(120, null, 'stored', '', '', '', '', '', '', '', '')");
            env.Configure(shop).SynchCustomer();
            Assert.Equal(30L, Convert.ToInt64(env.Scalar(@"select count(*) from dbo.""wCustomer"" where id > 120")));
        }

        [Fact]
        public void Upload_SplitsChangedProductsIntoBatches_AndSendsThemAll()
        {
            for (int i = 1; i <= 150; i++) shop.Product(1000 + i, "کالا " + i, "1000", 5);
            shop.Start();
            var wa = env.Configure(shop);
            wa.ReadMatter(-2, true, true);
            env.Query(@"update dbo.""tMatter"" set ""xSellPrice1"" = 20000");
            wa.UpdateSellPriceInSynch = true;
            wa.SynchAllOnce();
            var prices = Enumerable.Range(1, 2).SelectMany(page => shop.Get("products?per_page=100&page=" + page)).Select(p => (string)p["regular_price"]).ToList();
            Assert.Equal(150, prices.Count(p => p == "2000"));
        }

        [Fact]
        public void NewProductRead_StartsAtTheLastRead_AndReadsAllOnANewCompany()
        {
            shop.Product(101, "چای", "150000", 40);
            shop.Product(102, "قهوه", "220000", 12);
            shop.Start();
            var wa = env.Configure(shop);
            wa.ReadMatter(-2, false);
            Assert.Equal(2, Count("wMatter"));
            env.Query(@"delete from dbo.""wMatter"" where id = 101");
            Thread.Sleep(1100);
            shop.Put("products/102", new JObject { ["name"] = "قهوه ترک" });
            wa.ReadMatter(-2, false);
            Assert.Equal("قهوه ترک", env.Scalar(@"select ""xMatterName"" from dbo.""wMatter"" where id = 102"));
            Assert.Equal(1, Count("wMatter"));
        }

        [Fact]
        public void OrderRead_StartsAtThePeriodOrTheRegisteredWebPanelDate()
        {
            shop.Product(101, "چای", "150000", 40);
            shop.Order(490, 0, "2026-02-01T10:00:00", (101, 0, 1, 150000m));
            shop.Order(501, 0, "2026-11-10T10:00:00", (101, 0, 1, 150000m));
            shop.Order(502, 0, "2026-12-01T10:00:00", (101, 0, 1, 150000m));
            shop.Start();
            var wa = env.Configure(shop);
            wa.SynchFactor(false);
            Assert.Equal(new long[] { 501, 502 }, env.Query(@"select ""xWebOrderId"" from dbo.""tFactor"" order by 1").Rows.Cast<System.Data.DataRow>().Select(r => (long)r[0]));
            Assert.Equal("1405/01/01", env.Scalar(@"select ""xValue"" from dbo.""_registry"" where ""xRegister_Name"" = 'xWebPanelStartPeriodDate'"));

            env.Clean();
            env.Query(@"update dbo.""tSystemRecord"" set ""xValue"" = '1' where ""xKey"" = 'xWebPanelRegRemInStartPeriod'; update dbo.""_registry"" set ""xValue"" = '1405/09/01' where ""xRegister_Name"" = 'xWebPanelStartPeriodDate'");
            try
            {
                env.Configure(shop).SynchFactor(false);
                Assert.Equal(502L, Convert.ToInt64(env.Scalar(@"select ""xWebOrderId"" from dbo.""tFactor""")));
            }
            finally { env.Query(@"update dbo.""tSystemRecord"" set ""xValue"" = '0' where ""xKey"" = 'xWebPanelRegRemInStartPeriod'"); }
        }
    }
}
