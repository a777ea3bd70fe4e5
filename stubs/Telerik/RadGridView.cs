// Stand-in for Telerik UI for WinForms (not served): RadGridView, its columns, rows, cells and filters, wrapping a DataGridView.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.Data;

namespace Telerik.WinControls.Data
{
    /// <summary>The one operator the callers use.</summary>
    public enum FilterOperator { Contains }

    /// <summary>One row filter: the row's PropertyName value contains Value.</summary>
    public class FilterDescriptor
    {
        private object value;
        public FilterDescriptor(string propertyName, FilterOperator filterOperator, object value)
        { PropertyName = propertyName; this.value = value; }

        public string PropertyName { get; }
        public object Value { get { return value; } set { this.value = value; Changed?.Invoke(this, EventArgs.Empty); } }
        internal event EventHandler Changed;

        public bool Matches(object cellValue)
        {
            return (Convert.ToString(cellValue) ?? "").IndexOf(Convert.ToString(value) ?? "", StringComparison.CurrentCultureIgnoreCase) >= 0;
        }
    }

    public class FilterDescriptorCollection : Collection<FilterDescriptor>
    {
        internal event EventHandler Changed;
        private void Raise(object s, EventArgs e) { Changed?.Invoke(this, EventArgs.Empty); }
        protected override void InsertItem(int index, FilterDescriptor item) { base.InsertItem(index, item); item.Changed += Raise; Raise(this, null); }
    }
}

namespace Telerik.WinControls.UI
{
    public enum GridViewAutoSizeColumnsMode { None, AllCellsSmartFit }

    /// <summary>Grid settings; ISupportInitialize does nothing.</summary>
    public class GridViewTemplate : ISupportInitialize
    {
        public bool AllowAddNewRow { get; set; } = true;
        public bool AllowCellContextMenu { get; set; } = true;
        public bool AllowColumnChooser { get; set; } = true;
        public bool EnableGrouping { get; set; } = true;
        public bool ShowFilteringRow { get; set; }
        public bool AutoGenerateColumns { get; set; } = true;
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class MasterGridViewTemplate : GridViewTemplate { }

    /// <summary>A column, shown by one DataGridView column inside the grid.</summary>
    public abstract class GridViewDataColumn
    {
        private bool readOnly;
        private string headerText;
        internal RadGridView Owner;
        internal DataGridViewTextBoxColumn Inner;

        protected GridViewDataColumn() { }
        protected GridViewDataColumn(string fieldName) { Name = FieldName = fieldName; }

        public string Name { get; set; }
        public string FieldName { get; set; }
        public string HeaderText { get { return headerText ?? FieldName ?? Name; } set { headerText = value; Sync(); } }
        public bool IsVisible => Inner == null || Inner.Visible;
        public virtual bool ReadOnly { get { return readOnly; } set { readOnly = value; } }
        public ContentAlignment TextAlignment { get; set; } = ContentAlignment.MiddleLeft;
        public int Index => Owner == null ? -1 : Owner.Columns.IndexOf(this);

        internal void Sync()
        {
            if (Inner == null) return;
            Inner.HeaderText = HeaderText;
            Inner.DefaultCellStyle.Alignment = ToCellAlignment(TextAlignment);
        }

        private static DataGridViewContentAlignment ToCellAlignment(ContentAlignment a) => (DataGridViewContentAlignment)(int)a;
    }

    public class GridViewTextBoxColumn : GridViewDataColumn
    {
        public GridViewTextBoxColumn(string fieldName) : base(fieldName) { }
    }

    public class GridViewColumnCollection : Collection<GridViewDataColumn>
    {
        private readonly RadGridView owner;
        internal GridViewColumnCollection(RadGridView owner) { this.owner = owner; }
        protected override void InsertItem(int index, GridViewDataColumn item) { base.InsertItem(index, item); owner.AttachColumn(item, index); }
        protected override void RemoveItem(int index) { owner.DetachColumn(this[index]); base.RemoveItem(index); }
        protected override void ClearItems() { foreach (var c in this.ToList()) owner.DetachColumn(c); base.ClearItems(); }
    }

    /// <summary>A cell of a row; selecting it makes it the grid's current cell.</summary>
    public class GridViewCellInfo
    {
        private readonly GridViewRowInfo row;
        private readonly int column;
        internal GridViewCellInfo(GridViewRowInfo row, int column) { this.row = row; this.column = column; }
        public bool IsSelected
        {
            get { var c = row.InnerCell(column); return c.DataGridView.CurrentCell == c; }
            set { if (value) row.Owner.SelectCell(row.Index, column); }
        }
    }

    public class GridViewCellInfoCollection
    {
        private readonly GridViewRowInfo row;
        internal GridViewCellInfoCollection(GridViewRowInfo row) { this.row = row; }
        public GridViewCellInfo this[int index] => new GridViewCellInfo(row, index);
    }

