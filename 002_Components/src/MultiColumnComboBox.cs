/*
 * An owner-drawn combo box that shows each bound row as two right-to-left columns, DisplayMember
 * and DisplayMember2, with a grey divider between them. Each item must be a DataRowView, and the
 * underlying DataTable is found through the private dt property. While the user types, KeyPress
 * builds a LIKE filter from the space-separated words and applies it to the BindingSource data
 * source; closing the list removes the filter but keeps the selected value. ReadOnly switches
 * between DropDown and Simple styles and blocks most keys. Other features: an optional all-null
 * row added to the table when binding, digit-key shortcuts for the first nine items, OnF3 and
 * OnEnterPress events, and moving the drop-down window through WM_CTLCOLORLISTBOX so it is aligned
 * as DropDownAlignment asks.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Drawing;
using System.Data;

namespace Components
{
  public class MultiColumnComboBox : ComboBox
  {
    /// <summary>
    /// Sent while the drop-down list is painted; its LParam is the list window's handle, which
    /// WndProc passes to SetWindowPos.
    /// </summary>
    const uint WM_CTLCOLORLISTBOX = 0x0134;
    /// <summary>
    /// Keeps the list's current size, so only its position changes.
    /// </summary>
    const int SWP_NOSIZE = 0x0001;

    [DllImport("user32.dll")]
    extern static bool SetWindowPos(IntPtr hWnd, IntPtr hWndInsertAfter, int X, int Y, int cx, int cy, uint uFlags);

    public bool AutoWidthDropDown { get; set; }

    public enum DropDownAlignments
    {
      Left, Middle, Right
    }

    public DropDownAlignments DropDownAlignment { get; set; }

    protected override void WndProc(ref Message m)
    {
      if (m.Msg == WM_CTLCOLORLISTBOX)
      {
        // The list is placed just under the combo. Example: DropDownWidth 300 and Width 200 move
        // it 50 px left for Middle, or 100 px left for Right, which lines up the right edges.
        Point location = this.PointToScreen(new Point(0, this.Height));
        int x = location.X;

        if (DropDownAlignment == DropDownAlignments.Middle) x -= (this.DropDownWidth - this.Width) / 2;
        else if (DropDownAlignment == DropDownAlignments.Right) x -= this.DropDownWidth - this.Width;
        int y = location.Y;
        SetWindowPos(m.LParam, IntPtr.Zero, x, y, 0, 0, SWP_NOSIZE);
      }

      base.WndProc(ref m);
    }
    protected override void OnDropDown(EventArgs e)
    {
      base.OnDropDown(e);
    }
    /// <summary>
    /// Raised with null sender and arguments, on F3 while editable, and on Enter when
    /// ActF3OnEnterIFNotInList applies.
    /// </summary>
    public event EventHandler OnF3;
    public event System.ComponentModel.CancelEventHandler OnEnterPress;
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.Category("obnenia")]
    [System.ComponentModel.DefaultValue(false)]
    public bool ActF3OnEnterIFNotInList { get; set; }
    /// <summary>
    /// Rewritten on every KeyDown; it is true only for Enter pressed with no modifier.
    /// </summary>
    public bool EnterPressed = false;
    /// <summary>
    /// Set around FormattingEnabled changes; while it is set and Text is empty, the SelectedIndex
    /// setter leaves the index as it is.
    /// </summary>
    bool IsChangingFormattingEnabled = false;
    /// <summary>
    /// Escape in KeyPress puts this value back into Text.
    /// </summary>
    string FirstValue = "";
    public bool AddEmptyRow = false;
    bool hasShortcut= false;
    /// <summary>
    /// Filled in by AddEmptyItem with the value column name; OnBindingContextChanged uses it to
    /// check for an existing blank row.
    /// </summary>
    string ValueColumn = "";
    string filter = "";
    /// <summary>
    /// Once set, AddEmptyItem does nothing, so at most one blank row is added per control.
    /// </summary>
    bool EmptyItemAdded = false;
    public MultiColumnComboBox()
    {
      // Setting ReadOnly to false applies the DropDown style and the editable colours;
      // OwnerDrawFixed is required for DrawItem to be raised.
      ReadOnly = false;
      DrawMode = DrawMode.OwnerDrawFixed;
      this.Enter += new EventHandler(MultiColumnComboBox_Enter);
      this.KeyPress += new KeyPressEventHandler(MultiColumnComboBox_KeyPress);
      this.KeyDown += new KeyEventHandler(MultiColumnComboBox_KeyDown);
      DrawItem += new DrawItemEventHandler(MultiColumnComboBox_DrawItem);
      IntegralHeight = false;
      // Built-in autocomplete is turned off so it does not compete with the filtering done in
      // KeyPress; any exception from these setters is swallowed.
      try
      {
        AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
        AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
      }
      catch { }
    }
    public string DisplayMember2 { get; set; }
    private void MultiColumnComboBox_DrawItem(object cmb, DrawItemEventArgs args)
    {
      // An index of -1 means there is no item to draw.
      if (args.Index == -1) return;
      args.DrawBackground();
      // The cast throws unless the items are DataRowViews, and both display members must name
      // columns of the row.
      DataRowView dr = (DataRowView)Items[args.Index];
      string text1 = dr[DisplayMember].ToString();
      string text2 = dr[DisplayMember2].ToString();

      // Column one is as wide as the combo and column two gets the rest. Example: Width 200 and
      // item width 350 give column one 0–200 and column two 200–350; with Right alignment, column
      // two is 0–150 and column one starts at 150.
      Col1Widht = Width;

      Rectangle rect = args.Bounds;
      rect.Width = Col1Widht;
      if (DropDownAlignment != DropDownAlignments.Right) rect.X = 0;

      Rectangle rect2 = args.Bounds;
      rect2.Width = args.Bounds.Width - Col1Widht;
      if (DropDownAlignment != DropDownAlignments.Right) rect2.X = Col1Widht;
      else if (DropDownAlignment == DropDownAlignments.Right) rect2.X = 0;

      if (DropDownAlignment == DropDownAlignments.Right) rect.X = rect2.Right;

      using (SolidBrush backgroundBrush = new SolidBrush(args.ForeColor))
      {
        args.Graphics.DrawString(text1, args.Font, backgroundBrush, rect
            , new StringFormat(StringFormatFlags.DirectionRightToLeft));
      }
      int left = DropDownAlignment == DropDownAlignments.Right ? rect.Left : rect.Right;
      using (Pen pen = new Pen(Color.DarkGray))
      {
        // The divider is drawn at the boundary between the two columns, from y 0 to the bottom of
        // the item.
        args.Graphics.DrawLine(pen, left, 0, left, rect.Bottom);
      }

      using (SolidBrush backgroundBrush = new SolidBrush(args.ForeColor))
      {
        args.Graphics.DrawString(text2, args.Font, backgroundBrush, rect2
            , new StringFormat(StringFormatFlags.DirectionRightToLeft));
      }
    }
    public int Col1Widht { get; set; }

    public string SelectedCol2Text {
      get
      {
        // Returns the second-column text of the selected row, or "" when nothing is selected.
        if (this.SelectedItem == null) return "";
        else
          return (SelectedItem as DataRowView)[DisplayMember2].ToString();
      } 
    }

    /// <summary>
    /// Constructor used by the designer; it does the same setup as the default constructor and also
    /// registers the control with the container.
    /// </summary>
    public MultiColumnComboBox(System.ComponentModel.IContainer container)
    {
      container.Add(this);
      ReadOnly = false;
      IntegralHeight = false;
      try
      {
        AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
        AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
      }
      catch { }
      DrawItem += new DrawItemEventHandler(MultiColumnComboBox_DrawItem);
      this.Enter += new EventHandler(MultiColumnComboBox_Enter);
      this.KeyPress += new KeyPressEventHandler(MultiColumnComboBox_KeyPress);
      this.KeyDown += new KeyEventHandler(MultiColumnComboBox_KeyDown);
      this.DrawMode = DrawMode.OwnerDrawFixed;
    }

    protected override void OnParentChanged(EventArgs e)
    {
      base.OnParentChanged(e);
      // A ValueMember of exactly "xCode_" leaves FormattingEnabled unchanged.
      if (this.ValueMember == "xCode_") return;

      IsChangingFormattingEnabled = true;
      if (!this.FormattingEnabled)
        this.FormattingEnabled = true;
      IsChangingFormattingEnabled = false;
    }
    void MultiColumnComboBox_Enter(object sender, EventArgs e)
    {
      if (!this.FormattingEnabled && !ReadOnly)
      {
        IsChangingFormattingEnabled = true;
        if (!this.FormattingEnabled)
          this.FormattingEnabled = true;
        IsChangingFormattingEnabled = false;
      }

      IntegralHeight = false;
      // The drop-down height is reset to a fixed 106 px every time the control gets focus.
      this.DropDownHeight = 106;

      this.UseWaitCursor = false;
      if (this.DataBindings.Count > 0)
        this.DataBindings[0].DataSourceNullValue = DBNull.Value;
      if (!ReadOnly && AutoDropDown)
        DroppedDown = true;
    }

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


          // Changing DropDownStyle recreates the window handle, so the selected value is saved
          // first and restored afterwards; a null value becomes DBNull.
          object val = this.SelectedValue ?? DBNull.Value;
          DropDownStyle = ComboBoxStyle.DropDown;
          this.SelectedValue = val;

          this.BackColor = System.Drawing.SystemColors.Window;
          GetHeight = this.Height;
        }
        else
        {
          this.ForeColor = SystemColors.InfoText;

          object vl = null;
          try
          {
            vl = SelectedValue ?? DBNull.Value;
          }
          catch (Exception ) { }
          DropDownStyle = ComboBoxStyle.Simple;
          // Height comes from the measured height of a fixed sample string plus 7 px; for example,
          // a measured 18.4 gives 25.
          this.Height = (int)CreateGraphics().MeasureString("یا علی", Font).Height + 7;
          SelectedValue = vl ?? DBNull.Value;
          this.BackColor = System.Drawing.SystemColors.Control;
        }
      }
    }

    protected override void OnFontChanged(EventArgs e)
    {
      base.OnFontChanged(e);
      // Applies the same height rule on every font change, in either style.
      this.Height = (int)CreateGraphics().MeasureString("یا علی", Font).Height + 7;
    }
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
    public bool WithEmptyRow
    {
      get
      {
        return AddEmptyRow;
      }
      set
      {
        AddEmptyRow = value;
      }
    }
    void MultiColumnComboBox_KeyDown(object sender, KeyEventArgs e)
    {
      if (ReadOnly)
      {
        // In read-only mode every key is suppressed except F1–F12, keys pressed with a modifier
        // held, and Enter; Up and Down are always suppressed so the selection cannot move.
        if (!((e.KeyValue >= (int)Keys.F1 && e.KeyValue <= (int)Keys.F12) | (ModifierKeys != Keys.None | e.KeyCode == Keys.Return)) || e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
        {
          e.SuppressKeyPress = true;
          e.Handled = true;
          return;
        }
      }
      else 
      {
        if (e.KeyCode == Keys.F3)
          if (OnF3 != null) OnF3(null, null);
      }

      this.EnterPressed = e.KeyCode == Keys.Return && ModifierKeys == Keys.None;
      if (e.KeyCode == Keys.Return)
      {
        // Enter with index 0 selected raises SelectedIndexChanged again, even though the index has
        // not changed.
        if (!ReadOnly && SelectedIndex == 0)
          base.OnSelectedIndexChanged(e);
        if (ActF3OnEnterIFNotInList)
          if (Text != "" && (SelectedItem == null || !(SelectedItem as DataRowView).Row[this.DisplayMember].ToString().Contains(Text)))
            if (OnF3 != null) OnF3(null, null);

        if (OnEnterPress != null)
        {
          OnEnterPress(null, null);
        }
      }
    }

    /// <summary>
    /// OnFilterChanged is raised only when the value really changes; KeyPress sets it to true
    /// before rebuilding the filter and back to false afterwards.
    /// </summary>
    public bool InFiltering
    {
      get { return inFiltering; }
      set { if (inFiltering == value) return;
      inFiltering = value;
        if (OnFilterChanged != null)
          OnFilterChanged(this, null);
      }
    }

    public string FilterAddOn { get; set; }
    public event EventHandler OnFilterChanged;

    /// <summary>
    /// Escapes a value for a DataColumn expression LIKE: *, %, [ and ] are wrapped in brackets and
    /// a quote is doubled. Example: "50%" becomes "50[%]" and "O'N" becomes "O''N".
    /// </summary>
    static string EscapeLikeValue(string value)
    {
      StringBuilder sb = new StringBuilder();
      foreach (char c in value)
      {
        if (c == '*' || c == '%' || c == '[' || c == ']') sb.Append('[').Append(c).Append(']');
        else if (c == '\'') sb.Append("''");
        else sb.Append(c);
      }
      return sb.ToString();
    }

    void MultiColumnComboBox_KeyPress(object sender, KeyPressEventArgs e)
    {
      // Only an exact single modifier exits here; a combination such as Ctrl+Shift goes on.
      if (ModifierKeys == Keys.Control || ModifierKeys == Keys.Alt || ModifierKeys == Keys.Shift) return;

      if (ReadOnly)
      {
        e.Handled = true;
        return;
      }
      if (e != null)
        if (e.KeyChar == (char)Keys.Escape) Text = FirstValue;

      if (e.KeyChar == '\r') return;

      if (e.KeyChar == (char)Keys.Escape) return;
      BindingSource bs = DataSource as BindingSource;
      if (bs == null) return;

      // Removes everything up to the first dot: "Items.Name" becomes "Name", and with no dot
      // IndexOf gives -1 so the whole name is kept.
      string Prop = DisplayMember.Substring(DisplayMember.IndexOf(".") + 1);
      string Prop2 = ValueMember.Substring(ValueMember.IndexOf(".") + 1);
      if (DisplayMember == "") return;

      int i = -1;
      DroppedDown = true;

      if (e.KeyChar != 8)
      {
        try
        {
          // i is the number of characters kept before the typed key. Example: Text "apple" with
          // the completed tail "ple" selected gives i = 2.
          i = Text.Length - SelectedText.Length;
        }
        catch { i = 0; }
      }
      else
      {
        try
        {
          if (SelectedText.Length > 0)
          {
            // Backspace over a selection also drops the character before it: "apple" with "ple"
            // selected gives i = 1, so "a" remains; with no selection, i is the caret position
            // minus one.
            i = Text.Length - SelectedText.Length - 1;
          }
          else
          {
            i = SelectionStart - 1;
            if (i < 0) i = 0;
          }
        }
        catch { return; }
      }

      i = i < 0 ? 0 : i;
      string txt = "";
      if (e.KeyChar != (int)Keys.Return && e.KeyChar != 8)
        txt = e.KeyChar.ToString();
      string tt = "";
      // tt is the text as it will be after the key. Backspace with no selection removes the
      // character before the caret, a space with no selection is inserted at the caret, and any
      // other key replaces everything after i with the typed character. Example: "ab" with the
      // caret at 2, typing 'c', gives "abc".
      if (e.KeyChar == 8 && Text.Length >= SelectionStart && SelectionStart > 0 && SelectedText == "")
        tt = Text.Substring(0, SelectionStart - 1) + Text.Substring(SelectionStart);
      else
        if (e.KeyChar == 32 && SelectionLength == 0)
          tt = Text.Substring(0, SelectionStart) + txt + Text.Substring(SelectionStart);
        else
          tt = Text.Substring(0, i) + txt;

      string txt2=tt;
      int slen = SelectionStart;
      InFiltering = true;
      try
      {
        // Every word must match one of the two columns. Example: "red car" gives (Prop like
        // '%red%' Or DisplayMember2 like '%red%') AND the same clause for "car"; Substring(4)
        // removes the leading "AND ".
        string[] s = tt.Split(new char[] { ' ' });
        string Flt = "";
        // A display column that is not a string is converted to text so that LIKE can be applied
        // to it.
        if (dt.Columns[Prop].DataType != typeof(System.String))
        { foreach (string l in s) Flt += "AND  (Convert(" + Prop + ", 'System.String') like '%" + EscapeLikeValue(l) + "%'  Or " + DisplayMember2 + " like '%" + EscapeLikeValue(l) + "%')"; }
        else
          foreach (string l in s) Flt += "AND (" + Prop + " like '%" + EscapeLikeValue(l) + "%'  Or " + DisplayMember2 + " like '%" + EscapeLikeValue(l) + "%')";
        Flt = Flt.Substring(4);

        // FilterAddOn is added as an extra condition, with " 1=1" when it is null. Empty text
        // resets the filter to FilterAddOn; if the filter was already empty, the method returns
        // early, and a backspace at position 0 clears the selection.
        if (tt != "")  bs.Filter = "(" + Flt + ") AND " + (FilterAddOn ?? " 1=1");
        else if (bs.Filter != "") bs.Filter = FilterAddOn ?? "";
        else
        { if (i == 0 && e.KeyChar == 8) this.SelectedIndex = -1; return; }
        if (bs.Sort != Prop)
          bs.Sort = Prop;
      }
      catch { }
      InFiltering = false;

      // Text is replaced with tt and the key is marked handled so it is not applied a second time.
      // Text is then selected from just past the old caret to the end; a backspace that empties
      // the text clears SelectedValue instead.
      if (bs.Count > 0)
      {
        if (e.KeyChar != 8) { Text = tt; e.Handled = true;
          Select(slen + 1, Text.Length); }
        else
        {
          if (tt == "")
          {
            this.SelectedValue = DBNull.Value;
          }
          else
          {
            e.Handled = true;
            Text = tt;
            Select(slen + 1, Text.Length);
          }
        }
      }
      else
      {
        // With no matching rows, the typed text is still shown.
        Text = tt; e.Handled = true;
        Select(slen + 1, Text.Length);
        return;
      }
    }
    [System.ComponentModel.DefaultValue(false)]
    public bool WithItemsShortCut
    {
      get { return hasShortcut; }
      set { hasShortcut = value; }
    }
    protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
    {
      int k = msg.WParam.ToInt32();
      // On Enter, the item at the current index is assigned again as SelectedItem.
      if (k == (int)(Keys.Enter))
      {
        int inx = SelectedIndex;
        if (inx > -1 && Items.Count > 0)
        SelectedItem = Items[inx];
      }
      // Backspace with the caret at the start while the list is open is consumed, so nothing is
      // deleted.
      if (DroppedDown && SelectionStart == 0 && keyData == Keys.Back && !(k == (int)Keys.Escape))
      {
        return true;
      }
      else
      {
        // 38 and 40 are Keys.Up and Keys.Down. When exactly one item is left, its display text is
        // put into the box.
        if (k==38 || k== 40)
        {
          SelectAll();
          if (Items.Count == 1)
            Text = (Items[0] as DataRowView).Row[DisplayMember].ToString();
        }
        if (!WithItemsShortCut) return base.ProcessCmdKey(ref msg, keyData);
        int indx = -1;
        switch ((Keys)k)
        {
          case Keys.D1:
          case Keys.D2:
          case Keys.D3:
          case Keys.D4:
          case Keys.D5:
          case Keys.D6:
          case Keys.D7:
          case Keys.D8:
          // The codes for D1–D9 are the same as the characters '1'–'9', so Keys.D3 parses to 3.
          case Keys.D9: indx = int.Parse(((char)k).ToString()); break;
          case Keys.NumPad1: indx = 1; break;
          case Keys.NumPad2: indx = 2; break;
          case Keys.NumPad3: indx = 3; break;
          case Keys.NumPad4: indx = 4; break;
          case Keys.NumPad5: indx = 5; break;
          case Keys.NumPad6: indx = 6; break;
          case Keys.NumPad7: indx = 7; break;
          case Keys.NumPad8: indx = 8; break;
          case Keys.NumPad9: indx = 9; break;
        }
        // Key n selects item n−1 if that item exists and consumes the digit; otherwise the key is
        // processed normally.
        if (indx - 1 > -1 && indx - 1 < Items.Count)
        {
          SelectedIndex = indx - 1;
          SelectedItem = Items[indx - 1];
          return true;
        }
        else
          return base.ProcessCmdKey(ref msg, keyData);
      }
    }
    protected override void OnBindingContextChanged(EventArgs e)
    {
      // base.OnBindingContextChanged runs only when DataSource, DisplayMember and ValueMember are
      // all set.
      if (DesignMode) return;
      if (!(DataSource != null && DisplayMember != "")) return;
      if (ValueMember == "") return;

      base.OnBindingContextChanged(e);
      if (!Focused)
      {
        SelectionStart = Text.Length;
      }

      // A row already counts as blank when its value column is null or 0, or null or '' for a
      // string column; if such a row exists, no new row is added.
      if (ValueColumn != "" && Items.Count != 0)
      {
        string filter = "";
        if (dt.Columns[ValueColumn].DataType != typeof(System.String))
          filter = "isnull(" + ValueColumn + ",0) = 0";
        else
          filter = "isnull(" + ValueColumn + ",'') = ''";
        if (dt.Select(filter).Length != 0)
        {
          EmptyItemAdded = true;
          return;
        }
      }
      if (WithEmptyRow) AddEmptyItem();
    }

    /// <summary>
    /// Finds the DataTable behind DataSource: a DataSet table named by the DisplayMember prefix, a
    /// BindingSource's DataMember table or the table behind its view, or the DataTable itself;
    /// otherwise null.
    /// </summary>
    private DataTable dt { get {
      if (DataSource is DataSet)
        return (DataSource as DataSet).Tables[DisplayMember.Substring(0, DisplayMember.IndexOf("."))];
      else if (DataSource is BindingSource)
      {
        object ds=(DataSource as BindingSource).DataSource;
        BindingSource bs = DataSource as BindingSource;
        if (ds is DataSet)
          return (ds as DataSet).Tables[(DataSource as BindingSource).DataMember];
        else if (bs.List != null && bs.Count > 0)
          return ((DataView)bs.List).Table;
        else return null;
      }
      else if (DataSource is DataTable) return (DataTable)DataSource;
      else return null;
    } }

    /// <summary>
    /// Adds one row with every column set to DBNull, unless a blank row already exists. To make
    /// that possible, it turns off AutoIncrement and allows DBNull on every column of the table,
    /// and those changes stay in place.
    /// </summary>
    public void AddEmptyItem()
    {
      if (EmptyItemAdded) return;
      ValueColumn = ValueMember.Substring(ValueMember.IndexOf(".") + 1);
      filter = "";
      if (dt.Columns[ValueColumn].DataType != typeof(System.String))
        filter = "isnull(" + ValueColumn + ",0) = 0";
      else
        filter = "isnull(" + ValueColumn + ",'') = ''";
      if (dt.Select(filter).Length != 0)
      {
        EmptyItemAdded = true;
      }
      else
      {
        DataRow dr = dt.NewRow();
        foreach (DataColumn dc in dt.Columns)
        {
          if (dc.AutoIncrement) dc.AutoIncrement = false;
          if (!dc.AllowDBNull) dc.AllowDBNull = true;
          dr[dc.ColumnName] = DBNull.Value;
        }
        dt.Rows.Add(dr);

        EmptyItemAdded = true;
      }

    }

    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.Category("obnenia")]
    [System.ComponentModel.DefaultValue(true)]
    bool readOnly;
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.Category("obnenia")]
    [System.ComponentModel.DefaultValue(false)]
    bool autodropdown;
    private bool inFiltering;
    /// <summary>
    /// The getter returns -1 when there are no items. The setter ignores requests while
    /// StopChanging is set, when the index would not change, or when the list is empty, and it
    /// swallows exceptions.
    /// </summary>
    public override int SelectedIndex
    {
      get
      {
        if (base.SelectedIndex < 0)
          return -1;
        else if (Items.Count == 0)
          return -1;
        else
          return base.SelectedIndex;
      }
      set
      {
        try
        {
          if (StopChanging) return;
          if (base.SelectedIndex == value) return;
          if (Items.Count == 0) return;
          if (Items.Count > 0)
          {
            if (!IsChangingFormattingEnabled || Text != "")
              if (!(base.SelectedIndex == value))
                base.SelectedIndex = value;
          }
        }
        catch { }
        // Calls from a thread other than the UI thread return before the selection is touched.
        if (this.InvokeRequired) return;

        // When not focused, the caret is moved to the start so that long text is shown from its
        // beginning; OnLayout does the same.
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
    protected override void OnLayout(LayoutEventArgs levent)
    {
      base.OnLayout(levent);
      try
      {
        if (!Focused)
        {
          SelectionLength = 0;
          SelectionStart = 0;
        }
      }
      catch { }

    }
    protected override void OnEnter(EventArgs e)
    {
      base.OnEnter(e);
    }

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
    int h = 0;
    /// <summary>
    /// Closing the list sets the filter to "", which also drops any FilterAddOn condition, and puts
    /// back the value that was selected before, or DBNull.
    /// </summary>
    protected override void OnDropDownClosed(EventArgs e)
    {
      base.OnDropDownClosed(e);
      if (DataSource as BindingSource == null)
        return;
      if ((DataSource as BindingSource).Filter == null || (DataSource as BindingSource).Filter == "")
        return;
      try
      {
        object val = this.SelectedValue;
        (DataSource as BindingSource).Filter = "";
        this.SelectedValue = val ?? DBNull.Value;
      }
      catch { }
    }
    bool StopChanging = false;
    bool CalWithSet = false;
    /// <summary>
    /// The getter returns "" while the setter is running, so code that reads Text during base.Text
    /// assignment sees an empty string.
    /// </summary>
    public override string Text
    {
      get
      {
        if (Items.Count == 0 && SelectedIndex == 0)
          return "";
        else if (CalWithSet) return "";
        else
        {
          txt = base.Text;
          return txt;
        }
      }
      set
      {
        CalWithSet = true;
        base.Text = value;
        CalWithSet = false;
      }
    }
    string txt = "";
  }
}
