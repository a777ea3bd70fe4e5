// SQL Server stand-in: translates one T-SQL statement (parsed by ScriptDom) into PostgreSQL text.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Microsoft.SqlServer.TransactSql.ScriptDom;

namespace SqlServer
{
    /// <summary>
    /// Renders a fragment back from its tokens, rewriting what PostgreSQL reads otherwise: names (mapped to the
    /// database's own case), variables (as positional parameters), built-in functions, types, TOP, LIKE, + on strings.
    /// </summary>
    class Translator
    {
        readonly IList<TSqlParserToken> T;
        readonly Dictionary<int, List<TSqlFragment>> starts = new Dictionary<int, List<TSqlFragment>>();
        readonly Dictionary<TSqlFragment, string> subst = new Dictionary<TSqlFragment, string>();
        readonly HashSet<TSqlFragment> active = new HashSet<TSqlFragment>();
        readonly HashSet<int> dmlStarts = new HashSet<int>();
        public Func<string, string> Var;           // @name -> parameter text
        public Func<string, string> VarType;       // @name -> PostgreSQL type or null
        public Func<string, string> GlobalVar;     // @@name -> SQL text
        public Catalog Cat;
        public Func<string> ErrorText = () => "";

        public Translator(TSqlFragment root)
        {
            T = root.ScriptTokenStream;
            var v = new Collector(this);
            root.Accept(v);
            foreach (var l in starts.Values) l.Sort((a, b) => (b.LastTokenIndex - b.FirstTokenIndex).CompareTo(a.LastTokenIndex - a.FirstTokenIndex));
        }

        class Collector : TSqlFragmentVisitor
        {
            readonly Translator t;
            public Collector(Translator t) { this.t = t; }
            public override void Visit(TSqlFragment f)
            {
                if (f.FirstTokenIndex < 0) return;
                if (Translator.IsSpecialType(f)) t.Add(f);
                switch (f)
                {
                    case BooleanComparisonExpression bc:
                        if (!IsIntLit(bc.FirstExpression)) t.QuoteInt(bc.SecondExpression);
                        if (!IsIntLit(bc.SecondExpression)) t.QuoteInt(bc.FirstExpression);
                        break;
                    case AssignmentSetClause asc: t.QuoteInt(asc.NewValue); break;
                    case ValuesInsertSource vis: foreach (var rv in vis.RowValues) foreach (var cv in rv.ColumnValues) t.QuoteInt(cv); break;
                    case TopRowFilter top: t.Sub(top, ""); break;
                    case InsertSpecification ins: t.dmlStarts.Add(ins.FirstTokenIndex); break;
                    case DeleteSpecification del: t.dmlStarts.Add(del.FirstTokenIndex); break;
                    case TableHint th: break;
                }
            }
        }

        static bool IsIntLit(ScalarExpression e) => e is IntegerLiteral || e is UnaryExpression u && u.Expression is IntegerLiteral;
        void QuoteInt(ScalarExpression e)
        {
            if (e is IntegerLiteral il) Sub(e, "'" + il.Value + "'");
            else if (e is UnaryExpression u && u.Expression is IntegerLiteral il2 && u.UnaryExpressionType == UnaryExpressionType.Negative) Sub(e, "'-" + il2.Value + "'");
        }
        void Sub(TSqlFragment f, string text) { subst[f] = text; Add(f); }
        void Add(TSqlFragment f)
        {
            if (!starts.TryGetValue(f.FirstTokenIndex, out var l)) starts[f.FirstTokenIndex] = l = new List<TSqlFragment>();
            if (!l.Contains(f)) l.Add(f);
        }

