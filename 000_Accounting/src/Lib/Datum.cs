using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;

namespace Lib
{
    /// <summary>
    /// Data-binding helpers: the loaders of a form's tables (Organ), ad-hoc fills (Transmit) and
    /// the required-field rules (DVC).
    /// </summary>
    public class Datum
    {
        /// <summary>
        /// One table of a form's DataSet with the adapter that loads it. Main tables are the ones
        /// the default save writes back.
        /// </summary>
        public class Organ
        {
            /// <summary>The company database's connection string (set by Login).</summary>
            public static string ConnectionStr { get; set; } = "";

            public static string GetConnectionStr() { return ConnectionStr; }

            public DataSet ds;
            public string TableName;
            public SqlDataAdapter da;
            public bool IsMain;

            public Organ(DataSet ds, string table, SqlDataAdapter da, bool main)
            {
                this.ds = ds; TableName = table; this.da = da; IsMain = main;
            }

            public DataTable Table { get { return ds.Tables[TableName]; } }

            /// <summary>Points every command of the adapter at the company database.</summary>
            public static void SetConnection(SqlDataAdapter da)
            {
                foreach (var c in new[] { da.SelectCommand, da.InsertCommand, da.UpdateCommand, da.DeleteCommand })
                    if (c != null)
                    {
                        if (c.Connection == null) c.Connection = new SqlConnection();
                        if (c.Connection.State == ConnectionState.Closed) c.Connection.ConnectionString = GetConnectionStr();
                    }
            }

            public void Fill()
            {
                SetConnection(da);
                Table.Clear();
                da.Fill(Table);
            }

            public void RefreshTable() { Fill(); }

            public int Update()
            {
                SetConnection(da);
                return da.Update(Table);
            }

            /// <summary>A parameter value given by name to an adapter's select command.</summary>
            public class SqlInParameter
            {
                public string Name;
                public string Value;
                public SqlInParameter(string name, string value) { Name = name; Value = value; }
            }
        }

        /// <summary>The loaders of one form; indexed also by table name.</summary>
        public class Organs : List<Organ>
        {
            public Organ this[string tableName] { get { return this.FirstOrDefault(o => o.TableName == tableName); } }
        }

        public static class Transmit
        {
            public static int Fill(SqlDataAdapter da, DataTable dt, params Organ.SqlInParameter[] pars)
            {
                return Fill(da, dt, pars, null, false);
            }

            /// <summary>Fills dt through da on the company database with the given parameter values.</summary>
            public static int Fill(SqlDataAdapter da, DataTable dt, Organ.SqlInParameter[] pars, object tag, bool keepRows)
            {
                Organ.SetConnection(da);
                foreach (var p in pars ?? new Organ.SqlInParameter[0])
                {
                    var sp = da.SelectCommand.Parameters.Contains(p.Name) ? da.SelectCommand.Parameters[p.Name] : da.SelectCommand.Parameters.AddWithValue(p.Name, DBNull.Value);
                    sp.Value = p.Value == null ? (object)DBNull.Value : p.Value;
                }
                if (!keepRows) dt.Clear();
                return da.Fill(dt);
            }
        }

        /// <summary>
        /// A required-field rule: the current row of Bindingsrc must hold a value in Column other
        /// than EmptyValue. AllowEmpty turns the rule off.
        /// </summary>
        public class DVC
        {
            public BindingSource Bindingsrc;
            public string Caption;
            public DataColumn Column;
            public bool AllowEmpty;
            public bool FocusOnError;
            public object EmptyValue;
            public string Message;

            public DVC(BindingSource bs, string caption, DataColumn column, bool allowEmpty, bool focusOnError, object emptyValue = null, string message = null)
            {
                Bindingsrc = bs; Caption = caption; Column = column; AllowEmpty = allowEmpty;
                FocusOnError = focusOnError; EmptyValue = emptyValue; Message = message;
            }

            /// <summary>True when the row's value is missing or equals EmptyValue.</summary>
            public bool IsEmpty(DataRow r)
            {
                object v = r[Column.ColumnName];
                if (v == null || v == DBNull.Value || v.ToString().Trim() == "") return true;
                if (EmptyValue == null || EmptyValue == DBNull.Value) return false;
                decimal a, b;
                if (decimal.TryParse(v.ToString(), out a) && decimal.TryParse(EmptyValue.ToString(), out b)) return a == b;
                return v.ToString() == EmptyValue.ToString();
            }
        }

        public class DVCs : List<DVC> { }

        public class SortColumn
        {
            public string Column;
            public string Caption;
            public SortColumn(string column, string caption) { Column = column; Caption = caption; }
            public override string ToString() { return Caption; }
        }

        /// <summary>
        /// Checks the rules of bs on its current row (every row for a detail grid's source);
        /// the first failure is told to the user and cancels e.
        /// </summary>
        public static void SetDVC(DVCs dvcs, BindingSource bs, CancelEventArgs e)
        {
            if (dvcs == null || bs == null || e.Cancel) return;
            bs.EndEdit();
            var rows = new List<DataRow>();
            foreach (object o in bs.List)
            {
                var drv = o as DataRowView;
                if (drv != null && drv.Row.RowState != DataRowState.Deleted && drv.Row.RowState != DataRowState.Detached) rows.Add(drv.Row);
            }
            foreach (var dvc in dvcs.Where(d => d.Bindingsrc == bs && !d.AllowEmpty))
                foreach (var r in rows)
                    if (dvc.IsEmpty(r))
                    {
                        MsgLib.Alarm(string.IsNullOrEmpty(dvc.Message) ? "مقدار «" + dvc.Caption + "» وارد نشده است." : dvc.Message);
                        e.Cancel = true;
                        return;
                    }
        }
    }
}
