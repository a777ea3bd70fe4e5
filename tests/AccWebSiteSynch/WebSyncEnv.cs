using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using AccWebSiteSynch;
using Newtonsoft.Json.Linq;
using WebSiteSynchService;
using Xunit;

namespace Tests.AccWebSiteSynch
{
    /// <summary>
    /// A company database built from db/*.sql (psql) and reached through the SQL Server stand-in,
    /// the service's settings in a registry key of their own, and a way to start a shop stand-in
    /// on data the test makes.
    /// </summary>
    public sealed class WebSyncEnv : IDisposable
    {
        public static readonly string Root = FindRoot();
        public readonly string DbName = "websync_test_" + Process.GetCurrentProcess().Id;
        public readonly string ConnectionString;

        static string Env(string name, string def) { var v = Environment.GetEnvironmentVariable(name); return string.IsNullOrEmpty(v) ? def : v; }
        static readonly string PgPort = Env("PGPORT", "5432"), SqlUser = Env("SQLSERVER_USER", "sa"), SqlPassword = Env("SQLSERVER_PASSWORD", "Sa_12345");
        static readonly string SqlPort = Env("SQLSERVER_PORT", "1433");

        public WebSyncEnv()
        {
            Run("bash", "\"" + Path.Combine(Root, "db", "create-db.sh") + "\" " + DbName + " --recreate");
            Regedit.KeyPath = @"Software\AccWebSiteSynchTests" + Process.GetCurrentProcess().Id;
            ConnectionString = "Data Source=127.0.0.1," + SqlPort + ";Initial Catalog=" + DbName + ";User ID=" + SqlUser + ";Password=" + SqlPassword + ";Pooling=false";
        }

        static string FindRoot()
        {
            var d = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (d != null && !File.Exists(Path.Combine(d.FullName, "Enterprise.sln"))) d = d.Parent;
            return d?.FullName;
        }

        static void Run(string exe, string args)
        {
            var psi = new ProcessStartInfo(exe, args) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
            psi.EnvironmentVariables["PGPASSWORD"] = SqlPassword;
            using (var p = Process.Start(psi))
            {
                string err = p.StandardError.ReadToEnd();
                p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                if (p.ExitCode != 0) throw new InvalidOperationException(exe + " " + args + ": " + err);
            }
        }

        static void Psql(string db, string sql)
        {
            string file = Path.GetTempFileName();
            File.WriteAllText(file, sql);
            try { Run("psql", "-X -q -v ON_ERROR_STOP=1 -h 127.0.0.1 -p " + PgPort + " -U " + SqlUser + " -d " + db + " -f " + file); }
            finally { File.Delete(file); }
        }

        /// <summary>Empties the service's tables and settings, so each test starts from a new company.</summary>
        public void Clean()
        {
            Psql(DbName, @"TRUNCATE dbo.""wMatter"", dbo.""wMatterGroup"", dbo.""wCustomer"", dbo.""wFactor"", dbo.""wFactorDetails"", dbo.""wFactorMeta"",
                dbo.""wFactorDetailsMeta"", dbo.""wMatterTMP"", dbo.""wMatterMetaTMP"", dbo.""wFactorTMP"", dbo.""wFactorDetailsTMP"", dbo.""wFactorMetaTmp"",
                dbo.""wFactorDetailsMetaTmp"", dbo.""tFactorDetails"", dbo.""tFactor"", dbo.""tMatterInventory"", dbo.""tMatterProperty"", dbo.""tMatter"",
                dbo.""tMatterHeader"", dbo.""tCustomer"" RESTART IDENTITY CASCADE; UPDATE dbo.""_registry"" SET ""xValue"" = '' WHERE ""xRegister_Name"" = 'xWebPanelStartPeriodDate'");
            using (var k = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(Regedit.KeyPath, true))
                if (k != null) foreach (var n in k.GetValueNames()) k.DeleteValue(n);
        }

        /// <summary>Job 1 as the accounting client does it: the shop link, key and secret, the database and period, the flags.</summary>
        public WebActions Configure(Shop shop, string key = Shop.Key)
        {
            var wa = new WebActions();
            wa.SaveKeySecretLink(shop.Link, key, Shop.Secret, DbName, "شرکت آزمایشی", "1405", ConnectionString);
            wa.ConnectionString = ConnectionString;
            wa._ServiceType = (int)frmSynchBase.ServiceType.Woocomerce;
            wa.xUser_ = 1;
            wa.ConvertRialToTomanForWeb = true;
            wa.AutoRegNewMatterFromProduct = true;
            foreach (var flag in new Action<bool>[] { v => wa.InsertNewMatterInSynch = v, v => wa.EnableAutoRegOrderFromWeb = v,
                v => wa.UpdateMatterRemInSynch = v, v => wa.UpdateSellPriceInSynch = v, v => wa.UpdateOFFPriceInSynch = v, v => wa.IsEnApplication = v })
                flag(false);
            return wa;
        }

        public DataTable Query(string sql, params SqlParameter[] pars)
        {
            var dt = new DataTable();
            using (var da = new SqlDataAdapter(sql, ConnectionString)) { da.SelectCommand.Parameters.AddRange(pars); da.Fill(dt); }
            return dt;
        }

        public object Scalar(string sql, params SqlParameter[] pars) { var t = Query(sql, pars); return t.Rows.Count == 0 ? null : t.Rows[0][0]; }

        public void Dispose()
        {
            SqlConnection.ClearAllPools();
            try { Psql("postgres", "DROP DATABASE IF EXISTS " + DbName + " WITH (FORCE)"); } catch { }
            try { Microsoft.Win32.Registry.CurrentUser.DeleteSubKeyTree(Regedit.KeyPath); } catch { }
        }
    }