        static bool IsSpecialType(TSqlFragment f) => f is FunctionCall || f is CastCall || f is ConvertCall || f is TryCastCall || f is TryConvertCall
            || f is QuerySpecification qs && qs.TopRowFilter != null || f is BinaryExpression || f is DataTypeReference || f is SchemaObjectName
            || f is NamedTableReference || f is SelectScalarExpression || f is LikePredicate || f is IIfCall || f is ParameterlessCall
            || f is IdentityOptions || f is UnqualifiedJoin || f is GlobalVariableExpression || f is LeftFunctionCall || f is RightFunctionCall
            || f is AlterTableAddTableElementStatement || f is AlterTableAlterColumnStatement a && a.DataType != null
            || f is VariableTableReference
            || f is ColumnReferenceExpression c && c.MultiPartIdentifier != null && c.MultiPartIdentifier.Count >= 2 && c.ColumnType != ColumnType.Wildcard;

        public string Render(TSqlFragment f)
        {
            if (f == null) return "";
            if (subst.TryGetValue(f, out var s) && !active.Contains(f)) return s;
            if (IsSpecialType(f) && !active.Contains(f))
            {
                active.Add(f);
                try { var r = Custom(f); if (r != null) return r; }
                finally { active.Remove(f); }
            }
            active.Add(f);
            try { return Walk(f.FirstTokenIndex, f.LastTokenIndex); }
            finally { active.Remove(f); }
        }

        /// <summary>Renders a fragment on its own (ScriptDom starts an EXISTS predicate after its keyword).</summary>
        public string RenderTop(TSqlFragment f)
        {
            var r = Render(f);
            if (f is ExistsPredicate && T[f.FirstTokenIndex].TokenType != TSqlTokenType.Exists) r = "EXISTS " + r;
            return r;
        }

        public string Walk(int a, int b)
        {
            var sb = new StringBuilder();
            for (int i = a; i <= b; i++)
            {
                if (starts.TryGetValue(i, out var l))
                {
                    var x = l.FirstOrDefault(f => f.LastTokenIndex <= b && !active.Contains(f));
                    if (x != null) { sb.Append(Render(x)); i = x.LastTokenIndex; continue; }
                }
                var tk = T[i];
                if (tk.TokenType == TSqlTokenType.Collate) { i = NextNonSpace(i); continue; }
                if (tk.TokenType == TSqlTokenType.Insert && dmlStarts.Contains(i) && NextNonSpace(i) <= b && T[NextNonSpace(i)].TokenType != TSqlTokenType.Into) { sb.Append("INSERT INTO"); continue; }
                if (tk.TokenType == TSqlTokenType.Delete && dmlStarts.Contains(i) && NextNonSpace(i) <= b && T[NextNonSpace(i)].TokenType != TSqlTokenType.From) { sb.Append("DELETE FROM"); continue; }
                sb.Append(TokenText(tk));
            }
            return sb.ToString();
        }

        int NextNonSpace(int i)
        {
            i++;
            while (i < T.Count && (T[i].TokenType == TSqlTokenType.WhiteSpace || T[i].TokenType == TSqlTokenType.SingleLineComment || T[i].TokenType == TSqlTokenType.MultilineComment)) i++;
            return i;
        }

        string TokenText(TSqlParserToken tk)
        {
            switch (tk.TokenType)
            {
                case TSqlTokenType.Identifier: return Ident(tk.Text);
                case TSqlTokenType.QuotedIdentifier: return Ident(Unquote(tk.Text));
                case TSqlTokenType.UnicodeStringLiteral: return tk.Text.Substring(1);
                case TSqlTokenType.Variable:
                    if (tk.Text.StartsWith("@@")) return GlobalVar(tk.Text);
                    return Var(tk.Text);
                case TSqlTokenType.Clustered: case TSqlTokenType.NonClustered: return "";
                case TSqlTokenType.SingleLineComment: return tk.Text.EndsWith("\n") ? tk.Text : tk.Text + "\n";
                case TSqlTokenType.Semicolon: return ";";
                default: return tk.Text;
            }
        }

        public static string Unquote(string s)
        {
            if (s.Length >= 2 && s[0] == '[') return s.Substring(1, s.Length - 2).Replace("]]", "]");
            if (s.Length >= 2 && s[0] == '"') return s.Substring(1, s.Length - 2).Replace("\"\"", "\"");
            return s;
        }

