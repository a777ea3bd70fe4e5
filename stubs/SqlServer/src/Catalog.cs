// SQL Server stand-in: the names a PostgreSQL database holds (for case-insensitive T-SQL names) and its procedures.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using Npgsql;

namespace SqlServer
{
    class Catalog
    {
        static readonly ConcurrentDictionary<string, Catalog> cache = new ConcurrentDictionary<string, Catalog>();
        readonly Dictionary<string, List<string>> names = new Dictionary<string, List<string>>();
        readonly Dictionary<string, List<string>> columns = new Dictionary<string, List<string>>();
        readonly HashSet<string> relationColumn = new HashSet<string>();

        void AddName(string n)
        {
            var k = n.ToLowerInvariant();
            if (!names.TryGetValue(k, out var l)) names[k] = l = new List<string>();
            if (!l.Contains(n)) l.Add(n);
        }

        /// <summary>The columns of a table, view or table function, by name in any case (null when unknown).</summary>
        public List<string> ColumnsOf(string relation) => columns.TryGetValue(relation.ToLowerInvariant(), out var l) ? l : null;

        static readonly System.Runtime.CompilerServices.ConditionalWeakTable<NpgsqlConnection, string> keys = new System.Runtime.CompilerServices.ConditionalWeakTable<NpgsqlConnection, string>();

        /// <summary>The database's name and oid: a database dropped and made again under its name is another.</summary>
        static string Key(NpgsqlConnection c)
        {
            if (keys.TryGetValue(c, out var k)) return k;
            using (var cmd = new NpgsqlCommand("select oid::int8 from pg_database where datname = current_database()", c))
                k = c.Database + ":" + cmd.ExecuteScalar();
            keys.AddOrUpdate(c, k);
            return k;
        }

        public static Catalog Get(NpgsqlConnection c, bool reload = false)
        {
            var key = Key(c);
            if (!reload && cache.TryGetValue(key, out var cat)) return cat;
            cat = new Catalog();
            // the catalog views (sys.x, information_schema.x) give their columns only, under the qualified name
            const string sql = @"select c.relname::text, a.attname::text, false from pg_class c join pg_namespace n on n.oid = c.relnamespace
  left join pg_attribute a on a.attrelid = c.oid and a.attnum > 0 and not a.attisdropped
  where n.nspname in ('dbo','public') and c.relkind in ('r','v','m','p','f')
union all select p.proname::text, x.name::text, false from pg_proc p join pg_namespace n on n.oid = p.pronamespace
  left join lateral unnest(p.proargnames, p.proargmodes::text[]) as x(name, mode) on x.mode = 't'
  where n.nspname in ('dbo','public')
union all select nspname::text, null, false from pg_namespace
union all select n.nspname || '.' || c.relname, a.attname::text, true from pg_class c join pg_namespace n on n.oid = c.relnamespace
  join pg_attribute a on a.attrelid = c.oid and a.attnum > 0 and not a.attisdropped
  where n.nspname in ('sys','information_schema') and c.relkind in ('r','v')";
            using (var cmd = new NpgsqlCommand(sql, c))
            using (var r = cmd.ExecuteReader())
                while (r.Read())
                {
                    var t = r.GetString(0);
                    var view = r.GetBoolean(2);
                    if (!view) cat.AddName(t);
                    if (r.IsDBNull(1)) continue;
                    var col = r.GetString(1);
                    if (!cat.columns.TryGetValue(t.ToLowerInvariant(), out var cl)) cat.columns[t.ToLowerInvariant()] = cl = new List<string>();
                    cl.Add(col);
                    if (view) continue;
                    if (!cat.relationColumn.Contains(col)) { cat.relationColumn.Add(col); cat.AddName(col); }
                }
            cache[key] = cat;
            return cat;
        }

