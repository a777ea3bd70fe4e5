using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Components;
using Tests.Accounting;
using Xunit;
using static Tests.Product.ProductUi;

namespace Tests.Product
{
    /// <summary>
    /// The production formulas (frmProduct, frmProductFind) through the main window's menu, on a
    /// company database built from db/, then the rules they rest on.
    /// </summary>
    public class ProductTests : IClassFixture<AccountingDb>
    {
        readonly AccountingDb db;
        public ProductTests(AccountingDb db) { this.db = db; db.Messages.Clear(); db.Answer = DialogResult.Yes; }

        static Lib.obneniaNavigator Nav(Form f) { return F<Lib.obneniaNavigator>(f, "obneniaNavigator1"); }

        static global::Product.frmProduct Open(global::Accounting.frmMain main, string item)
        {
            F<ToolStripMenuItem>(main, item).PerformClick();
            Application.DoEvents();
            return (global::Product.frmProduct)main.MdiChildren.Last();
        }

        /// <summary>A new formula for product: its lines typed by code, the overhead, then saved.</summary>
        static void NewFormula(global::Product.frmProduct form, string product, string expense, params string[][] lines)
        {
            Nav(form).btnInsert_Click(null, null);
            Application.DoEvents();
            F<global::Accounting.SelectMatter>(form, "cmxMatterCode").PickByCode(product);
            foreach (var l in lines) Consumed(form, l[0], l[1], l[2]);
            if (expense != null) Type(form, "tbExpense", expense);
            Nav(form).Save();
            Application.DoEvents();
        }

        long Long(string sql, params object[] p)
        {
            return Convert.ToInt64(db.Scalar(sql, p.Select((v, i) => new System.Data.SqlClient.SqlParameter("@p" + i, v)).ToArray()));
        }

        [Fact]
        public void DefineFormula_LinesWithDepotAndPriceType_CostComputed_Saved()
        {
            int p1 = Matter(db, "P1"), g1 = Matter(db, "G1");
            using (var ui = new ProductUi())
            using (var main = new global::Accounting.frmMain())
            {
                main.Show();
                var form = Open(main, "mnProductFormula");
                Assert.Equal("فرمول تولید", form.Text);
                Nav(form).btnInsert_Click(null, null);
                F<global::Accounting.SelectMatter>(form, "cmxMatterCode").PickByCode("P1");
                Assert.Equal("عدد", F<ComboBox>(form, "cmxUnitName").Text);
                int row = Consumed(form, "G1", "2", "1500");
                // the depot and price-type cells take the row picked in their lists
                var g = F<DataGridView>(form, "calvezaDatagrid1");
                ui.Next<global::Accounting.frmCodeListBase>(d => { d.Locate("xDepotNo", "2"); Press(d, "btnOk"); });
                CellButton(g, row, "dgvtbcxDepot_Name");
                ui.Next<global::Accounting.frmCodeListBase>(d => { d.Locate("xIntValue", 1); Press(d, "btnOk"); });
                CellButton(g, row, "dgvtbcxPriceTypeName");
                g.EndEdit();
                g.CurrentCell = null;
                Consumed(form, "G2", "0.5", "3000");
                Type(form, "tbExpense", "2500");      // shown as 2,500
                Nav(form).Save();
                Application.DoEvents();

                Assert.Empty(db.Messages);
                // AutoInsertAfterSave: the form goes on to the next formula
                Assert.True(Nav(form).Editable);
                Assert.Equal(Nav(form).Count + 1, Nav(form).Position);
                Assert.Equal(7000, Long("SELECT xFinalValue FROM dbo.tProduct WHERE xMatter_ = @p0", p1));
                Assert.Equal(2500, Long("SELECT xExpense FROM dbo.tProduct WHERE xMatter_ = @p0", p1));
                Assert.Equal(2, Long("SELECT COUNT(*) FROM dbo.tProductDetails d JOIN dbo.tProduct p ON p.x_ = d.xProduct_ WHERE p.xMatter_ = @p0", p1));
                var line = db.Query("SELECT d.xDepot_, d.xPriceType, d.xPrice, d.xAmount FROM dbo.tProductDetails d JOIN dbo.tProduct p ON p.x_ = d.xProduct_ WHERE p.xMatter_ = @p AND d.xMatter_ = @g", new System.Data.SqlClient.SqlParameter("@p", p1), new System.Data.SqlClient.SqlParameter("@g", g1)).Rows[0];
                Assert.Equal(2, Convert.ToInt32(line["xDepot_"]));
                Assert.Equal(1, Convert.ToInt32(line["xPriceType"]));
                Assert.Equal(1500, Convert.ToInt64(line["xPrice"]));
                Assert.Equal(2m, Convert.ToDecimal(line["xAmount"]));
                form.Close();
            }
        }

