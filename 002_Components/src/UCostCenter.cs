using System;
using System.Windows.Forms;

namespace Components
{
    /// <summary>
    /// Cost-center picker: a check box that turns the choice on and a list of centers (DataSource,
    /// DisplayMember, ValueMember). SelectedValue is null while unchecked or nothing is chosen.
    /// </summary>
    public class UCostCenter : UserControl
    {
        readonly CheckBox chk = new CheckBox { Text = "مرکز هزینه:", AutoSize = true, Dock = DockStyle.Right };
        readonly obneniaComboBox cmx = new obneniaComboBox { Dock = DockStyle.Fill };

        public event EventHandler SelectedValueChanged;

        public UCostCenter()
        {
            Height = 28;
            RightToLeft = RightToLeft.Yes;
            Controls.Add(cmx);
            Controls.Add(chk);
            cmx.Enabled = false;
            chk.CheckedChanged += (s, e) => { cmx.Enabled = chk.Checked && !ReadOnly; OnSelectedValueChanged(); };
            cmx.SelectedValueChanged += (s, e) => OnSelectedValueChanged();
        }

        void OnSelectedValueChanged() { SelectedValueChanged?.Invoke(this, EventArgs.Empty); }

        public object DataSource { get { return cmx.DataSource; } set { cmx.DataSource = value; } }
        public string DisplayMember { get { return cmx.DisplayMember; } set { cmx.DisplayMember = value; } }
        public string ValueMember { get { return cmx.ValueMember; } set { cmx.ValueMember = value; } }
        public bool WithhAll { get; set; }

        public bool Checked { get { return chk.Checked; } set { chk.Checked = value; } }

        bool readOnly;
        public bool ReadOnly
        {
            get { return readOnly; }
            set { readOnly = value; chk.Enabled = !value; cmx.Enabled = chk.Checked && !value; }
        }

        public int SelectedIndex
        {
            get { return cmx.SelectedIndex; }
            set { if (value < cmx.Items.Count) cmx.SelectedIndex = value; }
        }

        public object SelectedValue
        {
            get
            {
                if (!chk.Checked || cmx.SelectedIndex < 0) return null;
                var v = cmx.SelectedValue;
                return v == DBNull.Value ? null : v;
            }
            set
            {
                if (value == null || value == DBNull.Value) { chk.Checked = false; return; }
                chk.Checked = true;
                cmx.SelectedValue = value;
            }
        }
    }
}
