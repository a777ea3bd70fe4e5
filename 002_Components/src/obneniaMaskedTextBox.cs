/*
 * Numeric entry box that shows thousands separators by rebuilding its mask to fit the current
 * digit count. Every change of Text, and every key that adds or removes digits, calls GetMask, so
 * the mask has room for the digits present, with a comma between each group of three counted from
 * the right. Text leaves out the literals, so callers read plain digits, and an empty box reads as
 * "0" and is left holding "0". Keypad plus and decimal append three or two zeros as shortcuts.
 */
namespace Components
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    public class obneniaMaskedTextBox : MaskedTextBox
    {
        public obneniaMaskedTextBox()
        {
            InitializeComponent();
            this.TextMaskFormat = MaskFormat.ExcludePromptAndLiterals;
            this.TextAlign = HorizontalAlignment.Left;
            this.PromptChar = ' ';
        }

        /// <summary>
        /// Unlike the parameterless constructor, this one leaves TextMaskFormat, TextAlign and
        /// PromptChar at their MaskedTextBox values until GetMask sets the format.
        /// </summary>
        public obneniaMaskedTextBox(System.ComponentModel.IContainer container)
        {
            container.Add(this);

            InitializeComponent();
        }
        protected override void OnTextChanged(EventArgs e)
        {
            // With no digits present, the event is raised and the current mask is kept.
            if (Text.Replace(",", "").Trim() == "")
            {
                base.OnTextChanged(e);
                return;
            }
            // Assigning the trimmed text goes through the Text setter and re-enters this method,
            // which then raises the event for the trimmed value.
            if (this.Text != this.Text.Trim(' '))
                this.Text = this.Text.Trim(' ');
            else
                base.OnTextChanged(e);
            int len = this.Text.Replace(",", "").Trim().Length;
            this.Mask = GetMask(len);
        }

        public override string Text
        {
            get
            {
                // An empty box reads as "0", so callers never receive an empty string.
                return base.Text == "" ? "0" : base.Text;
            }
            set
            {
                string stn = (value == null ? "" : value).Trim(' ');
                int len = stn.Replace(",", "").Trim().Length;
                // The mask is widened before assigning, so that stn fits into the available digit
                // slots.
                this.Mask = GetMask(len);
                if (base.Text != stn) base.Text = stn;

            }
        }

        /// <summary>
        /// Builds a mask of len digit slots grouped in threes from the right: 1 gives "#", 4 gives
        /// "#,###", 6 gives "###,###", and 0 gives a single slot.
        /// </summary>
        public String GetMask(int len)
        {
            string ret = "";
            this.TextMaskFormat = MaskFormat.ExcludePromptAndLiterals;
            switch (len % 3)
            {
                case 1: ret = "#" + GetMChar(len / 3); break;
                case 2: ret = "##" + GetMChar(len / 3); break;
                case 0: if (len == 0)
                        ret = "#";
                    else
                        ret = "###" + GetMChar(len / 3 - 1);
                    break;

            }
            return ret;
        }
        private string GetMChar(int l)
        {
            string ret = "";

            for (int i = 0; i < l; i++)
                ret += ",###";

            return ret;
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            // Plus and minus keys are swallowed, so no sign can be entered.
            if (e.KeyCode == Keys.Add || e.KeyCode == Keys.Oemplus || e.KeyCode == Keys.OemMinus || e.KeyCode == Keys.Subtract)
            {
                e.SuppressKeyPress = true;
                return;
            }
            // Before a paste, the selection is cleared and the mask is widened to fit the current
            // digits plus the clipboard text.
            if ((e.Control) && (e.KeyCode == Keys.V))
            {
                this.SelectedText = "";
                int len = (Text + Clipboard.GetText()).Replace(",", "").Trim().Length;
                this.Mask = GetMask(len);
            }

            if (e.KeyCode == Keys.Back)
            {
                base.OnKeyDown(e);
                int l = Text.Replace(",", "").Trim().Length;
                this.Mask = GetMask(l);
                return;
            }

            // Digit keys are marked handled because OnPreviewKeyDown has already put the digit
            // into Text.
            if ((e.KeyValue >= 48 && e.KeyValue <= 57) || (e.KeyValue >= 96 && e.KeyValue <= 105))
            {
                e.Handled = true;
                return;
            }
            base.OnKeyDown(e);
        }

        /// <summary>
        /// Before a digit key reaches KeyDown, the mask is widened by one slot and Text is rebuilt
        /// with leading zeros stripped and the key appended; if text is selected, the new digit
        /// replaces the whole value.
        /// </summary>
        protected override void OnPreviewKeyDown(PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Add || e.KeyCode == Keys.Oemplus)
            {
                e.IsInputKey = false;
            }
            else
            if (ReadOnly)
            {
                e.IsInputKey = false;
            }
            else
            {
                int len = this.Text.Replace(",", "").Trim().Length;
                if ((e.KeyValue >= 48 && e.KeyValue <= 57) || (e.KeyValue >= 96 && e.KeyValue <= 105))
                {
                    this.Mask = GetMask(len + 1);
                    if (this.SelectedText.Length > 0)
                        Text = "";
                    e.IsInputKey = true;
                    Text = Text.TrimStart("0".ToCharArray()) + e.KeyCode.ToString();
                    e.IsInputKey = true;
                }
            }
        }
        /// <summary>
        /// Entering clears a "0" so typing starts in an empty box. Leaving writes "0" back into an
        /// empty box, because the getter already maps empty to "0".
        /// </summary>
        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
            if (Text == "0") Text = "";
        }
        protected override void OnLeave(EventArgs e)
        {
            this.Text = (this.Text == "" ? "0": this.Text);
            base.OnLeave(e);
        }

        /// <summary>
        /// WParam carries the key code. When the value is nonzero, keypad plus appends "000" and
        /// keypad decimal appends "00", so "12" becomes "12000", and returning true consumes the
        /// key. In an empty or "0" box both keys pass through to base.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            int key = msg.WParam.ToInt32();
            if (ReadOnly) return base.ProcessCmdKey(ref msg, keyData);
            if (Text != "0" && Text != "")
            {
                if (key == (int)Keys.Add)
                {
                    this.Text += "000";
                    return true;
                }
                if (key == (int)Keys.Decimal)
                {
                    this.Text += "00";
                    return true;
                }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
        #region Component Designer generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;


        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }

        #endregion

    }
}