        [Fact]
        public void CombinedGoodsFormula_TakesOnlyGoods_WithoutByProductsOrDepots()
        {
            int c1 = Matter(db, "C1");
            using (var ui = new ProductUi())
            using (var main = new global::Accounting.frmMain())
            {
                main.Show();
                var form = Open(main, "mnProductCombined");
                Assert.Equal("فرمول کالاهای ترکیبی", form.Text);
                Assert.False(F<GroupBox>(form, "groupBox2").Visible);
                Assert.False(F<DataGridViewColumn>(form, "dgvtbcxDepot_Name").Visible);
                var product = F<global::Accounting.SelectMatter>(form, "cmxMatterCode");
                Assert.Equal(new[] { "C1" }, product.Bindingsrc.Cast<DataRowView>().Select(r => (string)r["xMatterCode"]).ToArray());

                Nav(form).btnInsert_Click(null, null);
                product.PickByCode("C1");
                int row = Consumed(form, "P2", "1", "100");
                Assert.NotEmpty(db.Messages);
                Assert.All(db.Messages, m => Assert.Equal("فقط اقلام از نوع کالا را میتوانید درج نمایید.", m));
                Assert.Equal(DBNull.Value, ((DataRowView)F<BindingSource>(form, "bsProductDetails")[row])["xMatter_"]);
                db.Messages.Clear();
                Click(F<Lib.obneniaNavigator>(form, "NvgtrDetails"), "حذف");
                Assert.Equal(new[] { "آیا رکورد جاری حذف شود؟" }, db.Messages);
                db.Messages.Clear();
                Consumed(form, "G3", "2", "900");
                Nav(form).Save();
                Application.DoEvents();
                Assert.Empty(db.Messages);
                Assert.Equal(1800, Long("SELECT xFinalValue FROM dbo.tProduct WHERE xMatter_ = @p0", c1));
                Assert.Equal(1, Long("SELECT COUNT(*) FROM dbo.tProductDetails d JOIN dbo.tProduct p ON p.x_ = d.xProduct_ WHERE p.xMatter_ = @p0", c1));
                form.Close();

                // found from the main window, it opens as a combined-goods formula
                string title = null;
                object shown = null;
                ui.Next<global::Product.frmProductFind>(d => { F<Lib.obneniaMultiFilterViewPro>(d, "tbAccountNo").FilterText = "سبد"; Press(d, "btnOk"); });
                ui.Next<global::Product.frmProduct>(p => { title = p.Text; shown = Nav(p)["xMatter_"]; p.DialogResult = DialogResult.Cancel; });
                ui.Next<global::Product.frmProductFind>(d => Press(d, "btnCancel"));
                F<ToolStripMenuItem>(main, "mnProductFind").PerformClick();
                Application.DoEvents();
                Assert.Equal("فرمول کالاهای ترکیبی", title);
                Assert.Equal(c1, Convert.ToInt32(shown));
            }
        }

