using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Tests.Accounting;
using Xunit;

namespace Tests.SalaryPay
{
    /// <summary>
    /// The salary payment document (تسویه حقوق پرسنل) as the main window opens it, on a new company
    /// database whose payroll documents owe 101 30,000,000 and 102 20,000,000 at the end of month 7
    /// (and 101 5,000,000 more in month 8); 103 is owed nothing. Its jobs in both editions, then the
    /// rules of the balances and of the bank files.
    /// </summary>
    public class SalaryPayTests : IClassFixture<AccountingDb>, IDisposable
    {
        readonly AccountingDb db;
        readonly Form main;
        readonly Timer timer = new Timer { Interval = 40 };
        readonly Queue<Action<Form>> answers = new Queue<Action<Form>>();
        readonly string dir = Path.Combine(Path.GetTempPath(), "salarypay_" + Guid.NewGuid().ToString("N"));

        public SalaryPayTests(AccountingDb db)
        {
            this.db = db;
            db.Messages.Clear();
            db.Answer = DialogResult.Yes;
            db.Exec("DELETE FROM dbo.tArticle; DELETE FROM dbo.tSalaryCredit; DELETE FROM dbo.tSystemRecord WHERE xKey = 'SalaryBankPayMaxPriceInPay'; INSERT INTO dbo.tSystemRecord (xKey, xValue) VALUES ('SalaryBankPayMaxPriceInPay', '5000000000')");
            if (Convert.ToInt32(db.Scalar("SELECT COUNT(*) FROM dbo.tPerson")) == 0)
            {
                db.Exec("INSERT INTO dbo.tPerson (xCode, xFullName, xBankAccount) VALUES ('101', N'علی رضایی', '12345'), ('102', N'مریم احمدی', '7788990011'), ('103', N'رضا کریمی', '555')");
                db.Exec("INSERT INTO dbo.tPersonAccount (xCode_, xSalaryDayPrice) SELECT x_, 1000000 FROM dbo.tPerson");
            }
            Payroll(7, "1405/07/30", ("101", 30000000L), ("102", 20000000L));
            Payroll(8, "1405/08/30", ("101", 5000000L));
            Lib.Util.xIsClosedPeriod = false;
            Directory.CreateDirectory(dir);
            timer.Tick += (s, e) =>
            {
                var d = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
                if (d == null || answers.Count == 0) return;
                var act = answers.Dequeue();
                d.BeginInvoke(new Action(() => act(d)));
            };
            timer.Start();
            main = new global::Accounting.frmMain();
            main.Show();
            Do();
        }

        public void Dispose()
        {
            timer.Stop();
            foreach (var f in main.MdiChildren) { F<Lib.obneniaNavigator>(f, "navigator")?.CancelChanges(); f.Close(); }
            main.Close();
            main.Dispose();
            Edition("Standard");
            Directory.Delete(dir, true);
        }

        /// <summary>A payroll document (سند محاسبه حقوق) of the month with each person's net pay.</summary>
        void Payroll(int month, string date, params (string code, long net)[] lines)
        {
            db.Exec("INSERT INTO dbo.tSalaryCredit (xPeriod_, xDocNo, xDate, xMonth, xYear, xIsCredit) VALUES (1, dbo.fGetDocNo(), @d, @m, 1405, 1)", new System.Data.SqlClient.SqlParameter("@d", date), new System.Data.SqlClient.SqlParameter("@m", month));
            foreach (var l in lines)
                db.Exec("INSERT INTO dbo.tSalaryCreditDetails (xSalaryCredit_, xRow, xCode_, xCreditPrice) SELECT (SELECT MAX(x_) FROM dbo.tSalaryCredit), 1, x_, @n FROM dbo.tPerson WHERE xCode = @c", new System.Data.SqlClient.SqlParameter("@n", l.net), new System.Data.SqlClient.SqlParameter("@c", l.code));
        }

