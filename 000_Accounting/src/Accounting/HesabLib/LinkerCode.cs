using System.Data.SqlClient;
using Lib;

namespace Accounting
{
    public static partial class HesabLib
    {
        /// <summary>The accounts the program links its documents to.</summary>
        public enum LnkEnum { DoranteUniqueCode }

        /// <summary>
        /// The linked account of each kind (its key in dbo.tCode, as text; "" when unset), kept in the
        /// company settings (dbo.tSystemRecord, key "LinkerCode.<kind>").
        /// </summary>
        public static readonly Registery.Record<LnkEnum> LinkerCode = new Registery.Record<LnkEnum>(
            k =>
            {
                var t = DataTier.GetTableData("SELECT xValue FROM dbo.tSystemRecord WHERE xKey = @k", new SqlParameter("@k", "LinkerCode." + k));
                return t.Rows.Count == 0 ? "" : t.Rows[0][0].ToString();
            },
            (k, v) => DataTier.Execute("DELETE FROM dbo.tSystemRecord WHERE xKey = @k; INSERT INTO dbo.tSystemRecord (xKey, xValue) VALUES (@k, @v)",
                new SqlParameter("@k", "LinkerCode." + k), new SqlParameter("@v", v)));
    }
}