        Dictionary<string, string> scope;

        /// <summary>Columns of the tables the fragment names come first when a name is spelt in several ways.</summary>
        public void SetScope(TSqlFragment f)
        {
            scope = null;
            if (Cat == null || f == null) return;
            var v = new TableNames();
            f.Accept(v);
            aliases = v.Aliases;
            scope = new Dictionary<string, string>();
            foreach (var t in v.Names)
            {
                var cols = Cat.ColumnsOf(t);
                if (cols == null) continue;
                foreach (var c in cols)
                {
                    var k = c.ToLowerInvariant();
                    if (scope.TryGetValue(k, out var old) && old != c) scope[k] = null; else scope[k] = c;
                }
            }
        }

        Dictionary<string, string> aliases;

        class TableNames : TSqlFragmentVisitor
        {
            public readonly List<string> Names = new List<string>();
            public readonly Dictionary<string, string> Aliases = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            public override void Visit(NamedTableReference n)
            {
                if (n.SchemaObject?.BaseIdentifier == null) return;
                var t = CatalogView(n.SchemaObject) ?? n.SchemaObject.BaseIdentifier.Value;
                Names.Add(t);
                Aliases[n.Alias?.Value ?? t] = t;
            }
            public override void Visit(SchemaObjectFunctionTableReference n) { if (n.SchemaObject?.BaseIdentifier != null) Names.Add(n.SchemaObject.BaseIdentifier.Value); }
        }

        /// <summary>While a CREATE TABLE or ALTER TABLE ADD is rendered, new names keep the case they are written in.</summary>
        public bool PreserveCase;

        public string Ident(string name)
        {
            if (scope != null && scope.TryGetValue(name.ToLowerInvariant(), out var a) && a != null) return "\"" + a.Replace("\"", "\"\"") + "\"";
            if (PreserveCase && (Cat == null || !Cat.Knows(name))) return "\"" + name.Replace("\"", "\"\"") + "\"";
            return Cat != null ? Cat.Quote(name) : "\"" + name.ToLowerInvariant().Replace("\"", "\"\"") + "\"";
        }
        string Id(Identifier id) => id == null ? null : Ident(id.Value);

        // ---------- custom renderings ----------

