// SQL Server stand-in: runs a T-SQL batch statement by statement on PostgreSQL (variables and control flow kept here).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Microsoft.SqlServer.TransactSql.ScriptDom;
using Npgsql;
using NpgsqlTypes;

namespace SqlServer
{
    class Var
    {
        public string PgType; public object Value;
        public Var(string t, object v) { PgType = t; Value = v ?? DBNull.Value; }
    }

    class CallArg
    {
        public string Name, PgType, Sql, OutVar; public object Value; public bool Output; public object OutValue = DBNull.Value;
    }

    class Executor
    {
        enum Flow { Normal, Break, Continue, Return }

        readonly Session s;
        readonly TdsWriter w;
        readonly Dictionary<string, Var> vars;
        readonly bool inProc;
        Translator tr;
        Dictionary<string, string> spellings = new Dictionary<string, string>();
        List<NpgsqlParameter> ps = new List<NpgsqlParameter>();
        Dictionary<string, int> psIdx = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
        TdsError lastError;

        public Executor(Session s, TdsWriter w, Dictionary<string, Var> vars, bool inProc)
        {
            this.s = s; this.w = w; this.vars = vars; this.inProc = inProc;
        }

        int DoneTok => inProc ? 0xFF : 0xFD;
        bool Broken => s.Pg == null || (s.Pg.FullState & (System.Data.ConnectionState.Broken | System.Data.ConnectionState.Closed)) != 0;
        int InX => s.TranCount > 0 ? TdsWriter.DoneInXact : 0;

        static readonly Regex NoBrowse = new Regex(@"SET\s+NO_BROWSETABLE\s+(ON|OFF)\s*;?", RegexOptions.IgnoreCase);

        /// <summary>Parses and runs a batch; an error ends it and goes to the client.</summary>
        public void RunText(string sql)
        {
            sql = NoBrowse.Replace(sql, "");
            var parser = new TSql160Parser(true);
            IList<ParseError> errors;
            TSqlFragment root;
            using (var rd = new StringReader(sql)) root = parser.Parse(rd, out errors);
            if (errors.Count > 0)
            {
                var e = errors[0];
                w.Message(true, 102, 15, $"Incorrect syntax (line {e.Line}, column {e.Column}): {e.Message}");
                w.Done(DoneTok, TdsWriter.DoneError | TdsWriter.DoneMore | InX, 0, 0);
                return;
            }
            Catalog cat;
            try { cat = Catalog.Get(s.Pg); }
            catch (NpgsqlException e)
            {
                // PostgreSQL ended the connection (its database dropped): class 20 makes the client drop it
                w.Message(true, 50000, 20, "PostgreSQL: " + e.Message);
                w.Done(DoneTok, TdsWriter.DoneError | TdsWriter.DoneMore | InX, 0, 0);
                return;
            }
            tr = new Translator(root) { Var = VarRef, VarType = n => vars.TryGetValue(n, out var v) ? v.PgType : null, GlobalVar = Global, Cat = cat, ErrorText = () => lastError?.Message ?? "" };
            foreach (var tk in root.ScriptTokenStream)
            {
                if (tk.TokenType != TSqlTokenType.Identifier && tk.TokenType != TSqlTokenType.QuotedIdentifier) continue;
                var n = Translator.Unquote(tk.Text); var k = n.ToLowerInvariant();
                if (!spellings.TryGetValue(k, out var old) || old == k) spellings[k] = n;
            }
            try
            {
                foreach (var b in ((TSqlScript)root).Batches)
                    foreach (var st in b.Statements)
                        if (Exec(st) == Flow.Return) return;
            }
            catch (TdsError e)
            {
                w.Message(true, e.Number, e.Class, e.Message);
                w.Done(DoneTok, TdsWriter.DoneError | TdsWriter.DoneMore | InX, 0, 0);
            }
            catch (Exception e) when (!(e is IOException))
            {
                Console.Error.WriteLine("stand-in fault: " + e);
                w.Message(true, 50000, (byte)(Broken ? 20 : 16), "The SQL Server stand-in could not run this: " + e.Message);
                w.Done(DoneTok, TdsWriter.DoneError | TdsWriter.DoneMore | InX, 0, 0);
            }
            finally
            {
                // table variables end with their batch
                foreach (var t in tableVars)
                    try { using var cmd = new NpgsqlCommand("DROP TABLE IF EXISTS " + t, s.Pg, s.Tx); cmd.ExecuteNonQuery(); } catch (Exception) { }
            }
        }

        // ---------- parameters ----------

        void NewCommand() { ps = new List<NpgsqlParameter>(); psIdx = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase); }

        string VarRef(string name)
        {
            if (!vars.TryGetValue(name, out var v)) throw new TdsError($"Must declare the scalar variable \"{name}\".", 137, 15);
            if (!psIdx.TryGetValue(name, out var i)) { i = AddParamIndex(v.PgType, v.Value); psIdx[name] = i; }
            return $"CAST(${i} AS {v.PgType})";
        }

        int AddParamIndex(string pgType, object value)
        {
            var p = new NpgsqlParameter { NpgsqlDbType = DbType(pgType), Value = Coerce(value, pgType) };
            ps.Add(p);
            return ps.Count;
        }

        public string AddParam(string pgType, object value) => "$" + AddParamIndex(pgType, value);

