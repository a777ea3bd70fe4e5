using System;
using System.ComponentModel;
using System.Windows.Forms;
using Telerik.WinControls.UI;

namespace Components
{
    /// <summary>
    /// Column carrying the key filter that obneniaRadDataGridView applies while typing in its cells,
    /// plus its own ReadOnly flag.
    /// </summary>
    [Serializable]
    public class obneniaRadDataGridViewColumn : GridViewDataColumn
    {
        public obneniaRadDataGridViewColumn() : base() { }

        #region CellKeyPress
        /// <summary>
        /// میزان دسترسی به کلید های اینپوت کاربر روی هر خود مرکز بر روی ستون
        /// </summary>
        [Browsable(false)]
        [DefaultValue(CMP.CellKeyPress.AllKeys)]
        CMP.CellKeyPress cellKeyPress;



        public CMP.CellKeyPress CellKeyPress
        {
            get { return cellKeyPress; }
            set
            {
                cellKeyPress = value;
            }
        }

        private bool readOnly;
        [DefaultValue(false)]
        public override bool ReadOnly
        {
            get
            {
                return readOnly;
            }
            set
            {
                readOnly = value;
            }
        }
        #endregion
    }
}
