using System;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Tests.Accounting
{
    /// <summary>
    /// A new company database built from db/*.sql in PostgreSQL (psql) and reached through the
    /// SQL Server stand-in, with the session opened on it as the program does. Messages are
    /// recorded instead of shown.
    /// </summary>
    public sealed class AccountingDb : IDisposable
    {
        public static readonly string Root = FindRoot();
        static int count;
        public readonly string Name = "acc_test_" + Process.GetCurrentProcess().Id + "_" + ++count;
        public readonly string ConnectionString;
        public readonly System.Collections.Generic.List<string> Messages = new System.Collections.Generic.List<string>();
        public DialogResult Answer = DialogResult.Yes;

        static string Env(string name, string def) { var v = Environment.GetEnvironmentVariable(name); return string.IsNullOrEmpty(v) ? def : v; }
        static readonly string PgHost = "127.0.0.1", PgPort = Env("PGPORT", "5432"), PgUser = Env("SQLSERVER_USER", "sa"), PgPassword = Env("SQLSERVER_PASSWORD", "Sa_12345");
        static readonly string SqlPort = Env("SQLSERVER_PORT", "1433");

        public AccountingDb()
        {
            Psql("postgres", "DROP DATABASE IF EXISTS " + Name, null);
            Psql("postgres", "CREATE DATABASE " + Name, null);
            foreach (var f in Directory.GetFiles(Path.Combine(Root, "db"), "*.sql").OrderBy(f => f, StringComparer.Ordinal))
                Psql(Name, null, f);
            ConnectionString = "Data Source=127.0.0.1," + SqlPort + ";Initial Catalog=" + Name + ";User ID=" + PgUser + ";Password=" + PgPassword + ";Pooling=false";
            Lib.MsgLib.Show = (text, caption, buttons, icon) => { Messages.Add(text); return buttons == MessageBoxButtons.OK ? DialogResult.OK : Answer; };
            Lib.Error.LogPath = Path.Combine(Path.GetTempPath(), Name + ".log");
            Lib.Login.Start(ConnectionString, "admin", 1, new DateTime(2026, 12, 14));
        }

        /// <summary>The repository: above the test binaries, or above the working directory.</summary>
        static string FindRoot()
        {
            foreach (var start in new[] { AppDomain.CurrentDomain.BaseDirectory, Environment.CurrentDirectory, Environment.GetEnvironmentVariable("ENTERPRISE_ROOT") ?? "/" })
                for (var d = new DirectoryInfo(start); d != null; d = d.Parent)
                    if (File.Exists(Path.Combine(d.FullName, "Enterprise.sln"))) return d.FullName;
            return null;
        }

        static void Psql(string db, string sql, string file)
        {
            var psi = new ProcessStartInfo("psql", "-X -q -v ON_ERROR_STOP=1 -h " + PgHost + " -p " + PgPort + " -U " + PgUser + " -d " + db + (sql != null ? " -c \"" + sql + "\"" : " -f \"" + file + "\""))
            { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
            psi.EnvironmentVariables["PGPASSWORD"] = PgPassword;
            using (var p = Process.Start(psi))
            {
                string err = p.StandardError.ReadToEnd();
                p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                if (p.ExitCode != 0) throw new InvalidOperationException("psql " + (sql ?? file) + ": " + err);
            }
        }

        public DataTable Query(string sql, params SqlParameter[] pars) { return Lib.DataTier.GetTableData(sql, pars); }

        public object Scalar(string sql, params SqlParameter[] pars) { var t = Query(sql, pars); return t.Rows.Count == 0 ? null : t.Rows[0][0]; }

        public void Exec(string sql, params SqlParameter[] pars) { Lib.DataTier.Execute(sql, pars); }

        /// <summary>Two persons with payroll lines in months 1 and 2 of 1405, and one without lines.</summary>
        public void SeedPayroll()
        {
            Exec("INSERT INTO dbo.tPerson (xCode, xFullName) VALUES ('1001', N'علی رضایی'), ('1002', N'مریم احمدی'), ('1003', N'رضا کریمی')");
            Exec("INSERT INTO dbo.tSalaryCredit (xPeriod_, xDate, xMonth, xYear, xIsCredit) VALUES (1, '1405/01/31', 1, 1405, 1), (1, '1405/02/31', 2, 1405, 1), (1, '1405/02/31', 2, 1405, 0)");
            Exec(@"INSERT INTO dbo.tSalaryCreditDetails (xSalaryCredit_, xCode_, xSalaryBasePrice, xAddHoure, xLeaveDays, xActivityDays) VALUES
                   (1, 1, 1000000, 10, 1, 30), (2, 1, 1100000, 5, 0, 31), (2, 2, 900000, 2, 2, 29), (3, 2, 5, 5, 5, 5)");
        }

        public static T Field<T>(object o, string name)
        {
            for (var t = o.GetType(); t != null; t = t.BaseType)
            {
                var f = t.GetField(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public);
                if (f != null) return (T)f.GetValue(o);
            }
            throw new MissingFieldException(o.GetType().Name, name);
        }

        public void Dispose()
        {
            SqlConnection.ClearAllPools();
            try { Psql("postgres", "DROP DATABASE IF EXISTS " + Name + " WITH (FORCE)", null); } catch { }
        }
    }
}
