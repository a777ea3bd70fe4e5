using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Components;
using Telerik.WinControls.UI;
using Xunit;

namespace Tests.ComponentsLib
{
    /// <summary>Job 5: the keyboard grids and the masked price box.</summary>
    [Collection("ui")]
    public class GridTests
    {
        static DataTable Rows()
        {
            var t = new DataTable();
            t.Columns.Add("Code"); t.Columns.Add("Name"); t.Columns.Add("Qty");
            t.Rows.Add("1", "a", "5"); t.Rows.Add("2", "b", "6");
            return t;
        }

        [Fact]
        public void EnterWalksTheOrderedColumnsAndTheKeyFilterHoldsDigits()
        {
            var table = Rows();
            var grid = new obneniaDataGridView { AutoGenerateColumns = false, AllowUserToAddRows = false, Width = 400 };
            var code = new obneniaDataGridViewTextBoxColumn { DataPropertyName = "Code", CellKeyPress = CMP.CellKeyPress.DigitalOnly };
            var name = new obneniaDataGridViewTextBoxColumn { DataPropertyName = "Name" };
            var qty = new obneniaDataGridViewTextBoxColumn { DataPropertyName = "Qty", CellKeyPress = CMP.CellKeyPress.DigitalOnly };
            grid.Columns.AddRange(code, name, qty);
            grid.DataSource = table;
            grid.OrderColomns = new List<DataGridViewColumn> { code, qty };
            var pressed = 0;
            grid.OnKeyEnterPress += (s, e) => pressed++;
            using (var ui = new Ui(grid))
            {
                ui.Focus(grid);
                grid.CurrentCell = grid.Rows[0].Cells[0];
                Application.DoEvents();
                ui.Press(Keys.Enter);
                Assert.Equal(1, pressed);
                Assert.Equal(2, grid.CurrentCell.ColumnIndex);
                ui.Press(Keys.Enter);
                Assert.Equal(new[] { 1, 0 }, new[] { grid.CurrentCell.RowIndex, grid.CurrentCell.ColumnIndex });

                grid.BeginEdit(true);
                Application.DoEvents();
                ui.Focus(grid.EditingControl);
                grid.EditingControl.Text = "";
                ui.Type("7x&8");
                Assert.Equal("78", grid.EditingControl.Text);
            }
        }

        [Fact]
        public void LeavingTheNewRowWithUpOrDown_KeepsTheRowsAndAddingRows()
        {
            var table = Rows();
            var grid = new obneniaDataGridView { AutoGenerateColumns = false, Width = 400 };
            var code = new obneniaDataGridViewTextBoxColumn { DataPropertyName = "Code" };
            grid.Columns.Add(code);
            grid.DataSource = table;
            grid.AllowUserToAddRows = true;
            grid.OrderColomns = new List<DataGridViewColumn> { code };
            var before = new TextBox();
            var after = new TextBox();
            grid.PerControl = before;
            grid.NextControl = after;
            using (var ui = new Ui(before, grid, after))
            {
                foreach (var key in new[] { Keys.Down, Keys.Up })
                {
                    ui.Focus(grid);
                    grid.CurrentCell = grid.Rows[grid.Rows.Count - 1].Cells[0];
                    Application.DoEvents();
                    Assert.True(grid.CurrentRow.IsNewRow);
                    ui.Press(key);
                    Assert.True((key == Keys.Down ? after : before).Focused);
                    Assert.Equal(2, table.Rows.Count);
                    Assert.True(grid.AllowUserToAddRows);
                }
            }
        }