        string Custom(TSqlFragment f)
        {
            switch (f)
            {
                case FunctionCall fc: return Function(fc);
                case LeftFunctionCall lf: return "left(CAST(" + Render(lf.Parameters[0]) + " AS text), " + Render(lf.Parameters[1]) + ")";
                case RightFunctionCall rf: return "right(CAST(" + Render(rf.Parameters[0]) + " AS text), " + Render(rf.Parameters[1]) + ")";
                case CastCall cc: return "CAST(" + Render(cc.Parameter) + " AS " + Render(cc.DataType) + ")";
                case TryCastCall tc: return "CAST(" + Render(tc.Parameter) + " AS " + Render(tc.DataType) + ")";
                case ConvertCall cv: return Convert(cv.DataType, cv.Parameter, cv.Style);
                case TryConvertCall tcv: return Convert(tcv.DataType, tcv.Parameter, tcv.Style);
                case QuerySpecification qs:
                    {
                        var body = Walk(qs.FirstTokenIndex, qs.LastTokenIndex);
                        if (qs.TopRowFilter.Percent) return body;
                        return body + " LIMIT " + Render(qs.TopRowFilter.Expression);
                    }
                case BinaryExpression be:
                    if (be.BinaryExpressionType == BinaryExpressionType.Add && (IsStringish(be.FirstExpression) || IsStringish(be.SecondExpression)))
                        return Render(be.FirstExpression) + " || " + Render(be.SecondExpression);
                    return null;
                case DataTypeReference dt: return MapType(dt);
                case SchemaObjectName so: return ObjectName(so);
                case NamedTableReference nt:
                    return ObjectName(nt.SchemaObject) + (nt.Alias != null ? " " + Id(nt.Alias) : CatalogView(nt.SchemaObject) == "information_schema.columns" ? " columns" : "");
                case SelectScalarExpression sse:
                    if (sse.ColumnName == null) return null;
                    return Render(sse.Expression) + " AS " + Ident(sse.ColumnName.Value ?? (sse.ColumnName.ValueExpression as StringLiteral)?.Value ?? "c");
                case LikePredicate lp:
                    return "CAST(" + Render(lp.FirstExpression) + " AS text)" + (lp.NotDefined ? " NOT" : "") + " ILIKE " + Render(lp.SecondExpression)
                        + (lp.EscapeExpression != null ? " ESCAPE " + Render(lp.EscapeExpression) : "");
                case IIfCall ii: return "CASE WHEN " + Render(ii.Predicate) + " THEN " + Render(ii.ThenExpression) + " ELSE " + Render(ii.ElseExpression) + " END";
                case ParameterlessCall pc:
                    return pc.ParameterlessCallType switch
                    {
                        ParameterlessCallType.CurrentTimestamp => "LOCALTIMESTAMP(3)",
                        _ => "current_user"
                    };
                case IdentityOptions _: return " GENERATED BY DEFAULT AS IDENTITY";
                case UnqualifiedJoin uj:
                    return uj.UnqualifiedJoinType switch
                    {
                        UnqualifiedJoinType.CrossApply => Render(uj.FirstTableReference) + " CROSS JOIN LATERAL " + Render(uj.SecondTableReference),
                        UnqualifiedJoinType.OuterApply => Render(uj.FirstTableReference) + " LEFT JOIN LATERAL " + Render(uj.SecondTableReference) + " ON true",
                        _ => null
                    };
                case GlobalVariableExpression gv: return GlobalVar(gv.Name);
                case VariableTableReference vt: return TableVar(vt.Variable.Name) + (vt.Alias != null ? " " + Id(vt.Alias) : "");
                case AlterTableAddTableElementStatement at:
                    {
                        // T-SQL adds several columns after one ADD; PostgreSQL wants ADD before each
                        var parts = at.Definition.ColumnDefinitions.Select(c => "ADD " + Render(c))
                            .Concat(at.Definition.TableConstraints.Select(c => "ADD " + Render(c)));
                        return "ALTER TABLE " + ObjectName(at.SchemaObjectName) + " " + string.Join(", ", parts);
                    }
                case AlterTableAlterColumnStatement ac:
                    {
                        var col = Ident(ac.ColumnIdentifier.Value);
                        var sql = "ALTER TABLE " + ObjectName(ac.SchemaObjectName) + " ALTER COLUMN " + col + " TYPE " + MapType(ac.DataType);
                        var tail = Walk(ac.DataType.LastTokenIndex + 1, ac.LastTokenIndex).Trim().TrimEnd(';').ToUpperInvariant();
                        if (tail.StartsWith("NOT NULL")) sql += ", ALTER COLUMN " + col + " SET NOT NULL";
                        else if (tail.StartsWith("NULL")) sql += ", ALTER COLUMN " + col + " DROP NOT NULL";
                        return sql;
                    }
                case ColumnReferenceExpression cr:
                    {
                        // alias.column: the column as the aliased table spells it
                        var ids = cr.MultiPartIdentifier.Identifiers;
                        var q = ids[ids.Count - 2].Value; var name = ids[ids.Count - 1].Value;
                        string table = aliases != null && aliases.TryGetValue(q, out var tb) ? tb : q;
                        var cols = Cat?.ColumnsOf(table);
                        var actual = cols?.FirstOrDefault(c => c == name) ?? cols?.FirstOrDefault(c => string.Equals(c, name, StringComparison.OrdinalIgnoreCase));
                        var prefix = string.Join(".", ids.Take(ids.Count - 1).Select(i => Ident(i.Value)));
                        return prefix + "." + (actual != null ? "\"" + actual.Replace("\"", "\"\"") + "\"" : Ident(name));
                    }
            }
            return null;
        }

