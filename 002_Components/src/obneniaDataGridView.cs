/*
 * Extends the WinForms DataGridView into a keyboard-driven data-entry grid. ProcessCmdKey routes
 * Enter, the arrows and several other keys into OnKeyDown. OnKeyDown walks the writable columns
 * listed in OrderColomns through NavigateOrderColumns and NavigateBackColumns. At the grid's edges
 * it moves focus to NextControl or PerControl, or to the form's NextControl and PreviousControl
 * methods found by reflection, and it raises the grid's own key events. A separate ReadOnly flag
 * replaces the base one, which OnReadOnlyChanged keeps false, and switches edit mode, selection
 * and background. The edited cell is shown in yellow with a gold border, and colour rules from
 * SetRowBackColor and SetRowBackColorAlternativityWithValue are re-applied whenever rows are
 * sorted, bound, added or removed.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Components
{
    [Serializable]
    public class obneniaDataGridView : DataGridView
    {
        private Control editingControl;
        private DataGridViewCell editingCell;
        /// <summary>
        /// Columns in the order that Enter and Shift+Enter visit them. The highlight, the border
        /// painting and Enter navigation all stay off while this list is null or empty, so a grid
        /// without ordered columns behaves mostly like a plain DataGridView.
        /// </summary>
        public List<DataGridViewColumn> OrderColomns;
        private Color CurrentCellBackColor;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private IContainer components = null;
        /// <summary>
        /// The cell that MyGridView_CellEnter last painted yellow. MyGridView_CellLeave invalidates
        /// it and sets it back to null.
        /// </summary>
        private DataGridViewCell _highlightedCell = null;
        /// <summary>
        /// Back colours saved per cell by SaveOriginalColorIfNeeded. A cell that already has an
        /// entry keeps its first saved value.
        /// </summary>
        private readonly Dictionary<DataGridViewCell, Color> _originalCellColors = new Dictionary<DataGridViewCell, Color>();
        Color? originalCellColor = null;

        /// <summary>
        /// Set to FirstDisplayedScrollingRowIndex each time a writable cell is validated.
        /// </summary>
        int PerFirstDisplayedScrollingRowIndex = 0;
        /// <summary>
        /// Backing field of the new ReadOnly property. The base ReadOnly is kept false by
        /// OnReadOnlyChanged, so only this flag reflects the grid's read-only state.
        /// </summary>
        bool isreadonly = false;
        /// <summary>
        /// Focus targets used when keyboard navigation leaves the grid past its last row (ctrlNext)
        /// or its first row (ctrlPer). They are exposed as NextControl and PerControl.
        /// </summary>
        Control ctrlNext = null;
        Control ctrlPer = null;
        /// <summary>
        /// Holds the handler returned by the CellKeyPress property. The constructor points it at
        /// DataGrid_OnCellKeyPress.
        /// </summary>
        KeyPressEventHandler cellKeyPress;
        /// <summary>
        /// Rules added by SetRowBackColor. ApplyAllRules walks them in list order, so a later rule
        /// that matches the same row sets its colours last and wins.
        /// </summary>
        private readonly List<RowColorRule> _colorRules = new List<RowColorRule>();
        /// <summary>
        /// Alternating-colour rules. SetRowBackColorAlternativityWithValue keeps at most one rule
        /// per column index.
        /// </summary>
        private readonly List<RowAlternativityRule> _altRules = new List<RowAlternativityRule>();
        /// <summary>
        /// A row whose Tag, as a string, equals this value gets an orange selection colour in
        /// OnRowEnter.
        /// </summary>
        public string ValueOfSelectedRows = "*";

        /// <summary>
        /// Sets data-entry defaults: manual row and column sizing, the row height from CMP, edit on
        /// enter, and no adding or deleting of rows by the user.
        /// </summary>
        public obneniaDataGridView()
        {
            ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Raised;
            EnableHeadersVisualStyles = true;
            RowHeadersWidth = 40;
            
            AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.None;
            AllowUserToResizeRows = true;
            AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
            AllowUserToResizeColumns = true;

            RowTemplate.Height = CMP.RowTemplateHeight;
            RowTemplate.DividerHeight = 0;

            EditMode = DataGridViewEditMode.EditOnEnter;
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            DeSelectAfterLostFocus = false;
            OrderColomns = new List<DataGridViewColumn>();

            // Clears any selection the base constructor may have made, so the grid starts with
            // nothing selected.
            DeSelect();

            // A site is assigned only after construction, so DesignMode reads false here and these
            // handlers are attached in the designer as well.
            if (!DesignMode)
            {
                cellKeyPress = DataGrid_OnCellKeyPress;
                OrderColomns = new List<DataGridViewColumn>();
                this.CellValidating += obneniaDataGridView_CellValidating;
                this.CellEndEdit += obneniaDataGridView_CellEndEdit;
                this.CellEnter += MyGridView_CellEnter;
                this.CellLeave += MyGridView_CellLeave;
                this.CellPainting += ObneniaDataGridView_CellPainting;
            }
            Scroll += new ScrollEventHandler(obneniaDataGridView_Scroll);
        }

        /// <summary>
        /// When ordered columns exist, removes the yellow highlight from the writable cell at the
        /// event's row and column.
        /// </summary>
        private void ObneniaDataGridView_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (OrderColomns == null || OrderColomns.Count == 0)
                return;

            var cell = Rows[e.RowIndex].Cells[e.ColumnIndex];
            if (cell.ReadOnly == false)
                RestoreOriginalColor(cell);
        }

        /// <summary>
        /// Draws a 2-pixel gold frame around the current cell, but only while a writable cell is
        /// being edited in a grid that has ordered columns. Header cells (negative indexes) and
        /// every other cell are left to the normal painting.
        /// </summary>
        private void ObneniaDataGridView_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (CurrentCell != null && CurrentCell.ReadOnly)
                return;

            // لا تعمل الإطارات إلا والسطر قيد التحرير (داخل TextBox أو ComboBox)
            if (this.EditingControl == null)
                return;

            if (OrderColomns == null || OrderColomns.Count == 0)
                return;

            if (e.RowIndex < 0 || e.ColumnIndex < 0)
                return;

            // Only the current cell gets the frame. Setting Handled skips the grid's own painting
            // of that cell, leaving the frame and the editing control on top of it.
            if (this.CurrentCell != null && e.RowIndex == this.CurrentCell.RowIndex && e.ColumnIndex == this.CurrentCell.ColumnIndex)
            {
                using (Pen penBorder = new Pen(Color.Gold, 2))
                {
                    Rectangle rect = e.CellBounds;
                    // A 2-pixel pen is centred on the rectangle edge, so the rectangle is shrunk
                    // by one pixel to keep the right and bottom lines inside the cell bounds.
                    rect.Width -= 1;
                    rect.Height -= 1;

                    e.Graphics.DrawRectangle(penBorder, rect);
                }
                e.Handled = true; // منع الرسم الافتراضي
            }
        }

        /// <summary>
        /// Paints the entered cell yellow when the grid is writable, focused and has ordered
        /// columns. Check-box cells, read-only cells and forms whose IsEditable property is true
        /// are skipped.
        /// </summary>
        private void MyGridView_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (ReadOnly || CurrentCell == null || CurrentCell.ReadOnly || CurrentCell is DataGridViewCheckBoxCell) return;
            if (OrderColomns == null || OrderColomns.Count == 0) return;
            if (!Focused)
                return;

            if (IsParentFormLoading()) return;

            var cell = this[e.ColumnIndex, e.RowIndex];

            // The highlight is applied only before editing starts. Once the editing control is
            // shown, OnEditingControlShowing gives that control the yellow colour instead.
            if (!IsCurrentCellInEditMode && !cell.ReadOnly)
            {
                // Runs before _highlightedCell is updated, so it tests the cell highlighted
                // earlier, not the one being entered.
                SaveOriginalColorIfNeeded(cell);
                
                // Yellow replaces only the grid default, the alternating-row default or an empty
                // style. A cell with its own custom back colour keeps that colour.
                if ((cell.Style.BackColor == DefaultCellStyle.BackColor || cell.Style.BackColor == AlternatingRowsDefaultCellStyle.BackColor) ||  cell.Style.BackColor.IsEmpty)
                    cell.Style.BackColor = Color.Yellow;

                _highlightedCell = cell;
                InvalidateCell(cell);
            }
        }

        /// <summary>
        /// Returns the value of a public bool property named IsEditable on the parent form, found
        /// by reflection. It returns false when there is no form, no such property, or a property
        /// of another type.
        /// </summary>
        bool IsParentFormLoading()
        {
            Form parent = FindForm();
            if (parent == null)
                return false;

            var prop = parent.GetType().GetProperty("IsEditable");

            if (prop != null && prop.PropertyType == typeof(bool))
            {
                return (bool)prop.GetValue(parent, null);
            }

            return false;
        }

        /// <summary>
        /// Undoes the yellow highlight on the cell being left, repaints the previously highlighted
        /// cell, and clears the selection in cell-select mode. It uses the same guards as
        /// MyGridView_CellEnter.
        /// </summary>
        private void MyGridView_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            if (ReadOnly || CurrentCell == null || CurrentCell.ReadOnly || CurrentCell is DataGridViewCheckBoxCell) return;
            if (OrderColomns == null || OrderColomns.Count == 0) return;
            var cell = this[e.ColumnIndex, e.RowIndex];
            // استرجاع اللون الأصلي لو موجود
            RestoreOriginalColor(cell);

            // The stored cell may belong to a row that has since been removed or moved to another
            // grid. It is repainted only while it still has a valid row in this grid.
            if( _highlightedCell != null && _highlightedCell.RowIndex >= 0 && _highlightedCell.DataGridView == this )
            {
                InvalidateCell(_highlightedCell);
                _highlightedCell = null;
            }

            if (ReadOnly == false && SelectionMode == DataGridViewSelectionMode.CellSelect)
                DeSelect();
        }

        /// <summary>
        /// Records a cell's current back colour the first time it is seen, but only while another
        /// cell is marked as highlighted with a valid row.
        /// </summary>
        private void SaveOriginalColorIfNeeded(DataGridViewCell cell)
        {
            if (_highlightedCell == null || _highlightedCell.RowIndex < 0)
                return;

            if (!_originalCellColors.ContainsKey(cell))
            {
                _originalCellColors[cell] = cell.Style.BackColor;
            }
        }

        /// <summary>
        /// Only yellow is undone. The cell's own colour is cleared, so the row, rule and grid
        /// styles show through again.
        /// </summary>
        private void RestoreOriginalColor(DataGridViewCell cell)
        {
            if (cell == null)
                return;

            var row = cell.OwningRow;
            var grid = cell.DataGridView;

            // لو كان أصفر نرجع للون افتراضي حسب الصف
            if (cell.Style.BackColor == Color.Yellow)
                cell.Style.BackColor = Color.Empty;
        }



        protected override CreateParams CreateParams
        {
            get
            {
                // Starts from the base parameters so every other style bit is kept. Only the one
                // extended-style bit named below is cleared.
                CreateParams createParams = base.CreateParams;
                createParams.ExStyle &= ~0x02000000; // WS_EX_COMPOSITED
                return createParams;
            }
        }

        /// <summary>
        /// When true, adding or removing rows switches AutoSize on.
        /// </summary>
        public bool AutoSizeHeight { get; set; }
        /// <summary>
        /// Returns the grid's top position plus the header height plus every row's height, hidden
        /// rows included. For example, Y = 10, a 25-pixel header and three 22-pixel rows give 10 +
        /// 25 + 66 = 101.
        /// </summary>
        public int CalcHeight()
        {
            int h = this.Location.Y + this.ColumnHeadersHeight;

            foreach (DataGridViewRow row in this.Rows)
                h += row.Height;
            return h;
        }
        protected override void OnRowsAdded(DataGridViewRowsAddedEventArgs e)
        {
            base.OnRowsAdded(e);
            if (AutoSizeHeight)
            {
                this.AutoSize = true;
            }
        }
        protected override void OnRowsRemoved(DataGridViewRowsRemovedEventArgs e)
        {
            base.OnRowsRemoved(e);
            if (AutoSizeHeight)
                this.AutoSize = true;
        }
        
        public void obneniaDataGridView_Scroll(object sender, ScrollEventArgs e)
        {
            if (CurrentRow == null) { }
        }

        protected override void OnScroll(ScrollEventArgs e)
        {
            base.OnScroll(e);
        }

        [DefaultValue(false)]
        public bool HandleInputKeyInEditingControl { get; set; }
        /// <summary>
        /// The base call raises CurrentCellChanged. Any exception from it or from its subscribers
        /// is swallowed here, so a failing handler does not stop cell navigation.
        /// </summary>
        protected override void OnCurrentCellChanged(EventArgs e)
        {
            try
            {
               base.OnCurrentCellChanged(e);
            }
            catch { }
        }
        /// <summary>
        /// Raises OnCellEdit with the grid as sender and null arguments. CellValidating raises it
        /// too, so one finished edit can fire OnCellEdit twice: once on validating and once on end
        /// edit.
        /// </summary>
        private void obneniaDataGridView_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (OnCellEdit != null)
                OnCellEdit(sender, null);
        }
        private void obneniaDataGridView_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {

            if (OnCellEdit != null)
                OnCellEdit(sender, null);

            // CurrentCell is read without a null check, so this relies on a current cell existing
            // while validation runs.
            if(CurrentCell.ReadOnly == false)
                PerFirstDisplayedScrollingRowIndex = FirstDisplayedScrollingRowIndex;
        }
        /// <summary>
        /// Moves a true base ReadOnly into the new ReadOnly property, then resets the base flag to
        /// false. Resetting it re-enters this method, where both tests fail because the base flag
        /// is now false. base.OnReadOnlyChanged is not called, so the base ReadOnlyChanged event is
        /// not raised along this path.
        /// </summary>
        protected override void OnReadOnlyChanged(EventArgs e)
        {
            if(base.ReadOnly && ReadOnly != base.ReadOnly)
                ReadOnly = base.ReadOnly;
            
            if(base.ReadOnly)
                base.ReadOnly = false;
        }
        /// <summary>
        /// Hides the base ReadOnly. Instead of blocking edits through the base flag, it changes
        /// edit mode, deletion, selection mode and background colour.
        /// </summary>
        [Browsable(true)]
        public new bool ReadOnly
        {
            get
            {
                return isreadonly;
            }
            set
            {
                isreadonly = value;
                if (value)
                {
                    // In any mode other than FullRowSelect, the selection passes through
                    // CellSelect and then settles on RowHeaderSelect.
                    if (SelectionMode != DataGridViewSelectionMode.FullRowSelect)
                    {
                        SelectionMode = DataGridViewSelectionMode.CellSelect;
                        SelectionMode = DataGridViewSelectionMode.RowHeaderSelect;
                    }

                    AllowUserToDeleteRows = false;
                    // With EditProgrammatically, cells open for editing only through code, so the
                    // key and mouse paths that rely on EditOnEnter no longer start edits.
                    EditMode = DataGridViewEditMode.EditProgrammatically;
                    BackgroundColor = SystemColors.ControlLight;

                    if(value)
                        RestoreOriginalColor(CurrentCell);
                }
                else
                {
                    // Turning read-only off always switches to RowHeaderSelect, even when
                    // FullRowSelect was set before, and restores EditOnEnter and the CMP
                    // background colour.
                    SelectionMode = DataGridViewSelectionMode.RowHeaderSelect;
                    AllowUserToDeleteRows = true;
                    EditMode = DataGridViewEditMode.EditOnEnter;
                    BackgroundColor = CMP.GridbgColor;
                }
            }
        }
        /// <summary>
        /// Intercepts command keys before the editing control and the base grid see them. The key
        /// is read from msg.WParam as a virtual-key code, so a modifier held with the key does not
        /// change the case that runs.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Escape (below) locks the row by making it read-only. Any later key other than Escape
            // or Delete unlocks the row and removes its selection, as long as the grid itself is
            // writable.
            if (msg.WParam.ToInt32() != (int)Keys.Escape && msg.WParam.ToInt32() != (int)Keys.Delete && CurrentRow != null && CurrentRow.ReadOnly && ReadOnly == false)
            {
                CurrentRow.ReadOnly = false;
                CurrentRow.Selected = false;
            }

            switch (msg.WParam.ToInt32())
            {
                // Enter raises OnKeyEnterPress first. A subscriber that sets Handled consumes the
                // key. Otherwise, when ordered columns exist, the key is passed to OnKeyDown for
                // column navigation and consumed even if it was not forwarded.
                case (int)Keys.Enter:
                    KeyPressEventArgs ev = new KeyPressEventArgs((char)keyData);
                    if (OnKeyEnterPress != null)
                        OnKeyEnterPress(this, ev);
                    if (ev.Handled) return true;
                    if (OrderColomns != null && OrderColomns.Count > 0)
                    {

                        if ((Focused || EditingControl != null))
                            OnKeyDown(new KeyEventArgs((Keys)msg.WParam.ToInt32()));
                        return true;
                    }
                    return base.ProcessCmdKey(ref msg, keyData);

                // Combo and auto-complete editing controls, and any key combined with a modifier,
                // keep the base handling so their drop-downs can use the arrows. Every other Up or
                // Down press goes through OnKeyDown and is consumed.
                case (int)Keys.Up:
                case (int)Keys.Down:
                    if (EditingControl != null && ((EditingControl is obneniaDataGridViewComboBoxEditingControl || EditingControl is obneniaDataGridViewAutoCompleteTextAndButtonEditingControl || EditingControl is obneniaDataGridViewAutoCompleteTextBoxEditingControl) || ModifierKeys != Keys.None))
                    {
                        return base.ProcessCmdKey(ref msg, keyData);
                    }
                    OnKeyDown(new KeyEventArgs((Keys)msg.WParam.ToInt32()));
                    return true;
                // Both codes raise OnKeyPlusPress with a null sender. The key reaches the base
                // handling unless a subscriber sets Handled.
                case (int)Keys.Add:
                case 0xBB:
                     KeyPressEventArgs ev6 = new KeyPressEventArgs((char)keyData);
                    if (OnKeyPlusPress != null)
                        OnKeyPlusPress(null, ev6);
                    if (ev6.Handled) return true;
                    break;
                // Both codes raise OnKeyMinusPress with a null sender. The key reaches the base
                // handling unless a subscriber sets Handled.
                case (int)Keys.Subtract:
                case 0xBD:
                    KeyPressEventArgs ev7 = new KeyPressEventArgs((char)keyData);
                    if (OnKeyMinusPress != null)
                        OnKeyMinusPress(null, ev7);
                    if (ev7.Handled) return true;
                    break;
                // Without modifiers, raises OnKeyInsertPress with null arguments and returns
                // false, which leaves the key unprocessed for the normal key handling.
                case (int)Keys.Insert:
                    if (this.OnKeyInsertPress != null && ModifierKeys == Keys.None)
                    {
                        OnKeyInsertPress(null, null);
                        return false;
                    }
                    break;
                // While a cell is being edited, Escape selects the row, ends the edit, tags the
                // editing control "Exit" and makes the row read-only. The first block of this
                // method undoes that lock on the next key.
                case (int)Keys.Escape:
                    if (EditingControl != null)
                    {
                        CurrentRow.Selected = true;
                        EndEdit();
                        try
                        {
                            EditingControl.Tag = "Exit";
                            CurrentRow.ReadOnly = true;
                        }
                        catch { }
                        return true;
                    }
                    break;
                // Tab from any cell of the last row moves focus to NextControl and ends the edit,
                // provided no modifier is held and NextControl is set.
                case (int)Keys.Tab:
                    if (ModifierKeys == Keys.None && CurrentCell != null && CurrentRow.Index == RowCount - 1 && NextControl != null)
                    {
                        NextControl.Focus();
                        EndEdit();
                        return true;
                    }
                    break;
                // In a read-only focused grid, Ctrl+Left jumps to the last visible column in
                // Columns order and scrolls it to the left edge. This needs at least one visible
                // column. The key then also reaches the base handling.
                case (int)Keys.Left:
                    if (ModifierKeys == Keys.Control && ReadOnly && Focused == true)
                    {
                        DataGridViewColumn col = null;
                        foreach(DataGridViewColumn c in Columns)
                        {
                            if(c.Visible == true)
                            {
                                col = c;
                            }
                        }
                        CurrentCell = CurrentRow.Cells[col.Index];
                        FirstDisplayedScrollingColumnIndex = col.Index;
                    }
                    break;
                // In a read-only focused grid, Ctrl+Right scrolls so the first visible column in
                // Columns order is at the left edge, without changing the current cell.
                case (int)Keys.Right:
                    if (ModifierKeys == Keys.Control && ReadOnly && Focused == true)
                    {
                        DataGridViewColumn last = null;
                        foreach (DataGridViewColumn c in Columns)
                        {
                            if (c.Visible == true)
                            {
                                last = c;
                                break;
                            }
                        }
                        FirstDisplayedScrollingColumnIndex = last.Index;
                    }
                    break;
                // Each press moves the vertical scroll bar's value by one step before the base
                // handling runs.
                case (int)Keys.PageUp:
                    if (Focused == true)
                        if (VerticalScrollBar.Value > VerticalScrollBar.Minimum)
                            VerticalScrollBar.Value--;
                    break;
                case (int)Keys.PageDown:
                    if (Focused == true)
                        if (VerticalScrollBar.Value < VerticalScrollBar.Maximum)
                            VerticalScrollBar.Value++;
                    break;
            }

            // Keys that were not consumed above fall through to the base handling.
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Scrolls one screen up, keeping one row of overlap, and makes the first displayed cell
        /// current. For example, with first row 30 and 10 rows shown, the new first row is 30 - 10
        /// + 1 = 21. A target below zero makes the setter throw, and the catch scrolls to row 0
        /// instead.
        /// </summary>
        public void pageUpGrid(IntPtr hwnd)
        {
            try 
            {
                FirstDisplayedScrollingRowIndex = FirstDisplayedScrollingRowIndex - DisplayedRowCount(true) + 1; 
                CurrentCell = FirstDisplayedCell;
            }
            catch 
            { 
                FirstDisplayedScrollingRowIndex = 0;
                CurrentCell = FirstDisplayedCell;
            }
        }
        /// <summary>
        /// The same as pageUpGrid but downward. If the target is out of range, the catch asks for
        /// the last row as the first row, when there is one.
        /// </summary>
        public void pageDownGrid(IntPtr hwnd)
        {
            try
            {
                // For example, with first row 30 and 10 rows shown, the new first row is 30 + 10 -
                // 1 = 39.
                FirstDisplayedScrollingRowIndex = FirstDisplayedScrollingRowIndex + DisplayedRowCount(true) - 1; 
                CurrentCell = FirstDisplayedCell;
            }
            catch
            {
                if (RowCount > 0)
                    FirstDisplayedScrollingRowIndex = RowCount - 1;
                CurrentCell = FirstDisplayedCell;
            }
        }

        /// <summary>
        /// Raised by DataGrid_OnCellKeyPress before the character filter runs. A subscriber can set
        /// Handled to block the character itself.
        /// </summary>
        [Browsable(true), Category("obnenia")]
        public event KeyPressEventHandler OnCellKeyPress = null;


        [Browsable(true), Category("obnenia")]
        public event KeyPressEventHandler OnKeyPlusPress = null;

        [Browsable(true), Category("obnenia")]
        public event KeyPressEventHandler OnKeyMinusPress = null;

        [Browsable(true), Category("obnenia")]
        public event KeyPressEventHandler OnKeyEnterPress = null;

        [Browsable(true), Category("obnenia")]
        public event KeyPressEventHandler OnKeyInsertPress = null;



        /// <summary>
        /// Raised by the CellValidating and CellEndEdit handlers with null EventArgs.
        /// </summary>
        [Browsable(true), Category("obnenia")]
        public event EventHandler OnCellEdit = null;

        /// <summary>
        /// When true, OnLostFocus clears the selection.
        /// </summary>
        [Browsable(true), Category("obnenia"), DefaultValue(false)]
        public bool DeSelectAfterLostFocus { get; set; }

        /// <summary>
        /// Raised when Enter is pressed in the last row at or after the last writable ordered
        /// column. HandelOnKeyDownOnLastRow is raised for Down on the last row, and setting Handled
        /// there stops the focus move.
        /// </summary>
        [Browsable(true), Category("obnenia")]
        public event KeyPressEventHandler OnKeyEnterPressOnLastRow = null;
        public event KeyEventHandler HandelOnKeyDownOnLastRow = null;
        


        /// <summary>
        /// Returns null in design mode, so the designer neither sees nor serialises the runtime
        /// handler.
        /// </summary>
        [DefaultValue(null)]
        public KeyPressEventHandler CellKeyPress
        {
            get
            {
                if (DesignMode) return null;
                else return cellKeyPress;
            }
            set
            {
                cellKeyPress = value;
            }
        }

        /// <summary>
        /// Filters typed characters by the CellKeyPress mode of the current column. Setting Handled
        /// blocks the character.
        /// </summary>
        public void DataGrid_OnCellKeyPress(object sender, KeyPressEventArgs e)
        {
            if (DesignMode)
                return;
            if (OnCellKeyPress != null)
                OnCellKeyPress(sender, e);

            if (CurrentCell == null)
                return;

            if (ModifierKeys != Keys.None)
                return;

            // The current column must be a obneniaDataGridViewColumn. Any other column type makes
            // the cast yield null and this line throws.
            CMP.CellKeyPress cellKeyPressEnum = ((Columns[CurrentCell.ColumnIndex] as obneniaDataGridViewColumn).CellKeyPress); 
            // Enter, Escape, Tab, Backspace and the other control codes listed here are passed
            // through in every mode. Filtering below applies only to the remaining characters.
            if(e.KeyChar != 13 && e.KeyChar != 27 && e.KeyChar != 9 && e.KeyChar != 17 && e.KeyChar  != 8 && e.KeyChar != 16)
            {
                // Enter, Escape, Tab and Backspace are already excluded by the outer test, so in
                // each mode only the characters named in its condition get through.
                switch (cellKeyPressEnum)
                {
                    case CMP.CellKeyPress.AllKeys:
                        break;
                    // Allows digits and '-'.
                    case CMP.CellKeyPress.DigitalOnly:
                        if ((e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != 13 && e.KeyChar != 27 && e.KeyChar != 9 && e.KeyChar != 8 && e.KeyChar != '-')
                            e.Handled = true;
                        break;
                    // Allows digits, '-', '.' and 'n'.
                    case CMP.CellKeyPress.DigitalWithDecimalPoint:
                        if ((e.KeyChar < '0' || e.KeyChar > '9') && (e.KeyChar != 'n' && e.KeyChar != '.') && e.KeyChar != 13 && e.KeyChar != 27 && e.KeyChar != 9 && e.KeyChar != 8 && e.KeyChar != '-')
                            e.Handled = true;
                        break;
                    // Allows digits and '/'. A minus sign is rejected in this mode.
                    case CMP.CellKeyPress.DigitalWithdivision:
                        if ((e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != '/' && e.KeyChar != 13 && e.KeyChar != 27 && e.KeyChar != 9 && e.KeyChar != 8 && e.KeyChar != 17 && e.KeyChar != 16)
                            e.Handled = true;
                        break;
                    default:
                        break;
                }
            }
        }


        /// <summary>
        /// The rightmost writable, visible column in OrderColomns order, or null when there is
        /// none. If the list itself is null, the last column in Columns is returned whatever its
        /// visibility. For example, ordered indexes [1, 3, 5] with column 5 read-only give column
        /// 3.
        /// </summary>
        private DataGridViewColumn LastVisibleCol
        {
            get
            {
                if (OrderColomns == null)
                {
                    return Columns[Columns.Count - 1];
                }
                for (int i = OrderColomns.Count - 1; i >= 0; i--)
                {
                    if (OrderColomns[i].ReadOnly == false && OrderColomns[i].Visible == true)
                    {
                        return OrderColomns[i];
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// The last ordered column that is both visible and at least partly on screen, or null when
        /// none is.
        /// </summary>
        public DataGridViewColumn LastDisplayedCol
        {
            get
            {
                if (OrderColomns != null && OrderColomns.Any(x => x.Visible && x.Displayed))
                            return OrderColomns.Last(x => x.Visible && x.Displayed);
                       

                return null;
            }
        }
        /// <summary>
        /// Each assignment attaches ctrlNext_KeyDown to the new control. Handlers on a previous
        /// control are not removed, and assigning the same control again attaches the handler
        /// again.
        /// </summary>
        public Control NextControl
        {
            get
            {
                return ctrlNext;
            }
            set
            {
                ctrlNext = value;
                if(ctrlNext != null)
                    ctrlNext.KeyDown += ctrlNext_KeyDown;
            }
        }

        /// <summary>
        /// Pressing Up in NextControl makes the first visible column of the last grid row current.
        /// This needs at least one visible column when rows exist.
        /// </summary>
        void ctrlNext_KeyDown(object sender, KeyEventArgs e)
        {
            DataGridViewColumn first = null;
            foreach (DataGridViewColumn c in Columns)
            {
                if (c.Visible == true)
                {
                    first = c;
                    break;
                }
            }
            if (e.KeyCode == Keys.Up)
                if (Rows.Count > 0)
                    CurrentCell = this[first.Index, Rows.Count - 1];
        }
        /// <summary>
        /// Focus target used when navigation leaves the grid upward. When it is null or hidden, the
        /// form's PreviousControl method is called instead.
        /// </summary>
        public Control PerControl
        {
            get
            {
                return ctrlPer;
            }
            set
            {
                ctrlPer = value;
            }
        }

        /// <summary>
        /// Handles three cases: Enter moves forward through ordered columns, Shift+Enter or Up
        /// moves backward or up, and Down on the last row moves focus to the next control. Anything
        /// else goes to the base handling, with exceptions from it swallowed.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (DesignMode)
                return;
            // new line
            if (Keys.Return == e.KeyCode && Control.ModifierKeys == Keys.None)
            {
                // Marking the key handled lets ProcessDataGridViewKey below skip the base row-down
                // move.
                e.Handled = true;
                // The last-row exit applies only at or after the last writable ordered column of
                // the last row. Column indexes are compared, so "after" means a higher Columns
                // index, not a later list position.
                if (OrderColomns != null && OrderColomns.Count > 0)
                    if (CurrentCell != null && CurrentCell.RowIndex == Rows.Count - 1 && LastVisibleCol != null && CurrentCell.ColumnIndex >= LastVisibleCol.Index)
                    {
                        
                        try
                        {
                            // Ends the pending edit so the value is committed before focus leaves.
                            // A validation failure is swallowed.
                            EndEdit();
                        }
                        catch
                        {
                        }
                        DataGridViewCell oldCurrent = CurrentCell;
                        // Without a last-row event subscriber or a NextControl, execution skips
                        // this block and Enter falls through to normal column navigation.
                        if (OnKeyEnterPressOnLastRow != null
                             || NextControl != null)
                        {
                            bool OldReadOnly = CurrentCell.ReadOnly;
                        
                            try
                            {
                                // The cell is made read-only while the event runs and focus moves,
                                // then its old flag is put back on the same cell through
                                // oldCurrent. If it cannot be set, the whole Enter press is
                                // dropped.
                                CurrentCell.ReadOnly = true;
                                oldCurrent = CurrentCell;
                            }
                            catch
                            {
                                return;
                            }

                             if (OnKeyEnterPressOnLastRow != null)
                                 OnKeyEnterPressOnLastRow(this, new KeyPressEventArgs((char)e.KeyCode));

                             // With AutoNavigateToNextControlOnLastRow on, focus moves to
                             // NextControl and the current cell is cleared. Otherwise the cursor
                             // returns to the first ordered column of the same row.
                             if (AutoNavigateToNextControlOnLastRow && LastVisibleCol.Index == CurrentCell.ColumnIndex)
                                 try
                                 {
                                     EndEdit();
                                     if (EditingControl != null)
                                         CurrentCell = null;

                                     NextControl.Focus();
                                     if (CurrentCell != null)
                                         CurrentCell = null;
                                     DeSelect();
                                 }
                                 catch
                                 {
                                 }
                             else FocuseToFirstColumn();

                            oldCurrent.ReadOnly = OldReadOnly;
                            
                            return;
                        }
                    
                    }
              
              
              
                try
                {
                    {
                        // If navigation leaves the same cell current, there was nowhere to move,
                        // and the method returns without selecting the editing control.
                        if (CurrentCell != null)
                        {
                            DataGridViewCell old = CurrentCell;
                            NavigateOrderColumns();
                            if (old == CurrentCell)
                                return;
                        }
                        if (EditingControl != null)
                            EditingControl.Select();
                    }
                }
                catch
                {
                }
                
            } // end new line
            else if (Keys.Return == e.KeyCode && Control.ModifierKeys == Keys.Shift || e.KeyCode == Keys.Up)
            {

                // Backward handling applies to Up, or to Shift+Enter on the first visible ordered
                // column. When OrderColomns is empty, any column counts as the first. Shift+Enter
                // elsewhere only moves back one column, handled further down.
                if (CurrentCell != null && OrderColomns != null && (OrderColomns.Count == 0 || (OrderColomns.Count > 0  && CurrentCell.ColumnIndex == OrderColomns.First(x => x.Visible).Index)) ||    
                    e.KeyCode == Keys.Up)
                {
                    // Detaching the editing control drops the open editor so the move is not
                    // blocked by the edit.
                    if (EditingControl != null)
                        CurrentCell.DetachEditingControl();
                    // A pending new row is removed with AllowUserToAddRows switched off, so it is
                    // not recreated when focus leaves. The saved value is put back once focus has
                    // moved.
                    if (CurrentRow != null && CurrentRow.IsNewRow)
                    {
                        bool allowAdd = AllowUserToAddRows;
                        AllowUserToAddRows = false;
                        if (Rows.Count > 0 && CurrentRow != null && CurrentRow.IsNewRow)
                            Rows.Remove(CurrentRow);

                        // When PerControl is missing or hidden, the parent form must expose a
                        // public PreviousControl method taking the active control. The same holds
                        // for NextControl further down.
                        if (PerControl == null || PerControl.Visible == false)
                        {
                            Form parent = FindForm();
                            MethodInfo mi = parent.GetType().GetMethod("PreviousControl");
                            mi.Invoke(parent, new object[] { parent.ActiveControl });
                        }
                        else PerControl.Focus();
                        AllowUserToAddRows = allowAdd;

                        e.Handled = true;
         
                        return;

                    }
                    // In a writable grid, Up or Shift+Enter on the first row ends the edit and
                    // leaves the grid for the previous control.
                    if (ReadOnly == false && CurrentCell != null)
                        if (CurrentCell.RowIndex == 0)
                        {
                            EndEdit();
                            DeSelect();
                            base.OnKeyDown(e);
                            

                            if (PerControl == null || PerControl.Visible == false)
                            {
                                Form parent = FindForm();
                                MethodInfo mi = parent.GetType().GetMethod("PreviousControl");
                                mi.Invoke(parent, new object[] { parent.ActiveControl });
                            }
                            else PerControl.Focus();

                            e.Handled = true;
                            return;

                        }

                    // Shift+Enter first moves back one column, then the base key handling still
                    // runs.
                    if (e.KeyCode == Keys.Return && Control.ModifierKeys == Keys.Shift)
                            NavigateBackColumns();
                    base.OnKeyDown(e);
                    e.Handled = true;
                    return;
                }
                
                // Shift+Enter in a column that is not the first ordered one only steps back one
                // column, wrapping to the previous row when needed.
                if (e.KeyCode == Keys.Return && Control.ModifierKeys == Keys.Shift)
                {
                    e.Handled = true;
                    NavigateBackColumns();
                }
            }
            else if (e.KeyCode == Keys.Down && CurrentCell != null && CurrentCell.RowIndex == Rows.Count - 1)
            {
                // Down on the last row lets the base move run, then raises
                // HandelOnKeyDownOnLastRow. A handled event stops there. Otherwise any pending new
                // row is dropped and focus goes to the next control.
                if (EditingControl != null)
                    CurrentCell.DetachEditingControl();
                base.OnKeyDown(e);
                if (HandelOnKeyDownOnLastRow != null)
                {
                    KeyEventArgs kv = new KeyEventArgs(e.KeyCode);
                    HandelOnKeyDownOnLastRow(this, kv);
                    if (kv.Handled) return;
                }
                e.Handled = true;

                // AllowUserToAddRows is switched off while the new row is removed, so the grid
                // does not add another one, and is restored after focus has moved.
                bool allowAdd = AllowUserToAddRows;
                if (CurrentRow.IsNewRow)
                {
                    AllowUserToAddRows = false;

                    if (Rows.Count > 0 && CurrentRow != null && CurrentRow.IsNewRow)
                        Rows.Remove(CurrentRow);
                }
               
                EndEdit();
                    
                
                if (NextControl == null || NextControl.Visible == false)
                {
                    Form parent = FindForm();
                    MethodInfo mi = parent.GetType().GetMethod("NextControl");
                    mi.Invoke(parent, new object[] { parent.ActiveControl });
                }
                else NextControl.Focus();
                AllowUserToAddRows = allowAdd;
                DeSelect();
                return;

            }
            try
            {
                base.OnKeyDown(e);
            }
            catch
            {

            }
        }
        /// <summary>
        /// Mono's OnKeyDown processes a key that is already handled (.NET skips it), so Enter
        /// would also move down a row after the column-order navigation above.
        /// </summary>
        protected override bool ProcessDataGridViewKey(KeyEventArgs e)
        {
            return e.Handled || base.ProcessDataGridViewKey(e);
        }
        /// <summary>
        /// When true, Enter on the last writable cell of the last row sends focus to NextControl.
        /// When false, the cursor returns to the row's first ordered column.
        /// </summary>
        public bool AutoNavigateToNextControlOnLastRow { get; set; }
        protected override void OnMouseDown(MouseEventArgs e)
        {
           
            base.OnMouseDown(e);
        }

        /// <summary>
        /// A right click on a data cell makes that cell current and selected before any context
        /// menu opens. Clicks on headers, which have negative indexes, only get the base handling.
        /// </summary>
        protected override void OnCellMouseClick(DataGridViewCellMouseEventArgs e)
        {
            base.OnCellMouseClick(e);
            if (e.Button == MouseButtons.Right)
            {
                if (e.RowIndex < 0) return;
                if (e.ColumnIndex < 0) return;
                CurrentCell = this[e.ColumnIndex, e.RowIndex];
                CurrentCell.Selected = true;
            }
        }
        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            if (DeSelectAfterLostFocus)
                DeSelect();
        }
        /// <summary>
        /// Clears the Selected flag of every selected cell. Nothing happens when no cell is
        /// selected.
        /// </summary>
        public void DeSelect()
        {
            foreach (DataGridViewCell cell in SelectedCells)
            cell.Selected = false;
        }
        /// <summary>
        /// Puts the cursor in the first visible ordered column of the current row and opens it for
        /// editing. Nothing happens when OrderColomns is null, the grid is read-only, it has no
        /// rows, or no cell is current.
        /// </summary>
        public void FocuseToFirstColumn()
        {
            if (OrderColomns == null)
                return;
            if (ReadOnly) return;
            if (RowCount < 1)
                return;
            if (CurrentCell != null)
                CurrentCell.Selected = true;
            else return;

            for (int i = 0; i < OrderColomns.Count; i++)
            {
                if (OrderColomns[i].Visible == true)
                {
                    int n = OrderColomns[i].Index;
                    // A negative column index is replaced by 0.
                    CurrentCell = CurrentRow.Cells[n < 0 ? 0 : n];
                    if (EditingControl != null)
                        EditingControl.Select();
                    else
                    {
                        // Passing true to BeginEdit selects the cell's whole content, so the next
                        // keystroke replaces it.
                        BeginEdit(true);
                        if (EditingControl != null)
                            EditingControl.Select();
                    }
                    return;
                }
            }

        }
        /// <summary>
        /// Overridden with an empty body, so the base method never runs. Conversion and formatting
        /// errors produce neither the default error dialog nor the DataError event.
        /// </summary>
        protected override void OnDataError(bool displayErrorDialogIfNoHandler, DataGridViewDataErrorEventArgs e)
        {
        }
        /// <summary>
        /// A click on a row header in a writable grid hides the editor of a writable current cell.
        /// Any click then sets the current row's ReadOnly to the grid's flag, which also clears the
        /// lock that Escape places on a row.
        /// </summary>
        protected override void OnCellMouseDown(DataGridViewCellMouseEventArgs e)
        {
            base.OnCellMouseDown(e);
           

            if (e.ColumnIndex == -1 && ReadOnly == false)
            {
                if (CurrentCell != null)
                    if (CurrentCell.ReadOnly == false)
                    {
                        if (EditingControl != null)
                            EditingControl.Hide();
                    }
            }
            if (CurrentRow != null)
                if (CurrentRow.ReadOnly != ReadOnly)
                    CurrentRow.ReadOnly = ReadOnly;
        }

        /// <summary>
        /// Moves to the next writable, visible ordered column after the current one. When there is
        /// none, it wraps to the first ordered column of the next row and scrolls back to the left.
        /// When the grid has no rows, it moves on to NextControl. Editing begins on the new cell
        /// when both the grid and the cell are writable.
        /// </summary>
        public void NavigateOrderColumns()
        {
            int n;
            int Rw;
            if (OrderColomns == null)
            {
                foreach (DataGridViewColumn col in Columns)
                {
                    if (col.Visible == true)
                        OrderColomns.Add(col);
                }
            }

            
            n = 0;
            Rw = 0;
            if (CurrentCell != null)
            {
                n = CurrentCell.ColumnIndex;
                Rw = CurrentCell.RowIndex;
            }
           
                // HasNextCol picks the first list entry whose Columns index is greater than the
                // current one. For example, ordered indexes [2, 4, 1] with column 2 current give
                // column 4, and with column 4 current nothing is found, so the cursor wraps to
                // column 2 of the next row.
                int colIndex = OrderColomns.FindIndex(0, HasNextCol);
                if (colIndex == -1)
                {
                    n = OrderColomns[0].Index;
                    // On the last row the row index stays the same, so wrapping returns to the
                    // first ordered column of that row.
                    if (Rw + 1 < RowCount)
                        Rw++;

                    FirstDisplayedScrollingColumnIndex = OrderColomns.First(x => x.Visible == true).Index;
                }
                else
                    n = OrderColomns[colIndex].Index;

                // When the target is the last ordered column on screen, the view scrolls right to
                // the next displayed ordered column, so the target comes fully into view.
                if (LastDisplayedCol.Index == n && OrderColomns.Any(x => x.Visible && x.Displayed && x.Index > FirstDisplayedScrollingColumnIndex))
                    FirstDisplayedScrollingColumnIndex = OrderColomns.First(x => x.Visible && x.Displayed && x.Index > FirstDisplayedScrollingColumnIndex).Index;
            if (RowCount > 0)
            {
                try
                {
                    // A hidden target is replaced by the first scrolled column when the view is
                    // scrolled. Errors from bad indexes are swallowed and leave the current cell
                    // unchanged.
                    if (Columns[n].Visible == false && FirstDisplayedScrollingColumnIndex > 0)
                        n = FirstDisplayedScrollingColumnIndex;
                    if (Columns[n].Visible == true)
                        CurrentCell = Rows[Rw].Cells[n];   
                       
                    
                }
                catch (Exception)
                {
                }
            }
            else if (NextControl != null)
            {
                // The current cell is made read-only before focus leaves, so the final BeginEdit
                // does not open it.
                if (CurrentCell != null) CurrentCell.ReadOnly = true;
                NextControl.Select();

            }
            if (ReadOnly == false && CurrentCell.ReadOnly == false)
                BeginEdit(true);
        }
        /// <summary>
        /// Predicate for NavigateOrderColumns: a visible, writable column to the right of the
        /// current column, comparing Columns indexes. With no current cell, column 0 is the
        /// reference.
        /// </summary>
        bool HasNextCol(DataGridViewColumn col)
        {
            int n = 0;
            int Rw = 0;
            if (CurrentCell != null)
            {
                n = CurrentCell.ColumnIndex;
                Rw = CurrentCell.RowIndex;
            }
            return col.Index > n && col.Visible == true && col.ReadOnly == false;
        }

        /// <summary>
        /// Mirror of HasNextCol: a visible, writable column to the left of the current column.
        /// </summary>
        bool HasBackCol(DataGridViewColumn col)
        {
            int n = 0;
            int Rw = 0;
            if (CurrentCell != null)
            {
                n = CurrentCell.ColumnIndex;
                Rw = CurrentCell.RowIndex;
            }
            return col.Index < n && col.Visible == true && col.ReadOnly == false;
        }

        protected override void OnCellBeginEdit(DataGridViewCellCancelEventArgs e)
        {
            base.OnCellBeginEdit(e);
        }
        /// <summary>
        /// The editing control gets the grid's context menu and the same yellow used for the
        /// highlighted cell.
        /// </summary>
        protected override void OnEditingControlShowing(DataGridViewEditingControlShowingEventArgs e)
        {
            base.OnEditingControlShowing(e);
            if (EditingControl != null)
            {
                EditingControl.ContextMenuStrip = ContextMenuStrip;
                EditingControl.BackColor = Color.Yellow;
            }
        }
        /// <summary>
        /// Moves to the previous writable, visible ordered column. From the first such column it
        /// wraps to the last one on the previous row, or on the same row at row 0. When the grid
        /// has no rows, focus goes to PerControl.
        /// </summary>
        public void NavigateBackColumns()
        {
            int n;
            int RowIndex;
            if (OrderColomns == null)
            {
                foreach (DataGridViewColumn col in Columns)
                {
                    if (col.Visible == true)
                        OrderColomns.Add(col);
                }
            }
            n = 0;
            RowIndex = 0;
            if (CurrentCell != null)
            {
                n = CurrentCell.ColumnIndex;
                RowIndex = CurrentCell.RowIndex;
            }
            // FindLastIndex scans the whole list from its end. For example, ordered indexes [1, 3,
            // 5] with column 5 current give 3, and with column 1 current nothing is found, so the
            // cursor wraps to column 5.
            int index = OrderColomns.FindLastIndex(OrderColomns.Count - 1, HasBackCol);
            if (index == -1)
            {
                if (OrderColomns.Any(x => x.Visible == true && x.ReadOnly == false)) n = OrderColomns.Last(x => x.Visible == true && x.ReadOnly == false).Index;
                if (RowIndex - 1 >= 0)
                {
                    RowIndex--;
                }
            }
            else
                n = OrderColomns[index].Index;

            if (RowCount > 0)
            {
                try
                {
                    // A bad row or column index is swallowed, which leaves the current cell where
                    // it was.
                    CurrentCell = Rows[RowIndex].Cells[n];
                }
                catch { }
            }
            else if (PerControl != null)
                PerControl.Focus();
        }

       
        /// <summary>
        /// These overloads forward to the full version. A row index of -2 means the rule applies to
        /// every row. Without a row index, other rules on the column are kept unless
        /// RestColorOthers is true. With a row index, they are replaced by default.
        /// </summary>
        public void SetRowBackColor(Color color, int ColumnIndex, string value)
        {
            SetRowBackColor(color, ColumnIndex, value, -2, false);

        }
        public void SetRowBackColor(Color color, int ColumnIndex, string value, bool RestColorOthers)
        {
            SetRowBackColor(color, ColumnIndex, value, -2, RestColorOthers);

        }
        public void SetRowBackColor(Color color, int ColumnIndex, string value, bool RestColorOthers, Font font)
        {
            SetRowBackColor(color, ColumnIndex, value, -2, RestColorOthers, font);
        }
        public void SetRowBackColor(Color color, int ColumnIndex, string value, int RowIndex)
        {
            SetRowBackColor(color, ColumnIndex, value, RowIndex, true);
        }

        public void SetRowBackColor(Color color, int ColumnIndex, string value, int RowIndex, bool RestColorOthers)
        {
            SetRowBackColor(color, ColumnIndex, value, RowIndex, RestColorOthers, null);
        }
        /// <summary>
        /// Colours one row directly without storing a rule, so ApplyAllRules never re-applies this
        /// colour after a sort or rebind.
        /// </summary>
        public void SetRowBackColor(Color color, int RowIndex)
        {
            DataGridViewRow r = Rows[RowIndex];
            r.DefaultCellStyle.BackColor = color;
            r.DefaultCellStyle.ApplyStyle(r.DefaultCellStyle);
            r.DefaultCellStyle.ApplyStyle(r.DefaultCellStyle);
        }
        /// <summary>
        /// Stores or updates a rule that colours a row whenever the cell in columnIndex equals
        /// value, ignoring case, and then re-applies every rule. The rule is limited to rowIndex
        /// when that is 0 or more.
        /// </summary>
        public void SetRowBackColor(Color color, int columnIndex, string value, int rowIndex, bool resetOthers, Font font)
        {
            EnsureHandlers();

            // The match value is upper-cased once here, and ApplyAllRules upper-cases each cell
            // value, so "abc" matches a rule set with "ABC". A null value becomes the empty string
            // and matches empty or null cells.
            string match = (value ?? "").ToUpper();

            // حذف القواعد لنفس العمود لو resetOthers
            if (resetOthers)
                _colorRules.RemoveAll(r => r.ColumnIndex == columnIndex);

            // محاولة تحديث قاعدة موجودة لهذا الزوج
            var existing = _colorRules.FirstOrDefault(r => r.ColumnIndex == columnIndex && r.MatchValue == match && r.RowIndex == rowIndex);
            // A rule is identified by column, match value and row index together. Setting the same
            // triple again only changes its colour and font, so duplicate rules are never added.
            if (existing == null)
            {
                _colorRules.Add(new RowColorRule
                {
                    ColumnIndex = columnIndex,
                    MatchValue = match,
                    BackColor = color,
                    Font = font,
                    RowIndex = rowIndex,
                });
            }
            else
            {
                existing.BackColor = color;
                existing.Font = font;
            }

            // Clears the colours of the targeted row first, so a colour that no longer matches
            // does not stay behind. With no specific row, colours set earlier remain until another
            // rule overwrites them.
            if (resetOthers && rowIndex > -1)
            {
                Rows[rowIndex].DefaultCellStyle.BackColor = Color.Empty;
                Rows[rowIndex].DefaultCellStyle.SelectionBackColor = Color.Empty;
            }
            // طبّق الآن
            ApplyAllRules();
        }

        public void SetRowBackColorAlternativityWithValue(Color color, int columnIndex)
        {
            EnsureHandlers();
            _altRules.RemoveAll(r => r.ColumnIndex == columnIndex);
            _altRules.Add(new RowAlternativityRule
            {
                ColumnIndex = columnIndex,
                Color = color,
            });

            ApplyAllRules();
        }

        /// <summary>
        /// الآثار الفعلية: اخلط بين الالتزام بالقواعد العادية + التناوب بالألوان مع الفراغات المتتالية.
        /// </summary>
        private void ApplyAllRules()
        {
            // Rows and styles must be changed on the UI thread, so a call from another thread is
            // re-sent through Invoke and runs there instead.
            if (InvokeRequired) { Invoke(new Action(ApplyAllRules)); return; }

            // 1) قواعد عادية: تلوين سطر عند قيمة تطابق
            foreach (var rule in _colorRules)
            {
                foreach (DataGridViewRow dataGridRow in Rows)
                {
                    // A rule with a row index of 0 or more touches only that row. A negative
                    // index, such as the default -2, covers every row.
                    if (rule.RowIndex >= 0 && dataGridRow.Index != rule.RowIndex)
                        continue;
                    // Rules whose column does not exist in a row are skipped instead of throwing.
                    if (rule.ColumnIndex < 0 || dataGridRow.Cells.Count <= rule.ColumnIndex)
                        continue;
                    object valObj = dataGridRow.Cells[rule.ColumnIndex].Value ?? "";

                    // A matching row gets both normal and selection back colours. Rows that do not
                    // match are left as they are, not reset.
                    if (valObj.ToString().ToUpper() == rule.MatchValue)
                    {
                        dataGridRow.DefaultCellStyle.BackColor = rule.BackColor;
                        dataGridRow.DefaultCellStyle.SelectionBackColor = rule.BackColor;
                    }
                }
            }

            // 2) التناوب بالفراغات داخل مجموعات
            foreach (var alt in _altRules)
            {
                // Rows are grouped by runs of equal values, ignoring case, and every other run is
                // coloured. For example, values A, A, B, C, C colour the A rows and the C rows but
                // not B. A leading run of empty values starts uncoloured.
                string prevVal = "";
                bool toggle = true;
                foreach (DataGridViewRow dataGridRow in Rows)
                {
                    // بلا إنشاء قيمة جديدة: هنا نقرأ من DataGridViewRow المباشرة
                    var curVal = (dataGridRow.Cells[alt.ColumnIndex].Value ?? "").ToString();
                    // The column index is not bounds-checked here, so each row must contain the
                    // rule's column.
                    if (!string.Equals(curVal, prevVal, StringComparison.OrdinalIgnoreCase))
                        toggle = !toggle;

                    // طبّق لون التناوب (فقط على الخلفية الأساس)
                    if (!toggle)
                        dataGridRow.DefaultCellStyle.BackColor = alt.Color;

                    prevVal = curVal;
                }
            }
        }

        /// <summary>
        /// Removing each handler before adding it keeps exactly one subscription per event, however
        /// often rules are added.
        /// </summary>
        private void EnsureHandlers()
        {
            // فك/إعادة الإرفاق لتفادي التكرار
            this.Sorted -= DataGridView_ApplyRules;
            this.Sorted += DataGridView_ApplyRules;

            this.DataBindingComplete -= DataGridView_ApplyRules;
            this.DataBindingComplete += DataGridView_ApplyRules;

            this.RowsAdded -= DataGridView_ApplyRules;
            this.RowsAdded += DataGridView_ApplyRules;

            this.RowsRemoved -= DataGridView_ApplyRules;
            this.RowsRemoved += DataGridView_ApplyRules;
        }

        /// <summary>
        /// Re-applies every rule after a sort, a completed data binding, or rows being added or
        /// removed, since those can move or replace the styled rows.
        /// </summary>
        private void DataGridView_ApplyRules(object sender, EventArgs e)
        {
            ApplyAllRules();
        }

        /// <summary>
        /// After the base call, rows whose Tag equals ValueOfSelectedRows get an orange selection
        /// colour. Every other entered row gets an empty selection colour, which also clears a
        /// selection colour set by a colour rule, so the inherited style shows.
        /// </summary>
        protected override void OnRowEnter(DataGridViewCellEventArgs e)
        {
            try
            {

                base.OnRowEnter(e);
            }
            catch { }
            if (CurrentRow == null) return;
            if ((Rows[e.RowIndex].Tag ?? "").ToString() == ValueOfSelectedRows)
                Rows[e.RowIndex].DefaultCellStyle.SelectionBackColor = Color.Orange;
            else
                Rows[e.RowIndex].DefaultCellStyle.SelectionBackColor = new Color();
        }
        /// <summary>
        /// Raised from OnEnter after the base handling and before the cursor is placed.
        /// </summary>
        public event EventHandler AfterEnter;
        /// <summary>
        /// When focus arrives without a mouse button held, such as by Tab, the cursor goes to the
        /// first ordered column, or the open editor is reselected.
        /// </summary>
        protected override void OnEnter(EventArgs e)
        {
            if (DesignMode)
                return;
            base.OnEnter(e);

            if (AfterEnter != null)
                AfterEnter(this, e);

            if (MouseButtons == MouseButtons.None)
                if (EditingControl == null)
                {
                    FocuseToFirstColumn();
                }
                else EditingControl.Select();
        }
        protected override void OnCellEnter(DataGridViewCellEventArgs e)
        {
            base.OnCellEnter(e);
        }

        protected override void OnCellLeave(DataGridViewCellEventArgs e)
        {
            // Mono keeps the current cell of a row its list has rebuilt or taken away: leaving it is skipped.
            if (e.RowIndex >= RowCount) return;
            base.OnCellLeave(e);
        }

        /// <summary>
        /// isInsertBetween is true only while InsertRowBetweenRow runs, so handlers reacting to the
        /// new row can tell that case apart.
        /// </summary>
        public bool isInsertBetween = false;
        public bool CanInsertBetween = false;
        /// <summary>
        /// Adds a data row before the current row by renumbering an "xRow" column. DataSource must
        /// be a BindingSource over DataRowViews, and a row must be current. For example, with 5
        /// rows and row 1 current, xIndex = 3: rows 1 to 4 become xRow 3 to 6, row 0 keeps its
        /// value, and the new row gets 2.
        /// </summary>
        public void InsertRowBetweenRow()
        {
            isInsertBetween = true;
            int xIndex = CurrentRow.Index + 2;
            BindingSource bs = DataSource as BindingSource;
            if (ReadOnly == false)
            {
                int firstdis = 0;
                firstdis = FirstDisplayedScrollingRowIndex;
                // AddNew appends the new item and makes it Current, which can scroll the grid. The
                // saved first visible row is then put back.
                bs.AddNew();
                if(firstdis > -1)
                    FirstDisplayedScrollingRowIndex = firstdis;
                if (bs.Count > 0)
                {
                    int num = 0;
                    // Temporary number for the new row: the largest xRow among rows that are not
                    // deleted, plus one. Values that do not parse count as 0.
                    var c = ((bs.Cast<DataRowView>().Where(x => x.Row.RowState != DataRowState.Deleted).Max(x => int.TryParse(x.Row["xRow"].ToString(), out num) ? num : 0)) + 1);
                    ((DataRowView)bs.Current).Row["xRow"] = c;
                }
                else ((DataRowView)bs.Current).Row["xRow"] = 1;
            }
            if (EditingControl != null)
                CurrentCell.DetachEditingControl();
            CurrentRow.ReadOnly = true;
            (DataSource as BindingSource).EndEdit();

            // Renumbers from the second-to-last entry down to the old current row as position + 2,
            // shifting those rows one place up to make room.
            for (var b = bs.Count - 2; b >= xIndex - 2; b--)
                ((DataRowView)bs[b]).Row["xRow"] = (int)b + 2;
            // Entries before the old current row get position + 1. Entry 0 is skipped and keeps
            // its number.
            for (var b = xIndex - 3; b >= 0; b--)
                if (b > 0)
                    ((DataRowView)bs[b]).Row["xRow"] = (int)b + 1;

            ((DataRowView)bs.Current).Row["xRow"] = (int)xIndex - 1;
            bs.EndEdit(); 
            if (xIndex > 1)
            {

                FocuseToFirstColumn();
                
                // Moves to row xIndex - 2, the index the current row had before the insert,
                // keeping the column that FocuseToFirstColumn chose.
                CurrentCell = this[CurrentCell.ColumnIndex, xIndex - 2];
            }
            isInsertBetween = false;
        }
        /// <summary>
        /// Scrolls as little as possible to bring a row into view, and ignores out-of-range
        /// indexes. For example, with first row 10 and 8 rows shown (10 to 17), showing row 20 sets
        /// the first row to 20 - 8 + 1 = 13.
        /// </summary>
        public void EnsureVisibleRow(int rowToShow)
        {
            if (rowToShow >= 0 && rowToShow < RowCount)
            {
                int totalVisible =DisplayedRowCount(false); // يرجع عدد الصفوف المعروضة حاليًا
                int firstDisplayed = FirstDisplayedScrollingRowIndex;

                if (rowToShow < firstDisplayed)
                {
                    // الصف في الأعلى الناقص
                    FirstDisplayedScrollingRowIndex = rowToShow;
                }
                else if (rowToShow >= firstDisplayed + totalVisible)
                {
                    // الصف في الأسفل الناقص
                    FirstDisplayedScrollingRowIndex = rowToShow - totalVisible + 1;
                }
            }
        }
        #region Group
        /// <summary>
        /// One value-match rule from SetRowBackColor. MatchValue holds the upper-cased text to
        /// compare.
        /// </summary>
        class RowColorRule
        {
            public int ColumnIndex { get; set; }
            public string MatchValue { get; set; }      // مقارنة غير حساسة لحالة الأحرف
            public Color BackColor { get; set; }
            public Font Font { get; set; }
            public int RowIndex { get; set; } = -2; // a negative value means all rows
        }

        /// <summary>
        /// One alternating-colour rule: runs of equal values in ColumnIndex alternate between Color
        /// and the row's existing back colour.
        /// </summary>
        class RowAlternativityRule
        {
            public int ColumnIndex { get; set; }
            public Color Color { get; set; }
        }

        #endregion

    }
}
