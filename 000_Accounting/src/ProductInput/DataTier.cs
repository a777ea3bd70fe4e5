using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;

namespace Lib
{
    public static partial class DataTier
    {
        /// <summary>
        /// Prices again the production invoices that follow the changes queued in keys
        /// ("invoice-matter-depot-2", matter "*2" for every line of the invoice) through
        /// dbo.spCalcProductFinishedPrice; the queue is emptied once done. With showError a failure
        /// is told to the user (the save itself is kept), else it is thrown. Returns the invoices priced again.
        /// </summary>
        public static int CalcProductFinishedPrice(ArrayList keys, bool showError)
        {
            if (keys == null || keys.Count == 0) return 0;
            try
            {
                using (var cn = new SqlConnection(Datum.Organ.GetConnectionStr()))
                using (var cmd = new SqlCommand("dbo.spCalcProductFinishedPrice", cn) { CommandType = CommandType.StoredProcedure })
                {
                    cmd.Parameters.Add("@xKeys", SqlDbType.NVarChar, 4000).Value = string.Join(",", keys.ToArray());
                    var t = new DataTable();
                    new SqlDataAdapter(cmd).Fill(t);
                    keys.Clear();
                    return t.Rows.Count == 0 ? 0 : Convert.ToInt32(t.Rows[0][0]);
                }
            }
            catch (Exception ex)
            {
                if (!showError) throw;
                Error.Handle("بهای تمام شده محصولات دوباره محاسبه نشد.", ex);
                return 0;
            }
        }
    }
}
