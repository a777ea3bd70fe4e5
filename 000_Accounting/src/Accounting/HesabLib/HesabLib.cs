using System.Collections.Generic;
using System.Data;
using Lib;

namespace Accounting
{
    /// <summary>The pickers of accounts and persons that forms open by kind.</summary>
    public static partial class HesabLib
    {
        /// <summary>
        /// The list of the given kind, placed on Code_ (an internal code; -1 or 0 for none); after
        /// OK its xCode_ is the picked one. Persons and the persons' accounts (SoltaneBed) list the
        /// active persons.
        /// </summary>
        public static frmCodeListBase frmCodeListNew(int Code_, frmCodeListBase.WhichList list = frmCodeListBase.WhichList.PersonCode)
        {
            DataTable t = DataTier.GetTableData("SELECT xCode_, xCode, xFullName, xPersonelNo FROM dbo.vShowPersons ORDER BY xCode", CommandType.Text);
            var f = new frmCodeListBase(list == frmCodeListBase.WhichList.SoltaneBed ? "حساب پرسنل" : "فهرست پرسنل", t,
                new Dictionary<string, string> { { "xCode", "کد" }, { "xFullName", "نام و نام خانوادگی" }, { "xPersonelNo", "شماره پرسنلی" } });
            if (Code_ > 0) f.Locate("xCode_", Code_);
            return f;
        }
    }
}
