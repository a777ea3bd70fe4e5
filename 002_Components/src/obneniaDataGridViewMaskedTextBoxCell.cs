/*
 * Adds a DataGridView column whose cells edit through a MaskedTextBox and display numbers with
 * group separators. The cell formats with N0, can hide every value behind four asterisks, and
 * passes the column's format provider to the editor. The editor strips commas from what it returns
 * to the grid. On leaving, it commits the edit itself when the text differs from the stored value.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Design;
using System.Drawing.Text;
using System.Drawing.Drawing2D;
using System.Windows;
using System.Data;

namespace Components
{
    public class obneniaDataGridViewMaskedTextBoxColumn : obneniaDataGridViewColumn
    {
        public obneniaDataGridViewMaskedTextBoxColumn()
        {
        }

        public override DataGridViewCell CellTemplate {
            get { return new obneniaDataGridViewMaskedTextBoxCell(); }
        }
        /// <summary>
        /// When true, every cell's display text is four asterisks regardless of its value.
        /// </summary>
        public bool UseStarCaracter { get; set; }
    }
    public class obneniaDataGridViewMaskedTextBoxCell : obneniaDataGridViewTextBoxCell
    {
        public obneniaDataGridViewMaskedTextBoxCell()
            : base()
        {
            // For numeric values, N0 shows whole numbers with group separators and no decimals.
            // For example, 1234567.8 displays as 1,234,568 under a culture that uses commas.
            base.Style.Format = "N0";
        }
        public override void InitializeEditingControl(int rowIndex , object initialFormattedValue , DataGridViewCellStyle dataGridViewCellStyle)
        {
            // Returns without initialising when the grid's current editor is a different control
            // type.
            if (!(DataGridView.EditingControl is obneniaDataGridViewMaskedTextBoxEditingControl)) return;
            base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
            obneniaDataGridViewMaskedTextBoxEditingControl dgvMaskedTextBox = DataGridView.EditingControl as obneniaDataGridViewMaskedTextBoxEditingControl;
            // Requires the owning column to be the masked text box column, whose default style
            // supplies the format provider.
            dgvMaskedTextBox.FormatProvider = (OwningColumn as obneniaDataGridViewMaskedTextBoxColumn).DefaultCellStyle.FormatProvider;
        }
        protected override void OnKeyPress(KeyPressEventArgs e, int rowIndex)
        {
            base.OnKeyPress(e, rowIndex);
        }
        protected override object GetValue(int rowIndex)
        {
            return base.GetValue(rowIndex);
        }
        protected override bool SetValue(int rowIndex, object value)
        {
            return base.SetValue(rowIndex, value);
        }
        protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle, System.ComponentModel.TypeConverter valueTypeConverter, System.ComponentModel.TypeConverter formattedValueTypeConverter, DataGridViewDataErrorContexts context)
        {
            // The value is replaced before formatting, so the real value never reaches the display
            // text; four asterisks are shown whatever the value's length.
            if ((OwningColumn as obneniaDataGridViewMaskedTextBoxColumn).UseStarCaracter == true) value = new String('*', 4);
            return base.GetFormattedValue(value, rowIndex, ref cellStyle, valueTypeConverter, formattedValueTypeConverter, context);
        }
        public override Type EditType
        {
            get { return typeof(obneniaDataGridViewMaskedTextBoxEditingControl); }
        }

    }
    public class obneniaDataGridViewMaskedTextBoxEditingControl : System.Windows.Forms.MaskedTextBox, IDataGridViewEditingControl
    {
        private DataGridView dataGridView;
        private int rowIndex;
        private bool valueChanged = false;
        public obneniaDataGridViewMaskedTextBoxEditingControl()
        {
            // Starts right-to-left; ApplyCellStyleToEditingControl later switches this to Inherit
            // when the grid applies the cell style.
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
        }

        public object EditingControlFormattedValue
        {
            // Commas are stripped from what the grid reads back, so "1,234" is returned as "1234".
            // The setter turns null into an empty string.
            get { return Text.Replace("," , ""); }
            set { Text = (value ?? "").ToString(); }
        }
        public object GetEditingControlFormattedValue(
            DataGridViewDataErrorContexts context)
        {
            // Use the default control value.
            return EditingControlFormattedValue;
        }
        public void ApplyCellStyleToEditingControl(
            DataGridViewCellStyle dataGridViewCellStyle)
        {
            this.Font = dataGridViewCellStyle.Font;
            this.ForeColor = dataGridViewCellStyle.ForeColor;
            this.BackColor = dataGridViewCellStyle.BackColor;
            this.BorderStyle = BorderStyle.None;
            this.BorderStyle = BorderStyle.None;
            this.RightToLeft = System.Windows.Forms.RightToLeft.Inherit;
            // Sets the font height from the shared grid row height rather than from the cell
            // style's font size.
            this.FontHeight = CMP.RowTemplateHeight;
        }
        public int EditingControlRowIndex
        {
            get { return rowIndex; }
            set { rowIndex = value; }
        }

        public bool EditingControlWantsInputKey(
            Keys key, bool dataGridViewWantsInputKey)
        {
            // Only Ctrl, PageUp, PageDown, End and Home stay with the editor; all other keys,
            // arrows included, are left to the grid.
            switch (key & Keys.KeyCode)
            {
                case Keys.ControlKey:
                case Keys.PageUp:
                case Keys.PageDown:
                case Keys.End:
                case Keys.Home:
                    return true;
            }
            
                return false;
            
        }

        public void PrepareEditingControlForEdit(bool selectAll)
        {
            // Do nothing.
        }

        public bool RepositionEditingControlOnValueChange
        {
            get { return false; }
        }

        public System.Windows.Forms.DataGridView EditingControlDataGridView
        {
            get { return dataGridView; }
            set { dataGridView = value; }
        }


        public bool EditingControlValueChanged
        {
            get { return valueChanged; }
            set { valueChanged = value; }
        }

        public Cursor EditingPanelCursor
        {
            get { return base.Cursor; }
        }


        protected override void OnPreviewKeyDown(PreviewKeyDownEventArgs e)
        {
            base.OnPreviewKeyDown(e);
        }
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
         }
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
        }
        protected override void OnTextChanged(System.EventArgs e)
        {
            base.OnTextChanged(e);
        }

        protected override void OnValidated(System.EventArgs e)
        {
            base.OnValidated(e);
        }
        protected override void OnEnter(System.EventArgs e)
        {
            base.OnEnter(e);
        }
        /// <summary>
        /// Requires the grid to be a obneniaDataGridView; commas and spaces are ignored when comparing,
        /// so "1,234" equals "1234".
        /// </summary>
        protected override void OnLeave(System.EventArgs e)
        {
            var dgv = (EditingControlDataGridView as obneniaDataGridView);
            // The stored value is compared as a string, with null counting as empty.
            var val = (dgv.CurrentCell.Value ?? "").ToString() ;
            var val2 = this.Text.Replace(",", "").Trim();
            if (val != val2)
            {
                valueChanged = true;
                // A text change marks the edit as changed, raises Validating, and tells the grid
                // the cell is dirty before committing.
                OnValidating(new CancelEventArgs());
                EditingControlDataGridView.NotifyCurrentCellDirty(valueChanged);
            }
            // EndEdit commits whenever the flag is set, including when it was set elsewhere. The
            // flag is then reset for the next edit.
            if (valueChanged) {EditingControlDataGridView.EndEdit(); valueChanged = false;  }
        }
    }
}
