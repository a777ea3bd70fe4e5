/*
 * Displays and parses price values in a DataGridView cell. The number format comes from the owning
 * CalvezaDataGridViewPriceTextBoxColumn's WithDecimal and WithCurrency flags, or from CMP.AppIsEn.
 * It is chosen when the cell is built and again on every formatting pass. Editing goes to
 * CalvezaDataGridViewPriceTextBoxEditingControl, which gets the same flags when it is initialized,
 * and any value written to the cell has its minus sign moved to the front.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace Components {
    public class CalvezaDataGridViewPriceTextBoxCell : DataGridViewTextBoxCell {
        /// <summary>
        /// A bare `new` resolves to this overload rather than to the all-optional one, so the cell
        /// starts with CMP.PriceFormat.
        /// </summary>
        public CalvezaDataGridViewPriceTextBoxCell() { this.Style.Format = CMP.PriceFormat; }
        /// <summary>
        /// WithDecimal wins first, then currency (explicit or CMP.AppIsEn), then the plain price
        /// format. The decimal pattern keeps up to ten fractional digits and puts the minus after
        /// negatives, so -1234.5 shows as "1,234.5-" in a culture using ',' and '.'.
        /// </summary>
        public CalvezaDataGridViewPriceTextBoxCell(bool WithDecimal = false, bool withCurrency = false) {
            if (WithDecimal)
                this.Style.Format = "#,##0.##########;#,##0.##########-;0";
            else if (withCurrency || CMP.AppIsEn)
                this.Style.Format = CMP.CurPriceFormat;
            else
                this.Style.Format = CMP.PriceFormat;
        }
        public override Type FormattedValueType {
            get { return base.FormattedValueType; }
        }
        /// <summary>
        /// Runs only when the grid's current editing control is the price editor; otherwise it
        /// returns without calling the base and leaves that control untouched.
        /// </summary>
        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle) {
            if (!(DataGridView.EditingControl is CalvezaDataGridViewPriceTextBoxEditingControl))
                return;
            base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
            var ctl = (DataGridView.EditingControl as CalvezaDataGridViewPriceTextBoxEditingControl);
            // 23 matches the MaxLength set on CalvezaPrice itself.
            ctl.MaxLength = 23;
            // The editor gets the column's flags so that its live formatting matches the format
            // the cell displays.
            ctl.WithDecimal = (OwningColumn as CalvezaDataGridViewPriceTextBoxColumn).WithDecimal;
            ctl.WithCurrency = (OwningColumn as CalvezaDataGridViewPriceTextBoxColumn).WithCurrency;
            ctl.Multiline = false;
		}
        public override Type EditType {
            get {
                return typeof(CalvezaDataGridViewPriceTextBoxEditingControl);
            }
        }
        public override object ParseFormattedValue(object formattedValue, DataGridViewCellStyle cellStyle, TypeConverter formattedValueTypeConverter, TypeConverter valueTypeConverter) {
            return base.ParseFormattedValue(formattedValue, cellStyle, formattedValueTypeConverter, valueTypeConverter);
        }
        /// <summary>
        /// The format is chosen again on every call from the owning column, so changing the
        /// column's flags after the cells exist still changes what they show. With star masking,
        /// one '*' replaces each character of the raw value, so 1500 shows as "****".
        /// </summary>
        protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle, TypeConverter valueTypeConverter, TypeConverter formattedValueTypeConverter, DataGridViewDataErrorContexts context) {
            // Masking replaces only the displayed text; the stored Value keeps the real amount.
            if ((OwningColumn as CalvezaDataGridViewPriceTextBoxColumn).UseStarCaracter) return new string('*', (value ?? "").ToString().Length);
            if ((OwningColumn as CalvezaDataGridViewPriceTextBoxColumn).WithDecimal) this.Style.Format = "#,##0.##########;#,##0.##########-;0";
            else if ((OwningColumn as CalvezaDataGridViewPriceTextBoxColumn).WithCurrency || CMP.AppIsEn) this.Style.Format = CMP.CurPriceFormat;
            else this.Style.Format = CMP.PriceFormat;
            return base.GetFormattedValue(value, rowIndex, ref cellStyle, valueTypeConverter, formattedValueTypeConverter, context);
        }

        /// <summary>
        /// Every minus sign is moved to the front before storing, so "125-" (as produced by the
        /// trailing-minus format) is stored as "-125" and "-12-3" as "-123". Values without '-'
        /// pass through as they are.
        /// </summary>
        protected override bool SetValue(int rowIndex, object value) {
            var ContainsMinus = (value ?? "").ToString().Contains("-");
            if (ContainsMinus) value = "-" + (value ?? "").ToString().Replace("-", "");

            return base.SetValue(rowIndex, value);
        }


    }
}
