/*
 * Button-based toggle whose Checked state follows focus: entering checks it, and in CheckBox mode
 * leaving unchecks it when a sibling obneniaRadCheckBox has focus. Checked switches the background
 * between SetLightBackColor and ResetBackColor and raises CheckedChanged on every assignment.
 */
namespace Components
{
    using System.Windows.Forms;
    using System;
    using System.Linq;

    /// <summary>
    /// Button that acts as a check box. Checking one unchecks every sibling obneniaRadCheckBox
    /// under the same parent.
    /// </summary>
    public class obneniaRadCheckBox : obneniaRadButton
    {
        private Boolean checkd = false;public enum ControlKind { CheckBox,  RadioButton }
        private ControlKind ck = ControlKind.CheckBox;
        public obneniaRadCheckBox()
        {
            this.Enter += new EventHandler(obneniaRadCheckBox_Enter);
            this.Leave += new EventHandler(obneniaRadCheckBox_Leave);
            this.NotChangeBakColorOnLeave = true;
        }

        /// <summary>
        /// RadioButton mode keeps the check when the control is left.
        /// </summary>
        void obneniaRadCheckBox_Leave(object sender, EventArgs e)
        {
            if (this.CtrlKind == ControlKind.CheckBox)
            if (Parent.Controls.Cast<Control>().Any(x => x.Focused && x is obneniaRadCheckBox))
            this.Checked = false;
        }

        void obneniaRadCheckBox_Enter(object sender, EventArgs e)
        {
            this.Checked = true;
        }

        public Boolean Checked
        {
            get { return checkd; }
            set
            {
                checkd = value;
                if (value && this.Parent != null)
                {
                    // Siblings are matched by Name, so a sibling sharing this control's Name stays
                    // checked. Each unchecked sibling raises its own CheckedChanged, and this
                    // control raises it with null arguments even when the value did not change.
                    foreach (Control ctrl in Parent.Controls.Cast<Control>().Where(x => x is obneniaRadCheckBox))
                        if ((ctrl as obneniaRadCheckBox).Checked && (ctrl as obneniaRadCheckBox).Name != this.Name) (ctrl as obneniaRadCheckBox).Checked = false;
                }
                if (value) SetLightBackColor(this);
                else ResetBackColor(this);
                if (CheckedChanged != null) this.CheckedChanged(this, null);
            }
        }

        public ControlKind CtrlKind { get { return ck; } set { ck = value; } }
        public event EventHandler CheckedChanged;
    }
}
