using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Components
{
    /// <summary>
    /// A drop-down list: ReadOnly keeps its value (no typing, no drop-down, no wheel), AutoDropDown
    /// opens the list when it gets the focus, WithEmptyRow lets Delete clear the value.
    /// </summary>
    public class obneniaComboBox : ComboBox
    {
        public obneniaComboBox() { DropDownStyle = ComboBoxStyle.DropDownList; }
        public obneniaComboBox(IContainer container) : this() { container?.Add(this); }

        public bool AutoDropDown { get; set; }
        public bool WithEmptyRow { get; set; }

        bool readOnly;
        public bool ReadOnly
        {
            get { return readOnly; }
            set { readOnly = value; TabStop = true; BackColor = value ? System.Drawing.SystemColors.Control : System.Drawing.SystemColors.Window; }
        }

        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
            if (AutoDropDown && !readOnly) DroppedDown = true;
        }

        protected override void OnDropDown(EventArgs e)
        {
            if (readOnly) { BeginInvoke((Action)(() => DroppedDown = false)); return; }
            base.OnDropDown(e);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (readOnly && e.KeyCode != Keys.Tab && e.KeyCode != Keys.Enter) { e.Handled = e.SuppressKeyPress = true; return; }
            if (WithEmptyRow && e.KeyCode == Keys.Delete) { SelectedIndex = -1; e.Handled = true; return; }
            base.OnKeyDown(e);
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (readOnly) { e.Handled = true; return; }
            base.OnKeyPress(e);
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            if (readOnly) return;
            base.OnMouseWheel(e);
        }
    }
}
