using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Lib;

namespace Accounting
{
    /// <summary>
    /// The depot (انبار) picker. As a picker, new SelectDepot(pdats, refresh).LoadSelect() lists the
    /// depots and writes the picked one into the grid cell the user is in (xDepot_ and
    /// xDepot_Name), then calls refresh with the names of the tables to reload. As a control it is
    /// a code / name picker over dbo.spDepot_Combo (SelectedValue = the depot's x_).
    /// </summary>
    public class SelectDepot : SelectMatter
    {
        readonly Datum.Organs pdats;
        readonly Action<string[]> refresh;

        public SelectDepot() { ProcName = "dbo.spDepot_Combo"; CodeColumn = "xDepotNo"; NameColumn = "xDepot_Name"; }

        public SelectDepot(Datum.Organs pdats, Action<string[]> refresh) : this()
        {
            this.pdats = pdats;
            this.refresh = refresh;
        }

        protected override void AddParameters(SqlCommand cmd) { cmd.Parameters.AddWithValue("@xWithAll", 0); }

        /// <summary>Lists the depots; true when one was picked.</summary>
        public bool LoadSelect()
        {
            DataTable t = pdats != null && pdats["spDepot_Combo"] != null ? pdats["spDepot_Combo"].Table : LoadList();
            var f = new frmCodeListBase("انتخاب انبار", t, new Dictionary<string, string> { { "xDepotNo", "کد انبار" }, { "xDepot_Name", "نام انبار" } });
            bool picked = frmCodeListBase.PickIntoCurrentCell(f, "x_", "xDepot_Name");
            refresh?.Invoke(new[] { "spDepot_Combo" });
            return picked;
        }
    }

    /// <summary>
    /// The picker of a lookup title (dbo._SearchTitle_Select of one category, e.g. price types):
    /// LoadSelect() lists the titles and writes the picked one into the grid cell the user is in
    /// (the title, and its xIntValue into the column named without "Name").
    /// </summary>
    public class SelectTitle
    {
        readonly Datum.Organs pdats;
        readonly Common.CategoryNumber category;
        readonly Action<string[]> refresh;
        readonly bool withAll;

        public SelectTitle(Datum.Organs pdats, Common.CategoryNumber category, Action<string[]> refresh, bool writeToCell, bool withAll)
        {
            this.pdats = pdats; this.category = category; this.refresh = refresh; this.withAll = withAll;
        }

        public bool LoadSelect()
        {
            var t = new DataTable("_SearchTitle_Select");
            using (var cn = new SqlConnection(Datum.Organ.GetConnectionStr()))
            using (var cmd = new SqlCommand("dbo.[_SearchTitle_Select]", cn) { CommandType = CommandType.StoredProcedure })
            {
                cmd.Parameters.AddWithValue("@xWithAll", withAll ? 1 : 0);
                cmd.Parameters.AddWithValue("@xCategory", (int)category);
                new SqlDataAdapter(cmd).Fill(t);
            }
            var f = new frmCodeListBase("انتخاب", t, new Dictionary<string, string> { { "xIntValue", "کد" }, { "xTitle", "عنوان" } });
            bool picked = frmCodeListBase.PickIntoCurrentCell(f, "xIntValue", "xTitle");
            refresh?.Invoke(new[] { "_SearchTitle_Select" });
            return picked;
        }
    }
}
