using System;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using Components;
using Xunit;

namespace Tests.Accounting
{
    /// <summary>The jobs of the accounting program, through its forms as the main window opens them.</summary>
    public class JobTests : IClassFixture<AccountingDb>
    {
        readonly AccountingDb db;
        public JobTests(AccountingDb db) { this.db = db; db.Messages.Clear(); }

        static T F<T>(object o, string name) { return AccountingDb.Field<T>(o, name); }

        [Fact]
        public void Start_MainWindowShowsUserAndPeriod_AndItsMenuOpensTheForms()
        {
            Assert.Equal("1405/09/23", Lib.Util.xCurDate);
            Assert.Equal("1405", Lib.Util.xCurYear);
            Assert.Equal("9", Lib.Util.xCurMonth);
            Assert.Equal("1405/01/01", Lib.Util.xCurPeriodStartDate);
            Assert.Equal("1405/12/29", Lib.Util.xCurPeriodEndDate);
            Assert.Equal(1, Lib.Util.xCurUser_);
            Assert.False(Lib.Util.xIsClosedPeriod);
            Assert.Equal(db.ConnectionString, Lib.Datum.Organ.GetConnectionStr());
            Assert.Equal("1405/09/23", CMP.xCurrentDate);

            using (var main = new global::Accounting.frmMain())
            {
                main.Show();
                Application.DoEvents();
                var status = F<StatusStrip>(main, "statusStrip1");
                Assert.Contains("admin", status.Items[0].Text);
                Assert.Contains("1405/01/01", status.Items[1].Text);

                var item = F<ToolStripMenuItem>(main, "mnSalaryAgentSummaryInMonth");
                Assert.True(item.Available);
                item.PerformClick();
                Application.DoEvents();
                var child = Assert.Single(main.MdiChildren);
                Assert.IsType<Salary.SalaryAgentSummaryInMonth>(child);
                Assert.Empty(db.Messages);
                child.Close();
            }
        }

        [Fact]
        public void YearlySalaryTable_OkSavesTheAmounts_CancelLeavesThem()
        {
            var form = (Salary.frmSalaryRulesInYear)Lib.ShowForms.GetForm("frmSalaryRulesInYear");
            Assert.Equal("جدول حقوق و مزایای سال 1405", form.Text);
            form.Show();
            Application.DoEvents();
            Type(form, "tbSalaryDayPrice", "1500000");
            Type(form, "xChildPriceTextBox", "250000");
            Type(form, "tbMarry", "300000");
            Press(form, "btnOk");
            Assert.False(form.Visible);
            Assert.Empty(db.Messages);
            Assert.Equal(1500000L, Convert.ToInt64(db.Scalar("SELECT xSalaryDayPrice FROM dbo.tSalaryRulesInYear WHERE xYear = 1405")));
            Assert.Equal(250000L, Convert.ToInt64(db.Scalar("SELECT xChildPrice FROM dbo.tSalaryRulesInYear WHERE xYear = 1405")));
            Assert.Equal(300000L, Convert.ToInt64(db.Scalar("SELECT xMarryPrice FROM dbo.tSalaryRulesInYear WHERE xYear = 1405")));

            form = (Salary.frmSalaryRulesInYear)Lib.ShowForms.GetForm("frmSalaryRulesInYear");
            form.Show();
            Application.DoEvents();
            Assert.Equal("1500000", F<CalvezaPrice>(form, "tbSalaryDayPrice").Price.Replace(",", ""));
            Type(form, "tbSalaryDayPrice", "9");
            Press(form, "btnCancel");
            Assert.Equal(1500000L, Convert.ToInt64(db.Scalar("SELECT xSalaryDayPrice FROM dbo.tSalaryRulesInYear WHERE xYear = 1405")));
        }

        /// <summary>Types into a box and leaves it, as the user does.</summary>
        static void Type(Form f, string box, string text)
        {
            var c = F<Control>(f, box);
            c.Focus();
            c.Text = text;
            Application.DoEvents();
        }

        static void Press(Form f, string button)
        {
            var b = F<Button>(f, button);
            b.Focus();
            Application.DoEvents();
            b.PerformClick();
            Application.DoEvents();
        }

        [Fact]
        public void MonthlySummary_ListsEachPersonByMonthForTheChosenKind_AndFiltersByName()
        {
            db.SeedPayroll();
            var form = (Salary.SalaryAgentSummaryInMonth)Lib.ShowForms.GetForm("SalaryAgentSummaryInMonth");
            form.Show();
            Application.DoEvents();
            F<NumericUpDown>(form, "numericUpDown1").Value = 1405;
            F<RadioButton>(form, "rbAd").Checked = true;
            F<Button>(form, "btnShow").PerformClick();
            Application.DoEvents();

            // Days worked: the code and name, then one column per month.
            var grid = F<DataGridView>(form, "dgvRequest");
            Func<string[]> headers = () => grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).Select(c => c.HeaderText).ToArray();
            var months = new[] { "کد", "نام" }.Concat(Enumerable.Range(1, 12).Select(Lib.CalendarLib.GetMonthFarsi)).ToArray();
            Assert.Equal(months, headers());
            Assert.Equal(3, grid.Rows.Count);
            Func<string, DataGridViewRow> row = code => grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells[0].Value == code);
            Assert.Equal(30m, Convert.ToDecimal(row("1001").Cells["ad1"].Value));
            Assert.Equal(29m, Convert.ToDecimal(row("1002").Cells["ad2"].Value));

            // Base pay: the same months, from the payroll calculations only (not the payment document).
            F<RadioButton>(form, "rbPayeh").Checked = true;
            Application.DoEvents();
            Assert.Equal(months, headers());
            Assert.All(grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).Skip(2), c => Assert.StartsWith("sbp", c.DataPropertyName));
            Assert.Equal(1100000L, Convert.ToInt64(row("1001").Cells["sbp2"].Value));
            Assert.Equal(900000L, Convert.ToInt64(row("1002").Cells["sbp2"].Value));
            Assert.Equal(DBNull.Value, row("1003").Cells["sbp1"].Value);

            // Shown with base pay chosen, days worked still has every month.
            F<Button>(form, "btnShow").PerformClick();
            F<RadioButton>(form, "rbAd").Checked = true;
            F<RadioButton>(form, "rbPayeh").Checked = false;
            Application.DoEvents();
            Assert.Equal(months, headers());
            Assert.Equal(29m, Convert.ToDecimal(row("1002").Cells["ad2"].Value));

            var filter = F<Lib.obneniaFilterView>(form, "filterView1");
            Assert.True(filter.Enabled);
            filter.FilterText = "مریم";
            Application.DoEvents();
            Assert.Equal("1002", (string)Assert.Single(grid.Rows.Cast<DataGridViewRow>()).Cells[0].Value);
            Assert.Empty(db.Messages);
            form.Close();
        }
    }
}
