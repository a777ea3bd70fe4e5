using System.ComponentModel;
using System.Windows.Forms;

namespace Components
{
    /// <summary>
    /// Base of the obnenia grid columns: the key filter obneniaDataGridView applies while a cell of
    /// the column is edited, and the group header a merged-header grid draws above it.
    /// </summary>
    public class obneniaDataGridViewColumn : DataGridViewColumn
    {
        public obneniaDataGridViewColumn() : base() { }

        [DefaultValue(CMP.CellKeyPress.AllKeys)]
        public CMP.CellKeyPress CellKeyPress { get; set; }

        [DefaultValue(null)]
        public string GroupHeaderText { get; set; }
    }
}
