/*
 * Stores dates as centered strings. A digit key typed on a cell seeds a default date and appends
 * the digit before edit mode starts. Null values fall back to DefaultNewRowValue or an empty
 * string.
 */
using System;
using System.Windows.Forms;

namespace Components
{
    /// <summary>
    /// Grid cell for a date; editing happens in obneniaDataGridViewDateTextBoxEditingControl, which
    /// splits the value into year, month and day boxes.
    /// </summary>
    public class obneniaDataGridViewDateTextBoxCell : DataGridViewTextBoxCell
    {
        #region ConstructorsRegion
        public obneniaDataGridViewDateTextBoxCell()
            : base()
        {
            this.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
        }

        #endregion

        #region Override Methods Region
        protected override void OnKeyPress(KeyPressEventArgs e, int rowIndex)
        {
            base.OnKeyPress(e, rowIndex);
        }
        
        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            // Base setup runs only when the grid's current editor is the date editor; otherwise
            // the call does nothing.
            if (!(this.DataGridView.EditingControl is obneniaDataGridViewDateTextBoxEditingControl))
                return;
            string textBoxText;
            try
            {
                textBoxText = (this.Value == null ? "" : this.Value).ToString();
            }
            
            catch (Exception)
            {
                textBoxText = null;
            }
            base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
            var editingControl = this.DataGridView.EditingControl as obneniaDataGridViewDateTextBoxEditingControl;
        }

        /// <summary>
        /// Space enters edit mode with the value unchanged. Numeric-pad codes (96 upward) are
        /// shifted down by 48 to the matching digit, so NumPad7 (103) gives '7'; top-row codes 49
        /// to 58 are used as they are. Any other key returns false and leaves the value alone.
        /// </summary>
        public override bool KeyEntersEditMode(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Space)
                return true;
            string text = "";
            var kc = (int)e.KeyCode;
            if (kc >= 48 + 48 && kc < 59 + 48)
                text = ((char)(kc - 48)).ToString();
            else if (kc > 48 && kc < 59)
                text = ((char)kc).ToString();
            else return false;
            // An empty value is seeded with "0001/01/01"; the first six characters are kept and
            // the digit appended, so typing 5 gives "0001/05".
            this.Value = (this.Value == null ? "" : this.Value.ToString()) == "" ? "0001/01/01" : this.Value;
            this.Value = this.Value.ToString().Substring(0, 6) + text;
            return true;
        }

        public override Type EditType
        {
            get { return typeof(obneniaDataGridViewDateTextBoxEditingControl); }
        }

        public override Type ValueType
        {
            get
            {
                return typeof(string);
            }
        }

        /// <summary>
        /// A null value falls back to DefaultNewRowValue, then to an empty string; empty strings
        /// are stored as they are.
        /// </summary>
        protected override bool SetValue(int rowIndex, object value)
        {
            return base.SetValue(rowIndex, value ?? this.DefaultNewRowValue ?? "");
        }

        protected override void OnKeyDown(KeyEventArgs e, int rowIndex)
        {
            base.OnKeyDown(e, rowIndex);
        }
        #endregion
    }
}
