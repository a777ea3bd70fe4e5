namespace Components
{
    /// <summary>
    /// The name the forms use for MultiColumnComboBoxPro.
    /// </summary>
    public class obneniaComboBoxPro : MultiColumnComboBoxPro
    {
        public obneniaComboBoxPro() : base() { }
        public obneniaComboBoxPro(System.ComponentModel.IContainer container) : base(container) { }
    }
}
