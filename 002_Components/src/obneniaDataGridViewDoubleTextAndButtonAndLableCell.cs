/*
 * A grid text cell whose string value packs up to five µ-separated parts: code, label, second
 * label, second text and bottom text, each read by one of the Get…Value helpers. For editing,
 * InitializeEditingControl copies the owning column's settings onto the editing control, renders
 * it and then loads each part into it. Paint draws the parts in separate rectangles by calling the
 * base text-cell painting several times with changed fonts and colors, laid out by the column's
 * SideStyle. The owning column must be the matching column type, because its settings are read
 * without a null check.
 */
using System;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using System.Drawing;
using System.ComponentModel;
namespace Components
{
    public class obneniaDataGridViewDoubleTextAndButtonAndLableCell : DataGridViewTextBoxCell
    {
        /// <summary>
        /// Copied to the editing control on each edit.
        /// </summary>
        public bool With2LableButton = false;
        public obneniaDataGridViewDoubleTextAndButtonAndLableCell()
        {
        }
        protected override void OnDataGridViewChanged()
        {
            base.OnDataGridViewChanged();
        }
        /// <summary>
        /// Builds the tooltip from the hovered row's value: each "µµµ" becomes a space and then any
        /// other separator is dropped, so "AµµµB" shows "A B" and "AµB" shows "AB". The triple must
        /// be replaced first, or it would simply vanish. Negative row indexes and a cell that is
        /// not in a grid are skipped.
        /// </summary>
        protected override void OnMouseMove(DataGridViewCellMouseEventArgs e)
        {
            if (DataGridView == null || e.RowIndex < 0) return;
            object v = DataGridView.Rows[e.RowIndex].Cells[ColumnIndex].Value;
            this.ToolTipText = (v ?? "").ToString().Replace("µµµ", " ").Replace("µ", "");
            base.OnMouseMove(e);
        }

        protected override void OnKeyPress(KeyPressEventArgs e, int rowIndex)
        {
            base.OnKeyPress(e, rowIndex);
        }
        public override Type EditType
        {
            get
            {
                return typeof(obneniaDataGridViewDoubleTextAndButtonAndLableEditingControl);
            }
        }
        public override Type ValueType
        {
            get
            {
                return typeof(string);
            }
        }
        /// <summary>
        /// Stores every value as a string, with null stored as empty; if the base store throws,
        /// false is returned instead of the exception.
        /// </summary>
        protected override bool SetValue(int rowIndex, object value)
        {
            try
            {
                return base.SetValue(rowIndex, (value ?? "").ToString());
            }
            catch { return false; }
        }
        /// <summary>
        /// Refreshes the tooltip on every read, the same way OnMouseMove does, but returns the base
        /// value unchanged, which may still be null.
        /// </summary>
        protected override object GetValue(int rowIndex)
        {
            object o = base.GetValue(rowIndex) ?? "";
            ToolTipText = o.ToString().Replace("µµµ", " ").Replace("µ", "");
            return base.GetValue(rowIndex);
        }
        /// <summary>
        /// Part 0 of the packed value, with null or empty giving "". Example: "12µBolt" gives "12",
        /// and a value without µ comes back whole.
        /// </summary>
        public string GetTextValue(int rowIndex)
        {
            object obj = base.GetValue(rowIndex);
            if ((obj ?? "").ToString() == "")
                return "";
            else
                return obj.ToString().Split('µ')[0];
        }
        /// <summary>
        /// Part 1, or "" when there are fewer than two parts: "12µBolt" gives "Bolt", and "12"
        /// gives "".
        /// </summary>
        public string GetLabelValue(int rowIndex)
        {
            string v = (base.GetValue(rowIndex) ?? "").ToString();
            if (v.ToString().Split('µ').Length < 2)
                v = "";
            else
                v = v.ToString().Split('µ')[1];
            return v;
        }
        /// <summary>
        /// Parts 2, 3 and 4 follow the same rule and each needs at least index plus one parts. For
        /// "12µBoltµµx" the second label is empty and the second text is "x".
        /// </summary>
        public string GetLabel2Value(int rowIndex)
        {
            string v = (base.GetValue(rowIndex) ?? "").ToString();
            if (v.ToString().Split('µ').Length < 3)
                v = "";
            else
                v = v.ToString().Split('µ')[2];
            return v;
        }
        public string GetText2Value(int rowIndex)
        {
            string v = (base.GetValue(rowIndex) ?? "").ToString();
            if (v.ToString().Split('µ').Length < 4)
                v = "";
            else
                v = v.ToString().Split('µ')[3];
            return v;
        }

