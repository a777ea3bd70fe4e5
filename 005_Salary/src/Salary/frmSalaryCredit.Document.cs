/*
 * Handles the detail rows of a salary credit document and the header defaults around them.
 * Navigator events (insert, save, edit-mode change, report) and the insert button drive the flow:
 * person accounts for the chosen center become detail rows, and picked person codes become names
 * and flags. Detail columns are then totalled into labels and the header's xSumPrice, and rows are
 * renumbered before saving. SetCodeNames, SetSumDetails and SetRow all work on the detail table of
 * dsSalaryCredit1 through bsSalaryCreditDetails. vShowPersons serves as the lookup table for
 * person codes and is refilled when a code is missing from it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Accounting;
using Components;
using Lib;
using FastReport;

namespace Salary
{
    public partial class frmSalaryCredit : frmBase
    {
        /// <summary>
        /// Sums each amount column over the live detail rows and shows the totals. A cell whose
        /// text does not parse as Int64 counts as 0, so DBNull (empty text) and decimal text such
        /// as "12.5" add nothing. Example: xCreditPrice values "1200", DBNull and "300" give 1500.
        /// </summary>
        private void SetSumDetails()
        {
            // Commits the row being edited first, so its current values are included in the
            // totals.
            bsSalaryCreditDetails.EndEdit();
            // Deleted rows are filtered out because reading fields of a deleted DataRow throws.
            var ds = dsSalaryCredit1.spSalaryCreditDetails_Select.Where(x => x.RowState != DataRowState.Deleted).ToList();
            // One out variable serves every lambda; each Sum finishes before the next starts, so
            // the shared value never mixes columns.
            Int64 i64 = 0;

            Int64 xSalaryBasePrice = ds.Sum(x => Int64.TryParse(x["xSalaryBasePrice"].ToString(), out i64) ? i64 : 0);
            Int64 xDutyPrice = ds.Sum(x => Int64.TryParse(x["xDutyPrice"].ToString(), out i64) ? i64 : 0);
            Int64 xChildPrice = ds.Sum(x => Int64.TryParse(x["xChildPrice"].ToString(), out i64) ? i64 : 0);
            Int64 xMarryPrice = ds.Sum(x => Int64.TryParse(x["xMarryPrice"].ToString(), out i64) ? i64 : 0);
            Int64 xHousingPrice = ds.Sum(x => Int64.TryParse(x["xHousingPrice"].ToString(), out i64) ? i64 : 0);
            Int64 xFoodPrice = ds.Sum(x => Int64.TryParse(x["xFoodPrice"].ToString(), out i64) ? i64 : 0);
            Int64 xBaseYearsPrice = ds.Sum(x => Int64.TryParse(x["xBaseYearsPrice"].ToString(), out i64) ? i64 : 0);
            Int64 xYearsPrice = ds.Sum(x => Int64.TryParse(x["xYearsPrice"].ToString(), out i64) ? i64 : 0);
            Int64 xInsurancePrice = ds.Sum(x => Int64.TryParse(x["xInsurancePrice"].ToString(), out i64) ? i64 : 0);
            Int64 xMasterInsurance20PercentPrice = ds.Sum(x => Int64.TryParse(x["xMasterInsurance20PercentPrice"].ToString(), out i64) ? i64 : 0);
            Int64 xTaxPrice = ds.Sum(x => Int64.TryParse(x["xTaxPrice"].ToString(), out i64) ? i64 : 0);
            Int64 xCreditPrice = ds.Sum(x => Int64.TryParse(x["xCreditPrice"].ToString(), out i64) ? i64 : 0);
            Int64 xUnemploymentPrice = ds.Sum(x => Int64.TryParse(x["xUnemploymentPrice"].ToString(), out i64) ? i64 : 0);
            Int64 xDutyWithInsurance = ds.Sum(x => Int64.TryParse(x["xDutyWithInsurance"].ToString(), out i64) ? i64 : 0);
            Int64 xDutyWithTax = ds.Sum(x => Int64.TryParse(x["xDutyWithTax"].ToString(), out i64) ? i64 : 0);

            lbSalaryBasePrice.Text = xSalaryBasePrice.ToString();
            lbDutyPrice.Text = xDutyPrice.ToString();
            lbChildPrice.Text = xChildPrice.ToString();
            lbMarriedPrice.Text = xMarryPrice.ToString();
            lbHousingPrice.Text = xHousingPrice.ToString();
            lbFoodPrice.Text = xFoodPrice.ToString();
            lbBaseYearsPrice.Text = xBaseYearsPrice.ToString();
            lbYearsPrice.Text = xYearsPrice.ToString();

            lbInsuranceablePrice.Text = xDutyWithInsurance.ToString();
            lbInsurance.Text = xInsurancePrice.ToString();
            lbUnemploymentPrice.Text = xUnemploymentPrice.ToString();
            lbMasterInsurance.Text = xMasterInsurance20PercentPrice.ToString();
            // Total insurance is the sum of three columns, e.g. 700 + 2000 + 300 = 3000.
            lbTotalInsurance.Text = (xInsurancePrice + xMasterInsurance20PercentPrice + xUnemploymentPrice).ToString();

            lbTaxPrice.Text = xTaxPrice.ToString();
            lbTaxPriceablePrice.Text = xDutyWithTax.ToString();
            tbSum.Text = xCreditPrice.ToString();

            // Writes the credit total onto the header record so it is stored with the document.
            Navigator["xSumPrice"] = xCreditPrice;
        }

        /// <summary>
        /// Plus key handler: on the code column it opens the person code list, seeded with the
        /// row's current code. The list is only opened while the navigator is editable.
        /// </summary>
        void dataGridView1_OnKeyPlusPress(object sender, KeyPressEventArgs e)
        {
            if (dataGridView1.EditingControl != null)
                dataGridView1.EditingControl.Tag = "EnterPressed";
            if (obneniaNavigator1.Editable)
            {
                if (dataGridView1.CurrentCell.ColumnIndex == xCodeDataGridViewTextBoxColumn1.Index)
                {
                    // An empty code is passed as -1.
                    int Code_ = int.Parse((obneniaNavigator2["xCode_"] == DBNull.Value) ? "-1" : obneniaNavigator2["xCode_"].ToString());
                    frmCodeListBase f = HesabLib.frmCodeListNew(Code_, frmCodeListBase.WhichList.PersonCode);
                    f.ShowDialog();
                    // Cancelling clears both the code cell and the shown name of the current row.
                    if (f.DialogResult == DialogResult.Cancel)
                    {
                        dataGridView1.Rows[dataGridView1.CurrentRow.Index].Cells[xCodeDataGridViewTextBoxColumn1.Index].Value = DBNull.Value;
                        obneniaNavigator2["xCode_Name"] = "";
                        return;
                    }
                    // Refills the person lookup so a person created from the dialog can be found
                    // by SetCodeNames.
                    RefreshCodeSimple();
                    // -1 means no code was chosen, so the row is left as it is.
                    if (f.xCode_ != -1)
                    {
                        obneniaNavigator2["xCode_"] = f.xCode_.ToString();
                        SetCodeNames(f.xCode_, dataGridView1.CurrentRow.Index);
                        bsSalaryCreditDetails.EndEdit();
                    }
                }
            }
        }

        /// <summary>
        /// Copies a person's id and taxable, insurance and unemployment flags into the detail row
        /// at RowIndex. It then writes code and full name into the grid. Precondition: Code_ must
        /// exist in vShowPersons after at most one refresh, otherwise First throws.
        /// </summary>
        public void SetCodeNames(int Code_, int RowIndex)
        {
            if (!dsSalaryCredit1.vShowPersons.Any(x => x.xCode_ == Code_))
                RefreshCodeSimple();

            var dr = dsSalaryCredit1.vShowPersons.First(x => x.xCode_ == Code_);

            var r = (bsSalaryCreditDetails[RowIndex] as DataRowView);
            r["xCode_"] = (int)dr["xCode_"];

            // DBNull flags are stored as false, so the detail row never keeps a null flag.
            r["xTaxable"] = dr["xTaxable"] == DBNull.Value ? false : dr["xTaxable"];
            r["xInsuranceAble"] = dr["xInsuranceAble"] == DBNull.Value ? false : dr["xInsuranceAble"];
            r["xHasUnemployment"] = dr["xHasUnemployment"] == DBNull.Value ? false : dr["xHasUnemployment"];

            dataGridView1[xCodeNameDataGridViewTextBoxColumn.Index, RowIndex].Value = dr["xFullName"].ToString();
            dataGridView1[xCodeDataGridViewTextBoxColumn1.Index, RowIndex].Value = dr["xCode"].ToString();
            // The open editor is updated as well, so the text it shows matches the new code or
            // name.
            if (dataGridView1.EditingControl != null)
            {
                if (dataGridView1.CurrentCell.ColumnIndex == xCodeDataGridViewTextBoxColumn1.Index)
                    (dataGridView1.EditingControl as TextAndButtonControl).Text = dr["xCode"].ToString();
                else if (dataGridView1.CurrentCell.ColumnIndex == xCodeNameDataGridViewTextBoxColumn.Index)
                    dataGridView1.EditingControl.Text = dr["xFullName"].ToString();
            }
            bsSalaryCreditDetails.EndEdit();
        }

        private void RefreshCodeSimple()
        {
            vShowPersonsTableAdapter.Fill(dsSalaryCredit1.vShowPersons);
        }

        /// <summary>
        /// Before saving, recalculates every live detail row, defaults an empty month, commits
        /// pending edits, applies the DVC checks to header and details, and renumbers the rows.
        /// </summary>
        private void obneniaNavigator1_BeforeSave(object sender, CancelEventArgs e)
        {
            foreach (var item in dsSalaryCredit1.spSalaryCreditDetails_Select.Where(x => x.RowState != DataRowState.Deleted))
                CalcInsurance(item);
            // An unset month takes the current month from Lib.Util.xCurMonth.
            if (xMonthTextBox.SelectedValue == null ||
                xMonthTextBox.SelectedValue == DBNull.Value)
                xMonthTextBox.SelectedValue = int.Parse(Lib.Util.xCurMonth);
            dataGridView1.EndEdit();
            bsSalaryCreditDetails.EndEdit();
            Datum.SetDVC(DVCs, bsSalaryCredit, e);
            Datum.SetDVC(DVCs, bsSalaryCreditDetails, e);
            dataGridView1.EndEdit();
            SetRow();
        }

        /// <summary>
        /// Renumbers xRow from 1 upward over the live rows, ordered by their old xRow and then by
        /// the absolute value of x_; a null xRow is first set to 0. Example: rows (xRow null, x_
        /// 7), (5, 2), (5, -3) get 1, 2 and 3.
        /// </summary>
        private void SetRow()
        {
            var ds = bsSalaryCreditDetails.List.Cast<DataRowView>().Select(x => x.Row as dsSalaryCredit.spSalaryCreditDetails_SelectRow);
            foreach (var item in ds)
                if (item["xRow"] == DBNull.Value)
                    item["xRow"] = 0;

            int newRow = 0;
            // The list is materialized with the old numbers, so assigning new ones in the loop
            // does not change the order being walked.
            var ls = ds.Where(x => x.RowState != DataRowState.Deleted).OrderBy(x => x["xRow"]).ThenBy(x => Math.Abs(x.x_)).Select(x => new { x_ = x.x_, xRow = x.xRow }).ToList();

            foreach (var dr in ls.OrderBy(x => x.xRow))
            {
                // Finds the row by x_, which relies on x_ being distinct among the rows.
                var denemy = ds.First(x => x.x_ == dr.x_);
                denemy.xRow = ++newRow;
                // SetModified is only valid on Unchanged rows; added and modified rows are already
                // written on save.
                if (denemy.RowState == DataRowState.Unchanged)
                    denemy.SetModified();
            }
        }

        private void obneniaNavigator1_AfterSave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Header fields are read-only unless the navigator is editable. The insert button and the
        /// detail navigator follow the header navigator. The year box is editable only when editing
        /// and the xPersian system record is "1".
        /// </summary>
        private void obneniaNavigator1_AfterEditableChange(object sender, EventArgs e)
        {
            cmxCenter.ReadOnly = tbDate.ReadOnly = tbComments.ReadOnly = xMonthTextBox.ReadOnly = !navigator.Editable;
            btnInsert.Enabled = obneniaNavigator2.Editable = obneniaNavigator1.Editable;
            this.tbDate.tbYear.ReadOnly = !this.Navigator.Editable || Lib.Registery.SystemRecord[Lib.Registery.SR.xPersian] != "1";
            FocusToFirstControl();
        }

        /// <summary>
        /// Sets column defaults for a new header row: period year, creator and editor as the
        /// current user, a new document number, the credit flag and the current period.
        /// </summary>
        private void obneniaNavigator1_BeforeInsert(object sender, CancelEventArgs e)
        {
            dsSalaryCredit1.spSalaryCredit_Select.xYearColumn.DefaultValue = Lib.Login.CrdBase.Period;
            tbDate.tbYear.ReadOnly = Lib.Registery.SystemRecord[Lib.Registery.SR.xPersian] != "1";
            string vDate = Util.xCurDate;
            // Outside the current period the date falls back to the period's end date; inside it,
            // today's date is used.
            if (Util.xCurPeriodStartDate.CompareTo(Util.xCurDate) > 0 || Util.xCurPeriodEndDate.CompareTo(Util.xCurDate) < 0)
                vDate = Util.xCurPeriodEndDate;
            else
                vDate = Util.xCurDate;
            tbDate.Date = vDate;
            dsSalaryCredit1.spSalaryCredit_Select.xUser_Creator_Column.DefaultValue = dsSalaryCredit1.spSalaryCredit_Select.xUser_Editor_Column.DefaultValue = Util.xCurUser_;
            // A fresh number is requested from the database on each insert.
            dsSalaryCredit1.spSalaryCredit_Select.xDocNoColumn.DefaultValue = GetNewDocNo();
            dsSalaryCredit1.spSalaryCredit_Select.xIsCreditColumn.DefaultValue = true;
            dsSalaryCredit1.spSalaryCredit_Select.xPeriod_Column.DefaultValue = Util.xCurPeriod_;
        }

        /// <summary>
        /// Returns the first column of the first row of fGetDocNo; an empty result makes Rows[0]
        /// throw.
        /// </summary>
        private string GetNewDocNo()
        {
            String sql = "SELECT dbo.fGetDocNo()";
            var dr = Lib.DataTier.GetTableData(sql, System.Data.CommandType.Text).Rows[0];
            return dr[0].ToString();
        }

        /// <summary>
        /// Adds a detail row for every person account of the selected center that is not already in
        /// the grid. Amounts are copied only for visible columns, then totals and row numbers are
        /// refreshed.
        /// </summary>
        private void btnInsert_Click(object sender, EventArgs e)
        {
            RemoveEmptyRow();
            Navigator.EndEdit();
            xCode_ = -2;
            int Code_ = -1;
            // No selected center is passed as -1.
            tPersonAccountTableAdapter.Fill(dsSalaryCredit1.tPersonAccount, (int?)cmxCenter.SelectedValue ?? -1);
            // The second OrderBy becomes the main key; being stable it keeps the first order for
            // ties, so rows sort by full name, then absolute code.
            var ls = dsSalaryCredit1.tPersonAccount.OrderBy(x => Math.Abs(x.xCode_)).OrderBy(x => x.xFullName);
            int p = 0;
            foreach (var dr in ls)
            {
                // Skips a person whose id is already in a detail row, so pressing the button twice
                // adds no duplicates.
                if (bsSalaryCreditDetails.Cast<DataRowView>().Any(x => dr.xCode_ == Convert.ToInt32(x.Row["xCode_"].ToString()))) continue;
                var dr2 = bsSalaryCreditDetails.AddNew() as DataRowView;
                bsSalaryCreditDetails.Position = bsSalaryCreditDetails.IndexOf(dr2); // Mono's AddNew leaves the position where it was
                var r = dr2.Row as dsSalaryCredit.spSalaryCreditDetails_SelectRow;
                r.xCode_ = dr.xCode_;
                // Fills the id and the three flags of the new row from vShowPersons.
                SetCodeNames(dr.xCode_, bsSalaryCreditDetails.Position);
                r.xCode = dr["xCode"].ToString();
                r.xCode_Name = dr["xFullName"].ToString();
                r["xSalaryDayPrice"] = dr["xSalaryDayPrice"];
                r["xPersonelNo"] = dr["xPersonelNo"];
                if (xChildPrice.Visible) r["xChildPrice"] = dr["xChildPrice"];
                if (xFoodPrice.Visible) r["xFoodPrice"] = dr["xFoodPrice"];

                Int64 xBaseYearsPrice = 0;
                Int64.TryParse(dr["xBaseYearsPrice"].ToString(), out xBaseYearsPrice);
                int xActivityDays = 0;
                // Activity days come from the new row itself; empty text gives 0.
                int.TryParse(r["xActivityDays"].ToString(), out xActivityDays);

                // Thirty days keeps the full amount and zero gives 0. Otherwise the per-day share
                // is integer-divided first: 1000 for 20 days gives 1000 / 30 = 33, times 20 = 660.
                if (this.xBaseYearsPrice.Visible) r["xBaseYearsPrice"] = (xActivityDays == 30) ? xBaseYearsPrice : (xActivityDays == 0 ? 0 : xBaseYearsPrice / 30 * xActivityDays);
                if (HousingPrice.Visible) r["xHousingPrice"] = dr["xHousingPrice"];
                if (xMarryPrice.Visible) r["xMarryPrice"] = dr["xMarryPrice"];
                if (xYearsPrice.Visible)  r["xYearsPrice"] = dr["xYearsPrice"];
                if (xAttractionPrice.Visible)  r["xAttractionPrice"] = dr["xAttractionPrice"];
                if (xBadWeatherPrice.Visible)  r["xBadWeatherPrice"] = dr["xBadWeatherPrice"];

            }
            dataGridView1.EndEdit();
            bsSalaryCreditDetails.EndEdit();
            obneniaNavigator2.EndEdit();
            dataGridView1.Focus();
            RemoveEmptyRow();
            bsSalaryCreditDetails.EndEdit();
            // Totals and numbering run after the empty-row cleanup so they reflect only the rows
            // kept.
            SetSumDetails();
            SetRow();
        }

        /// <summary>
        /// Entering an empty grid in edit mode starts a first row through the insert-key handler;
        /// nothing happens without a current header.
        /// </summary>
        private void dataGridView1_Enter(object sender, EventArgs e)
        {
            if (bsSalaryCredit.Current == null) return;
            if (navigator.Editable && bsSalaryCreditDetails.Count == 0)
            {
                dataGridView1_OnKeyInsertPress(sender, null);
            }
            dataGridView1.CurrentCell = null;
        }

        private void dataGridView1_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
        }

        /// <summary>
        /// The grid's edit is always committed, the binding source's edit only when the grid has
        /// focus.
        /// </summary>
        private void obneniaNavigator1_BeforeEditableChange(object sender, CancelEventArgs e)
        {
            dataGridView1.EndEdit();
            if (dataGridView1.Focused) bsSalaryCreditDetails.EndEdit();
        }

        /// <summary>
        /// Defaults an empty month, loads leave-day data for the current period when that report is
        /// chosen, and passes header values as report parameters.
        /// </summary>
        private void obneniaNavigator1_OnViewReport(object sender, CancelEventArgs e)
        {
            if (xMonthTextBox.SelectedValue == null ||
               xMonthTextBox.SelectedValue == DBNull.Value)
                xMonthTextBox.SelectedValue = int.Parse(Lib.Util.xCurMonth);

            if (SelectedFreportPath.Contains("rptSalaryLeaveDaysReport"))
            {
                FillAnyWhere(() =>
                            {
                                spSalaryLeaveDaysReportTableAdapter.Fill(dsSalaryCredit1.spSalaryLeaveDaysReport, Util.xCurPeriod_);
                            }
                );
                // Registered under the name "SalaryLeaveDays", which the report uses to find the
                // data.
                FReport.RegisterData(dsSalaryCredit1.spSalaryLeaveDaysReport.Rows, "SalaryLeaveDays");
            }


            // Each parameter is set only when the report defines one with that name.
            if (FReport.Parameters.FindByName("xPeriod_") != null)
                FReport.SetParameterValue("xPeriod_", Util.xCurPeriod_);
            if (FReport.Parameters.FindByName("x_") != null)
                FReport.SetParameterValue("x_", (int)Navigator["x_"]);
            if (FReport.Parameters.FindByName("xDate") != null)
                FReport.SetParameterValue("xDate", tbDate.Text);
            if (FReport.Parameters.FindByName("xMonth") != null)
                FReport.SetParameterValue("xMonth", xMonthTextBox.Text);
            if (FReport.Parameters.FindByName("xYear") != null)
                FReport.SetParameterValue("xYear", xYearTextBox.Text);
            if (FReport.Parameters.FindByName("xComments") != null)
                FReport.SetParameterValue("xComments", tbComments.Text);
        }

        private void obneniaNavigator1_AfterPositionChange(object sender, EventArgs e)
        {
        }
    }
}
