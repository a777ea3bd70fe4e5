/*
 * Handles the events and overrides of a salary credit form that has a master record
 * (bsSalaryCredit over spSalaryCredit_Select) and detail rows in dataGridView1
 * (bsSalaryCreditDetails over spSalaryCreditDetails_Select). FillAction loads the lookup tables,
 * including vShowPersons. Code-cell validation and Excel import resolve each detail row's person
 * against vShowPersons. UpdateAction drops rows without a code, commits pending edits and writes
 * master and details through their table adapters. Other handlers duplicate the current document
 * through a stored procedure, print a pay slip for the current detail row, number new rows and
 * choose which grid columns are shown, saving that choice in the registry.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using Accounting;
using AccountingGold;
using FastReport;
using Salary.dsSalaryCreditTableAdapters;
using Lib;
using System.IO;
using Telerik.WinControls.UI;
using Components;
using System.ComponentModel;

namespace Salary
{
    public partial class frmSalaryCredit : Lib.frmBase
    {
        /// <summary>
        /// Works only while the navigator is editable and a cell editor exists. It does nothing
        /// while a row is being inserted between others. In the code column, typed text is resolved
        /// to a person's xCode_, and an empty cell confirmed with Enter opens the code list
        /// instead. Setting e.Cancel keeps focus in the cell.
        /// </summary>
        private void dataGridView1_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            if (!Navigator.Editable)
                return;

            if (dataGridView1.EditingControl == null)
                return;

            if (!Navigator.Editable)
                return;

            // Starts the edit here so that EditingControl is available to the checks and reads
            // below.
            if (!dataGridView1.CurrentCell.ReadOnly)
                dataGridView1.BeginEdit(true);

            if (dataGridView1.EditingControl == null)
                return;

            if (dataGridView1.isInsertBetween)
            {
                return;
            }

            if (bindingSource2.Count == 0)
                RefreshCodeSimple();

            string xPersonelNo = "";
            // The grid row index is used directly as the binding source position, so the grid must
            // show the binding source's rows in the same order.
            DataRow dr = (bsSalaryCreditDetails[e.RowIndex] as DataRowView).Row;

            if (e.ColumnIndex == xCodeDataGridViewTextBoxColumn1.Index)
                if (dataGridView1.EditingControl.Text != "")
                {
                    // Typed text is matched against the visible xCode field, and the row stores
                    // the person's xCode_ instead. An unknown code shows an alarm and blocks
                    // leaving the cell.
                    if (!dsSalaryCredit1.vShowPersons.Any(x => x.xCode == dataGridView1.EditingControl.Text))
                    {
                        MsgLib.Alarm("کد وارد شده صحیح نیست.");
                        e.Cancel = true;
                        return;
                    }
                    var personalInformation = dsSalaryCredit1.vShowPersons.First(x => x.xCode == dataGridView1.EditingControl.Text);
                    xPersonelNo = personalInformation["xCode_"].ToString();
                    string oldVal = (dr["xCode_"] ?? "").ToString();
                    dr["xCode_"] = xPersonelNo;
                    // SetCodeNames and the xCode_ field are updated only when the person changes,
                    // so retyping the same code leaves the row's other values as they are.
                    if (oldVal != xPersonelNo)
                    {
                        SetCodeNames(int.Parse(xPersonelNo), e.RowIndex);
                        xCode_ = int.Parse(xPersonelNo);
                    }

                }
                else if ((dataGridView1.EditingControl.Tag ?? "").ToString() == "EnterPressed")
                {
                    // The Enter marker is cleared first, so the code list opens once for each
                    // Enter press.
                    dataGridView1.EditingControl.Tag = "";
                    var dlg = Accounting.HesabLib.frmCodeListNew(0);
                    dlg.ShowDialog();
                    if (dlg.DialogResult == DialogResult.Cancel)
                    {
                        // A cancelled code list leaves the row with no code and no name, and the
                        // cell stays in edit.
                        dr["xCode_"] = DBNull.Value;
                        dr["xCode_Name"] = "";
                        e.Cancel = true;
                        return;
                    }

                    // The code list is reloaded before SetNames, because SetNames looks the chosen
                    // code up in vShowPersons and First throws if it is absent.
                    RefreshCodeSimple();
                    dr["xCode_"] = dlg.xCode_.ToString();
                    SetNames(dlg.xCode_, e.RowIndex);
                    // After a pick, focus moves to the base price cell. The grid and the binding
                    // source are then committed, so the chosen code is stored before validation
                    // ends.
                    dataGridView1[this.xSalaryBasePrice.Index, dataGridView1.CurrentRow.Index].Selected = true;
                    xCode_ = dlg.xCode_;

                    dataGridView1.EndEdit();
                    bsSalaryCreditDetails.EndEdit();

                }

            // This check is skipped only while the Enter marker is still set. It also runs after a
            // code-list pick, which cleared the marker, but that row then has an xCode_ and is
            // kept.
            if ((dataGridView1.EditingControl.Tag ?? "").ToString() != "EnterPressed" && e.ColumnIndex == this.xCodeDataGridViewTextBoxColumn1.Index)
            {
                DataRow drCurrent = (bsSalaryCreditDetails[e.RowIndex] as DataRowView).Row;
                // A row with neither an internal nor a visible code is removed from the binding
                // source. The grid's only row is kept, so one row is always left to type into.
                if (drCurrent["xCode_"] == DBNull.Value
                    && drCurrent["xCode"].ToString() == "")
                {
                    drCurrent["xCode"] = "";
                    if (dataGridView1.EditingControl != null && drCurrent["xCode_"] == DBNull.Value)
                    {
                        dataGridView1.EditingControl.Tag = "";
                        if (dataGridView1.RowCount <= 1)
                            return;
                        bsSalaryCreditDetails.RemoveAt(e.RowIndex);
                    }
                }

            }
        }

        /// <summary>
        /// Writes the chosen person's visible code and full name into the given grid row. If the
        /// current cell is the code or name column, the active editor's text is updated too, so
        /// ending the edit writes the new value and not the old text. The detail navigator is then
        /// committed.
        /// </summary>
        public void SetNames(int xCode_, int RowIndex)
        {
            // First throws when xCode_ is not in vShowPersons, so callers must load that table
            // first.
            var Cenrt = dsSalaryCredit1.vShowPersons.First(x => x.xCode_ == xCode_);
            dataGridView1[xCodeDataGridViewTextBoxColumn1.Index, RowIndex].Value = Cenrt.xCode;
            dataGridView1[this.xCodeNameDataGridViewTextBoxColumn.Index, RowIndex].Value = Cenrt.xFullName;
            if (dataGridView1.EditingControl != null)
            {
                if (dataGridView1.CurrentCell.ColumnIndex == xCodeDataGridViewTextBoxColumn1.Index)
                    dataGridView1.EditingControl.Text = Cenrt.xCode.ToString();
                else if (dataGridView1.CurrentCell.ColumnIndex == xCodeNameDataGridViewTextBoxColumn.Index)
                    dataGridView1.EditingControl.Text = Cenrt.xFullName.ToString();
            }
            obneniaNavigator2.EndEdit();

        }

        private void dataGridView1_OnKeyInsertPress(object sender, KeyPressEventArgs e)
        {

            // Insert adds a detail row through the detail navigator, but only while the master
            // navigator is in edit mode.
            if (obneniaNavigator1.Editable)
                obneniaNavigator2.btnInsert_Click(sender, e);

        }

        /// <summary>
        /// F2 together with Control triggers the insert button. The key still passes to the
        /// base class afterwards.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (msg.WParam.ToInt32() == (int)Keys.F2
                && ModifierKeys == Keys.Control)
                btnInsert.PerformClick();
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Chooses the argument passed to Navigator.GetX. It starts at 0 and becomes xOpenState's
        /// numeric value when _xSalaryCredit is negative. In dialog mode with insert enabled it is
        /// forced back to 0; for example, a negative id opened as Dialog with EnableInsert still
        /// passes 0.
        /// </summary>
        protected override void SetPositionWithKey()
        {
            int x = 0;
            if (_xSalaryCredit < 0)
                x = (int)xOpenState;
            if (xOpenState == OpenState.Dialog && Navigator.EnableInsert)
                x = 0;

            Navigator.GetX(x);

        }
        public override bool FillAction()
        {
            // All three lookup adapters share the organisation connection string and must be given
            // it before their Fill calls.
            spSalaryTax_SelectTableAdapter.Connection.ConnectionString =
            vShowPersonsTableAdapter.Connection.ConnectionString = _SearchTitle_SelectTableAdapter1.Connection.ConnectionString = Datum.Organ.GetConnectionStr();
            // Fills the search titles with the fixed arguments 0 and 17, then the persons list
            // that code validation and import depend on, then the tax table. The method always
            // returns true.
            _SearchTitle_SelectTableAdapter1.Fill(dsSalaryCredit1._SearchTitle_Select, 0, 17);
            vShowPersonsTableAdapter.Fill(dsSalaryCredit1.vShowPersons);
            spSalaryTax_SelectTableAdapter.Fill(dsSalaryCredit1.spSalaryTax_Select);



            return true;
        }

        public override bool UpdateAction(obneniaNavigator.CommandKind cmx)
        {
            // Rows with an empty code are removed before anything is committed, so they are never
            // sent to the database.
            RemoveEmptyRow();
            dataGridView1.EndEdit();
            // Focus leaves the grid before the binding sources end their edits.
            tbDate.Focus();
            bsSalaryCredit.EndEdit();
            bsSalaryCreditDetails.EndEdit();

            // First() needs a master row. A new master row, Added or Detached, is written before
            // its details. An existing master row is written after them.
            if (dsSalaryCredit1.spSalaryCredit_Select.First().RowState == DataRowState.Added || dsSalaryCredit1.spSalaryCredit_Select.First().RowState == DataRowState.Detached)
            {
                int nu = 0;
                int.TryParse(tbArticleNo.Text, out nu);
                spSalaryCredit_SelectTableAdapter.Update(dsSalaryCredit1.spSalaryCredit_Select);
                spSalaryCreditDetails_SelectTableAdapter.Update(dsSalaryCredit1.spSalaryCreditDetails_Select);
            }
            else
            {
                spSalaryCreditDetails_SelectTableAdapter.Update(dsSalaryCredit1.spSalaryCreditDetails_Select);
                spSalaryCredit_SelectTableAdapter.Update(dsSalaryCredit1.spSalaryCredit_Select);

            }
            // After a save from any command other than Undefined, the registration procedure is
            // read for the current x_. The first returned row's xMessage is shown when it gives
            // any rows.
            if (cmx != obneniaNavigator.CommandKind.Undefined)
            {
                spSalaryCredit_RegArticleTableAdapter.Fill(dsSalaryCredit1.spSalaryCredit_RegArticle, (int)Navigator["x_"]);
                if (dsSalaryCredit1.spSalaryCredit_RegArticle.Count > 0)
                    MsgLib.Alarm(dsSalaryCredit1.spSalaryCredit_RegArticle.First().xMessage);
            }
            return true;

        }
        /// <summary>
        /// Rows are collected first and removed in a second pass, because removing during the index
        /// loop would shift later rows and skip some. Rows are removed through the binding source
        /// by their bound item.
        /// </summary>
        private void RemoveEmptyRow()
        {
            System.Collections.ArrayList removeList = new System.Collections.ArrayList();
            for (int i = 0; i < dataGridView1.Rows.Count; i++)
            {
                if (dataGridView1[xCodeDataGridViewTextBoxColumn1.Index, i].Value.ToString() == "")
                    removeList.Add(dataGridView1.Rows[i]);
            }
            foreach (DataGridViewRow row in removeList)
            {
                // A row whose Index is -1 is no longer in the grid and is skipped.
                if (row.Index > -1)
                {
                    // Mono's Rows.Remove leaves the bound line in the list, and a removed line's editor in the grid.
                    if (row == dataGridView1.CurrentRow) dataGridView1.CancelEdit();
                    bsSalaryCreditDetails.Remove(row.DataBoundItem);
                }
            }
        }

        private void groupBox1_Enter(object sender, EventArgs e)
        {

        }

        private void xMonthTextBox_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Sets the xRow default for the next new detail row to one more than the highest xRow
        /// among rows not marked deleted, or to 1 when there are none. For example, with xRow
        /// values 1, 2 and a deleted 5, the new row gets 3.
        /// </summary>
        private void obneniaNavigator2_BeforeInsert(object sender, CancelEventArgs e)
        {
            if (dsSalaryCredit1.spSalaryCreditDetails_Select.Any(x => x.RowState != DataRowState.Deleted))
                dsSalaryCredit1.spSalaryCreditDetails_Select.xRowColumn.DefaultValue =
                (dsSalaryCredit1.spSalaryCreditDetails_Select.Where(x => x.RowState != DataRowState.Deleted).Max(x => x.xRow) + 1);
            else
                dsSalaryCredit1.spSalaryCreditDetails_Select.xRowColumn.DefaultValue = 1;
        }

        private void obneniaNavigator1_OnRepeat(object sender, EventArgs e)
        {
            // Duplicating is blocked in a closed period. It also needs edit mode to be switched
            // off and a current master record. If the navigator stays editable, the method stops.
            if (Util.xIsClosedPeriod)
                return;
            if (Navigator.Editable)
                Navigator.Editable = false;
            if (Navigator.Editable) return;
            if (bsSalaryCredit.Current == null)
                return;
            if (MsgLib.Question("آیا سند جاری، مجددا ثبت شود؟") != DialogResult.Yes)
                return;

            // The procedure gets the current record's x_ and the current user's id. Its first
            // result row carries the new id in xSalaryCredit_, with -1 meaning no document was
            // registered, and the document number in xDocNo.
            var dr = DataTier.GetTableData(@"EXEC spSalaryCredit_Duplicate " + (int)Navigator["x_"] + "," + Convert.ToInt32(Util.xCurUser_), CommandType.Text).Rows[0];
            if (dr["xSalaryCredit_"].ToString() == "-1")
            {
                MsgLib.Note("هیچ سندی ثبت نشد.");
                return;
            }
            MsgLib.Note("سند محاسبه حقوق به شماره " + dr["xDocNo"] + " ثبت شد.");
            // Moves the navigator to the new record by setting Curx_ before calling GetX(0).
            Navigator.Curx_ = (int)dr["xSalaryCredit_"];
            Navigator.GetX(0);
        }

        private void dataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Only the print column acts. It prints a pay slip built from the master table and the
            // detail rows whose x_ matches the detail navigator's current row.
            if (e.ColumnIndex == this.PtinPrint.Index)
            {
                frmPayIOPrintDialog dlg = new frmPayIOPrintDialog("SalaryFish");
                dlg.OwnerForm = this;
                int RptCnt = 0;
                // The copy count comes from the station registry, falling back to 0 when the value
                // is not a number. Whatever the dialog ends with is saved back after a confirmed
                // dialog.
                dlg.CopyCount = int.TryParse(Registery.StationRecord[Registery.STR.ReportCopyQuantity], out RptCnt) ? RptCnt : 0;

                dlg.frmnvgtr = obneniaNavigator2;
                dlg.ShowDialog();
                if (dlg.DialogResult == DialogResult.Cancel)
                {
                    return;
                }
                Registery.StationRecord[Registery.STR.ReportCopyQuantity] = dlg.CopyCount.ToString();
                Report report = new Report();
                FReport = new Report();
                // The report file is the report folder plus the path chosen in the dialog.
                FReport.Load(Util.FReportPath + dlg.xReportPath);
                FReport.PrintSettings.Printer = dlg.SelectedPrinter;
                FReport.RegisterData(dsSalaryCredit1.spSalaryCredit_Select, "tSalaryCredit");
                FReport.RegisterData(dsSalaryCredit1.spSalaryCreditDetails_Select.Where(x=>x.x_ == (int)obneniaNavigator2["x_"]).CopyToDataTable(),
                    "tSalaryCreditDetails");
                FReport.PrintSettings.Copies = dlg.CopyCount;
                // Each parameter is set only if the loaded report defines it. The two date
                // parameters cover day 01 to day 31 of the selected month in the current period
                // year, with the month padded to two digits, so month 3 becomes 03.
                if (FReport.Parameters.FindByName("xDate1") != null)
                    FReport.SetParameterValue("xDate1", Util.xCurPeriodYaer + "/" + int.Parse(xMonthTextBox.SelectedValue.ToString()).ToString("00") + "/01");
                if (FReport.Parameters.FindByName("xDate2") != null)
                    FReport.SetParameterValue("xDate2", Util.xCurPeriodYaer + "/" + int.Parse(xMonthTextBox.SelectedValue.ToString()).ToString("00") + "/31");
                if (FReport.Parameters.FindByName("xMonth") != null)
                    FReport.SetParameterValue("xMonth", xMonthTextBox.Text);
                if (FReport.Parameters.FindByName("xYear") != null)
                    FReport.SetParameterValue("xYear", xYearTextBox.Text);
                if (FReport.Parameters.FindByName("xVisitor_") != null)
                    FReport.SetParameterValue("xVisitor_", int.Parse(obneniaNavigator2["xCode_"].ToString()));
                if (FReport.Parameters.FindByName("xConnectionstr") != null)
                    FReport.SetParameterValue("xConnectionstr", Datum.Organ.GetConnectionStr());
                if (FReport != null)
                {
                    frmShowFReport.SetGeneralParameter(FReport, this.Text);
                    // Direct printing raises OnAfterPrint only when PrintDirectly returns true.
                    // Otherwise the report opens in a modal preview owned by this form.
                    if (dlg.PrintViewKind == PrintKind.Direct)
                    {
                        if (frmShowFReport.PrintDirectly(FReport))
                            OnAfterPrint(this, e);
                    }
                    else
                    {
                        frmShowFReport fcf = new frmShowFReport(FReport);
                        fcf.Owner = this;
                        fcf.ShowDialog();
                    }
                }
                else
                {
                    MsgLib.Note("هیچ گزارشی در مورد فرم زیر یافت نشد.");
                }
            }
        }

        private void obneniaNavigator1_BeforeImport(object sender, CancelEventArgs e)
        {

        }

        private void button1_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Commits the master record, lets the user pick an xlsx file and a field mapping, then
        /// appends one detail row for each imported row.
        /// </summary>
        private void btnExcelImport_Click(object sender, EventArgs e)
        {
            bsSalaryCredit.EndEdit();
            var xPath = "";
            var xls = new Lib.Excel();
            var open = new OpenFileDialog();
            open.Filter = "Excel File (*.xlsx)|*.xlsx";
            if (open.ShowDialog() == DialogResult.Cancel) return;
            xPath = open.FileName;
            var fields = dataGridView1.Columns.Cast<DataGridViewColumn>().Where(x => !x.ReadOnly && x.DataPropertyName != "").ToList();
            string xFilld = "";
            // A registry mapping is used unless it is empty or made only of '0' characters.
            // Otherwise a mapping is built from the editable, bound grid columns as
            // "property,header,type-full-name," entries joined by MooChar.
            if (Lib.Registery.SystemRecord[Registery.SR.Report_Excel_Bank_Credit_Path].Trim('0') != "")
                xFilld = Registery.SystemRecord[Registery.SR.Report_Excel_Bank_Credit_Path];
            else
                xFilld = string.Join(Util.MooChar.ToString(), fields.Select(x => x.DataPropertyName + "," + x.HeaderText + "," + dsSalaryCredit1.spSalaryCreditDetails_Select.Columns.Cast<DataColumn>().First(y => y.ColumnName == x.DataPropertyName).DataType.FullName + ",").ToArray());

            DataTable inDt = new DataTable();

            var frm = new Lib.frmImportExcel(open.FileName, xFilld);
            if (frm.ShowDialog() != DialogResult.OK) return;
            inDt = frm._Maindt;

            foreach (DataRow dtRow in inDt.Rows)
            {
                bsSalaryCreditDetails.AddNew();
                // Moving to the new last row makes bsSalaryCreditDetails.Position the index that
                // SetCodeNames receives for this row.
                bsSalaryCreditDetails.Position = bsSalaryCreditDetails.Count - 1; // Mono's AddNew leaves the position where it was
                DataRow inRow = bsSalaryCreditDetails.List.Cast<DataRowView>().Last().Row;
                foreach (var xDest in inDt.Columns.Cast<DataColumn>().Select(x => x.ColumnName))
                {
                    // Imported columns are copied only when the detail table has that column and
                    // it is writable. Other imported columns are ignored.
                    if (dsSalaryCredit1.spSalaryCreditDetails_Select.Columns.Contains(xDest) && !dsSalaryCredit1.spSalaryCreditDetails_Select.Columns[xDest].ReadOnly)
                        inRow[xDest] = dtRow[xDest];
                    // An xPersonelNo or xCode value is matched against the same-named vShowPersons
                    // field, and a match fills the row through SetCodeNames with that person's
                    // xCode_. Values with no match only keep whatever the plain copy above stored.
                    if ((xDest == "xPersonelNo" || xDest == "xCode") && dsSalaryCredit1.vShowPersons.Any(x => x[xDest].ToString() == dtRow[xDest].ToString()))
                    {
                        SetCodeNames(dsSalaryCredit1.vShowPersons.First(x => x[xDest].ToString() == dtRow[xDest].ToString()).xCode_, bsSalaryCreditDetails.Position);

                    }
                    // An imported xCode_ column is passed straight to SetCodeNames. Its cell must
                    // hold an int by then, or the cast fails.
                    if (xDest == "xCode_")
                        SetCodeNames((int)inRow[xDest], bsSalaryCreditDetails.Position);
                }
            }
            SetRow();


        }

        /// <summary>
        /// Lists the items with an xIsSelected flag and ticks those whose Key is in the saved
        /// ';'-separated list. The keys of the rows ticked in the dialog are saved back, and
        /// visibility is then reapplied.
        /// </summary>
        private void btnCols_Click(object sender, EventArgs e)
        {
            var xCols = Registery.SystemRecord[Registery.SR.DGColumns].Split(';');
            var dt = Items.ToList().ToDataTable();
            dt.Columns.Add("xIsSelected", typeof(bool));
            dt.TableName = "dtCol";
            foreach (var xx in xCols)
                if (dt.Rows.Cast<DataRow>().Any(x => x["Key"].ToString() == xx))
                    dt.Rows.Cast<DataRow>().First(x => x["Key"].ToString() == xx)["xIsSelected"] = "True";
            var d = new BindingSource();
            d.DataSource = dt;
            var di = new Dictionary<string, string>();
            di.Add("Value", "آیتم حقوق/دستمزد");
            di.Add("xIsSelected", "انتخاب");
            var dlg = new Lib.frmDialog(d, di, "Key", "انتخاب ستون");
            dlg.CanSelectRecord = true;
            if (dlg.ShowDialog() == DialogResult.Cancel) return;
            Registery.SystemRecord[Registery.SR.DGColumns] = string.Join(";", dlg.SelectedRows.Where(x => x["xIsSelected"].ToString() == "True").Select(x => x["Key"]).ToList());
            SetVisible();
        }

        /// <summary>
        /// Only tagged obneniaDataGridViewColumn columns are affected. Each is visible exactly when its
        /// Tag appears in the ';'-separated registry list; with no list saved yet, all of them are.
        /// </summary>
        private void SetVisible()
        {
            var xStr = Registery.SystemRecord[Registery.SR.DGColumns];
            var xDgw = dataGridView1.Columns.Cast<DataGridViewColumn>().ToList().Where(x => (x.Tag ?? "") != "" && x is obneniaDataGridViewColumn).ToList();
            foreach (var d in xDgw.Cast<obneniaDataGridViewColumn>().ToList())
            {
                if (xStr == "" || xStr.Split(';').Contains(d.Tag))
                    d.Visible = true;
                else
                    d.Visible = false;
            }
        }
    }
}
