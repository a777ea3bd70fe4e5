/*
 * In-cell date editor that fits the year, month and day boxes of obneniaDateTextbox into the
 * grid's editing-control contract. The Date string is the formatted value. Reading it through
 * GetEditingControlFormattedValue also writes it into the current cell when the two differ. Text
 * changes pull the cell's value back into the editor. Validation keeps focus in the editor until
 * the three boxes form a valid date or are all empty.
 */
using System;
using System.Windows.Forms;
using System.Linq;

namespace Components
{
    /// <summary>
    /// In-cell editor for date cells, built on obneniaDateTextbox; every keystroke in the three
    /// date boxes is forwarded to the grid's CellKeyPress handler.
    /// </summary>
    public class obneniaDataGridViewDateTextBoxEditingControl : obneniaDateTextbox, IDataGridViewEditingControl
    {
        /// <summary>
        /// Grid hosting the editor, assigned through EditingControlDataGridView; every grid call
        /// below casts it to obneniaDataGridView.
        /// </summary>
        DataGridView dataGridView;
        int rowIndex;
        bool valueChanged = false;

        public obneniaDataGridViewDateTextBoxEditingControl()
        {
            // All three boxes share one handler, so key downs in any part reach the grid the same
            // way.
            tbYear.KeyDown += tbYear_KeyPress;
            tbMonth.KeyDown += tbYear_KeyPress;
            tbDay.KeyDown += tbYear_KeyPress;
        }

        public object EditingControlFormattedValue
        {
            get
            {
                return Date;
            }
            set
            {
                Date = (value == null ? "" : value).ToString();
            }
        }

        /// <summary>
        /// Has a side effect: if the current cell's value, with null read as "", differs from Date,
        /// the cell is overwritten with Date before the value is returned.
        /// </summary>
        public object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context)
        {
            if ((((EditingControlDataGridView as obneniaDataGridView).CurrentCell.Value == null ? "" : (EditingControlDataGridView as obneniaDataGridView).CurrentCell.Value).ToString()) != this.Date)
                (EditingControlDataGridView as obneniaDataGridView).CurrentCell.Value = Date;
            return EditingControlFormattedValue;
        }

        public void ApplyCellStyleToEditingControl(DataGridViewCellStyle dataGridViewCellStyle)
        {
            this.Font = dataGridViewCellStyle.Font;
            this.ForeColor = dataGridViewCellStyle.ForeColor;
            this.BackColor = dataGridViewCellStyle.BackColor;
        }

        public int EditingControlRowIndex
        {
            get
            {
                return rowIndex;
            }
            set
            {
                rowIndex = value;
            }
        }

        /// <summary>
        /// Returning false hands a key to the grid. Right goes to the grid only from the day box
        /// and Left only from the year box; elsewhere they stay in the editor. Ctrl, Page Up, Page
        /// Down, Home and End stay in the editor; Up and every other key go to the grid.
        /// </summary>
        public bool EditingControlWantsInputKey(
            Keys key, bool dataGridViewWantsInputKey)
        {
            switch (key & Keys.KeyCode)
            {
                case Keys.Right: return (tbDay.Focused ? false : true);
                case Keys.Left: return (tbYear.Focused ? false : true);
                case Keys.ControlKey:
                case Keys.Prior:
                case Keys.Next:
                case Keys.End:
                case Keys.Home:
                    return true;
                case Keys.Up: return false;
                default:
                    break;
            }
            return false;
        }

        public void PrepareEditingControlForEdit(bool selectAll)
        {
            // No preparation needs to be done.
        }

        public bool RepositionEditingControlOnValueChange
        {
            get
            {
                return false;
            }
        }

        public DataGridView EditingControlDataGridView
        {
            get
            {
                return dataGridView;
            }
            set
            {
                dataGridView = value;
            }
        }

        public bool EditingControlValueChanged
        {
            get
            {
                return valueChanged;
            }
            set
            {
                valueChanged = value;
            }
        }

