using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Lib
{
    /// <summary>
    /// The record tool strip of the forms: moves, position and count, insert, edit, save, delete,
    /// refresh, repeat, search and sort. With GetX set the form positions on the server (one row
    /// xCount, xPos, x_ from GetfxCommand over MaintblName); without it the strip moves Bindingsrc.
    /// </summary>
    public partial class obneniaNavigator : ToolStrip, ISupportInitialize
    {
        /// <summary>Move codes given to GetX: First is the opening position on Curx_ (or on
        /// nothing when Curx_ is unknown), Invention opens a new record.</summary>
        public enum Move { First = 0, Begin = 1, Last = 2, Previous = 3, Next = 4, Invention = 5 }
        public enum CommandKind { Undefined = 0, Insert, Update, Delete }
        public enum NavigatorState { View, Master, Details, Detail, PrintAndPreview, BindingSourceMoved }
        public enum NavigatorDisplayStyle { Auto, Both, Text, Image }
        public enum ShowIOKind { None, Export, Show, Both, All }
        public enum ExportKind { Excel, Text }

        readonly ToolStripButton btnFirst, btnPrevious, btnNext, btnLast, btnInsert, btnEdit, btnSave, btnDelete, btnRefresh, btnRepeat, btnSearch, btnPrint, btnOnView, btnExport;
        readonly ToolStripLabel lblPosition;
        BindingSource bindingsrc;
        bool editable, initializing;
        Permission.CanUser canUser = new Permission.CanUser();

        public obneniaNavigator()
        {
            RightToLeft = RightToLeft.Yes;
            GripStyle = ToolStripGripStyle.Hidden;
            btnFirst = Btn("اولین", (s, e) => MoveTo(Move.Begin));
            btnPrevious = Btn("قبلی", btnPrevious_Click);
            lblPosition = new ToolStripLabel { Name = "lblPosition" };
            btnNext = Btn("بعدی", btnNext_Click);
            btnLast = Btn("آخرین", (s, e) => MoveTo(Move.Last));
            btnInsert = Btn("جدید", btnInsert_Click);
            btnEdit = Btn("ویرایش", (s, e) => Editable = true);
            btnSave = Btn("ذخیره", (s, e) => Save());
            btnDelete = Btn("حذف", (s, e) => Delete());
            btnRefresh = Btn("بازخوانی", (s, e) => RefreshData());
            btnRepeat = Btn("تکرار", (s, e) => OnRepeat?.Invoke(this, EventArgs.Empty));
            btnSearch = Btn("جستجو", (s, e) => OnSearch?.Invoke(this, EventArgs.Empty));
            btnPrint = Btn("چاپ", (s, e) => PrintReport(false));
            btnOnView = Btn("پیش نمایش", (s, e) => PrintReport(true));
            btnExport = Btn("خروجی", (s, e) => ExportGrid());
            Items.AddRange(new ToolStripItem[] { btnFirst, btnPrevious, lblPosition, btnNext, btnLast, new ToolStripSeparator(),
                btnInsert, btnEdit, btnSave, btnDelete, btnRefresh, btnRepeat, btnSearch, btnPrint, btnOnView, btnExport });
            SetEnablityButtons();
        }

        ToolStripButton Btn(string text, EventHandler click)
        {
            var b = new ToolStripButton(text) { DisplayStyle = ToolStripItemDisplayStyle.Text };
            b.Click += click;
            return b;
        }

        #region designer properties
        public ToolStripItem AddNewItem { get; set; }
        public ToolStripItem PositionItem { get; set; }
        public bool AskBeforeSave { get; set; }
        public bool AutoSaveAndInsertNewRowOnLastRow { get; set; }
        public bool btnInsertIsClickedNow { get { return btnInsertClicked; } set { btnInsertClicked = value; } }
        public int BtnPading { get; set; }
        NavigatorDisplayStyle displayStyle;
        public NavigatorDisplayStyle ButtonsDisplayStyle { get { return displayStyle; } set { displayStyle = value; NavigatorDisplayStyleChange?.Invoke(this, EventArgs.Empty); } }
        public bool CheckBeforeArticlePermission { get; set; }
        public Func<bool> CheckDeleteLastArticle { get; set; }
        public string CountItemFormat { get; set; } = " از ";
        public DataSet ds { get; set; }
        public string ExportFilePath { get; set; }
        public DataGridView ExportGridView { get; set; }
        public ExportKind ExportKindFormat { get; set; }
        public object ExportRadGridView { get; set; }
        public string FilterForExport { get; set; }
        public DataGridView GridView { get; set; }
        public bool GridViewIsReadOnly { get; set; }
        public string LableMessage { get; set; } = "";
        public string MaintblName { get; set; }
        public bool NotWorkInGrid { get; set; }
        public obneniaNavigator nvgtrDetails { get; set; }
        public string RecordFarsi { get; set; } = "رکورد";
        public string SelectPrintKey { get; set; }
        public NavigatorState State { get; set; }
        public Datum.Organs pdats { get; set; }
        string sort = "";
        public string Sort { get { return sort; } set { sort = value; OnSorting?.Invoke(this, EventArgs.Empty); } }

        public bool EnableFirst { get { return btnFirst.Enabled; } set { btnFirst.Enabled = value; } }
        public bool EnablePrevious { get { return btnPrevious.Enabled; } set { btnPrevious.Enabled = value; } }
        public bool EnableNext { get { return btnNext.Enabled; } set { btnNext.Enabled = value; } }
        public bool EnableLast { get { return btnLast.Enabled; } set { btnLast.Enabled = value; } }
        public bool EnableInsert { get { return btnInsert.Enabled; } set { btnInsert.Enabled = value; } }
        public bool EnableEdit { get { return btnEdit.Enabled; } set { btnEdit.Enabled = value; } }
        public bool EnableSave { get { return btnSave.Enabled; } set { btnSave.Enabled = value; } }
        public bool EnableDelete { get { return btnDelete.Enabled; } set { btnDelete.Enabled = value; } }
        public bool EnableRefresh { get { return btnRefresh.Enabled; } set { btnRefresh.Enabled = value; } }
        public bool EnablePrint { get { return btnPrint.Enabled; } set { btnPrint.Enabled = value; } }
        public bool EnableOnView { get { return btnOnView.Enabled; } set { btnOnView.Enabled = value; } }

        bool showNav = true, showCount = true;
        public bool ShowNavigationButtons { get { return showNav; } set { showNav = value; btnFirst.Visible = btnPrevious.Visible = btnNext.Visible = btnLast.Visible = value; } }
        public bool ShowCount { get { return showCount; } set { showCount = value; lblPosition.Visible = value; } }
        public bool ShowInsert { get { return btnInsert.Available; } set { btnInsert.Available = value; } }
        public bool ShowEdit { get { return btnEdit.Available; } set { btnEdit.Available = value; } }
        public bool ShowSave { get { return btnSave.Available; } set { btnSave.Available = value; } }
        public bool ShowDelete { get { return btnDelete.Available; } set { btnDelete.Available = value; } }
        public bool ShowRefresh { get { return btnRefresh.Available; } set { btnRefresh.Available = value; } }
        public bool ShowRepeat { get { return btnRepeat.Available; } set { btnRepeat.Available = value; } }
        public bool ShowSearch { get { return btnSearch.Available; } set { btnSearch.Available = value; } }
        public bool ShowPrint { get { return btnPrint.Available; } set { btnPrint.Available = btnOnView.Available = value; } }
        ShowIOKind showIO;
        public ShowIOKind ShowIObuttons
        {
            get { return showIO; }
            set { showIO = value; btnExport.Available = value == ShowIOKind.Export || value == ShowIOKind.Both || value == ShowIOKind.All; }
        }

        /// <summary>The user's rights; they gate insert, edit, save, delete and print.</summary>
        public Permission.CanUser CanUser { get { return canUser; } set { canUser = value ?? new Permission.CanUser(); SetEnablityButtons(); } }

        public BindingSource Bindingsrc
        {
            get { return bindingsrc; }
            set
            {
                if (bindingsrc != null) { bindingsrc.PositionChanged -= Bindingsrc_Changed; bindingsrc.ListChanged -= Bindingsrc_ListChanged; }
                bindingsrc = value;
                if (bindingsrc != null) { bindingsrc.PositionChanged += Bindingsrc_Changed; bindingsrc.ListChanged += Bindingsrc_ListChanged; }
            }
        }
        #endregion

        #region events
        public event EventHandler AfterPositionChange, OnPositionChange, AfterInsert, AfterEditableChange, AfterSave, AfterDelete, OnSearch, OnSorting, OnRepeat, NavigatorDisplayStyleChange;
        public event CancelEventHandler BeforeSave, BeforeInsert, BeforeEditableChange, OnViewReport, BeforeImport;
        #endregion

        #region positioning
        Action<int> getX;
        /// <summary>Set by the form: loads the record for a move code (see Move); OnPositionChange follows each call.</summary>
        public Action<int> GetX
        {
            get { return getX; }
            set { getX = value == null ? null : new Action<int>(i => { value(i); OnPositionChange?.Invoke(this, EventArgs.Empty); }); }
        }
        /// <summary>Key of the record on screen when the form positions on the server.</summary>
        public int? Curx_ { get; set; }
        /// <summary>Raised by the form while it sets Count and Position from a positioning query.</summary>
        public bool DurringFillPosition { get; set; }
        int count, position;
        public int Count { get { return GetX == null && bindingsrc != null ? bindingsrc.Count : count; } set { count = value; } }
        /// <summary>1-based position of the record on screen (0 for none).</summary>
        public int Position { get { return GetX == null && bindingsrc != null ? (bindingsrc.Count == 0 ? 0 : bindingsrc.Position + 1) : position; } set { position = value; } }

        /// <summary>
        /// The query that positions the form: one row with xCount (records matching where), xPos
        /// (1-based position of the record the move lands on, 0 when none; Count + 1 for a new
        /// record) and x_ (its key, NULL when none). order is "Order by ..." or just the columns;
        /// x_ breaks ties. Moves are made from the record x_; the sort value is not needed for
        /// that and is ignored.
        /// </summary>
        public string GetfxCommand(string where, string order, int i, string x_, string sortValue)
        {
            string o = (order ?? "").Trim();
            if (!Regex.IsMatch(o, @"^order\s+by\s", RegexOptions.IgnoreCase)) o = "ORDER BY " + (o == "" ? "x_" : o);
            if (!Regex.IsMatch(o.Substring(8), @"(^|[\s,.])x_(\s+(asc|desc))?\s*(,|$)", RegexOptions.IgnoreCase)) o += ", x_";
            string w = string.IsNullOrWhiteSpace(where) ? "1 = 1" : where;
            int cur;
            if (!int.TryParse(x_, out cur)) cur = -1;
            string target;
            switch ((Move)i)
            {
                case Move.First: target = "cp.xCur"; break;
                case Move.Begin: target = "1"; break;
                case Move.Previous: target = "CASE WHEN cp.xCur IS NULL THEN c.xCount WHEN cp.xCur > 1 THEN cp.xCur - 1 ELSE 1 END"; break;
                case Move.Next: target = "CASE WHEN cp.xCur IS NULL THEN 1 WHEN cp.xCur < c.xCount THEN cp.xCur + 1 ELSE c.xCount END"; break;
                case Move.Invention: target = "-1"; break;
                default: target = "c.xCount"; break;
            }
            string pos = (Move)i == Move.Invention ? "c.xCount + 1" : "COALESCE(t.xPos, 0)";
            string sql = "WITH r AS (SELECT x_, ROW_NUMBER() OVER (" + o + ") AS xPos FROM " + MaintblName + " WHERE " + w + "), "
                 + "c AS (SELECT COUNT(*) AS xCount FROM r), "
                 + "cp AS (SELECT MAX(xPos) AS xCur FROM r WHERE x_ = @xCur_) "
                 + "SELECT c.xCount, " + pos + " AS xPos, t.x_ FROM c CROSS JOIN cp LEFT JOIN r t ON t.xPos = " + target;
            DataTier.TextParameters[sql] = new object[] { "@xCur_", cur };
            return sql;
        }

        public void SetPositionLable()
        {
            lblPosition.Text = Position + CountItemFormat + Count + " " + RecordFarsi + (string.IsNullOrEmpty(LableMessage) ? "" : " " + LableMessage);
        }

        /// <summary>Enables the buttons for the position, the edit mode and the rights.</summary>
        public void SetEnablityButtons()
        {
            DurringFillPosition = false;
            int p = Position, c = Count;
            // A detail strip moves among its lines and adds or removes them while the record is edited.
            bool detail = IsDetail;
            EnableFirst = EnablePrevious = (detail || !editable) && p > 1;
            EnableNext = EnableLast = (detail || !editable) && p < c;
            EnableInsert = (detail ? editable : !editable) && canUser.CanInsert;
            EnableEdit = !editable && c > 0 && p > 0 && p <= c && canUser.CanUpdate;
            EnableSave = editable && (canUser.CanUpdate || canUser.CanInsert);
            EnableDelete = (detail ? editable : !editable) && c > 0 && p > 0 && p <= c && canUser.CanDelete;
            EnableRefresh = !editable;
            EnablePrint = EnableOnView = !editable && canUser.CanPrint;
            btnRepeat.Enabled = btnSearch.Enabled = !editable;
            btnExport.Enabled = !editable && canUser.CanPrint;
            SetPositionLable();
        }

        void MoveTo(Move m)
        {
            // Moving among the lines of a record being edited keeps the edit.
            if (!(IsDetail && editable) && !LeaveEdit()) return;
            if (GetX != null)
                GetX((int)m);
            else if (bindingsrc != null)
                switch (m)
                {
                    case Move.Begin: bindingsrc.MoveFirst(); break;
                    case Move.Previous: bindingsrc.MovePrevious(); break;
                    case Move.Next: bindingsrc.MoveNext(); break;
                    default: bindingsrc.MoveLast(); break;
                }
            SetEnablityButtons();
            if (GetX == null) OnPositionChange?.Invoke(this, EventArgs.Empty);
            AfterPositionChange?.Invoke(this, EventArgs.Empty);
        }

        public void btnNext_Click(object sender, EventArgs e) { MoveTo(Move.Next); }
        public void btnPrevious_Click(object sender, EventArgs e) { MoveTo(Move.Previous); }

        void Bindingsrc_Changed(object sender, EventArgs e)
        {
            if (GetX != null || initializing) return;
            SetEnablityButtons();
            AfterPositionChange?.Invoke(this, EventArgs.Empty);
        }

        void Bindingsrc_ListChanged(object sender, ListChangedEventArgs e)
        {
            if (GetX == null && !initializing) SetEnablityButtons();
        }
        #endregion

        #region editing
        public bool btnInsertClicked { get; set; }
        public bool btnSaveClicked { get; set; }

        /// <summary>Edit mode: BeforeEditableChange may refuse it; the grid follows it unless GridViewIsReadOnly.</summary>
        public bool Editable
        {
            get { return editable; }
            set
            {
                if (initializing) { editable = value; return; }
                // The form leaving edit mode after its checks (its last box) ends the record: it is
                // saved, so the screen and the database do not part.
                if (!value && editable && !ending && !IsDetail) { Save(); return; }
                var e = new CancelEventArgs();
                BeforeEditableChange?.Invoke(this, e);
                if (e.Cancel) return;
                editable = value;
                if (value) TakeSnapshot();
                if (GridView != null && !GridViewIsReadOnly) GUI.SetReadOnly(GridView, !value);
                SetEnablityButtons();
                AfterEditableChange?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>The value of col in the current row; null when there is none.</summary>
        public object this[string col]
        {
            get
            {
                var r = bindingsrc?.Current as DataRowView;
                return r == null ? null : r[col];
            }
            set
            {
                var r = bindingsrc?.Current as DataRowView;
                if (r != null) r[col] = value ?? DBNull.Value;
            }
        }

        public void EndEdit()
        {
            var form = editable ? FindForm() : null;
            if (form != null) WriteBindings(form);
            bindingsrc?.EndEdit();
            nvgtrDetails?.EndEdit();
        }

        /// <summary>A detail strip (its rows are saved with the master's record).</summary>
        bool IsDetail { get { return State == NavigatorState.Detail || State == NavigatorState.Details; } }

        /// <summary>Adds a row to Bindingsrc and makes it current (Mono's AddNew leaves the position where it was).</summary>
        void AddRow()
        {
            object o = bindingsrc?.AddNew();
            if (o != null) bindingsrc.Position = bindingsrc.IndexOf(o);
        }

        /// <summary>
        /// Starts a new record: BeforeInsert may refuse it; a row is added to Bindingsrc and edit
        /// mode begins. On a detail strip already editing, only a line is added.
        /// </summary>
        public void btnInsert_Click(object sender, EventArgs e)
        {
            if (!canUser.CanInsert) return;
            var ce = new CancelEventArgs();
            if (IsDetail && editable)
            {
                BeforeInsert?.Invoke(this, ce);
                if (ce.Cancel) return;
                AddRow();
                AfterInsert?.Invoke(this, EventArgs.Empty);
                return;
            }
            if (!LeaveEdit()) return;
            BeforeInsert?.Invoke(this, ce);
            if (ce.Cancel) return;
            // A form positioned by GetX holds one record: a new one starts on empty tables, as GetX clears them before it fills.
            var t = GetX == null ? null : (bindingsrc?.List as DataView)?.Table;
            if (t != null) ClearWithChildren(t);
            btnInsertClicked = true;
            AddRow();
            if (GetX != null) position = count + 1;
            Editable = true;
            if (!editable) { bindingsrc?.CancelEdit(); btnInsertClicked = false; return; }
            AfterInsert?.Invoke(this, EventArgs.Empty);
        }

        static void ClearWithChildren(DataTable t)
        {
            foreach (DataRelation r in t.ChildRelations) ClearWithChildren(r.ChildTable);
            t.Clear();
        }

        /// <summary>Owner form's save (frmBase.UpdateAction); without a frmBase the rows stay in memory.</summary>
        bool Update(CommandKind kind)
        {
            var f = FindForm() as frmBase;
            return f == null || f.UpdateAction(kind);
        }

        /// <summary>
        /// Saves: BeforeSave may refuse; pending edits are ended, the form writes the rows
        /// (UpdateAction), edit mode ends and AfterSave runs. A failure leaves edit mode on.
        /// </summary>
        public bool Save()
        {
            if (!editable) return false;
            var ce = new CancelEventArgs();
            // The boxes reach the row before BeforeSave checks it, and again (EndEdit) after it has set some.
            WriteFocusedBindings();
            var form = FindForm();
            if (form != null) WriteBindings(form);
            BeforeSave?.Invoke(this, ce);
            if (ce.Cancel) return false;
            EndEdit();
            btnSaveClicked = true;
            try
            {
                if (!Update(btnInsertClicked ? CommandKind.Insert : CommandKind.Update)) return false;
            }
            catch (Exception ex)
            {
                Error.Handle("ذخیره انجام نشد.", ex);
                return false;
            }
            finally { btnSaveClicked = false; }
            btnInsertClicked = false;
            EndEditMode();
            if (editable) return true;
            if (GetX != null)
            {
                object x = this["x_"];
                if (x != null && x != DBNull.Value) Curx_ = Convert.ToInt32(x);
                GetX((int)Move.First);
                SetEnablityButtons();
            }
            AfterSave?.Invoke(this, EventArgs.Empty);
            if ((form as frmBase)?.AutoInsertAfterSave == true) btnInsert_Click(this, EventArgs.Empty);
            return true;
        }

        /// <summary>
        /// Writes the value of the focused control (and its containers) into its row, as leaving
        /// it would: the strip's buttons take no focus, and Mono's Form.Validate does not do it.
        /// </summary>
        void WriteFocusedBindings()
        {
            object old;
            for (Control c = (FindForm() as ContainerControl)?.ActiveControl; c != null; c = (c as ContainerControl)?.ActiveControl)
                foreach (Binding b in c.DataBindings)
                    if (b.DataSourceUpdateMode != DataSourceUpdateMode.Never && !(snapshot.TryGetValue(b, out old) && Equals(old, ControlValue(b))))
                        b.WriteValue();
        }

        /// <summary>The values the bound controls showed when edit mode began.</summary>
        readonly System.Collections.Generic.Dictionary<Binding, object> snapshot = new System.Collections.Generic.Dictionary<Binding, object>();

        static object ControlValue(Binding b)
        {
            try { return b.Control?.GetType().GetProperty(b.PropertyName)?.GetValue(b.Control, null); }
            catch (Exception) { return null; }
        }

        static void EachBinding(Control parent, Action<Binding> act)
        {
            foreach (Control c in parent.Controls)
            {
                foreach (Binding b in c.DataBindings) act(b);
                EachBinding(c, act);
            }
        }

        void TakeSnapshot()
        {
            snapshot.Clear();
            var f = FindForm();
            if (f != null) EachBinding(f, b => { snapshot[b] = ControlValue(b); b.Parse -= ParseGrouped; b.Parse += ParseGrouped; });
        }

        /// <summary>A number shown with group separators ("5,000"): .NET's binding reads it, Mono's converters refuse it.</summary>
        static void ParseGrouped(object sender, ConvertEventArgs e)
        {
            decimal d;
            TypeCode t = e.DesiredType == null ? TypeCode.Empty : Type.GetTypeCode(Nullable.GetUnderlyingType(e.DesiredType) ?? e.DesiredType);
            if (e.Value is string && t >= TypeCode.SByte && t <= TypeCode.Decimal
                && decimal.TryParse((string)e.Value, System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture, out d))
                e.Value = Convert.ChangeType(d, t);
        }

        /// <summary>
        /// Writes into the current row every control bound to Bindingsrc whose value changed since
        /// edit mode began, as .NET's EndEdit does before it ends the edit (Mono's does not): values
        /// set in code on the controls (e.g. by BeforeSave) reach the row, values set in code on the
        /// row stay.
        /// </summary>
        void WriteBindings(Control parent)
        {
            EachBinding(parent, b =>
            {
                if (b.DataSource != bindingsrc || b.DataSourceUpdateMode == DataSourceUpdateMode.Never || !b.IsBinding) return;
                object old;
                if (snapshot.TryGetValue(b, out old) && Equals(old, ControlValue(b))) return;
                try { b.WriteValue(); } catch (Exception) { }
            });
        }

        /// <summary>Leaving a record that is being edited: with AskBeforeSave the user chooses save or discard; without it the edits are discarded.</summary>
        bool LeaveEdit()
        {
            if (!editable) return true;
            if (AskBeforeSave && MsgLib.Question("تغییرات ذخیره شود؟") == DialogResult.Yes) return Save();
            CancelChanges();
            return !editable;
        }

        bool ending;

        void EndEditMode()
        {
            ending = true;
            try { Editable = false; }
            finally { ending = false; }
        }

        /// <summary>Drops the edits; a cancelled new record of a GetX form gives way to the record shown before it.</summary>
        public void CancelChanges()
        {
            bool inserting = btnInsertClicked;
            bindingsrc?.CancelEdit();
            ds?.RejectChanges();
            btnInsertClicked = false;
            EndEditMode();
            if (inserting && !editable && GetX != null) GetX((int)Move.First);
        }

        /// <summary>Deletes the current record after the user agrees, and writes it (UpdateAction).</summary>
        public bool Delete()
        {
            if (bindingsrc == null || bindingsrc.Current == null || !canUser.CanDelete) return false;
            if (CheckDeleteLastArticle != null && !CheckDeleteLastArticle()) return false;
            if (MsgLib.Question("آیا " + RecordFarsi + " جاری حذف شود؟") != DialogResult.Yes) return false;
            bindingsrc.RemoveCurrent();
            if (IsDetail && editable)
            {
                AfterDelete?.Invoke(this, EventArgs.Empty);
                return true;
            }
            try
            {
                if (!Update(CommandKind.Delete)) { ds?.RejectChanges(); return false; }
            }
            catch (Exception ex)
            {
                ds?.RejectChanges();
                Error.Handle("حذف انجام نشد.", ex);
                return false;
            }
            if (GetX != null) { Curx_ = null; GetX((int)Move.Last); }
            SetEnablityButtons();
            AfterDelete?.Invoke(this, EventArgs.Empty);
            return true;
        }

        /// <summary>Reloads: the record on screen through GetX, or every loader of pdats.</summary>
        public void RefreshData()
        {
            if (!LeaveEdit()) return;
            if (GetX != null) GetX((int)Move.First);
            else if (pdats != null) foreach (var o in pdats) o.RefreshTable();
            SetEnablityButtons();
        }

        public void RefreshTable(params string[] tables)
        {
            if (pdats == null) return;
            foreach (var t in tables) pdats[t]?.RefreshTable();
        }
        #endregion

        public void BeginInit() { initializing = true; }

        public void EndInit()
        {
            initializing = false;
            SetEnablityButtons();
        }
    }
}
