using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using Lib;

namespace Accounting
{
    /// <summary>
    /// The account picker: a caption, the account code and the account name, over the chart of
    /// accounts (dbo.spCode_SelectList). SelectedValue is the account's key (x_); the user picks by
    /// code or by name, or types a code. An empty code clears the choice (null).
    /// </summary>
    public class SelectCodeNew : UserControl
    {
        readonly Label lbCodeName = new Label { AutoSize = true, Dock = DockStyle.Right, TextAlign = ContentAlignment.MiddleRight, Visible = false };
        readonly ComboBox cmbCode = new ComboBox { Dock = DockStyle.Right, DropDownStyle = ComboBoxStyle.DropDown, AutoCompleteMode = AutoCompleteMode.SuggestAppend, AutoCompleteSource = AutoCompleteSource.ListItems, RightToLeft = RightToLeft.No };
        readonly ComboBox cmbName = new ComboBox { Dock = DockStyle.Fill, DropDownStyle = ComboBoxStyle.DropDown, AutoCompleteMode = AutoCompleteMode.SuggestAppend, AutoCompleteSource = AutoCompleteSource.ListItems };
        DataTable codes;
        object selectedValue;
        bool syncing, readOnly;
        int comboCodeWidth = 90, parentCode_;
        string codeListFilter = "", filter;

        public event EventHandler SelectedValueChanged, SelectedIndexChanged;

