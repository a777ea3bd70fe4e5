/*
 * Text column, cell and in-cell editor for the component grid. The column hands out a new custom
 * cell as its template. Each cell reports string values and fills empty values with a default
 * chosen by the owning column's CellKeyPress mode. A column's LeftToRight flag is read in the
 * cell's InitializeEditingControl and Paint and in the editor's ApplyCellStyleToEditingControl,
 * moving both editing and drawing off the editor's right-to-left default. The editor routes key
 * presses to the grid's CellKeyPress delegate, turns the decimal key into '/' in fractional
 * columns, and ends the edit on leaving after a change.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Components
{
    public class obneniaDataGridViewTextBoxColumn : obneniaDataGridViewColumn
    {
        /// <summary>
        /// When true, cells of this column edit and paint text left to right instead of the
        /// editor's right-to-left default.
        /// </summary>
        public bool LeftToRight = false;
        public obneniaDataGridViewTextBoxColumn() : base() { }

        /// <summary>
        /// Returns a fresh cell on each read rather than a shared instance.
        /// </summary>
        public override DataGridViewCell CellTemplate
        {
            get { return new obneniaDataGridViewTextBoxCell(); }
        }
    }

    public class obneniaDataGridViewTextBoxCell : DataGridViewTextBoxCell
    {
        public obneniaDataGridViewTextBoxCell() : base() { }

        protected override void OnKeyPress(KeyPressEventArgs e, int rowIndex)
        {
            base.OnKeyPress(e, rowIndex);
        }

        public override Type EditType
        {
            get { return typeof(obneniaDataGridViewTextBoxEditingControl); }
        }

        public override Type ValueType
        {
            get
            {
                return typeof(string);
            }
        }

        /// <summary>
        /// Normalizes the incoming value to a string before storing it. Example: in a DigitOnly
        /// column with a null value and no DefaultNewRowValue, the stored value is "0"; in a
        /// NoLimitation column it is "". Returns false when the cell is not in a grid or any step
        /// throws, for instance when the owning column is not an obneniaDataGridViewColumn.
        /// </summary>
        protected override bool SetValue(int rowIndex, object value)
        {
            try
            {
                string empty = "";
                if (this.DataGridView == null)
                    return false;
                // Numeric modes default to "0"; NoLimitation and any mode not listed leave the
                // default as "".
                switch ((this.DataGridView.Columns[this.ColumnIndex] as obneniaDataGridViewColumn).CellKeyPress)
                {
                    case CMP.CellKeyPress.NoLimitation: empty = ""; break;
                    case CMP.CellKeyPress.DigitOnly:
                    case CMP.CellKeyPress.Float:
                    case CMP.CellKeyPress.Double:
                    case CMP.CellKeyPress.DigitalWithDecimalDevision: empty = "0"; break;
                }

                // A null value falls back to DefaultNewRowValue, then to the mode default; the
                // next line also turns an empty-string value into that default.
                value = value ?? this.DefaultNewRowValue ?? empty;
                value = (value == null ? "" : value).ToString() == "" ? empty : value;
                return base.SetValue(rowIndex, value.ToString());
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Runs the base setup first so the grid's editing control exists, then only switches it to
        /// left to right; nothing here switches it back.
        /// </summary>
        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
            var editingControl = this.DataGridView.EditingControl as obneniaDataGridViewTextBoxEditingControl;
            if (((this.OwningColumn as obneniaDataGridViewTextBoxColumn) is obneniaDataGridViewTextBoxColumn)
                && (this.OwningColumn as obneniaDataGridViewTextBoxColumn).LeftToRight)
                editingControl.RightToLeft = RightToLeft.No;
        }

        public override void DetachEditingControl()
        {
            base.DetachEditingControl();
        }

        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates cellState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            // Header rows (index -1) and cells of other column types use the base painting
            // unchanged.
            bool leftToRight = rowIndex >= 0
                && OwningColumn != null
                && (OwningColumn as obneniaDataGridViewTextBoxColumn) is obneniaDataGridViewTextBoxColumn
                && (OwningColumn as obneniaDataGridViewTextBoxColumn).LeftToRight;
            // For left-to-right columns the content foreground is masked out, so the base draws
            // background, borders and selection but no text.
            base.Paint(graphics, clipBounds, cellBounds, rowIndex, cellState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, leftToRight ? paintParts & ~DataGridViewPaintParts.ContentForeground : paintParts);
            // Left-to-right columns have their text drawn here instead of by the base, using
            // default text flags for the layout.
            if (leftToRight)
            {
                TextRenderer.DrawText(graphics, formattedValue.ToString(), cellStyle.Font, cellBounds, cellStyle.ForeColor, TextFormatFlags.Default);
            }
        }
    }

    /// <summary>
    /// Text box editor for these cells; it starts right to left, and ApplyCellStyleToEditingControl
    /// then sets the direction per column.
    /// </summary>
    public class obneniaDataGridViewTextBoxEditingControl : DataGridViewTextBoxEditingControl
    {
        private int rowIndex;
        private bool valueChanged = false;

        public obneniaDataGridViewTextBoxEditingControl() : base()
        {
            this.RightToLeft = RightToLeft.Yes;
        }

        /// <summary>
        /// Reads and writes the raw Text; a null value is written as an empty string.
        /// </summary>
        public object EditingControlFormattedValue
        {
            get
            {
                return this.Text;
            }
            set
            {
                this.Text = (value == null ? "" : value).ToString();
            }
        }

        /// <summary>
        /// Copies font and colors, then picks the direction from the current cell's column: No for
        /// LeftToRight columns, Inherit otherwise. The current column is cast to
        /// obneniaDataGridViewTextBoxColumn, so it must be of that type.
        /// </summary>
        public override void ApplyCellStyleToEditingControl(DataGridViewCellStyle dataGridViewCellStyle)
        {
            this.Font = dataGridViewCellStyle.Font;
            this.ForeColor = dataGridViewCellStyle.ForeColor;
            this.BackColor = dataGridViewCellStyle.BackColor;
            if ((EditingControlDataGridView.Columns[EditingControlDataGridView.CurrentCell.ColumnIndex] as obneniaDataGridViewTextBoxColumn).LeftToRight)
                this.RightToLeft = System.Windows.Forms.RightToLeft.No;
            else
                this.RightToLeft = System.Windows.Forms.RightToLeft.Inherit;
        }

        /// <summary>
        /// Returning true keeps a key in the editor. Only when the grid is an obneniaDataGridView
        /// with HandleInputKeyInEditingControl set do plain Left and Right go to the grid; with a
        /// modifier held they stay here. All other keys stay in the editor.
        /// </summary>
        public override bool EditingControlWantsInputKey(Keys key, bool dataGridViewWantsInputKey)
        {
            if ((EditingControlDataGridView is obneniaDataGridView) && 
                (EditingControlDataGridView as obneniaDataGridView).HandleInputKeyInEditingControl)
            switch (key & Keys.KeyCode)
            {
                case Keys.Left:
                case Keys.Right:
                    if (ModifierKeys == Keys.None)
                        return false;
                    else
                        return true;
                default:
                    return true;
            }
            return true;
        }

        /// <summary>
        /// Sets the grid's CellKeyPress delegate to DataGrid_OnCellKeyPress on first use, then
        /// routes every key press through it instead of the base handler, so whether a character is
        /// accepted depends on what that handler does with e.Handled.
        /// </summary>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if ((EditingControlDataGridView as obneniaDataGridView).CellKeyPress == null)
                (EditingControlDataGridView as obneniaDataGridView).CellKeyPress = (EditingControlDataGridView as obneniaDataGridView).DataGrid_OnCellKeyPress;

            (EditingControlDataGridView as obneniaDataGridView).CellKeyPress(this, e);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            // Only DigitalWithDecimalDevision columns rewrite keys; other columns take the normal
            // path.
            if ((this.EditingControlDataGridView.CurrentCell.OwningColumn as obneniaDataGridViewColumn).CellKeyPress == CMP.CellKeyPress.DigitalWithDecimalDevision)
            {
                Keys key = e.KeyData;

                // The period or numeric-pad decimal key, with no modifiers, inserts '/' at the
                // caret instead. Example: text "12" with the caret at 2 becomes "12/" with the
                // caret at 3; the key press is suppressed so no '.' follows.
                if (e.KeyData == Keys.OemPeriod || e.KeyData == Keys.Decimal)
                {
                    e.SuppressKeyPress = true;
                    int index = this.SelectionStart;
                    this.Text = Text.Insert(index, "/");
                    key = Keys.Divide;
                    this.Select(index + 1, 0);
                }
                // The base receives a new KeyEventArgs carrying Divide for the rewritten key, or
                // the same key data otherwise; flags set on it are not copied back to e.
                base.OnKeyDown(new KeyEventArgs(key));
            }
            else base.OnKeyDown(e);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
        }

        /// <summary>
        /// Backs OnLeave's decision to commit the edit.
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

        /// <summary>
        /// When the flag is set, marks the current cell dirty and ends the edit so the text reaches
        /// the cell, then clears the flag so a later Leave does not commit again.
        /// </summary>
        protected override void OnLeave(EventArgs e)
        {
            if (valueChanged)
            {
                this.EditingControlDataGridView.NotifyCurrentCellDirty(this.valueChanged);
                EditingControlDataGridView.EndEdit();
                valueChanged = false;
            }
        }
    }
}
