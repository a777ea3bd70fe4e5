using System.Data;
using System.Data.SqlClient;

namespace Lib
{
    public static partial class DataTier
    {
        /// <summary>The parameter values of a query text that is handed on to be run once by GetTableData(sql, type) (the navigator's positioning query).</summary>
        public static readonly System.Collections.Generic.Dictionary<string, object[]> TextParameters = new System.Collections.Generic.Dictionary<string, object[]>();

        /// <summary>Runs sql on the company database and returns its first result set.</summary>
        public static DataTable GetTableData(string sql, CommandType type)
        {
            var dt = new DataTable();
            using (var cn = new SqlConnection(Datum.Organ.GetConnectionStr()))
            using (var da = new SqlDataAdapter(new SqlCommand(sql, cn) { CommandType = type }))
            {
                if (TextParameters.TryGetValue(sql, out var pars) && TextParameters.Remove(sql))
                    for (int i = 0; i < pars.Length; i += 2) da.SelectCommand.Parameters.AddWithValue((string)pars[i], pars[i + 1]);
                da.Fill(dt);
            }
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
