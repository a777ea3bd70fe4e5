using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using Tests.Accounting;
using Xunit;

namespace Tests.SalaryItem
{
    /// <summary>
    /// The salary items form (عامل دستمزد) as the main window opens it, on a new company database:
    /// the job, then the rules it rests on (the sort moves, the payment-type switch, the first item).
    /// </summary>
    public class SalaryItemTests : IClassFixture<AccountingDb>
    {
        readonly AccountingDb db;
        public SalaryItemTests(AccountingDb db)
        {
            this.db = db;
            db.Messages.Clear();
            db.Answer = DialogResult.Yes;
            db.Exec("DELETE FROM dbo.tSalaryItem");
        }

        static T F<T>(object o, string name) { return AccountingDb.Field<T>(o, name); }
        static void Do() { Application.DoEvents(); }

        /// <summary>Opens the form from the main window's menu, by its Tag.</summary>
        static Form Open(Form main)
        {
            var item = F<ToolStripMenuItem>(main, "mnSalary").DropDownItems.Cast<ToolStripItem>().Single(i => (i.Tag as string) == "frmSalaryItem");
            Assert.True(item.Available);
            item.PerformClick();
            Do();
            return main.MdiChildren.Single(f => (f.Tag as string) == "frmSalaryItem");
        }

        static void Nav(Form f, string button)
        {
            F<ToolStripButton>(F<Lib.obneniaNavigator>(f, "obneniaNavigator1"), button).PerformClick();
            Do();
        }

        /// <summary>Focuses a box and sets it, as the user does; leaving it later writes it to the row.</summary>
        static void Set(Form f, string control, Action<Control> set)
        {
            var c = F<Control>(f, control);
            c.Focus();
            Do();
            set(c);
            Do();
        }

        static void Text(Form f, string box, string text) { Set(f, box, c => c.Text = text); }
        static void Value(Form f, string combo, int value) { Set(f, combo, c => ((ComboBox)c).SelectedValue = value); }

        /// <summary>Types an account code into a picker.</summary>
        static void Code(Form f, string picker, string code)
        {
            var box = F<ComboBox>(F<Control>(f, picker), "cmbCode");
            box.Focus();
            Do();
            box.Text = code;
            Do();
        }

        int Account(string code) { return Convert.ToInt32(db.Scalar("SELECT x_ FROM dbo.tCode WHERE xCode = @c", new SqlParameter("@c", code))); }

        DataRow Item(string name) { return db.Query("SELECT * FROM dbo.tSalaryItem WHERE xItemName = @n", new SqlParameter("@n", name)).Rows.Cast<DataRow>().Single(); }

        string[] Order() { return db.Query("SELECT xItemName FROM dbo.tSalaryItem ORDER BY xSort, x_").Rows.Cast<DataRow>().Select(r => (string)r[0]).ToArray(); }

        static string[] Listed(Form f) { return F<BindingSource>(f, "bsItemList").Cast<DataRowView>().Select(r => r["xItemName"].ToString()).ToArray(); }

        static void Select(Form f, string name)
        {
            var bs = F<BindingSource>(f, "bsItemList");
            bs.Position = Listed(f).ToList().IndexOf(name);
            Do();
        }

        /// <summary>A new item: name, Latin name, category, kind, normal or extraordinary, account, detail-level type.</summary>
        static void Insert(Form f, string name, string latin, int category, string account)
        {
            Nav(f, "btnInsert");
            Text(f, "tbName", name);
            Text(f, "tbLatinName", latin);
            Value(f, "cmxCategotry", category);
            Value(f, "cmxKind", 1);
            Value(f, "cmxIsWonderful", 1);
            Code(f, "cmxCode", account);
            Value(f, "cmxCodeKind", 1);
        }

        void Seed(params object[] nameAndSort)
        {
            for (int i = 0; i < nameAndSort.Length; i += 2)
                db.Exec("INSERT INTO dbo.tSalaryItem (xItemName, xClass, xSort, xIsActive) VALUES (@n, 1, @s, 1)",
                    new SqlParameter("@n", nameAndSort[i]), new SqlParameter("@s", nameAndSort[i + 1]));
        }