        static string Base(string t) { int i = t.IndexOf('('); return (i < 0 ? t : t.Substring(0, i)).Trim().ToLowerInvariant(); }

        static NpgsqlDbType DbType(string t) => Base(t) switch
        {
            "boolean" => NpgsqlDbType.Boolean, "smallint" => NpgsqlDbType.Smallint, "integer" => NpgsqlDbType.Integer, "bigint" => NpgsqlDbType.Bigint,
            "numeric" => NpgsqlDbType.Numeric, "real" => NpgsqlDbType.Real, "double precision" => NpgsqlDbType.Double,
            "timestamp" or "timestamp without time zone" => NpgsqlDbType.Timestamp, "timestamptz" or "timestamp with time zone" => NpgsqlDbType.TimestampTz,
            "date" => NpgsqlDbType.Date, "time" or "time without time zone" => NpgsqlDbType.Time, "uuid" => NpgsqlDbType.Uuid, "bytea" => NpgsqlDbType.Bytea,
            _ => NpgsqlDbType.Text
        };

        static object Coerce(object v, string pgType)
        {
            if (v == null || v is DBNull) return DBNull.Value;
            var ci = System.Globalization.CultureInfo.InvariantCulture;
            try
            {
                switch (DbType(pgType))
                {
                    case NpgsqlDbType.Boolean: return v is string sb ? (sb.Trim() == "1" || sb.Trim().Equals("true", StringComparison.OrdinalIgnoreCase)) : Convert.ToBoolean(v, ci);
                    case NpgsqlDbType.Smallint: return Convert.ToInt16(v, ci);
                    case NpgsqlDbType.Integer: return Convert.ToInt32(v, ci);
                    case NpgsqlDbType.Bigint: return Convert.ToInt64(v, ci);
                    case NpgsqlDbType.Numeric: return Convert.ToDecimal(v, ci);
                    case NpgsqlDbType.Real: return Convert.ToSingle(v, ci);
                    case NpgsqlDbType.Double: return Convert.ToDouble(v, ci);
                    case NpgsqlDbType.Timestamp: return DateTime.SpecifyKind(Col.ToDateTime(v), DateTimeKind.Unspecified);
                    case NpgsqlDbType.TimestampTz: return v is DateTimeOffset o ? o : new DateTimeOffset(Col.ToDateTime(v));
                    case NpgsqlDbType.Date: return DateTime.SpecifyKind(Col.ToDateTime(v).Date, DateTimeKind.Unspecified);
                    case NpgsqlDbType.Time: return v is TimeSpan ts ? ts : Col.ToDateTime(v).TimeOfDay;
                    case NpgsqlDbType.Uuid: return v is Guid g ? g : Guid.Parse(v.ToString());
                    case NpgsqlDbType.Bytea: return v is byte[] b ? b : System.Text.Encoding.UTF8.GetBytes(v.ToString());
                    default: return Col.ToText(v);
                }
            }
            catch (Exception e) when (e is FormatException || e is InvalidCastException || e is OverflowException)
            {
                throw new TdsError($"Conversion failed when converting the value '{Col.ToText(v)}' to {pgType}.", 245);
            }
        }

        string Global(string name)
        {
            switch (name.ToLowerInvariant())
            {
                case "@@trancount": return s.TranCount.ToString();
                case "@@rowcount": return s.LastRowCount.ToString();
                case "@@identity": return "lastval()";
                case "@@error": return lastError != null ? lastError.Number.ToString() : "0";
                case "@@spid": return "pg_backend_pid()";
                default: return "NULL";
            }
        }

        // ---------- running SQL on PostgreSQL ----------

        public static int ErrorNumber(PostgresException e) => e.SqlState switch
        {
            "23505" => 2627, "23503" => 547, "23502" => 515, "42P01" => 208, "42703" => 207, "42883" => 4121, "22001" => 8152,
            "22003" => 8115, "22012" => 8134, "40P01" => 1205, "42601" => 102, "22P02" => 245, "22007" or "22008" => 241, _ => 50000
        };

        /// <summary>Renders (again after a catalog reload, when a name was not found) and runs one command.</summary>
        T Run<T>(Func<string> render, Func<NpgsqlCommand, T> run)
        {
            for (int attempt = 0; ; attempt++)
            {
                NewCommand();
                var sql = render();
                Session.Log("pg: " + sql);
                using var cmd = new NpgsqlCommand(sql, s.Pg, s.Tx);
                foreach (var p in ps) cmd.Parameters.Add(p);
                bool sp = s.Tx != null;
                try
                {
                    if (sp) s.Tx.Save("tsql_stmt");
                    var r = run(cmd);
                    if (sp) s.Tx.Release("tsql_stmt");
                    return r;
                }
                catch (PostgresException e)
                {
                    if (sp) { try { s.Tx.Rollback("tsql_stmt"); } catch { } }
                    if (attempt == 0 && (e.SqlState == "42P01" || e.SqlState == "42703" || e.SqlState == "42883"))
                    {
                        tr.Cat = Catalog.Get(s.Pg, true);
                        continue;
                    }
                    // a connection PostgreSQL ended is of no further use: class 20 makes the client drop it
                    throw new TdsError(e.MessageText, ErrorNumber(e), (byte)(Broken ? 20 : 16));
                }
                catch (NpgsqlException e) { throw new TdsError("PostgreSQL: " + e.Message, 50000, 20); }
            }
        }

