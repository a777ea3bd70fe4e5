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
    /// The matter (کالا) picker: a caption, the matter code and the matter name over
    /// dbo.spMatter_Combo of one MatterKind. SelectedValue is the matter's key (x_); the user picks
    /// by code or by name, or types a code; an empty code clears the choice. Bindingsrc is the list,
    /// positioned on the chosen matter (a combo bound to it shows e.g. its unit).
    /// </summary>
    public class SelectMatter : UserControl
    {
        readonly Label lbCodeName = new Label { AutoSize = true, Dock = DockStyle.Right, TextAlign = ContentAlignment.MiddleRight, Visible = false };
        readonly ComboBox cmbCode = new ComboBox { Dock = DockStyle.Right, Width = 110, DropDownStyle = ComboBoxStyle.DropDown, AutoCompleteMode = AutoCompleteMode.SuggestAppend, AutoCompleteSource = AutoCompleteSource.ListItems, RightToLeft = RightToLeft.No };
        readonly ComboBox cmbName = new ComboBox { Dock = DockStyle.Fill, DropDownStyle = ComboBoxStyle.DropDown, AutoCompleteMode = AutoCompleteMode.SuggestAppend, AutoCompleteSource = AutoCompleteSource.ListItems };
        DataTable list;
        object selectedValue;
        bool syncing, readOnly;
        frmMatter.MatterKind matterKind = frmMatter.MatterKind.Product;
        string codeListFilter, filter;

        protected string ProcName = "dbo.spMatter_Combo", CodeColumn = "xMatterCode", NameColumn = "xMatterName";

        public event EventHandler SelectedValueChanged, SelectedIndexChanged;

        public SelectMatter()
        {
            Controls.Add(cmbName);
            Controls.Add(cmbCode);
            Controls.Add(lbCodeName);
            Height = 31;
            cmbCode.SelectionChangeCommitted += (s, e) => Pick(cmbCode.SelectedValue);
            cmbName.SelectionChangeCommitted += (s, e) => Pick(cmbName.SelectedValue);
            cmbCode.Validating += (s, e) => PickByCode(cmbCode.Text);
            cmbName.Validating += (s, e) => { if (cmbName.Text.Trim() == "") Pick(null); else Sync(); };
            cmbCode.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) PickByCode(cmbCode.Text); };
        }

        #region designer properties
        public bool AllowLeftEmpty { get; set; } = true;
        public bool HasExistingBindingSource { get; set; }
        public frmCodeListBase.CodeListType ListType { get; set; }
        public string lbAccountNameText { get; set; } = "";
        public int xMatterHeader_ { get; set; } = -2;
        BindingSource bindingsrc = new BindingSource();
        /// <summary>
        /// The list; its position follows the chosen row. A form may give its own source (with
        /// HasExistingBindingSource): the control then lists that source's rows as they are filled,
        /// instead of reading its procedure, and leaves the source's DataSource as it is.
        /// </summary>
        public BindingSource Bindingsrc
        {
            get { return bindingsrc; }
            set
            {
                if (value == null || value == bindingsrc) return;
                bindingsrc = value;
                bindingsrc.ListChanged += (s, e) => { if (HasExistingBindingSource && e.ListChangedType == System.ComponentModel.ListChangedType.Reset) UseGivenList(); };
            }
        }

        /// <summary>Lists the given source's table (the form fills it).</summary>
        void UseGivenList()
        {
            var v = bindingsrc.List as DataView;
            if (v == null || syncing) return;
            if (list == v.Table) { Sync(); return; }
            list = v.Table;
            BindCombos();
        }
        public int ComboCodeWidth { get { return cmbCode.Width; } set { if (value > 0) cmbCode.Width = value; } }
        public string lbCodeNameText
        {
            get { return lbCodeName.Text; }
            set { lbCodeName.Text = value ?? ""; lbCodeName.Visible = lbCodeName.Text != ""; }
        }
        /// <summary>Row filters on the list (DataView syntax).</summary>
        public string CodeListFilter { get { return codeListFilter; } set { codeListFilter = value; ApplyFilter(); } }
        public string Filter { get { return filter; } set { filter = value; ApplyFilter(); } }
        public bool ReadOnly { get { return readOnly; } set { readOnly = value; cmbCode.Enabled = cmbName.Enabled = !value; } }

        /// <summary>The kind of matters listed (tMatter.xMatterKind_); a change reloads a loaded list.</summary>
        public frmMatter.MatterKind MatterKind
        {
            get { return matterKind; }
            set { bool reload = list != null && value != matterKind; matterKind = value; if (reload) LoadList(); }
        }
        #endregion

        /// <summary>The chosen key, or null.</summary>
        [Bindable(true)]
        public object SelectedValue
        {
            get { return selectedValue; }
            set
            {
                object v = value == DBNull.Value || (value is string && (string)value == "") ? null : value;
                if (v != null && list == null) LoadList();
                if (Equals(v, selectedValue) || (v != null && selectedValue != null && v.ToString() == selectedValue.ToString())) { Sync(); return; }
                selectedValue = v;
                Sync();
                SelectedValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public int SelectedIndex
        {
            get { return cmbCode.SelectedIndex; }
            set { if (list != null && value >= 0 && value < cmbCode.Items.Count) Pick(((DataRowView)cmbCode.Items[value])["x_"]); }
        }

        public object SelectedItem
        {
            get { return selectedValue == null ? null : Bindingsrc.Current; }
            set { var r = value as DataRowView; if (r != null) Pick(r["x_"]); }
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            if (HasExistingBindingSource) { if (list == null) UseGivenList(); return; }
            if (!DesignMode && list == null && !string.IsNullOrEmpty(Datum.Organ.GetConnectionStr())) LoadList();
        }

        protected virtual void AddParameters(SqlCommand cmd)
        {
            cmd.Parameters.AddWithValue("@xPeriod_", Util.xCurPeriod_);
            cmd.Parameters.AddWithValue("@xMatterKind_", (int)matterKind);
            cmd.Parameters.AddWithValue("@xIsHeader", -2);
        }

        /// <summary>Reads the list from the company database (the given source's table with HasExistingBindingSource).</summary>
        public DataTable LoadList()
        {
            if (HasExistingBindingSource) { UseGivenList(); return list; }
            var t = new DataTable("list");
            using (var cn = new SqlConnection(Datum.Organ.GetConnectionStr()))
            using (var cmd = new SqlCommand(ProcName, cn) { CommandType = CommandType.StoredProcedure })
            {
                AddParameters(cmd);
                new SqlDataAdapter(cmd).Fill(t);
            }
            list = t;
            Bindingsrc.DataSource = new DataView(list, null, CodeColumn, DataViewRowState.CurrentRows);
            BindCombos();
            return t;
        }

        void BindCombos()
        {
            syncing = true;
            try
            {
                cmbCode.DisplayMember = CodeColumn; cmbCode.ValueMember = "x_";
                cmbName.DisplayMember = NameColumn; cmbName.ValueMember = "x_";
                cmbCode.DataSource = new DataView(list, null, CodeColumn, DataViewRowState.CurrentRows);
                cmbName.DataSource = new DataView(list, null, NameColumn, DataViewRowState.CurrentRows);
            }
            finally { syncing = false; }
            ApplyFilter();
        }

        void ApplyFilter()
        {
            if (list == null) return;
            string f = "";
            foreach (var x in new[] { codeListFilter, filter })
                if (!string.IsNullOrWhiteSpace(x)) f = f == "" ? x : "(" + f + ") AND (" + x + ")";
            syncing = true;
            try { ((DataView)cmbCode.DataSource).RowFilter = ((DataView)cmbName.DataSource).RowFilter = f; }
            finally { syncing = false; }
            Sync();
        }

        /// <summary>Shows the chosen key in both boxes and positions Bindingsrc on it.</summary>
        void Sync()
        {
            if (list == null || syncing) return;
            syncing = true;
            try
            {
                foreach (var c in new[] { cmbCode, cmbName })
                {
                    if (selectedValue == null) c.SelectedIndex = -1;
                    else c.SelectedValue = selectedValue;
                    if (c.SelectedIndex < 0) { c.SelectedIndex = -1; c.Text = ""; }
                }
                int i = selectedValue == null ? -1 : Bindingsrc.Find("x_", selectedValue);
                if (i >= 0) Bindingsrc.Position = i;
            }
            finally { syncing = false; }
        }

        /// <summary>A choice of the user: the value goes to the bound data at once.</summary>
        void Pick(object value)
        {
            if (syncing) return;
            SelectedValue = value;
            WriteChoice();
            SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Writes the choice into the bound row.</summary>
        protected virtual void WriteChoice()
        {
            foreach (Binding b in DataBindings)
                if (b.PropertyName == "SelectedValue") b.WriteValue();
        }

        /// <summary>A typed code: the row with that code, none for an empty code; an unknown code is undone.</summary>
        public void PickByCode(string code)
        {
            if (syncing) return;
            if (list == null) LoadList();
            code = (code ?? "").Trim();
            if (code == "") { Pick(null); return; }
            foreach (DataRowView r in (DataView)cmbCode.DataSource)
                if (string.Equals(r[CodeColumn].ToString(), code, StringComparison.OrdinalIgnoreCase)) { Pick(r["x_"]); return; }
            Sync();
        }
    }
}
