using System.ComponentModel;
using System.Windows.Forms;

namespace Components
{
    /// <summary>A text box for decimal amounts (the form digitizes it with GUI.DigitizeWithDecimalPoint).</summary>
    public class DecimalTextBox : TextBox
    {
        public DecimalTextBox() { }
        public DecimalTextBox(IContainer container) { container?.Add(this); }
    }

    /// <summary>The check box the forms place (a WinForms CheckBox).</summary>
    public class CheckBox : System.Windows.Forms.CheckBox { }
}
