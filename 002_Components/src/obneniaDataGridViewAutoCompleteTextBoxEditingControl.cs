using System.Windows.Forms;

namespace Components
{
    /// <summary>
    /// Text box editor of a grid cell with the suggestion list of the system's autocomplete;
    /// obneniaDataGridView leaves Up and Down to that list.
    /// </summary>
    public class obneniaDataGridViewAutoCompleteTextBoxEditingControl : DataGridViewTextBoxEditingControl
    {
    }
}