    [CollectionDefinition("WebSync")]
    public class WebSyncCollection : ICollectionFixture<WebSyncEnv> { }

    /// <summary>The shop stand-in (stubs/WooCommerceShop) started on a data file the test writes.</summary>
    public sealed class Shop : IDisposable
    {
        public const string Key = "ck_test", Secret = "cs_test";
        public readonly JObject Data = new JObject { ["products"] = new JArray(), ["variations"] = new JArray(), ["categories"] = new JArray(), ["customers"] = new JArray(), ["orders"] = new JArray() };
        public string Link => "http://127.0.0.1:" + port + "/wp-json/wc/v3";
        readonly string file = Path.Combine(Path.GetTempPath(), "shop_" + Guid.NewGuid().ToString("N") + ".json");
        Process process;
        int port;

        static string Date(int day) => new DateTime(2026, 11, 1).AddDays(day).ToString("yyyy-MM-dd'T'HH:mm:ss");

        public Shop Category(int id, string name, int parent = 0)
        {
            ((JArray)Data["categories"]).Add(new JObject { ["id"] = id, ["name"] = name, ["slug"] = "c" + id, ["parent"] = parent, ["count"] = 0 });
            return this;
        }

        public JObject Product(int id, string name, string price, int stock, int category = 0, string type = "simple", string sale = "", int day = 0)
        {
            var p = new JObject
            {
                ["id"] = id, ["name"] = name, ["type"] = type, ["status"] = "publish", ["sku"] = "SKU-" + id,
                ["price"] = sale != "" ? sale : price, ["regular_price"] = price, ["sale_price"] = sale, ["purchasable"] = true,
                ["manage_stock"] = true, ["stock_quantity"] = stock, ["stock_status"] = stock > 0 ? "instock" : "outofstock", ["parent_id"] = 0,
                ["catalog_visibility"] = "visible",
                ["categories"] = category == 0 ? new JArray() : new JArray(new JObject { ["id"] = category, ["name"] = "c" + category }),
                ["images"] = new JArray(), ["meta_data"] = new JArray(),
                ["date_created"] = Date(day), ["date_created_gmt"] = Date(day), ["date_modified"] = Date(day), ["date_modified_gmt"] = Date(day)
            };
            ((JArray)Data["products"]).Add(p);
            return p;
        }

        public JObject Variation(int id, int parent, string price, int stock, params string[] options)
        {
            var v = new JObject
            {
                ["id"] = id, ["parent_id"] = parent, ["sku"] = "SKU-" + id, ["price"] = price, ["regular_price"] = price, ["sale_price"] = "",
                ["purchasable"] = true, ["manage_stock"] = true, ["stock_quantity"] = stock, ["stock_status"] = "instock",
                ["attributes"] = new JArray(options.Select((o, i) => new JObject { ["id"] = i + 1, ["name"] = "a" + i, ["option"] = o })),
                ["meta_data"] = new JArray(), ["date_created"] = Date(1), ["date_created_gmt"] = Date(1), ["date_modified"] = Date(1), ["date_modified_gmt"] = Date(1)
            };
            ((JArray)Data["variations"]).Add(v);
            return v;
        }

        public JObject Customer(int id, string first, string last)
        {
            var address = new JObject { ["first_name"] = first, ["last_name"] = last, ["company"] = "", ["address_1"] = "خیابان " + id, ["address_2"] = "", ["city"] = "تهران", ["state"] = "THR", ["postcode"] = "100" + id, ["country"] = "IR" };
            var billing = (JObject)address.DeepClone(); billing["phone"] = "0912" + id; billing["email"] = "c" + id + "@example.com";
            var c = new JObject { ["id"] = id, ["email"] = "c" + id + "@example.com", ["first_name"] = first, ["last_name"] = last, ["username"] = "u" + id, ["role"] = "customer",
                ["date_created"] = Date(0), ["billing"] = billing, ["shipping"] = address };
            ((JArray)Data["customers"]).Add(c);
            return c;
        }

