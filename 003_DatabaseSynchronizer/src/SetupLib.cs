using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Net;
using Microsoft.Win32;

namespace DatabaseSynchronizer
{
    /// <summary>
    /// What the wizard has chosen so far: server, login and databases.
    /// </summary>
    public static class SetupLib
    {
        public static string DBVersion = "";
        public static string DBUpdateDate = "";
        public static string Server1 = "";
        public static string Instance = "";
        public static bool IntegritySecurity;
        public static string Uid = "";
        public static string Pwd = "";
        public const string RegistryGroup = "Accounting";
        public const string ProgramGroup = "Setup";
        public static readonly List<string> DatabasesName = new List<string>();

        /// <summary>The first chosen database.</summary>
        public static string DatabaseName => DatabasesName.FirstOrDefault() ?? "";

        /// <summary>
        /// The server and its instance. This machine, unnamed or named by its host name, is reached locally
        /// (as SQL Server's clients reach a local server by shared memory).
        /// </summary>
        public static string DataSource => (Server1 == "" || Server1 == Dns.GetHostName() ? "127.0.0.1" : Server1) + (Instance == "" ? "" : @"\" + Instance);

        public static Lib.ConnectionString Connection(string db, string dataSource = null)
        {
            return new Lib.ConnectionString { Integrity = IntegritySecurity, UID = Uid, PWD = Pwd, DataSource = dataSource ?? DataSource, Database = db };
        }

        public static string ConnectionStr(string db)
        {
            return Connection(db).ConnectionStr;
        }

        /// <summary>
        /// Logs in to the server with the chosen login and tells whether the database is on it.
        /// </summary>
        public static bool CheckServerDatabase(string db, string dataSource)
        {
            try
            {
                using (var conn = new SqlConnection(Connection("master", dataSource).ConnectionStr))
                using (var cmd = new SqlCommand("SELECT COUNT(*) FROM sys.databases WHERE name = @name", conn))
                {
                    cmd.Parameters.Add("@name", SqlDbType.NVarChar, 128).Value = db;
                    conn.Open();
                    return (int)cmd.ExecuteScalar() > 0;
                }
            }
            catch (SqlException)
            {
                return false;
            }
        }

        /// <summary>The display names of the programs listed under an uninstall key.</summary>
        public static List<string> GetInstalledSoftwares(string uninstallKeyPath)
        {
            var names = new List<string>();
            var key = Registry.LocalMachine.OpenSubKey(uninstallKeyPath);
            if (key == null)
                return names;
            foreach (var subName in key.GetSubKeyNames())
            {
                var name = key.OpenSubKey(subName)?.GetValue("DisplayName");
                if (name != null)
                    names.Add(name.ToString());
            }
            return names;
        }
    }
}
