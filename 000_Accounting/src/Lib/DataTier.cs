using System.Data;
using System.Data.SqlClient;

namespace Lib
{
    public static partial class DataTier
    {
        /// <summary>Runs sql on the company database and returns its first result set.</summary>
        public static DataTable GetTableData(string sql, CommandType type)
        {
            var dt = new DataTable();
            using (var cn = new SqlConnection(Datum.Organ.GetConnectionStr()))
            using (var da = new SqlDataAdapter(new SqlCommand(sql, cn) { CommandType = type }))
                da.Fill(dt);
            return dt;
        }

        /// <summary>Runs sql with the given parameters and returns its first result set.</summary>
        public static DataTable GetTableData(string sql, params SqlParameter[] pars)
        {
            var dt = new DataTable();
            using (var cn = new SqlConnection(Datum.Organ.GetConnectionStr()))
            {
                var cmd = new SqlCommand(sql, cn);
                cmd.Parameters.AddRange(pars);
                using (var da = new SqlDataAdapter(cmd)) da.Fill(dt);
            }
            return dt;
        }

        public static int Execute(string sql, params SqlParameter[] pars)
        {
            using (var cn = new SqlConnection(Datum.Organ.GetConnectionStr()))
            {
                var cmd = new SqlCommand(sql, cn);
                cmd.Parameters.AddRange(pars);
                cn.Open();
                return cmd.ExecuteNonQuery();
            }
        }
    }
}