        [Fact]
        public void BrowseEditDelete_OpensAtTheUsersPosition()
        {
            int p3 = Matter(db, "P3"), p4 = Matter(db, "P4");
            Formula(db, "P3", 0, new object[] { "G1", 2, 1500 });
            Formula(db, "P4", 0, new object[] { "G2", 1, 3000 });
            using (var ui = new ProductUi())
            {
                var form = (global::Product.frmProduct)Lib.ShowForms.GetForm("frmProduct");
                form.Show();
                Application.DoEvents();
                var nav = Nav(form);
                Assert.Equal(nav.Count, nav.Position);
                Assert.Equal(p4, Convert.ToInt32(nav["xMatter_"]));
                Click(nav, "قبلی");
                Assert.Equal(p3, Convert.ToInt32(nav["xMatter_"]));
                Assert.Equal("G1", F<DataGridView>(form, "calvezaDatagrid1").Rows[0].Cells["xMatterCode"].Value);

                Click(nav, "ویرایش");
                Type(form, "tbExpense", "500");
                nav.Save();
                Application.DoEvents();
                Assert.Empty(db.Messages);
                Assert.Equal(500, Long("SELECT xExpense FROM dbo.tProduct WHERE xMatter_ = @p0", p3));
                Assert.Equal(3500, Long("SELECT xFinalValue FROM dbo.tProduct WHERE xMatter_ = @p0", p3));

                nav.CancelChanges();
                Click(nav, "آخرین");
                Assert.Equal(p4, Convert.ToInt32(nav["xMatter_"]));
                Click(nav, "حذف");
                Assert.Equal(0, Long("SELECT COUNT(*) FROM dbo.tProduct WHERE xMatter_ = @p0", p4));
                Assert.Equal(p3, Convert.ToInt32(nav["xMatter_"]));
                form.Close();
            }
            // the user's position: 1 opens on the first formula
            Lib.Registery.UserRecord[Lib.Registery.UR.LastPosition] = "1";
            try
            {
                var again = (global::Product.frmProduct)Lib.ShowForms.GetForm("frmProduct");
                again.Show();
                Application.DoEvents();
                Assert.Equal(1, Nav(again).Position);
                again.Close();
            }
            finally { Lib.Registery.UserRecord[Lib.Registery.UR.LastPosition] = ""; }
        }

        [Fact]
        public void FindFormula_FromTheMainWindowAndFromTheFormulasSearch()
        {
            int p2 = Matter(db, "P2");
            int x = Formula(db, "P2", 100, new object[] { "G3", 3, 900 });
            using (var ui = new ProductUi())
            using (var main = new global::Accounting.frmMain())
            {
                main.Show();
                // main window: the list narrows to the typed text; OK shows that formula
                int shown = -1, count = -1, listed = -1;
                ui.Next<global::Product.frmProductFind>(d =>
                {
                    F<Lib.obneniaMultiFilterViewPro>(d, "tbAccountNo").FilterText = "نان";
                    listed = F<BindingSource>(d, "bsTellBook").Count;
                    Press(d, "btnOk");
                });
                ui.Next<global::Product.frmProduct>(p => { shown = Convert.ToInt32(Nav(p)["x_"]); count = Nav(p).Count; p.DialogResult = DialogResult.Cancel; });
                ui.Next<global::Product.frmProductFind>(d => Press(d, "btnCancel"));
                F<ToolStripMenuItem>(main, "mnProductFind").PerformClick();
                Application.DoEvents();
                Assert.Equal(1, listed);
                Assert.Equal(x, shown);
                Assert.Equal(1, count);

                // the formulas' search: the form moves to the chosen formula
                var form = Open(main, "mnProductFormula");
                ui.Next<global::Product.frmProductFind>(d => { F<Lib.obneniaMultiFilterViewPro>(d, "tbAccountNo").FilterText = "نان"; Press(d, "btnOk"); });
                Click(Nav(form), "جستجو");
                Assert.Equal(x, Convert.ToInt32(Nav(form)["x_"]));
                Assert.Equal(p2, Convert.ToInt32(Nav(form)["xMatter_"]));
                Assert.Empty(db.Messages);
                form.Close();
            }
        }

        [Fact]
        public void MatterAddedFromTheListWhileEnteringALine()
        {
            Matter(db, "P6");
            using (var ui = new ProductUi())
            {
                var form = (global::Product.frmProduct)Lib.ShowForms.GetForm("frmProduct");
                form.Show();
                Nav(form).btnInsert_Click(null, null);
                F<global::Accounting.SelectMatter>(form, "cmxMatterCode").PickByCode("P6");
                var g = F<DataGridView>(form, "calvezaDatagrid1");
                F<Lib.obneniaNavigator>(form, "NvgtrDetails").btnInsert_Click(null, null);
                g.CancelEdit();
                ui.Next<global::Accounting.frmMatterList>(l => { Assert.True(l.OpenToInsertMatter); l.InsertMatter(); });
                ui.Next<global::Accounting.frmMatter>(m => { Type(m, "tbCode", "N1"); Type(m, "tbName", "نمک"); Press(m, "btnOk"); });
                CellButton(g, 0, "xMatterCode");
                int n1 = Matter(db, "N1");
                Assert.Equal(1L, Long("SELECT xMatterKind_ FROM dbo.tMatter WHERE x_ = @p0", n1));
                var line = (DataRowView)F<BindingSource>(form, "bsProductDetails")[0];
                Assert.Equal(n1, Convert.ToInt32(line["xMatter_"]));
                Assert.Equal("نمک", line["xMatterName"]);
                Assert.Equal("N1", line["xMatterCode"]);
                Nav(form).CancelChanges();
                form.Close();
            }
        }

