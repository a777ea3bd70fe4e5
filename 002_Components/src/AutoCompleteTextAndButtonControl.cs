/*
 * A composite input: an AutoCompleteTextBox with an obneniaRadButton docked to its left. Clicking
 * the button, or pressing a plus key while the box is editable, calls the OnButtonClick delegate
 * with the current text and RowIndex, then puts focus back in the text box. Escape hides the text
 * box's suggestion box when it is showing. Text changes from the inner box are passed on through
 * TextChange. renderControl works out the layout from the control's own Width, Height and
 * ButtonWidth, so it has to run again after those values change.
 */
using System;
using System.Drawing;
using Telerik.WinControls;
using System.Windows.Forms;
using Telerik.WinControls.UI;

namespace Components
{
    public class AutoCompleteTextAndButtonControl : UserControl
    {
        public AutoCompleteTextBox textbox1;
        obneniaRadButton button1;
        /// <summary>
        /// Passed unchanged to OnButtonClick so a handler can tell which row the click came from;
        /// the grid cell sets it when editing starts.
        /// </summary>
        public int RowIndex;

        private string txt = "";
        public AutoCompleteTextAndButtonControl()
            : base()
        {
            textbox1 = new AutoCompleteTextBox();
            Controls.Add(textbox1);
            button1 = new obneniaRadButton();
            button1.ImageAlignment = ContentAlignment.MiddleCenter;
            button1.Image = Components.Properties.Resources.btnInsert_Image;
            button1.Dock = DockStyle.Left;
            Controls.Add(button1);
            // At this point the sizes are still the defaults; the owning cell calls renderControl
            // again once it has set Width, Height and ButtonWidth.
            renderControl();
            button1.Click += new System.EventHandler(button1_Click);
        }

        public bool ReadOnly
        {
            get { return textbox1.ReadOnly;}
            set { textbox1.ReadOnly=value; }
        }

        void button1_Click(object sender, System.EventArgs e)
        {
            // With no delegate assigned, a click only moves focus back to the text box.
            if (OnButtonClick != null) OnButtonClick(Text, RowIndex);
            textbox1.Select();
        }
        public delegate void ButtonClick(object value, int RowIndex);
        /// <summary>
        /// This is a plain delegate field, not an event, so assigning it replaces any earlier
        /// handler; the grid cell copies the column's delegate here.
        /// </summary>
        public ButtonClick OnButtonClick;
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // WParam holds the virtual-key code without modifier bits, so a plus key pressed
            // together with Shift still matches these cases.
            int k = msg.WParam.ToInt32();
            switch (k)
            {
                case (int)(Keys.Add):
                case (int)(Keys.Oemplus):
                    if (!textbox1.ReadOnly)
                    {
                        // Returning true consumes the key, so the plus sign is not typed into the
                        // box; when the box is read-only the key goes on to base processing.
                        button1.PerformClick();
                        return true;
                    }
                    else break;
                case (int)(Keys.Escape):
                    // Escape is consumed only while the suggestion box is visible, so the first
                    // Escape closes the list and does not reach the parent.
                    if (textbox1.sugBox != null && textbox1.sugBox.Visible)
                    {
                        textbox1.sugBox.Hide();
                        return true;
                    }
                    break;
            }


            return base.ProcessCmdKey(ref msg, keyData);
        }

        [System.ComponentModel.Bindable(true)]
        public string Text
        {
            get { return textbox1.Text; }
            set { textbox1.Text = value; }
        }

        public event EventHandler TextChange;
        public string ButtonText
        {
            get { return button1.Text; }
            set { button1.Text = value; }
        }
        [System.ComponentModel.DefaultValue(50)]
        public int ButtonWidth
        {
            get { return button1.Width; }
            set { button1.Width = value; }
        }

        public void renderControl()
        {
            // Example: a text box 24 px high gives a button 20 px high, placed 4 px below the text
            // box's top.
            button1.Height = (textbox1.Height * 5) / 6;
            textbox1.BorderStyle = BorderStyle.None;
            // The vertical centring uses the text box's old height, because its height is set to
            // the control's height only further down.
            textbox1.Location = new System.Drawing.Point(ButtonWidth, Height / 2 - textbox1.Height / 2);
            button1.Location = new Point(0, textbox1.Top + textbox1.Height / 6);
            button1.ImageAlignment = ContentAlignment.MiddleCenter;
            button1.Image = Components.Properties.Resources.btnInsert_Image;
            button1.Dock = DockStyle.Left;
            button1.Width = ButtonWidth;
            // Leaves a 5 px gap: with Width 150 and ButtonWidth 30, the text box is 115 px wide.
            textbox1.Width = this.Width - ButtonWidth - 5;
            textbox1.Height = this.Height;
            textbox1.WordWrap = true;
            // renderControl is called again per editing session, so these handlers are detached
            // before being attached again.
            textbox1.TextChanged -= new EventHandler(textbox1_TextChanged);
            textbox1.TextChanged += new EventHandler(textbox1_TextChanged);
            textbox1.Enter -= new EventHandler(textbox1_Enter);
            textbox1.Enter += new EventHandler(textbox1_Enter);
        }

        void textbox1_Enter(object sender, EventArgs e)
        {
        }

        void textbox1_TextChanged(object sender, EventArgs e)
        {
            // The sender is the inner text box, not this control; the grid cell relies on this
            // when it casts sender to TextBox.
            if (TextChange != null) TextChange(sender, e);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.Name = "AutoCompleteTextAndButtonControl";
            this.ResumeLayout(false);

        }
    }
}
