using System.Data;
using System.Windows.Forms;
using Components;
using Xunit;

namespace Tests.ComponentsLib
{
    /// <summary>Job 1: price entry and display with separators, and the amount in words.</summary>
    [Collection("ui")]
    public class PriceTests
    {
        public PriceTests() { Lib.Login.SetComponentsDefaults(); CMP.CurPriceDecimalPoint = 0; }

        [Fact]
        public void PriceBoxGroupsThousandsAndTakesItsShortcuts()
        {
            var price = new CalvezaPrice();
            using (var ui = new Ui(price))
            {
                ui.Focus(price);
                ui.Type("12+");
                Assert.Equal("12,000", price.Text);
                ui.Type("5n");
                Assert.Equal("12,000,500", price.Text);
                Assert.Equal("12000500", price.Price);
                ui.Type("abc");
                Assert.Equal("12,000,500", price.Text);
                price.Text = "";
                ui.Type("-1500");
                Assert.Equal("1,500-", price.Text);
            }
        }

        [Fact]
        public void PriceColumnShowsGroupsAndStoresTheEditedAmount()
        {
            var table = new DataTable();
            table.Columns.Add("Price", typeof(decimal));
            table.Rows.Add(1250000m);
            var grid = new obneniaDataGridView { AutoGenerateColumns = false, AllowUserToAddRows = false, Width = 400 };
            var col = new CalvezaDataGridViewPriceTextBoxColumn { DataPropertyName = "Price" };
            grid.Columns.Add(col);
            grid.DataSource = table;
            using (var ui = new Ui(grid))
            {
                Assert.Equal("1,250,000", grid.Rows[0].Cells[0].FormattedValue);
                ui.Focus(grid);
                grid.CurrentCell = grid.Rows[0].Cells[0];
                grid.BeginEdit(true);
                Application.DoEvents();
                Assert.IsType<CalvezaDataGridViewPriceTextBoxEditingControl>(grid.EditingControl);
                grid.EditingControl.Text = "";
                ui.Focus(grid.EditingControl);
                ui.Type("3+");
                Assert.Equal("3,000", grid.EditingControl.Text);
                grid.EndEdit();
                Assert.Equal(3000m, table.Rows[0]["Price"]);
            }
        }
    }
}
