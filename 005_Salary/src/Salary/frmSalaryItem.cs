/*
 * Edits salary items, the rows of one table shown through two binding sources over the same rows:
 * bsItemList feeds the filterable grid and bsSalaryItem feeds the detail fields. While browsing,
 * the navigator is bound to the list. When editing or inserting starts it is rebound to the detail
 * source, with the row found by its x_ key, and the layout collapses whichever panel is not in
 * use. FillAction loads the lookup tables and item rows, and UpdateAction saves the item table.
 * The arrow buttons reorder items by swapping xSort values and writing them straight away.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using Lib;
using static Lib.Permission;
using System.Media;
using Components;
using Accounting;
using static Lib.Datum;
using Telerik.WinControls.UI;

namespace Salary
{
    public partial class frmSalaryItem : frmBase
    {
        public frmSalaryItem() : this(-1) { }
        public frmSalaryItem(int xState)
        {
            InitializeComponent();

            this.Navigator = obneniaNavigator1;
            this.ControlArray = new List<Control> { tbName, cmxCategotry, cmxKind, cmxIsWonderful, cmxCode, cmxCodeKind, checkBox3, tbAleki };
            // Both sources sort by xSort so they list rows in the same order, which the move
            // buttons and the position copy in AfterEditableChange depend on.
            bsSalaryItem.Sort = bsItemList.Sort = "xSort";
            GUI.SetDataGridView(tSalaryRulesDataGridView, false, Color.WhiteSmoke);
            dsSalaryRules.spSalaryItem_Select.ColumnChanging += SpSalaryItem_Select_ColumnChanging;
        }
        private void SpSalaryItem_Select_ColumnChanging(object sender, DataColumnChangeEventArgs e)
        {
            // Only a real change of the payment type toggles the payment account picker, and a
            // proposed value of "2" enables it.
            if (e.Column.ColumnName == "xPaymentType" && e.Row[e.Column].ToString() != (e.ProposedValue ?? "").ToString())
                cmxPaymentCode.Enabled = (e.ProposedValue ?? "").ToString() == "2";
        }
        public override bool FillAction()
        {
            // Every adapter gets the same connection string before any Fill runs.
            tPaymentTypeTableAdapter.Connection.ConnectionString =
            spSalaryItem_SelectTableAdapter.Connection.ConnectionString = tItemCodeKindTableAdapter.Connection.ConnectionString = tItemKindTableAdapter.Connection.ConnectionString = tItemCategotyTableAdapter.Connection.ConnectionString = tIsWonderfulTableAdapter.Connection.ConnectionString = Organ.ConnectionStr;

            // Lookup tables are filled before the item rows, so the combo boxes already hold their
            // lists when the bound rows arrive.
            tItemCategotyTableAdapter.Fill(dsSalaryRules.tItemCategoty, 0, 50);
            tItemKindTableAdapter.Fill(dsSalaryRules.tItemKind, 0, 51);
            tIsWonderfulTableAdapter.Fill(dsSalaryRules.tIsWonderful, 0, 52);
            tItemCodeKindTableAdapter.Fill(dsSalaryRules.tItemCodeKind, 0, 53);
            tPaymentTypeTableAdapter.Fill(dsSalaryRules.tPaymentType, 0, 76);

            spSalaryItem_SelectTableAdapter.Fill(dsSalaryRules.spSalaryItem_Select, -2);
            return true;
        }
        public override bool UpdateAction(obneniaNavigator.CommandKind command)
        {
            // Pushes pending control edits into the current row; without this, Update would not
            // see the last typed value.
            bsSalaryItem.EndEdit();

            spSalaryItem_SelectTableAdapter.Update(dsSalaryRules.spSalaryItem_Select);

            bsItemList.ResetCurrentItem();
            return true;
        }
        private void frmUser_Load(object sender, EventArgs e)
        {
            // Applies the read-only state and panel layout for the initial Editable value, which
            // the designer sets to false.
            obneniaNavigator1_AfterEditableChange(sender, e);
        }
        private void obneniaNavigator1_AfterEditableChange(object sender, EventArgs e)
        {
            bool lastEnable = tbLatinName.ReadOnly = cmxCategotry.ReadOnly = cmxCode.ReadOnly = cmxKind.ReadOnly = cmxCodeKind.ReadOnly = tbName.ReadOnly = cmxIsWonderful.ReadOnly = !obneniaNavigator1.Editable;

            // CheckBox has no ReadOnly, so it is disabled instead.
            checkBox3.Enabled = this.navigator.Editable;
            this.FocusToFirstControl();

            tbFilter.Visible = !navigator.Editable;

            // Row 1 holds the grid and arrow buttons, and row 2 holds the detail fields. Editing
            // shows only the fields; browsing shows only the grid and the filter.
            if (navigator.Editable)
            {
                tableLayoutPanel1.RowStyles[1].Height = 0;
                tableLayoutPanel1.RowStyles[2].Height = 100;
            }
            else
            {
                tableLayoutPanel1.RowStyles[1].Height = 100;
                tableLayoutPanel1.RowStyles[2].Height = 0;
            }

            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 380));

            // After editing ends, the navigator goes back to the list so the grid and the
            // navigation buttons move together.
            if (!obneniaNavigator1.Editable)
            {
                bsItemList.Position = bsSalaryItem.Position;
                obneniaNavigator1.Bindingsrc = bsItemList;
            }
        }
        private void xCenter_TextBox_SelectedIndexChanged(object sender, EventArgs e)
        {
        }
        private void xCenter_Label_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// tbAleki sits above the visible area and is reached only through the tab order. Tabbing
        /// into it while editing commits the row and leaves edit mode.
        /// </summary>
        private void tbAleki_Enter(object sender, EventArgs e)
        {
            if (!this.Navigator.Editable)
                return;
            this.Navigator.EndEdit();
            this.Navigator.Editable = false;
        }
        private void cmxKind_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void CmxCategotry_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A null value becomes "", which matches none of the listed values. For example,
            // category 3 shows both payment controls and category 1 hides them.
            obneniaComboBoxPro1.Visible = cmxPaymentCode.Visible = "2,3,4".Split(',').Contains((cmxCategotry.SelectedValue ?? "").ToString());
        }
        private void button4_Click(object sender, EventArgs e)
        {
            int curPos = bsItemList.Position;
            if (curPos <= 0)
                return;

            // Swaps the current row with the one above it: the two rows exchange their xSort
            // values, so gaps in xSort and rows hidden by the filter keep their places.
            DataRow prevRow = (bsItemList[curPos - 1] as DataRowView).Row;
            DataRow curRow = (bsItemList[curPos] as DataRowView).Row;
            object curSort = curRow["xSort"];

            try { curRow["xSort"] = prevRow["xSort"]; } catch { curRow["xSort"] = prevRow["xSort"]; }
            curRow.EndEdit();

            try { prevRow["xSort"] = curSort; } catch { prevRow["xSort"] = curSort; }
            prevRow.EndEdit();

            // Every Modified row is written by its x_ key, not only the two that were swapped.
            // AcceptChanges then clears their Modified state so UpdateAction does not send them
            // again. If xSort is not numeric, 0 is written.
            foreach (var r in this.dsSalaryRules.spSalaryItem_Select.Where(x => x.RowState == DataRowState.Modified))
            {
                int i = 0;
                int.TryParse(r["xSort"].ToString(), out i);
                this.spSalaryItem_SelectTableAdapter.UpdateRow(i, r.x_);
            }
            dsSalaryRules.spSalaryItem_Select.AcceptChanges();
        }

        private void button3_Click(object sender, EventArgs e)
        {
            int curPos = bsItemList.Position;
            // This also returns on an empty list, where Position is -1 and Count - 1 is -1.
            if (curPos == bsItemList.Count - 1)
                return;

            // Swaps the current row with the one below it: the two rows exchange their xSort values.
            DataRow prevRow = (bsItemList[curPos + 1] as DataRowView).Row;
            DataRow curRow = (bsItemList[curPos] as DataRowView).Row;
            object curSort = curRow["xSort"];

            try { curRow["xSort"] = prevRow["xSort"]; } catch { curRow["xSort"] = prevRow["xSort"]; }
            curRow.EndEdit();

            try { prevRow["xSort"] = curSort; } catch { prevRow["xSort"] = curSort; }
            prevRow.EndEdit();

            foreach (var r in this.dsSalaryRules.spSalaryItem_Select.Where(x => x.RowState == DataRowState.Modified))
            {
                this.spSalaryItem_SelectTableAdapter.UpdateRow(r.xSort, r.x_);
            }
            dsSalaryRules.spSalaryItem_Select.AcceptChanges();
        }

        private void ObneniaNavigator1_BeforeEditableChange(object sender, CancelEventArgs e)
        {
            // Runs only when entering edit mode without an insert. It selects the same item in
            // bsSalaryItem by x_ so the detail fields show the row chosen in the grid.
            if (!obneniaNavigator1.Editable && !obneniaNavigator1.btnInsertClicked)
            {
                bsSalaryItem.Position = bsSalaryItem.Find("x_", this.Navigator["x_"]);
                obneniaNavigator1.Bindingsrc = bsSalaryItem;
            }
        }
        private void ObneniaNavigator1_AfterPositionChange(object sender, EventArgs e)
        {
            // While browsing, this keeps bsSalaryItem on the item selected in the grid, so the
            // bound detail fields follow the selection. It is skipped when the list is empty or
            // during an insert.
            if (!obneniaNavigator1.Editable && bsItemList.Position > -1 && !obneniaNavigator1.btnInsertClicked)
            {
                bsSalaryItem.Position = bsSalaryItem.Find("x_", this.Navigator["x_"]);
            }
        }

        private void ObneniaNavigator1_BeforeInsert(object sender, CancelEventArgs e)
        {
            // New rows are added through the detail source, whose fields are the ones being
            // edited.
            obneniaNavigator1.Bindingsrc = bsSalaryItem;
            int i = 0;
            // A new row's xSort is the larger of the highest parsed xSort plus 1 and the row
            // count. For values 1, 2 and 7, that is max(8, 3) = 8. For an empty table it is max(0
            // + 1, 0) = 1. Values that do not parse count as 0.
            dsSalaryRules.spSalaryItem_Select.xSortColumn.DefaultValue = Math.Max(dsSalaryRules.spSalaryItem_Select.Select(x => int.TryParse(x["xSort"].ToString(), out i) ? i : 0).DefaultIfEmpty().Max() + 1, dsSalaryRules.spSalaryItem_Select.Count);
        }

        private void obneniaComboBoxPro1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // This reacts to the combo box itself, while SpSalaryItem_Select_ColumnChanging reacts
            // to changes made to the row.
            cmxPaymentCode.Enabled = (obneniaComboBoxPro1.SelectedValue ?? "").ToString() == "2";
        }
    }
}