        [Fact]
        public void Lines_PickedOneAfterAnotherFromTheMatterList_NoStrayRow_Saved()
        {
            int p4 = Matter(db, "P4");
            using (var ui = new ProductUi())
            {
                var form = (global::Product.frmProduct)Lib.ShowForms.GetForm("frmProduct");
                form.Show();
                form.Activate();
                Nav(form).btnInsert_Click(null, null);
                F<global::Accounting.SelectMatter>(form, "cmxMatterCode").PickByCode("P4");
                var g = F<DataGridView>(form, "calvezaDatagrid1");
                var bs = F<BindingSource>(form, "bsProductDetails");
                // entering the empty code cell opens the list; its rows show their codes
                string shown = null;
                ui.Next<global::Accounting.frmMatterList>(l =>
                {
                    l.Locate("xMatterCode", "G1");
                    shown = Convert.ToString(F<DataGridView>(l, "grid").CurrentRow.Cells["xMatterCode"].FormattedValue);
                    Press(l, "btnOk");
                });
                g.Focus();
                Application.DoEvents();
                g.CurrentCell = g.Rows[0].Cells["xMatterCode"];
                Application.DoEvents();
                Assert.Equal("G1", shown);
                Assert.Equal("G1", ((DataRowView)bs.Current)["xMatterCode"]);
                Assert.Equal(bs.Count, g.RowCount);
                g.EndEdit();
                Consumed(form, "G2", "1", "3000");
                Assert.Equal(2, bs.Count);
                Assert.Equal(bs.Count, g.RowCount);
                Nav(form).Save();
                Application.DoEvents();
                Assert.Empty(db.Messages);
                Assert.Equal(2, Long("SELECT COUNT(*) FROM dbo.tProductDetails d JOIN dbo.tProduct p ON p.x_ = d.xProduct_ WHERE p.xMatter_ = @p0", p4));
                form.Close();
            }
        }

        // ---------------------------------------------------------------- rules

        [Fact]
        public void Cost_IsTheConsumedLinesPlusOverhead_RoundedDown_ByProductsLeftOut()
        {
            int p5 = Matter(db, "P5");
            using (var ui = new ProductUi())
            {
                var form = (global::Product.frmProduct)Lib.ShowForms.GetForm("frmProduct");
                form.Show();
                Nav(form).btnInsert_Click(null, null);
                F<global::Accounting.SelectMatter>(form, "cmxMatterCode").PickByCode("P5");
                Consumed(form, "G1", "0.5", "1001");
                Consumed(form, "G2", "1.25", "3");
                // a by-product: its line keeps the amount typed, the unit goes to its unit column
                int row = Line(form, "dgvProductDerives", "obneniaNavigator2", "G3", "2", null, "xAmountDataGridViewTextBoxColumn1", "xPriceDataGridViewTextBoxColumn1", "xMatterCodeDataGridViewTextBoxColumn", true);
                var by = (DataRowView)F<BindingSource>(form, "bsProductDerives")[row];
                Assert.Equal(2m, Convert.ToDecimal(by["xAmount"]));
                Assert.Equal("لیتر", by["xUnit_Name"]);
                Type(form, "tbExpense", "0");
                Nav(form).Save();
                Application.DoEvents();
                Assert.Empty(db.Messages);
                Assert.Equal(504, Long("SELECT xFinalValue FROM dbo.tProduct WHERE xMatter_ = @p0", p5));
                Assert.Equal(1, Long("SELECT COUNT(*) FROM dbo.tProductDerives d JOIN dbo.tProduct p ON p.x_ = d.xProduct_ WHERE p.xMatter_ = @p0", p5));
                form.Close();
            }
        }

