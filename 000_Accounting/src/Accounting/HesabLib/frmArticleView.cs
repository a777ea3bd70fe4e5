using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Lib;

namespace Accounting
{
    /// <summary>
    /// A posted accounting voucher (سند حسابداری) for viewing: number, date and description, its
    /// lines with account, debit and credit, and the totals (ShowForms.ShowArticle opens it).
    /// </summary>
    public class frmArticleView : frmBase
    {
        readonly Label lbHeader = new Label { Dock = DockStyle.Top, Height = 48, TextAlign = ContentAlignment.MiddleRight, Padding = new Padding(8, 0, 8, 0) };
        readonly DataGridView grid = new DataGridView { Dock = DockStyle.Fill, AutoGenerateColumns = false, ReadOnly = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false, RowHeadersVisible = false };
        readonly Label lbSum = new Label { Dock = DockStyle.Bottom, Height = 28, TextAlign = ContentAlignment.MiddleLeft, Padding = new Padding(8, 0, 8, 0) };
        readonly int article_;

        public DataTable Lines { get; private set; }

        public frmArticleView(int article_)
        {
            this.article_ = article_;
            CheckSecurity = false;
            Name = "frmArticleView";
            Tag = "frmArticleView";
            Text = "سند حسابداری";
            Font = new Font("Tahoma", 9F);
            ClientSize = new Size(720, 420);
            GUI.SetDataGridView(grid, true, Color.AliceBlue);
            foreach (var c in new[] { new[] { "xRow", "ردیف", "50" }, new[] { "xCode", "کد حساب", "80" }, new[] { "xName", "نام حساب", "170" },
                                      new[] { "xLineDescription", "شرح", "200" }, new[] { "xDebit", "بدهکار", "100" }, new[] { "xCredit", "بستانکار", "100" } })
                grid.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = c[0], Name = c[0], HeaderText = c[1], Width = int.Parse(c[2]) });
            grid.Columns["xDebit"].DefaultCellStyle.Format = grid.Columns["xCredit"].DefaultCellStyle.Format = GUI.RialFormat;
            Controls.Add(grid);
            Controls.Add(lbHeader);
            Controls.Add(lbSum);
        }

        public override bool FillAction()
        {
            Lines = DataTier.GetTableData("SELECT * FROM dbo.spArticle_Select(@x_)", new SqlParameter("@x_", article_));
            grid.DataSource = Lines;
            if (Lines.Rows.Count == 0)
            {
                lbHeader.Text = "سند حسابداری یافت نشد.";
                return false;
            }
            DataRow r = Lines.Rows[0];
            lbHeader.Text = "سند شماره " + r["xArticleNo"] + "   تاریخ " + r["xDate"] + Environment.NewLine + r["xDescription"];
            long d = Lines.Rows.Cast<DataRow>().Sum(x => Convert.ToInt64(x["xDebit"])), c = Lines.Rows.Cast<DataRow>().Sum(x => Convert.ToInt64(x["xCredit"]));
            lbSum.Text = "جمع بدهکار: " + d.ToString(GUI.RialFormat) + "     جمع بستانکار: " + c.ToString(GUI.RialFormat);
            return false;
        }
    }
}
