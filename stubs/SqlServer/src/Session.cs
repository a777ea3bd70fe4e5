// SQL Server stand-in: one client connection: PRELOGIN, LOGIN7, batches, RPC calls, bulk loads, transactions.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using Npgsql;

namespace SqlServer
{
    /// <summary>An error to send to the client as an ERROR token.</summary>
    class TdsError : Exception
    {
        public int Number; public byte Class;
        public TdsError(string msg, int number = 50000, byte cls = 16) : base(msg) { Number = number; Class = cls; }
    }

    partial class Session
    {
        readonly TcpClient client;
        readonly Options opt;
        TdsChannel ch;
        public NpgsqlConnection Pg;
        public NpgsqlTransaction Tx;
        public int TranCount;
        long txId;
        string user, password, database, loginDatabase;
        public bool NoCount, FmtOnly;
        public long LastRowCount;
        BulkTarget pendingBulk;
        readonly Dictionary<int, (string sql, List<(string name, Col type)> ps)> prepared = new Dictionary<int, (string, List<(string, Col)>)>();
        int nextHandle = 1;

        public Session(TcpClient c, Options o) { client = c; opt = o; }

        public void Run()
        {
            using (client)
            {
                ch = new TdsChannel(client.GetStream());
                try
                {
                    while (true)
                    {
                        var m = ch.Read();
                        if (m == null) break;
                        var (type, data) = m.Value;
                        if (ch.ResetConnection) ResetSession();
                        switch (type)
                        {
                            case 0x12: PreLogin(data); break;
                            case 0x10: if (!Login(data)) return; break;
                            case 0x01: SqlBatch(data); break;
                            case 0x03: Rpc(data); break;
                            case 0x07: BulkLoad(data); break;
                            case 0x0E: TransactionManager(data); break;
                            case 0x06: { var w = new TdsWriter(); w.Done(0xFD, TdsWriter.DoneAttn, 0, 0); ch.Send(4, w.M.ToArray()); break; }
                            default: Log($"unknown message type {type}"); return;
                        }
                    }
                }
                catch (Exception e) when (e is IOException || e is SocketException || e is ObjectDisposedException) { }
                finally
                {
                    try { Tx?.Rollback(); } catch { }
                    Pg?.Dispose();
                }
            }
        }

        public static void Log(string s) { if (Program.Verbose) Console.Error.WriteLine(DateTime.Now.ToString("HH:mm:ss.fff ") + s); }

        // ---------- login ----------

        void PreLogin(byte[] data)
        {
            var w = new TdsWriter();
            // options: VERSION, ENCRYPTION, INSTOPT, THREADID, MARS, terminator
            int hdr = 5 * 5 + 1, off = hdr;
            void Opt(int token, int len) { w.U8(token); w.U8(off >> 8); w.U8(off); w.U8(len >> 8); w.U8(len); off += len; }
            Opt(0, 6); Opt(1, 1); Opt(2, 1); Opt(3, 0); Opt(4, 1); w.U8(0xFF);
            w.Raw(new byte[] { 15, 0, 0x07, 0xD0, 0, 0 }); // version 15.0.2000
            w.U8(2);   // ENCRYPT_NOT_SUP
            w.U8(0);   // instance: default
            w.U8(0);   // MARS off
            ch.Send(4, w.M.ToArray());
        }

