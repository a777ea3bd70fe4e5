/*
 * A Windows Forms combo box that draws each DataRowView item as up to four text columns, narrows
 * its BindingSource as the user types, and can switch into a read-only display mode. A key press
 * goes through KeyPress, which rebuilds the would-be text, turns each space-separated word into a
 * LIKE clause over the display columns, and writes that into BindingSource.Filter together with
 * FilterAddOn. When the list closes, OnDropDownClosed drops the typing filter and restores the
 * selected value. WndProc moves the list window according to DropDownAlignment, and DrawItem lays
 * out the columns in the same direction. When the binding context changes, a blank row can be
 * appended to the underlying DataTable once DataSource, DisplayMember and ValueMember are all set.
 */
namespace Components
{
    using Components;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using Telerik.WinControls.UI;
    using Telerik.WinControls;

    public class MultiColumnComboBoxPro : ComboBox
    {
        #region Vars
        private const uint WM_CTLCOLORLISTBOX = 308u;
        /// <summary>
        /// Same bit value as the 1U flag passed to SetWindowPos in WndProc, which moves the list
        /// without resizing it.
        /// </summary>
        private const int SWP_NOSIZE = 1;
        /// <summary>
        /// Backing field of ReadOnly; the property setter also changes style, colours and height.
        /// </summary>
        [Browsable(true), Category("obnenia"), DefaultValue(true)]
        private bool readOnly;
        [Browsable(true), Category("obnenia"), DefaultValue(false)]
        private bool autodropdown;
        /// <summary>
        /// Backing field of InFiltering; KeyPress sets it true while it rebuilds the BindingSource
        /// filter.
        /// </summary>
        private bool inFiltering;
        #endregion
        #region user32
        /// <summary>
        /// Win32 call used by WndProc to move the drop-down list window to a computed screen
        /// position.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern bool SetWindowPos(
            IntPtr hWnd,
            IntPtr hWndInsertAfter,
            int X,
            int Y,
            int cx,
            int cy,
            uint uFlags
        );
        #endregion

        public bool AutoWidthDropDown
        {
            get; set;
        }
        /// <summary>
        /// Read by WndProc to shift the list horizontally and by DrawItem to order the columns;
        /// Right places the first column at the right-hand end.
        /// </summary>
        public MultiColumnComboBox.DropDownAlignments DropDownAlignment
        {
            get; set;
        }
        #region DisplayBehavior
        /// <summary>
        /// When the list box asks for its colours (message value 308, the same value as
        /// WM_CTLCOLORLISTBOX), LParam is the list window's handle, and the list is moved just
        /// below the control. Left keeps the control's left edge. Middle shifts left by half the
        /// extra width and Right by all of it. For example, with Width 200 and DropDownWidth 300,
        /// Middle moves x left by 50 and Right by 100, so the right edges line up.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == 308L)
            {
                Point mm = this.PointToScreen(new
                    Point(
                    0, this.Height));
                int x = mm.X;
                if (this.DropDownAlignment == MultiColumnComboBox.DropDownAlignments.Middle)
                    x -= (this.DropDownWidth - this.Width) / 2;
                else if (this.DropDownAlignment == MultiColumnComboBox.DropDownAlignments.Right)
                    x -= this.DropDownWidth - this.Width;

                int y = mm.Y;


                // Passing flag 1 keeps the list's current size, so the zero width and height are
                // ignored.
                MultiColumnComboBoxPro.SetWindowPos(m.LParam,
                    IntPtr.Zero,
                    x, y, 0, 0, 1U);
            }