        public Cursor EditingPanelCursor
        {
            get
            {
                return base.Cursor;
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);

            //Notify the DataGridView that the contents of the cell have changed.
            valueChanged = true;
            // When the cell has a value and it differs from the text, the editor reloads the
            // cell's value, so the cell value wins over typed text.
            if ((EditingControlDataGridView as obneniaDataGridView).CurrentCell.Value != null
                && (EditingControlDataGridView as obneniaDataGridView).CurrentCell.Value.ToString() != this.Date)
                this.Date = (EditingControlDataGridView as obneniaDataGridView).CurrentCell.Value.ToString();
        }

        /// <summary>
        /// After the base handling, the key code is cast to a char and sent to the grid's handler,
        /// so the handler receives key codes rather than typed characters; the delegate is set to
        /// DataGrid_OnCellKeyPress on first use.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);

            if ((EditingControlDataGridView as obneniaDataGridView).CellKeyPress == null)
                (EditingControlDataGridView as obneniaDataGridView).CellKeyPress = (EditingControlDataGridView as obneniaDataGridView).DataGrid_OnCellKeyPress;

            (EditingControlDataGridView as obneniaDataGridView).CellKeyPress(this, new KeyPressEventArgs((char)e.KeyCode));
            
        }


        /// <summary>
        /// Handles KeyDown for each of the three boxes and forwards the key code the same way as
        /// OnKeyDown.
        /// </summary>
        private void tbYear_KeyPress(object sender, KeyEventArgs e)
        {
            if ((EditingControlDataGridView as obneniaDataGridView).CellKeyPress == null)
                (EditingControlDataGridView as obneniaDataGridView).CellKeyPress = (EditingControlDataGridView as obneniaDataGridView).DataGrid_OnCellKeyPress;

            (EditingControlDataGridView as obneniaDataGridView).CellKeyPress(this, new KeyPressEventArgs((char)e.KeyCode));
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// A false result cancels validation, which keeps focus in the editor, and shows an error
        /// box with right-to-left reading.
        /// </summary>
        protected override void OnValidating(System.ComponentModel.CancelEventArgs e)
        {
            
            e.Cancel = ! DateValidation();
            if(e.Cancel)  MessageBox.Show("تاریخ وارده صحیح نمی‌باشد.", "خطا", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, MessageBoxOptions.RtlReading);
            base.OnValidating(e);
        }

        /// <summary>
        /// Unparsable boxes read as 0, since TryParse writes 0 on failure; blank boxes therefore
        /// sum to 0 and count as a valid empty date. Month must be 1 to 12.
        /// </summary>
        private bool DateValidation()
        {
            int day = 1;
            int month = 1;
            int year = 1;
            bool dayValid = false;
            bool monthValid = false;

            Int32.TryParse(this.tbMonth.Text, out month);
            Int32.TryParse(this.tbDay.Text, out day);
            Int32.TryParse(this.tbYear.Text, out year);

            if (month + day + year == 0)
                return true;

            if (month > 0 && month < 13)
                monthValid = true;
            // Non-Gregorian mode: months 1 to 6 allow days 1 to 31, months 7 to 12 allow days 1 to
            // 30.
            if (!CMP.IsGregorianDate)
            {
                if (month > 0 && month < 7)
                    if (day > 0 && day < 32)
                        dayValid = true;
                if (month > 6 && month < 13)
                    if (day > 0 && day < 31)
                        dayValid = true;
            }
            else
            {
                // Gregorian rules: February allows days 1 to 28, and 29 in leap years.
                if (month > 0 && new int[] { 1, 3, 5, 7, 8, 10, 12 }.Any(x => x == month))
                {
                    if (day > 0 && day < 32)
                        dayValid = true;
                }
                else if (month == 2 && day > 0 && day < (year > 0 && year < 10000 && DateTime.IsLeapYear(year) ? 30 : 29))
                    dayValid = true;
                else if (new int[] { 4, 6, 9, 11 }.Any(x => x == month))
                    if (day > 0 && day < 31)
                        dayValid = true;
            }
            // Both parts must pass. In Gregorian mode the February limit calls DateTime.IsLeapYear
            // only for years 1 to 9999, the range it accepts, so 2024/02/29 passes, 2023/02/29
            // fails, and a year outside that range gets 28 days.
            return dayValid && monthValid;

        }
    }
}
