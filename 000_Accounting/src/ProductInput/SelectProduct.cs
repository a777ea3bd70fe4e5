using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Accounting
{
    /// <summary>
    /// The product (formula) picker of the production invoice: code and name of the products that
    /// have a formula, over dbo.spProduct_Combo; SelectedValue is the formula's key (tProduct.x_),
    /// SelectedItem its row (xMatter_, xFinalValue, xExpense ...). The pick reaches the bound row
    /// when the box is left, after the form's Validating handlers have seen the old value.
    /// </summary>
    public class SelectProduct : SelectMatter
    {
        public SelectProduct() { ProcName = "dbo.spProduct_Combo"; CodeColumn = "xMatterCode"; NameColumn = "xMatterName"; }

        protected override void AddParameters(SqlCommand cmd)
        {
            cmd.Parameters.AddWithValue("@xWithAll", 0);
            cmd.Parameters.AddWithValue("@xWithNull", 0);
        }

        bool pending;
        BindingManagerBase manager;

        /// <summary>A pick waits (see WritePending); meanwhile the row's old value does not come back into the box.</summary>
        protected override void WriteChoice()
        {
            pending = true;
            foreach (Binding b in DataBindings)
                if (b.PropertyName == "SelectedValue") b.ControlUpdateMode = ControlUpdateMode.Never;
        }

        /// <summary>The bound value is written by WritePending only (not by the binding while validating).</summary>
        protected override void OnBindingContextChanged(EventArgs e)
        {
            foreach (Binding b in DataBindings)
                if (b.PropertyName == "SelectedValue") b.DataSourceUpdateMode = DataSourceUpdateMode.Never;
            base.OnBindingContextChanged(e);
            var m = DataBindings["SelectedValue"] == null ? null : DataBindings["SelectedValue"].BindingManagerBase;
            if (m == null || m == manager) return;
            if (manager != null) manager.CurrentItemChanged -= Manager_CurrentItemChanged;
            manager = m;
            manager.CurrentItemChanged += Manager_CurrentItemChanged;
        }

        void Manager_CurrentItemChanged(object sender, EventArgs e) { WritePending(); }

        /// <summary>
        /// Writes a pick into the row when the row's edit is ended (the form's EndEdit, after its
        /// Validating handler has seen the old value) or when the box is left, as .NET's binding does.
        /// </summary>
        void WritePending()
        {
            if (!pending) return;
            pending = false;
            foreach (Binding b in DataBindings)
                if (b.PropertyName == "SelectedValue")
                {
                    b.ControlUpdateMode = ControlUpdateMode.OnPropertyChanged;
                    b.WriteValue();
                }
        }

        protected override void OnValidated(EventArgs e)
        {
            WritePending();
            base.OnValidated(e);
        }
    }
}