        /// <summary>The program's edition setting (the settings file's "Edition"), as Lib.Info reads it.</summary>
        static void Edition(string edition)
        {
            var p = Lib.Info.CurrentProgram;
            var cm = Type.GetType("System.Configuration.ConfigurationManager, System.Configuration, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a");
            var cs = cm.GetField("configSystem", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
            var cfg = cs.GetType().GetProperty("Configuration", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(cs, null);
            var sec = cfg.GetType().GetProperty("AppSettings").GetValue(cfg, null);
            var settings = sec.GetType().GetProperty("Settings").GetValue(sec, null);
            settings.GetType().GetMethod("Remove", new[] { typeof(string) }).Invoke(settings, new object[] { "Edition" });
            settings.GetType().GetMethod("Add", new[] { typeof(string), typeof(string) }).Invoke(settings, new object[] { "Edition", edition });
            Assert.Equal(edition, Lib.Info.CurrentProgram.ToString());
        }

        static T F<T>(object o, string name) { return AccountingDb.Field<T>(o, name); }
        static void Do() { Application.DoEvents(); }
        static long L(object v) { return v == null || v == DBNull.Value ? 0 : Convert.ToInt64(v); }
        int Person(string code) { return Convert.ToInt32(db.Scalar("SELECT x_ FROM dbo.tPerson WHERE xCode = @c", new System.Data.SqlClient.SqlParameter("@c", code))); }
        int Account(string code) { return Convert.ToInt32(db.Scalar("SELECT x_ FROM dbo.tCode WHERE xCode = @c", new System.Data.SqlClient.SqlParameter("@c", code))); }

        Salary.frmSalaryPay Open()
        {
            var item = F<ToolStripMenuItem>(main, "mnSalary").DropDownItems.Cast<ToolStripItem>().Single(i => (i.Tag as string) == "frmSalaryPay");
            Assert.True(item.Available);
            item.PerformClick();
            Do();
            return (Salary.frmSalaryPay)main.MdiChildren.Last(f => f is Salary.frmSalaryPay);
        }

        static void Nav(Form f, string button, string navigator = "obneniaNavigator1")
        {
            F<ToolStripButton>(F<Lib.obneniaNavigator>(f, navigator), button).PerformClick();
            Do();
        }

        static DataRowView[] Lines(Form f) { return F<BindingSource>(f, "bsSalaryCreditDetails").Cast<DataRowView>().ToArray(); }

        static Dictionary<string, long> Amounts(Form f) { return Lines(f).ToDictionary(r => (string)r["xCode"], r => L(r["xCreditPrice"])); }

        static void Month(Form f, int month)
        {
            var box = F<ComboBox>(f, "xMonthTextBox");
            box.Focus();
            box.SelectedValue = month;
            F<TextBox>(f, "tbComments").Focus();
            Do();
        }

        /// <summary>A new payment of the month from the bank account (1102), every person added with what is owed to them.</summary>
        Salary.frmSalaryPay NewPayment(int month)
        {
            var form = Open();
            Nav(form, "btnInsert");
            Month(form, month);
            PayFrom(form, "1102");
            F<Button>(form, "btnInsert").PerformClick();
            Do();
            return form;
        }

        /// <summary>Picks the paying account (its box by the edition) and leaves the box.</summary>
        void PayFrom(Form f, string code)
        {
            Control box = F<Control>(f, Lib.Info.CurrentProgram == Lib.Info.Programs.Group ? "cmxBon" : "scCode1");
            box.Focus();
            if (box is AccountingPro.SelectCodeUniques) ((AccountingPro.SelectCodeUniques)box).CodeSelectedValue = Account(code);
            else ((global::Accounting.SelectCodeNew)box).SelectedValue = Account(code);
            F<TextBox>(f, "tbComments").Focus();
            Do();
        }

        static void Date(Form f, string date)
        {
            F<Components.obneniaDateTextbox>(f, "tbDate").Date = date;
            Do();
        }

        /// <summary>Types an amount into the person's line, as the grid commits it.</summary>
        static void Amount(Form f, string code, long amount)
        {
            var grid = F<DataGridView>(f, "dataGridView1");
            var row = grid.Rows.Cast<DataGridViewRow>().Single(r => ((DataRowView)r.DataBoundItem)["xCode"].ToString() == code);
            row.Cells[F<DataGridViewColumn>(f, "xCreditPriceDataGridViewTextBoxColumn").Index].Value = amount;
            F<BindingSource>(f, "bsSalaryCreditDetails").EndEdit();
            Do();
        }

        /// <summary>The bank export with the given answer to "largest sum of one list", saved as dir/bank.txt.</summary>
        void Export(Form form, string sums, string file = "bank.txt")
        {
            answers.Enqueue(d =>
            {
                F<TextBox>(d, "tbPrices").Text = sums;
                F<Button>(d, "btnOk").PerformClick();
            });
            answers.Enqueue(d =>
            {
                var owner = (FileDialog)d.GetType().GetField("owner", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(d);
                F<ComboBox>(owner, "fileNameComboBox").Text = Path.Combine(dir, file);
                F<Button>(owner, "openSaveButton").PerformClick();
            });
            F<ToolStripButton>(form, "btnBankExport").PerformClick();
            Do();
            Assert.Empty(answers);
        }

        string[] Files() { return Directory.GetFiles(dir).Select(Path.GetFileName).OrderBy(n => n).ToArray(); }

        string Read(string name) { return File.ReadAllText(Path.Combine(dir, name)); }

        [Theory]
        [InlineData("Standard")]
        [InlineData("Group")]
        public void Job1_MakeAPayment_AddsWhatEachPersonIsOwed_AndSavesAndPostsItsVoucher(string edition)
        {
            Edition(edition);
            var form = NewPayment(7);
            Assert.Equal(edition == "Group", F<Control>(form, "cmxBon").Visible);
            Assert.Equal(edition != "Group", F<Control>(form, "scCode1").Visible);
            Assert.Equal("3", F<TextBox>(form, "tbArticleNo").Text);     // after the two payroll documents
            Assert.Equal("1405/09/23", F<Components.obneniaDateTextbox>(form, "tbDate").Date);
            Assert.Equal(new Dictionary<string, long> { { "101", 30000000 }, { "102", 20000000 } }, Amounts(form));
            Assert.Equal("علی رضایی", Lines(form).Single(r => (string)r["xCode"] == "101")["xCode_Name"]);
            Assert.Equal("50,000,000", F<Control>(form, "tbSum").Text);
            Assert.Equal(new[] { 1, 2 }, Lines(form).Select(r => Convert.ToInt32(r["xRow"])).OrderBy(n => n).ToArray());

            Amount(form, "102", 15000000);
            Nav(form, "btnSave");
            Assert.False(form.Navigator.Editable);
            Assert.Equal(new[] { "سند حسابداری شماره 1 ثبت شد." }, db.Messages);
            var h = db.Query("SELECT x_, xDocNo, xMonth, xYear, xIsCredit, xSumPrice, xBankCode_, xArticle_ FROM dbo.tSalaryCredit WHERE xIsCredit = 0").Rows.Cast<DataRow>().Single();
            Assert.Equal(3, Convert.ToInt32(h["xDocNo"]));
            Assert.Equal(7, Convert.ToInt32(h["xMonth"]));
            Assert.Equal(45000000L, L(h["xSumPrice"]));
            Assert.Equal(Account("1102"), Convert.ToInt32(h["xBankCode_"]));
            var d = db.Query("SELECT xRow, xCode_, xCreditPrice FROM dbo.tSalaryCreditDetails WHERE xSalaryCredit_ = @x ORDER BY xRow", new System.Data.SqlClient.SqlParameter("@x", h["x_"]));
            Assert.Equal(new[] { 1, 2 }, d.Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r["xRow"])).ToArray());
            Assert.Equal(new Dictionary<int, long> { { Person("101"), 30000000 }, { Person("102"), 15000000 } }, d.Rows.Cast<DataRow>().ToDictionary(r => Convert.ToInt32(r["xCode_"]), r => L(r["xCreditPrice"])));
            // The voucher: salaries payable debited per person, the bank credited with the sum.
            var v = db.Query("SELECT xCode, xDebit, xCredit FROM dbo.spArticle_Select(@a)", new System.Data.SqlClient.SqlParameter("@a", h["xArticle_"])).Rows.Cast<DataRow>().ToList();
            Assert.Equal(new[] { "2101", "2101", "1102" }, v.Select(r => (string)r["xCode"]).ToArray());
            Assert.Equal(45000000L, L(v[2]["xCredit"]));
            Assert.Equal(v.Sum(r => L(r["xDebit"])), v.Sum(r => L(r["xCredit"])));
        }

        [Fact]
        public void Job2_BankFiles_OneListPerLargestSum_HeaderAndPaddedLines_ByName()
        {
            var form = NewPayment(7);
            Nav(form, "btnSave");
            Export(form, "40,000,000");
            Assert.Equal(new[] { "bank-1.txt", "bank-2.txt" }, Files());
            Assert.Equal("0000000001000000030000000\r\n0000012345000000030000000\r\n", Read("bank-1.txt"));
            Assert.Equal("0000000001000000020000000\r\n7788990011000000020000000\r\n", Read("bank-2.txt"));
            Assert.Equal("40000000", db.Scalar("SELECT xValue FROM dbo.tSystemRecord WHERE xKey = 'SalaryBankPayMaxPriceInPay'"));
        }

        [Fact]
        public void Job3_BrowseEditAndDelete()
        {
            var form = NewPayment(7);
            Date(form, "1405/08/05");
            Nav(form, "btnSave");
            Nav(form, "btnInsert");
            Month(form, 8);
            PayFrom(form, "1101");
            F<Button>(form, "btnInsert").PerformClick();
            Do();
            Nav(form, "btnSave");
            Assert.Equal(new Dictionary<string, long> { { "101", 5000000 } }, Amounts(form));

            Nav(form, "btnFirst");
            Assert.Equal("3", F<TextBox>(form, "tbArticleNo").Text);
            Assert.Equal(new Dictionary<string, long> { { "101", 30000000 }, { "102", 20000000 } }, Amounts(form));
            Nav(form, "btnNext");
            Assert.Equal("4", F<TextBox>(form, "tbArticleNo").Text);

            // Edit the first: one line less; the voucher follows.
            Nav(form, "btnFirst");
            Nav(form, "btnEdit");
            Assert.True(form.Navigator.Editable);
            var bs = F<BindingSource>(form, "bsSalaryCreditDetails");
            bs.Position = Array.FindIndex(Lines(form), r => (string)r["xCode"] == "102");
            Nav(form, "btnDelete", "obneniaNavigator2");
            Nav(form, "btnSave");
            Assert.Equal(30000000L, L(db.Scalar("SELECT xSumPrice FROM dbo.tSalaryCredit WHERE xDocNo = 3")));
            Assert.Equal(1L, L(db.Scalar("SELECT COUNT(*) FROM dbo.tSalaryCreditDetails d JOIN dbo.tSalaryCredit s ON s.x_ = d.xSalaryCredit_ WHERE s.xDocNo = 3")));
            Assert.Equal(30000000L, L(db.Scalar("SELECT SUM(d.xCredit) FROM dbo.tArticleDetails d JOIN dbo.tArticle a ON a.x_ = d.xArticle_ JOIN dbo.tSalaryCredit s ON s.x_ = a.xSalaryCredit_ WHERE s.xDocNo = 3")));

            // Delete it: it and its voucher go; the other stays.
            db.Messages.Clear();
            Nav(form, "btnDelete");
            Assert.Equal(new[] { 4 }, db.Query("SELECT xDocNo FROM dbo.tSalaryCredit WHERE xIsCredit = 0").Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r[0])).ToArray());
            Assert.Equal(1L, L(db.Scalar("SELECT COUNT(*) FROM dbo.tArticle")));
            Assert.Equal("4", F<TextBox>(form, "tbArticleNo").Text);
        }

