/*
 * Grid column for price cells that carries the decimal, currency, star-masking and user-visibility
 * flags, which its cells and their editing control read back through OwningColumn.
 */
using System.Windows.Forms;

namespace Components
{
    public class CalvezaDataGridViewPriceTextBoxColumn : obneniaDataGridViewColumn
    {
        bool wd = false;
        bool ns4u = true;
        bool mustVisible = true;
        public bool WithCurrency = false;
		public CalvezaDataGridViewPriceTextBoxColumn() {}
        /// <summary>
        /// Each read returns a new cell built from the current flags.
        /// </summary>
        public override DataGridViewCell CellTemplate {
            get {
                if (WithDecimal)
                    return new CalvezaDataGridViewPriceTextBoxCell(WithDecimal: true, withCurrency: false);
                else if (WithCurrency || CMP.AppIsEn)
                    return new CalvezaDataGridViewPriceTextBoxCell(WithDecimal: false, withCurrency: true);
                else
                    return new CalvezaDataGridViewPriceTextBoxCell(WithDecimal: false, withCurrency: false);
            }
        }
        public bool WithDecimal {
            get { return wd; }
            set {
                wd = value;
                // Only a true value writes the decimal format; setting the flag back to false
                // leaves DefaultCellStyle.Format as it was.
                if (value)
                    this.DefaultCellStyle.Format = "#,##0.##########;#,##0.##########-;0";
            }
        }
        public bool IsSellPrice { get; set; }
        public bool IsBuyPrice { get; set; }
        public bool IsBenefitPrice { get; set; }
        /// <summary>
        /// mustVisible holds the visibility last asked for through Visible, and this setter
        /// restores it after hiding. For example, Visible true and then Show4User false hides the
        /// column, and Show4User true shows it again.
        /// </summary>
        public bool Show4User { get => ns4u; set { ns4u = value; var b = mustVisible; Visible = mustVisible && value; mustVisible = b; } }
        public override bool Visible { get => base.Visible; set => base.Visible = mustVisible = value; }

        public bool UseStarCaracter { get; set; }
    }
}