        bool Login(byte[] d)
        {
            var r = new TdsReader(d);
            uint tdsVersion = BitConverter.ToUInt32(d, 4);
            int packetSize = BitConverter.ToInt32(d, 8);
            string Str(int pos) { int ib = BitConverter.ToUInt16(d, pos), cch = BitConverter.ToUInt16(d, pos + 2); return Encoding.Unicode.GetString(d, ib, cch * 2); }
            user = Str(40);
            int pib = BitConverter.ToUInt16(d, 44), pcc = BitConverter.ToUInt16(d, 46);
            var pw = new byte[pcc * 2];
            for (int i = 0; i < pw.Length; i++) { int b = d[pib + i] ^ 0xA5; pw[i] = (byte)(((b & 0x0F) << 4) | (b >> 4)); }
            password = Encoding.Unicode.GetString(pw);
            database = Str(68);
            if (string.IsNullOrEmpty(database)) database = "master";
            loginDatabase = database;
            var w = new TdsWriter();
            try
            {
                if (string.IsNullOrEmpty(user)) throw new TdsError("Login failed: the stand-in takes SQL logins only (User ID and Password).", 18456, 14);
                OpenDatabase(database);
            }
            catch (TdsError e)
            {
                w.Message(true, e.Number, e.Class, e.Message);
                w.Done(0xFD, TdsWriter.DoneError, 0, 0);
                ch.Send(4, w.M.ToArray());
                return false;
            }
            if (packetSize < 512 || packetSize > 32767) packetSize = 4096;
            w.EnvChange(1, database, "master");
            w.EnvChangeBytes(7, Col.DefaultCollation, new byte[0]);
            w.EnvChange(2, "us_english", "");
            w.Message(false, 5701, 0, $"Changed database context to '{database}'.");
            w.EnvChange(4, packetSize.ToString(), "4096");
            // LOGINACK
            var prog = "Microsoft SQL Server";
            w.U8(0xAD); w.U16(1 + 4 + 1 + prog.Length * 2 + 4); w.U8(1);
            uint ver = tdsVersion >= 0x74000004 || tdsVersion == 0 ? 0x74000004 : tdsVersion;
            w.U8((int)(ver >> 24)); w.U8((int)(ver >> 16)); w.U8((int)(ver >> 8)); w.U8((int)ver);
            w.BVarchar(prog); w.U8(15); w.U8(0); w.U8(0x07); w.U8(0xD0);
            w.Done(0xFD, 0, 0, 0);
            ch.Send(4, w.M.ToArray());
            ch.PacketSize = packetSize;
            Log($"login {user} to {database}");
            return true;
        }

        /// <summary>Connects to the PostgreSQL database that stands for the catalog (found case-insensitively).</summary>
        void OpenDatabase(string catalog)
        {
            string pgName = catalog.Equals("master", StringComparison.OrdinalIgnoreCase) ? "postgres" : catalog;
            var b = new NpgsqlConnectionStringBuilder
            {
                Host = opt.PgHost, Port = opt.PgPort, Username = user, Password = password, Database = "postgres",
                SearchPath = "dbo,public", Timeout = 15, CommandTimeout = 0, Pooling = false, Enlist = false,
                ApplicationName = "SqlServer stand-in", IncludeErrorDetail = true
            };
            NpgsqlConnection c = null;
            try
            {
                b.Database = pgName;
                try { c = Connect(b.ConnectionString); }
                catch (PostgresException e) when (e.SqlState == "3D000")
                {
                    // no database of exactly that name: look for it in any case
                    c?.Dispose();
                    b.Database = "postgres";
                    using (var probe = new NpgsqlConnection(b.ConnectionString))
                    {
                        probe.Open();
                        using var cmd = new NpgsqlCommand("select datname from pg_database where lower(datname) = lower($1) and not datistemplate order by datname", probe);
                        cmd.Parameters.Add(new NpgsqlParameter { Value = pgName });
                        var found = cmd.ExecuteScalar() as string;
                        // a database being made again under its name (RESTORE, create-db.sh --recreate) is there a moment later
                        if (found == null) { System.Threading.Thread.Sleep(500); found = cmd.ExecuteScalar() as string; }
                        if (found == null) throw new TdsError($"Cannot open database \"{catalog}\" requested by the login. The login failed.", 4060, 11);
                        b.Database = found;
                    }
                    c = Connect(b.ConnectionString);
                }
            }
            catch (PostgresException e) when (e.SqlState == "28P01" || e.SqlState == "28000")
            {
                throw new TdsError($"Login failed for user '{user}'.", 18456, 14);
            }
            catch (PostgresException e)
            {
                throw new TdsError($"Cannot open database \"{catalog}\": {e.MessageText}", 4060, 11);
            }
            catch (NpgsqlException e) when (!(e is PostgresException))
            {
                throw new TdsError("The stand-in could not reach PostgreSQL: " + e.Message, 53, 20);
            }
            try { Tx?.Rollback(); } catch { }
            Tx = null; TranCount = 0;
            Pg?.Dispose();
            Pg = c;
        }

