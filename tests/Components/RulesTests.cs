using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Components;
using Xunit;

namespace Tests.ComponentsLib
{
    /// <summary>The rules the controls rest on: words, masks, formats, date checks and key filters.</summary>
    [Collection("ui")]
    public class RulesTests
    {
        public RulesTests() { CMP.PriceFormat = "#,##0"; CMP.xCurrentDate = "1403/09/24"; CMP.IsGregorianDate = false; }

        [Theory]
        [InlineData("5", "پنج ")]
        [InlineData("21", "بیست و یک ")]
        [InlineData("415", "چهارصد و پانزده ")]
        [InlineData("1000", "یک هزار ")]
        [InlineData("1001", "یک هزار و یک ")]
        [InlineData("1005000", "یک میلیون و پنج هزار ")]
        [InlineData("1000000005", "یک میلیارد و پنج ")]
        [InlineData("-5", "")]
        public void AmountInWords(string number, string words)
        {
            Assert.Equal(words, CalvezaPrice.Num2Farsi(number));
        }

        [Theory]
        [InlineData(1, "#")]
        [InlineData(3, "###")]
        [InlineData(4, "#,###")]
        [InlineData(6, "###,###")]
        [InlineData(7, "#,###,###")]
        [InlineData(10, "#,###,###,###")]
        public void MaskGroupsDigitsByThree(int digits, string mask)
        {
            Assert.Equal(mask, new obneniaMaskedTextBox().GetMask(digits));
        }

        [Fact]
        public void PriceCellFormatsAndMovesTheMinusSign()
        {
            var table = new DataTable();
            table.Columns.Add("A", typeof(decimal)); table.Columns.Add("B");
            table.Rows.Add(-1234.5m, "x");
            var grid = new obneniaDataGridView { AutoGenerateColumns = false, AllowUserToAddRows = false, Width = 400 };
            var withDecimal = new CalvezaDataGridViewPriceTextBoxColumn { DataPropertyName = "A", WithDecimal = true };
            var plain = new CalvezaDataGridViewPriceTextBoxColumn { DataPropertyName = "B" };
            grid.Columns.AddRange(withDecimal, plain);
            grid.DataSource = table;
            using (var ui = new Ui(grid))
            {
                Assert.Equal("1,234.5-", grid.Rows[0].Cells[0].FormattedValue);
                grid.Rows[0].Cells[1].Value = "1-500-";
                Assert.Equal("-1500", table.Rows[0]["B"]);
            }
        }

        [Fact]
        public void PriceBoxWithWordsTakesAMinusWhileTyping()
        {
            var price = new CalvezaPrice { ShowTooltip = true };
            using (var ui = new Ui(price))
            {
                ui.Focus(price);
                ui.Type("-5");
                Assert.Equal("-5", price.Price);
            }
        }

        [Theory]
        [InlineData("1403", "06", "31", true)]
        [InlineData("1403", "07", "31", false)]
        [InlineData("1402", "12", "30", true)]
        [InlineData("1403", "13", "01", false)]
        [InlineData("0000", "00", "00", true)]
        public void PersianDateCheck(string year, string month, string day, bool valid)
        {
            Assert.Equal(valid, DateAccepted(year, month, day, false));
        }

        [Theory]
        [InlineData("2024", "02", "29", true)]
        [InlineData("2023", "02", "29", false)]
        [InlineData("2023", "04", "31", false)]
        public void GregorianDateCheck(string year, string month, string day, bool valid)
        {
            Assert.Equal(valid, DateAccepted(year, month, day, true));
        }

        static bool DateAccepted(string year, string month, string day, bool gregorian)
        {
            CMP.IsGregorianDate = gregorian;
            try
            {
                var date = new obneniaDateTextbox { Width = 150 };
                using (var ui = new Ui(date))
                {
                    ui.Focus(date.tbDay);
                    date.tbDay.Text = day; date.tbMonth.Text = month; date.tbYear.Text = year;
                    ui.Focus(ui.Other);
                    return ui.Messages.Count == 0 && ui.Other.Focused;
                }
            }
            finally { CMP.IsGregorianDate = false; }
        }