        List<object[]> Query(Func<string> render) => Run(render, cmd =>
        {
            var rows = new List<object[]>();
            using var r = cmd.ExecuteReader();
            while (r.Read()) { var v = new object[r.FieldCount]; for (int i = 0; i < v.Length; i++) v[i] = Get(r, i); rows.Add(v); }
            return rows;
        });

        static object Get(NpgsqlDataReader r, int i)
        {
            if (r.IsDBNull(i)) return DBNull.Value;
            try
            {
                var v = r.GetValue(i);
                if (v is DateTime d && d.Kind == DateTimeKind.Utc) return d.ToLocalTime();
                return v;
            }
            catch (Exception) { try { return r.GetFieldValue<string>(i); } catch { return DBNull.Value; } }
        }

        object Scalar(Func<string> render) { var rows = Query(render); return rows.Count > 0 && rows[0].Length > 0 ? rows[0][0] : DBNull.Value; }

        /// <summary>Sends every result of the reader to the client; returns the rows or rows affected.</summary>
        long Send(NpgsqlDataReader r, Func<int, string, string> naming, int curCmd, int doneToken = 0)
        {
            if (doneToken == 0) doneToken = DoneTok;
            long total = 0;
            do
            {
                if (r.FieldCount == 0) { total = r.RecordsAffected; continue; }
                var schema = r.GetColumnSchema();
                var rows = new List<object[]>();
                while (r.Read()) { var v = new object[r.FieldCount]; for (int i = 0; i < v.Length; i++) v[i] = Get(r, i); rows.Add(v); }
                var cols = new List<Col>();
                for (int i = 0; i < r.FieldCount; i++)
                {
                    var sc = schema[i];
                    Type t;
                    try { t = r.GetFieldType(i); } catch { t = typeof(string); }
                    int idx = i;
                    var name = naming != null ? naming(i, r.GetName(i)) : r.GetName(i);
                    if (name == "?column?") name = "";
                    var vals = rows.Select(x => x[idx]).ToList();
                    if (vals.Any(v => !(v is DBNull) && v.GetType() != t)) t = vals.First(v => !(v is DBNull)).GetType();
                    var c = Col.ForResult(name, t, r.GetDataTypeName(i), sc.ColumnSize ?? -1, sc.NumericPrecision ?? 0, sc.NumericScale ?? 0, vals);
                    if (c.Type == 0x6A && rows.Count == 0 && (sc.NumericPrecision ?? 0) == 0) { c.Scale = 10; }
                    cols.Add(c);
                }
                WriteResult(cols, rows);
                total = rows.Count;
                w.Done(doneToken, TdsWriter.DoneMore | TdsWriter.DoneCount | InX, 0xC1, rows.Count);
            } while (r.NextResult());
            return total;
        }

        public void WriteResult(List<Col> cols, List<object[]> rows)
        {
            w.U8(0x81); w.U16(cols.Count);
            foreach (var c in cols) { w.U32(0); w.U16(0x09); c.WriteTypeInfo(w); w.BVarchar(c.Name); }
            foreach (var row in rows)
            {
                w.U8(0xD1);
                for (int i = 0; i < cols.Count; i++) cols[i].WriteValue(w, row[i]);
            }
        }

        // ---------- statements ----------

        Flow ExecList(IEnumerable<TSqlStatement> list)
        {
            foreach (var st in list) { var f = Exec(st); if (f != Flow.Normal) return f; }
            return Flow.Normal;
        }

        bool Truth(BooleanExpression pred)
        {
            var v = Scalar(() => { tr.SetScope(pred); return "SELECT CASE WHEN " + tr.RenderTop(pred) + " THEN 1 ELSE 0 END"; });
            return v is int i && i == 1;
        }

        object Eval(ScalarExpression e, string pgType) =>
            Scalar(() => { tr.SetScope(e); return pgType == null ? "SELECT " + tr.Render(e) : "SELECT CAST((" + tr.Render(e) + ") AS " + pgType + ")"; });

        void Assign(string name, object value)
        {
            if (!vars.TryGetValue(name, out var v)) throw new TdsError($"Must declare the scalar variable \"{name}\".", 137, 15);
            v.Value = value ?? DBNull.Value;
        }

        string Op(AssignmentKind k) => k switch
        {
            AssignmentKind.AddEquals => "+", AssignmentKind.SubtractEquals => "-", AssignmentKind.MultiplyEquals => "*", AssignmentKind.DivideEquals => "/",
            AssignmentKind.ModEquals => "%", _ => null
        };

        string AssignExpr(string var, AssignmentKind k, ScalarExpression e)
        {
            var v = vars.TryGetValue(var, out var vv) ? vv : throw new TdsError($"Must declare the scalar variable \"{var}\".", 137, 15);
            var op = Op(k);
            var rendered = tr.Render(e);
            bool text = v.PgType.StartsWith("varchar") || v.PgType.StartsWith("char") || v.PgType == "text";
            if (op != null) rendered = VarRef(var) + (op == "+" && text ? " || " : " " + op + " ") + "(" + rendered + ")";
            return "CAST((" + rendered + ") AS " + v.PgType + ")";
        }