        /// <summary>
        /// Opens a PostgreSQL connection; once more after a moment when PostgreSQL ended it at once (its database being
        /// dropped and made again under its name, e.g. by RESTORE or create-db.sh --recreate).
        /// </summary>
        static NpgsqlConnection Connect(string cs)
        {
            for (int attempt = 0; ; attempt++)
            {
                var c = new NpgsqlConnection(cs);
                try { c.Open(); return c; }
                catch (PostgresException e) when (attempt == 0 && e.SqlState.StartsWith("57P"))
                {
                    c.Dispose();
                    System.Threading.Thread.Sleep(500);
                }
                catch { c.Dispose(); throw; }
            }
        }

        /// <summary>Whether the PostgreSQL connection still answers (a DROP DATABASE ... WITH (FORCE) ends it unseen).</summary>
        bool Alive()
        {
            if (Pg == null || Pg.FullState != System.Data.ConnectionState.Open) return false;
            try { using var cmd = new NpgsqlCommand("SELECT 1", Pg); cmd.ExecuteScalar(); return true; }
            catch (Exception e) when (e is NpgsqlException || e is InvalidOperationException || e is IOException) { return false; }
        }

        /// <summary>
        /// The client takes this connection from its pool again: a fresh start, on a new PostgreSQL connection when the
        /// old one died meanwhile (its database was dropped and maybe made again).
        /// </summary>
        void ResetSession()
        {
            try { Tx?.Rollback(); } catch { }
            Tx = null; TranCount = 0; NoCount = false; FmtOnly = false; pendingBulk = null;
            if (!string.Equals(database, loginDatabase, StringComparison.OrdinalIgnoreCase) || !Alive())
            {
                try { OpenDatabase(loginDatabase); database = loginDatabase; } catch (TdsError) { }
            }
        }

        public void UseDatabase(string name, TdsWriter w)
        {
            OpenDatabase(name);
            var old = database; database = name;
            w.EnvChange(1, name, old);
            w.Message(false, 5701, 0, $"Changed database context to '{name}'.");
        }

        // ---------- transactions ----------

        byte[] TxBytes(long id) => BitConverter.GetBytes(id);

        public void BeginTran(TdsWriter w)
        {
            if (TranCount == 0)
            {
                Tx = Pg.BeginTransaction();
                txId++;
                w.EnvChangeBytes(8, TxBytes(txId), new byte[0]);
            }
            TranCount++;
        }

        public void CommitTran(TdsWriter w)
        {
            if (TranCount == 0) throw new TdsError("The COMMIT TRANSACTION request has no corresponding BEGIN TRANSACTION.", 3902);
            TranCount--;
            if (TranCount == 0)
            {
                var t = Tx; Tx = null;
                t.Commit();
                w.EnvChangeBytes(9, new byte[0], TxBytes(txId));
            }
        }

        public void RollbackTran(TdsWriter w, string savepoint = null)
        {
            if (TranCount == 0) throw new TdsError("The ROLLBACK TRANSACTION request has no corresponding BEGIN TRANSACTION.", 3903);
            if (savepoint != null) { Tx.Rollback(savepoint); return; }
            TranCount = 0;
            var t = Tx; Tx = null;
            try { t.Rollback(); } catch (Exception) { }
            w.EnvChangeBytes(10, new byte[0], TxBytes(txId));
        }

