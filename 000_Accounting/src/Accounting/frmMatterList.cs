using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using Lib;

namespace Accounting
{
    /// <summary>
    /// The list of matters (فهرست کالا) to pick one: OK leaves its key in _xMatter. With
    /// OpenToInsertMatter a "new matter" button defines one on the spot (frmMatter) and picks it.
    /// </summary>
    public class frmMatterList : frmCodeListBase
    {
        /// <summary>The matter picked last.</summary>
        public static int _xMatter;
        /// <summary>Opened from an invoice or formula line.</summary>
        public bool LoadedInFactor { get; set; }
        readonly int xMatter = -1;
        readonly Button btnNewMatter = new Button { Name = "btnNewMatter", Text = "کالای جدید", AutoSize = true, Visible = false };

        public bool OpenToInsertMatter { get { return btnNewMatter.Visible; } set { btnNewMatter.Visible = value; } }

        public frmMatterList()
        {
            Text = "فهرست کالا";
            Tag = "frmMatterList";
            pnlButtons.Controls.Add(btnNewMatter);
            btnNewMatter.Click += (s, e) => InsertMatter();
        }

        public frmMatterList(int xMatter) : this() { this.xMatter = xMatter; }

        public override bool FillAction()
        {
            var t = new DataTable("spMatter_Combo");
            using (var cn = new SqlConnection(Datum.Organ.GetConnectionStr()))
            using (var cmd = new SqlCommand("dbo.spMatter_Combo", cn) { CommandType = CommandType.StoredProcedure })
            {
                cmd.Parameters.AddWithValue("@xPeriod_", Util.xCurPeriod_);
                new SqlDataAdapter(cmd).Fill(t);
            }
            SetList(t, new Dictionary<string, string> { { "xMatterCode", "کد کالا" }, { "xMatterName", "نام کالا" }, { "xUnit_Name", "واحد" } });
            if (xMatter > 0) Locate("x_", xMatter);
            return true;
        }

        protected override void PickCurrent()
        {
            if (SelectedRow == null) return;
            _xMatter = (int)SelectedRow["x_"];
            DialogResult = DialogResult.OK;
        }

        /// <summary>Defines a new matter and picks it.</summary>
        public void InsertMatter()
        {
            var f = new frmMatter { xOpenState = OpenState.NewAmaliyati | OpenState.NewBaseInfo };
            if (f.ShowDialog(this) != DialogResult.OK) return;
            FillAction();
            Locate("x_", f.xMatter_);
            PickCurrent();
        }
    }
}
