-- The base of every company database (PostgreSQL dialect): schema dbo, the helpers the SQL Server stand-in
-- translates to (schema tsql) and the catalog views it answers with (schema sys). The stand-in matches
-- T-SQL names case-insensitively to the names here, quoted or not. Safe to run again.
-- (_registry and dbo.fGetSystemRecord are in 30_websync.sql, beside the tables they read.)

CREATE SCHEMA IF NOT EXISTS dbo;
CREATE SCHEMA IF NOT EXISTS tsql;
CREATE SCHEMA IF NOT EXISTS sys;

-- OBJECT_ID('name'), OBJECT_ID('dbo.name'), OBJECT_ID('[dbo].[name]'): tables, views, sequences and functions, any case.
CREATE OR REPLACE FUNCTION tsql.object_id(name text, kind text DEFAULT NULL) RETURNS integer
LANGUAGE sql STABLE AS $$
  WITH n AS (
    SELECT lower(replace(replace(replace(p[array_length(p, 1)], '[', ''), ']', ''), '"', '')) AS obj,
           CASE WHEN array_length(p, 1) >= 2 THEN lower(replace(replace(replace(p[array_length(p, 1) - 1], '[', ''), ']', ''), '"', '')) END AS sch
    FROM (SELECT string_to_array(name, '.') AS p) s)
  SELECT oid FROM (
    SELECT c.oid::integer AS oid, 1 AS o FROM pg_class c JOIN pg_namespace ns ON ns.oid = c.relnamespace, n
     WHERE lower(c.relname) = n.obj AND c.relkind IN ('r', 'v', 'm', 'p', 'f', 'S')
       AND (CASE WHEN n.sch IS NULL OR n.sch = '' THEN ns.nspname IN ('dbo', 'public') OR ns.oid = pg_my_temp_schema() ELSE lower(ns.nspname) = n.sch END)
    UNION ALL
    SELECT p.oid::integer, 2 FROM pg_proc p JOIN pg_namespace ns ON ns.oid = p.pronamespace, n
     WHERE lower(p.proname) = n.obj AND (CASE WHEN n.sch IS NULL OR n.sch = '' THEN ns.nspname IN ('dbo', 'public') ELSE lower(ns.nspname) = n.sch END)
  ) x ORDER BY o LIMIT 1
$$;

CREATE OR REPLACE FUNCTION tsql.isnumeric(v text) RETURNS integer
LANGUAGE sql IMMUTABLE AS $$ SELECT CASE WHEN v ~ '^\s*[-+]?(\d+\.?\d*|\.\d+)([eE][-+]?\d+)?\s*$' THEN 1 ELSE 0 END $$;

CREATE OR REPLACE FUNCTION tsql.patindex(pattern text, v text) RETURNS integer
LANGUAGE sql IMMUTABLE AS $$ SELECT coalesce(strpos(v, replace(pattern, '%', '')), 0) $$;

-- + on strings and on dates with a number of days, as T-SQL writes them
CREATE OR REPLACE FUNCTION tsql.text_plus(a text, b text) RETURNS text LANGUAGE sql IMMUTABLE AS $$ SELECT a || b $$;
CREATE OR REPLACE FUNCTION tsql.ts_plus(a timestamp, b numeric) RETURNS timestamp LANGUAGE sql IMMUTABLE AS $$ SELECT a + b * interval '1 day' $$;
CREATE OR REPLACE FUNCTION tsql.ts_minus(a timestamp, b numeric) RETURNS timestamp LANGUAGE sql IMMUTABLE AS $$ SELECT a - b * interval '1 day' $$;
DO $$ BEGIN
  IF NOT EXISTS (SELECT 1 FROM pg_operator o JOIN pg_namespace n ON n.oid = o.oprnamespace
                  WHERE n.nspname = 'dbo' AND o.oprname = '+' AND o.oprleft = 'text'::regtype) THEN
    CREATE OPERATOR dbo.+ (LEFTARG = text, RIGHTARG = text, FUNCTION = tsql.text_plus);
    CREATE OPERATOR dbo.+ (LEFTARG = timestamp, RIGHTARG = numeric, FUNCTION = tsql.ts_plus);
    CREATE OPERATOR dbo.- (LEFTARG = timestamp, RIGHTARG = numeric, FUNCTION = tsql.ts_minus);
  END IF;
END $$;

-- the catalog views that T-SQL asks (sys.databases, master.dbo.sysdatabases)
CREATE OR REPLACE VIEW sys.databases AS
  SELECT (CASE datname WHEN 'postgres' THEN 'master' ELSE datname END)::varchar(128) AS name, oid::integer AS database_id, 0 AS state, 'ONLINE'::varchar(60) AS state_desc,
         false AS is_read_only, 1 AS containment
  FROM pg_database WHERE NOT datistemplate;

-- bit compared with a number (T-SQL converts): boolean = integer and the reverse
CREATE OR REPLACE FUNCTION tsql.bool_eq_int(a boolean, b integer) RETURNS boolean LANGUAGE sql IMMUTABLE AS $$ SELECT a = (b <> 0) $$;
CREATE OR REPLACE FUNCTION tsql.int_eq_bool(a integer, b boolean) RETURNS boolean LANGUAGE sql IMMUTABLE AS $$ SELECT (a <> 0) = b $$;
CREATE OR REPLACE FUNCTION tsql.bool_ne_int(a boolean, b integer) RETURNS boolean LANGUAGE sql IMMUTABLE AS $$ SELECT a <> (b <> 0) $$;
CREATE OR REPLACE FUNCTION tsql.int_ne_bool(a integer, b boolean) RETURNS boolean LANGUAGE sql IMMUTABLE AS $$ SELECT (a <> 0) <> b $$;
DO $$ BEGIN
  IF NOT EXISTS (SELECT 1 FROM pg_operator o JOIN pg_namespace n ON n.oid = o.oprnamespace
                  WHERE n.nspname = 'dbo' AND o.oprname = '=' AND o.oprleft = 'boolean'::regtype) THEN
    CREATE OPERATOR dbo.= (LEFTARG = boolean, RIGHTARG = integer, FUNCTION = tsql.bool_eq_int);
    CREATE OPERATOR dbo.= (LEFTARG = integer, RIGHTARG = boolean, FUNCTION = tsql.int_eq_bool);
    CREATE OPERATOR dbo.<> (LEFTARG = boolean, RIGHTARG = integer, FUNCTION = tsql.bool_ne_int);
    CREATE OPERATOR dbo.<> (LEFTARG = integer, RIGHTARG = boolean, FUNCTION = tsql.int_ne_bool);
  END IF;
END $$;
