/*
 * Defines a grid column and cell that store a µ-separated string per cell (text, label, second
 * label) and draw each part separately. The column holds the shared settings: widths, side style,
 * enable mode, fonts, colors and callbacks. In InitializeEditingControl the cell copies these into
 * the editing control before laying it out. Paint splits the value with GetTextValue,
 * GetLabelValue and GetLabel2Value and calls base text-cell painting once per part, each with its
 * own rectangle, font and color. The column's SetLabelForColor and SetLabel2ForColor callbacks can
 * adjust the style per row. With AutoSizeWidth on, painting also measures labels across the
 * visible rows and widens the column to fit.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.ComponentModel;
using System.Windows.Forms.VisualStyles;
using System.Drawing;

namespace Components
{
    public class obneniaDataGridViewTextAndButtonAndLabelColumn : obneniaDataGridViewColumn
    {


        /// <summary>
        /// Each callback gets the row index and the style about to be used and changes that style
        /// in place. Paint draws the label or second label with it, and InitializeEditingControl
        /// reads the ForeColor the first callback leaves.
        /// </summary>
        public Action<int, DataGridViewCellStyle> SetLabelForColor;
        public Action<int, DataGridViewCellStyle> SetLabel2ForColor;

        public obneniaDataGridViewTextAndButtonAndLabelColumn()
        {
        }
        /// <summary>
        /// Every read returns a new cell instance, so a template cannot be configured through this
        /// property and reused.
        /// </summary>
        public override DataGridViewCell CellTemplate
        {
            get
            {
                return new obneniaDataGridViewTextAndButtonAndLabelCell();


            }
        }



        /// <summary>
        /// Passed to each editing control, which calls it on a button click or on Return with an
        /// empty text box.
        /// </summary>
        public TextAndButtonAndLabelControl.ButtonClick OnButtonClick;

        /// <summary>
        /// Defaults: no button width and a 100-pixel text box. ButtonText starts empty.
        /// </summary>
        private int btnWidth = 0;
        private string btntext = "";
        private int tbWidth = 100;




        private TextAndButtonAndLabelControl.CSStyle cs = TextAndButtonAndLabelControl.CSStyle.Vertical;

        /// <summary>
        /// Copied into the editing control, where it decides whether the button is enabled and the
        /// text box is read-only.
        /// </summary>
        public TextAndButtonAndLabelControl.EnableMode Enability = TextAndButtonAndLabelControl.EnableMode.EnableTextAndButtonAndLabel;

        /// <summary>
        /// Running maximum of measured label widths, rebuilt during each paint pass when
        /// AutoSizeWidth is on.
        /// </summary>
        public int wdth = 0;
        public bool AutoSizeWidth = false;

        /// <summary>
        /// Always asks the base for the width with fixed height, whatever the caller passes.
        /// </summary>
        public override int GetPreferredWidth(DataGridViewAutoSizeColumnMode autoSizeColumnMode, bool fixedHeight)
        {

            return base.GetPreferredWidth(autoSizeColumnMode, true);
        }
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("obnenia")]
        public int ButtonWidth
        {

            get { return btnWidth; }
            set
            {
                btnWidth = value;
            }
        }


        public string ButtonText
        {

            get { return btntext; }
            set
            {
                btntext = value;
            }
        }


        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("obnenia")]
        public int TextBoxWidth
        {

            get { return tbWidth; }
            set
            {
                tbWidth = value;
            }
        }


        public Font LabelFont { get; set; }
        public Color LabelColor { get; set; }
        public TextAndButtonAndLabelControl.CSStyle SideStyle
        {
            get { return cs; }
            set { cs = value; }
        }
        /// <summary>
        /// Copied into the editing control, where it stops Return on an empty text box from
        /// triggering the button callbacks.
        /// </summary>
        public bool AllowLeftEmpty { get; set; }
    }

    public class obneniaDataGridViewTextAndButtonAndLabelCell : DataGridViewTextBoxCell
    {
        private Color l2c;

        public obneniaDataGridViewTextAndButtonAndLabelCell()
        {
        }

        /// <summary>
        /// These values are only stored; Paint does not read them.
        /// </summary>
        private FlatStyle flatStyle = FlatStyle.Standard;
        private ButtonState State = ButtonState.Normal;

        protected override void OnDataGridViewChanged()
        {
            base.OnDataGridViewChanged();
        }
        
        protected override void OnMouseMove(DataGridViewCellMouseEventArgs e)
        {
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
                return typeof(obneniaDataGridViewTextAndButtonAndLabelEditingControl);
            }
        }
        public override Type ValueType
        {

            get
            {
                // Values are read and written as "text µ label µ label2" strings.
                return typeof(string);
            }

        }

        /// <summary>
        /// As a side effect, the tooltip shows the value with separators removed; for example
        /// "12µItem" becomes the tooltip "12Item". The raw value is still returned.
        /// </summary>
        protected override object GetValue(int rowIndex)
        {
            // A negative row index, as used for shared rows, yields null without touching the
            // tooltip.
            if (rowIndex < 0) return null;

            object va = (base.GetValue(rowIndex) ?? "");

            this.ToolTipText = va.ToString().Replace("µ","");

            return base.GetValue(rowIndex);
        }

        /// <summary>
        /// Null or empty gives "". Otherwise the part before the first µ is returned, for example
        /// "12µItem" gives "12". A value without µ is returned whole.
        /// </summary>
        public string GetTextValue(int rowIndex)
        {
            object va = base.GetValue(rowIndex);


            if ((va ?? "").ToString() == "") return "";
            else
                return va.ToString().Split('µ')[0];

        }

        /// <summary>
        /// Returns the second part, or "" when there are fewer than two parts, for example "12"
        /// gives "" and "12µItemµX" gives "Item".
        /// </summary>
        public string GetLabelValue(int rowIndex)
        {
            string LabelValue = (base.GetValue(rowIndex) ?? "").ToString();

            if (LabelValue.ToString().Split('µ').Length < 2) LabelValue = "";
            else
                LabelValue = LabelValue.ToString().Split('µ')[1];

            return LabelValue;

        }

        /// <summary>
        /// Returns the third part, or "" when there are fewer than three.
        /// </summary>
        public string GetLabel2Value(int rowIndex)
        {
            string LabelValue = (base.GetValue(rowIndex) ?? "").ToString();

            if (LabelValue.ToString().Split('µ').Length < 3) LabelValue = "";
            else
                LabelValue = LabelValue.ToString().Split('µ')[2];

            return LabelValue;

        }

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

        private ButtonState ButtonState
        {
            get
            {
                return State;
            }
            set
            {
                if (this.ButtonState != value)
                {
                    State = value;


                }
            }
        }

        /// <summary>
        /// Copies the owning column's settings, the row height and the cell's value into the shared
        /// editing control, then renders it once all values are in place.
        /// </summary>
        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            // If the grid's editing control is of another type, the method returns before the base
            // initialization runs.
            if (!(this.DataGridView.EditingControl is obneniaDataGridViewTextAndButtonAndLabelEditingControl)) return;

            // The stored value is read before the base call and later assigned to the control's
            // Text.
            string vv = (this.Value ?? "").ToString();

            base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
            obneniaDataGridViewTextAndButtonAndLabelEditingControl ctl =
                (this.DataGridView.EditingControl as obneniaDataGridViewTextAndButtonAndLabelEditingControl);
            
            obneniaDataGridViewTextAndButtonAndLabelColumn col = (this.OwningColumn as obneniaDataGridViewTextAndButtonAndLabelColumn);


            // The grid reuses one editing control across cells, so removing the handlers before
            // adding them avoids stacking duplicates on each edit.
            ctl.TextChange -= new EventHandler(tb_TextChange);
            ctl.TextChange += new EventHandler(tb_TextChange);

            ctl.KeyDown -= new KeyEventHandler(tb_KeyDown);
            ctl.KeyDown += new KeyEventHandler(tb_KeyDown);


            ctl.SideStyle = col.SideStyle;
            ctl.TextBoxWidth = col.TextBoxWidth;


            ctl.Enability = (this.OwningColumn as obneniaDataGridViewTextAndButtonAndLabelColumn).Enability;

            // The button is enabled only in EnableTextAndButtonAndLabel and ReadOnlyText, the two
            // modes below 2.
            ctl.button1.Enabled = (int)ctl.Enability < 2;
            // The text box is read-only in ReadOnlyText and ReadOnlyTextAndButtonAndLabel.
            ctl.textbox1.ReadOnly = ctl.Enability == TextAndButtonAndLabelControl.EnableMode.ReadOnlyText || ctl.Enability == TextAndButtonAndLabelControl.EnableMode.ReadOnlyTextAndButtonAndLabel;

            ctl.AllowLeftEmpty = col.AllowLeftEmpty;

            ctl.Font = this.OwningColumn.DefaultCellStyle.Font;

            // With a color callback, the callback is applied to the cell style passed in and its
            // resulting ForeColor becomes the label color. Otherwise the column's LabelColor is
            // used.
            if (col.SetLabelForColor != null)
            {
                col.SetLabelForColor(rowIndex, dataGridViewCellStyle);
                ctl.LabelColor = dataGridViewCellStyle.ForeColor;
            }
            else
            ctl.LabelColor = col.LabelColor;
            ctl.LabelFont = col.LabelFont ?? col.DefaultCellStyle.Font;

            // renderControl at the end sets Label1.ForeColor from ctl.LabelColor again, so the
            // color chosen above is what finally shows.
            ctl.Label1.ForeColor = col.LabelColor;


            // Size, button width and text are set before renderControl, which computes the layout
            // from them.
            ctl.Width = col.Width;
            ctl.Height = this.OwningRow.Height;
            ctl.ButtonWidth = col.ButtonWidth;
            ctl.Text = vv;
            ctl.RowIndex = this.RowIndex;
            ctl.OnButtonClick = col.OnButtonClick;

            ctl.ButtonText = col.ButtonText;


            ctl.renderControl();
        }

        public override void DetachEditingControl()
        {
            base.DetachEditingControl();
        }

        private void tb_KeyDown(object sender, KeyEventArgs e)
        {

        }


        /// <summary>
        /// The sender is the editing control's text box, forwarded by its TextChanged handler; its
        /// text is copied to the grid's current editing control.
        /// </summary>
        void tb_TextChange(object sender, EventArgs e)
        {




            if (this.DataGridView != null)
                this.DataGridView.EditingControl.Text = (sender as TextBox).Text;

        }


        public override void PositionEditingControl(bool setLocation, bool setSize, Rectangle cellBounds, Rectangle cellClip, DataGridViewCellStyle cellStyle, bool singleVerticalBorderAdded, bool singleHorizontalBorderAdded, bool isFirstDisplayedColumn, bool isFirstDisplayedRow)
        {
            base.PositionEditingControl(setLocation, setSize, cellBounds, cellClip, cellStyle, singleVerticalBorderAdded, singleHorizontalBorderAdded, isFirstDisplayedColumn, isFirstDisplayedRow);
        }


        /// <summary>
        /// An empty color makes Paint draw the second label in red. Setting the color also sets the
        /// cell's Tag.
        /// </summary>
        public Color Label2Color
        {
            get { return l2c; }
            set
            {
                l2c = value;
                this.Tag = "a";
            }
        }

        /// <summary>
        /// Splits the value and paints each part through base.Paint with its own bounds and style.
        /// The same cellStyle object is changed between calls, so the order of the steps matters.
        /// </summary>
        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates cellState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            if (rowIndex < 0) return;

            // Painting the first visible row restarts the width measurement from the column's
            // MinimumWidth.
            if ((this.OwningColumn as obneniaDataGridViewTextAndButtonAndLabelColumn).AutoSizeWidth)
            {
                if (rowIndex == this.DataGridView.FirstDisplayedScrollingRowIndex)
                    (this.OwningColumn as obneniaDataGridViewTextAndButtonAndLabelColumn).wdth = this.OwningColumn.MinimumWidth;
            }


            Rectangle r = cellBounds;

            obneniaDataGridViewTextAndButtonAndLabelColumn col = (this.OwningColumn as obneniaDataGridViewTextAndButtonAndLabelColumn);

            // Horizontal layout: the main text is drawn over the whole cell, and the label goes
            // into the remaining width on the left.
            if (col.SideStyle == TextAndButtonAndLabelControl.CSStyle.Horizantal)
            {
                
                // Example: a 300-pixel cell with TextBoxWidth 100 gives r a width of 100 and
                // leaves r2 200 pixels wide, starting at the cell's left edge.
                r.Width = cellBounds.Width > col.TextBoxWidth ? col.TextBoxWidth : cellBounds.Width;
                r.X = r.X + (cellBounds.Width > col.TextBoxWidth ? col.TextBoxWidth - cellBounds.Width : 0);

                Rectangle r2 = cellBounds;
                r2.Width = cellBounds.Width - r.Width;

                // A copy of the cell font is assigned and wrapping is turned on before the text is
                // painted.
                Font f = new Font(cellStyle.Font.FontFamily, cellStyle.Font.Size, cellStyle.Font.Style);

               
                cellStyle.Font = f;
                cellStyle.WrapMode = DataGridViewTriState.True;

                base.Paint(graphics, clipBounds, cellBounds, rowIndex, cellState, value, GetTextValue(rowIndex), errorText, cellStyle, advancedBorderStyle, paintParts);

                // The label uses a fixed 8-point font unless the column sets LabelFont. Its color
                // comes from the callback or from the column's LabelColor.
                f = new Font("Tahoma", 8.0f, FontStyle.Regular);

                if ((this.OwningColumn as obneniaDataGridViewTextAndButtonAndLabelColumn).LabelFont != null) f = (this.OwningColumn as obneniaDataGridViewTextAndButtonAndLabelColumn).LabelFont;
                if ((this.OwningColumn as obneniaDataGridViewTextAndButtonAndLabelColumn).SetLabelForColor != null)
                    (this.OwningColumn as obneniaDataGridViewTextAndButtonAndLabelColumn).SetLabelForColor(rowIndex, cellStyle);
                else
                {
                    cellStyle.ForeColor = (this.OwningColumn as obneniaDataGridViewTextAndButtonAndLabelColumn).LabelColor;
                }
            
                cellStyle.Font = f;
                string LabelValue = GetLabelValue(rowIndex);
                base.Paint(graphics, clipBounds, r2, rowIndex, cellState, LabelValue, LabelValue, errorText, cellStyle, advancedBorderStyle, paintParts);
            }
            else
            {
                // Vertical layout: the text goes on top, the label below it, and the second label
                // in a 55-pixel box at the top-left.
                string LabelValue = GetLabelValue(rowIndex);
                string LabelValue2 = GetLabel2Value(rowIndex);
                
                // Example: a 30-pixel row with a label gives the text 20 pixels. r2 then starts 15
                // pixels down and is 15 high, overlapping the text area by 5. Without a label the
                // text gets the full 30.
                r.Height = LabelValue == "" ? cellBounds.Height : cellBounds.Height * 2 / 3;

                Rectangle r2 = cellBounds;
                r2.Height = cellBounds.Height - r.Height + 5;
                r2.Y += cellBounds.Height * 2 / 3 - 5;


                Font ff = new Font(cellStyle.Font.FontFamily, cellStyle.Font.Size , cellStyle.Font.Style);
                if (LabelValue != "")
                {
                    // When a label is present, the main text is drawn one point smaller and in a
                    // regular style to fit the shortened area.
                    ff = new Font(cellStyle.Font.FontFamily, cellStyle.Font.Size - 1.0f, FontStyle.Regular);
                    cellStyle.Font = ff;
                    base.Paint(graphics, clipBounds, r, rowIndex, cellState, value, GetTextValue(rowIndex), errorText, cellStyle, advancedBorderStyle, paintParts);

                }
                else
                    base.Paint(graphics, clipBounds, r, rowIndex, cellState, value, GetTextValue(rowIndex), errorText, cellStyle, advancedBorderStyle, paintParts);


                // ForeColor is reset to the column default before the label color is chosen, so
                // the callback starts from a known value.
                cellStyle.ForeColor = this.OwningColumn.DefaultCellStyle.ForeColor;

                ff = new Font("Tahoma", 8.0f, FontStyle.Regular);
                cellStyle.Font = ff;
                
                if (col.SetLabelForColor != null)
                    col.SetLabelForColor(rowIndex, cellStyle);
                else
                    cellStyle.ForeColor = (this.OwningColumn as obneniaDataGridViewTextAndButtonAndLabelColumn).LabelColor;


               

                // Each painted row raises wdth to its label's measured width, and the column's
                // automatic sizing is turned off.
                if((this.OwningColumn as obneniaDataGridViewTextAndButtonAndLabelColumn).AutoSizeWidth)
                {                       
                       float w = graphics.MeasureString(LabelValue, cellStyle.Font).Width;
                       (this.OwningColumn as obneniaDataGridViewTextAndButtonAndLabelColumn).wdth =
                           Math.Max((this.OwningColumn as obneniaDataGridViewTextAndButtonAndLabelColumn).wdth, (int)w);
                       this.OwningColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;


                       // When the last visible row is painted, the column is set to the larger of
                       // wdth + 10 and MinimumWidth. Example: labels measuring 80 and 120 with a
                       // minimum of 100 give a width of 130. The width is only changed when it
                       // differs, then layout is forced.
                       if (rowIndex == this.DataGridView.FirstDisplayedScrollingRowIndex +
                        this.DataGridView.DisplayedRowCount(true) - 1)
                           if (this.OwningColumn.Width !=
                                Math.Max((this.OwningColumn as obneniaDataGridViewTextAndButtonAndLabelColumn).wdth+10, this.OwningColumn.MinimumWidth))
                           {
                               this.OwningColumn.Width =
                                Math.Max((this.OwningColumn as obneniaDataGridViewTextAndButtonAndLabelColumn).wdth +10, this.OwningColumn.MinimumWidth);

                               this.DataGridView.PerformLayout();

                           }                                                                      
                }    
                
                if (LabelValue != "") 
                base.Paint(graphics, clipBounds, r2, rowIndex, cellState, LabelValue, LabelValue, errorText, cellStyle, advancedBorderStyle, paintParts);



                // The second label's box is 55 pixels wide and as tall as the text area, anchored
                // at the cell's top-left.
                Rectangle r3 = cellBounds;
                r3.Width = 55;
                r3.Height = r.Height;

                if ((this.OwningColumn as obneniaDataGridViewTextAndButtonAndLabelColumn).SetLabel2ForColor != null)
                    (this.OwningColumn as obneniaDataGridViewTextAndButtonAndLabelColumn).SetLabel2ForColor(rowIndex, cellStyle);
                else
                {
                    cellStyle.ForeColor = this.Label2Color.IsEmpty ? Color.Red : this.Label2Color;
                }

                // The second label is drawn in a bold 8-point font, and only when it is not empty.
                ff = new Font("Tahoma", 8.0f, FontStyle.Bold);
                cellStyle.Font = ff;
                if (LabelValue2 != "")
                    base.Paint(graphics, clipBounds, r3, rowIndex, cellState, LabelValue2, LabelValue2, errorText, cellStyle, advancedBorderStyle, paintParts);
            }
        }

    }



}
