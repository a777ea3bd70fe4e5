using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace DatabaseSynchronizer
{
    /// <summary>
    /// A check box cell whose ticked and unticked values are its column's TrueValue and FalseValue, as
    /// Windows Forms keeps them: Mono's own cell knows only true and false (it draws any other value
    /// unticked and stores true or false when clicked).
    /// </summary>
    public class CheckBoxValueCell : DataGridViewCheckBoxCell
    {
        private bool Ticked => TrueValue != null ? Equals(Value, TrueValue) : Value is bool b && b;

        protected override void OnContentClick(DataGridViewCellEventArgs e)
        {
            if (!ReadOnly)
                Value = Ticked ? FalseValue : TrueValue;
        }

        protected override void OnKeyUp(KeyEventArgs e, int rowIndex)
        {
            if (!ReadOnly && e.KeyData == Keys.Space)
                Value = Ticked ? FalseValue : TrueValue;
        }

        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates cellState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            base.Paint(graphics, clipBounds, cellBounds, rowIndex, cellState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts & ~DataGridViewPaintParts.ContentForeground);
            if ((paintParts & DataGridViewPaintParts.ContentForeground) != 0)
                CheckBoxRenderer.DrawCheckBox(graphics, new Point(cellBounds.X + (cellBounds.Width - 13) / 2, cellBounds.Y + (cellBounds.Height - 13) / 2),
                    Ticked ? CheckBoxState.CheckedNormal : CheckBoxState.UncheckedNormal);
        }
    }
}
