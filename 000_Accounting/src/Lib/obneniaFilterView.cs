using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Lib
{
    /// <summary>
    /// A search box under a list: its text filters the navigator's binding source on
    /// FilterColoumn (with FilterOperator LIKE: the column contains the text), joined with
    /// FilterSuffixTextAnd / FilterSuffixTextOR.
    /// </summary>
    public class obneniaFilterView : UserControl
    {
        readonly Label label = new Label { Text = "جستجو:", AutoSize = true, Dock = DockStyle.Right };
        readonly TextBox tbFilter = new TextBox { Dock = DockStyle.Fill, RightToLeft = RightToLeft.Yes };

        public obneniaNavigator Navigator { get; set; }
        public string FilterColoumn { get; set; }
        public string FilterOperator { get; set; } = "LIKE";
        public string FilterSuffixTextAnd { get; set; } = "";
        public string FilterSuffixTextOR { get; set; } = "";
        public event EventHandler AfterFilterChange;

        public obneniaFilterView()
        {
            Controls.Add(tbFilter);
            Controls.Add(label);
            Height = 26;
            tbFilter.TextChanged += (s, e) => ApplyFilter();
        }

        public string FilterText { get { return tbFilter.Text; } set { tbFilter.Text = value; } }

        /// <summary>A DataView literal of s, quoted; for LIKE the wildcard characters are bracketed.</summary>
        public static string Literal(string s, bool like)
        {
            s = s.Replace("'", "''");
            if (like) s = string.Concat(s.Select(ch => ch == '*' || ch == '%' || ch == '[' || ch == ']' ? "[" + ch + "]" : ch.ToString()));
            return "'" + (like ? "%" + s + "%" : s) + "'";
        }

        /// <summary>The filter for the text: the text condition, then the suffixes.</summary>
        public string BuildFilter(string text)
        {
            string f = "";
            if (!string.IsNullOrEmpty(text) && !string.IsNullOrEmpty(FilterColoumn))
            {
                bool like = (FilterOperator ?? "LIKE").Trim().Equals("LIKE", StringComparison.OrdinalIgnoreCase);
                f = string.Join(" OR ", FilterColoumn.Split(',').Select(c => "Convert([" + c.Trim() + "], 'System.String') " + (FilterOperator ?? "LIKE") + " " + Literal(text, like)));
                f = "(" + f + ")";
            }
            if (!string.IsNullOrEmpty(FilterSuffixTextAnd)) f = f == "" ? FilterSuffixTextAnd : f + " AND (" + FilterSuffixTextAnd + ")";
            if (!string.IsNullOrEmpty(FilterSuffixTextOR) && f != "") f = f + " OR (" + FilterSuffixTextOR + ")";
            return f;
        }

        void ApplyFilter()
        {
            var bs = Navigator?.Bindingsrc;
            if (bs == null) return;
            bs.Filter = BuildFilter(tbFilter.Text);
            Navigator.SetEnablityButtons();
            AfterFilterChange?.Invoke(this, EventArgs.Empty);
        }
    }
}
