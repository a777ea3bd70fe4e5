using System.Data;
using System.Data.SqlClient;

namespace AccWebSiteSynch
{
    /// <summary>
    /// Runs T-SQL on the company database and hands back the first result set.
    /// </summary>
    public static class DataTier
    {
        public static string Connection { get; set; }

        public static DataTable GetTableData(string sql)
        {
            return GetTableData(sql, Connection, 30);
        }

        public static DataTable GetTableData(string sql, string connStr, int commandTimeoutSeconds)
        {
            var dt = new DataTable();
            using (var cn = new SqlConnection(connStr))
            using (var cmd = new SqlCommand(sql, cn) { CommandTimeout = commandTimeoutSeconds })
            using (var da = new SqlDataAdapter(cmd))
                da.Fill(dt);
            return dt;
        }
    }
}
