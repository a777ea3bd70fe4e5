using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Tests.Accounting;
using Xunit;

namespace Tests.SalaryCredit
{
    /// <summary>
    /// The payroll calculation document (سند محاسبه حقوق) as the main window opens it, on a new
    /// company database with three persons: its jobs, then the calculation rules it rests on.
    /// </summary>
    public class SalaryCreditTests : IClassFixture<AccountingDb>, IDisposable
    {
        readonly AccountingDb db;
        readonly Form main;

        public SalaryCreditTests(AccountingDb db)
        {
            this.db = db;
            db.Messages.Clear();
            db.Answer = DialogResult.Yes;
            db.Exec("DELETE FROM dbo.tArticle; DELETE FROM dbo.tSalaryCredit; UPDATE dbo.tPeriod SET xIsClosed = 0");
            Lib.Util.xIsClosedPeriod = false;
            if (Convert.ToInt32(db.Scalar("SELECT COUNT(*) FROM dbo.tPerson")) == 0)
            {
                db.Exec("INSERT INTO dbo.tPerson (xCode, xFullName, xPersonelNo, xHasUnemployment) VALUES ('101', N'علی رضایی', 'P1', 1), ('102', N'مریم احمدی', 'P2', 0), ('103', N'رضا کریمی', 'P3', 1)");
                db.Exec("INSERT INTO dbo.tPersonAccount (xCode_, xSalaryDayPrice, xChildPrice, xFoodPrice, xHousingPrice) SELECT x_, 1000000, 500000, 2000000, 1500000 FROM dbo.tPerson WHERE xCode IN ('101', '102')");
            }
            main = new global::Accounting.frmMain();
            main.Show();
            Do();
        }

        public void Dispose()
        {
            foreach (var f in main.MdiChildren) { F<Lib.obneniaNavigator>(f, "navigator")?.CancelChanges(); f.Close(); }
            main.Close();
            main.Dispose();
        }

        static T F<T>(object o, string name) { return AccountingDb.Field<T>(o, name); }
        static void Do() { Application.DoEvents(); }

        Salary.frmSalaryCredit Open()
        {
            var item = F<ToolStripMenuItem>(main, "mnSalary").DropDownItems.Cast<ToolStripItem>().Single(i => (i.Tag as string) == "frmSalaryCredit");
            Assert.True(item.Available);
            item.PerformClick();
            Do();
            return (Salary.frmSalaryCredit)main.MdiChildren.Last(f => f is Salary.frmSalaryCredit);
        }

        static void Nav(Form f, string button, string navigator = "obneniaNavigator1")
        {
            F<ToolStripButton>(F<Lib.obneniaNavigator>(f, navigator), button).PerformClick();
            Do();
        }

        static Salary.dsSalaryCredit Ds(Form f) { return F<Salary.dsSalaryCredit>(f, "dsSalaryCredit1"); }

        /// <summary>The grid's lines, in the order shown.</summary>
        static DataRowView[] Lines(Form f) { return F<BindingSource>(f, "bsSalaryCreditDetails").Cast<DataRowView>().ToArray(); }

        /// <summary>The line of the person with the given code.</summary>
        static DataRowView Line(Form f, string code) { return Lines(f).Single(r => (string)r["xCode"] == code); }

        /// <summary>Types into a cell of the person's line, as the grid commits it.</summary>
        static void Cell(Form f, string code, string column, object value)
        {
            var grid = F<DataGridView>(f, "dataGridView1");
            var row = grid.Rows.Cast<DataGridViewRow>().Single(r => ((DataRowView)r.DataBoundItem)["xCode"].ToString() == code);
            var col = grid.Columns.Cast<DataGridViewColumn>().Single(c => c.DataPropertyName == column);
            row.Cells[col.Index].Value = value;
            F<BindingSource>(f, "bsSalaryCreditDetails").EndEdit();
            Do();
        }

        static long L(object v) { return v == DBNull.Value ? 0 : Convert.ToInt64(v); }

        /// <summary>A new document for month 7 with every person that has a salary account.</summary>
        Salary.frmSalaryCredit NewDocument()
        {
            var form = Open();
            Nav(form, "btnInsert");
            var month = F<ComboBox>(form, "xMonthTextBox");
            month.Focus();
            month.SelectedValue = 7;
            F<TextBox>(form, "tbComments").Focus();
            Do();
            F<Button>(form, "btnInsert").PerformClick();
            Do();
            return form;
        }