        /// <summary>A table variable lives as a temporary table of that name.</summary>
        public static string TableVar(string name) => "\"" + name.ToLowerInvariant().Replace("\"", "\"\"") + "\"";

        /// <summary>The catalog view a name stands for (sys.x, information_schema.x, sysdatabases), or null.</summary>
        static string CatalogView(SchemaObjectName so)
        {
            string schema = so.SchemaIdentifier?.Value, name = so.BaseIdentifier?.Value ?? "";
            if (name.Equals("sysdatabases", StringComparison.OrdinalIgnoreCase)) return "sys.databases";
            if (schema != null && (schema.Equals("sys", StringComparison.OrdinalIgnoreCase) || schema.Equals("information_schema", StringComparison.OrdinalIgnoreCase)))
                return schema.ToLowerInvariant() + "." + name.ToLowerInvariant();
            return null;
        }

        string ObjectName(SchemaObjectName so)
        {
            if (so == null) return "";
            string schema = so.SchemaIdentifier?.Value, name = so.BaseIdentifier?.Value ?? "";
            var view = CatalogView(so);
            if (view == "information_schema.columns") return Catalog.InformationSchemaColumns;
            if (view != null) return view;
            if (name.StartsWith("#")) return "\"" + name.ToLowerInvariant() + "\"";
            return (schema != null ? Ident(schema) + "." : "") + Ident(name);
        }

        bool IsStringish(ScalarExpression e)
        {
            switch (e)
            {
                case StringLiteral _: return true;
                case ParenthesisExpression p: return IsStringish(p.Expression);
                case BinaryExpression b: return b.BinaryExpressionType == BinaryExpressionType.Add && (IsStringish(b.FirstExpression) || IsStringish(b.SecondExpression));
                case CastCall c: return IsCharType(c.DataType);
                case ConvertCall c: return IsCharType(c.DataType);
                case LeftFunctionCall _: case RightFunctionCall _: return true;
                case VariableReference v: { var t = VarType?.Invoke(v.Name); return t != null && (t.StartsWith("varchar") || t.StartsWith("char") || t == "text"); }
                case FunctionCall f:
                    {
                        var n = f.FunctionName.Value.ToLowerInvariant();
                        if (n is "substring" or "ltrim" or "rtrim" or "upper" or "lower" or "replace" or "str" or "replicate" or "space" or "reverse" or "stuff" or "char" or "nchar" or "format" or "trim" or "concat") return true;
                        if (n is "isnull" or "coalesce") return f.Parameters.Any(IsStringish);
                        return false;
                    }
                case CoalesceExpression ce: return ce.Expressions.Any(IsStringish);
                case SearchedCaseExpression sc: return sc.WhenClauses.Any(w => IsStringish(w.ThenExpression)) || sc.ElseExpression != null && IsStringish(sc.ElseExpression);
                case SimpleCaseExpression sc: return sc.WhenClauses.Any(w => IsStringish(w.ThenExpression)) || sc.ElseExpression != null && IsStringish(sc.ElseExpression);
            }
            return false;
        }

        static bool IsCharType(DataTypeReference dt) => dt is SqlDataTypeReference s && s.SqlDataTypeOption is SqlDataTypeOption.VarChar or SqlDataTypeOption.NVarChar
            or SqlDataTypeOption.Char or SqlDataTypeOption.NChar or SqlDataTypeOption.Text or SqlDataTypeOption.NText
            || dt is UserDataTypeReference u && u.Name.BaseIdentifier.Value.Equals("sysname", StringComparison.OrdinalIgnoreCase);