        /// <summary>
        /// INFORMATION_SCHEMA.COLUMNS as SQL Server reports it: SQL Server's type names, -1 for a (max) length,
        /// precision and scale of a decimal (an unconstrained numeric as decimal(38, 10)), defaults as T-SQL text.
        /// </summary>
        public const string InformationSchemaColumns = @"(SELECT table_catalog, table_schema, table_name, column_name, ordinal_position,
  CASE WHEN column_default IS NULL OR column_default LIKE 'nextval(%' OR column_default LIKE 'NULL::%' THEN NULL
    WHEN data_type = 'boolean' THEN '(''' || column_default || ''')'
    WHEN column_default ~ '^''?-?[0-9.]+''?(::[a-z ]+)?$' THEN '((' || substring(column_default from '-?[0-9.]+') || '))'
    WHEN column_default ~ '^''.*''::[a-z ]+$' THEN '(' || regexp_replace(column_default, '::[a-z ]+$', '') || ')'
    WHEN lower(column_default) IN ('now()', 'current_timestamp', 'localtimestamp', 'localtimestamp(3)') THEN '(getdate())'
    ELSE '(' || column_default || ')' END::varchar(4000) AS column_default, is_nullable,
  CASE data_type WHEN 'character varying' THEN 'nvarchar' WHEN 'text' THEN 'nvarchar' WHEN 'character' THEN 'nchar' WHEN 'integer' THEN 'int'
    WHEN 'smallint' THEN 'smallint' WHEN 'bigint' THEN 'bigint' WHEN 'boolean' THEN 'bit' WHEN 'numeric' THEN 'decimal'
    WHEN 'double precision' THEN 'float' WHEN 'real' THEN 'real' WHEN 'timestamp without time zone' THEN 'datetime'
    WHEN 'timestamp with time zone' THEN 'datetimeoffset' WHEN 'date' THEN 'date' WHEN 'time without time zone' THEN 'time'
    WHEN 'uuid' THEN 'uniqueidentifier' WHEN 'bytea' THEN 'varbinary' WHEN 'xml' THEN 'xml' ELSE 'nvarchar' END::varchar(128) AS data_type,
  CASE WHEN data_type IN ('character varying', 'character') THEN coalesce(character_maximum_length, -1)
    WHEN data_type IN ('text', 'bytea', 'json', 'jsonb', 'USER-DEFINED', 'ARRAY') THEN -1 END::integer AS character_maximum_length,
  CASE WHEN data_type IN ('character varying', 'character') AND character_maximum_length IS NOT NULL THEN 2 * character_maximum_length
    WHEN data_type IN ('character varying', 'text', 'bytea', 'json', 'jsonb', 'USER-DEFINED', 'ARRAY') THEN -1 END::integer AS character_octet_length,
  CASE data_type WHEN 'numeric' THEN coalesce(numeric_precision, 38) WHEN 'integer' THEN 10 WHEN 'bigint' THEN 19 WHEN 'smallint' THEN 5
    WHEN 'double precision' THEN 53 WHEN 'real' THEN 24 END::smallint AS numeric_precision,
  CASE WHEN data_type IN ('double precision', 'real') THEN 2 WHEN data_type IN ('numeric', 'integer', 'bigint', 'smallint') THEN 10 END::smallint AS numeric_precision_radix,
  CASE WHEN data_type = 'numeric' THEN coalesce(numeric_scale, 10) WHEN data_type IN ('integer', 'bigint', 'smallint') THEN 0 END::integer AS numeric_scale,
  datetime_precision::smallint AS datetime_precision, character_set_catalog, character_set_schema, character_set_name,
  collation_catalog, collation_schema, collation_name, domain_catalog, domain_schema, domain_name
FROM information_schema.columns)";

        public static void Forget(NpgsqlConnection c) => cache.TryRemove(Key(c), out _);

        public string Actual(string name)
        {
            var k = name.ToLowerInvariant();
            if (!names.TryGetValue(k, out var l)) return k;
            return l.Contains(name) ? name : l.Contains(k) ? k : l[0];
        }

        public bool Knows(string name) => names.ContainsKey(name.ToLowerInvariant());

        public string Quote(string name) => "\"" + Actual(name).Replace("\"", "\"\"") + "\"";
    }

    /// <summary>A PostgreSQL function that stands for a procedure.</summary>
    class ProcInfo
    {
        public string Schema, Name, RetType; public bool RetSet; public char RetKind;
        public string[] ArgNames, ArgModes, ArgTypes; public int NArgs, NDefaults;

        public bool HasOut => ArgModes != null && ArgModes.Any(m => m == "o" || m == "b") && !RetSet;
        public string QName => "\"" + Schema + "\".\"" + Name.Replace("\"", "\"\"") + "\"";

        public static ProcInfo Find(NpgsqlConnection c, NpgsqlTransaction tx, string schema, string name)
        {
            const string sql = @"select n.nspname::text, p.proname::text, p.proretset, format_type(p.prorettype, null), p.proargnames,
  p.proargmodes::text[], array(select format_type(t, null) from unnest(coalesce(p.proallargtypes, p.proargtypes::oid[])) with ordinality u(t, i) order by i),
  p.pronargs, p.pronargdefaults, (select typtype::text from pg_type where oid = p.prorettype)
from pg_proc p join pg_namespace n on n.oid = p.pronamespace
where lower(p.proname) = lower($1) and n.nspname = any($2) and p.prokind = 'f'
order by array_position($2, n.nspname::text), p.pronargs desc";
            var schemas = schema == null ? new[] { "dbo", "public" } : new[] { schema.ToLowerInvariant() == "dbo" ? "dbo" : schema };
            using var cmd = new NpgsqlCommand(sql, c, tx);
            cmd.Parameters.Add(new NpgsqlParameter { Value = name });
            cmd.Parameters.Add(new NpgsqlParameter { Value = schemas });
            using var r = cmd.ExecuteReader();
            if (!r.Read()) return null;
            return new ProcInfo
            {
                Schema = r.GetString(0), Name = r.GetString(1), RetSet = r.GetBoolean(2), RetType = r.GetString(3),
                ArgNames = r.IsDBNull(4) ? null : (string[])r.GetValue(4), ArgModes = r.IsDBNull(5) ? null : (string[])r.GetValue(5),
                ArgTypes = (string[])r.GetValue(6), NArgs = r.GetInt16(7), NDefaults = r.GetInt16(8), RetKind = r.IsDBNull(9) ? 'b' : r.GetString(9)[0]
            };
        }

        public string Mode(int i) => ArgModes == null ? "i" : ArgModes[i];
        public string ArgName(int i) => ArgNames != null && i < ArgNames.Length ? ArgNames[i] : "";

        /// <summary>Index of the argument the parameter name (with or without @) means, or -1.</summary>
        public int IndexOf(string param)
        {
            var n = param.TrimStart('@');
            if (ArgNames == null) return -1;
            for (int i = 0; i < ArgNames.Length; i++)
                if (Mode(i) != "t" && string.Equals(ArgNames[i], n, StringComparison.OrdinalIgnoreCase)) return i;
            return -1;
        }
    }
}