        [Fact]
        public void Job1_MakeADocument_ComputesThePayAndSaves_AndPostsItsVoucher()
        {
            var form = NewDocument();
            Assert.Equal("1", F<TextBox>(form, "tbArticleNo").Text);
            Assert.Equal("1405/09/23", F<Components.obneniaDateTextbox>(form, "tbDate").Date);
            Assert.Equal(new[] { "101", "102" }, Lines(form).Select(r => (string)r["xCode"]).OrderBy(c => c).ToArray());

            // Month 7 has 30 working days: 30 days at 1,000,000 plus allowances 4,000,000.
            var a = Line(form, "101");
            Assert.Equal(30, a["xActivityDays"]);
            Assert.Equal(30000000L, L(a["xSalaryBasePrice"]));
            Assert.Equal(34000000L, L(a["xSumDutyIncPrice"]));
            Cell(form, "101", "xAddHoure", 10m);
            Cell(form, "101", "xLoanPrice", 1000000L);
            Assert.Equal(1909959L, L(a["xAddPrice"]));            // 1,000,000 x 1.4 x 10 / 7.33
            Assert.Equal(31909959L, L(a["xDutyPrice"]));
            Assert.Equal(L(a["xSumDutyIncPrice"]) - L(a["xSumDecrement"]), L(a["xCreditPrice"]));
            Cell(form, "101", "xLeaveHour", new TimeSpan(2, 30, 0));
            var leave = F<DataGridView>(form, "dataGridView1").Rows.Cast<DataGridViewRow>().Single(r => r.DataBoundItem == a).Cells["xLeaveHour"];
            Assert.Equal("02:30", leave.FormattedValue);

            // One more person, by code: a new line, the code typed into its code cell.
            Nav(form, "btnInsert", "obneniaNavigator2");
            var grid = F<DataGridView>(form, "dataGridView1");
            int line = F<BindingSource>(form, "bsSalaryCreditDetails").Position;
            grid.Select();
            grid.CurrentCell = grid[F<DataGridViewColumn>(form, "xCodeDataGridViewTextBoxColumn1").Index, line];
            grid.BeginEdit(true);
            grid.EditingControl.Text = "103";
            grid.CurrentCell = grid[F<DataGridViewColumn>(form, "xActivityDays").Index, line];
            Do();
            Assert.Equal("رضا کریمی", Line(form, "103")["xCode_Name"]);
            Assert.Equal(30, Line(form, "103")["xActivityDays"]);

            long net = Lines(form).Sum(r => L(r["xCreditPrice"]));
            Assert.Equal(net.ToString("#,##0"), F<Control>(form, "tbSum").Text);

            Nav(form, "btnSave");
            Assert.False(form.Navigator.Editable);
            Assert.Equal(new[] { "سند حسابداری شماره 1 ثبت شد." }, db.Messages);
            var h = db.Query("SELECT x_, xDocNo, xMonth, xYear, xIsCredit, xSumPrice, xArticle_ FROM dbo.tSalaryCredit").Rows.Cast<DataRow>().Single();
            Assert.Equal(7, Convert.ToInt32(h["xMonth"]));
            Assert.Equal(1405, Convert.ToInt32(h["xYear"]));
            Assert.True(Convert.ToBoolean(h["xIsCredit"]));
            Assert.Equal(net, L(h["xSumPrice"]));
            Assert.NotEqual(DBNull.Value, h["xArticle_"]);
            var d = db.Query("SELECT xRow, xCreditPrice, xLoanPrice FROM dbo.tSalaryCreditDetails WHERE xSalaryCredit_ = @x ORDER BY xRow", new System.Data.SqlClient.SqlParameter("@x", h["x_"]));
            Assert.Equal(new[] { 1, 2, 3 }, d.Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r["xRow"])).ToArray());
            Assert.Equal(net, d.Rows.Cast<DataRow>().Sum(r => L(r["xCreditPrice"])));
            Assert.Equal("02:30:00", db.Scalar("SELECT xLeaveHour FROM dbo.tSalaryCreditDetails WHERE xLeaveHour IS NOT NULL").ToString());
            // The voucher balances.
            Assert.Equal(0L, L(db.Scalar("SELECT SUM(xDebit) - SUM(xCredit) FROM dbo.tArticleDetails")));
        }

        [Fact]
        public void Job2_AltF1_OpensThePostedVoucher()
        {
            var form = NewDocument();
            Nav(form, "btnSave");
            db.Messages.Clear();
            var key = typeof(Control).GetMethod("ProcessCmdKey", BindingFlags.Instance | BindingFlags.NonPublic);
            var msg = new Message();
            Assert.True((bool)key.Invoke(form, new object[] { msg, Keys.Alt | Keys.F1 }));
            Do();
            var view = main.MdiChildren.OfType<global::Accounting.frmArticleView>().Single();
            var lines = view.Lines.Rows.Cast<DataRow>().ToList();
            Assert.Equal(1, Convert.ToInt32(lines[0]["xArticleNo"]));
            Assert.Equal(lines.Sum(r => L(r["xDebit"])), lines.Sum(r => L(r["xCredit"])));
            Assert.Contains(lines, r => (string)r["xCode"] == "2101" && L(r["xCredit"]) == L(db.Scalar("SELECT xSumPrice FROM dbo.tSalaryCredit")));
            Assert.Empty(db.Messages);
        }

        [Fact]
        public void Job3_Duplicate_CopiesTheDocumentAndShowsTheCopy()
        {
            var form = NewDocument();
            Nav(form, "btnSave");
            db.Messages.Clear();
            Nav(form, "btnRepeat");
            Assert.Equal(new[] { "آیا سند جاری، مجددا ثبت شود؟", "سند محاسبه حقوق به شماره 2 ثبت شد." }, db.Messages);
            Assert.Equal("2", F<TextBox>(form, "tbArticleNo").Text);
            Assert.Equal(2, Lines(form).Length);
            Assert.Equal(2L, L(db.Scalar("SELECT COUNT(*) FROM dbo.tSalaryCredit")));
            Assert.Equal(4L, L(db.Scalar("SELECT COUNT(*) FROM dbo.tSalaryCreditDetails")));
            Assert.Equal("2 از 2 سند", F<ToolStripLabel>(form.Navigator, "lblPosition").Text);
        }

        [Fact]
        public void Job4_BrowseEditAndDelete_AndAClosedPeriodRefusesChanges()
        {
            var form = NewDocument();
            Nav(form, "btnSave");
            Nav(form, "btnInsert");
            Nav(form, "btnSave");                // a second, empty document
            db.Messages.Clear();
            Nav(form, "btnFirst");
            Assert.Equal("1", F<TextBox>(form, "tbArticleNo").Text);
            Assert.Equal(2, Lines(form).Length);

            // Edit: a line deleted, a reward given, saved; the voucher follows.
            Nav(form, "btnEdit");
            Assert.True(form.Navigator.Editable);
            var bs = F<BindingSource>(form, "bsSalaryCreditDetails");
            bs.Position = Array.IndexOf(Lines(form), Line(form, "102"));
            Nav(form, "btnDelete", "obneniaNavigator2");
            Cell(form, "101", "xRewardPrice", 5000000L);
            Nav(form, "btnSave");
            Assert.Equal(1L, L(db.Scalar("SELECT COUNT(*) FROM dbo.tSalaryCreditDetails")));
            Assert.Equal(L(Line(form, "101")["xCreditPrice"]), L(db.Scalar("SELECT xSumPrice FROM dbo.tSalaryCredit WHERE xDocNo = 1")));
            Assert.Equal(0L, L(db.Scalar("SELECT SUM(xDebit) - SUM(xCredit) FROM dbo.tArticleDetails")));

            // Delete the document: it and its voucher go.
            db.Messages.Clear();
            Nav(form, "btnDelete");
            Assert.Equal(1L, L(db.Scalar("SELECT COUNT(*) FROM dbo.tSalaryCredit")));
            Assert.Equal(0L, L(db.Scalar("SELECT COUNT(*) FROM dbo.tArticle WHERE xSalaryCredit_ IS NULL")));
            form.Close();

            // A closed period: the document opens for viewing only.
            db.Exec("UPDATE dbo.tPeriod SET xIsClosed = 1");
            Lib.Util.xIsClosedPeriod = true;
            form = Open();
            Assert.Equal(1, form.Navigator.Count);
            Assert.False(form.Navigator.EnableInsert);
            Assert.False(form.Navigator.EnableEdit);
            Assert.False(form.Navigator.EnableDelete);
            Nav(form, "btnRepeat");
            Assert.Equal(1L, L(db.Scalar("SELECT COUNT(*) FROM dbo.tSalaryCredit")));
        }

        // ---- the rules of the calculation (frmSalaryCredit.Calculation.cs), on the lines of a new document ----

        [Fact]
        public void Overtime_NightAndShiftPay_FollowTheHoursAndTheDailyWage_AndTheFactorSetting()
        {
            var form = NewDocument();
            var a = Line(form, "101");
            Cell(form, "101", "xAddHoure", 10m);
            Cell(form, "101", "xNightingHourCount", 5m);
            Cell(form, "101", "xShiftHourCount", 2m);
            Cell(form, "101", "xAbsentDays", 2m);
            Cell(form, "101", "xSalaryDayPrice", 733000m);      // a new daily wage reprices the hours
            Assert.Equal(1400000L, L(a["xAddPrice"]));           // 733,000 x 1.4 x 10 / 7.33
            Assert.Equal(700000L, L(a["xNightWorkingPrice"]));
            Assert.Equal(280000L, L(a["xShiftPrice"]));
            Assert.Equal(21990000L, L(a["xSalaryBasePrice"]));   // 30 days
            Assert.Equal(28 * 733000L + 2380000L, L(a["xDutyPrice"]));

            db.Exec("DELETE FROM dbo.tSystemRecord WHERE xKey = 'DailyAddHourFactor'; INSERT INTO dbo.tSystemRecord (xKey, xValue) VALUES ('DailyAddHourFactor', '2')");
            try
            {
                Cell(form, "101", "xAddHoure", 11m);
                Assert.Equal(2200000L, L(a["xAddPrice"]));       // 733,000 x 2 x 11 / 7.33
            }
            finally { db.Exec("DELETE FROM dbo.tSystemRecord WHERE xKey = 'DailyAddHourFactor'"); }
        }

        [Fact]
        public void LateEntryAndEarlyLeave_AreFinedAndDeducted()
        {
            var form = NewDocument();
            var a = Line(form, "101");
            Cell(form, "101", "xSalaryDayPrice", 733000m);
            long before = L(a["xSumDecrement"]);
            Cell(form, "101", "xEntryDelay", 30);
            Cell(form, "101", "xLeavingSooner", 30);
            Assert.Equal(140000L, L(a["xLateFine"]));            // 733,000 x 1.4 x 1 hour / 7.33
            Assert.Equal(before + 140000L, L(a["xSumDecrement"]));
        }

        [Fact]
        public void Insurance_SevenPercentOfItsBase_EmployerTwentyOrTwentyThreeWithUnemployment_NoneWhenNotInsurable()
        {
            var form = NewDocument();
            var a = Line(form, "101");                           // with unemployment cover
            var b = Line(form, "102");                           // without
            Cell(form, "101", "xTravelPrice", 1000000L);         // travel and child are left out of the base
            // 30,000,000 + child 500,000 + food 2,000,000 + housing 1,500,000 (+ travel)
            Assert.Equal(35000000L, L(a["xSumDutyIncPrice"]));
            Assert.Equal(33500000L, L(a["xDutyWithInsurance"]));
            Assert.Equal(2345000L, L(a["xInsurancePrice"]));
            Assert.Equal(7705000L, L(a["xMasterInsurancePrice"]));
            Assert.Equal(6700000L, L(a["xMasterInsurance20PercentPrice"]));
            Assert.Equal(1005000L, L(a["xUnemploymentPrice"]));
            Assert.Equal(6700000L, L(b["xMasterInsurancePrice"]));
            Assert.Equal(0L, L(b["xUnemploymentPrice"]));
            Assert.Equal((2345000L + 6700000L + 1005000L + 2345000L + 6700000L).ToString("#,##0"), F<Control>(form, "lbTotalInsurance").Text);

            b["xInsuranceAble"] = false;
            Cell(form, "102", "xRewardPrice", 1000L);
            Assert.Equal(0L, L(b["xInsurancePrice"]));
            Assert.Equal(0L, L(b["xMasterInsurancePrice"]));
            Assert.Equal(34001000L, L(b["xDutyWithTax"]));      // nothing paid, nothing taken off the tax base
        }

        [Fact]
        public void Tax_IsTakenBracketByBracket_AndNotFromTheUntaxed()
        {
            var form = NewDocument();
            var b = Line(form, "102");
            b["xInsuranceAble"] = false;                         // the tax base is then the whole pay
            Cell(form, "102", "xSalaryDayPrice", 0m);            // allowances of 4,000,000 remain
            foreach (var c in new[] { new[] { 200000000L, 0L }, new[] { 270000000L, 3000000L }, new[] { 350000000L, 13500000L },
                                      new[] { 450000000L, 32000000L }, new[] { 600000000L, 67000000L }, new[] { 700000000L, 94000000L } })
            {
                Cell(form, "102", "xIncPriceTaxable", c[0] - 4000000L);
                Assert.Equal(c[0], L(b["xDutyWithTax"]));
                Assert.Equal(c[1], L(b["xTaxPrice"]));
            }
            b["xTaxable"] = false;
            Cell(form, "102", "xIncPriceTaxable", 500000000L);
            Assert.Equal(0L, L(b["xTaxPrice"]));
        }

        [Fact]
        public void Deductions_AddUp_AndTheNetIsThePayLessThem()
        {
            var form = NewDocument();
            var a = Line(form, "101");
            Cell(form, "101", "xHelpingPrice", 1000000L);
            Cell(form, "101", "xLoanPrice", 2000000L);
            Cell(form, "101", "xOtherDecrementPrice", 500000L);
            Cell(form, "101", "xLeaderPrice", 300000L);
            // help + loan + other + insurance 2,345,000 (tax 0) - leader
            Assert.Equal(1000000L + 2000000L + 500000L + 2345000L - 300000L, L(a["xSumDecrement"]));
            Assert.Equal(34000000L - 5545000L, L(a["xCreditPrice"]));
            Assert.Equal(Lines(form).Sum(r => L(r["xCreditPrice"])), L(form.Navigator["xSumPrice"]));
        }

        [Fact]
        public void WorkingDays_FollowTheMonth_AndTheLinesFollowWhenTheUserAgrees()
        {
            var form = NewDocument();
            var days = Ds(form).spSalaryCreditDetails_Select.xActivityDaysColumn;
            for (int m = 1; m <= 12; m++)
            {
                db.Answer = DialogResult.No;
                form.Navigator["xMonth"] = m;
                Assert.Equal(m <= 6 ? 31 : m <= 11 ? 30 : 29, Convert.ToInt32(days.DefaultValue));
            }
            Assert.All(Lines(form), r => Assert.Equal(30, r["xActivityDays"]));   // the user said no
            db.Answer = DialogResult.Yes;
            form.Navigator["xMonth"] = 1;
            Assert.All(Lines(form), r => Assert.Equal(31m, Convert.ToDecimal(r["xActivityDays"])));
            Assert.Equal(31000000L, L(Line(form, "101")["xSalaryBasePrice"]));
        }

        [Fact]
        public void Save_GivesTheLinesTheirDocumentAndNumbersThemAfterADeletedOne()
        {
            var form = NewDocument();
            var bs = F<BindingSource>(form, "bsSalaryCreditDetails");
            bs.Position = Array.IndexOf(Lines(form), Line(form, "101"));
            Nav(form, "btnDelete", "obneniaNavigator2");
            Nav(form, "btnSave");
            var d = db.Query("SELECT d.xRow, d.xSalaryCredit_, c.x_ FROM dbo.tSalaryCreditDetails d JOIN dbo.tSalaryCredit c ON c.x_ = d.xSalaryCredit_");
            var r = d.Rows.Cast<DataRow>().Single();
            Assert.Equal(1, Convert.ToInt32(r["xRow"]));
            Assert.Equal(L(form.Navigator["x_"]), L(r["xSalaryCredit_"]));
        }

        [Fact]
        public void ARefusedCode_ThenAddAll_DropsTheRefusedLine()
        {
            var form = Open();
            Nav(form, "btnInsert");
            Nav(form, "btnInsert", "obneniaNavigator2");
            var grid = F<DataGridView>(form, "dataGridView1");
            grid.Select();
            grid.CurrentCell = grid[F<DataGridViewColumn>(form, "xCodeDataGridViewTextBoxColumn1").Index, 0];
            grid.BeginEdit(true);
            grid.EditingControl.Text = "999";
            grid.CurrentCell = grid[F<DataGridViewColumn>(form, "xActivityDays").Index, 0];
            Do();
            Assert.Equal(new[] { "کد وارد شده صحیح نیست." }, db.Messages);
            F<Button>(form, "btnInsert").PerformClick();
            Do();
            Assert.Equal(new[] { "101", "102" }, Lines(form).Select(r => (string)r["xCode"]).ToArray());
        }

        [Fact]
        public void ASavedDocument_ReopenedAndEdited_KeepsItsDays()
        {
            var form = NewDocument();
            Cell(form, "101", "xAbsentDays", 2);
            Nav(form, "btnSave");
            form.Close();
            form = Open();
            Nav(form, "btnEdit");
            Cell(form, "101", "xSalaryDayPrice", 2000000m);
            var a = Line(form, "101");
            Assert.Equal(60000000L, L(a["xSalaryBasePrice"]));   // 30 days
            Assert.Equal(56000000L, L(a["xDutyPrice"]));         // less 2 absent days
        }
    }
}
