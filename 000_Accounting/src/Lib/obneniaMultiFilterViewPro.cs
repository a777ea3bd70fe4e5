using System;
using System.Linq;
using System.Windows.Forms;

namespace Lib
{
    /// <summary>
    /// A search box for a list: each word of the text must appear in one of FilterColoumn's
    /// columns (comma separated), joined with the suffixes. With WithSortCol a click on a grid
    /// header sorts the binding source by that column.
    /// </summary>
    public class obneniaMultiFilterViewPro : UserControl
    {
        readonly Label label = new Label { Text = "جستجو:", AutoSize = true, Dock = DockStyle.Right };
        readonly TextBox tbFilter = new TextBox { Dock = DockStyle.Fill, RightToLeft = RightToLeft.Yes };
        DataGridView grid;

        public BindingSource BindingSrc { get; set; }
        public obneniaNavigator Navigator { get; set; }
        public string FilterColoumn { get; set; }
        public string FilterSuffixTextAnd { get; set; } = "";
        public string FilterSuffixTextOR { get; set; } = "";
        public bool WithSortCol { get; set; }
        public event EventHandler AfterFilterChange;

        public DataGridView GridView
        {
            get { return grid; }
            set
            {
                if (grid != null) grid.ColumnHeaderMouseClick -= Grid_ColumnHeaderMouseClick;
                grid = value;
                if (grid != null) grid.ColumnHeaderMouseClick += Grid_ColumnHeaderMouseClick;
            }
        }

        public obneniaMultiFilterViewPro()
        {
            Controls.Add(tbFilter);
            Controls.Add(label);
            Height = 26;
            tbFilter.TextChanged += (s, e) => ApplyFilter();
        }

        public string FilterText { get { return tbFilter.Text; } set { tbFilter.Text = value; } }

        /// <summary>
        /// The filter for the text: each word in one of the columns of FilterColoumn; with none
        /// named, in one of the columns the grid shows (or, without a grid, the text columns of the list).
        /// </summary>
        public string BuildFilter(string text)
        {
            var cols = (FilterColoumn ?? "").Split(',').Select(c => c.Trim()).Where(c => c != "").ToList();
            if (cols.Count == 0 && grid != null)
                cols = grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible && !string.IsNullOrEmpty(c.DataPropertyName)).Select(c => c.DataPropertyName).ToList();
            var view = (BindingSrc ?? Navigator?.Bindingsrc)?.List as System.Data.DataView;
            if (cols.Count == 0 && view != null)
                cols = view.Table.Columns.Cast<System.Data.DataColumn>().Where(c => c.DataType == typeof(string)).Select(c => c.ColumnName).ToList();
            if (view != null) cols = cols.Where(c => view.Table.Columns.Contains(c)).ToList();
            string f = string.Join(" AND ", (text ?? "").Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)
                .Where(w => cols.Count > 0)
                .Select(w => "(" + string.Join(" OR ", cols.Select(c => "Convert([" + c + "], 'System.String') LIKE " + obneniaFilterView.Literal(w, true))) + ")"));
            if (!string.IsNullOrEmpty(FilterSuffixTextAnd)) f = f == "" ? FilterSuffixTextAnd : "(" + f + ") AND (" + FilterSuffixTextAnd + ")";
            if (!string.IsNullOrEmpty(FilterSuffixTextOR) && f != "") f = "(" + f + ") OR (" + FilterSuffixTextOR + ")";
            return f;
        }

        void ApplyFilter()
        {
            var bs = BindingSrc ?? Navigator?.Bindingsrc;
            if (bs == null) return;
            bs.Filter = BuildFilter(tbFilter.Text);
            Navigator?.SetEnablityButtons();
            AfterFilterChange?.Invoke(this, EventArgs.Empty);
        }

        void Grid_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            var bs = BindingSrc ?? Navigator?.Bindingsrc;
            if (!WithSortCol || bs == null) return;
            string col = grid.Columns[e.ColumnIndex].DataPropertyName;
            if (string.IsNullOrEmpty(col)) return;
            bs.Sort = bs.Sort == col + " ASC" || bs.Sort == col ? col + " DESC" : col + " ASC";
        }
    }
}