        Flow Exec(TSqlStatement st)
        {
            switch (st)
            {
                case DeclareVariableStatement dv:
                    foreach (var d in dv.Declarations)
                    {
                        var t = tr.MapType(d.DataType);
                        vars[d.VariableName.Value] = new Var(t, null);
                        if (d.Value != null) Assign(d.VariableName.Value, Eval(d.Value, t));
                    }
                    return Flow.Normal;
                case DeclareTableVariableStatement dt:
                    {
                        var name = Translator.TableVar(dt.Body.VariableName.Value);
                        var def = dt.Body.Definition;
                        Run(() => "DROP TABLE IF EXISTS " + name, cmd => cmd.ExecuteNonQuery());
                        Run(() => "CREATE TEMP TABLE " + name + " (" + string.Join(", ", def.ColumnDefinitions.Select(c => tr.Render(c))
                            .Concat(def.TableConstraints.Select(c => tr.Render(c)))) + ")", cmd => cmd.ExecuteNonQuery());
                        tableVars.Add(name);
                        return Flow.Normal;
                    }
                case SetVariableStatement sv when sv.Variable != null && sv.Expression != null:
                    Assign(sv.Variable.Name, Scalar(() => { tr.SetScope(sv.Expression); return "SELECT " + AssignExpr(sv.Variable.Name, sv.AssignmentKind, sv.Expression); }));
                    return Flow.Normal;
                case PredicateSetStatement pss:
                    if ((pss.Options & SetOptions.NoCount) != 0) s.NoCount = pss.IsOn;
                    if ((pss.Options & SetOptions.FmtOnly) != 0) s.FmtOnly = pss.IsOn;
                    return Flow.Normal;
                case SetTransactionIsolationLevelStatement _: case SetIdentityInsertStatement _:
                case SetRowCountStatement _: case SetCommandStatement _: case SetErrorLevelStatement _: case SetStatisticsStatement _:
                case SetOnOffStatement _:
                    return Flow.Normal;
                case BeginEndBlockStatement be: return ExecList(be.StatementList.Statements);
                case IfStatement ifs:
                    if (Truth(ifs.Predicate)) return Exec(ifs.ThenStatement);
                    return ifs.ElseStatement != null ? Exec(ifs.ElseStatement) : Flow.Normal;
                case WhileStatement ws:
                    for (int n = 0; n < 10_000_000 && Truth(ws.Predicate); n++)
                    {
                        var f = Exec(ws.Statement);
                        if (f == Flow.Break) break;
                        if (f == Flow.Return) return f;
                    }
                    return Flow.Normal;
                case BreakStatement _: return Flow.Break;
                case ContinueStatement _: return Flow.Continue;
                case ReturnStatement _: return Flow.Return;
                case TryCatchStatement tc:
                    try { return ExecList(tc.TryStatements.Statements); }
                    catch (TdsError e) { lastError = e; return ExecList(tc.CatchStatements.Statements); }
                case PrintStatement pr:
                    w.Message(false, 0, 0, Col.ToText(Eval(pr.Expression, "text")));
                    return Flow.Normal;
                case RaiseErrorStatement re:
                    {
                        var msg = Col.ToText(Eval(re.FirstParameter, "text"));
                        var sev = Convert.ToInt32(Eval(re.SecondParameter, "integer"));
                        int argi = 0;
                        var fargs = re.OptionalParameters.Select(p => Col.ToText(Eval(p, null))).ToList();
                        msg = Regex.Replace(msg, @"%[-+ 0#]*\d*(\.\d+)?[sdiuxXo]", m => argi < fargs.Count ? fargs[argi++] : m.Value);
                        if (sev > 10) throw new TdsError(msg, 50000, (byte)Math.Min(sev, 16));
                        w.Message(false, 50000, (byte)sev, msg);
                        return Flow.Normal;
                    }
                case ThrowStatement th:
                    if (th.Message == null) throw lastError ?? new TdsError("THROW without parameters must be inside a CATCH block.", 10704);
                    throw new TdsError(Col.ToText(Eval(th.Message, "text")), Convert.ToInt32(Eval(th.ErrorNumber, "integer")));
                case BeginTransactionStatement _: s.BeginTran(w); return Flow.Normal;
                case CommitTransactionStatement _: s.CommitTran(w); return Flow.Normal;
                case RollbackTransactionStatement rb:
                    s.RollbackTran(w, rb.Name?.Value != null && s.TranCount > 0 && IsSavepoint(rb.Name.Value) ? rb.Name.Value : null);
                    return Flow.Normal;
                case SaveTransactionStatement sts:
                    if (s.Tx != null) { var n = sts.Name?.Value ?? "sp"; s.Tx.Save(n); savepoints.Add(n); }
                    return Flow.Normal;
                case UseStatement us:
                    s.UseDatabase(us.DatabaseName.Value, w);
                    tr.Cat = Catalog.Get(s.Pg);
                    return Flow.Normal;
                case InsertBulkStatement ib:
                    s.SetBulkTarget(tr.Render(ib.To));
                    w.Done(DoneTok, TdsWriter.DoneMore | InX, 0, 0);
                    return Flow.Normal;
                case ExecuteStatement es: ExecStatement(es); return Flow.Normal;
                case SelectStatement sel: Select(sel); return Flow.Normal;
                case AlterDatabaseStatement _: case AlterLoginStatement _: case CreateLoginStatement _: case AlterAuthorizationStatement _:
                case CreateAssemblyStatement _: case DbccStatement _: case CheckpointStatement _: case CreateUserStatement _: case AlterUserStatement _:
                case GrantStatement _: case DenyStatement _: case RevokeStatement _:
                    w.Done(DoneTok, TdsWriter.DoneMore | InX, 0, 0);
                    return Flow.Normal;
                case CreateDatabaseStatement cd:
                    Run(() => "CREATE DATABASE \"" + cd.DatabaseName.Value.Replace("\"", "\"\"") + "\"", cmd => cmd.ExecuteNonQuery());
                    w.Done(DoneTok, TdsWriter.DoneMore | InX, 0, 0);
                    return Flow.Normal;
                case DropDatabaseStatement dd:
                    foreach (var db in dd.Databases)
                        Run(() => "DROP DATABASE " + (dd.IsIfExists ? "IF EXISTS " : "") + "\"" + db.Value.Replace("\"", "\"\"") + "\" WITH (FORCE)", cmd => cmd.ExecuteNonQuery());
                    w.Done(DoneTok, TdsWriter.DoneMore | InX, 0, 0);
                    return Flow.Normal;
                case RestoreStatement rs: Restore(rs); return Flow.Normal;
                case BackupDatabaseStatement bs:
                    {
                        var name = DbName(bs.DatabaseName);
                        var pages = s.Backup(name, Device(bs.Devices, "BACKUP DATABASE"));
                        Processed("BACKUP DATABASE", name, pages);
                        return Flow.Normal;
                    }
                case BackupStatement _: case BulkInsertStatement _:
                case CreateProcedureStatement _: case AlterProcedureStatement _: case CreateFunctionStatement _: case AlterFunctionStatement _:
                case CreateTriggerStatement _: case AlterTriggerStatement _:
                    throw Unsupported(string.Join(" ", st.ScriptTokenStream.Skip(st.FirstTokenIndex).Where(t => t.TokenType != TSqlTokenType.WhiteSpace).Take(2).Select(t => t.Text.ToUpperInvariant())));
            }
            var first = st.ScriptTokenStream[st.FirstTokenIndex].Text.ToLowerInvariant();
            if (st.GetType().Name.StartsWith("Set")) return Flow.Normal;   // session options PostgreSQL has no use for
            if (first == "reconfigure" || first == "dbcc" || first == "checkpoint")
            {
                w.Done(DoneTok, TdsWriter.DoneMore | InX, 0, 0);
                return Flow.Normal;
            }
            Session.Log("statement " + st.GetType().Name);
            Plain(st);
            return Flow.Normal;
        }

