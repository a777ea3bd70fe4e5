using System.Data;
using System.Data.SqlClient;

namespace DatabaseSynchronizer
{
    /// <summary>
    /// Runs SQL against a database; an instance names the connection it stands for.
    /// </summary>
    public class DataTier
    {
        public Lib.ConnectionString Connection { get; set; }

        public static DataTable GetTableData(string sql, string connectionString)
        {
            var table = new DataTable();
            using (var adapter = new SqlDataAdapter(sql, connectionString))
                adapter.Fill(table);
            return table;
        }

        public static bool CreateNewDb(string dbName, string bakPath, string dataFolder, string connectionStr, string dataLogicName)
        {
            return frmMain.CreateNewDb(dbName, bakPath, dataFolder, connectionStr, dataLogicName);
        }
    }
}
