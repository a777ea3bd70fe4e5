/*
 * A DataGridView text cell whose editor is
 * obneniaDataGridViewAutoCompleteTextAndButtonEditingControl and whose value is always stored as a
 * string. When editing starts, it copies the owning column's Table, DisplayMember, button width
 * and text, click delegate and font into the editor, sets the text from the cell value, and calls
 * renderControl so the layout uses those sizes. When editing ends, it writes the editor's text
 * back into Value.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data.Common;

namespace Components
{
    public class obneniaDataGridViewAutoCompleteTextAndButtonCell : DataGridViewTextBoxCell
    {
        FlatStyle flatStyle = FlatStyle.Standard;
        ButtonState State = ButtonState.Normal;

        public obneniaDataGridViewAutoCompleteTextAndButtonCell()
            : base()
        { }
        protected override void OnKeyPress(KeyPressEventArgs e, int rowIndex)
        {
            base.OnKeyPress(e, rowIndex);

        }
        public override Type EditType
        {
            get
            {
                // The grid creates or reuses an editor of this type when the cell enters edit
                // mode.
                return typeof(obneniaDataGridViewAutoCompleteTextAndButtonEditingControl);
            }
        }
        public override Type ValueType
        {
            get
            {
                return  typeof(string);
            }
        }
        protected override bool SetValue(int rowIndex, object value)
        {
            try
            {
            // A null value is stored as "" and anything else as its ToString(); an exception makes
            // the method return false, meaning the value was not stored.
            return base.SetValue(rowIndex, (value ?? "").ToString());
            }
            catch { return false; }
        }
        public System.Windows.Forms.FlatStyle FlatStyle
        {
            get
            {
                return flatStyle;
            }
            set
            {
                if (value != FlatStyle)
                {
                    flatStyle = value;
                }
            }
        }
        ButtonState ButtonState
        {
            get
            {
                return State;
            }
            set
            {
                if (ButtonState != value)
                {
                    State = value;

                }
            }
        }
        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            // With any other kind of editor, the cell does no initialization at all.
            if (!(DataGridView.EditingControl is obneniaDataGridViewAutoCompleteTextAndButtonEditingControl)) return;
            string val = "";
            // The cell value is read before base initialization and assigned to tb.Text
            // afterwards, so the editor ends up showing the raw value.
            try { val = (Value ?? "").ToString(); }
            catch { val = null; }
            base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
            obneniaDataGridViewAutoCompleteTextAndButtonEditingControl tb = (DataGridView.EditingControl as obneniaDataGridViewAutoCompleteTextAndButtonEditingControl);
            obneniaDataGridViewAutoCompleteTextAndButtonColumn col=(OwningColumn as obneniaDataGridViewAutoCompleteTextAndButtonColumn);
            tb.TextChange += new EventHandler(tb_TextChange);
            int tw = 0;
            if (ColumnIndex >= 0)
                tw = col.ButtonWidth;
            // The editor takes the column's width and the row's height; renderControl uses these
            // when it lays out the inner text box and button.
            tb.Width = col.Width;
            tb.Height = OwningRow.Height;

            tb.textbox1.Table = col.Table;
            tb.textbox1.DisplayMember = col.DisplayMember;

            tb.ButtonWidth = col.ButtonWidth;
            tb.Text = val;
            tb.RowIndex = RowIndex;
            // The column's delegate is copied, so every cell in the column calls the same handler,
            // and tb.RowIndex tells the handler which row it came from.
            tb.OnButtonClick = col.OnButtonClick;
            tb.ButtonText = col.ButtonText;
            tb.Font = tb.textbox1.Font=OwningColumn.DefaultCellStyle.Font;
            // This must run after the sizes and ButtonWidth are set, because the layout is
            // computed from them.
            tb.renderControl();
            tb.textbox1.SelectionStart = 0;
        }

        void tb_TextChange(object sender, EventArgs e)
        {
            // The sender is the inner text box, which TextChange passes on as it is; its text is
            // copied into the grid's current editing control.
            if (DataGridView != null)
                DataGridView.EditingControl.Text = (sender as TextBox).Text;
        }

        public override void DetachEditingControl()
        {
            obneniaDataGridViewAutoCompleteTextAndButtonEditingControl tb = (DataGridView.EditingControl as obneniaDataGridViewAutoCompleteTextAndButtonEditingControl);
            // The edited text is committed before the editor is detached; exceptions from the base
            // detach are swallowed.
            Value = tb.Text;
            try
            {
                base.DetachEditingControl();
            }
            catch { }
        }

        public override void PositionEditingControl(bool setLocation, bool setSize, Rectangle cellBounds, Rectangle cellClip, DataGridViewCellStyle cellStyle, bool singleVerticalBorderAdded, bool singleHorizontalBorderAdded, bool isFirstDisplayedColumn, bool isFirstDisplayedRow)
        {
            base.PositionEditingControl(setLocation, setSize, cellBounds, cellClip, cellStyle, singleVerticalBorderAdded, singleHorizontalBorderAdded, isFirstDisplayedColumn, isFirstDisplayedRow);
        }
    }
}