    public class GridViewRowInfo
    {
        internal readonly RadGridView Owner;
        internal GridViewRowInfo(RadGridView owner, int index) { Owner = owner; Index = index; Cells = new GridViewCellInfoCollection(this); }
        public int Index { get; }
        public GridViewCellInfoCollection Cells { get; }
        public bool IsSelected
        {
            get { return Owner.Inner.Rows[Index].Selected; }
            set { Owner.Inner.Rows[Index].Selected = value; }
        }
        internal DataGridViewCell InnerCell(int column) => Owner.Inner.Rows[Index].Cells[Owner.Columns[column].Inner.Index];
    }

    public class GridViewRowCollection
    {
        private readonly RadGridView owner;
        internal GridViewRowCollection(RadGridView owner) { this.owner = owner; }
        public int Count => owner.RowCount;
        public GridViewRowInfo this[int index]
        {
            get { if (index < 0 || index >= Count) throw new ArgumentOutOfRangeException(nameof(index)); return new GridViewRowInfo(owner, index); }
        }
    }

    /// <summary>The visual element of a cell.</summary>
    public class GridVirtualizedCellElement
    {
        internal readonly RadGridView Owner;
        internal GridVirtualizedCellElement(RadGridView owner, int row, int column) { Owner = owner; RowIndex = row; ColumnIndex = column; }
        public int RowIndex { get; }
        public int ColumnIndex { get; }
        /// <summary>Takes the editor off this cell, keeping what was typed.</summary>
        public void Detach() { if (Owner.IsInEditMode) Owner.EndEdit(); }
    }

    public class GridDataCellElement : GridVirtualizedCellElement
    {
        internal GridDataCellElement(RadGridView owner, int row, int column) : base(owner, row, column) { }
        public bool IsSelected
        {
            get { return Owner.CurrentCell == this; }
            set { if (value) Owner.SelectCell(RowIndex, ColumnIndex); }
        }
    }

    public interface IInputEditor
    {
        void BeginEdit();
    }

    internal class GridTextEditor : IInputEditor
    {
        private readonly RadGridView owner;
        internal GridTextEditor(RadGridView owner) { this.owner = owner; }
        /// <summary>Puts the caret at the end of the text, as the editor does when editing starts.</summary>
        public void BeginEdit()
        {
            if (owner.Inner.EditingControl is TextBox tb) { tb.Focus(); tb.SelectionStart = tb.TextLength; }
        }
    }

    /// <summary>
    /// A data grid: columns of GridViewDataColumn, rows bound from DataSource, editing in place,
    /// keyboard through OnKeyDown/ProcessCmdKey, and row filtering by FilterDescriptors.
    /// Shown by a DataGridView filling the control.
    /// </summary>
    public class RadGridView : RadControl
    {
        internal readonly InnerGrid Inner;
        private readonly Dictionary<long, GridDataCellElement> cellElements = new Dictionary<long, GridDataCellElement>();
        private object dataSource;
        private GridViewAutoSizeColumnsMode autoSize;
        private bool readOnly;

        public RadGridView()
        {
            MasterTemplate = new MasterGridViewTemplate();
            Columns = new GridViewColumnCollection(this);
            Rows = new GridViewRowCollection(this);
            FilterDescriptors = new FilterDescriptorCollection();
            FilterDescriptors.Changed += (s, e) => ApplyFilter();
            Inner = new InnerGrid(this)
            {
                Dock = DockStyle.Fill, AutoGenerateColumns = false, AllowUserToAddRows = false,
                RowHeadersVisible = false, SelectionMode = DataGridViewSelectionMode.CellSelect,
                MultiSelect = false, BackgroundColor = SystemColors.Window
            };
            Inner.CellBeginEdit += (s, e) => { if (readOnly || Columns[ColumnOf(e.ColumnIndex)].ReadOnly) e.Cancel = true; };
            Inner.DataBindingComplete += (s, e) => ApplyFilter();
            Controls.Add(Inner);
            Size = new Size(240, 150);
        }

        public MasterGridViewTemplate MasterTemplate { get; }
        public GridViewColumnCollection Columns { get; }
        public GridViewRowCollection Rows { get; }
        public FilterDescriptorCollection FilterDescriptors { get; }
        public int RowCount => Inner.RowCount;
        public bool ShowColumnHeaders { get { return Inner.ColumnHeadersVisible; } set { Inner.ColumnHeadersVisible = value; } }
        public bool ShowGroupPanel { get; set; }
        public bool ReadOnly { get { return readOnly; } set { readOnly = value; } }
        public bool IsInEditMode => Inner.IsCurrentCellInEditMode;
        public IInputEditor ActiveEditor => IsInEditMode ? new GridTextEditor(this) : null;
        /// <summary>True while the grid or its editor has the focus.</summary>
        public new bool Focused => ContainsFocus;

        public GridViewAutoSizeColumnsMode AutoSizeColumnsMode
        {
            get { return autoSize; }
            set
            {
                autoSize = value;
                Inner.AutoSizeColumnsMode = value == GridViewAutoSizeColumnsMode.AllCellsSmartFit ? DataGridViewAutoSizeColumnsMode.AllCells
                    : DataGridViewAutoSizeColumnsMode.None;
            }
        }

