/*
 * A product lookup dialog. FillAction loads the product list into the dataset that the grid, the
 * filter box and the navigator all share. ProcessCmdKey sends key presses: Enter confirms, Up and
 * Down move the current row, and any other key moves focus to the filter box. OK reads the current
 * row's ids through the navigator. In search mode it closes with OK; otherwise it opens a product
 * form on that row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Components;
using Lib;
using Telerik.WinControls.UI;
using System.Data;
using Product.def.ds;
using System.Drawing;

namespace Product
{
    public partial class frmProductFind : frmBaseDialog
    {
        #region Variables
        private string ColumnBasedOn = "xTitle";
        private string FilterAddon = "";
        public int xMatter_;
        /// <summary>Opened by frmProduct's search: OK hands the chosen product back in xMatter_.</summary>
        public bool ForSearch;
        private string EditKey = "";
        private string InsertKey = "";
        private Keys modifier1 = Keys.None,modifier2 = Keys.None;
        private static int TBasedOn = 0;
        private static int TPosition = 0;
        private static bool TShowZero = true;
        #endregion

        #region Constructors
        public frmProductFind()
        {
            InitializeComponent();
            ControlArray = new List<Control> { tbAccountNo, calvezaDatagrid1 };
            GUI.SetDataGridView(calvezaDatagrid1, true, Color.AliceBlue);
        }
        #endregion

        #region Actions

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Matches the raw key code in WParam rather than keyData, so modifiers are ignored:
            // Ctrl+Enter also confirms. Returning true stops the grid or filter box from handling
            // the key again.
            switch (msg.WParam.ToInt32())
            {
                case (int)Keys.Return:
                    btnOk.PerformClick();
                    return true;
                case (int)Keys.Down:
                    obneniaNavigator1.btnNext_Click(null, null);
                    return true;
                case (int)Keys.Up:
                    obneniaNavigator1.btnPrevious_Click(null, null);
                    return true;
            }
            // Any other key pulls focus to the filter box first, so typing anywhere on the form
            // goes into the filter.
            if (!tbAccountNo.Focused)
                tbAccountNo.Focus();
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void frmPersonList_Load(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Normal;
        }
        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void cmxBasedOn_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                tbAccountNo.Select();
        }

        private void calvezaDatagrid1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (Navigator.Editable == false)
            {
                tbAccountNo.Select();
                // Moves the keystroke to the filter box. SendKeys treats these characters as
                // special, so each is wrapped in braces to arrive as itself: "(" is sent as "{(}".
                SendKeys.Send("+^%~{}()[]".IndexOf(e.KeyChar) >= 0 ? "{" + e.KeyChar + "}" : e.KeyChar.ToString());
                e.Handled = true;
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // With no current row, such as an empty list or a filter that matches nothing, OK does
            // nothing and the dialog stays open.
            if (bsTellBook.Current == null)
                return;

            int x_ = Convert.ToInt32(Navigator["x_"]);
            xMatter_ = Convert.ToInt32(Navigator["xMatter_"]);
            if (ForSearch) { DialogResult = DialogResult.OK; return; }
            // A system record value of "1" picks frmProductPro and any other value picks
            // frmProduct. Either form gets x_ as its argument.
            frmBase frm = (frmBase)ShowForms.GetForm((Registery.SystemRecord[Registery.SR.بهای_تمام_شده_به_صورت_پیش_فاکتور] == "1" ? "frmProductPro" : "frmProduct"), new object[] { x_ });
            // A combined-goods formula opens in its kind (its title sets it).
            if (Convert.ToInt32(DataTier.GetTableData("SELECT xMatterKind_ FROM dbo.tMatter WHERE x_ = @x", new System.Data.SqlClient.SqlParameter("@x", xMatter_)).Rows[0][0]) == (int)frmProduct.ProductKind.MergedMatter)
                frm.Text = "فرمول کالاهای ترکیبی";
            // DialogResult is not set on this path, so this dialog stays open under the product
            // form and another row can be picked afterwards.
            frm.xOpenState = frmBase.OpenState.EditAsBefore;
            frm.ShowDialog();
        }


        public override bool FillAction()
        {          
            // Sets the connection string before each fill, so the fill uses Datum.Organ's
            // connection rather than the one the adapter already had.
            spProduct_ComboTableAdapter.Connection.ConnectionString  = Datum.Organ.GetConnectionStr();
            this.spProduct_ComboTableAdapter.Fill(this.dsProduct1.spProduct_Combo, 0, 0);
            return true;
        }

        private void btnCancel_Click_1(object sender, EventArgs e)
        {

        }
        #endregion
    }
}