        /// <summary>SQL Server's error for a statement this server does not run.</summary>
        static TdsError Unsupported(string statement) =>
            new TdsError($"Statement '{statement}' is not supported in this version of SQL Server (the SQL Server stand-in on PostgreSQL).", 40510);

        // ---------- backup and restore (Backup.cs) ----------

        string DbName(IdentifierOrValueExpression n) => n.Identifier != null ? n.Identifier.Value : Col.ToText(Eval(n.ValueExpression, "text"));

        string Device(IList<DeviceInfo> devices, string statement)
        {
            if (devices.Count != 1 || devices[0].DeviceType != DeviceType.Disk || devices[0].PhysicalDevice == null)
                throw Unsupported(statement + " with other than one DISK = 'file'");
            return Col.ToText(Eval(devices[0].PhysicalDevice, "text"));
        }

        void Processed(string statement, string name, long pages)
        {
            w.Message(false, 4035, 0, $"Processed {pages} pages for database '{name}', file '{name}' on file 1.");
            w.Message(false, 3014, 0, $"{statement} successfully processed {pages} pages.");
            w.Done(DoneTok, TdsWriter.DoneMore | InX, 0, 0);
        }

        void Restore(RestoreStatement rs)
        {
            switch (rs.Kind)
            {
                case RestoreStatementKind.FileListOnly:
                    {
                        var rows = s.FileList(Device(rs.Devices, "RESTORE FILELISTONLY"));
                        var cols = new List<Col> { Col.NVarChar(128), Col.NVarChar(260), Col.NVarChar(1), Col.NVarChar(128), Col.Dec(20, 0), Col.Dec(20, 0),
                            Col.Int(8), Col.Int(8), Col.Bit(), Col.Bit() };
                        for (int i = 0; i < cols.Count; i++) cols[i].Name = Session.FileListColumns[i];
                        WriteResult(cols, rows);
                        w.Done(DoneTok, TdsWriter.DoneMore | TdsWriter.DoneCount | InX, 0xC1, rows.Count);
                        return;
                    }
                case RestoreStatementKind.VerifyOnly:
                    s.BackupSource(Device(rs.Devices, "RESTORE VERIFYONLY"), "VERIFY DATABASE");
                    w.Message(false, 3262, 0, "The backup set on file 1 is valid.");
                    w.Done(DoneTok, TdsWriter.DoneMore | InX, 0, 0);
                    return;
                case RestoreStatementKind.Database when rs.Devices.Count > 0:
                    {
                        var name = DbName(rs.DatabaseName);
                        var pages = s.Restore(name, Device(rs.Devices, "RESTORE DATABASE"), rs.Options.Any(o => o.OptionKind == RestoreOptionKind.Replace));
                        Processed("RESTORE DATABASE", name, pages);
                        return;
                    }
                case RestoreStatementKind.Database:
                    {
                        // RESTORE DATABASE x WITH RECOVERY: a restored database is ready already
                        var name = DbName(rs.DatabaseName);
                        if (Scalar(() => "SELECT 1 FROM pg_database WHERE lower(datname) = lower(" + AddParam("text", name) + ")") is DBNull)
                            throw new TdsError($"Database '{name}' does not exist. Make sure that the name is entered correctly.\nRESTORE DATABASE is terminating abnormally.", 911);
                        w.Message(false, 3014, 0, "RESTORE DATABASE successfully processed 0 pages.");
                        w.Done(DoneTok, TdsWriter.DoneMore | InX, 0, 0);
                        return;
                    }
                default:
                    throw Unsupported("RESTORE " + (rs.Kind == RestoreStatementKind.TransactionLog ? "LOG" : rs.Kind.ToString().ToUpperInvariant()));
            }
        }