            // The base handler still runs so the colour message gets its normal answer after the
            // move.
            base.WndProc(ref m);
        }
        protected override void OnDropDown(EventArgs e)
        {

            base.OnDropDown(e);

        }
        /// <summary>
        /// When true, Enter with text that the selected row's display value does not contain raises
        /// OnF3.
        /// </summary>
        [Browsable(true), Category("obnenia"), DefaultValue(false)]
        public bool ActF3OnEnterIFNotInList { get; set; }

        /// <summary>
        /// Raised with null sender and null arguments, both by F3 in editable mode and by the Enter
        /// rule in KeyDown.
        /// </summary>
        public event EventHandler OnF3;
        /// <summary>
        /// Raised on every Return that reaches the end of KeyDown; handlers receive null for both
        /// sender and arguments.
        /// </summary>
        public event CancelEventHandler OnEnterPress;
        /// <summary>
        /// Rewritten on every KeyDown that gets past the read-only block: true only for Return with
        /// no modifier key held.
        /// </summary>
        public bool EnterPressed = false;
        #endregion
        #region Variables
        /// <summary>
        /// True only while FormattingEnabled is being switched on; during that time the
        /// SelectedIndex setter changes the index only if Text is not empty.
        /// </summary>
        private bool IsChangingFormattingEnabled = false;
        /// <summary>
        /// Escape puts this text back into the box before KeyPress returns.
        /// </summary>
        private string FirstValue = "";
        /// <summary>
        /// Backing of WithEmptyRow; when true, OnBindingContextChanged calls AddEmptyItem.
        /// </summary>
        public bool AddEmptyRow = false;
        private bool hasShortcut = false;
        #endregion
        #region ctor
        /// <summary>
        /// Setting ReadOnly to false first runs its setter, which sets the DropDown style and
        /// window colours. OwnerDrawFixed makes DrawItem paint every list row. AutoComplete is
        /// turned off so that only KeyPress narrows the list, and any exception from those two
        /// settings is ignored.
        /// </summary>
        public MultiColumnComboBoxPro()
        {
            this.ReadOnly = false;
            DrawMode = DrawMode.OwnerDrawFixed;
            this.Enter += new EventHandler(MultiColumnComboBoxPro_Enter);
            this.KeyPress += new KeyPressEventHandler(MultiColumnComboBoxPro_KeyPress);
            this.KeyDown += new KeyEventHandler(MultiColumnComboBoxPro_KeyDown);
            DrawItem += new DrawItemEventHandler(MultiColumnComboBoxPro_DrawItem);
            this.IntegralHeight = false;
            try
            {
                this.AutoCompleteMode = AutoCompleteMode.None;
                this.AutoCompleteSource = AutoCompleteSource.None;
            }
            catch { }
        }

      
        /// <summary>
        /// Column names for the second to fourth columns; a null or empty name draws a blank column
        /// and leaves that column out of the typing filter.
        /// </summary>
        public string DisplayMember2 { get; set; }
        public string DisplayMember3 { get; set; }
        public string DisplayMember4 { get; set; }

        /// <summary>
        /// Null or negative searches every display column. A value of 0 to 3 keeps only the clause
        /// for that column, where 0 is DisplayMember and 1 to 3 are DisplayMember2 to
        /// DisplayMember4.
        /// </summary>
        public int? FilterWithDisplayMemberIndex { get; set; }

        /// <summary>
        /// The first column is as wide as the control and the second uses Col2Widht. Without
        /// DisplayMember4 the third takes the rest; otherwise the third uses Col3Widht and the
        /// fourth takes the rest. For example, with a row 400 wide, Width 150, Col2Widht 100 and no
        /// fourth column, the third column is 150 wide and the fourth 0. Right alignment then gives
        /// the fourth 0–0, the third 0–150, the second 150–250 and the first 250–400.
        /// </summary>
        private void MultiColumnComboBoxPro_DrawItem(object cmb, DrawItemEventArgs args)
        {


            // Index is -1 when there is no item to paint, so return before indexing Items.
            if (args.Index == -1) return;
            args.DrawBackground();
            // Items must be DataRowView; an unset DisplayMember2..4 draws an empty column.
            var castedItem = (DataRowView)(this.Items[args.Index]);
            var item = castedItem[this.DisplayMember].ToString();
            var item2 = (DisplayMember2 ?? "") == "" ? "" : castedItem[DisplayMember2].ToString();
            var item3 = (DisplayMember3 ?? "") == "" ? "" : castedItem[DisplayMember3].ToString();
            var item4 = "";
            if ((DisplayMember4 ?? "") != "") item4 = castedItem[DisplayMember4].ToString();
            // The first column always matches the control's own width, whatever Col1Widht was set
            // to before.
            Col1Widht = this.Width;
            var bound = args.Bounds;
            bound.Width =Col1Widht;
            if (this.DropDownAlignment == MultiColumnComboBox.DropDownAlignments.Left)
                bound.X = 0;
            var bound2 = args.Bounds;
            var bound3 = args.Bounds;
            var bound4 = args.Bounds;
            bound2.Width= Col2Widht  ;
            if (DisplayMember4 != null && DisplayMember4 != "")
                bound3.Width = Col3Widht;
            else
                bound3.Width = args.Bounds.Width - Col1Widht - Col2Widht;
            if (DisplayMember4 != null && DisplayMember4 != "")
                bound4.Width =  args.Bounds.Width - Col1Widht - Col2Widht - Col3Widht;
            else
                bound4.Width = 0;

            // Right alignment lays the columns out from the left in reverse order, so the first
            // column ends up at the right edge; otherwise the first starts at 0.
            if (this.DropDownAlignment == MultiColumnComboBox.DropDownAlignments.Right)
            {
                bound4.X = 0;
                bound3.X = bound4.Right;
                bound2.X = bound3.Right;
                bound.X = bound2.Right;
            }
            else
            {
                bound.X = 0;
                bound2.X = bound.Right;
                bound3.X = bound2.Right;
                bound4.X = bound3.Right;
            }

            using (SolidBrush ss = new SolidBrush(args.ForeColor))
            {
                // All columns are drawn with right-to-left string formatting.
                args.Graphics.DrawString(item, args.Font, ss ,bound,new StringFormat(StringFormatFlags.DirectionRightToLeft));
            }
            // The separator goes on the side of the column that faces the next column, and runs
            // from y 0 to the bottom of this row.
            var borderX = this.DropDownAlignment == MultiColumnComboBox.DropDownAlignments.Right ? bound.Left : bound.Right;
            using (Pen p = new Pen(Color.DarkGray))
            {
                args.Graphics.DrawLine(p, borderX, 0, borderX, bound.Bottom);
            }


            // The extra columns use a font fitted to their width, while the first column keeps the
            // item font.
            var resizedFont = GetCorrectFont(args.Graphics, item2, bound2.Size, args.Font);


            using (SolidBrush ss = new SolidBrush(args.ForeColor))
            {
                args.Graphics.DrawString(item2, resizedFont, ss, bound2, new StringFormat(StringFormatFlags.DirectionRightToLeft));
            }
            var borderX2 = this.DropDownAlignment == MultiColumnComboBox.DropDownAlignments.Right ? bound2.Left : bound2.Right;
            using (Pen p = new Pen(Color.DarkGray))
            {
                args.Graphics.DrawLine(p, borderX2,0, borderX2, bound2.Bottom);
            }

            
            resizedFont = GetCorrectFont(args.Graphics, item3, bound3.Size, args.Font);
            
            using (SolidBrush ss = new SolidBrush(args.ForeColor))
            {
                args.Graphics.DrawString(item3, resizedFont, ss, bound3, new StringFormat(StringFormatFlags.DirectionRightToLeft));
            }



            // The third separator and the fourth column are drawn only when DisplayMember4 is set,
            // which matches the zero width given to the fourth column otherwise.
            if (DisplayMember4 != null && DisplayMember4 != "")
            {
                var borderX3 = this.DropDownAlignment == MultiColumnComboBox.DropDownAlignments.Right ? bound3.Left : bound3.Right;
                using (Pen p = new Pen(Color.DarkGray))
                {
                    args.Graphics.DrawLine(p, borderX3, 0, borderX3, bound3.Bottom);
                }

                resizedFont = GetCorrectFont(args.Graphics, item4, bound4.Size, args.Font);

                using (SolidBrush ss = new SolidBrush(args.ForeColor))
                {
                    args.Graphics.DrawString(item4, resizedFont, ss, bound4, new StringFormat(StringFormatFlags.DirectionRightToLeft));
                }
            }
        }


        /// <summary>
        /// Scales the font size by the ratio of the usable width (column width minus 2) to the
        /// measured text width, truncates it, and clamps it to 9–11 points. For example, text
        /// measuring 200 at 10pt in a 102-wide column gives ratio 0.5 and size 5, which is clamped
        /// to 9; a 402-wide column gives 20, which becomes 11. Only the font name and size are
        /// carried over, not the style.
        /// </summary>
        private Font GetCorrectFont(Graphics graphic, string text, Size maxStringSize, Font labelFont)
        {
            var size = graphic.MeasureString(text, labelFont);
            Font font = new Font(labelFont.Name, labelFont.Size);
            var ratio = (maxStringSize.Width  - 2) / size.Width;
            float new_size = (int)(font.Size * ratio);
            font = new Font(labelFont.Name, Math.Min(Math.Max(new_size, 9), 11));
            size = graphic.MeasureString(text, font);
            return font;
        }

        public int Col1Widht { get; set; }
        /// <summary>
        /// Pixel widths of the second and third columns; the fourth column gets whatever width is
        /// left.
        /// </summary>
        public int Col2Widht { get; set; }
        public int Col3Widht { get; set; }
        public int Col4Widht { get; set; }
        /// <summary>
        /// Returns an empty string when nothing is selected; otherwise returns the DisplayMember2
        /// field of the selected DataRowView as text.
        /// </summary>
        public string SelectedCol2Text
        {
            get
            {
                if (this.SelectedItem == null) return "";
                return (this.SelectedItem as DataRowView)[DisplayMember2].ToString();

            }
        }

        /// <summary>
        /// Same setup as the parameterless constructor, plus registration with the designer
        /// container; the handlers attached are the same.
        /// </summary>
        public MultiColumnComboBoxPro(System.ComponentModel.IContainer container)
        {
            container.Add(this);
            this.ReadOnly = false;
            this.IntegralHeight = false;
            try
            {

                this.AutoCompleteMode = AutoCompleteMode.None;
                this.AutoCompleteSource = AutoCompleteSource.None;
            }
            catch { }
            this.DrawItem += new DrawItemEventHandler(MultiColumnComboBoxPro_DrawItem);
            this.Enter += new EventHandler(MultiColumnComboBoxPro_Enter);
            this.KeyPress += new KeyPressEventHandler(MultiColumnComboBoxPro_KeyPress);
            this.KeyDown += new KeyEventHandler(MultiColumnComboBoxPro_KeyDown);
            DrawMode = DrawMode.OwnerDrawFixed;
        }

        /// <summary>
        /// Switches FormattingEnabled on except when ValueMember is exactly "xCode_". The
        /// IsChangingFormattingEnabled bracket stops the SelectedIndex setter from changing the
        /// index during the switch while Text is empty.
        /// </summary>
        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            if (this.ValueMember == "xCode_") return;
            this.IsChangingFormattingEnabled = true;
            if (!this.FormattingEnabled)
                this.FormattingEnabled = true;
            this.IsChangingFormattingEnabled = false;
        }

        /// <summary>
        /// Turns formatting on for an editable box and resets the list height to 106 pixels on each
        /// entry. It sets the first binding's DataSourceNullValue to DBNull, so a cleared selection
        /// writes DBNull back to the source. When AutoDropDown is set and the box is editable, it
        /// also opens the list.
        /// </summary>
        private void MultiColumnComboBoxPro_Enter(object sender, EventArgs e)
        {

            if (!this.FormattingEnabled && !ReadOnly)
            {
                this.IsChangingFormattingEnabled = true;
                if (!this.FormattingEnabled)
                    this.FormattingEnabled = true;
                this.IsChangingFormattingEnabled = false;
            }
            this.IntegralHeight = false;
            DropDownHeight = 106;

            this.UseWaitCursor = false;

            if (this.DataBindings.Count > 0) this.DataBindings[0].DataSourceNullValue = DBNull.Value;
            if (!ReadOnly)
                if (AutoDropDown)
                DroppedDown = true;
        }
        /// <summary>
        /// Changing DropDownStyle can lose the selection, so both branches save SelectedValue,
        /// turning null into DBNull, and assign it back after the style change. Editable mode uses
        /// the DropDown style and window colours. Read-only mode uses the Simple style with control
        /// colours and a height fitted to the font.
        /// </summary>
        public bool ReadOnly
        {
            get
            {
                return readOnly;
            }
            set
            {
                readOnly = value;
                if (!value)
                {
                    this.ForeColor = SystemColors.WindowText;
                    object id_bnk1 = (this.SelectedValue == null) ? DBNull.Value : this.SelectedValue;
                    this.DropDownStyle = ComboBoxStyle.DropDown;
                    this.SelectedValue = id_bnk1;
                    this.BackColor = SystemColors.Window;
                    GetHeight = this.Height;
                }
                else
                {
                    this.ForeColor = SystemColors.InfoText;
                    object id_bnk2 = null;
                    try
                    {
                        id_bnk2 = (this.SelectedValue == null) ? DBNull.Value : this.SelectedValue;
                    }
                    catch (Exception)
                    {
                    }
                    this.DropDownStyle = ComboBoxStyle.Simple;

                    // The height is the measured height of a fixed sample string in the current
                    // font plus 7; for example, a measured 18.4 gives 25.
                    this.Height = (int)CreateGraphics().MeasureString("یا علی", Font).Height + 7;


                    this.SelectedValue =id_bnk2 == null ? DBNull.Value : id_bnk2;
                    this.BackColor = SystemColors.Control;
                }
            }
        }

        /// <summary>
        /// Recomputes the height with the same formula as read-only mode, whatever mode the box is
        /// in.
        /// </summary>
        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            this.Height = (int)CreateGraphics().MeasureString("یا علی", Font).Height + 7;
        }
        /// <summary>
        /// Read only by the Enter handler, which opens the list on focus when the box is editable.
        /// </summary>
        public bool AutoDropDown
        {
            get
            {
                return autodropdown;
            }
            set
            {
                autodropdown = value;
            }
        }
        public bool WithEmptyRow { get { return AddEmptyRow; } set { AddEmptyRow = value; } }
        /// <summary>
        /// In read-only mode a key passes only if it is F1–F12 (112–123), is pressed with a
        /// modifier, or is Return, and is not Up. Down is always blocked. A blocked key returns
        /// before EnterPressed is updated. In editable mode F3 raises OnF3.
        /// </summary>
        private void MultiColumnComboBoxPro_KeyDown(object sender, KeyEventArgs e)
        {
            if (ReadOnly)
            {
                if (!(((e.KeyValue >= 112 && e.KeyValue <= 123) || Control.ModifierKeys != Keys.None || e.KeyCode == Keys.Return) && e.KeyCode != Keys.Up) || (e.KeyCode == Keys.Down))
                {
                    e.SuppressKeyPress = true;
                    e.Handled = true;
                    return;
                }
            }
            else
            {
                if (e.KeyCode == Keys.F3)
                    if (OnF3 != null)
                        OnF3(null, null);
            }
            EnterPressed = e.KeyCode == Keys.Return && Control.ModifierKeys == Keys.None;
            if (e.KeyCode == Keys.Return)
            {
                // Re-raises SelectedIndexChanged when index 0 is selected, so handlers run on
                // Enter even though the index did not change.
                if (!ReadOnly)
                    if (SelectedIndex == 0)
                        this.OnSelectedIndexChanged(e);

                // OnF3 fires only for non-empty text that is either unmatched by a selection or
                // not contained in the selected row's DisplayMember value, using a case-sensitive
                // Contains.
                if (ActF3OnEnterIFNotInList)
                    if (Text != "")
                        if (SelectedItem == null || !(SelectedItem as DataRowView).Row[this.DisplayMember].ToString().Contains(Text))
                            if (OnF3 != null)
                                OnF3(null, null);
                if (OnEnterPress != null)
                {
                    OnEnterPress(null, null);
                }

            }
        }
        public event EventHandler OnFilterChanged;
        /// <summary>
        /// The setter ignores repeated values, so OnFilterChanged fires once per real change, with
        /// this as sender and null arguments.
        /// </summary>
        public bool InFiltering
        {
            get { return this.inFiltering; }
            set
            {
                if (this.inFiltering == value) return;
                this.inFiltering = value;
                if (OnFilterChanged != null)
                    OnFilterChanged(this, null);
            }
        }
        /// <summary>
        /// Extra filter expression added after the typing filter, and used as the whole filter when
        /// typing is cleared and when the list closes. When it is null, " 1=1" is used with typed
        /// text and "" otherwise.
        /// </summary>
        public string FilterAddOn { get; set; }
        /// <summary>
        /// Wraps *, %, [ and ] in brackets so DataColumn LIKE treats them as plain characters, and
        /// doubles single quotes for the string literal. For example, "50%'s" becomes "50[%]''s".
        /// </summary>
        private static string EscapeLikeValue(string value)
        {
            string result = "";
            foreach (char c in value)
                result += (c == '*' || c == '%' || c == '[' || c == ']') ? "[" + c + "]" : (c == '\'' ? "''" : c.ToString());
            return result;
        }
        /// <summary>
        /// The handler returns at once when Control, Alt or Shift alone is held; unmodified keys
        /// and combined modifiers go on.
        /// </summary>
        private void MultiColumnComboBoxPro_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!(Control.ModifierKeys != Keys.Control && Control.ModifierKeys != Keys.Alt) || Control.ModifierKeys == Keys.Shift) return;
            if (ReadOnly)
            {
                e.Handled = true;
                return;
            }

            // Escape puts FirstValue back, and both Escape and Enter then return without
            // filtering.
            if (e != null && e.KeyChar == 27)
            {
                this.Text = FirstValue;
            }
            if (e.KeyChar == 13) return;
            if (e.KeyChar == 27) return;
            // Filtering works only through a BindingSource DataSource; any other source leaves
            // typing to the base control.
            var bs = this.DataSource as System.Windows.Forms.BindingSource;
            if (bs == null) return;
            // Strips a "Table." prefix, so "Customers.Name" becomes "Name"; with no dot, IndexOf
            // gives -1 and the whole name is kept.
            var DisplayMemberForFilter = this.DisplayMember.Substring(this.DisplayMember.IndexOf(".") + 1);
            var ValueMemberForFilter = this.ValueMember.Substring(this.ValueMember.IndexOf(".") + 1);
            if (this.DisplayMember == "") return;
            int cursorPos = -1;
            // The list is opened before the filter is applied, so the narrowed rows show as the
            // user types.
            this.DroppedDown = true;
            if (e.KeyChar != 8)
            {
                try
                {
                    // The typed character replaces the selection. For example, with Text
                    // "abcde" and "de" selected, the text is cut at 3.
                    cursorPos = this.SelectionStart;

                }
                catch
                {
                    cursorPos = 0;
                }
            }
            else
            {
                try
                {
                    // With a selection, Backspace cuts one before the selection's start, counted
                    // from the end of the text. For example, with "abcde" and "de" selected, 5 - 2
                    // - 1 = 2 and the last branch below keeps "ab".
                    if (this.SelectedText.Length > 0)
                    {
                        cursorPos = this.Text.Length - this.SelectedText.Length - 1;
                    }
                    else
                    {
                        cursorPos = this.SelectionStart - 1;
                        if (cursorPos < 0) cursorPos = 0;
                    }
                }
                catch
                {
                    return;
                }
            }
            // Clamped so that the Substring calls below never start at a negative index.
            cursorPos = cursorPos < 0 ? 0 : cursorPos;


            string charEntered = "";
            if (e.KeyChar != 13 && e.KeyChar != 8) charEntered = e.KeyChar.ToString();
            string newValue = "";
            // There are several ways to build the new text. Backspace with no selection removes the
            // character before the caret. A space with no selection is inserted at the caret.
            // Other characters replace the selection at cursorPos, and any other Backspace
            // truncates at cursorPos.
            if (e.KeyChar == 8 && this.Text.Length >= this.SelectionStart && this.SelectionStart > 0 && this.SelectedText == "")
                newValue = this.Text.Substring(0, this.SelectionStart - 1) + this.Text.Substring(this.SelectionStart);
            else if (e.KeyChar == ' ' && this.SelectionLength == 0)
                newValue = this.Text.Substring(0, this.SelectionStart) + charEntered + this.Text.Substring(this.SelectionStart);
            else if (e.KeyChar != 8)
                newValue = this.Text.Substring(0, cursorPos) + charEntered + this.Text.Substring(this.SelectionStart + this.SelectionLength);
            else
                newValue = this.Text.Substring(0, cursorPos) + charEntered;

            var z = newValue;
            // Saved before Text is replaced, so the caret can later be placed just after the typed
            // character.
            int cursorPosSave = this.SelectionStart;
            this.InFiltering = true;
            try
            {

                // Each space-separated word must match (AND), and within a word any included
                // column may match (OR). For example, "ab cd" over Name and Code gives "(Name like
                // '%ab%' OR Code like '%ab%')AND (Name like '%cd%' OR Code like '%cd%')". Two
                // spaces in a row produce an empty word, whose '%%' pattern matches any non-null
                // value.
                var filterValues = newValue.Split(' ');
                string filter = "";
                // When the display column is not a string, every clause wraps its column in
                // Convert(..., 'System.String'), so numbers and dates can be matched as text.
                if (this.dt.Columns[DisplayMemberForFilter].DataType != System.Type.GetType("System.String"))
                {
                    foreach (var val1 in filterValues)
                    {
                        var likeValue = EscapeLikeValue(val1);
                        filter += "AND (";
                        filter +=
                            (FilterWithDisplayMemberIndex >= 0 && FilterWithDisplayMemberIndex != 0 ? "" : " Convert(" + DisplayMemberForFilter + ", 'System.String') like '%" + likeValue + "%' OR ")
                            +
                            ((DisplayMember2 ?? "") == "" ? "" : (FilterWithDisplayMemberIndex >= 0 && FilterWithDisplayMemberIndex != 1 ? "" : " Convert(" + DisplayMember2 + ", 'System.String') like '%" + likeValue + "%' OR "))
                            +
                            ((DisplayMember3 ?? "") == "" ? "" : (FilterWithDisplayMemberIndex >= 0 && FilterWithDisplayMemberIndex != 2 ? "" : " Convert(" + DisplayMember3 + ", 'System.String') like '%" + likeValue + "%' OR "))
                            +
                            ((DisplayMember4 ?? "") == "" ? "" : (FilterWithDisplayMemberIndex >= 0 && FilterWithDisplayMemberIndex != 3 ? "" : " Convert(" + DisplayMember4 + ", 'System.String') like '%" + likeValue + "%' OR "));
                        // Removes the trailing " OR " left by the last included clause.
                        if (filter.EndsWith(" OR "))
                            filter = filter.Substring(0, filter.Length - 4);
                        filter += ")";
                    }
                }
                else
                {
                    foreach (var val1 in filterValues)
                    {
                        var likeValue = EscapeLikeValue(val1);
                        filter += "AND (";
                        filter +=
                            (FilterWithDisplayMemberIndex >= 0 && FilterWithDisplayMemberIndex != 0 ? "" : DisplayMemberForFilter + " like '%" + likeValue + "%' OR ")
                            +
                            ((DisplayMember2 ?? "") == "" ? "" : (FilterWithDisplayMemberIndex >= 0 && FilterWithDisplayMemberIndex != 1 ? "" : DisplayMember2 + " like '%" + likeValue + "%' OR "))
                            +
                            ((DisplayMember3 ?? "") == "" ? "" : (FilterWithDisplayMemberIndex >= 0 && FilterWithDisplayMemberIndex != 2 ? "" : DisplayMember3 + " like '%" + likeValue + "%' OR "))
                            +
                            ((DisplayMember4 ?? "") == "" ? "" : (FilterWithDisplayMemberIndex >= 0 && FilterWithDisplayMemberIndex != 3 ? "" : DisplayMember4 + " like '%" + likeValue + "%' OR "));
                        if (filter.EndsWith(" OR "))
                            filter = filter.Substring(0, filter.Length - 4);
                        filter += ")";
                    }
                }
                // Drops the leading "AND " of the first word's group.
                filter = filter.Substring(4);
                // There are three cases: typed text applies the word filter plus FilterAddOn;
                // empty text with a filter in place falls back to FilterAddOn alone; empty text
                // with no filter returns early, and Backspace at the start also clears the
                // selection.
                if (newValue != "") bs.Filter = "(" + filter + ") AND " + (this.FilterAddOn ?? " 1=1"); else
                if (bs.Filter != "") bs.Filter = (this.FilterAddOn ?? ""); else
                {
                    if (cursorPos == 0 && e.KeyChar == 8)
                        this.SelectedIndex = -1;
                    return;
                }
                // Sorts by the display column whenever a filter was applied and the sort differs.
                if (bs.Sort != DisplayMemberForFilter)
                    bs.Sort = DisplayMemberForFilter;

            }
            catch
            {
            }

            InFiltering = false;
            // When rows remain, a typed character is written into Text and marked handled so it is
            // not inserted twice. The caret goes one past the saved position, and Select's
            // over-long length highlights the rest. Backspace to empty clears SelectedValue
            // without marking the key handled.
            if (bs.Count > 0)
            {
                if (e.KeyChar != 8)
                {
                    this.Text = newValue;
                    e.Handled = true;

                    Select(cursorPosSave + 1, this.Text.Length);
                }
                else
                {
                    if (newValue == "")
                    {
                        this.SelectedValue = System.DBNull.Value;
                    }
                    else
                    {
                        e.Handled = true;
                        this.Text = newValue;
                        Select(cursorPos, this.Text.Length);
                    }
                }
            }
            else
            {
                // With no matching rows the new text is kept anyway, for Backspace too, and the
                // caret goes one past its saved position.
                this.Text = newValue;
                e.Handled = true;

                Select(cursorPosSave + 1, this.Text.Length);
            }

        }
        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
        }
        [DefaultValue(false)]
        public bool WithItemsShortCut
        {
            get
            {
                return hasShortcut;
            }
            set
            {
                hasShortcut = value;
            }
        }
        /// <summary>
        /// WParam is compared with virtual-key codes. Return (13) commits the highlighted index by
        /// assigning SelectedItem. Backspace at caret 0 while the list is open is swallowed. Up
        /// (38) and Down (40) select all the text, and when exactly one item is left, its display
        /// text is copied in.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            int value = msg.WParam.ToInt32();
            if (value == 13)
            {
                int n = SelectedIndex;
                if (n > -1 && Items.Count > 0) SelectedItem = Items[n];
            }
            if (this.DroppedDown && this.SelectionStart == 0 && keyData == Keys.Back && value != 27)
                return true;
            if ((value == 38) || (value == 40))
            {
                SelectAll();
                if (Items.Count == 1) Text = (Items[0] as DataRowView).Row[this.DisplayMember].ToString();
            }

            // With shortcuts on, the top-row or keypad digits 1–9 pick item number - 1 and consume
            // the key. For example, pressing 3 with five items selects index 2; with two items the
            // key goes on to the base handler.
            if (!WithItemsShortCut) return base.ProcessCmdKey(ref msg, keyData);

            int number = -1;
            switch ((Keys)value)
            {
                case Keys.NumPad1:
                    number = 1;
                    break;
                case Keys.D1:
                    number = 1;
                    break;
                case Keys.NumPad2:
                    number = 2;
                    break;
                case Keys.D2:
                    number = 2;
                    break;
                case Keys.NumPad3:
                    number = 3;
                    break;
                case Keys.D3:
                    number = 3;
                    break;
                case Keys.NumPad4:
                    number = 4;
                    break;
                case Keys.D4:
                    number = 4;
                    break;
                case Keys.NumPad5:
                    number = 5;
                    break;
                case Keys.D5:
                    number = 5;
                    break;
                case Keys.NumPad6:
                    number = 6;
                    break;
                case Keys.D6:
                    number = 6;
                    break;
                case Keys.NumPad7:
                    number = 7;
                    break;
                case Keys.D7:
                    number = 7;
                    break;
                case Keys.NumPad8:
                    number = 8;
                    break;
                case Keys.D8:
                    number = 8;
                    break;
                case Keys.NumPad9:
                    number = 9;
                    break;
                case Keys.D9:
                    number = 9;
                    break;
                default:
                    break;
            }
            if (number - 1 > -1 && number - 1 < this.Items.Count)
            {
                this.SelectedIndex = number - 1;
                this.SelectedItem = this.Items[number - 1];
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        public override Font Font
        {
            get
            {
                return base.Font;
            }
            set
            {
                base.Font = value;
            }
        }
        /// <summary>
        /// Nothing happens in the designer or until DataSource, DisplayMember and ValueMember are
        /// all set, so even the base binding waits for them. An unfocused box then moves its caret
        /// to the end of the text.
        /// </summary>
        protected override void OnBindingContextChanged(EventArgs e)
        {
            if (this.DesignMode) return;
            if (this.DataSource == null || this.DisplayMember == "" || this.ValueMember == "") return;



            base.OnBindingContextChanged(e);
            if (!this.Focused)
            {
                this.SelectionStart = this.Text.Length;
            }
            // ValueColumn is filled only by AddEmptyItem, so this check for an existing blank row
            // runs only after an earlier call.
            if (ValueColumn != "" && Items.Count != 0)
            {

                // isnull(col,0) = 0 matches null and zero values alike, so an existing row whose
                // value is 0 (or '' for string columns) counts as the empty row.
                string filter = "";
                if (this.dt.Columns[ValueColumn].DataType != System.Type.GetType("System.String"))
                    filter = "isnull(" + ValueColumn + ",0) = 0";
                else
                    filter = "isnull(" + ValueColumn + ",'') = ''";
                if (this.dt.Select(filter).Length != 0)
                {
                    EmptyItemAdded = true;
                    return;
                }
            }
            if (this.WithEmptyRow) AddEmptyItem();
        }

        /// <summary>
        /// Finds the table behind DataSource. A DataSet table is named by the DisplayMember prefix
        /// or the DataMember. A BindingSource over a DataView returns the view's underlying
        /// table.
        /// </summary>
        System.Data.DataTable dt
        {
            get
            {
                if (this.DataSource is DataSet)
                    return (((DataSet)this.DataSource).Tables[this.DisplayMember.Substring(0, this.DisplayMember.IndexOf("."))]);
                else if (this.DataSource is BindingSource)
                {

                    object dt_ = (this.DataSource as BindingSource).DataSource;
                    var bindingSource = (this.DataSource as BindingSource);
                    if (dt_ is System.Data.DataSet)
                        return ((DataSet)dt_).Tables[(this.DataSource as BindingSource).DataMember];
                    else if (bindingSource.List is DataView)
                        return (bindingSource.List as DataView).Table;
                    else
                        return null;
                }
                else if (this.DataSource is DataTable) return (DataTable)this.DataSource;
                else return null;
            }
        }
        /// <summary>
        /// Runs its work only once, as guarded by EmptyItemAdded. If the table already has a null,
        /// zero or empty value row, that row is reused. Otherwise every column of the shared table
        /// loses AutoIncrement and is made to allow DBNull, so that an all-DBNull row can be added.
        /// The row is added to the table itself, so every view bound to that table sees it.
        /// </summary>
        public void AddEmptyItem()
        {
            if (this.EmptyItemAdded)
                return;
            ValueColumn = this.ValueMember.Substring(this.ValueMember.IndexOf(".") + 1);
            filter = "";
            if (this.dt.Columns[ValueColumn].DataType != System.Type.GetType("System.String"))
                filter = "isnull(" + ValueColumn + ",0) = 0";
            else
                filter = "isnull(" + ValueColumn + ",'') = ''";
            if (this.dt.Select(filter).Length != 0)
            {
                EmptyItemAdded = true;
                return;
            }

            System.Data.DataRow newRow = this.dt.NewRow();
            foreach (DataColumn column in dt.Columns)
            {
                if (column.AutoIncrement)
                    column.AutoIncrement = false;
                if (!column.AllowDBNull)
                    column.AllowDBNull = true;
                newRow[column.ColumnName] = DBNull.Value;
            }
            this.dt.Rows.Add(newRow);
            EmptyItemAdded = true;
        }
        /// <summary>
        /// When true, SelectedIndex assignments are ignored.
        /// </summary>
        private bool StopChanging = false;
        /// <summary>
        /// The getter reports -1 for an empty list even if the base index is not negative. The
        /// setter ignores repeated values and empty lists, and swallows exceptions from the base
        /// control. Afterwards, on the UI thread and when unfocused, the caret goes back to the
        /// start so the beginning of the text is visible.
        /// </summary>
        public override int SelectedIndex
        {
            get
            {
                if (base.SelectedIndex < 0) return -1;
                if (this.Items.Count == 0) return -1;
                return base.SelectedIndex;
            }
            set
            {
                try
                {
                    if (StopChanging) return;
                    if (base.SelectedIndex == value) return;
                    if (this.Items.Count == 0)
                        return;
                    if (Items.Count > 0)
                    {
                        if (!this.IsChangingFormattingEnabled || this.Text != "")
                            if (base.SelectedIndex != value)
                                base.SelectedIndex = value;
                    }
                }
                catch { }
                if (this.InvokeRequired) return;
                if (!this.Focused)
                {
                    try
                    {
                        SelectionLength = 0;
                        SelectionStart = 0;
                    }
                    catch { }
                }
            }
        }
        /// <summary>
        /// Keeps the same caret rule as the SelectedIndex setter: after each layout an unfocused
        /// box shows the start of its text.
        /// </summary>
        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            try
            {
                if (!this.Focused)
                {
                    SelectionLength = 0;
                    SelectionStart = 0;
                }
            }
            catch { }
        }
        /// <summary>
        /// True only while the Text setter runs, so any read of Text during base.Text assignment
        /// returns "".
        /// </summary>
        private bool CalWithSet = false;
        private string txt = "";
        public override string Text
        {
            get
            {
                if (Items.Count == 0 && SelectedIndex == 0) return "";
                if (CalWithSet) return "";
                txt = base.Text;
                return txt;
            }
            set
            {
                CalWithSet = true;
                base.Text = value;
                CalWithSet = false;
            }
        }
        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
        }
        private int h = 0;
        private int GetHeight
        {
            get
            {
                return h;
            }
            set
            {
                h = value;
            }
        }
        /// <summary>
        /// Exceptions thrown by the base class or by SelectedValueChanged handlers are discarded.
        /// </summary>
        protected override void OnSelectedValueChanged(EventArgs e)
        {
            try
            {
                base.OnSelectedValueChanged(e);
            }
            catch { }
        }
        /// <summary>
        /// When the list closes, the typing filter is removed and the selected value is assigned
        /// again, so the list limited only by FilterAddOn comes back without losing the choice.
        /// </summary>
        protected override void OnDropDownClosed(EventArgs e)
        {
            // This does nothing unless DataSource is a BindingSource with a non-empty filter. A
            // null SelectedValue is assigned back as DBNull, and exceptions during the reset are
            // ignored.
            base.OnDropDownClosed(e);
            if (!(this.DataSource is BindingSource))
                return;
            if (((this.DataSource as BindingSource).Filter ?? "") == "")
                return;
            try
            {
                object value = this.SelectedValue;
                (this.DataSource as BindingSource).Filter = this.FilterAddOn ?? "";
                this.SelectedValue = value == null ? DBNull.Value : value;
            }
            catch
            {
            }
        }
       
        protected override void SetItemCore(int index, object value)
        {
            base.SetItemCore(index, value);
        }

        /// <summary>
        /// Set once a blank row is found or added; it is only ever set true, so AddEmptyItem adds
        /// at most one blank row for the life of the control.
        /// </summary>
        private bool EmptyItemAdded = false;
        private string ValueColumn = "";
        /// <summary>
        /// Written only by AddEmptyItem; KeyPress and OnBindingContextChanged build their own local
        /// filter strings.
        /// </summary>
        private string filter = "";
        #endregion
        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
        }

    }
}
