using System.Globalization;
using System.Windows.Forms;

namespace Components
{
    /// <summary>A label for an amount: a number given as its text is shown with thousands separators.</summary>
    public class obneniaNumericLabel : Label
    {
        public string Format { get; set; } = "#,##0";

        public override string Text
        {
            get { return base.Text; }
            set
            {
                decimal d;
                base.Text = decimal.TryParse((value ?? "").Replace(",", ""), NumberStyles.Any, CultureInfo.InvariantCulture, out d)
                    ? d.ToString(Format, CultureInfo.InvariantCulture) : value;
            }
        }

        /// <summary>The shown amount as a number (0 when the text is not one).</summary>
        public decimal Value
        {
            get { decimal d; return decimal.TryParse(Text.Replace(",", ""), NumberStyles.Any, CultureInfo.InvariantCulture, out d) ? d : 0; }
        }
    }
}
