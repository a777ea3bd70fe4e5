namespace Components
{
    /// <summary>
    /// The masked box the Components boxes derive from (the name binds here before the
    /// System.Windows.Forms one). Mono's MaskedTextBox empties its text when Mask changes, where
    /// .NET keeps it; setting Mask here keeps the text, as on .NET. A Mask set from a TextChanged
    /// handler while the text is put back is ignored.
    /// </summary>
    public class MaskedTextBox : System.Windows.Forms.MaskedTextBox
    {
        private bool swapping = false;

        public new string Mask
        {
            get { return base.Mask; }
            set
            {
                if (swapping || value == base.Mask) return;
                string text = MaskedTextProvider == null ? "" : MaskedTextProvider.ToString(false, false);
                swapping = true;
                try
                {
                    base.Mask = value;
                    if (text != "") base.Text = text;
                }
                finally { swapping = false; }
            }
        }
    }
}
