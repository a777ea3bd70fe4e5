using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using Lib;

namespace AccountingPro
{
    /// <summary>Helpers of the Pro and Group editions' pickers.</summary>
    public static class AccLib
    {
        /// <summary>Which detail accounts (uniques) a picker offers.</summary>
        public enum FilterTag { All = 0, Active = 1 }
    }

    /// <summary>
    /// The account picker of the Group edition: an account (as Accounting.SelectCodeNew) and, beside
    /// it, one of its detail accounts (uniques, dbo.spUnique_Combo). CodeSelectedValue is the
    /// account's key, xUniques the chosen unique's key as text ("" for none).
    /// </summary>
    public class SelectCodeUniques : UserControl
    {
        readonly Accounting.SelectCodeNew scCode = new Accounting.SelectCodeNew { Dock = DockStyle.Fill, lbCodeNameText = "" };
        readonly ComboBox cmbUnique = new ComboBox { Dock = DockStyle.Left, Width = 130, DropDownStyle = ComboBoxStyle.DropDownList };
        DataTable uniques;
        string xuniques = "";
        bool syncing;

        public event EventHandler CodeSelectedValueChanged, xUniquesChanged;

        public SelectCodeUniques()
        {
            Controls.Add(scCode);
            Controls.Add(cmbUnique);
            Height = 31;
            scCode.SelectedValueChanged += (s, e) => CodeSelectedValueChanged?.Invoke(this, EventArgs.Empty);
            cmbUnique.SelectionChangeCommitted += (s, e) =>
            {
                if (syncing) return;
                object v = cmbUnique.SelectedValue;
                SetUniques(v == null || v == DBNull.Value || Convert.ToInt32(v) <= 0 ? "" : v.ToString());
            };
        }

        #region designer properties
        public bool AllowLeftEmpty { get { return scCode.AllowLeftEmpty; } set { scCode.AllowLeftEmpty = value; } }
        public bool WithNull { get { return scCode.WithNull; } set { scCode.WithNull = value; } }
        public bool HasExistingBindingSource { get; set; }
        public BindingSource Bindingsrc { get; set; }
        public AccLib.FilterTag FilterTag { get; set; }
        public Accounting.frmCodeListBase.CodeListType ListType { get { return (Accounting.frmCodeListBase.CodeListType)scCode.ListType; } set { scCode.ListType = (int)value; } }
        public string CodeListFilter { get { return scCode.CodeListFilter; } set { scCode.CodeListFilter = value; } }
        public int ComboCodeWidth { get { return scCode.ComboCodeWidth; } set { scCode.ComboCodeWidth = value; } }
        public int xParentCode_ { get { return scCode.xParentCode_; } set { scCode.xParentCode_ = value; } }
        public string lbAccountNameText { get { return scCode.lbAccountNameText; } set { scCode.lbAccountNameText = value; } }
        public bool ReadOnly { get { return scCode.ReadOnly; } set { scCode.ReadOnly = value; cmbUnique.Enabled = !value; } }
        /// <summary>Code of the chosen account ("" when none); set by the designer only.</summary>
        public string xCodeText { get { return scCode.SelectedCode; } set { } }
        /// <summary>The account's code and the unique, "code;unique".</summary>
        public string xCodeUniques { get { return xCodeText + ";" + xUniques; } set { } }
        #endregion

        /// <summary>The chosen account's key, or null.</summary>
        [Bindable(true)]
        public object CodeSelectedValue
        {
            get { return scCode.SelectedValue; }
            set { scCode.SelectedValue = value; }
        }

        /// <summary>The chosen unique's key as text, "" for none.</summary>
        [Bindable(true)]
        public string xUniques
        {
            get { return xuniques; }
            set { SetUniques(value == null ? "" : value); }
        }

        void SetUniques(string v)
        {
            bool changed = v != xuniques;
            xuniques = v;
            Sync();
            if (changed) xUniquesChanged?.Invoke(this, EventArgs.Empty);
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            if (!DesignMode && uniques == null) LoadUniques();
        }

        /// <summary>Reads the uniques from the company database (a first empty row for none).</summary>
        public void LoadUniques()
        {
            var t = new DataTable("spUnique_Combo");
            try
            {
                if (string.IsNullOrEmpty(Datum.Organ.GetConnectionStr())) return;
                using (var cn = new SqlConnection(Datum.Organ.GetConnectionStr()))
                using (var cmd = new SqlCommand("dbo.spUnique_Combo", cn) { CommandType = CommandType.StoredProcedure })
                    new SqlDataAdapter(cmd).Fill(t);
            }
            catch (Exception ex)
            {
                Error.Handle("فهرست تفصیلی ها خوانده نشد.", ex);
                return;
            }
            DataRow none = t.NewRow();
            none["x_"] = 0;
            none["xName"] = "";
            t.Rows.InsertAt(none, 0);
            uniques = t;
            syncing = true;
            try
            {
                cmbUnique.DisplayMember = "xName";
                cmbUnique.ValueMember = "x_";
                cmbUnique.DataSource = uniques;
            }
            finally { syncing = false; }
            Sync();
        }

        void Sync()
        {
            if (uniques == null || syncing) return;
            syncing = true;
            try
            {
                int k;
                if (int.TryParse(xuniques, out k)) cmbUnique.SelectedValue = k;
                if (!int.TryParse(xuniques, out k) || cmbUnique.SelectedIndex < 0) cmbUnique.SelectedIndex = 0;
            }
            finally { syncing = false; }
        }
    }
}