        void TransactionManager(byte[] d)
        {
            var r = new TdsReader(d);
            r.P = r.I32();
            int req = r.U16();
            var w = new TdsWriter();
            try
            {
                switch (req)
                {
                    case 5: BeginTran(w); break;
                    case 7:
                        {
                            CommitTran(w); TranCount = 0;
                            if (!r.End) { r.BVarchar(); if (!r.End && (r.U8() & 1) != 0) BeginTran(w); }
                            break;
                        }
                    case 8:
                        {
                            if (TranCount > 0) RollbackTran(w);
                            if (!r.End) { r.BVarchar(); if (!r.End && (r.U8() & 1) != 0) BeginTran(w); }
                            break;
                        }
                    case 9: { var name = r.BVarchar(); Tx?.Save(name); break; }
                    default: throw new TdsError("Distributed transactions are not supported by the stand-in.");
                }
                w.Done(0xFD, 0, 0, 0);
            }
            catch (Exception e)
            {
                w.Message(true, e is TdsError te ? te.Number : 50000, 16, e.Message);
                w.Done(0xFD, TdsWriter.DoneError, 0, 0);
            }
            ch.Send(4, w.M.ToArray());
        }

        // ---------- requests ----------

        static int SkipAllHeaders(byte[] d) => d.Length >= 4 ? BitConverter.ToInt32(d, 0) : 0;

        void SqlBatch(byte[] d)
        {
            int p = SkipAllHeaders(d);
            var sql = Encoding.Unicode.GetString(d, p, d.Length - p);
            Log("batch: " + sql);
            var w = new TdsWriter();
            var ex = new Executor(this, w, new Dictionary<string, Var>(StringComparer.OrdinalIgnoreCase), false);
            ex.RunText(sql);
            ch.Send(4, w.Finish(0xFD, TranCount > 0 ? TdsWriter.DoneInXact : 0));
        }

        class RpcParam { public string Name; public byte Status; public Col Type; public object Value; }

        void Rpc(byte[] d)
        {
            var r = new TdsReader(d, SkipAllHeaders(d));
            var w = new TdsWriter();
            while (!r.End)
            {
                string name = null; int procId = 0;
                int nl = r.U16();
                if (nl == 0xFFFF) procId = r.U16(); else name = r.Ucs2(nl);
                r.U16(); // option flags
                var ps = new List<RpcParam>();
                bool failed = false;
                try
                {
                    while (!r.End && r.B[r.P] != 0xFF && r.B[r.P] != 0x80)
                    {
                        var p = new RpcParam { Name = r.BVarchar(), Status = r.U8() };
                        p.Type = Col.ReadTypeInfo(r);
                        p.Value = p.Type.ReadValue(r);
                        ps.Add(p);
                    }
                }
                catch (Exception e)
                {
                    w.Message(true, 50000, 16, "The stand-in could not read the RPC call: " + e.Message);
                    w.Done(0xFE, TdsWriter.DoneError, 0, 0);
                    failed = true;
                    r.P = r.B.Length;
                }
                if (!r.End) r.P++;
                if (failed) break;
                Log($"rpc {name ?? procId.ToString()}(" + string.Join(", ", ps.Select(x => x.Name + "=" + Col.ToText(x.Value))) + ")");
                RpcCall(w, name, procId, ps);
            }
            ch.Send(4, w.Finish(0xFE));
        }

