using System.Windows.Forms;

namespace Components
{
    /// <summary>
    /// The text cell the Components cells derive from (the name binds here before the
    /// System.Windows.Forms one). Under Mono, DataGridViewTextBoxCell.InitializeEditingControl puts a
    /// plain text box in place of the cell's own editor (its EditType); this keeps the cell's own editor
    /// and sets it up as .NET does: the editor learns its grid and row, a TextBox editor gets the
    /// formatted text, and every editor the cell style. Mono hides a focused editor without first
    /// focusing the grid, as .NET does, so focus left the form and the cell stayed in edit mode
    /// (drawn blank): the grid takes the focus first.
    /// </summary>
    public class DataGridViewTextBoxCell : System.Windows.Forms.DataGridViewTextBoxCell
    {
        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            Control ctl = DataGridView == null ? null : DataGridView.EditingControl;
            if (ctl == null || ctl.GetType() == typeof(DataGridViewTextBoxEditingControl))
            {
                base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
                return;
            }
            IDataGridViewEditingControl ec = ctl as IDataGridViewEditingControl;
            if (ec != null)
            {
                ec.EditingControlDataGridView = DataGridView;
                ec.EditingControlRowIndex = rowIndex;
            }
            TextBox tb = ctl as TextBox;
            if (tb != null)
            {
                tb.BorderStyle = BorderStyle.None;
                tb.MaxLength = MaxInputLength;
                tb.Text = initialFormattedValue as string ?? "";
            }
            if (ec != null)
                ec.ApplyCellStyleToEditingControl(dataGridViewCellStyle);
        }

        public override void DetachEditingControl()
        {
            if (DataGridView != null && DataGridView.EditingControl != null && DataGridView.EditingControl.ContainsFocus)
                DataGridView.Focus();
            base.DetachEditingControl();
        }
    }
}