        /// <summary>
        /// Part 4, drawn below the label in horizontal style; with four or fewer parts it is empty.
        /// </summary>
        public string GetButtomText(int rowIndex)
        {
            string v = (base.GetValue(rowIndex) ?? "").ToString();
            if (v.ToString().Split('µ').Length < 5)
                v = "";
            else
                v = v.ToString().Split('µ')[4];
            return v;
        }
        // FlatStyle property.
        private FlatStyle flatStyle = FlatStyle.Standard;
        public FlatStyle FlatStyle
        {
            get
            {
                return flatStyle;
            }
            set
            {
                if (value != this.FlatStyle)
                {
                    flatStyle = value;
                }
            }
        }
        private ButtonState State = ButtonState.Normal;
        private ButtonState ButtonState
        {
            get
            {
                if (State != null)
                {
                    return State;
                }
                return ButtonState.Normal;
            }
            set
            {
                if (ButtonState != value)
                {
                    State = value;
                }
            }
        }
        
        /// <summary>
        /// Does nothing unless the grid's current editing control is the matching type. The raw
        /// Value is read before base initialization. The column's settings are copied before
        /// renderControl is called, and the parts are loaded one by one after it, so those later
        /// assignments decide the final contents.
        /// </summary>
        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue,
            DataGridViewCellStyle dataGridViewCellStyle)
        {
            if (!(DataGridView.EditingControl is obneniaDataGridViewDoubleTextAndButtonAndLableEditingControl))
                 return;
            string ss = (Value ?? "").ToString();
            base.InitializeEditingControl(rowIndex, initialFormattedValue,
                dataGridViewCellStyle);

            obneniaDataGridViewDoubleTextAndButtonAndLableEditingControl rd =
                DataGridView.EditingControl as obneniaDataGridViewDoubleTextAndButtonAndLableEditingControl;
            obneniaDataGridViewDoubleTextAndButtonAndLableColumn cl = OwningColumn as obneniaDataGridViewDoubleTextAndButtonAndLableColumn;
            rd.With2LableButton = With2LableButton;

            // The grid can hand the same editing control to cell after cell, so each handler is
            // removed before it is added to avoid duplicates.
            rd.TextChange -= tb_TextChange;
            rd.TextChange += tb_TextChange;
            rd.KeyDown -= tb_KeyDown;
            rd.KeyDown += tb_KeyDown;
            rd.SideStyle = cl.SideStyle;
            rd.TextBoxWidth = cl.TextBoxWidth;
            rd.Enability = (OwningColumn as obneniaDataGridViewDoubleTextAndButtonAndLableColumn).Enability;
            // The button is enabled only for the first two EnableMode values, by their numeric
            // order.
            rd.button1.Enabled = (int)rd.Enability < 2;
            rd.textbox1.ReadOnly = (rd.Enability == TextAndButtonAndLabelControl.EnableMode.ReadOnlyText || rd.Enability == TextAndButtonAndLabelControl.EnableMode.ReadOnlyTextAndButtonAndLabel);
            rd.AllowLeftEmpty = cl.AllowLeftEmpty;
            rd.Font = OwningColumn.DefaultCellStyle.Font;
            // A column callback may change the style's ForeColor for this row, and that color then
            // becomes the control's LabelColor; without a callback the column's LabelColor is
            // used.
            if (cl.SetLabelForColor != null)
            {
                cl.SetLabelForColor(rowIndex, dataGridViewCellStyle);
                rd.LabelColor = dataGridViewCellStyle.ForeColor;
            }
            else
                rd.LabelColor = cl.LabelColor;
            rd.LabelFont = cl.LabelFont;
            rd.Label1.ForeColor = cl.LabelColor;
            int sh = 0;
            if (ColumnIndex >= 0)
                sh = cl.ButtonWidth;
            
            rd.Width = cl.Width;
            rd.Height = this.OwningRow.Height;
            rd.ButtonWidth = cl.ButtonWidth;
            rd.Text = ss;
            rd.RowIndex = RowIndex;
            // The delegates are assigned, not combined, so the control always calls the handlers
            // of the column now being edited.
            rd.OnButtonClick = cl.OnButtonClick;
            rd.OnButton2Click = cl.OnButton2Click;
            rd.ButtonText = cl.ButtonText;
            rd.DisableTextBox1 = cl.DisableTextBox1;
            rd.renderControl();

            // Loads the parts from the stored value: part 0 into the code box, part 1 into Label1,
            // part 2 into Label2 and part 3 into textbox2. Part 4 only shows up when the cell is
            // painted.
            rd.textbox1.Text = this.GetTextValue(rowIndex);
            rd.Label1.Text = this.GetLabelValue(rowIndex);
            rd.Label2.Text = GetLabel2Value(rowIndex);
            rd.textbox2.Text = GetText2Value(rowIndex);
            rd.textbox1.SelectAll();
            rd.textbox1.Focus();

        }
        public override void DetachEditingControl()
        {
            base.DetachEditingControl();
        }
        private void tb_KeyDown(object sender, KeyEventArgs e)
        {
        }
        /// <summary>
        /// Expects sender to be a TextBox, as TextChange supplies, and copies its text into the
        /// editing control's Text.
        /// </summary>
        private void tb_TextChange(object sender, EventArgs e)
        {
            if (DataGridView != null)
                DataGridView.EditingControl.Text = (sender as TextBox).Text;
        }
        public override void PositionEditingControl(
     bool setLocation,
     bool setSize,
     Rectangle cellBounds,
     Rectangle cellClip,
     DataGridViewCellStyle cellStyle,
     bool singleVerticalBorderAdded,
     bool singleHorizontalBorderAdded,
     bool isFirstDisplayedColumn,
     bool isFirstDisplayedRow)
        {
            // Let the text box control do the standard positioning.
            base.PositionEditingControl(
                setLocation,
                setSize,
                cellBounds,
                cellClip,
                cellStyle,
                singleVerticalBorderAdded,
                singleHorizontalBorderAdded,
                isFirstDisplayedColumn,
                isFirstDisplayedRow);
        }
        /// <summary>
        /// Backing field for Label2Color; when it is empty, Paint draws the second label in red.
        /// </summary>
        Color l2c;
        public Color Label2Color
        {
            get { return l2c; }
            set
            {
                l2c = value;
                Tag = "a";
            }
        }

