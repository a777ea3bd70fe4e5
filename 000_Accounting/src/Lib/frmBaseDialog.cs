using System.Drawing;
using System.Windows.Forms;

namespace Lib
{
    /// <summary>Base of the dialogs: a frmBase with OK and Cancel buttons (the derived designer
    /// places them and wires their Click); Escape presses Cancel.</summary>
    public class frmBaseDialog : frmBase
    {
        protected Button btnOk;
        protected Button btnCancel;
        /// <summary>When true the dialog takes the program's common style.</summary>
        public bool AllowSetStyle { get; set; } = true;

        public frmBaseDialog()
        {
            btnOk = new Button { Name = "btnOk", Text = "تایید", UseVisualStyleBackColor = true };
            btnCancel = new Button { Name = "btnCancel", Text = "انصراف", UseVisualStyleBackColor = true };
            Controls.Add(btnOk);
            Controls.Add(btnCancel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            xOpenState = OpenState.Dialog;
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape)
            {
                btnCancel.PerformClick();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
