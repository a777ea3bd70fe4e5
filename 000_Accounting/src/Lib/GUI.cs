using System.Drawing;
using System.Windows.Forms;
using Components;

namespace Lib
{
    /// <summary>The common look of grids and columns.</summary>
    public static class GUI
    {
        public const int W050 = 50, W075 = 75, W100 = 100;
        public static string RialFormat = "#,##0";

        /// <summary>
        /// Styles a grid: right to left, alternating rows in altColor, whole-row selection for a
        /// list (fullRowSelect). Its read-only state stays the designer's (the navigator's edit
        /// mode changes it).
        /// </summary>
        public static void SetDataGridView(DataGridView dgv, bool fullRowSelect, Color altColor, bool autoSizeColumns = false)
        {
            dgv.RightToLeft = RightToLeft.Yes;
            if (fullRowSelect) dgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgv.AllowUserToResizeRows = false;
            dgv.BackgroundColor = SystemColors.Control;
            dgv.AlternatingRowsDefaultCellStyle.BackColor = altColor;
            dgv.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgv.EnableHeadersVisualStyles = false;
            if (autoSizeColumns) dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
        }

        public static string GetDecimalFormat(int decimals)
        {
            return decimals <= 0 ? "#,##0" : "#,##0." + new string('#', decimals);
        }

        /// <summary>Sets a grid's read-only state; a keyboard grid through its own ReadOnly, which also sets its edit mode.</summary>
        public static void SetReadOnly(DataGridView dgv, bool readOnly)
        {
            var o = dgv as obneniaDataGridView;
            if (o != null) o.ReadOnly = readOnly; else dgv.ReadOnly = readOnly;
        }

        public static void SetHidenColumn(DataGridViewColumn col) { col.Visible = false; }

        public static void SetCustomizeColumn(DataGridViewColumn col, bool readOnly, string header, int width, CMP.CellKeyPress keyPress)
        {
            col.ReadOnly = readOnly;
            col.HeaderText = header;
            col.Width = width;
            var oc = col as obneniaDataGridViewColumn;
            if (oc != null) oc.CellKeyPress = keyPress;
        }

        /// <summary>A code column with a picker button: click runs with the cell's text and row.</summary>
        public static void SetTextAndButtonColumn(DataGridViewColumn col, bool readOnly, string header, int width, CMP.CellKeyPress keyPress, int buttonWidth, TextAndButtonControl.ButtonClick click)
        {
            SetCustomizeColumn(col, readOnly, header, width, keyPress);
            var c = col as obneniaDataGridViewTextAndButtonColumn;
            if (c != null) { c.ButtonWidth = buttonWidth; c.OnButtonClick = click; }
        }

        /// <summary>A code column with a picker button and a name label: click runs with the cell's text and row.</summary>
        public static void SetTextAndButtonAndLabelColumn(DataGridViewColumn col, bool readOnly, string header, int width, CMP.CellKeyPress keyPress, int buttonWidth, TextAndButtonAndLabelControl.ButtonClick click)
        {
            SetCustomizeColumn(col, readOnly, header, width, keyPress);
            var c = col as obneniaDataGridViewTextAndButtonAndLabelColumn;
            if (c != null) { c.ButtonWidth = buttonWidth; c.OnButtonClick = click; }
        }

        public static void SetAmountColumn(DataGridViewColumn col, bool readOnly, string header, int width)
        {
            col.ReadOnly = readOnly; col.HeaderText = header; col.Width = width;
            col.DefaultCellStyle.Format = CMP.DecimalFormat;
            col.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
        }

        public static void SetPriceColumn(DataGridViewColumn col, bool readOnly, string header, int width)
        {
            col.ReadOnly = readOnly; col.HeaderText = header; col.Width = width;
            col.DefaultCellStyle.Format = CMP.PriceFormat;
            col.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
        }

        /// <summary>Lets a text box take digits and one decimal point only.</summary>
        public static void DigitizeWithDecimalPoint(TextBox tb)
        {
            tb.KeyPress += (s, e) =>
            {
                if (char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar)) return;
                if (e.KeyChar == '.' && !tb.Text.Contains(".")) return;
                e.Handled = true;
            };
        }

        /// <summary>A width scaled for the form font: w, doubled when wide.</summary>
        public static int SZ(int w, bool wide) { return wide ? w * 2 : w; }
    }
}
