using System;
using System.Windows.Forms;

namespace Components
{
    /// <summary>
    /// The editor of obneniaDataGridViewAutoCompleteTextAndButtonCell in an obneniaDataGridView.
    /// </summary>
    public class obneniaDataGridViewAutoCompleteTextAndButtonEditingControl : AutoCompleteTextAndButtonControl, IDataGridViewEditingControl
    {
        private DataGridView dataGridView;
        private int rowIndex;
        private bool valueChanged = false;

        public obneniaDataGridViewAutoCompleteTextAndButtonEditingControl()
            : base()
        {
            TextChange += new EventHandler(obneniaDataGridViewAutoCompleteTextAndButtonEditingControl_TextChange);
        }

        void obneniaDataGridViewAutoCompleteTextAndButtonEditingControl_TextChange(object sender, EventArgs e)
        {
            valueChanged = true;
            if (dataGridView != null) dataGridView.NotifyCurrentCellDirty(true);
        }

        #region IDataGridViewEditingControl Members

        public object EditingControlFormattedValue
        {
            get { return this.Text; }
            set { this.Text = (value ?? "").ToString(); }
        }

        public object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context)
        {
            return this.EditingControlFormattedValue;
        }

        public void ApplyCellStyleToEditingControl(DataGridViewCellStyle dataGridViewCellStyle)
        {
            this.Font = dataGridViewCellStyle.Font;
            this.ForeColor = dataGridViewCellStyle.ForeColor;
            this.BackColor = dataGridViewCellStyle.BackColor;
        }

        public int EditingControlRowIndex
        {
            get { return rowIndex; }
            set { rowIndex = value; }
        }

        /// <summary>
        /// Up and Down stay in the box while the suggestion list is open; Enter, Tab and the
        /// arrows otherwise go to the grid.
        /// </summary>
        public bool EditingControlWantsInputKey(Keys key, bool dataGridViewWantsInputKey)
        {
            switch (key & Keys.KeyCode)
            {
                case Keys.Up:
                case Keys.Down:
                    return textbox1.sugBox.Visible;
                case Keys.Left:
                    return textbox1.SelectionStart < textbox1.TextLength;
                case Keys.Right:
                    return textbox1.SelectionStart > 0;
                case Keys.Enter:
                case Keys.Tab:
                case Keys.PageUp:
                case Keys.PageDown:
                    return false;
            }
            return !dataGridViewWantsInputKey;
        }

        public void PrepareEditingControlForEdit(bool selectAll)
        {
            textbox1.Select();
            if (selectAll) textbox1.SelectAll(); else textbox1.SelectionStart = textbox1.TextLength;
        }

        public bool RepositionEditingControlOnValueChange
        {
            get { return false; }
        }

        public DataGridView EditingControlDataGridView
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
            get { return this.Cursor; }
        }

        #endregion
    }
}