        static readonly Dictionary<int, string> Styles = new Dictionary<int, string>
        {
            [1] = "MM/DD/YY", [101] = "MM/DD/YYYY", [3] = "DD/MM/YY", [103] = "DD/MM/YYYY", [111] = "YYYY/MM/DD", [11] = "YY/MM/DD",
            [112] = "YYYYMMDD", [12] = "YYMMDD", [120] = "YYYY-MM-DD HH24:MI:SS", [20] = "YYYY-MM-DD HH24:MI:SS", [121] = "YYYY-MM-DD HH24:MI:SS.MS",
            [21] = "YYYY-MM-DD HH24:MI:SS.MS", [23] = "YYYY-MM-DD", [108] = "HH24:MI:SS", [8] = "HH24:MI:SS", [126] = "YYYY-MM-DD\"T\"HH24:MI:SS.MS",
            [104] = "DD.MM.YYYY", [105] = "DD-MM-YYYY", [102] = "YYYY.MM.DD", [114] = "HH24:MI:SS:MS", [110] = "MM-DD-YYYY"
        };

        string Convert(DataTypeReference dt, ScalarExpression p, ScalarExpression style)
        {
            var target = MapType(dt);
            if (style is IntegerLiteral il && IsCharType(dt) && Styles.TryGetValue(int.Parse(il.Value), out var fmt))
                return "CAST(to_char(CAST(" + Render(p) + " AS timestamp), '" + fmt + "') AS " + target + ")";
            if (target == "boolean" && p is StringLiteral) return "CAST(" + Render(p) + " AS boolean)";
            return "CAST(" + Render(p) + " AS " + target + ")";
        }

        static string Part(ScalarExpression e)
        {
            var s = (e is ColumnReferenceExpression cr ? cr.MultiPartIdentifier.Identifiers.Last().Value : e is Literal l ? l.Value : e.ToString()).ToLowerInvariant();
            return s switch
            {
                "yy" or "yyyy" or "year" => "year", "qq" or "q" or "quarter" => "quarter", "mm" or "m" or "month" => "month",
                "dy" or "y" or "dayofyear" => "doy", "dd" or "d" or "day" => "day", "wk" or "ww" or "week" => "week", "dw" or "weekday" => "dow",
                "hh" or "hour" => "hour", "mi" or "n" or "minute" => "minute", "ss" or "s" or "second" => "second", "ms" or "millisecond" => "milliseconds",
                _ => s
            };
        }

