using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Lib;

namespace Accounting
{
    /// <summary>
    /// A list to pick one row from: a search box over the shown columns, the grid and OK / Cancel.
    /// Enter or a double click picks the current row; SelectedRow is the picked row after OK.
    /// </summary>
    public partial class frmCodeListBase : frmBaseDialog
    {
        /// <summary>The kind of list a picker shows.</summary>
        public enum CodeListType { All = 0, Matter = 1, Depot = 2, Title = 3 }

        protected readonly obneniaMultiFilterViewPro tbFilter = new obneniaMultiFilterViewPro { Dock = DockStyle.Top };
        protected readonly DataGridView grid = new DataGridView { Dock = DockStyle.Fill, AutoGenerateColumns = false, AllowUserToAddRows = false, AllowUserToDeleteRows = false, RowHeadersVisible = false };
        protected readonly FlowLayoutPanel pnlButtons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
        protected readonly BindingSource bs = new BindingSource();

        public frmCodeListBase()
        {
            CheckSecurity = false;
            Font = new Font("Tahoma", 9F);
            ClientSize = new Size(560, 420);
            GUI.SetDataGridView(grid, true, Color.AliceBlue);
            grid.DataSource = bs;
            tbFilter.BindingSrc = bs;
            tbFilter.GridView = grid;
            Controls.Remove(btnOk);
            Controls.Remove(btnCancel);
            pnlButtons.Controls.Add(btnOk);
            pnlButtons.Controls.Add(btnCancel);
            Controls.Add(grid);
            Controls.Add(tbFilter);
            Controls.Add(pnlButtons);
            ControlArray = new List<Control> { tbFilter, grid };
            btnOk.Click += (s, e) => PickCurrent();
            btnCancel.Click += (s, e) => DialogResult = DialogResult.Cancel;
            grid.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0) PickCurrent(); };
        }

        /// <summary>A list of table's rows showing the given columns (column name → header).</summary>
        public frmCodeListBase(string title, DataTable table, IDictionary<string, string> columns) : this()
        {
            Text = title;
            SetList(table, columns);
        }

        public void SetList(DataTable table, IDictionary<string, string> columns)
        {
            grid.Columns.Clear();
            foreach (var c in columns)
                grid.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = c.Key, Name = c.Key, HeaderText = c.Value, AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill });
            tbFilter.FilterColoumn = string.Join(",", columns.Keys);
            bs.DataSource = table;
            // Mono's grid takes its columns' places in the list only when it is bound, so it binds again.
            grid.DataSource = null;
            grid.DataSource = bs;
        }

        /// <summary>The picked row (the current row of the list).</summary>
        public DataRow SelectedRow { get { var r = bs.Current as DataRowView; return r == null ? null : r.Row; } }

        /// <summary>Puts the list on the row whose column equals value.</summary>
        public void Locate(string column, object value)
        {
            int i = bs.Find(column, value);
            if (i >= 0) bs.Position = i;
        }

        protected virtual void PickCurrent()
        {
            if (bs.Current == null) return;
            DialogResult = DialogResult.OK;
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            switch (keyData)
            {
                case Keys.Enter: PickCurrent(); return true;
                case Keys.Down: bs.MoveNext(); return true;
                case Keys.Up: bs.MovePrevious(); return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Shows the list as a picker for the grid cell the user is in (the focused grid's current
        /// cell): after OK the cell takes the picked row's text column and the column named like the
        /// cell's column without its "Name" ending (xDepot_Name → xDepot_) takes the key.
        /// </summary>
        public static bool PickIntoCurrentCell(frmCodeListBase list, string keyColumn, string textColumn)
        {
            DataGridView g = FocusedGrid();
            if (list.ShowDialog() != DialogResult.OK || list.SelectedRow == null) return false;
            if (g == null || g.CurrentCell == null) return true;
            var row = g.CurrentRow.DataBoundItem as DataRowView;
            string prop = g.Columns[g.CurrentCell.ColumnIndex].DataPropertyName ?? "";
            string keyProp = prop.EndsWith("Name") ? prop.Substring(0, prop.Length - 4) : "";
            object text = list.SelectedRow[textColumn];
            if (row != null && keyProp != "" && row.Row.Table.Columns.Contains(keyProp)) row[keyProp] = list.SelectedRow[keyColumn];
            if (g.EditingControl != null) g.EditingControl.Text = text.ToString();
            if (row != null && row.Row.Table.Columns.Contains(prop)) row[prop] = text;
            return true;
        }

        /// <summary>The grid the user is in: the focused one, else the one whose cell button is being used.</summary>
        static DataGridView FocusedGrid()
        {
            Control c = Form.ActiveForm;
            while (c is ContainerControl && ((ContainerControl)c).ActiveControl != null) c = ((ContainerControl)c).ActiveControl;
            for (; c != null; c = c.Parent)
                if (c is DataGridView) return (DataGridView)c;
            return Application.OpenForms.Cast<Form>().SelectMany(Grids).LastOrDefault(g => g.EditingControl is Components.TextAndButtonControl);
        }

        static IEnumerable<DataGridView> Grids(Control p)
        {
            foreach (Control c in p.Controls)
            {
                if (c is DataGridView) yield return (DataGridView)c;
                foreach (var g in Grids(c)) yield return g;
            }
        }
    }
}
