using System;
using System.Linq;
using System.Windows.Forms;
using Lib;

namespace Accounting
{
    /// <summary>
    /// The main window: its menu opens each form by its Tag through ShowForms.GetForm; dialogs
    /// open modal, other forms inside the window. The status bar shows the user and the period.
    /// </summary>
    public class frmMain : Form
    {
        private MenuStrip menuStrip1;
        private ToolStripMenuItem mnSalary;
        private ToolStripMenuItem mnSalaryRulesInYear;
        private ToolStripMenuItem mnSalaryAgentSummaryInMonth;
        private ToolStripMenuItem mnSalaryItem;
        private ToolStripMenuItem mnSalaryCredit;
        private ToolStripMenuItem mnSalaryPay;
        private ToolStripMenuItem mnProduct;
        private ToolStripMenuItem mnProductFormula;
        private ToolStripMenuItem mnProductCombined;
        private ToolStripMenuItem mnProductFind;
        private ToolStripMenuItem mnProductFactor;
        private ToolStripMenuItem mnWindows;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel lbUser;
        private ToolStripStatusLabel lbPeriod;
        private ToolStripStatusLabel lbDate;

        public frmMain()
        {
            InitializeComponent();
            lbUser.Text = "کاربر: " + Util.xCurUserName;
            lbPeriod.Text = "دوره مالی: " + Util.xCurPeriodTitle + " (" + Util.xCurPeriodStartDate + " تا " + Util.xCurPeriodEndDate + ")" + (Util.xIsClosedPeriod ? " - بسته شده" : "");
            lbDate.Text = "تاریخ: " + Util.xCurDate;
            // A menu item whose form is not in this build stays hidden.
            foreach (ToolStripMenuItem m in new[] { mnSalary, mnProduct })
            {
                foreach (ToolStripItem i in m.DropDownItems)
                    i.Available = i.Tag is string && ShowForms.FindFormType((string)i.Tag) != null;
                m.Available = m.DropDownItems.Cast<ToolStripItem>().Any(i => i.Available);
            }
        }

        /// <summary>Opens the form named by the item's Tag, titled as the item (a form may take its kind from its title).</summary>
        private void mnForm_Click(object sender, EventArgs e)
        {
            var item = (ToolStripItem)sender;
            OpenForm((string)item.Tag, item.Text);
        }

        /// <summary>Opens the form named name, when the user may see it; a title given is set before the form loads (a dialog keeps its own).</summary>
        public Form OpenForm(string name, string title = null)
        {
            Form frm;
            try
            {
                if (!Permission.GetCanUser(name).CanShow)
                {
                    MsgLib.Alarm("شما به این فرم دسترسی ندارید.");
                    return null;
                }
                frm = ShowForms.GetForm(name);
                if (frm == null) return null;
                if (!string.IsNullOrEmpty(title) && !(frm is frmBaseDialog)) frm.Text = title;
                if (frm is frmBaseDialog)
                {
                    frm.ShowDialog(this);
                }
                else
                {
                    frm.MdiParent = this;
                    frm.Show();
                }
            }
            catch (Exception ex)
            {
                Error.Handle("فرم باز نشد.", ex);
                return null;
            }
            return frm;
        }

