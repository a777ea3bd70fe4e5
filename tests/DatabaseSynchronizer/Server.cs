using System;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;

namespace Tests.DatabaseSynchronizer
{
    /// <summary>The SQL Server stand-in that scripts/services.sh starts, and company databases made from db/.</summary>
    static class Server
    {
        public const string User = "sa", Password = "Sa_12345";

        public static DataTable Query(string db, string sql, params SqlParameter[] parameters)
        {
            var table = new DataTable();
            using (var adapter = new SqlDataAdapter(sql, $"Data Source=127.0.0.1;Initial Catalog={db};User ID={User};Password={Password}"))
            {
                adapter.SelectCommand.Parameters.AddRange(parameters);
                adapter.Fill(table);
            }
            return table;
        }

        /// <summary>A new company database from db/ (scripts of the repository).</summary>
        public static void CreateCompanyDb(string name)
        {
            var root = AppDomain.CurrentDomain.BaseDirectory;
            while (root != null && !File.Exists(Path.Combine(root, "Enterprise.sln")))
                root = Path.GetDirectoryName(root.TrimEnd('/'));
            var p = Process.Start(new ProcessStartInfo("bash", "db/create-db.sh " + name + " --recreate") { WorkingDirectory = root, UseShellExecute = false });
            p.WaitForExit();
            if (p.ExitCode != 0)
                throw new InvalidOperationException("create-db.sh " + name + " failed");
        }

        /// <summary>A name not used before, so no connection the server keeps can point at an older database of that name.</summary>
        public static string NewName(string prefix)
        {
            return prefix + "_" + Process.GetCurrentProcess().Id + "_" + DateTime.Now.ToString("HHmmss");
        }

        public static void DropDb(string name)
        {
            Query("master", "DROP DATABASE IF EXISTS [" + name + "]");
        }
    }
}
