using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Tests.Accounting;

namespace Tests.Product
{
    /// <summary>
    /// Drives the production-formula forms as the user does: answers the modal lists and dialogs
    /// they open (first the queued answer for that form type, else the standing one), types in
    /// grid cells and boxes, and seeds the matters the tests use.
    /// </summary>
    sealed class ProductUi : IDisposable
    {
        readonly Dictionary<Type, Queue<Action<Form>>> next = new Dictionary<Type, Queue<Action<Form>>>();
        readonly Dictionary<Type, Action<Form>> standing = new Dictionary<Type, Action<Form>>();
        readonly Timer timer = new Timer { Interval = 40 };
        bool busy;
        public readonly List<string> Opened = new List<string>();

        public ProductUi()
        {
            timer.Tick += (s, e) =>
            {
                var d = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
                if (d == null || busy) return;
                Action<Form> act = null;
                foreach (var t in next.Keys.Where(t => t.IsInstanceOfType(d)))
                    if (next[t].Count > 0) { act = next[t].Dequeue(); break; }
                if (act == null) standing.TryGetValue(d.GetType(), out act);
                if (act == null) return;
                // The answer runs after this tick, so a dialog it opens is answered in turn.
                busy = true;
                Opened.Add(d.GetType().Name);
                d.BeginInvoke(new Action(() => { busy = false; act(d); }));
            };
            timer.Start();
            Always<global::Accounting.frmMatterList>(d => Press(d, "btnCancel"));
        }

        public void Next<T>(Action<T> act) where T : Form
        {
            if (!next.ContainsKey(typeof(T))) next[typeof(T)] = new Queue<Action<Form>>();
            next[typeof(T)].Enqueue(f => act((T)f));
        }

        public void Always<T>(Action<T> act) where T : Form { standing[typeof(T)] = f => act((T)f); }

        public void Dispose() { timer.Stop(); timer.Dispose(); }

        public static T F<T>(object o, string name) { return AccountingDb.Field<T>(o, name); }

        public static void Press(Form f, string button) { F<Button>(f, button).PerformClick(); Application.DoEvents(); }

        /// <summary>Types into a box and leaves it.</summary>
        public static void Type(Form f, string box, string text)
        {
            var c = F<Control>(f, box);
            c.Focus();
            c.Text = text;
            foreach (Binding b in c.DataBindings) b.WriteValue();
            Application.DoEvents();
        }

        /// <summary>Goes to a cell and types into its editor (the cell is left by the next Cell or EndEdit).</summary>
        public static void Cell(DataGridView g, int row, string column, string text)
        {
            g.CurrentCell = g.Rows[row].Cells[column];
            Application.DoEvents();
            if (g.EditingControl == null) g.BeginEdit(true);

            g.EditingControl.Text = text;
        }

        /// <summary>Goes to a cell and presses its lookup button.</summary>
        public static void CellButton(DataGridView g, int row, string column)
        {
            g.CurrentCell = g.Rows[row].Cells[column];
            Application.DoEvents();
            if (g.EditingControl == null) g.BeginEdit(true);
            ((Components.TextAndButtonControl)g.EditingControl).PerformButtonClick();
            Application.DoEvents();
        }

        /// <summary>
        /// A new line on a formula grid (its strip's "جدید", which takes no focus), its code typed and
        /// resolved, then amount and price.
        /// </summary>
        public static int Line(Form f, string grid, string strip, string code, string amount, string price, string amountCol, string priceCol, string codeCol, bool leaveGrid = false)
        {
            var g = F<DataGridView>(f, grid);
            F<Lib.obneniaNavigator>(f, strip).btnInsert_Click(null, null);
            Application.DoEvents();
            g.CancelEdit();
            int row = ((BindingSource)g.DataSource).Position;
            Cell(g, row, codeCol, code);
            Cell(g, row, amountCol, amount);
            if (price != null) Cell(g, row, priceCol, price);
            g.EndEdit();
            if (leaveGrid) g.CurrentCell = null;       // the line is left
            ((BindingSource)g.DataSource).EndEdit();
            Application.DoEvents();
            return row;
        }

        public static int Consumed(Form f, string code, string amount, string price)
        {
            return Line(f, "calvezaDatagrid1", "NvgtrDetails", code, amount, price, "xAmountDataGridViewTextBoxColumn", "xPriceDataGridViewTextBoxColumn", "xMatterCode");
        }

        /// <summary>The goods (kind 1), products (3) and combined goods (6) the tests use, once per database.</summary>
        public static int Matter(AccountingDb db, string code)
        {
            if (Convert.ToInt32(db.Scalar("SELECT COUNT(*) FROM dbo.tMatter WHERE xMatterCode = 'G1'")) == 0)
                db.Exec(@"INSERT INTO dbo.tMatter (xMatterCode, xMatterName, xUnit_, xMatterKind_, xBuyPrice) VALUES
                    ('G1', N'آرد', 2, 1, 1500), ('G2', N'شکر', 2, 1, 3000), ('G3', N'روغن', 4, 1, 900),
                    ('P1', N'کیک', 1, 3, 0), ('P2', N'نان', 1, 3, 0), ('P3', N'شیرینی', 1, 3, 0), ('P4', N'بیسکویت', 1, 3, 0),
                    ('P5', N'کلوچه', 1, 3, 0), ('P6', N'سبوس', 2, 3, 0), ('C1', N'سبد هدیه', 1, 6, 0)");
            return Convert.ToInt32(db.Scalar("SELECT x_ FROM dbo.tMatter WHERE xMatterCode = @c", new System.Data.SqlClient.SqlParameter("@c", code)));
        }

        public static DataTable Table(Form f, string name) { return F<DataSet>(f, "dsProduct1").Tables[name]; }

        /// <summary>A formula for product saved straight into the database: lines of (code, amount, price).</summary>
        public static int Formula(AccountingDb db, string product, long expense, params object[][] lines)
        {
            long sum = expense + (long)lines.Sum(l => Convert.ToDecimal(l[1]) * Convert.ToDecimal(l[2]));
            db.Exec("INSERT INTO dbo.tProduct (xMatter_, xAmount, xFinalValue, xExpense) VALUES (@m, 1, @s, @e)", new System.Data.SqlClient.SqlParameter("@m", Matter(db, product)), new System.Data.SqlClient.SqlParameter("@s", sum), new System.Data.SqlClient.SqlParameter("@e", expense));
            int x = Convert.ToInt32(db.Scalar("SELECT MAX(x_) FROM dbo.tProduct"));
            foreach (var l in lines)
                db.Exec("INSERT INTO dbo.tProductDetails (xProduct_, xMatter_, xAmount, xDepot_, xPrice) VALUES (@x, @m, @a, 1, @p)",
                    new System.Data.SqlClient.SqlParameter("@x", x), new System.Data.SqlClient.SqlParameter("@m", Matter(db, (string)l[0])), new System.Data.SqlClient.SqlParameter("@a", l[1]), new System.Data.SqlClient.SqlParameter("@p", l[2]));
            return x;
        }

        /// <summary>The navigator button with this text (the strip's buttons take no focus).</summary>
        public static void Click(Lib.obneniaNavigator nav, string text)
        {
            nav.Items.Cast<ToolStripItem>().First(i => i.Text == text).PerformClick();
            Application.DoEvents();
        }
    }
}
