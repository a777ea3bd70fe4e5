using System;
using System.Data.SqlClient;
using System.Linq;
using Microsoft.Win32;

namespace DatabaseSynchronizer
{
    /// <summary>
    /// The program's names and settings, and its small helpers.
    /// </summary>
    public static class Lib
    {
        public const string ExeFileName = "Accounting.exe";
        public const string CurrentProgramName = "Accounting";
        // The key SetSetting writes (SOFTWARE\Belbevex\<RegistryGroup>\<ProgramGroup>), read back from here.
        public static readonly string CurrentProgram = @"Belbevex\" + SetupLib.RegistryGroup + @"\" + SetupLib.ProgramGroup;
        public const string EXEProcess = "ACCOUNTING";
        public const string EXEProcess2 = "ACCWEBSITESYNCH";
        public const string EXEProcessReadyAcc = "READYACC";
        // Files in ExactDLL that an installation keeps as they are.
        public const string ExceptFile = "Accounting.exe.config,AccSetting.xml,Accounting.exe";
        // Every database on the server beside the system ones and the reference database public (the one the list is read
        // through, which the others are brought up to); Description and PublicDataName are filled per database.
        public const string SqlExecBasicTableName = "SELECT name AS Name, '' AS Description, '' AS PublicDataName FROM sys.databases WHERE name NOT IN ('master', 'tempdb', 'model', 'msdb', 'public') ORDER BY name";
        public const string DataLogicName = "Accounting";
        public const string DataServiceName = "MSSQLSERVER";
        public const string WebLogicServiceName = "AccWebSiteSynch";
        public static bool IsAutoUpdate;

        /// <summary>True when one of the names contains the text (case ignored).</summary>
        public static bool Contains(string[] names, string text)
        {
            return names.Any(n => n.IndexOf(text, StringComparison.OrdinalIgnoreCase) >= 0);
        }

        /// <summary>True on a 64-bit OS that keeps the 32-bit programs' registry view (Wow6432Node).</summary>
        public static bool isCurrentOs64Bit()
        {
            return Environment.Is64BitOperatingSystem && Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Wow6432Node") != null;
        }

        /// <summary>The strings stay as written: no decoding.</summary>
        public static string UnScramble(string text, int key)
        {
            return text;
        }

        public class ConnectionString
        {
            public bool Integrity;
            public string UID;
            public string PWD;
            public string DataSource;
            public string Database;
            // Milliseconds.
            public int TimeOut = 5000;

            public string ConnectionStr
            {
                get
                {
                    var builder = new SqlConnectionStringBuilder();
                    builder.DataSource = DataSource;
                    builder.InitialCatalog = Database;
                    builder.IntegratedSecurity = Integrity;
                    if (!Integrity)
                    {
                        builder.UserID = UID ?? "";
                        builder.Password = PWD ?? "";
                    }
                    builder.ConnectTimeout = Math.Max(1, TimeOut / 1000);
                    return builder.ConnectionString;
                }
            }

            public string GetConnectionString()
            {
                return ConnectionStr;
            }
        }
    }
}