        private void InitializeComponent()
        {
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.mnSalary = new System.Windows.Forms.ToolStripMenuItem();
            this.mnSalaryRulesInYear = new System.Windows.Forms.ToolStripMenuItem();
            this.mnSalaryAgentSummaryInMonth = new System.Windows.Forms.ToolStripMenuItem();
            this.mnSalaryItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnSalaryCredit = new System.Windows.Forms.ToolStripMenuItem();
            this.mnSalaryPay = new System.Windows.Forms.ToolStripMenuItem();
            this.mnProduct = new System.Windows.Forms.ToolStripMenuItem();
            this.mnProductFormula = new System.Windows.Forms.ToolStripMenuItem();
            this.mnProductCombined = new System.Windows.Forms.ToolStripMenuItem();
            this.mnProductFind = new System.Windows.Forms.ToolStripMenuItem();
            this.mnProductFactor = new System.Windows.Forms.ToolStripMenuItem();
            this.mnWindows = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.lbUser = new System.Windows.Forms.ToolStripStatusLabel();
            this.lbPeriod = new System.Windows.Forms.ToolStripStatusLabel();
            this.lbDate = new System.Windows.Forms.ToolStripStatusLabel();
            this.menuStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnSalary,
            this.mnProduct,
            this.mnWindows});
            this.menuStrip1.MdiWindowListItem = this.mnWindows;
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.TabIndex = 0;
            // 
            // mnSalary
            // 
            this.mnSalary.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnSalaryItem,
            this.mnSalaryCredit,
            this.mnSalaryPay,
            this.mnSalaryRulesInYear,
            this.mnSalaryAgentSummaryInMonth});
            this.mnSalary.Name = "mnSalary";
            this.mnSalary.Text = "حقوق و دستمزد";
            // 
            // mnSalaryRulesInYear
            // 
            this.mnSalaryRulesInYear.Name = "mnSalaryRulesInYear";
            this.mnSalaryRulesInYear.Tag = "frmSalaryRulesInYear";
            this.mnSalaryRulesInYear.Text = "جدول حقوق و مزایای سال";
            this.mnSalaryRulesInYear.Click += new System.EventHandler(this.mnForm_Click);
            // 
            // mnSalaryAgentSummaryInMonth
            // 
            this.mnSalaryAgentSummaryInMonth.Name = "mnSalaryAgentSummaryInMonth";
            this.mnSalaryAgentSummaryInMonth.Tag = "SalaryAgentSummaryInMonth";
            this.mnSalaryAgentSummaryInMonth.Text = "فهرست ماهیانه عوامل حقوق";
            this.mnSalaryAgentSummaryInMonth.Click += new System.EventHandler(this.mnForm_Click);
            // 
            // mnSalaryItem
            // 
            this.mnSalaryItem.Name = "mnSalaryItem";
            this.mnSalaryItem.Tag = "frmSalaryItem";
            this.mnSalaryItem.Text = "عامل دستمزد";
            this.mnSalaryItem.Click += new System.EventHandler(this.mnForm_Click);
            // 
            // mnSalaryCredit
            // 
            this.mnSalaryCredit.Name = "mnSalaryCredit";
            this.mnSalaryCredit.Tag = "frmSalaryCredit";
            this.mnSalaryCredit.Text = "سند محاسبه حقوق";
            this.mnSalaryCredit.Click += new System.EventHandler(this.mnForm_Click);
            // 
            // mnSalaryPay
            // 
            this.mnSalaryPay.Name = "mnSalaryPay";
            this.mnSalaryPay.Tag = "frmSalaryPay";
            this.mnSalaryPay.Text = "تسویه حقوق پرسنل";
            this.mnSalaryPay.Click += new System.EventHandler(this.mnForm_Click);
            // 
            // mnProduct
            // 
            this.mnProduct.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnProductFormula,
            this.mnProductCombined,
            this.mnProductFind,
            this.mnProductFactor});
            this.mnProduct.Name = "mnProduct";
            this.mnProduct.Text = "تولید";
            // 
            // mnProductFormula
            // 
            this.mnProductFormula.Name = "mnProductFormula";
            this.mnProductFormula.Tag = "frmProduct";
            this.mnProductFormula.Text = "فرمول تولید";
            this.mnProductFormula.Click += new System.EventHandler(this.mnForm_Click);
            // 
            // mnProductCombined
            // 
            this.mnProductCombined.Name = "mnProductCombined";
            this.mnProductCombined.Tag = "frmProduct";
            this.mnProductCombined.Text = "فرمول کالاهای ترکیبی";
            this.mnProductCombined.Click += new System.EventHandler(this.mnForm_Click);
            // 
            // mnProductFind
            // 
            this.mnProductFind.Name = "mnProductFind";
            this.mnProductFind.Tag = "frmProductFind";
            this.mnProductFind.Text = "جستجوی آنالیز";
            this.mnProductFind.Click += new System.EventHandler(this.mnForm_Click);
            // 
            // mnProductFactor
            // 
            this.mnProductFactor.Name = "mnProductFactor";
            this.mnProductFactor.Tag = "frmProductFactor";
            this.mnProductFactor.Text = "فاکتور تولید";
            this.mnProductFactor.Click += new System.EventHandler(this.mnForm_Click);
            // 
            // mnWindows
            // 
            this.mnWindows.Name = "mnWindows";
            this.mnWindows.Text = "پنجره ها";
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lbUser,
            this.lbPeriod,
            this.lbDate});
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.TabIndex = 1;
            // 
            // lbUser
            // 
            this.lbUser.Name = "lbUser";
            // 
            // lbPeriod
            // 
            this.lbPeriod.Name = "lbPeriod";
            // 
            // lbDate
            // 
            this.lbDate.Name = "lbDate";
            // 
            // frmMain
            // 
            this.ClientSize = new System.Drawing.Size(1024, 700);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "frmMain";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.RightToLeftLayout = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "حسابداری";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