        public object DataSource
        {
            get { return dataSource; }
            set
            {
                dataSource = value;
                if (value != null && MasterTemplate.AutoGenerateColumns && Columns.Count == 0)
                    foreach (PropertyDescriptor p in ListBindingHelper.GetListItemProperties(value))
                        Columns.Add(new GridViewTextBoxColumn(p.Name));
                Inner.DataSource = value;
                ApplyFilter();
            }
        }

        public GridDataCellElement CurrentCell
        {
            get
            {
                var c = Inner.CurrentCell;
                if (c == null) return null;
                int col = ColumnOf(c.ColumnIndex);
                long key = ((long)c.RowIndex << 32) | (uint)col;
                GridDataCellElement el;
                if (!cellElements.TryGetValue(key, out el)) cellElements[key] = el = new GridDataCellElement(this, c.RowIndex, col);
                return el;
            }
        }

        public GridViewRowInfo CurrentRow => Inner.CurrentCell == null ? null : new GridViewRowInfo(this, Inner.CurrentCell.RowIndex);

        public bool BeginEdit() => !readOnly && Inner.CurrentCell != null && Inner.BeginEdit(false);
        public bool EndEdit() => Inner.EndEdit();

        internal void SelectCell(int row, int column)
        {
            var inner = Columns[column].Inner;
            if (row < 0 || row >= Inner.RowCount || !inner.Visible || !Inner.Rows[row].Visible) return;
            Inner.CurrentCell = Inner.Rows[row].Cells[inner.Index];
        }

        internal int ColumnOf(int innerIndex)
        {
            for (int i = 0; i < Columns.Count; i++) if (Columns[i].Inner.Index == innerIndex) return i;
            return -1;
        }

        internal void AttachColumn(GridViewDataColumn c, int index)
        {
            c.Owner = this;
            c.Inner = new DataGridViewTextBoxColumn { Name = c.Name, DataPropertyName = c.FieldName, SortMode = DataGridViewColumnSortMode.NotSortable };
            Inner.Columns.Insert(Math.Min(index, Inner.Columns.Count), c.Inner);
            c.Sync();
        }

        internal void DetachColumn(GridViewDataColumn c)
        {
            if (c.Inner != null) Inner.Columns.Remove(c.Inner);
            c.Inner = null; c.Owner = null;
        }

        /// <summary>Hides the rows that do not match every filter descriptor.</summary>
        private void ApplyFilter()
        {
            if (Inner == null) return;
            if (FilterDescriptors.Count == 0 && Inner.Rows.Cast<DataGridViewRow>().All(r => r.Visible)) return;
            CurrencyManager cm = Inner.DataSource != null && Inner.BindingContext != null ? (CurrencyManager)Inner.BindingContext[Inner.DataSource, Inner.DataMember] : null;
            cm?.SuspendBinding();
            Inner.CurrentCell = null;
            foreach (DataGridViewRow r in Inner.Rows)
            {
                bool show = true;
                foreach (var f in FilterDescriptors)
                {
                    var col = Columns.FirstOrDefault(c => c.FieldName == f.PropertyName || c.Name == f.PropertyName);
                    if (col != null && !f.Matches(r.Cells[col.Inner.Index].Value)) { show = false; break; }
                }
                r.Visible = show;
            }
            cm?.ResumeBinding();
        }

        /// <summary>Key handling the grid does itself: arrows, Home/End, Enter and F2 move and edit as in the inner grid.</summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (!e.Handled && !Inner.Forwarding) e.Handled = Inner.ProcessKey(e);
        }

        internal void ForwardKeyDown(KeyEventArgs e) { OnKeyDown(e); }
        internal void ForwardKeyPress(KeyPressEventArgs e) { OnKeyPress(e); }

        protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); if (!Inner.Focused) Inner.Focus(); }

        internal class InnerGrid : DataGridView
        {
            private readonly RadGridView owner;
            internal bool Forwarding;
            internal InnerGrid(RadGridView owner) { this.owner = owner; }

            internal bool ProcessKey(KeyEventArgs e) => ProcessDataGridViewKey(e);

            protected override void OnKeyDown(KeyEventArgs e)
            {
                Forwarding = true;
                try { owner.ForwardKeyDown(e); } finally { Forwarding = false; }
                if (!e.Handled) base.OnKeyDown(e);
            }

            protected override void OnKeyPress(KeyPressEventArgs e)
            {
                owner.ForwardKeyPress(e);
                if (!e.Handled) base.OnKeyPress(e);
            }

            protected override void OnEditingControlShowing(DataGridViewEditingControlShowingEventArgs e)
            {
                base.OnEditingControlShowing(e);
                e.Control.KeyPress -= EditorKeyPress;
                e.Control.KeyPress += EditorKeyPress;
            }

            private void EditorKeyPress(object sender, KeyPressEventArgs e) { owner.ForwardKeyPress(e); }

            protected override void OnDataError(bool displayErrorDialogIfNoHandler, DataGridViewDataErrorEventArgs e) { e.ThrowException = false; }
        }
    }
}