        // ---- the rules ----

        [Theory]
        [InlineData("Standard")]
        [InlineData("Group")]
        public void Balances_AtTheMonthsEnd_LessWhatWasPaid_AndAMonthChangeRereadsThemOnYes(string edition)
        {
            Edition(edition);
            var form = NewPayment(7);
            Amount(form, "101", 10000000);
            Date(form, "1405/08/05");
            Nav(form, "btnSave");
            // Month 8 (the payment of 1405/08/05 counts): 101 is owed 30 + 5 - 10; 102 20 - 20 = nothing, so not added.
            form = NewPayment(8);
            Assert.Equal(new Dictionary<string, long> { { "101", 25000000 } }, Amounts(form));

            db.Answer = DialogResult.No;
            Month(form, 7);
            Assert.Equal(25000000L, Amounts(form)["101"]);
            db.Answer = DialogResult.Yes;
            Month(form, 8);
            Month(form, 7);
            Assert.Equal(30000000L, Amounts(form)["101"]);     // at the end of month 7 nothing was paid yet
            Assert.Equal("آیا مبلغ بستانکاری در لیست تسویه حقوق زیر ، تا پایان ماه انتخاب شده درج شود؟", db.Messages.Last());

            // Lines of month 7 taken to month 8: 102, owed nothing then, is paid nothing.
            form = NewPayment(7);
            Month(form, 8);
            Assert.Equal(new Dictionary<string, long> { { "101", 25000000 }, { "102", 0 } }, Amounts(form));
        }