        void RpcCall(TdsWriter w, string name, int procId, List<RpcParam> ps)
        {
            var vars = new Dictionary<string, Var>(StringComparer.OrdinalIgnoreCase);
            var ex = new Executor(this, w, vars, true);
            int status = 0;
            var outputs = new List<(int ordinal, RpcParam p, object value)>();
            try
            {
                if (name != null)
                {
                    var bare = name.Split('.').Last().Trim('[', ']');
                    if (bare.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase)) procId = 10;
                    else if (bare.Equals("sp_prepexec", StringComparison.OrdinalIgnoreCase)) procId = 13;
                    else if (bare.Equals("sp_execute", StringComparison.OrdinalIgnoreCase)) procId = 12;
                    else if (bare.Equals("sp_unprepare", StringComparison.OrdinalIgnoreCase)) procId = 15;
                }
                if (procId == 10 || procId == 13 || procId == 12)
                {
                    string sql; int first;
                    int handleIdx = -1;
                    if (procId == 10) { sql = ps[0].Value as string; first = ps.Count > 1 && ps[1].Name.Length == 0 || ps.Count > 1 && ps[1].Name.Equals("@params", StringComparison.OrdinalIgnoreCase) || ps.Count > 1 && ps[1].Type.Type == 0xE7 && string.IsNullOrEmpty(ps[1].Name) ? 2 : 1; if (ps.Count > 1 && string.IsNullOrEmpty(ps[1].Name)) first = 2; }
                    else if (procId == 13) { handleIdx = 0; sql = ps[2].Value as string; first = 3; prepared[nextHandle] = (sql, null); }
                    else
                    {
                        int h = Convert.ToInt32(ps[0].Value);
                        if (!prepared.TryGetValue(h, out var pr)) throw new TdsError("Could not find prepared statement with handle " + h + ".", 8179);
                        sql = pr.sql; first = 1;
                    }
                    for (int i = first; i < ps.Count; i++)
                        vars[ps[i].Name] = new Var(ps[i].Type.PgType == "numeric" && ps[i].Type.Prec > 0 ? $"numeric({ps[i].Type.Prec},{ps[i].Type.Scale})" : ps[i].Type.PgType, ps[i].Value);
                    if (handleIdx >= 0) outputs.Add((0, ps[0], nextHandle++));
                    Log("sql: " + sql);
                    ex.RunText(sql ?? "");
                    for (int i = first; i < ps.Count; i++)
                        if ((ps[i].Status & 1) != 0) outputs.Add((i, ps[i], vars[ps[i].Name].Value));
                }
                else if (procId == 15) { prepared.Remove(Convert.ToInt32(ps[0].Value)); }
                else if (procId != 0) throw new TdsError($"The stand-in does not run system procedure {procId}.");
                else
                {
                    var args = ps.Select(p => new CallArg { Name = p.Name, PgType = p.Type.PgType, Value = p.Value, Output = (p.Status & 1) != 0 }).ToList();
                    var res = ex.CallProcedure(name, args);
                    status = res.status;
                    for (int i = 0; i < ps.Count; i++)
                        if ((ps[i].Status & 1) != 0) outputs.Add((i, ps[i], args[i].OutValue));
                }
            }
            catch (Exception e) when (!(e is IOException))
            {
                if (!(e is TdsError)) Console.Error.WriteLine("stand-in fault: " + e);
                var te = e as TdsError ?? new TdsError("The SQL Server stand-in could not run this: " + e.Message,
                    50000, (byte)(Pg == null || (Pg.FullState & (System.Data.ConnectionState.Broken | System.Data.ConnectionState.Closed)) != 0 ? 20 : 16));
                w.Message(true, te.Number, te.Class, te.Message, name ?? "");
                w.Done(0xFE, TdsWriter.DoneError | TdsWriter.DoneMore, 0, 0);
                return;
            }
            w.U8(0x79); w.I32(status);
            foreach (var (ordinal, p, value) in outputs)
            {
                var c = OutputCol(p.Type);
                w.U8(0xAC); w.U16(ordinal); w.BVarchar(p.Name); w.U8(1); w.U32(0); w.U16(1);
                c.WriteTypeInfo(w);
                object v = value;
                try { c.WriteValue(w, v); }
                catch (Exception) { throw; }
            }
            w.Done(0xFE, TdsWriter.DoneMore, 0, 0);
        }

        static Col OutputCol(Col t)
        {
            switch (t.Type)
            {
                case 0x30: return Col.Int(1);
                case 0x34: return Col.Int(2);
                case 0x38: return Col.Int(4);
                case 0x7F: return Col.Int(8);
                case 0x26: return Col.Int(t.Size);
                case 0x32: case 0x68: return Col.Bit();
                case 0x37: case 0x3F: case 0x6A: case 0x6C: return Col.Dec(t.Prec == 0 ? 18 : t.Prec, t.Scale);
                case 0x3C: case 0x7A: case 0x6E: return Col.Dec(19, 4);
                case 0x3B: return Col.Flt(4);
                case 0x3E: return Col.Flt(8);
                case 0x6D: return Col.Flt(t.Size);
                case 0x24: return Col.Guid();
                case 0xA5: case 0xAD: case 0x22: return Col.VarBinary(t.Size);
                case 0xE7: case 0xEF: return new Col { Type = 0xE7, Size = t.Size, Collation = Col.DefaultCollation };
                case 0xA7: case 0xAF: return Col.NVarChar(t.Size == 0xFFFF ? 0 : t.Size);
                case 0x3A: case 0x3D: case 0x6F: case 0x28: case 0x2A: case 0x2B: return Col.DateTime();
                default: return Col.NVarChar(0);
            }
        }

