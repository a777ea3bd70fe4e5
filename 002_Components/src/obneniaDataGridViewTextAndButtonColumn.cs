using System;
using System.Windows.Forms;

namespace Components
{
    /// <summary>
    /// A grid column whose cells are edited in a TextAndButtonControl: the button calls
    /// OnButtonClick with the cell's text and row; Enability decides whether the text is typed.
    /// </summary>
    public class obneniaDataGridViewTextAndButtonColumn : obneniaDataGridViewColumn
    {
        public TextAndButtonControl.ButtonClick OnButtonClick;
        public TextAndButtonControl.EnableMode Enability = TextAndButtonControl.EnableMode.Writable;
        public int ButtonWidth { get; set; }
        public string ButtonText { get; set; } = "";
        public bool AllowLeftEmpty { get; set; }

        public obneniaDataGridViewTextAndButtonColumn()
        {
            CellTemplate = new obneniaDataGridViewTextAndButtonCell();
        }

        public override object Clone()
        {
            var c = (obneniaDataGridViewTextAndButtonColumn)base.Clone();
            c.OnButtonClick = OnButtonClick; c.Enability = Enability; c.ButtonWidth = ButtonWidth;
            c.ButtonText = ButtonText; c.AllowLeftEmpty = AllowLeftEmpty; c.CellKeyPress = CellKeyPress;
            return c;
        }
    }

    public class obneniaDataGridViewTextAndButtonCell : DataGridViewTextBoxCell
    {
        public override Type EditType { get { return typeof(obneniaDataGridViewTextAndButtonEditingControl); } }

        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
            var ctl = DataGridView.EditingControl as obneniaDataGridViewTextAndButtonEditingControl;
            var col = OwningColumn as obneniaDataGridViewTextAndButtonColumn;
            if (ctl == null || col == null) return;
            ctl.Text = (initialFormattedValue ?? "").ToString();
            ctl.RowIndex = rowIndex;
            ctl.OnButtonClick = col.OnButtonClick;
            ctl.ButtonWidth = col.ButtonWidth;
            ctl.ButtonText = col.ButtonText;
            ctl.AllowLeftEmpty = col.AllowLeftEmpty;
            ctl.Enability = col.Enability;
            ctl.EditingControlValueChanged = false;
        }
    }

    /// <summary>The editor of obneniaDataGridViewTextAndButtonCell.</summary>
    public class obneniaDataGridViewTextAndButtonEditingControl : TextAndButtonControl, IDataGridViewEditingControl
    {
        public obneniaDataGridViewTextAndButtonEditingControl()
        {
            TextChange += (s, e) =>
            {
                EditingControlValueChanged = true;
                EditingControlDataGridView?.NotifyCurrentCellDirty(true);
            };
        }

        public DataGridView EditingControlDataGridView { get; set; }
        public int EditingControlRowIndex { get; set; }
        public bool EditingControlValueChanged { get; set; }
        public object EditingControlFormattedValue { get { return Text; } set { Text = (value ?? "").ToString(); } }
        public Cursor EditingPanelCursor { get { return Cursor; } }
        public bool RepositionEditingControlOnValueChange { get { return false; } }

        public object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context) { return Text; }

        public void ApplyCellStyleToEditingControl(DataGridViewCellStyle style)
        {
            Font = textbox1.Font = style.Font;
            textbox1.ForeColor = style.ForeColor;
            textbox1.BackColor = BackColor = style.BackColor;
        }

        /// <summary>Left and Right stay in the text; Enter, Tab and the rows' keys go to the grid.</summary>
        public bool EditingControlWantsInputKey(Keys key, bool dataGridViewWantsInputKey)
        {
            switch (key & Keys.KeyCode)
            {
                case Keys.Left: return textbox1.SelectionStart < textbox1.TextLength;
                case Keys.Right: return textbox1.SelectionStart > 0;
                case Keys.Home: case Keys.End: case Keys.Delete: return true;
                case Keys.Up: case Keys.Down: case Keys.Enter: case Keys.Tab: case Keys.PageUp: case Keys.PageDown: return false;
            }
            return !dataGridViewWantsInputKey;
        }

        public void PrepareEditingControlForEdit(bool selectAll)
        {
            textbox1.Select();
            if (selectAll) textbox1.SelectAll(); else textbox1.SelectionStart = textbox1.TextLength;
        }
    }
}
