/*
 * Masked-text editor for price cells. The grid reads the amount without thousands separators, and
 * typed digit keys are marked handled before the base handlers run. OnValidating writes the
 * stripped text into the current cell when it changed. OnLeave forces that validation whenever the
 * cell and the text differ, then ends the edit.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace Components
{
    public class obneniaDataGridViewPriceTextBoxEditingControl : obneniaMaskedTextBox, IDataGridViewEditingControl
    {
        #region Data Region
        /// <summary>
        /// Set through EditingControlDataGridView; OnValidating and OnLeave cast it to
        /// obneniaDataGridView.
        /// </summary>
        private DataGridView dataGridView;
        private int rowIndex;
        /// <summary>
        /// OnValidating writes to the cell only while this is true; OnLeave sets it on a mismatch
        /// and clears it after ending the edit.
        /// </summary>
        private bool valueChanged = false;
        #endregion

        #region ConstructorRegion
        public obneniaDataGridViewPriceTextBoxEditingControl() : base()
        {
            this.RightToLeft = RightToLeft.Yes;
        }
        #endregion


        #region IDataGridViewEditingControl Implementing Region
        /// <summary>
        /// Strips commas on read, so "1,250" is returned as "1250"; a null value is written as an
        /// empty string.
        /// </summary>
        public object EditingControlFormattedValue
        {
            get
            {
                return this.Text.Replace(",", "");
            }
            set
            {
                this.Text = (value == null ? "" : value).ToString();
            }
        }

        public object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context)
        {
            return EditingControlFormattedValue;
        }

        /// <summary>
        /// Besides font and colors, removes the border, lets the direction inherit from the grid,
        /// and sets FontHeight from CMP.RowTemplateHeight.
        /// </summary>
        public void ApplyCellStyleToEditingControl(DataGridViewCellStyle dataGridViewCellStyle)
        {
            this.Font = dataGridViewCellStyle.Font;
            this.ForeColor = dataGridViewCellStyle.ForeColor;
            this.BackColor = dataGridViewCellStyle.BackColor;
            this.BorderStyle = BorderStyle.None;
            this.BorderStyle = BorderStyle.None;
            this.RightToLeft = RightToLeft.Inherit;
            this.FontHeight = CMP.RowTemplateHeight;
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
        /// Only Home, End, Ctrl, Page Up and Page Down stay in the editor; arrows and every other
        /// key go to the grid.
        /// </summary>
        public bool EditingControlWantsInputKey(
            Keys key, bool dataGridViewWantsInputKey)
        {
            switch (key & Keys.KeyCode)
            {
                case Keys.Home:
                case Keys.End:
                case Keys.ControlKey:
                case Keys.Prior:
                case Keys.Next:
                    return true;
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
        #endregion Implementing Region

        #region Methods Region

        protected override void OnPreviewKeyDown(PreviewKeyDownEventArgs e)
        {
            base.OnPreviewKeyDown(e);
        }

        /// <summary>
        /// Top-row digit keys D0 to D9 are marked handled and skip the base, so KeyDown handlers do
        /// not see them; numeric-pad digits and other keys take the normal path.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode >= Keys.D0 && e.KeyCode <= Keys.D9)
            {
                e.Handled = true;
            }
            else
                base.OnKeyDown(e);
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // Characters '0' to '9' (codes 48 to 57), from either keyboard row, are marked handled
            // and skip the base.
            if (e.KeyChar >= 48 && e.KeyChar <= 57)
            {
                e.Handled = true;
            }
            else
                base.OnKeyPress(e);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
        }

        /// <summary>
        /// Skips everything, including the base Validating event, when the editor's row is not the
        /// current cell's row.
        /// </summary>
        protected override void OnValidating(System.ComponentModel.CancelEventArgs e)
        {
            if (EditingControlRowIndex != (this.EditingControlDataGridView as obneniaDataGridView).CurrentCell.RowIndex) return;
            // Writes only when the text, without commas and outer spaces, differs from the cell
            // value. One leading zero is dropped first, so "0125" is stored as "125"; empty text
            // is stored as "0".
            if (valueChanged && ((this.EditingControlDataGridView as obneniaDataGridView).CurrentCell.Value == null ? "" : (this.EditingControlDataGridView as obneniaDataGridView).CurrentCell.Value).ToString() != Text.Replace(",", "").Trim())
            {
                if (Text.StartsWith("0")) Text = Text.Substring(1);

                string val = Text.Replace(",", "").Trim();
                (dataGridView as obneniaDataGridView).CurrentCell.Value = (val != "" ? val : "0");
            }

             // Validating handlers run after the cell is written, and EndEdit then closes the
             // edit.
             base.OnValidating(e);
            dataGridView.EndEdit();
        }

        protected override void OnValidated(EventArgs e)
        {
            base.OnValidated(e);
        }



        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
        }

        /// <summary>
        /// Compares the cell with the stripped text. On a difference it marks the value changed,
        /// calls OnValidating directly so the cell is written even without a focus-driven
        /// Validating, and marks the cell dirty.
        /// </summary>
        protected override void OnLeave(EventArgs e)
        {
            if (((this.EditingControlDataGridView as obneniaDataGridView).CurrentCell.Value == null ? "" : (this.EditingControlDataGridView as obneniaDataGridView).CurrentCell.Value).ToString() != Text.Replace(",", "").Trim())
            {
                valueChanged = true;
                OnValidating(new CancelEventArgs(false));
                this.EditingControlDataGridView.NotifyCurrentCellDirty(this.valueChanged);
            }

            // Ends the edit once more when anything changed and clears the flag for the next edit.
            if (valueChanged)
            {
                this.EditingControlDataGridView.EndEdit();
                valueChanged = false;
            }
        }

        #endregion
    }
}
