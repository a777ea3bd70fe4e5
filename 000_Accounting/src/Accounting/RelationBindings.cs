using System;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Lib
{
    /// <summary>
    /// Master-detail binding under Mono: there a BindingSource whose DataSource is another
    /// BindingSource and whose DataMember names a DataRelation never follows the parent's current
    /// row, and setting DataSource after DataMember (as designers do) clears the DataMember. Apply
    /// rebinds each such detail source of a form to a DataView of the relation's child table
    /// filtered on the parent's current key, keeps the filter in step, commits a pending new parent
    /// row before a child is added and gives new child rows the parent's key, as the relation does
    /// on .NET, and the key the database gives a new parent reaches its children as they are
    /// written. A detail source whose relation name was cleared takes the parent table's relation
    /// whose child table is named like the source (bsProductDetails → spProductDetails_Select).
    /// Elsewhere than on Mono it does nothing.
    /// </summary>
    public static class RelationBindings
    {
        public static void Apply(Control form)
        {
            if (Type.GetType("Mono.Runtime") == null) return;
            var used = new System.Collections.Generic.HashSet<DataRelation>();
            for (var t = form.GetType(); t != null && t != typeof(Form); t = t.BaseType)
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly))
                    if (typeof(BindingSource).IsAssignableFrom(f.FieldType) && Fix(form, f.GetValue(form) as BindingSource, f.Name, used))
                        Rebind(form, (BindingSource)f.GetValue(form));
        }

        /// <summary>Grids bound to a rebound source bind again (Mono keeps the old list's column positions).</summary>
        static void Rebind(Control parent, BindingSource bs)
        {
            foreach (Control c in parent.Controls)
            {
                var g = c as DataGridView;
                if (g != null && g.DataSource == bs) { g.DataSource = null; g.DataSource = bs; }
                Rebind(c, bs);
            }
        }

        static bool Fix(Control form, BindingSource child, string name, System.Collections.Generic.HashSet<DataRelation> used)
        {
            var parent = child == null ? null : child.DataSource as BindingSource;
            DataTable pt = parent != null && parent.List is DataView ? ((DataView)parent.List).Table : null;
            if (pt == null || pt.DataSet == null) return false;
            var rels = pt.ChildRelations.Cast<DataRelation>().Where(r => !used.Contains(r)).ToList();
            string key = name.StartsWith("bs") ? name.Substring(2) : name;
            DataRelation rel = !string.IsNullOrEmpty(child.DataMember) ? pt.DataSet.Relations[child.DataMember]
                : rels.FirstOrDefault(r => r.ChildTable.TableName.IndexOf(key, StringComparison.OrdinalIgnoreCase) >= 0);
            if (rel == null || rel.ParentTable != pt) return false;
            used.Add(rel);
            var view = new View(rel.ChildTable);
            Action sync = () =>
            {
                var cur = parent.Current as DataRowView;
                string filter = cur == null || rel.ParentColumns.Any(c => cur[c.ColumnName] == DBNull.Value) ? "1 = 0"
                    : string.Join(" AND ", rel.ParentColumns.Select((c, i) => "[" + rel.ChildColumns[i].ColumnName + "] = " + Literal(cur[c.ColumnName])));
                if (view.RowFilter != filter) view.RowFilter = filter;
            };
            child.AddingNew += (s, e) => parent.EndEdit();
            rel.ChildTable.TableNewRow += (s, e) =>
            {
                var cur = parent.Current as DataRowView;
                if (cur != null) for (int i = 0; i < rel.ParentColumns.Length; i++) e.Row[rel.ChildColumns[i]] = cur[rel.ParentColumns[i].ColumnName];
            };
            // A new parent's key given by the database after its insert reaches its child rows when
            // they are written (Mono's cascade misses some): the old key is noted when the parent
            // row changes, and the child's adapter writes the new one.
            if (rel.ParentColumns.Length == 1 && form is frmBase)
            {
                DataColumn pc = rel.ParentColumns[0], cc = rel.ChildColumns[0];
                var keys = new System.Collections.Generic.Dictionary<object, object>();
                object old = null;
                pt.ColumnChanging += (s, e) => { if (e.Column == pc) old = e.Row[pc]; };
                pt.RowChanged += (s, e) =>
                {
                    if (old != null && old != DBNull.Value && e.Row.RowState != DataRowState.Deleted && !Equals(old, e.Row[pc])) keys[old] = e.Row[pc];
                    old = null;
                };
                foreach (var o in ((frmBase)form).pdats.Where(o => o.Table == rel.ChildTable && o.da != null))
                    o.da.RowUpdating += (s, e) =>
                    {
                        object k;
                        if (e.Row.RowState == DataRowState.Deleted || !keys.TryGetValue(e.Row[cc], out k)) return;
                        e.Row[cc] = k;
                        foreach (System.Data.Common.DbParameter p in e.Command.Parameters)
                            if (p.SourceColumn == cc.ColumnName) p.Value = k;
                    };
            }
            parent.CurrentChanged += (s, e) => sync();
            parent.ListChanged += (s, e) => sync();
            child.DataMember = "";
            child.DataSource = view;
            sync();
            return true;
        }

        /// <summary>
        /// Mono's DataView tells of a row added by AddNew twice, again when the row is committed:
        /// the second becomes ItemChanged, as on .NET, or a grid shows a row more than its list.
        /// </summary>
        sealed class View : DataView
        {
            DataRow added;
            public View(DataTable t) : base(t) { }
            protected override void OnListChanged(System.ComponentModel.ListChangedEventArgs e)
            {
                DataRow r = e.ListChangedType == System.ComponentModel.ListChangedType.ItemAdded && e.NewIndex >= 0 && e.NewIndex < Count ? this[e.NewIndex].Row : null;
                if (r != null && r == added) { added = null; e = new System.ComponentModel.ListChangedEventArgs(System.ComponentModel.ListChangedType.ItemChanged, e.NewIndex); }
                else if (r != null && r.RowState == DataRowState.Detached) added = r;
                base.OnListChanged(e);
            }
        }

        static string Literal(object v)
        {
            if (v is string) return "'" + ((string)v).Replace("'", "''") + "'";
            return Convert.ToString(v, CultureInfo.InvariantCulture);
        }
    }
}