        readonly List<string> savepoints = new List<string>();
        readonly List<string> tableVars = new List<string>();
        bool IsSavepoint(string n) => savepoints.Contains(n);

        static int CurCmd(TSqlStatement st) => st switch
        {
            InsertStatement _ => 0xC3, UpdateStatement _ => 0xC5, DeleteStatement _ => 0xC4, SelectStatement _ => 0xC1, _ => 0
        };

        string Strip(string sql) => sql.TrimEnd().TrimEnd(';');

        /// <summary>Any statement the translator passes on as it is (DML, DDL).</summary>
        void Plain(TSqlStatement st)
        {
            bool ddl = st.GetType().Name.StartsWith("Create") || st.GetType().Name.StartsWith("Drop") || st.GetType().Name.StartsWith("Alter") || st is TruncateTableStatement;
            var render = (Func<string>)(() =>
            {
                tr.SetScope(st);
                tr.PreserveCase = st is CreateTableStatement || st is AlterTableAddTableElementStatement;
                string sql;
                try { sql = Strip(tr.Render(st)); } finally { tr.PreserveCase = false; }
                if (st is CreateTableStatement ct && ct.SchemaObjectName.BaseIdentifier.Value.StartsWith("#"))
                    sql = Regex.Replace(sql, @"^\s*CREATE\s+TABLE", "CREATE TEMP TABLE", RegexOptions.IgnoreCase);
                return sql;
            });
            int cur = CurCmd(st);
            long n = Run(render, cmd => { using var r = cmd.ExecuteReader(); return Send(r, null, cur); });
            if (ddl) { Catalog.Forget(s.Pg); tr.Cat = Catalog.Get(s.Pg); }
            s.LastRowCount = n;
            if (!(st is SelectStatement))
                w.Done(DoneTok, TdsWriter.DoneMore | (s.NoCount || cur == 0 ? 0 : TdsWriter.DoneCount) | InX, cur, n);
        }

        static QuerySpecification FirstSpec(QueryExpression q) => q switch
        {
            QuerySpecification qs => qs, BinaryQueryExpression b => FirstSpec(b.FirstQueryExpression), QueryParenthesisExpression p => FirstSpec(p.QueryExpression), _ => null
        };

        void Select(SelectStatement sel)
        {
            var qs = sel.QueryExpression as QuerySpecification;
            if (qs != null && qs.SelectElements.Count > 0 && qs.SelectElements.All(e => e is SelectSetVariable))
            {
                var els = qs.SelectElements.Cast<SelectSetVariable>().ToList();
                var rows = Query(() =>
                {
                    tr.SetScope(qs);
                    var sql = "SELECT " + string.Join(", ", els.Select(e => AssignExpr(e.Variable.Name, e.AssignmentKind, e.Expression)));
                    int after = els.Last().LastTokenIndex + 1;
                    if (after <= qs.LastTokenIndex) sql += " " + tr.Walk(after, qs.LastTokenIndex);
                    if (qs.TopRowFilter != null && !qs.TopRowFilter.Percent) sql += " LIMIT " + tr.Render(qs.TopRowFilter.Expression);
                    return Strip(sql);
                });
                if (rows.Count > 0)
                    for (int i = 0; i < els.Count; i++) Assign(els[i].Variable.Name, rows[^1][i]);
                s.LastRowCount = rows.Count;
                return;
            }
            // names as the query writes them (PostgreSQL folds what it is not told)
            List<string> expected = null;
            var spec = FirstSpec(sel.QueryExpression);
            if (spec != null && spec.SelectElements.All(e => e is SelectScalarExpression))
                expected = spec.SelectElements.Cast<SelectScalarExpression>().Select(e =>
                    e.ColumnName != null ? (e.ColumnName.Value ?? "") :
                    e.Expression is ColumnReferenceExpression cr && cr.MultiPartIdentifier != null ? cr.MultiPartIdentifier.Identifiers.Last().Value :
                    e.Expression is VariableReference ? "" : "").ToList();
            string Name(int i, string pg)
            {
                if (expected != null && i < expected.Count)
                {
                    if (expected[i] == "") return "";   // an expression without a name, as SQL Server leaves it
                    if (expected[i].Equals(pg, StringComparison.OrdinalIgnoreCase)) return expected[i];
                }
                return Spell(pg);
            }
            var render = (Func<string>)(() =>
            {
                tr.SetScope(sel);
                var sql = Strip(tr.Render(sel));
                if (sel.Into != null && sel.Into.BaseIdentifier.Value.StartsWith("#")) sql = new Regex(@"\bINTO\s+""#", RegexOptions.IgnoreCase).Replace(sql, "INTO TEMP \"#", 1);
                if (s.FmtOnly) sql = "SELECT * FROM (" + sql + ") fmtonly LIMIT 0";
                return sql;
            });
            long n = Run(render, cmd => { using var r = cmd.ExecuteReader(); return Send(r, Name, 0xC1); });
            s.LastRowCount = n;
            if (sel.Into != null) { Catalog.Forget(s.Pg); tr.Cat = Catalog.Get(s.Pg); w.Done(DoneTok, TdsWriter.DoneMore | (s.NoCount ? 0 : TdsWriter.DoneCount) | InX, 0xC1, n); }
        }