        [Fact]
        public void Job_DefineItems_InsertSaveEditMoveDelete_AndTheyAreThereWhenReopened()
        {
            using (var main = new global::Accounting.frmMain())
            {
                main.Show();
                Do();
                var f = Open(main);
                var layout = F<TableLayoutPanel>(f, "tableLayoutPanel1");
                Assert.Empty(Listed(f));

                Insert(f, "حقوق پایه", "Base pay", 1, "8101");
                Assert.Equal(100f, layout.RowStyles[2].Height);       // the edit panel, not the list
                Set(f, "checkBox3", c => ((CheckBox)c).Checked = true);
                Nav(f, "btnSave");
                Assert.Equal(100f, layout.RowStyles[1].Height);       // back to the list

                Insert(f, "بیمه سهم کارمند", "Insurance", 3, "8106");
                Value(f, "obneniaComboBoxPro1", 2);
                Code(f, "cmxPaymentCode", "2102");
                Set(f, "checkBox3", c => ((CheckBox)c).Checked = true);
                Nav(f, "btnSave");

                Insert(f, "مالیات", "Tax", 4, "8101");
                Value(f, "obneniaComboBoxPro1", 1);
                Nav(f, "btnSave");
                Assert.Empty(db.Messages);
                Assert.Equal(new[] { "حقوق پایه", "بیمه سهم کارمند", "مالیات" }, Listed(f));

                var r = Item("بیمه سهم کارمند");
                Assert.Equal(new object[] { "Insurance", 3, 1, 1, Account("8106"), 1, 2, Account("2102"), true, 2 },
                    new[] { r["xENName"], r["xClass"], r["xType"], r["xNormalType"], r["xCode_"], r["xDLType"], r["xPaymentType"], r["xPaymentCode_"], r["xIsActive"], r["xSort"] });
                Assert.Equal(DBNull.Value, Item("حقوق پایه")["xPaymentCode_"]);

                // Edit one: the Latin name.
                Select(f, "بیمه سهم کارمند");
                Nav(f, "btnEdit");
                Text(f, "tbLatinName", "Employee insurance");
                Nav(f, "btnSave");
                Assert.Equal("Employee insurance", Item("بیمه سهم کارمند")["xENName"]);

                // Move the last one up, then delete the first.
                Select(f, "مالیات");
                F<Button>(f, "button4").PerformClick();
                Assert.Equal(new[] { "حقوق پایه", "مالیات", "بیمه سهم کارمند" }, Order());
                Select(f, "حقوق پایه");
                Nav(f, "btnDelete");
                Assert.Equal(new[] { "مالیات", "بیمه سهم کارمند" }, Order());
                Assert.Equal(new[] { "آیا رکورد جاری حذف شود؟" }, db.Messages);
                db.Messages.Clear();
                f.Close();
                Do();

                // Opened again: the saved items in their order, with what was chosen.
                f = Open(main);
                Assert.Equal(new[] { "مالیات", "بیمه سهم کارمند" }, Listed(f));
                var grid = F<DataGridView>(f, "tSalaryRulesDataGridView");
                Assert.Equal("بیمه", grid.Rows[1].Cells["xClassNameDataGridViewTextBoxColumn"].Value);
                Select(f, "بیمه سهم کارمند");
                Nav(f, "btnEdit");
                Assert.Equal("Employee insurance", F<TextBox>(f, "tbLatinName").Text);
                Assert.Equal(Account("2102"), F<global::Accounting.SelectCodeNew>(f, "cmxPaymentCode").SelectedValue);
                Assert.True(F<Control>(f, "cmxPaymentCode").Enabled);
                Assert.Empty(db.Messages);
                f.Close();
            }
        }