        [Fact]
        public void Save_RefusesASecondFormulaForAProduct_AndReportsAMissingProduct()
        {
            int p2 = Matter(db, "P2");
            if (Long("SELECT COUNT(*) FROM dbo.tProduct WHERE xMatter_ = @p0", p2) == 0) Formula(db, "P2", 100, new object[] { "G3", 3, 900 });
            using (var ui = new ProductUi())
            {
                var form = (global::Product.frmProduct)Lib.ShowForms.GetForm("frmProduct");
                form.Show();
                var nav = Nav(form);
                nav.btnInsert_Click(null, null);
                F<global::Accounting.SelectMatter>(form, "cmxMatterCode").PickByCode("P2");
                Consumed(form, "G1", "1", "10");
                Assert.False(nav.Save());
                Assert.Equal(new[] { "برای این محصول قبلا فرمول تولید تعریف شده است." }, db.Messages);
                Assert.Equal(1, Long("SELECT COUNT(*) FROM dbo.tProduct WHERE xMatter_ = @p0", p2));

                db.Messages.Clear();
                F<global::Accounting.SelectMatter>(form, "cmxMatterCode").PickByCode("");
                Assert.False(nav.Save());
                Assert.Equal(new[] { "مقدار «محصول» وارد نشده است." }, db.Messages);

                // the product's own formula saves again
                nav.CancelChanges();
                db.Messages.Clear();
                nav.Curx_ = Convert.ToInt32(db.Scalar("SELECT x_ FROM dbo.tProduct WHERE xMatter_ = @p2", new System.Data.SqlClient.SqlParameter("@p2", p2)));
                nav.GetX((int)Lib.obneniaNavigator.Move.First);
                Click(nav, "ویرایش");
                Type(form, "tbExpense", "150");
                Assert.True(nav.Save());
                Assert.Empty(db.Messages);
                Assert.Equal(150, Long("SELECT xExpense FROM dbo.tProduct WHERE xMatter_ = @p0", p2));
                form.Close();
            }
        }

        [Fact]
        public void LineCode_EmptyDropsTheLine()
        {
            Matter(db, "P1");
            using (var ui = new ProductUi())
            {
                var form = (global::Product.frmProduct)Lib.ShowForms.GetForm("frmProduct");
                form.Show();
                Nav(form).btnInsert_Click(null, null);
                var g = F<DataGridView>(form, "calvezaDatagrid1");
                var lines = F<BindingSource>(form, "bsProductDetails");
                var strip = F<Lib.obneniaNavigator>(form, "NvgtrDetails");

                // an empty code drops its line as the cell is left
                strip.btnInsert_Click(null, null);
                g.CancelEdit();
                Assert.Equal(1, lines.Count);
                Cell(g, 0, "xMatterCode", "");
                try { g.CurrentCell = g.Rows[0].Cells["xAmountDataGridViewTextBoxColumn"]; } catch (InvalidOperationException) { }
                Assert.Equal(0, lines.Count);
                Assert.Empty(db.Messages);
                Nav(form).CancelChanges();
                form.Close();
            }
        }

        [Fact]
        public void LineCode_UnknownIsRefused_KnownFillsTheLine()
        {
            Matter(db, "P1");
            using (var ui = new ProductUi())
            {
                var form = (global::Product.frmProduct)Lib.ShowForms.GetForm("frmProduct");
                form.Show();
                Nav(form).btnInsert_Click(null, null);
                var g = F<DataGridView>(form, "calvezaDatagrid1");
                var lines = F<BindingSource>(form, "bsProductDetails");
                // an unknown code is told and the cell is not left; a known one (any case) fills the line
                F<Lib.obneniaNavigator>(form, "NvgtrDetails").btnInsert_Click(null, null);
                g.CancelEdit();
                Cell(g, 0, "xMatterCode", "ZZ9");
                g.CurrentCell = g.Rows[0].Cells["xAmountDataGridViewTextBoxColumn"];
                Assert.Equal(new[] { "کد کالای وارد شده وجود ندارد." }, db.Messages);
                Assert.Equal(g.Columns["xMatterCode"].Index, g.CurrentCell.ColumnIndex);
                g.EditingControl.Text = "g2";
                g.CurrentCell = g.Rows[0].Cells["xAmountDataGridViewTextBoxColumn"];
                var line = (DataRowView)lines[0];
                Assert.Equal(Matter(db, "G2"), Convert.ToInt32(line["xMatter_"]));
                Assert.Equal("شکر", line["xMatterName"]);
                Assert.Equal("کیلوگرم", line["xUnit_Name"]);
                Nav(form).CancelChanges();
                form.Close();
            }
        }
    }
}
