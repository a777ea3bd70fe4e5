using System.Windows.Forms;

namespace Components
{
    /// <summary>
    /// Combo box editor of a grid cell; obneniaDataGridView leaves Up and Down to its list.
    /// </summary>
    public class obneniaDataGridViewComboBoxEditingControl : DataGridViewComboBoxEditingControl
    {
    }
}
