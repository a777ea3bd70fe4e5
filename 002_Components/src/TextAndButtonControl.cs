using System;
using System.Windows.Forms;

namespace Components
{
    /// <summary>
    /// A text box with a lookup button docked left; the button (or + on the keyboard) reports the
    /// text and RowIndex to OnButtonClick. Enability says whether the text may be typed or only
    /// the button used.
    /// </summary>
    public class TextAndButtonControl : UserControl
    {
        public TextBox textbox1;
        public Button button1;
        public int RowIndex;
        public bool AllowLeftEmpty;

        public enum EnableMode { Writable = 0, ButtonOnly = 1, TextOnly = 2, ReadOnly = 3 }

        public delegate void ButtonClick(object value, int RowIndex);
        public ButtonClick OnButtonClick;

        public event EventHandler TextChange;

        public TextAndButtonControl()
        {
            textbox1 = new TextBox { BorderStyle = BorderStyle.None, Dock = DockStyle.Fill };
            button1 = new Button { Dock = DockStyle.Left, Width = 25, Text = "...", TabStop = false };
            Controls.Add(textbox1);
            Controls.Add(button1);
            button1.Click += (s, e) => PerformButtonClick();
            textbox1.TextChanged += (s, e) => { TextChange?.Invoke(s, e); OnTextChanged(e); };
        }

        /// <summary>Runs OnButtonClick with the text and the row when the button is usable.</summary>
        public void PerformButtonClick()
        {
            if (!button1.Enabled) return;
            OnButtonClick?.Invoke(Text, RowIndex);
            if (!IsDisposed) textbox1.Select();
        }

        EnableMode enability = EnableMode.Writable;
        public EnableMode Enability
        {
            get { return enability; }
            set
            {
                enability = value;
                textbox1.ReadOnly = value == EnableMode.ButtonOnly || value == EnableMode.ReadOnly;
                button1.Enabled = value == EnableMode.Writable || value == EnableMode.ButtonOnly;
            }
        }

        public override string Text
        {
            get { return textbox1 == null ? base.Text : textbox1.Text; }
            set { if (textbox1 == null) base.Text = value; else textbox1.Text = value ?? ""; }
        }

        public int ButtonWidth
        {
            get { return button1.Width; }
            set { button1.Width = value; button1.Visible = value > 0; }
        }

        public string ButtonText
        {
            get { return button1.Text; }
            set { button1.Text = string.IsNullOrEmpty(value) ? "..." : value; }
        }

        /// <summary>Numpad plus or the plus key presses the button when it is usable.</summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if ((keyData == Keys.Add || keyData == Keys.Oemplus) && button1.Enabled)
            {
                PerformButtonClick();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
