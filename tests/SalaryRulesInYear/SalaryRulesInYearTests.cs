using System;
using System.Linq;
using System.Windows.Forms;
using Components;
using Tests.Accounting;
using Xunit;

namespace Tests.SalaryRulesInYear
{
    /// <summary>
    /// The salary and benefits table of the year (جدول حقوق و مزایای سال) as the main window's menu opens
    /// it, in a session on period 1 (1405) while a newer period (1406) exists.
    /// </summary>
    public class SalaryRulesInYearTests : IClassFixture<AccountingDb>
    {
        readonly AccountingDb db;
        public SalaryRulesInYearTests(AccountingDb db) { this.db = db; db.Messages.Clear(); }

        static T F<T>(object o, string name) { return AccountingDb.Field<T>(o, name); }

        [Fact]
        public void FromTheMenu_InAnOlderPeriod_EditsItsOwnYear_UnderItsOwnTitle()
        {
            db.Exec("INSERT INTO dbo.tPeriod (xYear, xTitle, xStartDate, xEndDate, xIsClosed) VALUES (1406, N'سال مالی ۱۴۰۶', '1406/01/01', '1406/12/29', 0)");
            db.Exec("UPDATE dbo.tSalaryRulesInYear SET xSalaryDayPrice = 1000000 WHERE xYear = 1405");
            string title = null, monthly = null;
            var timer = new Timer { Interval = 40 };
            timer.Tick += (s, e) =>
            {
                var d = Application.OpenForms.OfType<Salary.frmSalaryRulesInYear>().FirstOrDefault(f => f.Visible);
                if (d == null) return;
                timer.Stop();
                title = d.Text;
                monthly = F<CalvezaPrice>(d, "tbDutyPrice").Price;
                var day = F<Control>(d, "tbSalaryDayPrice");
                day.Focus();
                day.Text = "1500000";
                F<Button>(d, "btnOk").Focus();
                F<Button>(d, "btnOk").PerformClick();
            };
            using (var main = new global::Accounting.frmMain())
            {
                main.Show();
                timer.Start();
                F<ToolStripMenuItem>(main, "mnSalaryRulesInYear").PerformClick();
            }
            Assert.Equal("جدول حقوق و مزایای سال 1405", title);
            Assert.Equal("30000000", monthly.Replace(",", ""));     // 30 days at 1,000,000
            Assert.Equal(1500000L, Convert.ToInt64(db.Scalar("SELECT xSalaryDayPrice FROM dbo.tSalaryRulesInYear WHERE xYear = 1405")));
            Assert.Equal(0L, Convert.ToInt64(db.Scalar("SELECT COUNT(*) FROM dbo.tSalaryRulesInYear WHERE xYear = 1406")));
            Assert.Empty(db.Messages);
        }
    }
}
