using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Lib
{
    /// <summary>
    /// A pick list over the rows of a binding source: the columns named in headers (with their
    /// captions), a search box over them, OK (Enter or a double click) and Cancel; with refresh
    /// given, a "بازخوانی" button reloads the list. SelectedRow is the row picked; with
    /// CanSelectRecord the rows are ticked in their xIsSelected column and SelectedRows are the
    /// ticked ones. The caller's binding source keeps its own position and filter.
    /// </summary>
    public class frmDialog : frmBaseDialog
    {
        readonly BindingSource bs = new BindingSource();
        readonly Dictionary<string, string> headers;
        readonly string keyColumn;
        readonly DataGridView grid = new DataGridView();
        readonly obneniaMultiFilterViewPro filter = new obneniaMultiFilterViewPro();
        readonly Panel bottom = new Panel();
        readonly Button btnRefresh = new Button();
        readonly Action refresh;

        public bool CanSelectRecord { get; set; }
        public DataRow SelectedRow { get; private set; }
        public List<DataRow> SelectedRows { get; private set; } = new List<DataRow>();
        public string FormName { get; private set; }

        public frmDialog(BindingSource source, Dictionary<string, string> headers, string keyColumn, string title)
            : this(source, headers, keyColumn, title, null, null) { }

        public frmDialog(BindingSource source, Dictionary<string, string> headers, string keyColumn, string title, Action refresh, string formName)
        {
            this.headers = headers ?? new Dictionary<string, string>();
            this.keyColumn = keyColumn;
            this.refresh = refresh;
            FormName = formName;
            CheckSecurity = false;
            Text = title;
            var view = source.List as DataView;
            bs.DataSource = view != null ? new DataView(view.Table, view.RowFilter, view.Sort, view.RowStateFilter) : source.List;
            InitializeComponent();
        }

        void InitializeComponent()
        {
            SuspendLayout();
            grid.Dock = DockStyle.Fill;
            grid.AutoGenerateColumns = false;
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            grid.RowHeadersVisible = false;
            grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grid.MultiSelect = false;
            grid.RightToLeft = RightToLeft.Yes;
            foreach (var h in headers)
            {
                DataGridViewColumn c = h.Key == "xIsSelected" ? (DataGridViewColumn)new DataGridViewCheckBoxColumn() : new DataGridViewTextBoxColumn();
                c.Name = h.Key;
                c.DataPropertyName = h.Key;
                c.HeaderText = h.Value;
                c.ReadOnly = h.Key != "xIsSelected";
                c.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                grid.Columns.Add(c);
            }
            grid.DataSource = bs;
            grid.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0 && !CanSelectRecord) btnOk.PerformClick(); };
            filter.Dock = DockStyle.Top;
            filter.BindingSrc = bs;
            filter.GridView = grid;
            filter.FilterColoumn = string.Join(",", headers.Keys.Where(k => k != "xIsSelected"));
            bottom.Dock = DockStyle.Bottom;
            bottom.Height = 36;
            btnOk.Location = new Point(8, 5);
            btnOk.Size = new Size(90, 26);
            btnOk.Click += (s, e) => Pick();
            btnCancel.Location = new Point(104, 5);
            btnCancel.Size = new Size(90, 26);
            btnCancel.Click += (s, e) => { DialogResult = DialogResult.Cancel; Close(); };
            btnRefresh.Text = "بازخوانی";
            btnRefresh.Location = new Point(200, 5);
            btnRefresh.Size = new Size(90, 26);
            btnRefresh.Visible = refresh != null;
            btnRefresh.Click += (s, e) => refresh?.Invoke();
            bottom.Controls.AddRange(new Control[] { btnOk, btnCancel, btnRefresh });
            Controls.Add(grid);
            Controls.Add(filter);
            Controls.Add(bottom);
            ClientSize = new Size(460, 420);
            ControlArray = new List<Control> { filter, grid, btnOk };
            ResumeLayout(false);
        }

        /// <summary>Takes the current row (or, with CanSelectRecord, the ticked rows) and closes with OK.</summary>
        void Pick()
        {
            grid.EndEdit();
            bs.EndEdit();
            var rows = bs.List.Cast<object>().OfType<DataRowView>().Select(r => r.Row).ToList();
            if (CanSelectRecord)
                SelectedRows = rows.Where(r => r.Table.Columns.Contains("xIsSelected") && r["xIsSelected"] != DBNull.Value && Convert.ToBoolean(r["xIsSelected"])).ToList();
            SelectedRow = (bs.Current as DataRowView)?.Row;
            if (SelectedRow == null && !CanSelectRecord) return;
            DialogResult = DialogResult.OK;
            Close();
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Enter && (grid.Focused || filter.ContainsFocus) && !CanSelectRecord)
            {
                Pick();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
