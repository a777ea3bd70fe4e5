// SQL Server stand-in: BACKUP DATABASE and RESTORE with the stand-in's own backup file, a pg_dump archive (pg_dump -Fc).
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text.RegularExpressions;
using Npgsql;

namespace SqlServer
{
    partial class Session
    {
        /// <summary>A path as the client wrote it: backslashes become '/', a drive letter goes (as MONO_IOMAP does).</summary>
        static string LocalPath(string path)
        {
            var p = path.Trim().Replace('\\', '/');
            if (p.Length >= 2 && p[1] == ':' && char.IsLetter(p[0])) p = p.Substring(2);
            return p;
        }

        /// <summary>Runs pg_dump or pg_restore against this server with the session's login.</summary>
        (int code, string output, string error) PgTool(string tool, params string[] args)
        {
            var psi = new ProcessStartInfo(tool) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
            foreach (var a in args) psi.ArgumentList.Add(a);
            psi.Environment["PGHOST"] = opt.PgHost; psi.Environment["PGPORT"] = opt.PgPort.ToString();
            psi.Environment["PGUSER"] = user; psi.Environment["PGPASSWORD"] = password;
            using var p = Process.Start(psi);
            var error = p.StandardError.ReadToEndAsync();
            var output = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            Log($"{tool} {string.Join(" ", args)}: exit {p.ExitCode} {error.Result}");
            return (p.ExitCode, output, error.Result.Trim());
        }

        static string ConnInfo(string db) => "dbname='" + db.Replace("\\", "\\\\").Replace("'", "\\'") + "'";

        /// <summary>The PostgreSQL database a T-SQL database name means (any case; master is postgres), or null.</summary>
        string FindDatabase(string name)
        {
            if (name.Equals("master", StringComparison.OrdinalIgnoreCase)) return "postgres";
            using var cmd = new NpgsqlCommand("select datname from pg_database where lower(datname) = lower($1) and not datistemplate order by datname <> $1, datname", Pg);
            cmd.Parameters.Add(new NpgsqlParameter { Value = name });
            return cmd.ExecuteScalar() as string;
        }

        void NoTransaction()
        {
            if (Tx != null) throw new TdsError("Cannot perform a backup or restore operation within a transaction.", 3021);
        }

        /// <summary>The database the backup file was made of; SQL Server's errors for a missing or unreadable device.</summary>
        public string BackupSource(string device, string statement)
        {
            var path = LocalPath(device);
            if (!File.Exists(path))
                throw new TdsError($"Cannot open backup device '{device}'. Operating system error 2(The system cannot find the file specified.).\n{statement} is terminating abnormally.", 3201);
            var (code, output, _) = PgTool("pg_restore", "--list", path);
            var m = Regex.Match(output, @"^;\s*dbname:\s*(.*?)\s*$", RegexOptions.Multiline);
            if (code != 0 || !m.Success)
                throw new TdsError($"The media family on device '{device}' is incorrectly formed. SQL Server cannot process this media family.\n{statement} is terminating abnormally.", 3241);
            return m.Groups[1].Value;
        }

        public static readonly string[] FileListColumns = { "LogicalName", "PhysicalName", "Type", "FileGroupName", "Size", "MaxSize", "FileId", "BackupSizeInBytes", "IsReadOnly", "IsPresent" };

        /// <summary>RESTORE FILELISTONLY: the data and log "files" of the database in the backup.</summary>
        public List<object[]> FileList(string device)
        {
            var source = BackupSource(device, "RESTORE FILELIST");
            long size = new FileInfo(LocalPath(device)).Length;
            return new List<object[]>
            {
                new object[] { source, source + ".mdf", "D", "PRIMARY", (decimal)size, 35184372080640m, 1L, size, false, true },
                new object[] { source + "_log", source + "_log.ldf", "L", DBNull.Value, 0m, 2199023255552m, 2L, 0L, false, true }
            };
        }

        /// <summary>
        /// RESTORE DATABASE: makes the database anew (the one of that name dropped first, its connections ended) and loads
        /// the backup into it with pg_restore. Returns the pages (8 KB) processed, for the message.
        /// </summary>
        public long Restore(string name, string device, bool replace)
        {
            NoTransaction();
            var source = BackupSource(device, "RESTORE DATABASE");
            var existing = FindDatabase(name);
            if (existing == "postgres" || name.StartsWith("template", StringComparison.OrdinalIgnoreCase))
                throw new TdsError($"The stand-in does not restore the system database '{name}'.\nRESTORE DATABASE is terminating abnormally.", 3108);
            if (existing != null && existing == Pg.Database)
                throw new TdsError($"Exclusive access could not be obtained because the database is in use.\nRESTORE cannot process database '{name}' because it is in use by this session. It is recommended that the master database be used when performing this operation.", 3102);
            if (existing != null && !replace && !existing.Equals(source, StringComparison.OrdinalIgnoreCase))
                throw new TdsError($"The backup set holds a backup of a database other than the existing '{name}' database.\nRESTORE DATABASE is terminating abnormally.", 3154);
            void Sql(string sql) { using var cmd = new NpgsqlCommand(sql, Pg); cmd.ExecuteNonQuery(); }
            string Ident(string n) => "\"" + n.Replace("\"", "\"\"") + "\"";
            try
            {
                if (existing != null) Sql("DROP DATABASE " + Ident(existing) + " WITH (FORCE)");
                Sql("CREATE DATABASE " + Ident(name));
            }
            catch (PostgresException e)
            {
                throw new TdsError(e.MessageText + "\nRESTORE DATABASE is terminating abnormally.", 3013);
            }
            var (code, _, error) = PgTool("pg_restore", "--no-owner", "--no-privileges", "--exit-on-error", "--single-transaction",
                "--dbname=" + ConnInfo(name), LocalPath(device));
            if (code != 0)
            {
                try { Sql("DROP DATABASE IF EXISTS " + Ident(name) + " WITH (FORCE)"); } catch (PostgresException) { }
                throw new TdsError($"The backup of '{source}' could not be loaded: {error}\nRESTORE DATABASE is terminating abnormally.", 3013);
            }
            using var size = new NpgsqlCommand("select pg_database_size($1)", Pg);
            size.Parameters.Add(new NpgsqlParameter { Value = name });
            return Convert.ToInt64(size.ExecuteScalar()) / 8192;
        }

        /// <summary>BACKUP DATABASE: pg_dump -Fc of the database into the file (made anew). Returns the pages (8 KB) processed.</summary>
        public long Backup(string name, string device)
        {
            NoTransaction();
            var db = FindDatabase(name) ?? throw new TdsError($"Database '{name}' does not exist. Make sure that the name is entered correctly.\nBACKUP DATABASE is terminating abnormally.", 911);
            var path = LocalPath(device);
            var dir = Path.GetDirectoryName(Path.GetFullPath(path));
            if (!Directory.Exists(dir))
                throw new TdsError($"Cannot open backup device '{device}'. Operating system error 3(The system cannot find the path specified.).\nBACKUP DATABASE is terminating abnormally.", 3201);
            var (code, _, error) = PgTool("pg_dump", "--format=custom", "--file=" + path, "--dbname=" + ConnInfo(db));
            if (code != 0) throw new TdsError($"The backup of '{name}' failed: {error}\nBACKUP DATABASE is terminating abnormally.", 3013);
            return new FileInfo(path).Length / 8192;
        }
    }
}
