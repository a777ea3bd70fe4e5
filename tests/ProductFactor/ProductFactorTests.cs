using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Components;
using Tests.Accounting;
using Xunit;

namespace Tests.ProductFactor
{
    /// <summary>
    /// Production invoices (frmProductFactor) as the main window opens them, on a database built
    /// from db/: a cake made by formula 1 (flour 2 at 1,500, sugar 0.5 at 3,000 a unit, overhead
    /// 250, bran 0.1 as a by-product) and a boxed cake made by formula 2 from one cake.
    /// </summary>
    public class ProductFactorTests : IClassFixture<AccountingDb>
    {
        readonly AccountingDb db;

        public ProductFactorTests(AccountingDb db)
        {
            this.db = db;
            db.Messages.Clear();
            db.Answer = DialogResult.Yes;
            if (Convert.ToInt32(db.Scalar("SELECT COUNT(*) FROM dbo.tProduct")) == 0)
            {
                db.Exec(@"INSERT INTO dbo.tMatter (xMatterCode, xMatterName, xUnit_, xMatterKind_, xBuyPrice) VALUES
                    ('G1', N'آرد', 2, 1, 1500), ('G2', N'شکر', 2, 1, 3000), ('B1', N'سبوس', 2, 1, 200), ('P1', N'کیک', 1, 3, 0), ('P2', N'جعبه کیک', 1, 3, 0)");
                db.Exec("INSERT INTO dbo.tProduct (xMatter_, xAmount, xExpense) SELECT x_, 1, 250 FROM dbo.tMatter WHERE xMatterCode = 'P1'");
                db.Exec("INSERT INTO dbo.tProduct (xMatter_, xAmount, xExpense) SELECT x_, 1, 0 FROM dbo.tMatter WHERE xMatterCode = 'P2'");
                db.Exec(@"INSERT INTO dbo.tProductDetails (xProduct_, xMatter_, xAmount, xDepot_)
                    SELECT 1, x_, CASE xMatterCode WHEN 'G1' THEN 2 ELSE 0.5 END, 1 FROM dbo.tMatter WHERE xMatterCode IN ('G1', 'G2')");
                db.Exec("INSERT INTO dbo.tProductDerives (xProduct_, xMatter_, xAmount, xDepot_) SELECT 1, x_, 0.1, 2 FROM dbo.tMatter WHERE xMatterCode = 'B1'");
                db.Exec("INSERT INTO dbo.tProductDetails (xProduct_, xMatter_, xAmount, xDepot_) SELECT 2, x_, 1, 1 FROM dbo.tMatter WHERE xMatterCode = 'P1'");
            }
            db.Exec("DELETE FROM dbo.tProductFactor");
            db.Exec("DELETE FROM dbo.tUserRecord");
        }

        static T F<T>(object o, string name) { return AccountingDb.Field<T>(o, name); }

        string Log() { return string.Join(" | ", db.Messages) + (System.IO.File.Exists(Lib.Error.LogPath) ? System.IO.File.ReadAllText(Lib.Error.LogPath) : ""); }

        /// <summary>An invoice saved straight into the database: lines of (matter code, amount, price).</summary>
        int Invoice(int no, string date, int product, decimal qty, long expense, params object[][] lines)
        {
            long sum = lines.Sum(l => (long)(Convert.ToDecimal(l[1]) * Convert.ToDecimal(l[2]))) + expense;
            db.Exec("INSERT INTO dbo.tProductFactor (xNo, xDate, xPeriod_, xProduct_, xDepot_, xPrdDepot_, xAmount, xPrice, xPriceSum, xExpense) VALUES (@no, @d, 1, @pr, 1, 2, @q, @p, @s, @e)",
                new System.Data.SqlClient.SqlParameter("@no", no), new System.Data.SqlClient.SqlParameter("@d", date), new System.Data.SqlClient.SqlParameter("@pr", product), new System.Data.SqlClient.SqlParameter("@q", qty), new System.Data.SqlClient.SqlParameter("@p", (long)(sum / qty)), new System.Data.SqlClient.SqlParameter("@s", sum), new System.Data.SqlClient.SqlParameter("@e", expense));
            int x = Convert.ToInt32(db.Scalar("SELECT MAX(x_) FROM dbo.tProductFactor"));
            foreach (var l in lines)
                db.Exec("INSERT INTO dbo.tProductFactorDetails (xProductFactor_, xMatter_, xDepot_, xAmount, xPrice, xSum) SELECT @x, x_, 1, @a, @p, @s FROM dbo.tMatter WHERE xMatterCode = @c",
                    new System.Data.SqlClient.SqlParameter("@x", x), new System.Data.SqlClient.SqlParameter("@a", l[1]), new System.Data.SqlClient.SqlParameter("@p", l[2]), new System.Data.SqlClient.SqlParameter("@s", (long)(Convert.ToDecimal(l[1]) * Convert.ToDecimal(l[2]))), new System.Data.SqlClient.SqlParameter("@c", l[0]));
            return x;
        }

        /// <summary>The form as the main window's menu item opens it.</summary>
        Form Open(global::Accounting.frmMain main)
        {
            var form = main.OpenForm("frmProductFactor", "فاکتور تولید");
            Assert.True(form != null, Log());
            Application.DoEvents();
            return form;
        }

        static void Click(Lib.obneniaNavigator nav, string text)
        {
            nav.Items.Cast<ToolStripItem>().First(i => i.Text == text).PerformClick();
            Application.DoEvents();
        }

        /// <summary>Types into a box and leaves it.</summary>
        static void Type(Form f, string box, string text)
        {
            var c = F<Control>(f, box);
            c.Focus();
            c.Text = text;
            foreach (Binding b in c.DataBindings) b.WriteValue();
            Application.DoEvents();
        }

        /// <summary>Picks the product by its code in the product box and leaves the box.</summary>
        static void Product(Form f, string code)
        {
            var p = F<global::Accounting.SelectMatter>(f, "cmxProductCode");
            p.Focus();
            Application.DoEvents();
            p.PickByCode(code);
            F<Control>(f, "tbAmount").Focus();
            Application.DoEvents();
        }

        static DataTable Table(Form f, string name) { return F<DataSet>(f, "dsProductFactor1").Tables[name]; }

        static long[] Column(DataTable t, string col) { return t.Rows.Cast<DataRow>().Select(r => Convert.ToInt64(r[col])).ToArray(); }

        [Fact]
        public void EnterInvoice_LinesFromTheFormulaScaledAndPriced_SavedWithTotals()
        {
            using (var main = new global::Accounting.frmMain())
            {
                main.Show();
                var form = Open(main);
                var nav = F<Lib.obneniaNavigator>(form, "obneniaNavigator1");
                Click(nav, "جدید");
                Assert.True(nav.Editable);
                Assert.Equal("1", F<TextBox>(form, "tbFactorNo").Text);
                Assert.Equal(Lib.Util.xCurDate, F<obneniaDateTextbox>(form, "tbDate").Date);
                Type(form, "tbAmount", "5");        // before any product is chosen
                Product(form, "P1");
                Type(form, "tbAmount", "10");
                var d = Table(form, "spProductFactorDetails_Select");
                Assert.Equal(new long[] { 20, 5 }, Column(d, "xAmount"));
                Assert.Equal(new long[] { 1500, 3000 }, Column(d, "xPrice"));
                Assert.Equal(new long[] { 30000, 15000 }, Column(d, "xSum"));
                Assert.Equal("2,500", F<CalvezaPrice>(form, "tbExpense").Text);
                Assert.Equal("47,500", F<CalvezaPrice>(form, "tbPriceSum").Text);
                Assert.Equal("4,750", F<CalvezaPrice>(form, "tbPrice").Text);
                F<Telerik.WinControls.UI.RadCollapsiblePanel>(form, "radCollapsiblePanel2").Expand();
                Application.DoEvents();
                Assert.Equal(1, F<DataGridView>(form, "dgvFactorDerives").RowCount);
                // the source depot goes to every consumed line; the product goes to the destination depot
                F<global::Accounting.SelectMatter>(form, "cmxDepot").PickByCode("2");
                F<global::Accounting.SelectMatter>(form, "cmxPrdDepot").PickByCode("2");
                Application.DoEvents();
                Assert.Equal(new long[] { 2, 2 }, Column(d, "xDepot_"));
                Click(nav, "ذخیره");
                Assert.True(db.Messages.Count == 0, Log());
                Assert.False(nav.Editable);

                var h = db.Query("SELECT xNo, xDate, xAmount, xPrice, xPriceSum, xExpense, xDepot_, xPrdDepot_ FROM dbo.tProductFactor").Rows.Cast<DataRow>().Single();
                Assert.Equal(new object[] { 1, Lib.Util.xCurDate, 10m, 4750L, 47500L, 2500L, 2, 2 },
                    new object[] { Convert.ToInt32(h["xNo"]), h["xDate"], Convert.ToDecimal(h["xAmount"]), Convert.ToInt64(h["xPrice"]), Convert.ToInt64(h["xPriceSum"]),
                                   Convert.ToInt64(h["xExpense"]), Convert.ToInt32(h["xDepot_"]), Convert.ToInt32(h["xPrdDepot_"]) });
                Assert.Equal(new long[] { 30000, 15000 }, Column(db.Query("SELECT xSum FROM dbo.tProductFactorDetails ORDER BY x_"), "xSum"));
                Assert.Equal(new long[] { 2, 2 }, Column(db.Query("SELECT xDepot_ FROM dbo.tProductFactorDetails ORDER BY x_"), "xDepot_"));
                // the by-product, with its own depot (it was written into the consumed line's row)
                var r = db.Query("SELECT xAmount, xDepot_, xPrice FROM dbo.tProductFactorDerives").Rows.Cast<DataRow>().Single();
                Assert.Equal(new object[] { 1m, 2, 200L }, new object[] { Convert.ToDecimal(r["xAmount"]), Convert.ToInt32(r["xDepot_"]), Convert.ToInt64(r["xPrice"]) });
                // the screen shows the saved invoice with its materials' sum and its lines
                Assert.Equal(1, F<DataGridView>(form, "dgvFactorDerives").RowCount);
                Assert.Equal(2, F<DataGridView>(form, "calvezaDatagrid1").RowCount);
                Assert.Equal("45,000", F<CalvezaPrice>(form, "calvezaPrice1").Text);
                form.Close();
            }
        }

        [Fact]
        public void BrowseEditDelete_InTheUsersSortOrder()
        {
            int a = Invoice(7, "1405/02/10", 1, 10, 2500, new object[] { "G1", 20, 1500 }, new object[] { "G2", 5, 3000 });
            int b = Invoice(3, "1405/03/01", 1, 2, 500, new object[] { "G1", 4, 1500 }, new object[] { "G2", 1, 3000 });
            Lib.Registery.UserRecord[Lib.Registery.UR.SortProductFactor] = "xNo";
            using (var main = new global::Accounting.frmMain())
            {
                main.Show();
                var form = Open(main);
                var nav = F<Lib.obneniaNavigator>(form, "obneniaNavigator1");
                var no = F<TextBox>(form, "tbFactorNo");
                // by number the last is invoice 7, then invoice 3
                Assert.Equal("7", no.Text);
                Assert.Equal(2, Table(form, "spProductFactorDetails_Select").Rows.Count);
                Click(nav, "قبلی");
                Assert.Equal("3", no.Text);
                Assert.Equal(new long[] { 4, 1 }, Column(Table(form, "spProductFactorDetails_Select"), "xAmount"));

                // edit: a new quantity scales the lines from the formula
                Click(nav, "ویرایش");
                Assert.True(nav.Editable);
                Type(form, "tbAmount", "4");
                Click(nav, "ذخیره");
                Assert.True(db.Messages.Count == 0, Log());
                Assert.Equal(new long[] { 8, 2 }, Column(db.Query("SELECT xAmount FROM dbo.tProductFactorDetails WHERE xProductFactor_ = @b ORDER BY x_", new System.Data.SqlClient.SqlParameter("@b", b)), "xAmount"));
                Assert.Equal(4750L, Convert.ToInt64(db.Scalar("SELECT xPrice FROM dbo.tProductFactor WHERE x_ = @b", new System.Data.SqlClient.SqlParameter("@b", b))));
                Assert.Equal(19000L, Convert.ToInt64(db.Scalar("SELECT xPriceSum FROM dbo.tProductFactor WHERE x_ = @b", new System.Data.SqlClient.SqlParameter("@b", b))));

                // delete: the invoice and its lines go, the form moves on to the other one
                Click(nav, "حذف");
                Assert.Equal(0, Convert.ToInt32(db.Scalar("SELECT COUNT(*) FROM dbo.tProductFactor WHERE x_ = @b", new System.Data.SqlClient.SqlParameter("@b", b))));
                Assert.Equal(0, Convert.ToInt32(db.Scalar("SELECT COUNT(*) FROM dbo.tProductFactorDetails WHERE xProductFactor_ = @b", new System.Data.SqlClient.SqlParameter("@b", b))));
                Assert.Equal("7", no.Text);
                form.Close();
            }
        }

        [Fact]
        public void LockedInvoiceAndClosedPeriod_RefuseChanges()
        {
            int a = Invoice(1, "1405/02/10", 1, 10, 2500, new object[] { "G1", 20, 1500 }, new object[] { "G2", 5, 3000 });
            int b = Invoice(2, "1405/02/11", 1, 10, 2500, new object[] { "G1", 20, 1500 }, new object[] { "G2", 5, 3000 });
            db.Exec("UPDATE dbo.tProductFactor SET xIsLocked = 1 WHERE x_ = @b", new System.Data.SqlClient.SqlParameter("@b", b));
            using (var main = new global::Accounting.frmMain())
            {
                main.Show();
                var form = Open(main);
                var nav = F<Lib.obneniaNavigator>(form, "obneniaNavigator1");
                Assert.Equal("2", F<TextBox>(form, "tbFactorNo").Text);
                Assert.True(!nav.EnableEdit && !nav.EnableDelete && nav.EnableInsert, "locked: " + nav.EnableEdit + nav.EnableDelete + nav.EnableInsert);
                Click(nav, "قبلی");
                Assert.True(nav.EnableEdit && nav.EnableDelete, "open: " + nav.EnableEdit + nav.EnableDelete);
                form.Close();
            }
            Lib.Util.xIsClosedPeriod = true;
            try
            {
                using (var main = new global::Accounting.frmMain())
                {
                    main.Show();
                    var form = Open(main);
                    var nav = F<Lib.obneniaNavigator>(form, "obneniaNavigator1");
                    Click(nav, "قبلی");
                    Assert.Equal("1", F<TextBox>(form, "tbFactorNo").Text);
                    Assert.True(!(nav.EnableEdit || nav.EnableDelete || nav.EnableInsert), "closed: " + nav.EnableEdit + nav.EnableDelete + nav.EnableInsert);
                    form.Close();
                }
            }
            finally { Lib.Util.xIsClosedPeriod = false; }
        }

        [Fact]
        public void SharedCosts_ShownInTheirPanel()
        {
            int a = Invoice(1, "1405/02/10", 1, 10, 2500, new object[] { "G1", 20, 1500 }, new object[] { "G2", 5, 3000 });
            int b = Invoice(2, "1405/02/20", 1, 2, 500, new object[] { "G1", 4, 1500 }, new object[] { "G2", 1, 3000 });
            int code = Convert.ToInt32(db.Scalar("SELECT MIN(x_) FROM dbo.tCode WHERE xCode = '8'"));
            // 1,000 shared by the materials' sums 45,000 and 9,000 (833 and 167), and 50 to the second alone
            db.Exec("INSERT INTO dbo.tProductFactorCostShared (xProductFactor_, xDate, xCode_, xPrice) VALUES (@a, '1405/02/31', @c, 833), (@b, '1405/02/31', @c, 167), (@b, '1405/02/31', @c, 50)",
                new System.Data.SqlClient.SqlParameter("@a", a), new System.Data.SqlClient.SqlParameter("@b", b), new System.Data.SqlClient.SqlParameter("@c", code));
            using (var main = new global::Accounting.frmMain())
            {
                main.Show();
                var form = Open(main);
                var nav = F<Lib.obneniaNavigator>(form, "obneniaNavigator1");
                var panel = F<Telerik.WinControls.UI.RadCollapsiblePanel>(form, "radCollapsiblePanel1");
                var grid = F<DataGridView>(form, "dgvRequest");
                Assert.False(panel.IsExpanded);
                panel.Expand();
                Application.DoEvents();
                Assert.True(grid.Visible);
                Assert.Equal(SizeType.Percent, F<TableLayoutPanel>(form, "tableLayoutPanel1").RowStyles[4].SizeType);
                Assert.Equal(2, grid.RowCount);
                Assert.Equal(new long[] { 167, 50 }, Column(Table(form, "spProductFactorCostShared"), "xPrice"));
                Assert.Equal("هزینه ها", grid.Rows[0].Cells["xCodeNameDataGridViewTextBoxColumn"].Value);
                Assert.Equal("217", F<CalvezaPrice>(form, "tbSumCostPrice").Text);
                Click(nav, "قبلی");
                Assert.Equal(1, grid.RowCount);
                Assert.Equal("833", F<CalvezaPrice>(form, "tbSumCostPrice").Text);
                form.Close();
            }
        }

        /// <summary>A formula of one line (the boxed cake): the overhead typed in counts in the totals.</summary>
        [Fact]
        public void SingleLineInvoice_TotalsFollowTheOverhead()
        {
            using (var main = new global::Accounting.frmMain())
            {
                main.Show();
                var form = Open(main);
                var nav = F<Lib.obneniaNavigator>(form, "obneniaNavigator1");
                Click(nav, "جدید");
                Product(form, "P2");
                Type(form, "tbAmount", "2");
                Assert.Equal(new long[] { 2 }, Column(Table(form, "spProductFactorDetails_Select"), "xAmount"));
                Type(form, "tbExpense", "1,000");
                F<Control>(form, "tbPrice").Focus();
                Application.DoEvents();
                Click(nav, "ذخیره");
                Assert.True(db.Messages.Count == 0, Log());
                var h = db.Query("SELECT xPrice, xPriceSum, xExpense FROM dbo.tProductFactor").Rows.Cast<DataRow>().Single();
                Assert.Equal(new[] { 500L, 1000L, 1000L }, new[] { Convert.ToInt64(h["xPrice"]), Convert.ToInt64(h["xPriceSum"]), Convert.ToInt64(h["xExpense"]) });
                form.Close();
            }
        }

        [Fact]
        public void ProductTypedByCode_OnACommittedNewRow_LoadsItsLines()
        {
            using (var main = new global::Accounting.frmMain())
            {
                main.Show();
                var form = Open(main);
                var nav = F<Lib.obneniaNavigator>(form, "obneniaNavigator1");
                Click(nav, "جدید");
                nav.EndEdit();
                Product(form, "P2");
                Assert.True(db.Messages.Count == 0, Log());
                Assert.Equal(2, Convert.ToInt32(nav["xProduct_"]));
                Assert.Equal(1, Table(form, "spProductFactorDetails_Select").Rows.Count);
                nav.CancelChanges();
                form.Close();
            }
        }

        /// <summary>
        /// Tab out of the quantity reaches the form's last box, which leaves edit mode: a new invoice typed by
        /// keyboard is saved with the unit price the form set on its box, and an edited one with its new quantity.
        /// </summary>
        [Fact]
        public void LeavingEditModeFromTheLastBox_SavesWhatTheScreenShows()
        {
            int b = Invoice(3, "1405/03/01", 1, 2, 500, new object[] { "G1", 4, 1500 }, new object[] { "G2", 1, 3000 });
            using (var main = new global::Accounting.frmMain())
            {
                main.Show();
                var form = Open(main);
                var nav = F<Lib.obneniaNavigator>(form, "obneniaNavigator1");
                Click(nav, "جدید");
                Product(form, "P1");
                Type(form, "tbAmount", "10");
                F<Control>(form, "tbAleki").Focus();
                Application.DoEvents();
                Assert.True(db.Messages.Count == 0, Log());
                Assert.False(nav.Editable);
                var h = db.Query("SELECT xPrice, xPriceSum FROM dbo.tProductFactor WHERE x_ <> @b", new System.Data.SqlClient.SqlParameter("@b", b)).Rows.Cast<DataRow>().Single();
                Assert.Equal(new[] { 4750L, 47500L }, new[] { Convert.ToInt64(h["xPrice"]), Convert.ToInt64(h["xPriceSum"]) });

                Click(nav, "اولین");
                Assert.Equal("3", F<TextBox>(form, "tbFactorNo").Text);
                Click(nav, "ویرایش");
                Type(form, "tbAmount", "4");
                F<Control>(form, "tbAleki").Focus();
                Application.DoEvents();
                Assert.True(db.Messages.Count == 0, Log());
                Assert.False(nav.Editable);
                Assert.Equal(new long[] { 8, 2 }, Column(db.Query("SELECT xAmount FROM dbo.tProductFactorDetails WHERE xProductFactor_ = @b ORDER BY x_", new System.Data.SqlClient.SqlParameter("@b", b)), "xAmount"));
                Assert.Equal(4m, Convert.ToDecimal(db.Scalar("SELECT xAmount FROM dbo.tProductFactor WHERE x_ = @b", new System.Data.SqlClient.SqlParameter("@b", b))));
                form.Close();
            }
        }

        /// <summary>
        /// A cake invoice whose overhead grows raises the cake's cost; the later boxed-cake invoice
        /// that consumed cakes is priced again at the new cost (weighted average at its date).
        /// </summary>
        [Fact]
        public void SavingAnInvoice_PricesTheLaterInvoicesThatConsumeItsProduct()
        {
            int a = Invoice(1, "1405/02/10", 1, 10, 2500, new object[] { "G1", 20, 1500 }, new object[] { "G2", 5, 3000 });
            int b = Invoice(2, "1405/03/01", 2, 4, 0, new object[] { "P1", 4, 4750 });
            int c = Invoice(3, "1405/01/20", 2, 1, 0, new object[] { "P1", 1, 0 });
            using (var main = new global::Accounting.frmMain())
            {
                main.Show();
                var form = Open(main);
                var nav = F<Lib.obneniaNavigator>(form, "obneniaNavigator1");
                Click(nav, "قبلی");
                Click(nav, "قبلی");
                Assert.Equal("1", F<TextBox>(form, "tbFactorNo").Text);
                Click(nav, "ویرایش");
                Type(form, "tbExpense", "5,000");
                F<Control>(form, "tbPrice").Focus();
                Application.DoEvents();
                Click(nav, "ذخیره");
                Assert.True(db.Messages.Count == 0, Log());
                form.Close();
            }
            Assert.Equal(5000L, Convert.ToInt64(db.Scalar("SELECT xPrice FROM dbo.tProductFactor WHERE x_ = @a", new System.Data.SqlClient.SqlParameter("@a", a))));
            var l = db.Query("SELECT xPrice, xSum FROM dbo.tProductFactorDetails WHERE xProductFactor_ = @b", new System.Data.SqlClient.SqlParameter("@b", b)).Rows[0];
            Assert.Equal(new[] { 5000L, 20000L }, new[] { Convert.ToInt64(l["xPrice"]), Convert.ToInt64(l["xSum"]) });
            Assert.Equal(5000L, Convert.ToInt64(db.Scalar("SELECT xPrice FROM dbo.tProductFactor WHERE x_ = @b", new System.Data.SqlClient.SqlParameter("@b", b))));
            // the invoice dated before it keeps its price
            Assert.Equal(0L, Convert.ToInt64(db.Scalar("SELECT xPrice FROM dbo.tProductFactorDetails WHERE xProductFactor_ = @c", new System.Data.SqlClient.SqlParameter("@c", c))));
        }
    }
}