        [Theory]
        [InlineData(CMP.CellKeyPress.DigitalOnly, "-1a2.&(", "-12")]
        [InlineData(CMP.CellKeyPress.DigitalWithDecimalPoint, "1.5x$", "1.5")]
        [InlineData(CMP.CellKeyPress.DigitalWithdivision, "12/5-!", "12/5")]
        [InlineData(CMP.CellKeyPress.AllKeys, "a&b", "a&b")]
        public void GridColumnKeyFilter(CMP.CellKeyPress rule, string typed, string kept)
        {
            var table = new DataTable();
            table.Columns.Add("C");
            table.Rows.Add("");
            var grid = new obneniaDataGridView { AutoGenerateColumns = false, AllowUserToAddRows = false, Width = 300 };
            grid.Columns.Add(new obneniaDataGridViewTextBoxColumn { DataPropertyName = "C", CellKeyPress = rule });
            grid.DataSource = table;
            using (var ui = new Ui(grid))
            {
                ui.Focus(grid);
                grid.CurrentCell = grid.Rows[0].Cells[0];
                grid.BeginEdit(true);
                Application.DoEvents();
                ui.Focus(grid.EditingControl);
                grid.EditingControl.Text = "";
                ui.Type(typed);
                Assert.Equal(kept, grid.EditingControl.Text);
            }
        }

        [Fact]
        public void RadGridColumnKeyFilterHoldsDigits()
        {
            var grid = new obneniaRadDataGridView { Width = 300 };
            grid.MasterTemplate.AutoGenerateColumns = false;
            grid.Columns.Add(new obneniaRadDataGridViewColumn { Name = "Qty", FieldName = "Qty", CellKeyPress = CMP.CellKeyPress.DigitalOnly });
            var table = new DataTable();
            table.Columns.Add("Qty");
            table.Rows.Add("");
            grid.DataSource = table;
            using (var ui = new Ui(grid))
            {
                ui.Focus(grid);
                grid.Rows[0].Cells[0].IsSelected = true;
                grid.BeginEdit();
                Application.DoEvents();
                ui.Type("4a&2");
                grid.EndEdit();
                Assert.Equal("42", table.Rows[0]["Qty"]);
            }
        }

        [Fact]
        public void ComboWithAnEmptyRowAddsItOnceToItsTable()
        {
            var t = new DataTable();
            t.Columns.Add("Code", typeof(int)); t.Columns.Add("Name");
            t.Rows.Add(101, "x"); t.Rows.Add(202, "y");
            var combo = new MultiColumnComboBox(new System.ComponentModel.Container()) { Width = 200, DisplayMember2 = "Name", WithEmptyRow = true };
            combo.DataSource = new BindingSource(t, null); combo.DisplayMember = "Name"; combo.ValueMember = "Code";
            using (var ui = new Ui(combo))
            {
                Assert.Equal(3, t.Rows.Count);
                Assert.Equal(System.DBNull.Value, t.Rows[2]["Code"]);
            }
        }

        /// <summary>A list centred on the box (Middle) draws its two columns side by side, as Left does, not over each other.</summary>
        [Fact]
        public void ComboListInTheMiddleDrawsItsColumnsAsLeftDoes()
        {
            var t = new DataTable();
            t.Columns.Add("Code"); t.Columns.Add("Name");
            t.Rows.Add("101", "علی رضایی");
            var combo = new MultiColumnComboBox(new System.ComponentModel.Container()) { Width = 100, DisplayMember2 = "Code" };
            combo.DataSource = new BindingSource(t, null); combo.DisplayMember = "Name"; combo.ValueMember = "Code";
            using (var ui = new Ui(combo))
            {
                var draw = typeof(ComboBox).GetMethod("OnDrawItem", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
                var pixels = new List<System.Drawing.Color>[2];
                foreach (var alignment in new[] { MultiColumnComboBox.DropDownAlignments.Left, MultiColumnComboBox.DropDownAlignments.Middle })
                    using (var bmp = new System.Drawing.Bitmap(250, 20))
                    {
                        combo.DropDownAlignment = alignment;
                        using (var g = System.Drawing.Graphics.FromImage(bmp))
                            draw.Invoke(combo, new object[] { new DrawItemEventArgs(g, combo.Font, new System.Drawing.Rectangle(0, 0, 250, 20), 0, DrawItemState.None) });
                        pixels[(int)alignment] = Enumerable.Range(0, 250 * 20).Select(i => bmp.GetPixel(i % 250, i / 250)).ToList();
                    }
                Assert.Equal(pixels[0], pixels[1]);
            }
        }

        [Fact]
        public void ComboOnANumberColumnNeedsEveryWord()
        {
            var t = new DataTable();
            t.Columns.Add("Code", typeof(int)); t.Columns.Add("Name");
            t.Rows.Add(101, "x a"); t.Rows.Add(202, "y b"); t.Rows.Add(12, "z");
            var bs = new BindingSource(t, null);
            var combo = new MultiColumnComboBox(new System.ComponentModel.Container()) { Width = 200, DisplayMember2 = "Name" };
            combo.DataSource = bs; combo.DisplayMember = "Code"; combo.ValueMember = "Code";
            using (var ui = new Ui(combo))
            {
                ui.Focus(combo);
                ui.Type("1 a");
                Assert.Equal(new[] { 101 }, bs.Cast<DataRowView>().Select(r => (int)r["Code"]));
            }
        }
    }
}