        string Function(FunctionCall fc)
        {
            var name = fc.FunctionName.Value;
            var ps = fc.Parameters;
            string P(int i) => Render(ps[i]);
            string args() => string.Join(", ", ps.Select(Render));
            if (fc.CallTarget is MultiPartIdentifierCallTarget mt)
            {
                var parts = mt.MultiPartIdentifier.Identifiers.Select(i => i.Value).ToList();
                var schema = parts.Last();
                // integer literals go untyped, so they fit boolean or smallint arguments too
                var uargs = ps.Select(p => p is IntegerLiteral il ? "'" + il.Value + "'" : p is UnaryExpression u && u.Expression is IntegerLiteral il2 && u.UnaryExpressionType == UnaryExpressionType.Negative ? "'-" + il2.Value + "'" : Render(p));
                return Ident(schema) + "." + Ident(name) + "(" + string.Join(", ", uargs) + ")";
            }
            if (fc.CallTarget != null) return null;
            var over = fc.OverClause != null ? " " + Render(fc.OverClause) : "";
            var distinct = fc.UniqueRowFilter == UniqueRowFilter.Distinct ? "DISTINCT " : "";
            switch (name.ToLowerInvariant())
            {
                case "isnull":
                    {
                        var second = ps[1] is IntegerLiteral il && !(ps[0] is NullLiteral) ? "'" + il.Value + "'" : P(1);
                        return "coalesce(" + P(0) + ", " + second + ")";
                    }
                case "getdate": case "sysdatetime": return "LOCALTIMESTAMP(3)";
                case "getutcdate": case "sysutcdatetime": return "(now() AT TIME ZONE 'utc')";
                case "len": return "length(rtrim(CAST(" + P(0) + " AS text)))";
                case "datalength": return "octet_length(" + P(0) + ")";
                case "charindex": return "strpos(CAST(" + P(1) + " AS text), " + P(0) + ")";
                case "substring": return "substring(CAST(" + P(0) + " AS text), " + P(1) + ", " + P(2) + ")";
                case "ltrim": case "rtrim": case "upper": case "lower": case "reverse": return name.ToLowerInvariant() + "(CAST(" + P(0) + " AS text))";
                case "replace": return "replace(CAST(" + P(0) + " AS text), " + P(1) + ", " + P(2) + ")";
                case "year": case "month": case "day": return "CAST(extract(" + name.ToLowerInvariant() + " from " + P(0) + ") AS integer)";
                case "datepart": return "CAST(extract(" + Part(ps[0]) + " from " + P(1) + ") AS integer)";
                case "dateadd":
                    {
                        var part = Part(ps[0]);
                        if (part == "quarter") return "(CAST(" + P(2) + " AS timestamp) + (" + P(1) + ") * interval '3 month')";
                        if (part == "doy" || part == "dow") part = "day";
                        return "(CAST(" + P(2) + " AS timestamp) + (" + P(1) + ") * interval '1 " + part + "')";
                    }
                case "datediff":
                    {
                        var part = Part(ps[0]); string a = "CAST(" + P(1) + " AS timestamp)", b = "CAST(" + P(2) + " AS timestamp)";
                        return part switch
                        {
                            "year" => $"CAST(extract(year from {b}) - extract(year from {a}) AS integer)",
                            "month" => $"CAST((extract(year from {b}) - extract(year from {a})) * 12 + extract(month from {b}) - extract(month from {a}) AS integer)",
                            "day" or "doy" or "dow" => $"(CAST({b} AS date) - CAST({a} AS date))",
                            "week" => $"((CAST({b} AS date) - CAST({a} AS date)) / 7)",
                            "hour" => $"CAST(floor(extract(epoch from {b} - {a}) / 3600) AS integer)",
                            "minute" => $"CAST(floor(extract(epoch from {b} - {a}) / 60) AS integer)",
                            "second" => $"CAST(floor(extract(epoch from {b} - {a})) AS integer)",
                            _ => $"CAST(floor(extract(epoch from {b} - {a}) * 1000) AS bigint)"
                        };
                    }
                case "newid": return "gen_random_uuid()";
                case "object_id": return "tsql.object_id(" + P(0) + ")";
                case "columnproperty": // 'IsIdentity': an identity column or one numbered by a sequence
                    return "(SELECT CASE WHEN a.attidentity <> '' OR pg_get_expr(d.adbin, d.adrelid) LIKE 'nextval(%' THEN 1 ELSE 0 END FROM pg_attribute a"
                        + " LEFT JOIN pg_attrdef d ON d.adrelid = a.attrelid AND d.adnum = a.attnum WHERE a.attrelid = CAST(" + P(0) + " AS oid) AND a.attname = CAST(" + P(1) + " AS text))";
                case "db_name": return "(CASE current_database() WHEN 'postgres' THEN 'master' ELSE current_database() END)";
                case "user_name": case "suser_name": case "suser_sname": return "current_user";
                case "host_name": return "'localhost'";
                case "scope_identity": case "ident_current": return "lastval()";
                case "str": return "CAST(" + P(0) + " AS text)";
                case "ceiling": return "ceil(" + P(0) + ")";
                case "round": return "round(CAST(" + P(0) + " AS numeric), " + P(1) + ")";
                case "isnumeric": return "tsql.isnumeric(CAST(" + P(0) + " AS text))";
                case "space": return "repeat(' ', " + P(0) + ")";
                case "replicate": return "repeat(CAST(" + P(0) + " AS text), " + P(1) + ")";
                case "char": case "nchar": return "chr(" + P(0) + ")";
                case "unicode": case "ascii": return "ascii(" + P(0) + ")";
                case "square": return "power(" + P(0) + ", 2)";
                case "log": return "ln(" + P(0) + ")";
                case "count_big": return "count(" + distinct + args() + ")" + over;
                case "count":
                    if (ps.Count == 1 && ps[0] is ColumnReferenceExpression cs && cs.ColumnType == ColumnType.Wildcard) return "CAST(count(*)" + over + " AS integer)";
                    return "CAST(count(" + distinct + args() + ")" + over + " AS integer)";
                case "eomonth": return "CAST(date_trunc('month', CAST(" + P(0) + " AS timestamp)) + interval '1 month' - interval '1 day' AS date)";
                case "stuff": return "overlay(CAST(" + P(0) + " AS text) placing " + P(3) + " from " + P(1) + " for " + P(2) + ")";
                case "patindex": return "tsql.patindex(" + P(0) + ", CAST(" + P(1) + " AS text))";
                case "error_message": return "'" + ErrorText().Replace("'", "''") + "'";
                case "error_number": return "0";
            }
            if (fc.Parameters.Count == 1 && fc.Parameters[0] is ColumnReferenceExpression star && star.ColumnType == ColumnType.Wildcard)
                return name.ToLowerInvariant() + "(*)" + over;
            return name.ToLowerInvariant() + "(" + distinct + args() + ")" + over;
        }

