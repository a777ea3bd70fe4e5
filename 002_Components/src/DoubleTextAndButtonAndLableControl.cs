/*
 * Hosts a code text box with an insert button and a label, plus an optional second text box,
 * button and label, and packs their contents into one string separated by the µ character. Callers
 * set the public fields and properties first and then call renderControl, which lays out and
 * styles the children from that state. Button clicks hand the packed Text and RowIndex to the
 * OnButtonClick and OnButton2Click delegates, and either plus key clicks the button next to the
 * focused box. Text changes in the two text boxes are passed on through TextChange and
 * Text2Change.
 */
using System;
using Telerik.WinControls.UI;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace Components
{
    public class DoubleTextAndButtonAndLableControl : UserControl
    {
        public TextBox textbox2;
        public obneniaRadButton button2;
        public Label Label2;
        public TextBox textbox1;
        public obneniaRadButton button1;
        public Label Label1;
        /// <summary>
        /// The control itself never reads this; the grid cell sets it and derives button1.Enabled
        /// and textbox1.ReadOnly from it.
        /// </summary>
        public TextAndButtonAndLabelControl.EnableMode Enability = TextAndButtonAndLabelControl.EnableMode.EnableTextAndButtonAndLabel;
        public bool AllowLeftEmpty = false;
        /// <summary>
        /// Takes effect only on the next renderControl call, which then hides the code box and
        /// first button, gives the code box width 0 and focuses textbox2.
        /// </summary>
        public bool DisableTextBox1 = false;
        public int RowIndex;
        /// <summary>
        /// Field initializers have already run, so With2LableButton and DisableTextBox1 are false
        /// here: renderControl attaches the second trio hidden, and the first box takes focus.
        /// </summary>
        public DoubleTextAndButtonAndLableControl() : base()
        {
            textbox1 = new TextBox();
            button1 = new obneniaRadButton();
            Label1 = new Label();
            button1.ImageAlignment = ContentAlignment.MiddleCenter;
            button1.Image = Properties.Resources.btnInsert_Image;
            button1.Dock = DockStyle.Left;
            Controls.Add(button1);
            Controls.Add(Label1);
            Controls.Add(textbox1);
            this.textbox2 = new System.Windows.Forms.TextBox();
            this.button2 = new obneniaRadButton();
            this.Label2 = new System.Windows.Forms.Label();
            this.button2.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.button2.Image = global::Components.Properties.Resources.btnInsert_Image;
            renderControl();
            button1.Click += this.button1_Click;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            if (DisableTextBox1)
            {
                textbox1.Visible = false;
                button1.Visible = false;
                textbox2.Focus();
            }
            else
                textbox1.Focus();
        }

        /// <summary>
        /// These are delegate fields, not events, so assigning one replaces any earlier handler;
        /// when null, a click only moves focus back to its text box.
        /// </summary>
        public delegate void ButtonClick(object value, int RowIndex);
        public ButtonClick OnButtonClick;
        public ButtonClick OnButton2Click;
        /// <summary>
        /// Sends the packed Text, e.g. "12µBolt", with RowIndex to the handler, then returns focus
        /// to the code box so typing can go on.
        /// </summary>
        private void button1_Click(object sender,EventArgs e)
        {
            if (OnButtonClick != null)
                OnButtonClick(this.Text, RowIndex);
            textbox1.Select();            
        }
        /// <summary>
        /// Reports the same packed Text as button1 does, not textbox2's content alone, then
        /// refocuses textbox2.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            if (OnButton2Click != null)
                OnButton2Click(this.Text, RowIndex);
            textbox2.Select();
        }

        /// <summary>
        /// For key messages WParam carries the key code, so both the keypad plus and the
        /// main-keyboard plus work as a shortcut. Button1 is tried first, when it is enabled and
        /// the code box has focus or it has focus itself; then the same test runs for button2.
        /// Returning true consumes the key, so no plus sign reaches the text box; any other key, or
        /// a plus that matches neither test, goes to the base handling.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            switch (msg.WParam.ToInt32())
            {
                case (int)Keys.Add:
                    {
                        if (((button1.Enabled && textbox1.Focused) || button1.Focused))
                        {
                            button1.PerformClick();
                            return true;
                        }
                        else if ((button2.Enabled && textbox2.Focused) || button2.Focused)
                        {
                            button2.PerformClick();
                            return true;
                        }
                        break;
                    }
                case (int)Keys.Oemplus:
                    {
                        if (((button1.Enabled && textbox1.Focused) || button1.Focused))
                        {
                            button1.PerformClick();
                            return true;
                        }
                        else if ((button2.Enabled && textbox2.Focused) || button2.Focused)
                        {
                            button2.PerformClick();
                            return true;
                        }
                        break;
                    }
            }
                return base.ProcessCmdKey(ref msg, keyData);
        }
        /// <summary>
        /// Hides Control.Text. The getter joins the code box and Label1, e.g. "12" and "Bolt" give
        /// "12µBolt". The setter splits on µ and sends part 0 to the code box, part 1 to Label1 and
        /// part 2 to textbox2, with missing parts left empty: "12µBoltµx" fills all three, and null
        /// clears them all.
        /// </summary>
        [Bindable(true)]
        public new string Text
        {
            get
            {
                return textbox1.Text + "µ" + Label1.Text;
            }
            set
            {
                object v = value ?? "";
                if (v.ToString() == "")
                    textbox1.Text = "";
                else
                    textbox1.Text = v.ToString().Split('µ')[0];
                if (v.ToString().Split('µ').Length < 2)
                    Label1.Text = "";
                else
                    Label1.Text = v.ToString().Split('µ')[1];
                if (v.ToString().Split('µ').Length < 3)
                    textbox2.Text = "";
                else
                    textbox2.Text = v.ToString().Split('µ')[2];
            }
        }
        /// <summary>
        /// Raised from the text boxes' TextChanged with the text box itself as sender; the cell
        /// casts that sender to TextBox.
        /// </summary>
        public event EventHandler TextChange;
        public event EventHandler Text2Change;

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
        [DefaultValue(50)]
        public int ButtonWidth
        {
            get
            {
                return button1.Width;
            }
            set
            {
                button1.Width = 24;
            }
        }
        /// <summary>
        /// Keeps the last width given through TextBoxWidth, because renderControl overwrites
        /// textbox1.Width and still needs this value when the second trio is shown.
        /// </summary>
        int tbWidth = 100;
        [DefaultValue(50)]
        public int TextBoxWidth
        {
            get
            {
                return textbox1.Width;
            }
            set
            {
                textbox1.Width = tbWidth = value;
            }
        }
        private TextAndButtonAndLabelControl.CSStyle cs = TextAndButtonAndLabelControl.CSStyle.Vertical;
        public Font LabelFont
        {
            get;
            set;
        }
        public Color LabelColor
        {
            get;
            set;
        }
        public TextAndButtonAndLabelControl.CSStyle SideStyle
        {
            get { return cs; }
            set { cs = value; }
        }
        string txt = "";
        public bool With2LableButton = false;
        /// <summary>
        /// Can run many times: the text box handlers are removed before being added, so repeated
        /// runs still raise TextChange or Text2Change once per change. Showing the second trio also
        /// reserves 130 pixels for it.
        /// </summary>
        public void renderControl()
        {
            Controls.Add(textbox2);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.Label2);
            this.textbox2.Visible = this.button2.Visible = this.Label2.Visible = With2LableButton;
            textbox2.ReadOnly = true;
            button2.Dock = DockStyle.Left;
            textbox1.Dock = DockStyle.Left;
            textbox1.BorderStyle = BorderStyle.None;
            int btnWidth = this.With2LableButton ? 130 : 0;

            button2.TabStop = button1.TabStop = false;
            // Multiline lets the code box take the full control height rather than a single-line
            // height.
            textbox1.Height = Height;
            // A hidden code box gets width 0. With the second pair shown, the code box gets what
            // is left of 130 after the width last set, e.g. 130 - 100 = 30, on every render.
            // Otherwise it keeps its width.
            textbox1.Width = (DisableTextBox1) ? 0 : (With2LableButton ? Math.Abs(btnWidth) - Math.Abs(tbWidth) : TextBoxWidth);
            textbox1.Multiline = true;
            textbox1.Dock = DockStyle.Right;
            textbox1.Margin = new Padding(3, 3, 10, 0);
            
                Label1.Location = new Point(ButtonWidth + btnWidth, 0);
            Label1.Height = Height;
            Label1.TextAlign = ContentAlignment.MiddleLeft;
            // Label1 gets the width the other parts leave. Example: Width 300, button1 24 wide,
            // code box 100, no second trio: X 24, width 300 - 24 - 100 = 176. With the second trio
            // and tbWidth 100 the code box is 30, so X is 154 and the width is 300 - 24 - 30 - 130
            // = 116.
            Label1.Width = Width - ButtonWidth - TextBoxWidth - btnWidth;

            // Label2 shares Label1's left edge and is brought to the front, so it draws over
            // Label1 where the two overlap.
            Label2.Location = new Point(Label1.Location.X, 0);
            Label2.Height = Height;
            Label2.TextAlign = ContentAlignment.MiddleLeft;
            Label2.AutoSize = true;
            Label2.BringToFront();
            // Horizontal style uses the control's own font for the code; any other style uses a
            // fixed family at the control's size and style.
            if (SideStyle == TextAndButtonAndLabelControl.CSStyle.Horizantal)
                textbox1.Font = this.Font;
            else
                textbox1.Font = new Font("Nazanin", Font.Size, this.Font.Style);
            if (LabelFont != null)
                Label1.Font = LabelFont;
            else
                Label1.Font = new Font("Tahoma", 8f, FontStyle.Regular);

            Label1.ForeColor = LabelColor;

            textbox1.TextChanged -= textbox1_TextChanged;
            textbox1.TextChanged += textbox1_TextChanged;
            Label1.TextChanged += Label1_TextChanged;

            // Lays out the second trio: textbox2 starts after button1 and is docked left beside
            // button2, which takes button1's width; textbox2 is read-only, so users cannot type in
            // it.
            if (With2LableButton)
            {
                this.textbox2.BorderStyle = System.Windows.Forms.BorderStyle.None;
                this.textbox2.Location = new System.Drawing.Point(ButtonWidth, 0);
                this.textbox2.Height = this.Height;
                this.textbox2.Width = btnWidth - this.button2.Width;
                this.textbox2.Multiline = true;
                if (SideStyle == TextAndButtonAndLabelControl.CSStyle.Horizantal && LabelFont != null)
                    this.textbox2.Font = LabelFont;
                else
                    this.textbox2.Font = new System.Drawing.Font("Tahoma", 8F);
                this.button2.Location = new System.Drawing.Point(0, 0);
                this.button2.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
                this.button2.Image = global::Components.Properties.Resources.btnInsert_Image;
                this.button2.Dock = System.Windows.Forms.DockStyle.Left;
                this.button2.Width = ButtonWidth;
                this.textbox1.Dock = System.Windows.Forms.DockStyle.Right;
                this.textbox2.Dock = System.Windows.Forms.DockStyle.Left;
                this.textbox2.WordWrap = true;
                this.textbox2.TextChanged -= this.textbox2_TextChanged;
                this.textbox2.TextChanged += textbox2_TextChanged;
            }
            // Repeats the constructor's visibility rule so that a DisableTextBox1 set after
            // construction takes effect.
            if (DisableTextBox1)
            {
                textbox1.Visible = false;
                button1.Visible = false;
                textbox2.Focus();
            }
            else
                textbox1.Focus();

        }

        private void Label1_TextChanged(object sender, EventArgs e)
        {
        }

        private void textbox1_TextChanged(object sender, EventArgs e)
        {
            if (TextChange != null)
                TextChange(sender, e);
        }
        private void textbox2_TextChanged(object sender, EventArgs e)
        {
            if (Text2Change != null)
                Text2Change(sender, e);
        }
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // DoubleTextAndButtonAndLableControl
            this.Name = "DoubleTextAndButtonAndLableControl";
            this.ResumeLayout(false);

        }
    }
}