        // ---------- bulk load ----------

        public class BulkTarget { public string Table; }
        public void SetBulkTarget(string table) { pendingBulk = new BulkTarget { Table = table }; }

        void BulkLoad(byte[] d)
        {
            var w = new TdsWriter();
            try
            {
                if (pendingBulk == null) throw new TdsError("A bulk load came without an INSERT BULK statement.", 4819);
                var r = new TdsReader(d);
                if (r.U8() != 0x81) throw new TdsError("The bulk load does not start with column metadata.", 4819);
                int n = r.U16();
                var cols = new List<Col>();
                for (int i = 0; i < n; i++)
                {
                    r.U32(); r.U16();
                    var c = Col.ReadTypeInfo(r);
                    if (c.Type == 0x22 || c.Type == 0x23 || c.Type == 0x63) { int parts = r.U8(); for (int k = 0; k < parts; k++) r.UsVarchar(); }
                    c.Name = r.BVarchar();
                    cols.Add(c);
                }
                var cat = Catalog.Get(Pg);
                var copy = $"COPY {pendingBulk.Table} ({string.Join(", ", cols.Select(c => cat.Quote(c.Name)))}) FROM STDIN";
                Log(copy);
                long rows = 0;
                var sb = new StringBuilder();
                while (!r.End)
                {
                    byte tok = r.U8();
                    if (tok == 0xD1)
                    {
                        for (int i = 0; i < cols.Count; i++)
                        {
                            var v = cols[i].ReadValue(r);
                            if (i > 0) sb.Append('\t');
                            sb.Append(CopyText(v));
                        }
                        sb.Append('\n'); rows++;
                    }
                    else if (tok == 0xFD) { r.P += 12; }
                    else break;
                }
                using (var tw = Pg.BeginTextImport(copy))
                    tw.Write(sb.ToString());
                w.Done(0xFD, TdsWriter.DoneCount, 0, rows);
            }
            catch (PostgresException e)
            {
                w.Message(true, Executor.ErrorNumber(e), 16, e.MessageText);
                w.Done(0xFD, TdsWriter.DoneError, 0, 0);
            }
            catch (TdsError e)
            {
                w.Message(true, e.Number, 16, e.Message);
                w.Done(0xFD, TdsWriter.DoneError, 0, 0);
            }
            ch.Send(4, w.M.ToArray());
        }

        static string CopyText(object v)
        {
            switch (v)
            {
                case null: case DBNull _: return "\\N";
                case bool b: return b ? "t" : "f";
                case DateTime dt: return dt.ToString("yyyy-MM-dd HH:mm:ss.fffffff", System.Globalization.CultureInfo.InvariantCulture);
                case byte[] bytes: return "\\\\x" + Convert.ToHexString(bytes);
                case double dd: return dd.ToString("R", System.Globalization.CultureInfo.InvariantCulture);
                case float ff: return ff.ToString("R", System.Globalization.CultureInfo.InvariantCulture);
            }
            var s = Col.ToText(v);
            var sb = new StringBuilder(s.Length);
            foreach (var c in s)
                switch (c)
                {
                    case '\\': sb.Append("\\\\"); break;
                    case '\t': sb.Append("\\t"); break;
                    case '\n': sb.Append("\\n"); break;
                    case '\r': sb.Append("\\r"); break;
                    default: sb.Append(c); break;
                }
            return sb.ToString();
        }
    }
}