        string Spell(string pg) => pg == pg.ToLowerInvariant() && spellings.TryGetValue(pg, out var sp) ? sp : pg;

        // ---------- procedures ----------

        void ExecStatement(ExecuteStatement es)
        {
            var spec = es.ExecuteSpecification;
            if (spec.ExecutableEntity is ExecutableStringList sl)
            {
                var text = string.Concat(sl.Strings.Select(x => Col.ToText(Eval(x, "text"))));
                new Executor(s, w, new Dictionary<string, Var>(StringComparer.OrdinalIgnoreCase), inProc).RunText(text);
                return;
            }
            var pr = (ExecutableProcedureReference)spec.ExecutableEntity;
            var so = pr.ProcedureReference?.ProcedureReference?.Name;
            if (so == null) throw new TdsError("EXEC of a procedure held in a variable is not supported by the stand-in.");
            var name = string.Join(".", new[] { so.SchemaIdentifier?.Value, so.BaseIdentifier.Value }.Where(x => x != null));
            var bare = so.BaseIdentifier.Value.ToLowerInvariant();
            if (bare == "sp_executesql")
            {
                var sql = Col.ToText(Eval(pr.Parameters[0].ParameterValue, "text"));
                var inner = new Dictionary<string, Var>(StringComparer.OrdinalIgnoreCase);
                for (int i = 2; i < pr.Parameters.Count; i++)
                {
                    var p = pr.Parameters[i];
                    var val = Eval(p.ParameterValue, null);
                    inner[p.Variable?.Name ?? "@p" + i] = new Var(PgTypeOf(val), val);
                }
                new Executor(s, w, inner, true).RunText(sql);
                return;
            }
            var args = pr.Parameters.Select(p => new CallArg
            {
                Name = p.Variable?.Name,
                Output = p.IsOutput,
                OutVar = p.IsOutput && p.ParameterValue is VariableReference vr ? vr.Name : null,
                Sql = null
            }).ToList();
            var exprs = pr.Parameters.Select(p => p.ParameterValue).ToList();
            var res = CallProcedure(name, args, exprs);
            foreach (var a in args) if (a.OutVar != null) Assign(a.OutVar, a.OutValue);
            if (spec.Variable != null) Assign(spec.Variable.Name, res.status);
        }

        static string PgTypeOf(object v) => v switch
        {
            int _ => "integer", long _ => "bigint", short _ => "smallint", bool _ => "boolean", decimal _ => "numeric", double _ => "double precision",
            float _ => "real", DateTime _ => "timestamp", Guid _ => "uuid", byte[] _ => "bytea", _ => "text"
        };