        [Fact]
        public void SortMoves_SwapNeighbours_KeepGapsInTheOrder_AndStopAtTheEnds()
        {
            Seed("a", 5, "b", 6, "c", 9);   // as after deleting the first items
            using (var main = new global::Accounting.frmMain())
            {
                main.Show();
                Do();
                var f = Open(main);
                var up = F<Button>(f, "button4");
                var down = F<Button>(f, "button3");

                Select(f, "a");
                up.PerformClick();
                Select(f, "c");
                down.PerformClick();
                Assert.Equal(new[] { "a", "b", "c" }, Order());

                Select(f, "c");
                up.PerformClick();                                   // c above b
                Assert.Equal(new[] { "a", "c", "b" }, Order());
                Assert.Equal(new[] { "a", "c", "b" }, Listed(f));
                Select(f, "a");
                down.PerformClick();                                 // a below c
                Assert.Equal(new[] { "c", "a", "b" }, Order());
                Assert.Equal(new[] { 5, 6, 9 }, db.Query("SELECT xSort FROM dbo.tSalaryItem ORDER BY xSort").Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r[0])));
                Assert.Empty(db.Messages);
                f.Close();
            }
        }

        [Fact]
        public void PaymentType_OffersThePayableAccountOnlyForCategories234_AndEnablesItOnlyForType2()
        {
            using (var main = new global::Accounting.frmMain())
            {
                main.Show();
                Do();
                var f = Open(main);
                var type = F<Control>(f, "obneniaComboBoxPro1");
                var payable = F<Control>(f, "cmxPaymentCode");
                Insert(f, "وام", "Loan", 1, "8101");
                Assert.False(type.Visible);
                Assert.False(payable.Visible);
                foreach (int category in new[] { 2, 3, 4 })
                {
                    Value(f, "cmxCategotry", category);
                    Assert.True(type.Visible);
                    Assert.True(payable.Visible);
                }

                Value(f, "obneniaComboBoxPro1", 2);
                Assert.True(payable.Enabled);
                Code(f, "cmxPaymentCode", "2104");
                // Writing other fields of the item leaves the payable account as the payment type set it.
                Text(f, "tbLatinName", "Loan 2");
                Set(f, "checkBox3", c => ((CheckBox)c).Checked = true);
                Assert.True(payable.Enabled);
                Value(f, "obneniaComboBoxPro1", 1);
                Assert.False(payable.Enabled);
                Value(f, "obneniaComboBoxPro1", 2);
                Nav(f, "btnSave");
                Assert.Equal(Account("2104"), Item("وام")["xPaymentCode_"]);
                Assert.Empty(db.Messages);
                f.Close();
            }
        }

        [Fact]
        public void FirstItemOfAnEmptyList_GetsTheFirstPlace_AndTheMovesLeaveTheEmptyListAlone()
        {
            using (var main = new global::Accounting.frmMain())
            {
                main.Show();
                Do();
                var f = Open(main);
                F<Button>(f, "button4").PerformClick();
                F<Button>(f, "button3").PerformClick();
                Insert(f, "اضافه کار", "Overtime", 1, "8102");
                Nav(f, "btnSave");
                Insert(f, "حق مسکن", "Housing", 1, "8103");
                Nav(f, "btnSave");
                Assert.Equal(1, Item("اضافه کار")["xSort"]);
                Assert.Equal(2, Item("حق مسکن")["xSort"]);
                Assert.Empty(db.Messages);
                f.Close();
            }
        }

        [Fact]
        public void ANewItem_IsSavedWithTheTitlesItsBoxesShow()
        {
            using (var main = new global::Accounting.frmMain())
            {
                main.Show();
                Do();
                var f = Open(main);
                Nav(f, "btnInsert");
                Text(f, "tbName", "پاداش");
                Code(f, "cmxCode", "8101");
                var shown = new[] { "cmxCategotry", "cmxKind", "cmxIsWonderful", "cmxCodeKind" }.Select(c => F<ComboBox>(f, c).Text).ToArray();
                Nav(f, "btnSave");
                Assert.Empty(db.Messages);
                Assert.Equal(new[] { "حقوق و مزایا", "مستمر", "عادی", "بدون تفضیل" }, shown);
                var r = Item("پاداش");
                Assert.Equal(new object[] { 1, 1, 1, 0 }, new[] { r["xClass"], r["xType"], r["xNormalType"], r["xDLType"] });

                // A deduction shows its payment type too.
                Nav(f, "btnInsert");
                Text(f, "tbName", "وام");
                Value(f, "cmxCategotry", 2);
                Code(f, "cmxCode", "8101");
                Assert.Equal("همراه حقوق پرسنل", F<ComboBox>(f, "obneniaComboBoxPro1").Text);
                Nav(f, "btnSave");
                Assert.Equal(1, Item("وام")["xPaymentType"]);
            }
        }
    }
}
