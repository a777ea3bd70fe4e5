/*
 * Provides a text box with two image buttons, both as a standalone user control and as a
 * DataGridView column whose cells edit through it. The column stores the button width, text, click
 * delegates, enable mode and empty-text rule. When editing starts, the cell copies all of these
 * onto the grid's editing control and calls renderControl to lay it out. Button clicks hand the
 * current text and row index to the delegates, and typed text is pushed back to the grid, which
 * marks the cell dirty. Outside editing, the cell paints its text with a single flat button image
 * at its left edge.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Design;
using System.Data;

namespace Components
{
    public class TextAndDoubleButtonControl : UserControl
    {
        public TextBox textbox1;
        public Button button1;
        public Button button2;
        /// <summary>
        /// Grid row this control edits; it is passed to both click delegates.
        /// </summary>
        public int RowIndex;

        public delegate void ButtonClick(object value ,int RowIndex);
        public ButtonClick OnButtonClick;
        public ButtonClick OnButton2Click;
        public enum EnableMode
        {
            EnableTextAndDoubleButton,
            ReadOnlyText,
            ReadOnlyButton,
            ReadOnlyTextAndDoubleButton
        }
        /// <summary>
        /// The editing control reads this to decide which buttons are enabled and which keys reach
        /// the text box. The base control itself never applies it.
        /// </summary>
        public EnableMode Enability = EnableMode.EnableTextAndDoubleButton;
        /// <summary>
        /// When false, pressing Enter on an empty text box in the grid editor calls the first
        /// button's delegate with an empty string.
        /// </summary>
        public bool AllowLeftEmpty = false;
        string txt = "";

        public TextAndDoubleButtonControl()
        {
            this.textbox1 = new System.Windows.Forms.TextBox();
            this.Controls.Add(this.textbox1);

            this.button1 = new System.Windows.Forms.Button();
            this.button1.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.button1.Image = global::Components.Properties.Resources.btnInsert_Image;
            this.button1.Dock = System.Windows.Forms.DockStyle.Left;
            this.button2 = new System.Windows.Forms.Button();
            this.button2.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.button2.Image = global::Components.Properties.Resources.btnSave_Image;
            this.button2.Dock = System.Windows.Forms.DockStyle.Left;
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            // Layout runs before the click handlers are attached, and it reads ButtonWidth from
            // button1's current width.
            renderControl();
            this.button1.Click += new System.EventHandler(this.button1_Click);
            this.button2.Click += new System.EventHandler(this.button2_Click);
        }

        void button1_Click(object sender, System.EventArgs e)
        {
            // The delegate gets the text box text, because the Text property below reads textbox1.
            // Focus then returns to the text box.
            if (OnButtonClick != null) OnButtonClick.Invoke(Text, RowIndex);
            textbox1.Select();
        }
        void button2_Click(object sender, System.EventArgs e)
        {
            if (OnButton2Click != null) OnButton2Click.Invoke(Text , RowIndex);
            textbox1.Select();
        }
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Key codes are read from WParam, so modifiers do not matter. Two codes press button1
            // when it is enabled and report the key as handled.
            switch (msg.WParam.ToInt32())
            {
                case 107:
                case 187:
                    if (button1.Enabled) { button1.PerformClick(); return true; }
                    break;
                default:
                    break;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }
        /// <summary>
        /// Hides the inherited Text so that reads and writes go straight to textbox1. Code that
        /// holds the control as a plain Control still reaches the UserControl's own Text.
        /// </summary>
        [Bindable(true)]
        public string Text
        {
            get { return textbox1.Text; }
            set { textbox1.Text = value; }
        }

        /// <summary>
        /// Raised from textbox1's TextChanged with the text box as sender, which the grid cell
        /// relies on when it casts sender to TextBox.
        /// </summary>
        public event EventHandler TextChange ;

        public string ButtonText
        {
            get { return button1.Text; }
            set { button1.Text = value; }
        }
        /// <summary>
        /// The getter reads button1 only, and the setter keeps both buttons the same width. The
        /// attribute affects designers only; the real starting value comes from the buttons
        /// themselves.
        /// </summary>
        [System.ComponentModel.DefaultValue(50)]
        public int ButtonWidth { get { return button1.Width; }
            set { 
                button2.Width = button1.Width =  value ; }
        }

        public void renderControl()
        {
            // Buttons take five sixths of the text box height, using integer division: a 20-pixel
            // text box gives 100 / 6 = 16-pixel buttons.
            this.button2.Height = this.button1.Height = this.textbox1.Height * 5 / 6;

            textbox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            // The text box starts after both buttons and is centred vertically. With Height 26 and
            // a 20-pixel text box, Top is 13 - 10 = 3.
            textbox1.Location = new System.Drawing.Point(ButtonWidth * 2, this.Height / 2 - textbox1.Height / 2);
            textbox1.Enabled = true;

            button1.Location = new System.Drawing.Point(0, textbox1.Top);
            button2.Location = new System.Drawing.Point(ButtonWidth, textbox1.Top);
            button1.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            button1.Image = global::Components.Properties.Resources.btnInsert_Image;
            button1.Dock = System.Windows.Forms.DockStyle.Left;
            button1.Width = ButtonWidth;
            button1.UseMnemonic = false;
            button1.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            button1.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            button2.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            button2.Image = global::Components.Properties.Resources.btnSave_Image;
            button2.Dock = System.Windows.Forms.DockStyle.Left;
            button2.Width = ButtonWidth;
            button2.BackColor = SystemColors.ButtonFace;            


            // The text box fills the space the buttons leave, minus a 5-pixel margin: Width 200
            // and ButtonWidth 30 give 200 - 60 - 5 = 135.
            textbox1.Width = Width - ButtonWidth * 2 -5;
            textbox1.WordWrap = true;
            
            // Removing the handler before adding it keeps a single subscription however often
            // renderControl runs. The grid editor calls it on every edit start and every resize.
            textbox1.TextChanged -= new System.EventHandler(this.textbox1_TextChanged);
            this.textbox1.TextChanged += new System.EventHandler(this.textbox1_TextChanged);
        }

        void textbox1_TextChanged(object sender , System.EventArgs e)
        {
            if (TextChange != null) TextChange.Invoke(sender , e);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // TextAndDoubleButtonControl
            // 
            this.Name = "TextAndDoubleButtonControl";
            this.ResumeLayout(false);
        }
    }
    /// <summary>
    /// Holds per-column settings that the cell copies onto the editing control each time editing
    /// begins, so changes take effect at the next edit.
    /// </summary>
    public class obneniaDataGridViewTextAndDoubleButtonColumn : obneniaDataGridViewColumn
    {
        public obneniaDataGridViewTextAndDoubleButtonColumn()
        {
        }
                   
        /// <summary>
        /// Starts at 0, so until it is set, both the painted button and the editor buttons have
        /// zero width.
        /// </summary>
        private int btnWidth = 0;
        private string btntext = "";
        public TextAndDoubleButtonControl.ButtonClick OnButtonClick;
        public TextAndDoubleButtonControl.ButtonClick OnButton2Click;
        public TextAndDoubleButtonControl.EnableMode Enability = TextAndDoubleButtonControl.EnableMode.EnableTextAndDoubleButton;

        /// <summary>
        /// Returns a new cell on every read rather than a stored template.
        /// </summary>
        public override DataGridViewCell CellTemplate {
            get { return new obneniaDataGridViewTextAndDoubleButtonCell(); }
        }

        [Browsable(true), Category("obnenia")]
        public int ButtonWidth
        {
            get { return btnWidth; }
            set { btnWidth = value; }
        }

        public string ButtonText
        {
            get { return btntext; }
            set { btntext = value; }
        }
        public bool AllowLeftEmpty { get; set; }

    }
    public class obneniaDataGridViewTextAndDoubleButtonCell : DataGridViewTextBoxCell
    {
        private FlatStyle flatStyle = FlatStyle.Standard;
        private ButtonState State = ButtonState.Normal;
        public obneniaDataGridViewTextAndDoubleButtonCell()
            : base()
        {
        }

      /// <summary>
      /// Clicking a cell clears its ReadOnly flag. If the cell is already editing, the editor is
      /// re-initialised with a null formatted value. That skips the base initialisation and only
      /// reapplies the column settings and the cell value.
      /// </summary>
      protected override void OnMouseDown(DataGridViewCellMouseEventArgs e)
      {
          base.OnMouseDown(e);
          ReadOnly = false;
          if (IsInEditMode) InitializeEditingControl(e.RowIndex, null, DataGridView.DefaultCellStyle);
      }

        protected override void Paint(System.Drawing.Graphics graphics, System.Drawing.Rectangle clipBounds, System.Drawing.Rectangle cellBounds, int rowIndex, DataGridViewElementStates cellState, System.Object value, System.Object formattedValue, System.String errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            base.Paint(graphics, clipBounds, cellBounds, rowIndex, cellState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts);
            // Button art is drawn only for data rows, not for the header index -1 or the grid's
            // new row.
            if (RowIndex > -1 && RowIndex != DataGridView.NewRowIndex)
            {
                Rectangle Btnb = cellBounds;
                // Requires the owning column to be obneniaDataGridViewTextAndDoubleButtonColumn; any
                // other column type fails here.
                Btnb.Width = (OwningColumn as obneniaDataGridViewTextAndDoubleButtonColumn).ButtonWidth;
                Btnb.Location = new Point( Btnb.X , Btnb.Y);
                ControlPaint.DrawButton(graphics, Btnb , System.Windows.Forms.ButtonState.Flat); 
                System.Drawing.Image btnimg = global::Components.Properties.Resources.btnInsert_Image;
                // This is the source rectangle, shifted so the image lands centred in the button
                // at 1:1 scale. With ButtonWidth 30 and a 16-pixel image, x = -15 + 8 = -7, so the
                // image starts 7 pixels into the button.
                System.Drawing.RectangleF recdest = new System.Drawing.RectangleF(-(Btnb.Width / 2) + btnimg.Width / 2, -(Btnb.Height / 2) + btnimg.Height / 2, Btnb.Width, Btnb.Height);
                System.Drawing.GraphicsUnit units = System.Drawing.GraphicsUnit.Pixel;
                graphics.DrawImage(btnimg, Btnb, recdest, units);
            }
        }
        protected override void OnKeyPress(KeyPressEventArgs e, int rowIndex)
        {
            base.OnKeyPress(e, rowIndex);
        }
        public override Type EditType
        {
            get { return typeof(obneniaDataGridViewTextAndDoubleButtonEditingControl); }
        }

        public override Type ValueType
        {
            get { return typeof(string); }
        }

        /// <summary>
        /// Stores the value as its string form. A null value throws inside ToString; the exception
        /// is caught, so the call returns false and nothing is stored, as with any other failure.
        /// </summary>
        protected override bool SetValue(int rowIndex, object value)
        {
            try
            {
                bool isSet = base.SetValue(rowIndex, value.ToString());

                return isSet;
            }
            catch
            {
                return false;
            }
        }

        public FlatStyle FlatStyle
        {
            get
            {
                return flatStyle;
            }
            set
            {
                if (value != FlatStyle)
                {
                    flatStyle = value;
                }
            }
        }

        private ButtonState ButtonState
        {
            get
            {
                return State;
            }

            set
            {
                if (ButtonState != value)
                {
                    State = value;
                }
            }
        }

        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            string v = "";
            // A null Value becomes an empty string. If reading Value throws, v becomes null, and
            // that null is later assigned to the editor's Text.
            try { v = (Value ?? "").ToString(); } catch { v = null; }
            // Base initialisation runs only for a non-null formatted value, so the
            // re-initialisation from OnMouseDown skips it.
            if (initialFormattedValue != null) base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
            obneniaDataGridViewTextAndDoubleButtonEditingControl dgvMaskedTextBox = DataGridView.EditingControl as obneniaDataGridViewTextAndDoubleButtonEditingControl;
            obneniaDataGridViewTextAndDoubleButtonColumn dgvMaskedTextBoxCell = OwningColumn as obneniaDataGridViewTextAndDoubleButtonColumn;
            // Each handler is removed before it is added, so repeated initialisation of a reused
            // editor does not call it twice.
            dgvMaskedTextBox.TextChange -= new EventHandler(tb_TextChange);
            dgvMaskedTextBox.TextChange += new EventHandler(tb_TextChange);
            dgvMaskedTextBox.KeyDown -= new KeyEventHandler(tb_KeyDown);
            dgvMaskedTextBox.KeyDown += new KeyEventHandler(tb_KeyDown);
            dgvMaskedTextBox.Enability = (OwningColumn as obneniaDataGridViewTextAndDoubleButtonColumn).Enability;
            // Enum order decides this. EnableTextAndDoubleButton (0) and ReadOnlyText (1) keep
            // both buttons enabled; ReadOnlyButton (2) and ReadOnlyTextAndDoubleButton (3) disable
            // both.
            dgvMaskedTextBox.button2.Enabled = dgvMaskedTextBox.button1.Enabled = ((int)dgvMaskedTextBox.Enability) < 2;
            dgvMaskedTextBox.textbox1.ReadOnly = (dgvMaskedTextBox.Enability == TextAndDoubleButtonControl.EnableMode.ReadOnlyText
                || dgvMaskedTextBox.Enability == TextAndDoubleButtonControl.EnableMode.ReadOnlyTextAndDoubleButton) ;
            dgvMaskedTextBox.AllowLeftEmpty = dgvMaskedTextBoxCell.AllowLeftEmpty;
            // The editor's size follows the column width and row height. ButtonWidth is set before
            // renderControl so the layout uses the column's button width.
            dgvMaskedTextBox.Width = dgvMaskedTextBoxCell.Width;
            dgvMaskedTextBox.Height = OwningRow.Height;
            dgvMaskedTextBox.ButtonWidth = dgvMaskedTextBoxCell.ButtonWidth;
            dgvMaskedTextBox.Text = v;
            dgvMaskedTextBox.RowIndex = RowIndex; 
            // The column's delegates are handed over on each edit, so replacing them on the column
            // affects only the next edit.
            dgvMaskedTextBox.OnButtonClick = dgvMaskedTextBoxCell.OnButtonClick;
            dgvMaskedTextBox.OnButton2Click = dgvMaskedTextBoxCell.OnButton2Click;

            dgvMaskedTextBox.ButtonText = dgvMaskedTextBoxCell.ButtonText;
            dgvMaskedTextBox.Font = this.DataGridView.DefaultCellStyle.Font;
            dgvMaskedTextBox.renderControl();
        }
        private void tb_KeyDown(object sender, KeyEventArgs e)
        {
        }
        /// <summary>
        /// Copies the typed text onto the grid's editing control and flags the current cell dirty
        /// so the grid will commit it. A cell that is no longer in a grid is ignored.
        /// </summary>
        private void tb_TextChange(object sender, EventArgs e)
        {
            if (this.DataGridView != null)
            {
                this.DataGridView.EditingControl.Text = (sender as TextBox).Text;
                this.DataGridView.NotifyCurrentCellDirty(true);
            }
        }

        /// <summary>
        /// Exceptions from the base detach are swallowed, so a failure there does not propagate out
        /// of the edit end.
        /// </summary>
        public override void DetachEditingControl()
        {
            obneniaDataGridViewTextAndDoubleButtonEditingControl ctl =
                                this.DataGridView.EditingControl as obneniaDataGridViewTextAndDoubleButtonEditingControl;
            try
            {
                base.DetachEditingControl();
            }
            catch { }
        }
        public override void PositionEditingControl(bool setLocation, bool setSize, Rectangle cellBounds, Rectangle cellClip, DataGridViewCellStyle cellStyle, bool singleVerticalBorderAdded, bool singleHorizontalBorderAdded, bool isFirstDisplayedColumn, bool isFirstDisplayedRow)
        {
            base.PositionEditingControl(setLocation, setSize, cellBounds, cellClip, cellStyle, singleVerticalBorderAdded, singleHorizontalBorderAdded, isFirstDisplayedColumn, isFirstDisplayedRow);
        }
    }
    /// <summary>
    /// Grid-facing wrapper of the control: the DataGridView reads and writes the value through
    /// EditingControlFormattedValue, which maps to the text box text.
    /// </summary>
    public class obneniaDataGridViewTextAndDoubleButtonEditingControl : Components.TextAndDoubleButtonControl, IDataGridViewEditingControl
    {
        private DataGridView dataGridView;
        private int rowIndex;
        private bool valueChanged = false;
        public obneniaDataGridViewTextAndDoubleButtonEditingControl()
        {
        }

        public object EditingControlFormattedValue
        {
            get { return this.Text; }
            set { this.Text = (value).ToString(); }
        }

        protected override void OnValidating(CancelEventArgs e)
        {
            base.OnValidating(e);
        }
        public object GetEditingControlFormattedValue(
            DataGridViewDataErrorContexts context)
        {
            // Use the default control value.
            return EditingControlFormattedValue;
        }
        public void ApplyCellStyleToEditingControl(
            DataGridViewCellStyle dataGridViewCellStyle)
        {
            this.Font = dataGridViewCellStyle.Font;
            this.ForeColor = dataGridViewCellStyle.ForeColor;
            this.BackColor = dataGridViewCellStyle.BackColor;
        }

        public int EditingControlRowIndex
        {
            get { return rowIndex; }
            set { rowIndex = value; }
        }

        public bool EditingControlWantsInputKey(
            Keys key, bool dataGridViewWantsInputKey)
        {
            // Left and Right go back to the grid to move between cells; every other key stays with
            // the editor.
            switch (key & Keys.KeyCode)
            {
                case Keys.Right:
                    return false;
                case Keys.Left :
                    return false;
            }

            return true;

        }

        public void PrepareEditingControlForEdit(bool selectAll)
        {
        }

        public bool RepositionEditingControlOnValueChange
        {
            get { return false; }
        }

        public DataGridView EditingControlDataGridView
        {
            get { return dataGridView; }
            set { dataGridView = value; }
        }


        public bool EditingControlValueChanged
        {
            get { return valueChanged; }   
            set { valueChanged = value; }
        }

        public Cursor EditingPanelCursor
        {
            get { return base.Cursor; }
        }


        protected override void OnTextChanged(System.EventArgs e)
        {
            base.OnTextChanged(e);
            if (this.textbox1.Text != this.Text) textbox1.Text = this.Text;
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
        }
        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
        {
            // In ReadOnlyText mode, Delete or Backspace clears both the text box and the
            // underlying cell value, setting it to DBNull. The key then continues through the
            // checks below.
            if ((keyData == System.Windows.Forms.Keys.Delete || keyData == System.Windows.Forms.Keys.Back) &&
                Enability == Components.TextAndDoubleButtonControl.EnableMode.ReadOnlyText)
            {
                textbox1.Text = "";
                this.dataGridView.CurrentCell.Value = DBNull.Value;
            }
            // Enter on an empty text box, when empty is not allowed and the buttons are enabled,
            // calls the first button's delegate with an empty string and the current row. This
            // happens before normal Enter handling.
            if ( keyData == System.Windows.Forms.Keys.Enter && textbox1.Text == "" && !AllowLeftEmpty && button1.Enabled)
                if (OnButtonClick != null) OnButtonClick.Invoke("" , this.dataGridView.CurrentRow.Index);
            // In both read-only text modes with no modifier held, only the listed navigation,
            // function, editing and Add keys pass to the base handler. Every other key is
            // swallowed, so the read-only text box receives nothing.
            if ((Enability == Components.TextAndDoubleButtonControl.EnableMode.ReadOnlyTextAndDoubleButton ||
                Enability == Components.TextAndDoubleButtonControl.EnableMode.ReadOnlyText) &&
                System.Windows.Forms.Control.ModifierKeys == Keys.None)
            {
                int kn = (int)keyData;
                if (kn == (int)Keys.Back || kn == (int)Keys.Enter || (kn >= (int)Keys.F1 && kn <= (int)Keys.F12) ||
                    kn == (int)Keys.Down || kn == (int)Keys.PageDown || kn == (int)Keys.Home || kn == (int)Keys.End || kn == (int)Keys.Escape ||
                    kn == (int)Keys.Back || kn == (int)Keys.Delete ||
                    kn == (int)Keys.Left || kn == (int)Keys.Add || kn == (int)Keys.Right || kn == (int)Keys.Up)
                    return base.ProcessCmdKey(ref msg, keyData); else return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

       /// <summary>
       /// Recomputes the layout whenever the grid resizes the editor, keeping the text box width
       /// tied to the new size.
       /// </summary>
       protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            renderControl();
        }
       protected override void OnLeave(System.EventArgs e)
       {
           base.OnLeave(e);
       }

    }
}
