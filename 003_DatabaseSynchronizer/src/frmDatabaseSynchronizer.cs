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

        private const string ColumnsSql = @"SELECT c.TABLE_SCHEMA, c.TABLE_NAME, c.COLUMN_NAME, c.DATA_TYPE, c.CHARACTER_MAXIMUM_LENGTH, c.NUMERIC_PRECISION, c.NUMERIC_SCALE,
  c.IS_NULLABLE, c.COLUMN_DEFAULT, COLUMNPROPERTY(OBJECT_ID(c.TABLE_SCHEMA + '.' + c.TABLE_NAME), c.COLUMN_NAME, 'IsIdentity') AS IS_IDENTITY
FROM INFORMATION_SCHEMA.COLUMNS c JOIN INFORMATION_SCHEMA.TABLES t ON t.TABLE_SCHEMA = c.TABLE_SCHEMA AND t.TABLE_NAME = c.TABLE_NAME
WHERE t.TABLE_TYPE = 'BASE TABLE' AND c.TABLE_SCHEMA NOT IN ('INFORMATION_SCHEMA', 'sys')
ORDER BY c.TABLE_SCHEMA, c.TABLE_NAME, c.ORDINAL_POSITION";

        private const string KeysSql = @"SELECT k.TABLE_SCHEMA, k.TABLE_NAME, k.COLUMN_NAME
FROM INFORMATION_SCHEMA.TABLE_CONSTRAINTS t JOIN INFORMATION_SCHEMA.KEY_COLUMN_USAGE k
  ON k.CONSTRAINT_SCHEMA = t.CONSTRAINT_SCHEMA AND k.CONSTRAINT_NAME = t.CONSTRAINT_NAME AND k.TABLE_NAME = t.TABLE_NAME
WHERE t.CONSTRAINT_TYPE = 'PRIMARY KEY'
ORDER BY k.TABLE_SCHEMA, k.TABLE_NAME, k.ORDINAL_POSITION";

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
                var keys = DataTier.GetTableData(KeysSql, reference.ConnectionStr).Rows.Cast<DataRow>().ToLookup(TableKey, r => Quote(r["COLUMN_NAME"]), StringComparer.OrdinalIgnoreCase);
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
                        sql = "CREATE TABLE " + name + " (" + string.Join(", ", table.Select(c => ColumnDefinition(c, true)))
                            + (keys[table.Key].Any() ? ", PRIMARY KEY (" + string.Join(", ", keys[table.Key]) + ")" : "") + ")";
                    else
                    {
                        var missing = table.Where(c => !haveColumns.Contains(Key(c))).ToList();
                        sql = missing.Count == 0 ? null : "ALTER TABLE " + name + " ADD " + string.Join(", ", missing.Select(c => ColumnDefinition(c, false)));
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

        /// <summary>
        /// A column as the reference has it. In a new table it keeps its identity, default and NOT NULL;
        /// a column added to a table is always nullable, so existing rows keep their place.
        /// </summary>
        private static string ColumnDefinition(DataRow r, bool newTable)
        {
            var type = r["DATA_TYPE"].ToString();
            var length = r["CHARACTER_MAXIMUM_LENGTH"];
            if (type.EndsWith("char") || type.EndsWith("binary"))
                type += length == DBNull.Value || Convert.ToInt64(length) <= 0 || Convert.ToInt64(length) > 4000 ? "(max)" : "(" + length + ")";
            else if (type == "decimal" || type == "numeric")
                type += "(" + r["NUMERIC_PRECISION"] + ", " + r["NUMERIC_SCALE"] + ")";
            if (!newTable)
                return Quote(r["COLUMN_NAME"]) + " " + type + " NULL";
            return Quote(r["COLUMN_NAME"]) + " " + type + (Convert.ToString(r["IS_IDENTITY"]) == "1" ? " IDENTITY(1,1)" : "")
                + (r["IS_NULLABLE"].ToString() == "NO" ? " NOT NULL" : " NULL")
                + (r["COLUMN_DEFAULT"] == DBNull.Value ? "" : " DEFAULT " + r["COLUMN_DEFAULT"]);
        }
    }
}
