/*
 * Price cell that shows its value with thousands separators and no decimals (format N0), can hide
 * the shown value behind asterisks, and prepares obneniaDataGridViewPriceTextBoxEditingControl
 * before editing, with a mask sized to the stored number.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace Components
{
    public class obneniaDataGridViewPriceTextBoxCell : obneniaDataGridViewTextBoxCell
    {
        #region Constructor Region

        public obneniaDataGridViewPriceTextBoxCell() : base()
        {
            this.Style.Format = "N0";
        }

        #endregion

        #region Override Methods Region

        /// <summary>
        /// Does nothing unless the grid's editor is the price editor. A cell that is not the grid's
        /// current cell gets "0" as editor text.
        /// </summary>
        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            if (!(this.DataGridView.EditingControl is obneniaDataGridViewPriceTextBoxEditingControl))
                return;

            base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
            var editingControl = this.DataGridView.EditingControl as obneniaDataGridViewPriceTextBoxEditingControl;

            if (this.DataGridView.CurrentCell.RowIndex != this.OwningRow.Index
                || this.DataGridView.CurrentCell.ColumnIndex != this.OwningColumn.Index)
            {
                editingControl.Text = "0";
            }
            else
            {
                string text = (this.Value == null ? "" : this.Value).ToString();
                // Counts the characters of the stored value without separators, so "1,250,000"
                // gives 7, and re-assigns the editor's mask from GetMask until it reads back
                // equal; an empty value is then shown as "0".
                int numOfStars = text.Replace(",", "").Trim().Length;
                while (editingControl.Mask != editingControl.GetMask(numOfStars))
                {
                    editingControl.Mask = editingControl.GetMask(numOfStars);
                }
                editingControl.Text = (text == "" ? "0" : text);
            }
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

        /// <summary>
        /// When the owning column's UseStarCaracter is set, the real value is replaced by four
        /// asterisks before formatting, whatever it holds; the owning column must be a price column
        /// for this cast to succeed.
        /// </summary>
        protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle, TypeConverter valueTypeConverter, TypeConverter formattedValueTypeConverter, DataGridViewDataErrorContexts context)
        {
            if ((this.OwningColumn as obneniaDataGridViewPriceTextBoxColumn).UseStarCaracter)
                value = new string('*', 4);
            return base.GetFormattedValue(value, rowIndex, ref cellStyle, valueTypeConverter, formattedValueTypeConverter, context);
            
        }

        public override Type EditType
        {
            get { return typeof(obneniaDataGridViewPriceTextBoxEditingControl); }
        }
        #endregion
    }
}
