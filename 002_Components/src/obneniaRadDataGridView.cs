/*
 * Extends RadGridView with keyboard-driven data entry. Enter walks through the editable columns
 * listed in OrderColomns and wraps to the next row, while Shift+Enter and Up walk back. Leaving
 * the first or last row hands focus to PerControl or NextControl, or to the form's PreviousControl
 * or NextControl method found by reflection. ProcessCmdKey intercepts keys first, raises the
 * custom key events, and forwards Enter, Up and Down into OnKeyDown, which navigates through
 * NavigateOrderColumns and NavigateBackColumns. Typed characters pass a per-column filter, and
 * InsertRowBetweenRow renumbers the xRow field of a BindingSource of DataRowViews.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using System.Reflection;

namespace Components
{
    [Serializable]
    public class obneniaRadDataGridView : RadGridView
    {

        private System.ComponentModel.IContainer components = null;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Holds the handler for typed characters and starts as DataGrid_OnCellKeyPress. The
        /// constructor's KeyPress lambda reads this field on every key, so replacing it through
        /// CellKeyPress, or setting it to null, changes filtering immediately without
        /// resubscribing.
        /// </summary>
        KeyPressEventHandler cellKeyPress;
        public ScrollBar vScrollBar1;
        /// <summary>
        /// Columns in the order Enter visits them; the position in this list, not the grid
        /// position, decides which column counts as first. A null list is rebuilt from the visible
        /// columns by the navigate methods, while an empty list makes ProcessCmdKey leave Enter to
        /// the base grid.
        /// </summary>
        public List<GridViewDataColumn> OrderColomns;
        private Color CurrentCellBackColor;
        bool isreadonly = false;

        Control ctrlNext = null;
        Control ctrlPer = null;


        public obneniaRadDataGridView()
        {

            DeSelectAfterLostFocus = false;
            OrderColomns = new List<GridViewDataColumn>();
            if (!DesignMode)
            {
                cellKeyPress = new KeyPressEventHandler(DataGrid_OnCellKeyPress);
                this.KeyPress += (s, e) => { if (cellKeyPress != null) cellKeyPress(s, e); };
                this.OrderColomns = new List<GridViewDataColumn>();
            }
        }
        public string ValueOfSelectedRows = "*";

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // Clear WS_EX_COMPOSITED
                cp.ExStyle &= ~0x02000000;
                return cp;
            }
        }


        /// <summary>
        /// یا در دسترس است یا خیر HandleInputKeyInEditingControl :دسترسی به کلید اینپوت کاربر
        /// </summary>
        [DefaultValue(false)]
        public bool HandleInputKeyInEditingControl { get; set; }

        /// <summary>
        /// Kept only in this class's field and read by its navigation code. With it true, Up on row
        /// 0 leaves the grid at once and FocuseToFirstColumn does nothing. With it false,
        /// NavigateOrderColumns starts editing.
        /// </summary>
        [Browsable(true)]
        public bool ReadOnly
        {
            get { return isreadonly; }
            set { isreadonly = value; }
        }



        /// <summary>
        /// Sees keys before the grid's own handling, and only while no modifier key is held.
        /// Returning true consumes the key, so neither the base grid nor KeyDown gets it. Keys not
        /// handled in a case fall through to base.ProcessCmdKey at the end.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {

            if (ModifierKeys == Keys.None)
            {
                switch (msg.WParam.ToInt32())
                {
                    // Subscribers to OnKeyEnterPress run first and can claim Enter by setting
                    // Handled, which stops all grid navigation for that press.
                    case (int)Keys.Enter:
                        KeyPressEventArgs EnterEvent = new KeyPressEventArgs((char)keyData);
                        if (OnKeyEnterPress != null)
                            OnKeyEnterPress(this, EnterEvent);
                        if (EnterEvent.Handled)
                            return true;

                        // With a column order set, Enter is always consumed here, and navigation
                        // runs in OnKeyDown instead of the grid's default Enter behavior.
                        if (OrderColomns != null)
                        {
                            if (OrderColomns.Count != 0)
                            {
                                // بعضی اوقات تسویه شده و به جای چاپ فاکتور دوباره تسویه می شد
                                // این مورد اضافه شده است که فقط در صورتی که تمرکز روی همین گرید باشد جمع شود با اینتر
                                if (this.Focused || this.IsInEditMode)
                                    OnKeyDown(new KeyEventArgs((Keys)msg.WParam.ToInt32()));
                                return true;
                            }
                            else
                                return base.ProcessCmdKey(ref msg, keyData);
                        }
                        else
                            return base.ProcessCmdKey(ref msg, keyData);

                    // Up and Down are always redirected to OnKeyDown, which decides whether to
                    // move within the grid or leave it at the first or last row.
                    case (int)Keys.Up:
                    case (int)Keys.Down:
                        this.OnKeyDown(new KeyEventArgs((Keys)msg.WParam.ToInt32()));
                        return true;


                    // The plus event gets null as sender. If no subscriber sets Handled, the key
                    // falls through to the base grid.
                    case (int)Keys.Add:
                    case (int)Keys.Oemplus:
                        KeyPressEventArgs PlusEvent = new KeyPressEventArgs((char)keyData);
                        if (OnKeyPlusPress != null)
                            OnKeyPlusPress(null, PlusEvent);
                        if (PlusEvent.Handled)
                            return true;
                        break;

                    case (int)Keys.Subtract:
                    case (int)Keys.OemMinus:
                        KeyPressEventArgs MinusEvent = new KeyPressEventArgs((char)keyData);
                        if (OnKeyMinusPress != null)
                            OnKeyMinusPress(null, MinusEvent);
                        if (MinusEvent.Handled)
                            return true;
                        break;

                  // Returning false skips base.ProcessCmdKey, so after the event runs, Insert is
                  // not treated as a command key and goes on to ordinary key processing.
                  case (int)Keys.Insert:
                        if (OnKeyInsertPress != null)
                        {
                            OnKeyInsertPress(null, null);
                            return false;
                        }
                        break;

                    // While editing, Escape ends the edit, keeps the row selected and is consumed.
                    // Outside edit mode it goes to the base grid.
                    case (int)Keys.Escape:
                        if (IsInEditMode)
                        {
                            CurrentRow.IsSelected = true;
                            this.EndEdit();
                            try
                            {
                            }
                            catch
                            {
                            }
                            return true;
                        }
                        break;

                    // Tab on the last row leaves the grid for NextControl when one is set.
                    // Elsewhere Tab goes to the base grid as usual.
                    case (int)Keys.Tab:
                        if (ModifierKeys == Keys.None && CurrentCell != null)
                        {
                            if ((CurrentRow.Index) == this.RowCount - 1)
                            {
                                if (NextControl != null)
                                {
                                    NextControl.Focus();
                                    this.EndEdit();
                                    return true;
                                }
                            }
                        }
                        break;

                    case (int)Keys.Left:
                        if (ModifierKeys == Keys.Control && ReadOnly && this.Focused)
                        {
                            GridViewDataColumn col = null;
                            foreach (GridViewDataColumn item in this.Columns)
                            {
                                if (item.IsVisible)
                                {
                                    col = item;
                                }
                            }

                            this.CurrentRow.Cells[col.Index].IsSelected = true;
                        }
                        break;

                    case (int)Keys.Right:
                        if (ModifierKeys == Keys.Control && ReadOnly && this.Focused)
                        {

                            GridViewDataColumn col = null;
                            foreach (GridViewDataColumn item in this.Columns)
                            {
                                if (item.IsVisible)
                                {
                                    col = item;
                                    break;
                                }
                            }
                        }
                        break;

                }
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Raised for each typed character before the column filter runs, so subscribers also see
        /// characters the filter then rejects.
        /// </summary>
        [Browsable(true)]
        [Category("obnenia")]
        public event KeyPressEventHandler OnCellKeyPress;

        [Browsable(true)]
        [Category("obnenia")]
        public event KeyPressEventHandler OnKeyPlusPress;


        [Browsable(true)]
        [Category("obnenia")]
        public event KeyPressEventHandler OnKeyMinusPress;


        [Browsable(true)]
        [Category("obnenia")]
        public event KeyPressEventHandler OnKeyEnterPress;

        [Browsable(true)]
        [Category("obnenia")]
        public event KeyPressEventHandler OnKeyInsertPress;

        [Browsable(true)]
        [Category("obnenia")]
        public event EventHandler OnCellEdit;


        [Browsable(true)]
        [Category("obnenia")]
        [DefaultValue(true)]
        public bool DeSelectAfterLostFocus { get; set; }

        /// <summary>
        /// Raised when Enter is pressed on the last row with a column order set; OnKeyDown then
        /// leaves for NextControl or wraps to the first ordered column.
        /// </summary>
        [Browsable(true)]
        [Category("obnenia")]
        public event KeyPressEventHandler OnKeyEnterPressOnLastRow;
        /// <summary>
        /// Raised when Down is pressed on the last row. Setting Handled on the passed args keeps
        /// focus in the grid.
        /// </summary>
        public event KeyEventHandler HandelOnKeyDownOnLastRow;
        [DefaultValue(null)]
        public KeyPressEventHandler CellKeyPress
        {
            get { return DesignMode ? null : this.cellKeyPress; }
            set { cellKeyPress = value; }
        }
        /// <summary>
        /// Filters typed characters using the current column's CellKeyPress rule. Setting Handled
        /// stops the character from reaching the cell.
        /// </summary>
        public void DataGrid_OnCellKeyPress(object sender, KeyPressEventArgs e)
        {
            if (DesignMode) return;
            if (this.OnCellKeyPress != null)
                this.OnCellKeyPress(sender, e);
            if (this.CurrentCell == null)
                return;

            // With any modifier held, such as Shift, no filter applies.
            if (ModifierKeys != Keys.None)
                return;

            // The filter rule comes from the current column, which has to be a
            // obneniaRadDataGridViewColumn.
            CMP.CellKeyPress CKP = (Columns[CurrentCell.ColumnIndex] as obneniaRadDataGridViewColumn).CellKeyPress;
            // Enter, Escape, Tab, Backspace and the Control and Shift codes always pass, so
            // editing and navigation keys are never blocked by a column rule.
            if (e.KeyChar != (char)Keys.Enter &&
                      e.KeyChar != (char)Keys.Escape &&
                      e.KeyChar != (char)Keys.Tab &&
                      e.KeyChar != (char)Keys.ControlKey &&
                      e.KeyChar != (char)Keys.Back &&
                      e.KeyChar != (char)Keys.ShiftKey)
            {
                switch (CKP)
                {
                    case CMP.CellKeyPress.AllKeys:
                        break;
                    // Accepts 0-9 and '-'. For example, '5' passes, while 'a' or '.' is rejected.
                    case CMP.CellKeyPress.DigitalOnly:
                        if (!(e.KeyChar >= '0' && e.KeyChar <= '9') && !(e.KeyChar == '-'))
                            e.Handled = true;
                        break;
                    // Adds '.' and the letter 'n' to the DigitalOnly set, so '1.5' can be typed
                    // but ',' cannot.
                    case CMP.CellKeyPress.DigitalWithDecimalPoint:
                        if (!(e.KeyChar >= '0' && e.KeyChar <= '9') && !(e.KeyChar == 'n' || e.KeyChar == '.') && !(e.KeyChar == '-'))
                            e.Handled = true;
                        break;
                    // Accepts 0-9 and '/', but not '-'.
                    case CMP.CellKeyPress.DigitalWithdivision:
                        if (!(e.KeyChar >= '0' && e.KeyChar <= '9') && !(e.KeyChar == '/'))
                            e.Handled = true;
                        break;
                }

            }


        }




        /// <summary>
        /// Setting it also attaches ctrlNext_KeyDown to the given control, so Up pressed there
        /// comes back into the grid.
        /// </summary>
        public Control NextControl
        {
            get { return ctrlNext; }
            set
            {
                ctrlNext = value;
                if (ctrlNext != null)
                    ctrlNext.KeyDown += new KeyEventHandler(ctrlNext_KeyDown);
            }
        }

        /// <summary>
        /// Picks the first visible column in grid order. When the grid has rows, it selects that
        /// column in the last row, which brings Up from NextControl back into the grid.
        /// </summary>
        void ctrlNext_KeyDown(object sender, KeyEventArgs e)
        {
            GridViewDataColumn col = null;
            foreach (GridViewDataColumn item in this.Columns)
            {
                if (item.IsVisible)
                {
                    col = item;
                    break;
                }
            }

            if (e.KeyCode == Keys.Up)
                if (this.Rows.Count > 0)
                    this.Rows[this.Rows.Count - 1].Cells[col.Index].IsSelected = true;
        }

        /// <summary>
        /// The target for leaving the grid backwards. When it is null or hidden, the form's
        /// PreviousControl method is used instead.
        /// </summary>
        public Control PerControl
        {
            get { return ctrlPer; }
            set { ctrlPer = value; }
        }




        /// <summary>
        /// ProcessCmdKey forwards Enter, Up and Down here. Plain Return moves forward, Shift+Return
        /// or Up moves back, and Down on the last row leaves the grid. Any other key goes to the
        /// base grid.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (DesignMode) return;
            if (Keys.Return == e.KeyCode && ModifierKeys == Keys.None)
            {
                e.Handled = true;
                // The last-row exit applies only when a column order is set and the current cell
                // is on the last row.
                if (this.OrderColomns != null && this.OrderColomns.Count != 0)
                    if (CurrentCell != null && CurrentCell.RowIndex == this.Rows.Count - 1)
                    {
                        try { this.EndEdit(); }
                        catch { }

                        // Without a last-row subscriber or NextControl, Enter on the last row
                        // falls through to normal column navigation, which wraps to the first
                        // column of the same row.
                        if (OnKeyEnterPressOnLastRow != null || NextControl != null)
                        {

                            if (OnKeyEnterPressOnLastRow != null)
                                OnKeyEnterPressOnLastRow(this, new KeyPressEventArgs((char)e.KeyCode));

                            // AutoNavigateToNextControlOnLastRow chooses between leaving for
                            // NextControl and wrapping back to the first ordered column of the
                            // current row.
                            if (AutoNavigateToNextControlOnLastRow)
                            {
                                try
                                {
                                    EndEdit();
                                    NextControl.Select();
                                }
                                catch
                                {

                                }
                            }
                            else
                                FocuseToFirstColumn();
                            return;
                        }
                    }

                // NavigateOrderColumns moves to the next editable column and starts editing there.
                // If the current cell did not change, the active editor restarts its edit on the
                // same cell.
                try
                {
                    if (CurrentCell != null)
                    {
                        GridDataCellElement cellc = CurrentCell;
                        NavigateOrderColumns();
                        if (cellc != CurrentCell) return;
                    }
                    if (this.IsInEditMode)
                        this.ActiveEditor.BeginEdit();

                }
                catch
                {

                }
            }

            else if (e.KeyCode == Keys.Return && ModifierKeys == Keys.Shift || e.KeyCode == Keys.Up)
            {
                // fc is true when the key should move up a row or out of the grid. It is always
                // true for Up. For Shift+Return it is true only with a current cell and a non-null
                // order that is empty or has the current cell in its first visible column.
                // Example: with order [2,4,6], column 2 gives true, but column 4 gives false, so
                // Shift+Return just steps back one column.
                bool fc;
                if (CurrentCell == null || OrderColomns == null || OrderColomns.Count != 0 && (OrderColomns.Count <= 0 || CurrentCell.ColumnIndex != OrderColomns.First(x => x.IsVisible).Index))
                    fc = (e.KeyCode == Keys.Up);
                else                    
                    fc = true;
                if (fc)
                {
                    if (this.IsInEditMode & CurrentCell != null)
                        (CurrentCell as GridVirtualizedCellElement).Detach();
                    // On row 0 of a read-only grid, the key leaves the grid: to PerControl when it
                    // is visible, otherwise to the form's public PreviousControl method, looked up
                    // by name through reflection and called with the form's active control.
                    if (CurrentRow != null)
                        if (CurrentRow.Index == 0 && ReadOnly)
                        {
                            if (PerControl == null || !PerControl.Visible)
                            {
                                Form f = FindForm();
                                MethodInfo m = f.GetType().GetMethod("PreviousControl");
                                m.Invoke(f, new object[] { f.ActiveControl });
                            }
                            else
                                PerControl.Focus();
                            e.Handled = true;
                            return;
                        }
                    // An editable grid on row 0 first ends the edit and lets the base grid handle
                    // the key, then leaves the grid the same way.
                    if (!ReadOnly && CurrentCell != null)
                        if (CurrentCell.RowIndex == 0)
                        {
                            EndEdit();                           
                            base.OnKeyDown(e);
                            if (PerControl == null || !PerControl.Visible)
                            {
                                Form f = FindForm();
                                MethodInfo m = f.GetType().GetMethod("PreviousControl");
                                m.Invoke(f, new object[] { f.ActiveControl });
                            }
                            else
                                PerControl.Focus();
                            e.Handled = true;
                            return;
                        }

                    // Away from row 0, Shift+Return steps back one column, wrapping to the row
                    // above, before the base grid handles the key.
                    if (e.KeyCode == Keys.Return && ModifierKeys == Keys.Shift)
                        NavigateBackColumns();
                    base.OnKeyDown(e);
                    e.Handled = true;
                    return;
                }
                else
                {
                    if (e.KeyCode == Keys.Return && ModifierKeys == Keys.Shift)
                    {
                        e.Handled = true;
                        NavigateBackColumns();
                    }
                }
            }
            else if (e.KeyCode == Keys.Down && CurrentCell != null && CurrentCell.RowIndex == this.Rows.Count - 1)
            {
                // The base grid handles Down first, and then HandelOnKeyDownOnLastRow may keep
                // focus in the grid. Otherwise editing ends and focus goes to a visible
                // NextControl or to the form's NextControl method, found by reflection.
                if (this.IsInEditMode) (CurrentCell as GridVirtualizedCellElement).Detach();
                base.OnKeyDown(e);
                if (HandelOnKeyDownOnLastRow != null)
                {
                    KeyEventArgs k = new KeyEventArgs(e.KeyCode);
                    HandelOnKeyDownOnLastRow(this, k);
                    if (k.Handled) return;
                }
                e.Handled = true;
                EndEdit();
                if (NextControl == null || !NextControl.Visible)
                {
                    Form f = FindForm();
                    MethodInfo m = f.GetType().GetMethod("NextControl");
                    m.Invoke(f, new object[] { f.ActiveControl });
                }
                else
                    NextControl.Focus();
                return;
               
            }
            ;
            // Other keys go to the base grid, and any exception it throws is discarded.
            try
            {
                base.OnKeyDown(e);
            }
            catch
            {
            }

        }

        public bool AutoNavigateToNextControlOnLastRow { get; set; }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);

            
        }

        /// <summary>
        /// با رفتن تمرکز به سمت گرید در حالت ارتقا کرده
        /// </summary>
        public void FocuseToFirstColumn()
        {
            // Does nothing when the order list is null or the grid is read-only, has no rows or
            // has no current cell.
            if (OrderColomns == null) return;
            if (ReadOnly)
            {
            }
            else
            {
                if (RowCount < 1) return;
                if (CurrentCell != null)
                    CurrentCell.IsSelected = true;
                else
                    return;
                // Selects, in the current row, the first visible entry of OrderColomns and starts
                // editing there. An index below 0 is clamped to the first column.
                for (int i = 0; i < OrderColomns.Count; i++)
                {
                    if (OrderColomns[i].IsVisible)
                    {
                        int cindex = OrderColomns[i].Index;
                        CurrentRow.Cells[cindex < 0 ? 0 : cindex].IsSelected = true;
                        if (!IsInEditMode)
                        {
                            BeginEdit();
                        }
                        return;
                    }
                }
            }
        }
        /// <summary>
        /// Moves to the next ordered column after the current one, wrapping to the next row at the
        /// end. Without rows it selects NextControl instead. Editing starts unless ReadOnly is set.
        /// </summary>
        public void NavigateOrderColumns()
        {
            // A null order is built from the visible columns, in grid order.
            if (OrderColomns == null)
            {
                OrderColomns = new List<GridViewDataColumn>();
                foreach (GridViewDataColumn item in this.Columns)
                {
                    if (item.IsVisible)
                        OrderColomns.Add(item);
                }
            }

            int colIndex = 0;
            int rowIndex = 0;
            if (CurrentCell != null)
            {
                colIndex = CurrentCell.ColumnIndex;
                rowIndex = CurrentCell.RowIndex;
            }

            // Finds the first list entry whose grid index is greater than the current column and
            // that is visible and editable. Example: with an order of indexes [1,3,5], current
            // column 3 gives 5, and current column 5 gives -1.
            int NextColumnIndex = OrderColomns.FindIndex(0, HasNextCol);
            // With no later column, it goes to the list's first entry and one row down, staying on
            // the last row if there is none below. For example, column 5 on row 2 of 4 goes to
            // column 1 on row 3.
            if (NextColumnIndex == -1)
            {
                // اگر نقش خطی وجود نداشت آمده به ستون اول می رود و یک خط پایینتر هم میرود.
                colIndex = OrderColomns[0].Index;
                if (rowIndex + 1 < RowCount)
                    rowIndex++;

            }
            else
            {
                colIndex = OrderColomns[NextColumnIndex].Index;
            }

            if (RowCount > 0)
            {
                try
                {
                    // Any exception from selecting the cell is discarded.
                    this.Rows[rowIndex].Cells[colIndex].IsSelected = true;
                }
                catch
                {
                }
            }
            else
            {
                if (NextControl != null)
                {
                    NextControl.Select();
                }
            }
            if (!ReadOnly)
                BeginEdit();
        }
        /// <summary>
        /// Predicate for FindIndex. It reads CurrentCell on each call and uses column 0 when there
        /// is no current cell.
        /// </summary>
        private bool HasNextCol(GridViewDataColumn col)
        {
            int colIndex = 0;
            int rowIndex = 0;
            if (CurrentCell != null)
            {
                colIndex = CurrentCell.ColumnIndex;
                rowIndex = CurrentCell.RowIndex;
            }

            return col.Index > colIndex && col.IsVisible && !col.ReadOnly;
        }
        /// <summary>
        /// Same test as HasNextCol, but for columns before the current one.
        /// </summary>
        private bool HasBackCol(GridViewDataColumn col)
        {
            int colIndex = 0;
            int rowIndex = 0;
            if (CurrentCell != null)
            {
                colIndex = CurrentCell.ColumnIndex;
                rowIndex = CurrentCell.RowIndex;
            }

            return col.Index < colIndex && col.IsVisible && !col.ReadOnly;
        }

        /// <summary>
        /// Moves back to the previous editable ordered column, or to the last one on the row above
        /// when none is earlier. Without rows it focuses PerControl.
        /// </summary>
        public void NavigateBackColumns()
        {
            if (OrderColomns == null)
            {
                OrderColomns = new List<GridViewDataColumn>();
                foreach (GridViewDataColumn item in this.Columns)
                {
                    if (item.IsVisible)
                        OrderColomns.Add(item);
                }
            }

            int colIndex = 0;
            int rowIndex = 0;
            if (CurrentCell != null)
            {
                colIndex = CurrentCell.ColumnIndex;
                rowIndex = CurrentCell.RowIndex;
            }

            // Searches from the end, so the latest list entry with a lower grid index wins.
            // Example: with order [1,3,5], current column 5 gives 3, while current column 1 gives
            // -1 and leads to column 5 on the row above.
            int NextColumnIndex = OrderColomns.FindLastIndex(OrderColomns.Count - 1, HasBackCol);
            if (NextColumnIndex == -1)
            {
                // Stays in the current column if no entry is visible and editable. On row 0, the
                // row does not change.
                if (OrderColomns.Any(x => x.IsVisible && !x.ReadOnly))
                    colIndex = OrderColomns.Last(x => x.IsVisible && !x.ReadOnly).Index;
                if (rowIndex - 1 >= 0)
                {
                    rowIndex--;
                }
            }
            else
            {
                colIndex = OrderColomns[NextColumnIndex].Index;
            }
            if (RowCount > 0)
            {
                try
                {
                    this.Rows[rowIndex].Cells[colIndex].IsSelected = true;
                }
                catch
                {


                }
            }
            else if (PerControl != null)
                PerControl.Focus();
        }
        public event EventHandler AfterEnter;
        /// <summary>
        /// Runs AfterEnter subscribers, then starts editing the first ordered column unless a cell
        /// is already being edited.
        /// </summary>
        protected override void OnEnter(EventArgs e)
        {
            if (DesignMode) return;
            base.OnEnter(e);
            if (AfterEnter != null) AfterEnter(this, e);
            if (!this.IsInEditMode)
                FocuseToFirstColumn();
        }

        /// <summary>
        /// Adds a row and renumbers the xRow field so the new row takes the current row's number.
        /// It needs a current row and a DataSource that is a BindingSource of DataRowView items.
        /// </summary>
        public void InsertRowBetweenRow()
        {
            isInsertBetween = true;
            // crow is the current row index plus 2, so crow - 2 is the current row and crow - 1 is
            // the xRow the new row will take.
            int crow = CurrentRow.Index + 2;
            BindingSource bs = this.DataSource as BindingSource;
            if (!ReadOnly)
            {
                // AddNew appends the row and makes it bs.Current. Its xRow starts as one more than
                // the largest parseable xRow among rows that are not deleted; values that fail to
                // parse count as 0.
                bs.AddNew();
                if (bs.Count > 0)
                {
                    int x = 0;
                    int max = bs.Cast<DataRowView>().Where(r => r.Row.RowState != DataRowState.Deleted).Max(r => int.TryParse(r.Row["xRow"].ToString(), out x) ? x : 0) + 1;
                    ((DataRowView)bs.Current).Row["xRow"] = max;
                }
                else ((DataRowView)bs.Current).Row["xRow"] = 1;
            }
            if (ActiveEditor != null) (CurrentCell as GridVirtualizedCellElement).Detach();
            (DataSource as BindingSource).EndEdit();
            // Shifts the current row and every row after it up by one number: row i gets i + 2.
            for (int i = bs.Count - 2; i >= crow - 2; i--)
                ((DataRowView)bs[i]).Row["xRow"] = i + 2;
            // Rows before the current one get i + 1, except row 0, which keeps its value.
            for (int i = crow - 3; i >= 0; i--)
                if (i > 0)
                    ((DataRowView)bs[i]).Row["xRow"] = i + 1;
            ((DataRowView)bs.Current).Row["xRow"] = crow - 1;
            // Worked example: with four rows numbered 1 to 4 and current index 1, crow is 3. Rows
            // 1 to 3 become 3 to 5, row 0 stays 1, and the new row gets 2.
            bs.EndEdit();

            if (crow > 1)
            {
                FocuseToFirstColumn();
                // After moving to the first ordered column, this selects that column in row crow -
                // 2, the row that was current.
                Rows[crow - 2].Cells[CurrentCell.ColumnIndex].IsSelected = true;
            }
            isInsertBetween = false;
        }
        /// <summary>
        /// True only while InsertRowBetweenRow runs.
        /// </summary>
        public bool isInsertBetween = false;
        public bool CanInsertBetween = false;

    }
}