        /// <summary>
        /// Nothing is drawn for negative row indexes. Each part is drawn by a separate base.Paint
        /// call over its own rectangle with the same paint parts, so later calls draw over earlier
        /// ones where their rectangles overlap. cellStyle is changed in place between the calls to
        /// switch fonts and colors.
        /// </summary>
        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates cellState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            if (rowIndex < 0)
                return;
            
            Rectangle rec1 = cellBounds;
            obneniaDataGridViewDoubleTextAndButtonAndLableColumn owner = OwningColumn as obneniaDataGridViewDoubleTextAndButtonAndLableColumn;
            if (owner.SideStyle == TextAndButtonAndLabelControl.CSStyle.Horizantal)
            {
                string bottomText = GetButtomText(rowIndex);
                // The code area is 0 wide when the code box is disabled; otherwise it takes the
                // smaller of the cell width and TextBoxWidth, and X moves by the difference when
                // the cell is wider. Example: cell 300 and TextBoxWidth 100 give width 100 with X
                // shifted by -200, and the label area gets 300 - 100 = 200.
                rec1.Width = owner.DisableTextBox1 ? 0 : (cellBounds.Width > owner.TextBoxWidth ? owner.TextBoxWidth : cellBounds.Width);
                rec1.X += (cellBounds.Width > owner.TextBoxWidth ? owner.TextBoxWidth - cellBounds.Width : 0);
                Rectangle rec2 = cellBounds;
                rec2.Width = cellBounds.Width - rec1.Width;
                StringFormat stringformat1 = new StringFormat();
                stringformat1.Alignment = StringAlignment.Far;
                Pen p = new Pen(SystemBrushes.ControlDark, 0.1f);
                Font f = new Font(cellStyle.Font.FontFamily, cellStyle.Font.Size, cellStyle.Font.Style);
                cellStyle.Font = f;
                cellStyle.WrapMode = DataGridViewTriState.True;
                // The first call paints the whole cell, background and borders included, showing
                // only part 0 as its text.
                base.Paint(graphics, clipBounds, cellBounds, rowIndex, cellState, value, GetTextValue(rowIndex), errorText, cellStyle, advancedBorderStyle, paintParts);
                // When there is bottom text, the label keeps the upper half plus one pixel, e.g. a
                // 40-pixel cell gives 21.
                if (bottomText != "")
                    rec2.Height = (rec2.Height / 2) + 1;
                f = new Font("Tahoma", 8f, FontStyle.Regular);
                if ((OwningColumn as obneniaDataGridViewDoubleTextAndButtonAndLableColumn).LabelFont != null)
                    f = (OwningColumn as obneniaDataGridViewDoubleTextAndButtonAndLableColumn).LabelFont;
                if ((OwningColumn as obneniaDataGridViewDoubleTextAndButtonAndLableColumn).SetLabelForColor != null)
                    (OwningColumn as obneniaDataGridViewDoubleTextAndButtonAndLableColumn).SetLabelForColor(rowIndex, cellStyle);
                else
                {
                    cellStyle.ForeColor = (OwningColumn as obneniaDataGridViewDoubleTextAndButtonAndLableColumn).LabelColor;
                }
                cellStyle.Font = f;
                string v1 = GetLabelValue(rowIndex);
                base.Paint(graphics, clipBounds, rec2, rowIndex, cellState, v1, v1, errorText, cellStyle, advancedBorderStyle, paintParts);
                string val2 = GetText2Value(rowIndex);
                f = new Font("Tahoma", 8f, FontStyle.Regular);
                // The second text is drawn in black in a fixed 150-pixel box at the cell's left
                // edge on the label row, clipped to that box; the second label sits in a 40-pixel
                // box right after it, overlapping it by one pixel.
                Rectangle rec3 = cellBounds;
                cellStyle.Font = f;
                rec3.Width = 150;
                rec3.Y = rec2.Y;
                rec3.Height = rec2.Height;
                v1 = GetLabel2Value(rowIndex);
                Rectangle rec4 = cellBounds;
                rec4.Width = 40;
                rec4.Height = rec2.Height;

                rec4.X = rec3.X + rec3.Width - 1;
                rec4.Y = rec2.Y;

                if ((OwningColumn as obneniaDataGridViewDoubleTextAndButtonAndLableColumn).SetLabel2ForColor != null)
                    (OwningColumn as obneniaDataGridViewDoubleTextAndButtonAndLableColumn).SetLabel2ForColor(rowIndex, cellStyle);
                else
                {

                    // The second label's color comes from the column callback, else from
                    // Label2Color, else red when that color is empty.
                    cellStyle.ForeColor = Label2Color.IsEmpty ? Color.Red : Label2Color;
                }
                if (v1 != "")
                {
                    base.Paint(graphics, clipBounds, rec4, rowIndex, cellState, v1, v1, errorText, cellStyle, advancedBorderStyle, paintParts);
                }
                if ((OwningColumn as obneniaDataGridViewDoubleTextAndButtonAndLableColumn).LabelFont != null)
                    cellStyle.Font = (OwningColumn as obneniaDataGridViewDoubleTextAndButtonAndLableColumn).LabelFont;
                cellStyle.ForeColor = Color.Black;
                if (val2 != "")
                    base.Paint(graphics, rec3, rec3, rowIndex, cellState, val2, val2, errorText, cellStyle, advancedBorderStyle, paintParts);
                // The bottom text is drawn in blue from just above the label row's bottom down to
                // the cell's bottom, across the label width. Example: a cell at Y 0 that is 40
                // high has its label row end at 21, so this box starts at 19 and is 21 high.
                if (bottomText != "")
                {
                    cellStyle.ForeColor = Color.Blue;
                    Rectangle rec5 = cellBounds;
                    rec5.Y = rec3.Bottom - 2;
                    rec5.Height = cellBounds.Height - (rec5.Y - cellBounds.Y);
                    rec5.X = rec2.X;
                    rec5.Width = rec2.Width;
                    cellStyle.Font = f;
                    base.Paint(graphics, clipBounds, rec5, rowIndex, cellState, bottomText, bottomText, errorText, cellStyle, advancedBorderStyle, paintParts);
                }
            }
            else
            {
                // In vertical style the code fills the cell when there is no label. With a label,
                // the code takes the top two thirds in a font one point smaller, and the label
                // strip starts 5 pixels above that boundary. Example: height 30 gives code height
                // 20 and a label from Y+15 with height 15.
                string v1 = GetLabelValue(rowIndex);
                string v2 = GetLabel2Value(rowIndex);
                rec1.Height = (v1 == "") ? cellBounds.Height : cellBounds.Height * 2 / 3;
                Rectangle rec2 = cellBounds;
                rec2.Height = (cellBounds.Height - rec1.Height) + 5;
                rec2.Y += (cellBounds.Height * 2 / 3) - 5;
                StringFormat stringformat1 = new StringFormat();
                stringformat1.Alignment = StringAlignment.Far;
                Pen p = new Pen(SystemBrushes.ControlDark, 0.1f);
                Font f = new Font(cellStyle.Font.FontFamily, cellStyle.Font.Size, cellStyle.Font.Style);
                if (v1 != "")
                {
                    f = new Font(cellStyle.Font.FontFamily, (cellStyle.Font.Size - 1), FontStyle.Regular);
                    cellStyle.Font = f;
                }
                base.Paint(graphics, clipBounds, rec1, rowIndex, cellState, value, GetTextValue(rowIndex), errorText, cellStyle, advancedBorderStyle, paintParts);
                cellStyle.ForeColor = OwningColumn.DefaultCellStyle.ForeColor;
                f = new Font("Tahoma", 8f, FontStyle.Regular);

                cellStyle.Font = f;
                cellStyle.ForeColor = (OwningColumn as obneniaDataGridViewDoubleTextAndButtonAndLableColumn).LabelColor;
                if (v1 != "")
                    base.Paint(graphics, clipBounds, rec2, rowIndex, cellState, v1, v1, errorText, cellStyle, advancedBorderStyle, paintParts);

                // The second label is drawn bold in a 55-pixel box at the top-left, as high as the
                // code area, and only when part 2 is not empty.
                Rectangle rec3 = cellBounds;
                rec3.Width = 55;
                rec3.Height = rec1.Height;
                if ((OwningColumn as obneniaDataGridViewDoubleTextAndButtonAndLableColumn).SetLabel2ForColor != null)
                    (OwningColumn as obneniaDataGridViewDoubleTextAndButtonAndLableColumn).SetLabel2ForColor(rowIndex, cellStyle);
                else
                {
                    cellStyle.ForeColor = Label2Color.IsEmpty ? Color.Red : Label2Color;
                }
                f = new Font("Tahoma", 8f, FontStyle.Bold);
                cellStyle.Font = f;
                if (v2 != "")
                    base.Paint(graphics, clipBounds, rec3, rowIndex, cellState, v2, v2, errorText, cellStyle, advancedBorderStyle, paintParts);

            }
        }
    }
}
