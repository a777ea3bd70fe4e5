/*
 * Combines a borderless text box, a left-docked image button and a label into one input with a
 * single string value. Text joins the text box and label contents with a µ separator, and setting
 * Text splits such a string apart again. renderControl lays the parts out for the current size,
 * either vertically (text over label) or horizontally (label between the button and a fixed-width
 * text box). The property setters only store values, so renderControl must run again after size,
 * SideStyle, widths, fonts or label text change. Button clicks and two key codes call
 * OnButtonClick with the combined text and RowIndex, and text box edits are passed on through
 * TextChange.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Components
{
    /// <summary>
    /// Pairs a row index with a cell style; both are fixed at construction because their setters
    /// are private.
    /// </summary>
    public class dgEventArgs : EventArgs
    {

        public int RowIndex { get; private set; }
        public DataGridViewCellStyle Style { get; private set; }


        public dgEventArgs(int rowindex, DataGridViewCellStyle style)
        {
            this.RowIndex = rowindex;
            this.Style = style;
        }
    }


    public class TextAndButtonAndLabelControl : UserControl
    {
        /// <summary>
        /// The parts are public fields so grid cells can set them directly, for example
        /// button1.Enabled and textbox1.ReadOnly.
        /// </summary>
        public TextBox textbox1;
        public obneniaRadButton button1;
        public Label Label1;
        /// <summary>
        /// Passed to OnButtonClick so the callback knows which grid row the click came from; it
        /// defaults to row 0.
        /// </summary>
        public int RowIndex=0;

        /// <summary>
        /// This class only stores the mode, but the numeric order matters: the grid cell enables
        /// the button only for values below 2.
        /// </summary>
        public enum EnableMode { EnableTextAndButtonAndLabel = 0, ReadOnlyText = 1, ReadOnlyButton = 2, ReadOnlyTextAndButtonAndLabel = 3 }
        public EnableMode Enability = EnableMode.EnableTextAndButtonAndLabel;

        /// <summary>
        /// Only stored here; the grid editing control reads it when Return is pressed on an empty
        /// text box.
        /// </summary>
        public bool AllowLeftEmpty = false;

        public delegate void ButtonClick(object value, int RowIndex);
        public ButtonClick OnButtonClick;

         private string txt = "";
        public enum CSStyle
        {
            Horizantal = 0,
            Vertical = 1
        }

       
        /// <summary>
        /// New controls start in the vertical arrangement.
        /// </summary>
        private CSStyle cs = CSStyle.Vertical;

        /// <summary>
        /// The button is docked left, so the text box and label are placed from x = ButtonWidth
        /// onward. renderControl runs once with the control's initial size.
        /// </summary>
        public TextAndButtonAndLabelControl()
        {
            textbox1 = new TextBox();
            this.Controls.Add(textbox1);

            button1 = new obneniaRadButton();

            Label1 = new Label();


            button1.ImageAlignment = ContentAlignment.MiddleCenter;
            button1.Image = Components.Properties.Resources.btnInsert_Image;
            button1.Dock = DockStyle.Left;

            this.Controls.Add(Label1);
            this.Controls.Add(button1);
            
            this.renderControl();


            button1.Click += new EventHandler(button1_Click);
        }

        /// <summary>
        /// Passes the combined "text µ label" string, not just the text box contents, then returns
        /// focus to the text box so typing can continue.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            if (OnButtonClick != null)
                OnButtonClick(this.Text,RowIndex);
            textbox1.Select();
        }


        /// <summary>
        /// Compares the raw WParam of the key message against two fixed codes. If the button is
        /// enabled, either code clicks it and is consumed by returning true; otherwise the key goes
        /// through normal processing.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            switch (msg.WParam.ToInt32())
            {
                case 107:
                case 187:
                    if (this.button1.Enabled)
                    {
                        button1.PerformClick();
                        return true;
                    }
                    break;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Example: text box "12" and label "Item" read back as "12µItem". An empty label still
        /// leaves a trailing separator, as in "12µ".
        /// </summary>
        [System.ComponentModel.Bindable(true)]
        public string Text
        {
            get
            {
                return textbox1.Text + "µ" + Label1.Text;
            }
            set
            {

                // Example: "12µItemµX" puts "12" in the text box and "Item" in the label. Anything
                // after a second µ is dropped, so reading back gives "12µItem". The setter does
                // not re-render, so the label's visibility only updates on the next renderControl.
                string val = value ?? "";

                if (val == "") textbox1.Text = "";
                else
                textbox1.Text = val.ToString().Split('µ')[0];

                // A null value has already been turned into an empty string, so it clears the
                // label here.
                if (val.ToString().Split('µ').Length < 2) Label1.Text = "";
                else
                Label1.Text = val.ToString().Split('µ')[1];                
                
               
            }
        }


        /// <summary>
        /// Raised from the text box's TextChanged, with the text box rather than this control as
        /// sender.
        /// </summary>
        public event EventHandler TextChange;

        public string ButtonText
        {
            get
            {
                return button1.Text;
            }
            set
            {
                button1.Text = value;
            }
        }

        /// <summary>
        /// Reads and writes button1.Width directly, so the layout always uses the button's actual
        /// width.
        /// </summary>
        [System.ComponentModel.DefaultValue(50)]
        public int ButtonWidth
        {
            get
            {
                return button1.Width;
            }
            set
            {
               button1.Width=value;
            }
        }


        [System.ComponentModel.DefaultValue(50)]
        public int TextBoxWidth
        {
            get
            {
                return textbox1.Width;
            }
            set
            {
                textbox1.Width = value;
            }
        }

        /// <summary>
        /// Applied only when renderControl runs. A null LabelFont falls back to a fixed 8-point
        /// font there.
        /// </summary>
        public Font LabelFont { get; set; }
        public Color LabelColor { get; set; }

        /// <summary>
        /// Changing the style takes effect only on the next renderControl call.
        /// </summary>
        public CSStyle SideStyle
        {
            get
            {
                return cs;
            }
            set
            {
                cs = value;
               
            }
        }

        /// <summary>
        /// Recomputes the positions, sizes, fonts and colors of all three parts from the control's
        /// current Width and Height and the current label text. Callers run it after changing any
        /// of these.
        /// </summary>
        public void renderControl()
        {
            textbox1.BorderStyle = BorderStyle.None;

            if (SideStyle == CSStyle.Vertical)
            {
                // Example: Height 40 with a label gives a text box 25 high. The label takes the
                // lower 20 pixels starting at y 20, and the text box is moved up 5 pixels, so the
                // two share the middle.
                if (Label1.Text != "") textbox1.Height = this.Height / 2 + 5;
                else
                    textbox1.Height = this.Height;
                // Example: Width 200 and a 50-pixel button leave 150 pixels for both the text box
                // and the label.
                textbox1.Width = this.Width - ButtonWidth;
                

                textbox1.Multiline = true;
                

                if (Label1.Text != "")
                {
                    Label1.Visible = true;                
                    Label1.Height = this.Height / 2;
                }
                else Label1.Visible = false;
                

                textbox1.Location = new Point(ButtonWidth, Label1.Visible ? -5 : 0);
                Label1.Location = new Point(ButtonWidth, this.Height / 2);
                
                Label1.TextAlign = ContentAlignment.MiddleLeft;
                Label1.Width = this.Width - ButtonWidth;
            }
            else
            {
                // Example: Width 300, TextBoxWidth 100 and ButtonWidth 50 put the text box at x
                // 200 with width 100, and the label at x 50 with width 150.
                textbox1.Location = new Point(this.Width - TextBoxWidth, 0);
                textbox1.Height = this.Height;
                textbox1.Width = TextBoxWidth;
               
                textbox1.Multiline = true;


                if (Label1.Text != "")
                {
                    Label1.Visible = true;
                }
                else Label1.Visible = false;

                Label1.Location = new Point(ButtonWidth, 0);
                Label1.Height = this.Height;
                
                Label1.TextAlign = ContentAlignment.MiddleLeft;
                
                Label1.Width = this.Width - ButtonWidth - TextBoxWidth;
            }
            

               

            // The text box switches to a fixed font at the control's size and style only when the
            // layout is vertical and the label is shown; otherwise it uses the control's own font.
            if (SideStyle != CSStyle.Horizantal && Label1.Visible)
                textbox1.Font = new System.Drawing.Font("Nazanin", this.Font.Size, this.Font.Style);
            else
                textbox1.Font = this.Font;

            if (LabelFont != null) Label1.Font = LabelFont;
            else Label1.Font = new Font("Tahoma", 8.0f, FontStyle.Regular);

            Label1.ForeColor = LabelColor;

            // The button's position, image, docking and width are set again on every render. Width
            // comes from ButtonWidth, which is the button's own width.
            button1.Location = new Point(0, textbox1.Top + textbox1.Height / 6);

            button1.ImageAlignment = ContentAlignment.MiddleCenter;
            button1.Image = Components.Properties.Resources.btnInsert_Image;
            button1.Dock = DockStyle.Left;
            
            button1.Width = ButtonWidth;
            textbox1.WordWrap = true;

            // Removing the handler before adding it keeps exactly one subscription, however many
            // times renderControl runs.
            textbox1.TextChanged -= new EventHandler(textbox1_TextChanged);
            textbox1.TextChanged += new EventHandler(textbox1_TextChanged);
        }

        void textbox1_TextChanged(object sender, EventArgs e)
        {
            if (TextChange != null)
                TextChange(sender, e);
        }


        private void InitializeComponent()
        {
            this.SuspendLayout();
            // TextAndButtonAndLabelControl
            this.Name = "TextAndButtonAndLabelControl";
            this.ResumeLayout(false);
        }



        
    }
}