        public SelectCodeNew()
        {
            Controls.Add(cmbName);
            Controls.Add(cmbCode);
            Controls.Add(lbCodeName);
            cmbCode.Width = comboCodeWidth;
            Height = 31;
            cmbCode.SelectionChangeCommitted += (s, e) => Pick(cmbCode.SelectedValue);
            cmbName.SelectionChangeCommitted += (s, e) => Pick(cmbName.SelectedValue);
            cmbCode.Validating += (s, e) => PickByCode(cmbCode.Text);
            cmbName.Validating += (s, e) => { if (cmbName.Text.Trim() == "") Pick(null); else Sync(); };
            cmbCode.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) PickByCode(cmbCode.Text); };
            // A code typed in full is taken at once, so a save that follows has it.
            cmbCode.TextChanged += (s, e) => { if (cmbCode.Focused && Find(cmbCode.Text) != null) PickByCode(cmbCode.Text); };
        }

        #region designer properties
        public bool _WithFilterCode { get; set; }
        public bool AllowLeftEmpty { get; set; } = true;
        public bool HasExistingBindingSource { get; set; }
        public bool SetLastCodeOnSelectedCodeChange { get; set; }
        public bool ShowDialogOnEnter { get; set; }
        public bool WithNull { get; set; } = true;
        public string xCrsName { get; set; } = "";
        /// <summary>The kind of list (0: every account).</summary>
        public int ListType { get; set; }
        public string lbAccountNameText { get; set; } = "";

        /// <summary>Caption shown before the code; hidden when empty.</summary>
        public string lbCodeNameText
        {
            get { return lbCodeName.Text; }
            set { lbCodeName.Text = value ?? ""; lbCodeName.Visible = lbCodeName.Text != ""; }
        }

        public int ComboCodeWidth
        {
            get { return comboCodeWidth; }
            set { comboCodeWidth = value; cmbCode.Width = value; }
        }

        /// <summary>Only the accounts under this parent (0: all).</summary>
        public int xParentCode_ { get { return parentCode_; } set { parentCode_ = value; ApplyFilter(); } }
        /// <summary>A row filter on the list (DataView syntax over xCode, xName, xLevel, xParent_).</summary>
        public string CodeListFilter { get { return codeListFilter; } set { codeListFilter = value; ApplyFilter(); } }
        public string Filter { get { return filter; } set { filter = value; ApplyFilter(); } }

        public bool ReadOnly
        {
            get { return readOnly; }
            set { readOnly = value; cmbCode.Enabled = cmbName.Enabled = !value; }
        }
        #endregion

        /// <summary>The chosen account's key, or null.</summary>
        [Bindable(true)]
        public object SelectedValue
        {
            get { return selectedValue; }
            set
            {
                object v = value == DBNull.Value ? null : value;
                if (Equals(v, selectedValue)) { Sync(); return; }
                selectedValue = v;
                Sync();
                SelectedValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>Index of the chosen account in the list, -1 for none.</summary>
        public int SelectedIndex
        {
            get { return cmbCode.SelectedIndex; }
            set
            {
                if (codes == null || value < 0 || value >= cmbCode.Items.Count) return;
                Pick(((DataRowView)cmbCode.Items[value])["xCode_"]);
            }
        }

        /// <summary>Code and name of the chosen account ("" when none).</summary>
        public string SelectedCode { get { return cmbCode.SelectedIndex < 0 ? "" : cmbCode.Text; } }
        public string SelectedName { get { return cmbName.SelectedIndex < 0 ? "" : cmbName.Text; } }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            if (!DesignMode && codes == null) LoadCodes();
        }

        /// <summary>Reads the chart of accounts from the company database.</summary>
        public void LoadCodes()
        {
            var t = new DataTable("spCode_SelectList");
            try
            {
                if (string.IsNullOrEmpty(Datum.Organ.GetConnectionStr())) return;
                using (var cn = new SqlConnection(Datum.Organ.GetConnectionStr()))
                using (var cmd = new SqlCommand("dbo.spCode_SelectList", cn) { CommandType = CommandType.StoredProcedure })
                {
                    cmd.Parameters.AddWithValue("@xListType", ListType);
                    new SqlDataAdapter(cmd).Fill(t);
                }
            }
            catch (Exception ex)
            {
                Error.Handle("فهرست حساب ها خوانده نشد.", ex);
                return;
            }
            codes = t;
            syncing = true;
            try
            {
                cmbCode.DisplayMember = "xCode"; cmbCode.ValueMember = "xCode_";
                cmbName.DisplayMember = "xName"; cmbName.ValueMember = "xCode_";
                cmbCode.DataSource = new DataView(codes, null, "xCode", DataViewRowState.CurrentRows);
                cmbName.DataSource = new DataView(codes, null, "xCode", DataViewRowState.CurrentRows);
            }
            finally { syncing = false; }
            ApplyFilter();
        }

        void ApplyFilter()
        {
            if (codes == null) return;
            string f = parentCode_ > 0 ? "xParent_ = " + parentCode_ : "";
            foreach (var x in new[] { codeListFilter, filter })
                if (!string.IsNullOrWhiteSpace(x)) f = f == "" ? x : "(" + f + ") AND (" + x + ")";
            syncing = true;
            try { ((DataView)cmbCode.DataSource).RowFilter = ((DataView)cmbName.DataSource).RowFilter = f; }
            finally { syncing = false; }
            Sync();
        }

        /// <summary>Shows the chosen account in both boxes (nothing when none).</summary>
        void Sync()
        {
            if (codes == null || syncing) return;
            syncing = true;
            try
            {
                foreach (var c in new[] { cmbCode, cmbName })
                {
                    if (selectedValue == null) c.SelectedIndex = -1;
                    else c.SelectedValue = selectedValue;
                    if (c.SelectedIndex < 0) { c.SelectedIndex = -1; c.Text = ""; }
                }
            }
            finally { syncing = false; }
        }

        void Pick(object value)
        {
            if (syncing) return;
            SelectedValue = value;
            SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>A typed code: the account with that code, none for an empty code; an unknown code is undone.</summary>
        void PickByCode(string code)
        {
            if (syncing || codes == null) return;
            code = (code ?? "").Trim();
            if (code == "") { Pick(null); return; }
            DataRowView r = Find(code);
            if (r != null) { if (!Equals(r["xCode_"], selectedValue)) Pick(r["xCode_"]); }
            else Sync();
        }

        /// <summary>The listed account with this code, or null.</summary>
        DataRowView Find(string code)
        {
            if (codes == null) return null;
            code = (code ?? "").Trim();
            foreach (DataRowView r in (DataView)cmbCode.DataSource)
                if (string.Equals(r["xCode"].ToString(), code, StringComparison.OrdinalIgnoreCase)) return r;
            return null;
        }
    }
}