        public string MapType(DataTypeReference dt)
        {
            if (dt is UserDataTypeReference u)
            {
                var n = u.Name.BaseIdentifier.Value.ToLowerInvariant();
                return n == "sysname" ? "varchar(128)" : Ident(u.Name.BaseIdentifier.Value);
            }
            if (dt is XmlDataTypeReference) return "xml";
            var s = (SqlDataTypeReference)dt;
            var args = s.Parameters.Select(p => p is MaxLiteral ? "max" : p.Value).ToList();
            string len = args.Count > 0 && args[0] != "max" ? "(" + args[0] + ")" : "";
            switch (s.SqlDataTypeOption)
            {
                case SqlDataTypeOption.Int: return "integer";
                case SqlDataTypeOption.BigInt: return "bigint";
                case SqlDataTypeOption.SmallInt: case SqlDataTypeOption.TinyInt: return "smallint";
                case SqlDataTypeOption.Bit: return "boolean";
                case SqlDataTypeOption.Decimal: case SqlDataTypeOption.Numeric:
                    return args.Count == 0 ? "numeric(18,0)" : "numeric(" + string.Join(",", args) + ")";
                case SqlDataTypeOption.Money: case SqlDataTypeOption.SmallMoney: return "numeric(19,4)";
                case SqlDataTypeOption.Float: return args.Count > 0 && int.TryParse(args[0], out var fp) && fp <= 24 ? "real" : "double precision";
                case SqlDataTypeOption.Real: return "real";
                case SqlDataTypeOption.DateTime: case SqlDataTypeOption.DateTime2: case SqlDataTypeOption.SmallDateTime: return "timestamp";
                case SqlDataTypeOption.Date: return "date";
                case SqlDataTypeOption.Time: return "time";
                case SqlDataTypeOption.DateTimeOffset: return "timestamptz";
                case SqlDataTypeOption.Char: case SqlDataTypeOption.NChar: return args.Count > 0 && args[0] == "max" ? "text" : "char" + (len == "" ? "(1)" : len);
                case SqlDataTypeOption.VarChar: case SqlDataTypeOption.NVarChar: return args.Count > 0 && args[0] == "max" ? "text" : "varchar" + len;
                case SqlDataTypeOption.Text: case SqlDataTypeOption.NText: return "text";
                case SqlDataTypeOption.UniqueIdentifier: return "uuid";
                case SqlDataTypeOption.Binary: case SqlDataTypeOption.VarBinary: case SqlDataTypeOption.Image: case SqlDataTypeOption.Timestamp: case SqlDataTypeOption.Rowversion: return "bytea";
                case SqlDataTypeOption.Sql_Variant: return "text";
            }
            return "text";
        }
    }
}
