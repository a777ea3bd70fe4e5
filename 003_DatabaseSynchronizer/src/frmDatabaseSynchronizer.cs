using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace DatabaseSynchronizer
{
    /// <summary>
    /// Brings one company database's tables and columns up to those of its reference database
    /// (the row's public data database, else "public"), and shows what it did.
    /// </summary>
    public class frmDatabaseSynchronizer : Form
    {
        public string db2;
        public string ReferenceDb;
        public bool Finished;
        public string Status = "در انتظار";
        private readonly Lib.ConnectionString target;
        private readonly Lib.ConnectionString reference;
        private readonly StringBuilder log = new StringBuilder();
        private readonly TextBox txtLog;

        private const string ColumnsSql = @"SELECT c.TABLE_SCHEMA, c.TABLE_NAME, c.COLUMN_NAME, c.DATA_TYPE, c.CHARACTER_MAXIMUM_LENGTH
FROM INFORMATION_SCHEMA.COLUMNS c JOIN INFORMATION_SCHEMA.TABLES t ON t.TABLE_SCHEMA = c.TABLE_SCHEMA AND t.TABLE_NAME = c.TABLE_NAME
WHERE t.TABLE_TYPE = 'BASE TABLE' AND c.TABLE_SCHEMA NOT IN ('INFORMATION_SCHEMA', 'sys')
ORDER BY c.TABLE_SCHEMA, c.TABLE_NAME, c.ORDINAL_POSITION";

        public frmDatabaseSynchronizer(string dataSource, string serverInstance, string db, string publicDb, bool integrated, string uid, string pwd)
        {
            db2 = db;
            ReferenceDb = string.IsNullOrEmpty(publicDb) ? "public" : publicDb;
            target = new Lib.ConnectionString { DataSource = dataSource, Integrity = integrated, UID = uid, PWD = pwd, Database = db };
            reference = new Lib.ConnectionString { DataSource = dataSource, Integrity = integrated, UID = uid, PWD = pwd, Database = ReferenceDb };

            txtLog = new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, Dock = DockStyle.Fill, RightToLeft = RightToLeft.No };
            var btnClose = new Button { Text = "بستن", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
            Controls.Add(txtLog);
            Controls.Add(btnClose);
            CancelButton = btnClose;
            Text = db + " ← " + ReferenceDb;
            ClientSize = new System.Drawing.Size(560, 360);
            StartPosition = FormStartPosition.CenterParent;
            Shown += (s, e) => txtLog.Text = log.ToString();
        }

        /// <summary>
        /// Creates the reference's tables that the database lacks and adds the columns it lacks.
        /// </summary>
        public void Synchronize(Action<int, string> progress)
        {
            try
            {
                var want = DataTier.GetTableData(ColumnsSql, reference.ConnectionStr);
                var have = DataTier.GetTableData(ColumnsSql, target.ConnectionStr);
                var haveColumns = new HashSet<string>(have.Rows.Cast<DataRow>().Select(Key), StringComparer.OrdinalIgnoreCase);
                var haveTables = new HashSet<string>(have.Rows.Cast<DataRow>().Select(TableKey), StringComparer.OrdinalIgnoreCase);
                var tables = want.Rows.Cast<DataRow>().GroupBy(TableKey, StringComparer.OrdinalIgnoreCase).ToList();
                int done = 0, changed = 0, failed = 0;
                foreach (var table in tables)
                {
                    var name = Quote(table.First()["TABLE_SCHEMA"]) + "." + Quote(table.First()["TABLE_NAME"]);
                    string sql;
                    if (!haveTables.Contains(table.Key))
                        sql = "CREATE TABLE " + name + " (" + string.Join(", ", table.Select(ColumnDefinition)) + ")";
                    else
                    {
                        var missing = table.Where(c => !haveColumns.Contains(Key(c))).ToList();
                        sql = missing.Count == 0 ? null : "ALTER TABLE " + name + " ADD " + string.Join(", ", missing.Select(ColumnDefinition));
                    }
                    if (sql != null)
                    {
                        try
                        {
                            DataTier.GetTableData(sql, target.ConnectionStr);
                            changed++;
                            log.AppendLine(sql);
                        }
                        catch (Exception ex)
                        {
                            failed++;
                            log.AppendLine(sql + Environment.NewLine + "  -> " + ex.Message);
                        }
                    }
                    done++;
                    progress(done * 100 / tables.Count, name);
                }
                Status = "پایان: " + changed + " جدول تغییر کرد" + (failed > 0 ? "، " + failed + " خطا" : "");
            }
            catch (Exception ex)
            {
                Status = "خطا: " + ex.Message;
                log.AppendLine(ex.Message);
            }
            log.AppendLine(Status);
            Finished = true;
            progress(100, Status);
        }

        private static string TableKey(DataRow r)
        {
            return r["TABLE_SCHEMA"] + "." + r["TABLE_NAME"];
        }

        private static string Key(DataRow r)
        {
            return TableKey(r) + "." + r["COLUMN_NAME"];
        }

        private static string Quote(object name)
        {
            return "[" + name.ToString().Replace("]", "]]") + "]";
        }

        private static readonly Dictionary<string, string> TypeNames = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            { "character varying", "nvarchar" }, { "character", "nchar" }, { "integer", "int" }, { "boolean", "bit" },
            { "text", "nvarchar" }, { "bytea", "varbinary" }, { "double precision", "float" },
            { "timestamp without time zone", "datetime" }, { "numeric", "decimal(18, 4)" },
        };

        /// <summary>A new column is always nullable, so existing rows keep their place.</summary>
        private static string ColumnDefinition(DataRow r)
        {
            var type = r["DATA_TYPE"].ToString();
            type = TypeNames.TryGetValue(type, out var sqlType) ? sqlType : type;
            var length = r["CHARACTER_MAXIMUM_LENGTH"];
            if (type.EndsWith("char") || type.EndsWith("binary"))
                type += length == DBNull.Value || Convert.ToInt64(length) <= 0 || Convert.ToInt64(length) > 4000 ? "(max)" : "(" + length + ")";
            return Quote(r["COLUMN_NAME"]) + " " + type + " NULL";
        }
    }
}
