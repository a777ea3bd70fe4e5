using System.Data;
using System.Windows.Forms;
using Components;
using Xunit;

namespace Tests.ComponentsLib
{
    /// <summary>Job 2: Persian date entry with its validation.</summary>
    [Collection("ui")]
    public class DateTests
    {
        const string Invalid = "تاریخ وارده صحیح نمی‌باشد.";

        public DateTests() { CMP.xCurrentDate = "1403/09/24"; CMP.IsGregorianDate = false; CMP.xStartPeriod = "1403/01/01"; CMP.xEndPeriod = "1403/12/30"; }

        [Fact]
        public void DateBoxMovesDayMonthYearAndRefusesAWrongDay()
        {
            var date = new obneniaDateTextbox { Width = 150 };
            using (var ui = new Ui(date))
            {
                ui.Focus(date.tbDay);
                ui.Type("25");
                Assert.True(date.tbMonth.Focused);
                ui.Type("9");
                Assert.True(date.tbYear.Focused);
                ui.Type("1403");
                ui.Focus(ui.Other);
                Assert.Equal("1403/09/25", date.Date);
                Assert.Empty(ui.Messages);

                ui.Focus(date.tbYear);
                date.tbYear.Text = "403";
                ui.Focus(ui.Other);
                Assert.Equal("1403/09/25", date.Date);

                ui.Focus(date.tbDay);
                date.tbDay.Text = "31";
                date.tbMonth.Text = "07";
                ui.Focus(ui.Other);
                Assert.Contains(Invalid, ui.Messages[0]);
                Assert.False(ui.Other.Focused);
            }
        }

        [Fact]
        public void NewDateBoxRefusesADateOutsideTheFiscalPeriod()
        {
            var date = new obneniaDateTextboxNew { Width = 150, CheckPeriodValidation = true };
            using (var ui = new Ui(date))
            {
                ui.Focus(date.tbDay);
                date.tbDay.Text = "01"; date.tbMonth.Text = "01"; date.tbYear.Text = "1404";
                ui.Focus(ui.Other);
                Assert.Contains("دوره مالی", string.Join("|", ui.Messages));
            }
        }

        [Fact]
        public void DateCellEditsTheBoundDate()
        {
            var table = new DataTable();
            table.Columns.Add("Date");
            table.Rows.Add("1403/01/05");
            var grid = new obneniaDataGridView { AutoGenerateColumns = false, AllowUserToAddRows = false, Width = 400 };
            grid.Columns.Add(new obneniaDataGridViewColumn { CellTemplate = new obneniaDataGridViewDateTextBoxCell(), DataPropertyName = "Date", Width = 150 });
            grid.DataSource = table;
            using (var ui = new Ui(grid))
            {
                ui.Focus(grid);
                grid.CurrentCell = grid.Rows[0].Cells[0];
                grid.BeginEdit(true);
                Application.DoEvents();
                var editor = Assert.IsType<obneniaDataGridViewDateTextBoxEditingControl>(grid.EditingControl);
                Assert.Equal("1403/01/05", editor.Date);
                ui.Focus(editor.tbDay);
                ui.Type("20");
                ui.Type("02");
                grid.EndEdit();
                Assert.Equal("1403/02/20", table.Rows[0]["Date"]);
            }
        }
    }
}
