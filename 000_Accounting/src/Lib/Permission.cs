using System;
using System.Data;
using System.Data.SqlClient;

namespace Lib
{
    public static class Permission
    {
        /// <summary>The rights of the user on one form.</summary>
        public class CanUser
        {
            public bool CanShow { get; set; } = true;
            public bool CanUpdate { get; set; } = true;
            public bool CanInsert { get; set; } = true;
            public bool CanDelete { get; set; } = true;
            public bool CanPrint { get; set; } = true;

            public CanUser() { }

            public CanUser(bool show, bool update, bool insert, bool delete, bool print)
            {
                CanShow = show; CanUpdate = update; CanInsert = insert; CanDelete = delete; CanPrint = print;
            }

            /// <summary>A right held in both.</summary>
            public static CanUser operator &(CanUser a, CanUser b)
            {
                if (a == null) return b;
                if (b == null) return a;
                return new CanUser(a.CanShow && b.CanShow, a.CanUpdate && b.CanUpdate, a.CanInsert && b.CanInsert, a.CanDelete && b.CanDelete, a.CanPrint && b.CanPrint);
            }
        }

        /// <summary>
        /// The current user's rights on the form named formName: all of them for an
        /// administrator, else the user's row of tUserPermission (none without a row).
        /// </summary>
        public static CanUser GetCanUser(string formName)
        {
            DataTable t = DataTier.GetTableData(
                "SELECT u.xIsAdmin, p.xCanShow, p.xCanUpdate, p.xCanInsert, p.xCanDelete, p.xCanPrint FROM dbo.tUser u LEFT JOIN dbo.tUserPermission p ON p.xUser_ = u.x_ AND p.xFormName = @f WHERE u.x_ = @u",
                new SqlParameter("@f", formName ?? ""), new SqlParameter("@u", Util.xCurUser_));
            if (t.Rows.Count == 0) return new CanUser(false, false, false, false, false);
            DataRow r = t.Rows[0];
            if (B(r["xIsAdmin"])) return new CanUser();
            return new CanUser(B(r["xCanShow"]), B(r["xCanUpdate"]), B(r["xCanInsert"]), B(r["xCanDelete"]), B(r["xCanPrint"]));
        }

        static bool B(object o) { return o != DBNull.Value && Convert.ToBoolean(o); }
    }
}
