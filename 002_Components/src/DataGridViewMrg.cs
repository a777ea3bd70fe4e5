using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Components
{
    /// <summary>
    /// An obneniaDataGridView whose column headers can be grouped: each DataGridViewMergeColumn of
    /// MergedColomns draws its caption once across its displayed columns, above their own headers.
    /// </summary>
    public class DataGridViewMrg : obneniaDataGridView
    {
        /// <summary>A group of columns under one caption.</summary>
        public class DataGridViewMergeColumn
        {
            public string Key;
            public string Caption;
            public List<DataGridViewColumn> Columns;

            public DataGridViewMergeColumn(string key, string caption, List<DataGridViewColumn> columns)
            {
                Key = key; Caption = caption; Columns = columns ?? new List<DataGridViewColumn>();
                foreach (var c in Columns.OfType<obneniaDataGridViewColumn>()) c.GroupHeaderText = caption;
            }
        }

        List<DataGridViewMergeColumn> merged;

        /// <summary>The header groups; setting a list doubles the header height for the captions.</summary>
        public List<DataGridViewMergeColumn> MergedColomns
        {
            get { return merged; }
            set
            {
                merged = value;
                if (merged != null && ColumnHeadersHeight < 2 * RowTemplate.Height)
                {
                    ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
                    ColumnHeadersHeight = 2 * RowTemplate.Height;
                }
                Invalidate();
            }
        }

        DataGridViewMergeColumn GroupOf(DataGridViewColumn c)
        {
            return merged == null || c == null ? null : merged.FirstOrDefault(m => m.Columns.Contains(c));
        }

        /// <summary>A grouped column's own header is drawn in the lower half.</summary>
        protected override void OnCellPainting(DataGridViewCellPaintingEventArgs e)
        {
            base.OnCellPainting(e);
            if (e.Handled || e.RowIndex != -1 || e.ColumnIndex < 0 || GroupOf(Columns[e.ColumnIndex]) == null) return;
            e.PaintBackground(e.CellBounds, false);
            var r = new Rectangle(e.CellBounds.X, e.CellBounds.Y + e.CellBounds.Height / 2, e.CellBounds.Width, e.CellBounds.Height - e.CellBounds.Height / 2);
            TextRenderer.DrawText(e.Graphics, Columns[e.ColumnIndex].HeaderText, e.CellStyle.Font ?? Font, r, e.CellStyle.ForeColor,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordEllipsis | TextFormatFlags.RightToLeft);
            e.Handled = true;
        }

        /// <summary>Each group's caption over the upper half of its displayed columns.</summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (merged == null || !ColumnHeadersVisible) return;
            foreach (var m in merged)
            {
                var rects = m.Columns.Where(c => c.DataGridView == this && c.Visible)
                    .Select(c => GetCellDisplayRectangle(c.Index, -1, true)).Where(r => r.Width > 0).ToList();
                if (rects.Count == 0) continue;
                int x1 = rects.Min(r => r.Left), x2 = rects.Max(r => r.Right), y = rects[0].Top, h = rects[0].Height / 2;
                var top = new Rectangle(x1, y, x2 - x1, h);
                using (var b = new SolidBrush(ColumnHeadersDefaultCellStyle.BackColor.IsEmpty ? SystemColors.Control : ColumnHeadersDefaultCellStyle.BackColor))
                    e.Graphics.FillRectangle(b, top);
                e.Graphics.DrawRectangle(SystemPens.ControlDark, x1, y, x2 - x1 - 1, h);
                TextRenderer.DrawText(e.Graphics, m.Caption, ColumnHeadersDefaultCellStyle.Font ?? Font, top, ForeColor,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.RightToLeft);
            }
        }

        bool endingEdit;

        /// <summary>
        /// Mono raises Enter again when the focus moves between the grid and its own editing control
        /// (when an edit begins, and when it ends and the grid takes the focus back); that is no entering.
        /// </summary>
        protected override void OnEnter(EventArgs e)
        {
            if (EditingControl != null || endingEdit) return;
            base.OnEnter(e);
        }

        protected override void OnCellEndEdit(DataGridViewCellEventArgs e)
        {
            endingEdit = true;
            if (IsHandleCreated) BeginInvoke((Action)(() => endingEdit = false)); else endingEdit = false;
            base.OnCellEndEdit(e);
        }

        IBindingList boundList;
        bool resyncing;

        protected override void OnDataSourceChanged(EventArgs e)
        {
            if (boundList != null) boundList.ListChanged -= BoundListChanged;
            base.OnDataSourceChanged(e);
            boundList = DataSource as IBindingList;
            if (boundList != null) boundList.ListChanged += BoundListChanged;
        }

        /// <summary>
        /// Mono's grid adds a second row when a row added to its list is committed (AddNew, then
        /// EndEdit); the grid binds again when it has more rows than its list (after the edit in
        /// progress, if any).
        /// </summary>
        void BoundListChanged(object sender, ListChangedEventArgs e)
        {
            // A row being added (AddNew) is committed as soon as the caller is done with it: Mono's grid
            // loses its current cell when the row is committed while one of its cells is being edited.
            var added = e.ListChangedType == ListChangedType.ItemAdded && e.NewIndex >= 0 && e.NewIndex < boundList.Count ? boundList[e.NewIndex] as System.Data.DataRowView : null;
            if (added != null && added.IsNew && IsHandleCreated)
                BeginInvoke((Action)(() => { if (added.IsNew && !IsCurrentCellInEditMode) added.EndEdit(); }));
            if (resyncing || e.ListChangedType != ListChangedType.ItemAdded || Rows.Count <= boundList.Count) return;
            if (EditingControl != null) { if (IsHandleCreated) BeginInvoke((Action)Resync); return; }
            Resync();
        }

        void Resync()
        {
            if (resyncing || boundList == null || Rows.Count <= boundList.Count) return;
            resyncing = true;
            try { object ds = DataSource; DataSource = null; DataSource = ds; }
            finally { resyncing = false; }
        }

        protected override void OnScroll(ScrollEventArgs e)
        {
            base.OnScroll(e);
            if (merged != null && e.ScrollOrientation == ScrollOrientation.HorizontalScroll) Invalidate();
        }

        protected override void OnColumnWidthChanged(DataGridViewColumnEventArgs e)
        {
            base.OnColumnWidthChanged(e);
            if (merged != null) Invalidate();
        }
    }
}
