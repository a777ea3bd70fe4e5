using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using Lib;

namespace Accounting
{
    /// <summary>
    /// The matter definition (تعریف کالا) for a new matter: code, name and unit, of the kind
    /// xMatterKind. OK saves it through dbo.spMatter_Insert; xMatter_ is then the new key.
    /// </summary>
    public class frmMatter : frmBaseDialog
    {
        /// <summary>The kinds of matters; the numbers are tMatter.xMatterKind_.</summary>
        public enum MatterKind { Matter = 1, Service = 2, Product = 3, Software = 6 }

        public MatterKind xMatterKind { get; set; } = MatterKind.Matter;
        public int xMatter_ { get; private set; } = -1;

        readonly TextBox tbCode = new TextBox { Name = "tbCode", RightToLeft = RightToLeft.No };
        readonly TextBox tbName = new TextBox { Name = "tbName" };
        readonly ComboBox cmxUnit = new ComboBox { Name = "cmxUnit", DropDownStyle = ComboBoxStyle.DropDownList };

        public frmMatter()
        {
            Text = "تعریف کالا";
            Tag = "frmMatter";
            Font = new Font("Tahoma", 9F);
            ClientSize = new Size(420, 170);
            var t = new TableLayoutPanel { Dock = DockStyle.Top, Height = 110, ColumnCount = 2, RowCount = 3 };
            t.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 90));
            t.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            int row = 0;
            foreach (var p in new[] { Tuple.Create("کد کالا:", (Control)tbCode), Tuple.Create("نام کالا:", (Control)tbName), Tuple.Create("واحد:", (Control)cmxUnit) })
            {
                t.Controls.Add(new Label { Text = p.Item1, AutoSize = true, Anchor = AnchorStyles.Right }, 0, row);
                p.Item2.Dock = DockStyle.Fill;
                t.Controls.Add(p.Item2, 1, row++);
            }
            Controls.Add(t);
            btnOk.Location = new Point(ClientSize.Width - 180, 125);
            btnCancel.Location = new Point(ClientSize.Width - 95, 125);
            btnOk.Click += (s, e) => Save();
            btnCancel.Click += (s, e) => DialogResult = DialogResult.Cancel;
            ControlArray = new List<Control> { tbCode, tbName, cmxUnit };
        }

        public override bool FillAction()
        {
            cmxUnit.DisplayMember = "xUnitName";
            cmxUnit.ValueMember = "x_";
            cmxUnit.DataSource = DataTier.GetTableData("SELECT x_, xUnitName FROM dbo.tUnit ORDER BY x_", CommandType.Text);
            return true;
        }

        /// <summary>Saves the new matter; a missing name or a code already used is told and kept open.</summary>
        public bool Save()
        {
            if (tbName.Text.Trim() == "") { MsgLib.Alarm("نام کالا وارد نشده است."); tbName.Focus(); return false; }
            var p = new SqlParameter("@c", tbCode.Text.Trim());
            if (tbCode.Text.Trim() != "" && DataTier.GetTableData("SELECT x_ FROM dbo.tMatter WHERE xMatterCode = @c", p).Rows.Count > 0)
            { MsgLib.Alarm("کد کالای وارد شده تکراری است."); tbCode.Focus(); return false; }
            using (var cn = new SqlConnection(Datum.Organ.GetConnectionStr()))
            using (var cmd = new SqlCommand("dbo.spMatter_Insert", cn) { CommandType = CommandType.StoredProcedure })
            {
                cmd.Parameters.AddWithValue("@xMatterCode", tbCode.Text.Trim());
                cmd.Parameters.AddWithValue("@xMatterName", tbName.Text.Trim());
                cmd.Parameters.AddWithValue("@xUnit_", cmxUnit.SelectedValue ?? (object)DBNull.Value);
                cmd.Parameters.AddWithValue("@xMatterKind_", (int)xMatterKind);
                cmd.Parameters.AddWithValue("@xUser_", Util.xCurUser_);
                var t = new DataTable();
                new SqlDataAdapter(cmd).Fill(t);
                xMatter_ = Convert.ToInt32(t.Rows[0]["x_"]);
            }
            DialogResult = DialogResult.OK;
            return true;
        }
    }
}