        /// <summary>Leaving a line's code cell (Group edition): the same code keeps the amount typed; another person's code brings that person's name and balance.</summary>
        [Fact]
        public void Group_LeavingTheCodeCell_KeepsAnEditedAmount_UnlessTheCodeChanged()
        {
            Edition("Group");
            var form = NewPayment(7);
            Amount(form, "101", 10000000);
            var grid = F<DataGridView>(form, "dataGridView1");
            int code = F<DataGridViewColumn>(form, "xCodeDataGridViewTextBoxColumn1").Index, price = F<DataGridViewColumn>(form, "xCreditPriceDataGridViewTextBoxColumn").Index;
            int row = Array.FindIndex(Lines(form), r => (string)r["xCode"] == "101");
            grid.Focus();
            grid.CurrentCell = grid[code, row];
            grid.BeginEdit(true);
            grid.CurrentCell = grid[price, row];
            Do();
            Assert.Equal(10000000L, Amounts(form)["101"]);

            grid.CurrentCell = grid[code, row];
            grid.BeginEdit(true);
            grid.EditingControl.Text = "102";
            grid.CurrentCell = grid[price, row];
            Do();
            Assert.Equal("مریم احمدی", Lines(form)[row]["xCode_Name"]);
            Assert.Equal(20000000L, L(Lines(form)[row]["xCreditPrice"]));
            F<TextBox>(form, "tbComments").Focus();
            Do();
        }

