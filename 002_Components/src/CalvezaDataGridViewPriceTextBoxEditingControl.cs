/*
 * Edits a price cell inside a DataGridView using CalvezaPrice's key filtering and reformatting.
 * The grid puts text in through EditingControlFormattedValue and reads it back with separators
 * stripped. On each text change the control reloads WithDecimal and WithCurrency from the current
 * column before CalvezaPrice reformats. OnValidating and OnLeave commit the edit: they compare the
 * text with CurrentCell.Value, write the comma-free text (or "0") into the cell and call EndEdit,
 * and valueChanged is what lets OnValidating write.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Components {
    /// <summary>
    /// Grid editing control built on CalvezaPrice, so the grid edits with the same formatting and
    /// shortcut keys as the standalone box.
    /// </summary>
    public class CalvezaDataGridViewPriceTextBoxEditingControl : CalvezaPrice, IDataGridViewEditingControl {
        DataGridView dataGridView;
        int rowIndex;
        /// <summary>
        /// Set by the grid through EditingControlValueChanged and forced by OnLeave. OnValidating
        /// writes the cell only while it is true, and OnLeave clears it after ending the edit.
        /// </summary>
        bool valueChanged = false;

        public CalvezaDataGridViewPriceTextBoxEditingControl() { RightToLeft = RightToLeft.Yes; }

        #region IDataGridViewEditingControl	Members
        public object EditingControlFormattedValue {
            // Commas are stripped so the grid parses "1,234" as "1234"; a null value sets empty
            // text.
            get { return this.Text.Replace(",", ""); }
            set { Text = (value ?? "").ToString(); }
        }

        public object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context) { return EditingControlFormattedValue; }

        public void ApplyCellStyleToEditingControl(DataGridViewCellStyle dataGridViewCellStyle) {
            this.Font = dataGridViewCellStyle.Font;
            this.ForeColor = dataGridViewCellStyle.ForeColor;
            this.BackColor = dataGridViewCellStyle.BackColor;
            this.BorderStyle = BorderStyle.None;
            this.BorderStyle = BorderStyle.None;
            // Inherit replaces the RightToLeft.Yes set in the constructor once the grid applies a
            // style.
            this.RightToLeft = RightToLeft.Inherit;
            this.FontHeight = CMP.RowTemplateHeight;
        }
        public int EditingControlRowIndex { get => rowIndex; set => rowIndex = value; }
        /// <summary>
        /// Returning true keeps these keys in the text box instead of letting the grid act on them,
        /// so Home and End move the caret rather than the current cell. The control claims no other
        /// key.
        /// </summary>
        public bool EditingControlWantsInputKey(Keys key, bool dataGridViewWantsInputKey) {
            switch (key & Keys.KeyCode) {
                case Keys.ControlKey:
                case Keys.PageUp:
                case Keys.PageDown:
                case Keys.End:
                case Keys.Home:
                case Keys.Decimal:
                case Keys.OemPeriod:
                    return true;
            }
            return false;
        }
        public void PrepareEditingControlForEdit(bool selectAll) {
        }
        public bool RepositionEditingControlOnValueChange => false;
        public DataGridView EditingControlDataGridView { get => dataGridView; set => dataGridView = value; }
        public bool EditingControlValueChanged { get => valueChanged; set => valueChanged = value; }
        public Cursor EditingPanelCursor => base.Cursor;
        #endregion

        protected override void OnPreviewKeyDown(PreviewKeyDownEventArgs e) {
            base.OnPreviewKeyDown(e);
        }
        protected override void OnKeyDown(KeyEventArgs e) {
            // Digits and the decimal keys pressed without modifiers return here with Handled set
            // and skip base.OnKeyDown. As a result neither the KeyDown handlers (including
            // CalvezaPrice's numpad-decimal shortcut) nor the grid forwarding run for them.
            if (ModifierKeys == Keys.None && ((e.KeyCode >= Keys.D0 && e.KeyCode <= Keys.D9) || e.KeyCode == Keys.Decimal || e.KeyCode == Keys.OemPeriod)) {
                e.Handled = true;
                return;
            }

            base.OnKeyDown(e);

            // The grid's CellKeyPress is filled on first use with its own DataGrid_OnCellKeyPress.
            // Every other key is then forwarded with its key code cast to a char, so Keys.Enter
            // arrives as '\r'.
            if ((EditingControlDataGridView as obneniaDataGridView).CellKeyPress == null) (EditingControlDataGridView as obneniaDataGridView).CellKeyPress = new KeyPressEventHandler((EditingControlDataGridView as obneniaDataGridView).DataGrid_OnCellKeyPress);
            (EditingControlDataGridView as obneniaDataGridView).CellKeyPress(this, new KeyPressEventArgs((char)e.KeyCode));
        }
        protected override void OnKeyPress(KeyPressEventArgs e) {
            base.OnKeyPress(e);
        }
        protected override void OnTextChanged(EventArgs e) {
            // While a non-price column is current, a text change stops here before
            // base.OnTextChanged, so no reformatting, tooltip or TextChanged event happens.
            if (!(EditingControlDataGridView.Columns[EditingControlDataGridView.CurrentCell.ColumnIndex] is CalvezaDataGridViewPriceTextBoxColumn)) return;
            WithDecimal = (EditingControlDataGridView.Columns[EditingControlDataGridView.CurrentCell.ColumnIndex] as CalvezaDataGridViewPriceTextBoxColumn).WithDecimal;
            WithCurrency = (EditingControlDataGridView.Columns[EditingControlDataGridView.CurrentCell.ColumnIndex] as CalvezaDataGridViewPriceTextBoxColumn).WithCurrency || CMP.AppIsEn;
            base.OnTextChanged(e);
        }
        protected override void OnValidating(System.ComponentModel.CancelEventArgs e) {
            // Acts only when the edited row is still the grid's current row.
            if (EditingControlRowIndex != (EditingControlDataGridView as obneniaDataGridView).CurrentCell.RowIndex) return;
            if (valueChanged && ((EditingControlDataGridView as obneniaDataGridView).CurrentCell.Value ?? "").ToString() != Text.Replace(",", "").Trim()) {
                // One leading '0' is dropped before writing, so "05" is stored as "5". Empty text
                // is stored as "0", and any exception from setting Value is swallowed.
                if (Text.StartsWith("0")) Text = Text.Substring(1);
                var txt = Text.Replace(",", "").Trim();
                try {
                    if ( (EditingControlDataGridView as obneniaDataGridView).CurrentCell.Value != (object)(txt != "" ? txt : "0")) 
                        (EditingControlDataGridView as obneniaDataGridView).CurrentCell.Value = (txt != "" ? txt : "0");
                } catch { }
            }
            base.OnValidating(e);
            // EndEdit runs on every pass that gets past the row check, whether or not a value was
            // written.
            dataGridView.EndEdit();
        }
        protected override void OnValidated(EventArgs e) { base.OnValidated(e); }
        protected override void OnEnter(EventArgs e) {
            base.OnEnter(e);
        }
        protected override void OnLeave(EventArgs e) {
            // Leaving with text that differs from the cell forces valueChanged, runs the write in
            // OnValidating and marks the cell dirty. base.OnLeave is not called, so CalvezaPrice's
            // Leave handler and tooltip hiding do not run here.
            if (((EditingControlDataGridView as obneniaDataGridView).CurrentCell.Value ?? "").ToString() != Text.Replace(",", "").Trim()) {
                valueChanged = true;
                OnValidating(new System.ComponentModel.CancelEventArgs(false));
                EditingControlDataGridView.NotifyCurrentCellDirty(valueChanged);
            }
            if (valueChanged) {
                EditingControlDataGridView.EndEdit();
                valueChanged = false;
            }
        }
    }
}
