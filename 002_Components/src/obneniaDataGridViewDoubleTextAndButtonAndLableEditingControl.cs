/*
 * Adapts the double text-and-button-and-label control for use as a DataGridView editing control.
 * The grid gives it a row index and style and reads its formatted value as the inherited combined
 * Text. The owning grid is kept in a field that the key handling relies on. Most of the behaviour
 * is in ProcessCmdKey: it turns Return into callbacks on the owning column or the control, moves
 * focus to the second text box, clears the cell on Delete or Backspace in ReadOnlyText mode, and
 * swallows other keys in read-only modes. Resizing runs renderControl again, so the parts follow
 * the bounds the grid assigns.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Windows.Forms.VisualStyles;
using System.Drawing;

namespace Components
{
    public class obneniaDataGridViewDoubleTextAndButtonAndLableEditingControl : Components.DoubleTextAndButtonAndLableControl, IDataGridViewEditingControl
    {
        /// <summary>
        /// Set by the grid through EditingControlDataGridView; ProcessCmdKey reads its CurrentCell,
        /// CurrentRow and Columns.
        /// </summary>
        private DataGridView dataGridView;
        private int rowIndex;
        
        private bool valueChanged = false;

        public obneniaDataGridViewDoubleTextAndButtonAndLableEditingControl()
        {
        }

        /// <summary>
        /// The formatted value is the inherited Text string in both directions, so the grid stores
        /// the full µ-joined value in the cell.
        /// </summary>
        public object EditingControlFormattedValue
        {
            get
            {
                return this.Text;
            }
            set
            {
                this.Text = value.ToString();
            }
        }

        protected override void  OnValidating(System.ComponentModel.CancelEventArgs e)
        {
            base.OnValidating(e);
        }

        public object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context)
        {
            return EditingControlFormattedValue;
        }

        /// <summary>
        /// Copies only the font and colors; layout is left to renderControl.
        /// </summary>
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
        /// Returning false for Left and Right lets the grid use them to move between cells. Every
        /// other key stays with the control, whatever the grid's own preference passed in.
        /// </summary>
        public bool EditingControlWantsInputKey(Keys key, bool dataGridViewWantsInputKey)
        {

            switch (key & Keys.KeyCode)
            {
                case Keys.Right:
                case Keys.Left:
                    return false;
                    
            }
            return true;
        }

        public void PrepareEditingControlForEdit(bool selectAll)
        {
            // No preparation needs to be done.
        }

        /// <summary>
        /// The grid keeps the control where it is when the value changes.
        /// </summary>
        public bool RepositionEditingControlOnValueChange
        {
            get
            {
                return false;
            }
        }

        public System.Windows.Forms.DataGridView EditingControlDataGridView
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

        /// <summary>
        /// The flag is only stored in valueChanged and returned.
        /// </summary>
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
            get { return base.Cursor;  }
        }


        /// <summary>
        /// When textbox1 no longer matches the first µ-separated part of Text, Text is assigned to
        /// itself so its setter runs again with the current combined value.
        /// </summary>
        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);

            if (textbox1.Text != this.Text.Split('µ')[0]) this.Text = this.Text;
            
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);            
        }


        /// <summary>
        /// The checks below run in sequence and are not exclusive, so one key can trigger more than
        /// one of them before the final decision on whether the key is consumed.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // In ReadOnlyText mode, Delete or Backspace clears the text box and writes DBNull into
            // the grid's current cell. The key then still goes through the checks below.
            if ((keyData == Keys.Delete || keyData == Keys.Back) && Enability == TextAndButtonAndLabelControl.EnableMode.ReadOnlyText)
            {
                textbox1.Text = "";
                dataGridView.CurrentCell.Value = System.DBNull.Value;                
            }
            // Return with text in the focused first text box hands the row index and text to the
            // column's SetWith2LableButton callback. The control is then laid out again.
            if (keyData == Keys.Return && this.textbox1.Text != "" && textbox1.Focused)
            {
                if ((dataGridView.Columns[dataGridView.CurrentCell.ColumnIndex] as obneniaDataGridViewDoubleTextAndButtonAndLableColumn).SetWith2LableButton != null)
                    (dataGridView.Columns[dataGridView.CurrentCell.ColumnIndex] as obneniaDataGridViewDoubleTextAndButtonAndLableColumn)
                                .SetWith2LableButton(EditingControlRowIndex, this.textbox1.Text);
                this.renderControl();
            }
            // Return on an empty first text box acts like pressing the button when empty input is
            // not allowed. The row index comes from the grid's current row, not from RowIndex.
            if (keyData == Keys.Return && this.textbox1.Text == "" && !AllowLeftEmpty && (button1 as Control).Enabled)
            {
                if (OnButtonClick != null)
                    OnButtonClick("", dataGridView.CurrentRow.Index);
            }

            // The same rule applies to the second text box, but only when button2 is visible and
            // With2LableButton is set.
            if (keyData == Keys.Return && this.textbox2.Text == "" && !AllowLeftEmpty && (button2 as Control).Visible && With2LableButton)
            {
                if (OnButton2Click != null)
                    OnButton2Click("", dataGridView.CurrentRow.Index);
            }
            else if (keyData == Keys.Return && this.textbox2.Visible && (textbox1.Focused || button1.Focused) && With2LableButton)
            {
                // Return in the first text box or on the first button moves focus to textbox2 and
                // is consumed, so the grid does not act on it.
                textbox2.Focus();
                return true;
            }
            
            


            // In the two read-only-text modes with no modifier held, only Back, Enter and a fixed
            // list of key codes reach normal processing. Every other key returns true and is
            // swallowed, which blocks typing. Holding any modifier skips this block.
            if ((Enability == TextAndButtonAndLabelControl.EnableMode.ReadOnlyTextAndButtonAndLabel || Enability == TextAndButtonAndLabelControl.EnableMode.ReadOnlyText) && ModifierKeys == Keys.None)
            {
                int m = (int)(keyData);
               
                if (
                    ((ushort)keyData == (ushort)Keys.Back || (ushort)keyData == (ushort)Keys.Enter || (m >= 112 && m <= 123) || (m == 34 || m == 34 || m == 36 || m == 35 || m == 27 ||
                       m == 8 || m == 46 || m == 37 || m == 107 || m == 39 || m == 38))|| m == 40
                    )
                {
                    return base.ProcessCmdKey(ref msg, keyData);
                }
                return true;
            }
            
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Lays the parts out again whenever the grid resizes the control to a cell's bounds.
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            this.renderControl();
        }

        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
        }



        
    }




}
