using System;
using System.Windows.Forms;

namespace Accounting
{
    public partial class frmCodeListBase
    {
        /// <summary>What a code list offers (HesabLib.frmCodeListNew): persons, or the persons' accounts.</summary>
        public enum WhichList { PersonCode = 0, SoltaneBed = 1 }

        /// <summary>The internal code (xCode_) of the row picked with OK; -1 when none was.</summary>
        public int xCode_
        {
            get
            {
                var r = SelectedRow;
                return DialogResult == DialogResult.OK && r != null && r.Table.Columns.Contains("xCode_") && r["xCode_"] != DBNull.Value ? Convert.ToInt32(r["xCode_"]) : -1;
            }
        }
    }
}