        public (int status, bool _) CallProcedure(string name, List<CallArg> args, List<ScalarExpression> exprs = null)
        {
            var parts = name.Split('.').Select(p => Translator.Unquote(p.Trim())).ToList();
            var proc = parts.Last();
            var schema = parts.Count >= 2 && parts[^2].Length > 0 ? parts[^2] : null;
            switch (proc.ToLowerInvariant())
            {
                case "sp_tablecollations_100": case "sp_tablecollations_90": case "sp_tablecollations":
                    TableCollations(exprs != null ? Col.ToText(Eval(exprs[0], "text")) : Col.ToText(args[0].Value));
                    return (0, false);
                case "sp_configure": case "sp_detach_db":
                    return (0, false);
            }
            if (tr == null) tr = new Translator(new TSql160Parser(true).Parse(new StringReader("SELECT 1"), out _)) { Var = VarRef, GlobalVar = Global, Cat = Catalog.Get(s.Pg) };
            var pi = ProcInfo.Find(s.Pg, s.Tx, schema, proc);
            if (pi == null) throw new TdsError($"Could not find stored procedure '{name}'.", 2812);
            // which argument each parameter feeds
            var map = new int[args.Count];
            int pos = 0;
            for (int k = 0; k < args.Count; k++)
            {
                int idx;
                if (!string.IsNullOrEmpty(args[k].Name))
                {
                    idx = pi.IndexOf(args[k].Name);
                    if (idx < 0) throw new TdsError($"{args[k].Name} is not a parameter for procedure {name}.", 8145);
                }
                else
                {
                    while (pos < pi.ArgTypes.Length && (pi.Mode(pos) == "o" || pi.Mode(pos) == "t")) pos++;
                    if (pos >= pi.ArgTypes.Length) throw new TdsError($"Procedure or function {name} has too many arguments specified.", 8144);
                    idx = pos++;
                }
                map[k] = idx;
            }
            string Call()
            {
                var list = new List<string>();
                for (int k = 0; k < args.Count; k++)
                {
                    int idx = map[k];
                    if (pi.Mode(idx) == "o") continue;
                    var type = pi.ArgTypes[idx];
                    string val;
                    if (exprs != null)
                    {
                        var e = exprs[k];
                        tr.SetScope(e);
                        val = e is DefaultLiteral ? null : "CAST((" + (e is IntegerLiteral il ? "'" + il.Value + "'" : tr.Render(e)) + ") AS " + type + ")";
                    }
                    else val = "CAST(" + AddParam(args[k].PgType, args[k].Value) + " AS " + type + ")";
                    if (val == null) continue;
                    list.Add(pi.ArgNames != null && pi.ArgName(idx) != "" ? "\"" + pi.ArgName(idx).Replace("\"", "\"\"") + "\" => " + val : val);
                }
                return pi.QName + "(" + string.Join(", ", list) + ")";
            }
            int status = 0;
            if (pi.HasOut)
            {
                var row = Run(() => "SELECT * FROM " + Call(), cmd =>
                {
                    using var r = cmd.ExecuteReader();
                    var d = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
                    if (r.Read()) for (int i = 0; i < r.FieldCount; i++) d[r.GetName(i)] = Get(r, i);
                    return d;
                });
                for (int k = 0; k < args.Count; k++)
                    if (args[k].Output) args[k].OutValue = row.TryGetValue(pi.ArgName(map[k]), out var v) ? v : args[k].Value;
                w.Done(0xFF, TdsWriter.DoneMore | InX, 0, 0);
            }
            else if (pi.RetType == "void")
            {
                Run(() => "SELECT " + Call(), cmd => cmd.ExecuteNonQuery());
                w.Done(0xFF, TdsWriter.DoneMore | InX, 0, 0);
            }
            else if (pi.RetType == "refcursor")
            {
                bool own = s.Tx == null;
                if (own) s.Tx = s.Pg.BeginTransaction();
                try
                {
                    var names = Query(() => "SELECT * FROM " + Call()).Select(x => x[0] as string).Where(x => x != null).ToList();
                    foreach (var cur in names)
                        Run(() => "FETCH ALL FROM \"" + cur.Replace("\"", "\"\"") + "\"", cmd => { using var r = cmd.ExecuteReader(); return SendIn(r); });
                    if (own) { s.Tx.Commit(); s.Tx = null; }
                }
                finally { if (own && s.Tx != null) { try { s.Tx.Rollback(); } catch { } s.Tx = null; } }
            }
            else if (pi.RetSet || pi.RetKind == 'c' || pi.RetType == "record")
            {
                Run(() => "SELECT * FROM " + Call(), cmd => { using var r = cmd.ExecuteReader(); return SendIn(r); });
            }
            else
            {
                var v = Scalar(() => "SELECT " + Call());
                if (v is int || v is long || v is short) status = Convert.ToInt32(v);
                else
                {
                    Run(() => "SELECT " + Call() + " AS \"\"", cmd => { using var r = cmd.ExecuteReader(); return SendIn(r); });
                }
                w.Done(0xFF, TdsWriter.DoneMore | InX, 0, 0);
            }
            for (int k = 0; k < args.Count; k++)
                if (args[k].Output && pi.Mode(map[k]) == "i") args[k].OutValue = args[k].Value;
            return (status, false);
        }

        long SendIn(NpgsqlDataReader r) => Send(r, null, 0xC1, 0xFF);

        /// <summary>What SqlBulkCopy asks before INSERT BULK: one row per column with its collation.</summary>
        void TableCollations(string table)
        {
            var parts = table.Split('.').Select(p => Translator.Unquote(p.Trim())).Where(p => p.Length > 0).ToList();
            var cat = Catalog.Get(s.Pg);
            var qn = string.Join(".", parts.Skip(Math.Max(0, parts.Count - 2)).Select(cat.Quote));
            var rows = new List<object[]>();
            Run(() => "SELECT * FROM " + qn + " LIMIT 0", cmd =>
            {
                using var r = cmd.ExecuteReader();
                for (int i = 0; i < r.FieldCount; i++)
                {
                    Type t; try { t = r.GetFieldType(i); } catch { t = typeof(string); }
                    bool chars = t == typeof(string) || t == typeof(char);
                    rows.Add(new object[] { i + 1, r.GetName(i), chars ? Col.DefaultCollation : (object)DBNull.Value, chars ? "SQL_Latin1_General_CP1_CI_AS" : (object)DBNull.Value });
                }
                return 0;
            });
            var cols = new List<Col> { Col.Int(4), Col.NVarChar(128), Col.VarBinary(5), Col.NVarChar(128) };
            cols[0].Name = "colid"; cols[1].Name = "name"; cols[2].Name = "tds_collation"; cols[3].Name = "collation_name";
            WriteResult(cols, rows);
            w.Done(0xFF, TdsWriter.DoneMore | TdsWriter.DoneCount | InX, 0xC1, rows.Count);
        }
    }
}