        /// <summary>A saved payment edited in a window that has read no balances yet: another person's code brings that person's name and balance.</summary>
        [Theory]
        [InlineData("Standard")]
        [InlineData("Group")]
        public void EditingASavedPayment_ACodeChangedReadsTheMonthsBalances(string edition)
        {
            Edition(edition);
            Nav(NewPayment(7), "btnSave");
            foreach (var f in main.MdiChildren) f.Close();
            var form = Open();
            Nav(form, "btnFirst");
            Nav(form, "btnEdit");
            var grid = F<DataGridView>(form, "dataGridView1");
            int row = Array.FindIndex(Lines(form), r => (string)r["xCode"] == "102");
            grid.Focus();
            grid.CurrentCell = grid[F<DataGridViewColumn>(form, "xCodeDataGridViewTextBoxColumn1").Index, row];
            grid.BeginEdit(true);
            grid.EditingControl.Text = "103";
            grid.CurrentCell = grid[F<DataGridViewColumn>(form, "xCreditPriceDataGridViewTextBoxColumn").Index, row];
            Do();
            Assert.Equal("رضا کریمی", Lines(form)[row]["xCode_Name"]);
            Assert.Equal(0L, L(Lines(form)[row]["xCreditPrice"]));
        }

        [Fact]
        public void BankFiles_OneListUnderALargeSum_PerListSums_AndCancelWritesNothing()
        {
            db.Exec("UPDATE dbo.tSalaryCreditDetails SET xCreditPrice = 1000 WHERE xCode_ = @p", new System.Data.SqlClient.SqlParameter("@p", Person("102")));
            Payroll(7, "1405/07/30", ("103", 7L));
            var form = NewPayment(7);
            Nav(form, "btnSave");

            // One list: every line, by name (رضا، علی، مریم), the header counting and summing them.
            Export(form, "100000000", "all.x.txt");
            Assert.Equal(new[] { "all.x-1.txt" }, Files());
            Assert.Equal("0000000003000000030001007\r\n0000000555000000000000007\r\n0000012345000000030000000\r\n7788990011000000000001000\r\n", Read("all.x-1.txt"));

            // A largest sum for the first list and another for the rest.
            Export(form, "30000000; 5", "two.txt");
            Assert.Equal(new[] { "0000000001000000000000007", "0000000001000000030000000", "0000000001000000000001000" },
                new[] { "two-1.txt", "two-2.txt", "two-3.txt" }.Select(n => Read(n).Split('\r')[0]).ToArray());

            // Cancelled: nothing written, the setting kept.
            answers.Enqueue(d => F<Button>(d, "btnCancel").PerformClick());
            F<ToolStripButton>(form, "btnBankExport").PerformClick();
            Do();
            Assert.Equal(4, Files().Length);
            Assert.Equal("30000000", db.Scalar("SELECT xValue FROM dbo.tSystemRecord WHERE xKey = 'SalaryBankPayMaxPriceInPay'"));

            // A list that cannot be written is told, the first and the last.
            Directory.CreateDirectory(Path.Combine(dir, "locked-1.txt"));
            Directory.CreateDirectory(Path.Combine(dir, "locked-3.txt"));
            Export(form, "30000000; 5", "locked.txt");
            Assert.Equal(new[] { "locked-2.txt" }, Files().Where(n => n.StartsWith("locked") && File.Exists(Path.Combine(dir, n))).ToArray());
            Assert.Equal(2, db.Messages.Count(m => m.Contains("locked-")));

            // A person with no bank account is named, not a crash.
            db.Exec("DELETE FROM dbo.tPersonAccount WHERE xCode_ = @p", new System.Data.SqlClient.SqlParameter("@p", Person("103")));
            try
            {
                Export(form, "100000000", "noaccount.txt");
                Assert.Contains(db.Messages, m => m.Contains("رضا کریمی"));
            }
            finally { db.Exec("INSERT INTO dbo.tPersonAccount (xCode_, xSalaryDayPrice) VALUES (@p, 1000000)", new System.Data.SqlClient.SqlParameter("@p", Person("103"))); }
        }
    }
}