        [Fact]
        public void EnterWalksARowThroughALookupAndKeepsTheCellsLeftShown()
        {
            var table = new DataTable();
            table.Columns.Add("Code"); table.Columns.Add("Person"); table.Columns.Add("Price", typeof(decimal));
            table.Rows.Add("1", "101µa", 5m); table.Rows.Add("2", "102µb", 6m);
            var grid = new obneniaDataGridView { AutoGenerateColumns = false, AllowUserToAddRows = false, Width = 500 };
            var code = new obneniaDataGridViewTextBoxColumn { DataPropertyName = "Code" };
            var person = new obneniaDataGridViewTextAndButtonAndLabelColumn { DataPropertyName = "Person" };
            var price = new CalvezaDataGridViewPriceTextBoxColumn { DataPropertyName = "Price" };
            grid.Columns.AddRange(code, person, price);
            grid.DataSource = table;
            grid.OrderColomns = new List<DataGridViewColumn> { code, person, price };
            using (var ui = new Ui(new TextBox(), grid))
            {
                ui.Focus(grid);
                grid.CurrentCell = grid.Rows[0].Cells[0];
                grid.BeginEdit(true);
                ui.Focus(grid.EditingControl);
                ui.Press(Keys.Enter);
                Assert.Equal(new[] { 0, 1 }, new[] { grid.CurrentCell.RowIndex, grid.CurrentCell.ColumnIndex });
                Assert.True(grid.EditingControl.ContainsFocus);
                Assert.False(grid.Rows[0].Cells[0].IsInEditMode);
                ui.Press(Keys.Enter);
                Assert.Equal(new[] { 0, 2 }, new[] { grid.CurrentCell.RowIndex, grid.CurrentCell.ColumnIndex });
                ui.Press(Keys.Enter);
                Assert.Equal(new[] { 1, 0 }, new[] { grid.CurrentCell.RowIndex, grid.CurrentCell.ColumnIndex });
            }
        }

        [Fact]
        public void RadGridWalksTheOrderedColumnsAndLeavesAtTheEnd()
        {
            var grid = new obneniaRadDataGridView { Width = 400 };
            grid.MasterTemplate.AutoGenerateColumns = false;
            var code = new obneniaRadDataGridViewColumn { Name = "Code", FieldName = "Code" };
            var name = new obneniaRadDataGridViewColumn { Name = "Name", FieldName = "Name", ReadOnly = true };
            var qty = new obneniaRadDataGridViewColumn { Name = "Qty", FieldName = "Qty" };
            grid.Columns.Add(code); grid.Columns.Add(name); grid.Columns.Add(qty);
            grid.DataSource = Rows();
            var next = new TextBox();
            grid.NextControl = next;
            using (var ui = new Ui(grid, next))
            {
                grid.OrderColomns = new List<GridViewDataColumn> { code, name, qty };
                ui.Focus(grid);
                grid.Rows[0].Cells[0].IsSelected = true;
                ui.Press(Keys.Enter);
                Assert.Equal(2, grid.CurrentCell.ColumnIndex);
                Assert.True(grid.IsInEditMode);
                ui.Press(Keys.Enter);
                Assert.Equal(new[] { 1, 0 }, new[] { grid.CurrentCell.RowIndex, grid.CurrentCell.ColumnIndex });
                ui.Press(Keys.Down);
                Assert.True(next.Focused);
            }
        }

        [Fact]
        public void MaskedPriceBoxGroupsDigitsAsTyped()
        {
            var box = new obneniaMaskedTextBox { Width = 150 };
            var price = new PriceTextbox { Width = 150 };
            using (var ui = new Ui(box, price))
            {
                ui.Focus(box);
                ui.Type("1234");
                Assert.Equal("1234", box.Text);
                Assert.Equal("1,234", box.MaskedTextProvider.ToDisplayString());
                ui.Press(Keys.Add);
                Assert.Equal("1,234,000", box.MaskedTextProvider.ToDisplayString());
                price.Price = "98000";
                Assert.Equal("98,000", price.MaskedTextProvider.ToDisplayString());
                Assert.Equal("98000", price.Price);
            }
        }

        [Fact]
        public void MaskedPriceColumnGroupsAndStoresTypedDigits()
        {
            var table = new DataTable();
            table.Columns.Add("Price", typeof(decimal));
            table.Rows.Add(1500m);
            var grid = new obneniaDataGridView { AutoGenerateColumns = false, AllowUserToAddRows = false, Width = 400 };
            grid.Columns.Add(new obneniaDataGridViewPriceTextBoxColumn { DataPropertyName = "Price" });
            grid.DataSource = table;
            using (var ui = new Ui(grid))
            {
                Assert.Equal("1,500", grid.Rows[0].Cells[0].FormattedValue);
                ui.Focus(grid);
                grid.CurrentCell = grid.Rows[0].Cells[0];
                grid.BeginEdit(true);
                Application.DoEvents();
                var editor = Assert.IsType<obneniaDataGridViewPriceTextBoxEditingControl>(grid.EditingControl);
                ui.Focus(editor);
                ui.Type("25");
                Assert.Equal("150,025", editor.MaskedTextProvider.ToDisplayString());
                grid.EndEdit();
                Assert.Equal(150025m, table.Rows[0]["Price"]);
            }
        }
    }
}
