// Stand-in for Telerik UI for WinForms (not served): RadMultiColumnComboBox, a text part and a drop-down RadGridView.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.Data;

namespace Telerik.WinControls.UI
{
    public enum SizingMode { None }
    public enum RadDropDownStyle { DropDown, DropDownList }

    /// <summary>The combo's element: drop-down sizing, autocomplete mode and the drop-down grid.</summary>
    public class RadMultiColumnComboBoxElement : RadElement
    {
        internal RadMultiColumnComboBoxElement(RadGridView grid) { EditorControl = grid; }
        public SizingMode DropDownSizingMode { get; set; }
        public AutoCompleteMode AutoCompleteMode { get; set; }
        public RadGridView EditorControl { get; }
    }

    /// <summary>
    /// A text box with a drop-down button; the drop-down shows EditorControl (a RadGridView bound to
    /// DataSource). Picking a row sets SelectedIndex and the text from DisplayMember. Typing with
    /// AutoFilter sets the value of the FilterDescriptors and opens the list; in DropDownList style typing
    /// selects the first row whose display text starts with the typed text.
    /// </summary>
    public class RadMultiColumnComboBox : RadControl
    {
        private readonly TextBox text;
        private readonly Button arrow;
        private readonly ToolStripDropDown dropDown;
        private int selectedIndex = -1;
        private RadDropDownStyle style = RadDropDownStyle.DropDown;
        private string typed = "";
        private bool settingText;

        public RadMultiColumnComboBox()
        {
            var grid = new RadGridView { ReadOnly = true, Size = new Size(300, 160), BindingContext = new BindingContext() };
            grid.Inner.Handle.ToString(); // the drop-down grid binds its rows before it is first shown
            MultiColumnComboBoxElement = new RadMultiColumnComboBoxElement(grid);
            text = new TextBox { BorderStyle = BorderStyle.None, Dock = DockStyle.Fill };
            arrow = new Button { Text = "▾", Dock = DockStyle.Right, Width = 18, TabStop = false, FlatStyle = FlatStyle.Flat };
            arrow.Click += (s, e) => { if (dropDown.Visible) ClosePopup(); else ShowPopup(); };
            var host = new ToolStripControlHost(grid) { AutoSize = false, Margin = Padding.Empty, Padding = Padding.Empty };
            dropDown = new ToolStripDropDown { AutoSize = false, Padding = Padding.Empty };
            dropDown.Items.Add(host);
            grid.Inner.CellClick += (s, e) => { if (e.RowIndex >= 0) { SelectedIndex = e.RowIndex; ClosePopup(); } };
            text.KeyDown += Text_KeyDown;
            text.KeyPress += Text_KeyPress;
            text.TextChanged += (s, e) => { if (!settingText) OnTextChanged(EventArgs.Empty); };
            Controls.Add(text);
            Controls.Add(arrow);
            Padding = new Padding(2);
            Size = new Size(160, 22);
        }

        public RadMultiColumnComboBoxElement MultiColumnComboBoxElement { get; }
        public RadGridView EditorControl => MultiColumnComboBoxElement.EditorControl;
        public bool AutoFilter { get; set; }
        public bool AutoSizeDropDownToBestFit { get; set; }
        public string DisplayMember { get; set; } = "";

        public object DataSource
        {
            get { return EditorControl.DataSource; }
            set { EditorControl.DataSource = value; selectedIndex = -1; SetText(""); }
        }

        public RadDropDownStyle DropDownStyle
        {
            get { return style; }
            set { style = value; text.ReadOnly = value == RadDropDownStyle.DropDownList; text.BackColor = SystemColors.Window; }
        }

        public override string Text { get { return text?.Text ?? ""; } set { if (text != null) text.Text = value; } }

        public int SelectedIndex
        {
            get { return selectedIndex; }
            set
            {
                if (value < -1 || value >= EditorControl.RowCount) throw new ArgumentOutOfRangeException(nameof(value));
                if (value == selectedIndex) return;
                selectedIndex = value;
                if (value >= 0) EditorControl.Rows[value].Cells[0].IsSelected = true;
                SetText(value < 0 ? "" : Convert.ToString(ValueOf(value, DisplayMember)));
                OnSelectedIndexChanged(EventArgs.Empty);
            }
        }

        protected virtual void OnSelectedIndexChanged(EventArgs e) { }

        public void ShowPopup()
        {
            var grid = EditorControl;
            int w = Math.Max(Width, grid.Width);
            dropDown.Size = new Size(w, grid.Height);
            dropDown.Items[0].Size = dropDown.Size;
            dropDown.Show(this, new Point(0, Height));
            text.Focus();
        }

        public void ClosePopup() { dropDown.Close(); }

        private object ValueOf(int row, string member)
        {
            var item = EditorControl.Inner.Rows[row].DataBoundItem;
            if (item == null || string.IsNullOrEmpty(member)) return item;
            var p = TypeDescriptor.GetProperties(item)[member];
            return p == null ? null : p.GetValue(item);
        }

        private void SetText(string value) { settingText = true; try { text.Text = value; text.SelectionStart = text.TextLength; } finally { settingText = false; } }

        private void Text_KeyDown(object sender, KeyEventArgs e)
        {
            int n = EditorControl.RowCount;
            if (e.KeyCode == Keys.Down && e.Alt) { ShowPopup(); e.Handled = true; return; }
            if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up)
            {
                int i = selectedIndex;
                do i += e.KeyCode == Keys.Down ? 1 : -1; while (i >= 0 && i < n && !EditorControl.Inner.Rows[i].Visible);
                if (i >= 0 && i < n) SelectedIndex = i;
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Escape && dropDown.Visible) { ClosePopup(); e.Handled = true; }
            else if (e.KeyCode == Keys.Enter && dropDown.Visible) { ClosePopup(); e.Handled = true; }
            OnKeyDown(e);
        }

        private void Text_KeyPress(object sender, KeyPressEventArgs e)
        {
            OnKeyPress(e);
            if (e.Handled || char.IsControl(e.KeyChar) && e.KeyChar != '\b') return;
            if (style == RadDropDownStyle.DropDownList)
            {
                typed = e.KeyChar == '\b' ? (typed.Length > 0 ? typed.Substring(0, typed.Length - 1) : "") : typed + e.KeyChar;
                for (int i = 0; i < EditorControl.RowCount; i++)
                    if (Convert.ToString(ValueOf(i, DisplayMember)).StartsWith(typed, StringComparison.CurrentCultureIgnoreCase)) { SelectedIndex = i; break; }
                e.Handled = true;
            }
            else if (AutoFilter)
            {
                BeginInvoke((MethodInvoker)(() =>
                {
                    foreach (var f in EditorControl.FilterDescriptors) f.Value = text.Text;
                    if (!dropDown.Visible) ShowPopup();
                }));
            }
        }

        protected override void OnLeave(EventArgs e) { base.OnLeave(e); typed = ""; }
        protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); text.Focus(); }
        protected override void OnFontChanged(EventArgs e) { base.OnFontChanged(e); Height = text.PreferredHeight + Padding.Vertical; }

        protected override void Dispose(bool disposing)
        {
            if (disposing) dropDown.Dispose();
            base.Dispose(disposing);
        }
    }
}