        /// <summary>An order of lines (product id, variation id, quantity, unit price), with a 30000 shipping fee.</summary>
        public JObject Order(int id, int customer, string created, params (int product, int variation, int qty, decimal price)[] lines)
        {
            var billing = new JObject { ["first_name"] = "علی", ["last_name"] = "رضایی", ["company"] = "", ["address_1"] = "خیابان آزادی", ["address_2"] = "", ["city"] = "تهران", ["state"] = "THR", ["postcode"] = "123", ["country"] = "IR", ["phone"] = "0912", ["email"] = "a@example.com" };
            var total = lines.Sum(l => l.qty * l.price) + 30000;
            var o = new JObject
            {
                ["id"] = id, ["status"] = "processing", ["date_created"] = created, ["date_created_gmt"] = created, ["date_modified"] = created, ["date_modified_gmt"] = created,
                ["customer_id"] = customer, ["total"] = total.ToString("0.00"), ["total_tax"] = "0.00", ["shipping_total"] = "30000", ["payment_method"] = "bacs",
                ["payment_method_title"] = "انتقال بانکی", ["transaction_id"] = "", ["customer_note"] = "", ["billing"] = billing, ["shipping"] = billing.DeepClone(),
                ["line_items"] = new JArray(lines.Select((l, i) => new JObject { ["id"] = id * 10 + i, ["name"] = "item " + l.product, ["product_id"] = l.product, ["variation_id"] = l.variation,
                    ["quantity"] = l.qty, ["price"] = l.price, ["total"] = (l.qty * l.price).ToString("0.00"), ["total_tax"] = "0.00", ["meta_data"] = new JArray() })),
                ["shipping_lines"] = new JArray(new JObject { ["id"] = id * 10 + 9, ["method_title"] = "پست", ["total"] = "30000" }),
                ["meta_data"] = new JArray(new JObject { ["id"] = id * 100, ["key"] = "_note", ["value"] = "x" })
            };
            ((JArray)Data["orders"]).Add(o);
            return o;
        }

        public Shop Start()
        {
            File.WriteAllText(file, Data.ToString(), Encoding.UTF8);
            var l = new TcpListener(IPAddress.Loopback, 0); l.Start(); port = ((IPEndPoint)l.LocalEndpoint).Port; l.Stop();
            var dll = Path.Combine(WebSyncEnv.Root, "stubs", "WooCommerceShop", "bin", "Debug", "net10.0", "WooCommerceShop.dll");
            process = Process.Start(new ProcessStartInfo("dotnet", "\"" + dll + "\" --data \"" + file + "\" --key " + Key + " --secret " + Secret + " --port " + port)
            { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true });
            process.OutputDataReceived += (s, e) => { }; process.BeginOutputReadLine(); process.BeginErrorReadLine();
            for (int i = 0; i < 100; i++)
            {
                try { using (var c = new TcpClient("127.0.0.1", port)) return this; } catch (SocketException) { Thread.Sleep(100); }
            }
            throw new InvalidOperationException("the shop stand-in did not start");
        }

        /// <summary>One resource as the shop holds it now (e.g. "products/101").</summary>
        public JToken Get(string path)
        {
            using (var wc = new WebClient())
            {
                wc.Headers[HttpRequestHeader.Authorization] = "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(Key + ":" + Secret));
                wc.Encoding = Encoding.UTF8;
                return JToken.Parse(wc.DownloadString(Link + "/" + path));
            }
        }

        public JToken Put(string path, JObject body)
        {
            using (var wc = new WebClient())
            {
                wc.Headers[HttpRequestHeader.Authorization] = "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(Key + ":" + Secret));
                wc.Headers[HttpRequestHeader.ContentType] = "application/json";
                wc.Encoding = Encoding.UTF8;
                return JToken.Parse(wc.UploadString(Link + "/" + path, "PUT", body.ToString()));
            }
        }

        public void Dispose()
        {
            try { if (!process.HasExited) process.Kill(); process.WaitForExit(5000); } catch { }
            try { File.Delete(file); } catch { }
        }

        /// <summary>Waits (up to 20 s) until the condition holds, for jobs that end after the call returns.</summary>
        public static bool WaitFor(Func<bool> condition)
        {
            for (int i = 0; i < 200; i++) { try { if (condition()) return true; } catch { } Thread.Sleep(100); }
            return false;
        }
    }
}
