using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace Salary
{
    public class frmSalaryPay : Lib.frmBase
    {
        public int xCode_ = -1;
        private int _xSalaryCredit = -1;
        private bool spHasChanged = false;
        private System.Data.SqlClient.SqlConnection sqlConnection1;
        private System.Windows.Forms.BindingSource bsSalaryCredit;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private Lib.obneniaNavigator obneniaNavigator1;
        private System.Windows.Forms.Panel panel1;
        private Components.DataGridViewMrg dataGridView1;
        private Lib.obneniaNavigator obneniaNavigator2;
        private System.Data.SqlClient.SqlCommand sqlCommand5;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.Label label7;
        private Components.obneniaDateTextbox tbDate;
        private Components.obneniaDateTextbox obneniaDateTextbox1;
        private System.Data.SqlClient.SqlDataAdapter sqldaCashInsert;
        private System.Windows.Forms.Button btnInsert;
        private System.Windows.Forms.Label label1;
        private Components.CalvezaPrice tbSum;
        private System.Windows.Forms.BindingSource bsPerson;
        private dsSalaryCredit dsSalaryCredit1;
        private System.Windows.Forms.BindingSource bsSalaryCreditDetails;
        private Salary.dsSalaryCreditTableAdapters.spSalaryCredit_SelectTableAdapter spSalaryCredit_SelectTableAdapter;
        private Salary.dsSalaryCreditTableAdapters.spSalaryCreditDetails_SelectTableAdapter spSalaryCreditDetails_SelectTableAdapter;
        private System.Windows.Forms.TextBox tbArticleNo;
        private System.Windows.Forms.Label lbArticleNo;
        private Salary.dsSalaryCreditTableAdapters.fCodeRemainTableAdapter vCodeRemainTableAdapter;
        private Accounting.SelectCodeNew scCode1;
        private System.Windows.Forms.Label label21;
        private Salary.dsSalaryCreditTableAdapters.tPersonAccountTableAdapter tPersonAccountTableAdapter;
        private System.Windows.Forms.ToolStripButton btnBankExport;
        private System.Windows.Forms.TextBox tbComments;
        private System.Windows.Forms.Label label15;
        private Salary.dsSalaryCreditTableAdapters.spCode_ComboSimpleTableAdapter spCode_ComboSimpleTableAdapter;
        private System.Windows.Forms.BindingSource bsCode;
        private Components.obneniaComboBox xMonthTextBox;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.BindingSource bsMonth;
        private Salary.dsSalaryCreditTableAdapters._SearchTitle_SelectTableAdapter _SearchTitle_SelectTableAdapter;
        private System.Windows.Forms.TextBox xYearTextBox;
        private Salary.dsSalaryCreditTableAdapters.fUniqueRemainTableAdapter fUniqueRemainTableAdapter;
        private AccountingPro.SelectCodeUniques cmxBon;
        private Salary.dsSalaryCreditTableAdapters.spUnique_ComboTableAdapter spUnique_ComboTableAdapter;
        private Salary.dsSalaryCreditTableAdapters.spSalaryCredit_RegArticleTableAdapter spSalaryCredit_RegArticleTableAdapter;
        private Components.UCostCenter cmxCenter;
        private System.Windows.Forms.DataGridViewTextBoxColumn xRow;
        private Components.obneniaDataGridViewTextAndButtonColumn xCodeDataGridViewTextBoxColumn1;
        private Components.obneniaDataGridViewTextBoxColumn xCodeNameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn xNationalCode;
        private Components.CalvezaDataGridViewPriceTextBoxColumn xCreditPriceDataGridViewTextBoxColumn;

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Constructor
        /// </summary>
        public frmSalaryPay()
        {
            // Components required for Visual Designer
            InitializeComponent();

            // Set connection string
            vCodeRemainTableAdapter.Connection.ConnectionString
            = tPersonAccountTableAdapter.Connection.ConnectionString
            = fUniqueRemainTableAdapter.Connection.ConnectionString
            = spUnique_ComboTableAdapter.Connection.ConnectionString
            = spSalaryCredit_RegArticleTableAdapter.Connection.ConnectionString = spSalaryCreditDetails_SelectTableAdapter.Connection.ConnectionString = spSalaryCredit_SelectTableAdapter.Connection.ConnectionString = Lib.Datum.Organ.GetConnectionStr();
            if (DesignMode) return;

            if (Lib.Info.CurrentProgram == Lib.Info.Programs.Group)
            {
                scCode1.Visible = false;
                cmxBon.DataBindings.Add("CodeSelectedValue", bsSalaryCredit, "xBankCode_", true);
            }
            else
            {
                cmxBon.Visible = false;
                scCode1.DataBindings.Add("SelectedValue", bsSalaryCredit, "xBankCode_", true);
            }

            // Set Navigator properties
            Navigator  = this.obneniaNavigator1;
            Navigator.pdats = pdats;
            // Build Control Array which determines previous and next control for arrow key movement
            ControlArray = new List<Control>() { tbDate, xMonthTextBox, scCode1, cmxBon, tbComments, dataGridView1};
            // Get current period
            this.dsSalaryCredit1.spSalaryCredit_Select.xPeriod_Column.DefaultValue = Lib.Util.xCurPeriod_;
            // Get current date of the system
            string xDateDefault = Lib.Util.xCurDate;
            if (Lib.Util.xCurPeriodStartDate.CompareTo(Lib.Util.xCurDate) > 0 || Lib.Util.xCurPeriodEndDate.CompareTo(Lib.Util.xCurDate) < 0)
                xDateDefault = Lib.Util.xCurPeriodEndDate;
            else
                xDateDefault = Lib.Util.xCurDate;
            this.dsSalaryCredit1.spSalaryCredit_Select.xDateColumn.DefaultValue = xDateDefault;
            // Set Navigator position change function which constructs main table select command, read position from historty and fill present row
            // set also detail table rows
            this.Navigator.GetX = delegate(int i)
            {
                this.Navigator.MaintblName = "tSalaryCredit";
                string xID = (this.Navigator.Curx_ ?? -1).ToString();
                if (_xSalaryCredit > 0)
                    xID = _xSalaryCredit.ToString();
                string sqlCommand = Navigator.GetfxCommand(
                    ("(xPeriod_ = " + Lib.Util.xCurPeriod_ + ") and isnull(xIsCredit, 0) = 0")
                    , "Order by xDate", i, xID
                    , "xDate");
                Navigator.DurringFillPosition = true;
                DataRow dr = Lib.DataTier.GetTableData(sqlCommand, System.Data.CommandType.Text).Rows[0];
                Navigator.Count = int.Parse(dr["xCount"].ToString());
                Navigator.Position = int.Parse(dr["xPos"].ToString());
                Navigator.SetPositionLable();
                Navigator.SetEnablityButtons();
                can.CanUpdate &= !Lib.Util.xIsClosedPeriod;
                can.CanInsert &= !Lib.Util.xIsClosedPeriod;
                can.CanDelete &= !Lib.Util.xIsClosedPeriod;
                this.Navigator.CanUser = this.Navigator.CanUser & can;

                if (i == 5)
                {
                    Navigator.btnInsert_Click(null, null);
                    return;
                }

                if (dr["x_"] == DBNull.Value) return;
                Navigator.Curx_ = int.Parse(dr["x_"].ToString());
                dsSalaryCredit1.spSalaryCreditDetails_Select.Clear();
                dsSalaryCredit1.spSalaryCredit_Select.Clear();
                spSalaryCredit_SelectTableAdapter.Fill(dsSalaryCredit1.spSalaryCredit_Select, Navigator.Curx_);
                this.spSalaryCreditDetails_SelectTableAdapter.Fill(this.dsSalaryCredit1.spSalaryCreditDetails_Select, Navigator.Curx_, -2);
                bsSalaryCredit.MoveNext();

            };

            if (Lib.Util.xIsClosedPeriod)
                Navigator.EnableEdit = Navigator.EnableEdit && !Lib.Util.xIsClosedPeriod;

            Lib.GUI.SetTextAndButtonColumn(this.xCodeDataGridViewTextBoxColumn1, false, "کد"
                , 80, Components.CMP.CellKeyPress.AlwaysConvert, 25
                , new Components.TextAndButtonControl.ButtonClick(
                    delegate(object o, int r)
                    {
                        dataGridView1_OnKeyPlusPress(null, new KeyPressEventArgs('+'));
                    }
                )
            );

            Lib.GUI.SetDataGridView(this.dataGridView1, false, System.Drawing.Color.WhiteSmoke);
            dataGridView1.OrderColomns.Add(xCodeDataGridViewTextBoxColumn1);
            dataGridView1.OrderColomns.Add(xCreditPriceDataGridViewTextBoxColumn);
            this.dsSalaryCredit1.spSalaryCredit_Select.ColumnChanging += spSalaryCredit_Select_ColumnChanging;
            this.dsSalaryCredit1.spSalaryCreditDetails_Select.ColumnChanging += spSalaryCreditDetails_Select_ColumnChanging;
            this.dsSalaryCredit1.spSalaryCreditDetails_Select.ColumnChanged += spSalaryCreditDetails_Select_ColumnChanged;
            this.PrivateShortcuts = new List<Lib.GeneralMenu.mnItem>() { 
                    new Lib.GeneralMenu.mnItem("نمایش سند ریالی", (a,b)=>{
                        if ((this.Navigator["xArticle_"]) == DBNull.Value) return ;
                        Lib.ShowForms.ShowArticle((int)(this.Navigator["xArticle_"]));
                    }, Keys.F1 | Keys.Alt, Lib.GeneralMenu.Enablity.Always)
            };
        }
            private void spSalaryCredit_Select_ColumnChanging(object sender, System.Data.DataColumnChangeEventArgs e)
            {
                if (e.Column == this.dsSalaryCredit1.spSalaryCredit_Select.xMonthColumn
                    && e.ProposedValue.ToString() != e.Row[e.Column].ToString())
                {
                    if (this.dsSalaryCredit1.spSalaryCreditDetails_Select.Count > 0
                        && Lib.MsgLib.Question("آیا مبلغ بستانکاری در لیست تسویه حقوق زیر ، تا پایان ماه انتخاب شده درج شود؟")
                            == DialogResult.Yes)
                    {
                        RegPersonlAndCredit(false);
                        bsSalaryCreditDetails.EndEdit();
                    }
                }
            }
            private void spSalaryCreditDetails_Select_ColumnChanged(object sender, System.Data.DataColumnChangeEventArgs e)
            {
                if (e.Column == this.dsSalaryCredit1.spSalaryCreditDetails_Select.xCreditPriceColumn && spHasChanged)
                {
                    spHasChanged = false;
                    SetSumDetails();
                }
            }
        private void frmUser_Load(object sender, EventArgs e)
        {
            this.spUnique_ComboTableAdapter.Fill(this.dsSalaryCredit1.spUnique_Combo);
            bsSalaryCreditDetails.Sort = "xRow, x_";
            Navigator.EnablePrevious = true;
            this.obneniaNavigator2.CanUser.CanInsert = false;
        }
        private void spSalaryCreditDetails_Select_ColumnChanging(object sender, System.Data.DataColumnChangeEventArgs e)
        {
            if (e.Column == this.dsSalaryCredit1.spSalaryCreditDetails_Select.xCreditPriceColumn)
            {
                long old = 0, next = 0;
                if (!((long.TryParse(e.Row["xCreditPrice"].ToString(), out old) ? old : 0) == (long.TryParse(e.ProposedValue.ToString(), out next) ? next : 0)))
                    spHasChanged = true;
            }
        }
        private void SetSumDetails()
        {
            if (!Navigator.Editable) return;
            long cp = 0;
            var pls = from x in dsSalaryCredit1.spSalaryCreditDetails_Select where x.RowState != DataRowState.Deleted select x;
            if (pls.Any())
            {
                long s = ((from x in pls select long.TryParse(x["xCreditPrice"].ToString(), out cp) ? cp : 0)).Sum();
                this.tbSum.Text = s.ToString();
                this.Navigator["xSumPrice"] = s;
            }
        }
        private void dataGridView1_OnKeyPlusPress(object sender, KeyPressEventArgs e)
        {
            if (dataGridView1.EditingControl != null) dataGridView1.EditingControl.Tag = "EnterPressed";
            if
            (
                this.obneniaNavigator1.Editable &&
                dataGridView1.CurrentCell.ColumnIndex == xCodeDataGridViewTextBoxColumn1.Index
            )
            {
                int xCode_ = int.Parse(this.obneniaNavigator2["xCode_"] == DBNull.Value ? "-1" : this.obneniaNavigator2["xCode_"].ToString());

                Accounting.frmCodeListBase listFrm = Accounting.HesabLib.frmCodeListNew(xCode_, Accounting.frmCodeListBase.WhichList.SoltaneBed);
                listFrm.ShowDialog();
                if (listFrm.DialogResult == DialogResult.Cancel)
                {
                    dataGridView1.Rows[dataGridView1.CurrentRow.Index].Cells[xCodeDataGridViewTextBoxColumn1.Index].Value = DBNull.Value;
                    this.obneniaNavigator2["xCode_Name"] = "";
                    return;
                }
                RefreshCodeSimple();
                if (listFrm.xCode_ != -1)
                {
                    obneniaNavigator2["xCode_"] = listFrm.xCode_.ToString();
                    SetCodeNames(listFrm.xCode_, dataGridView1.CurrentRow.Index);
                    this.bsSalaryCreditDetails.EndEdit();
                }
            }
        }
        public void SetCodeNames(int Code_, int RowIndex)
        {
            if (!dsSalaryCredit1.spCode_ComboSimple.Any(x => x.xCode_ == Code_))
                RefreshCodeSimple();
            dsSalaryCredit.spCode_ComboSimpleRow dr = (from x in dsSalaryCredit1.spCode_ComboSimple where x.xCode_ == Code_ select x).First();
            DataRowView drv = bsSalaryCreditDetails[RowIndex] as DataRowView;
            drv["xCode_"] = (int)dr["xCode_"];
            this.dataGridView1[xCodeNameDataGridViewTextBoxColumn.Index, RowIndex].Value = dr["xFullName"].ToString();
            this.dataGridView1[xCodeDataGridViewTextBoxColumn1.Index
                , RowIndex].Value = dr["xCode"].ToString();
            if (dataGridView1.EditingControl != null)
            {
                if (dataGridView1.CurrentCell.ColumnIndex == xCodeDataGridViewTextBoxColumn1.Index)
                    (dataGridView1.EditingControl as Components.TextAndButtonControl).Text = dr["xCode"].ToString();
                else if (dataGridView1.CurrentCell.ColumnIndex == xCodeNameDataGridViewTextBoxColumn.Index)
                    dataGridView1.EditingControl.Text = dr["xFullName"].ToString();
            }
            this.bsSalaryCreditDetails.EndEdit();
        }
        private void RefreshCodeSimple()
        {
            this.spCode_ComboSimpleTableAdapter.Connection.ConnectionString = Lib.Datum.Organ.GetConnectionStr();
            this.spCode_ComboSimpleTableAdapter.Fill(this.dsSalaryCredit1.spCode_ComboSimple
                  , new System.Nullable<int>(((int)(0)))
                  , new System.Nullable<int>(((int)(0)))
                  , new System.Nullable<int>(((int)(-2)))
                  , new System.Nullable<int>(((int)(-2)))
                  , new System.Nullable<int>(((int)(0)))
                  , new System.Nullable<int>(((int)(-2)))
                  , new System.Nullable<int>(((int)(-2)))
            );
        }
        private void obneniaNavigator1_BeforeSave(object sender, CancelEventArgs e)
        {
            this.dataGridView1.EndEdit();
            this.bsSalaryCreditDetails.EndEdit();
            Lib.Datum.SetDVC(DVCs, bsSalaryCredit, e);
            Lib.Datum.SetDVC(DVCs, bsSalaryCreditDetails, e);
            this.dataGridView1.EndEdit();
            SetRow();
        }
        private void SetRow()
        {
            var drs = from x in this.dsSalaryCredit1.spSalaryCreditDetails_Select where x.RowState != DataRowState.Deleted select x;
            foreach (dsSalaryCredit.spSalaryCreditDetails_SelectRow dr in drs)
            if (dr["xRow"] == DBNull.Value) dr["xRow"] = 0;
            int xRow = 0;
            var xRows = drs.Where(x => x.RowState != DataRowState.Deleted)
                .OrderBy(x => x["xRow"]).ThenBy(x => Math.Abs(x.x_)).Select(x => new { x_ = x.x_, xRow = x.xRow }).ToList();
            foreach (var dr in xRows.OrderBy(x => x.xRow))
            {
                xRow += 1;
                var upd = drs.First(x => x.x_ == dr.x_);
                upd.xRow = xRow;
                if (upd.RowState == DataRowState.Unchanged)
                    upd.SetModified();
            }
        }
        private void obneniaNavigator1_AfterSave(object sender, EventArgs e)
        {
        }
        private void obneniaNavigator1_AfterEditableChange(object sender, EventArgs e)
        {
            cmxCenter.ReadOnly = xMonthTextBox.ReadOnly = tbComments.ReadOnly = scCode1.ReadOnly = !Navigator.Editable;
            this.btnInsert.Enabled = this.obneniaNavigator2.Editable = obneniaNavigator1.Editable;
            this.tbDate.tbYear.ReadOnly = !Navigator.Editable || Lib.Registery.SystemRecord[Lib.Registery.SR.SystemUp] != "1";
            tbDate.Select();
        }
        private void obneniaNavigator1_BeforeInsert(object sender, CancelEventArgs e)
        {
            dsSalaryCredit1.spSalaryCredit_Select.xYearColumn.DefaultValue = Lib.Login.CrdBase.Period;
            scCode1.SelectedValue = DBNull.Value;
            tbDate.tbYear.ReadOnly = Lib.Registery.SystemRecord[Lib.Registery.SR.SystemUp] != "1";
            string xDateDefault = Lib.Util.xCurDate;
            if (Lib.Util.xCurPeriodStartDate.CompareTo(Lib.Util.xCurDate) > 0 || Lib.Util.xCurPeriodEndDate.CompareTo(Lib.Util.xCurDate) < 0)
                xDateDefault = Lib.Util.xCurPeriodEndDate;
            else
                xDateDefault = Lib.Util.xCurDate;
            tbDate.Date = xDateDefault;
            this.dsSalaryCredit1.spSalaryCredit_Select.xUser_Creator_Column.DefaultValue = this.dsSalaryCredit1.spSalaryCredit_Select.xUser_Editor_Column.DefaultValue
                = Lib.Util.xCurUser_;
            this.dsSalaryCredit1.spSalaryCredit_Select.xDocNoColumn.DefaultValue = GetNewDocNo();
            this.dsSalaryCredit1.spSalaryCredit_Select.xIsCreditColumn.DefaultValue = false;
        }
        private string GetNewDocNo()
        {
            string cmx = "SELECT dbo.fGetDocNo()";
            DataRow dr = Lib.DataTier.GetTableData(cmx, CommandType.Text).Rows[0];
            return dr[0].ToString();
        }

        private void btnInsert_Click(object sender, EventArgs e)
        {
            RemoveEmptyRow();
            Navigator.EndEdit();
            RegPersonlAndCredit(true);
            this.dataGridView1.EndEdit();
            bsSalaryCreditDetails.EndEdit();
            obneniaNavigator2.EndEdit();
            dataGridView1.Focus();
            RemoveEmptyRow();
            bsSalaryCreditDetails.EndEdit();
            SetSumDetails();
            SetRow();
        }
        private void RegPersonlAndCredit(bool AddNewPersonel)
        {
            this.xCode_ = -2;
            if (xMonthTextBox.SelectedValue == null)
            {
                Lib.MsgLib.Alarm("جهت محاسبه بستانکاری افراد، ماه را مشخص نمایید.");
                this.xMonthTextBox.Focus();
                return;
            }
            if (Lib.Info.CurrentProgram != Lib.Info.Programs.Group)
            {
                this.vCodeRemainTableAdapter.Fill(this.dsSalaryCredit1.fCodeRemain, -2, Lib.Util.xCurPeriod_
                    , Lib.Util.xCurYear + "/" + int.Parse(xMonthTextBox.SelectedValue.ToString()).ToString("00") + "/31"
                    , -2
                    );
                foreach (dsSalaryCredit.fCodeRemainRow dr in this.dsSalaryCredit1.fCodeRemain.OrderByDescending(x => x.xFullName).Where(x => !AddNewPersonel || x.xRemain < 0))
                {
                    if (AddNewPersonel)
                    {
                        if (bsSalaryCreditDetails.Cast<System.Data.DataRowView>().Any(x => (x.Row["xCode_"] ?? "-1").ToString() == dr.xCode_.ToString()))
                            continue;
                        object o = bsSalaryCreditDetails.AddNew();
                        dsSalaryCredit.spSalaryCreditDetails_SelectRow srw = (dsSalaryCredit.spSalaryCreditDetails_SelectRow)(o as System.Data.DataRowView).Row;
                        srw.xCode_ = dr.xCode_;
                        srw.xCode = dr["xCode"].ToString();
                        srw.xCode_Name = dr["xFullName"].ToString();
                        srw.xCreditPrice = dr.xRemain < 0 ? dr.xRemainABS : 0;
                        (o as System.Data.DataRowView).EndEdit(); // Mono's bsSalaryCreditDetails.EndEdit() leaves the added row uncommitted
                    }
                    else
                    {
                        if (bsSalaryCreditDetails.Cast<System.Data.DataRowView>().Any(x => (x.Row["xCode_"] ?? "-1").ToString() == dr.xCode_.ToString()))
                            bsSalaryCreditDetails.Cast<System.Data.DataRowView>().First(x => (x.Row["xCode_"] ?? "-1").ToString() == dr.xCode_.ToString()).Row["xCreditPrice"]
                                = dr.xRemain < 0 ? dr.xRemainABS : 0;
                    }
                }

            }
            else
            {
                int xPriceCode = 0;
                int.TryParse(Accounting.HesabLib.LinkerCode[Accounting.HesabLib.LnkEnum.DoranteUniqueCode], out xPriceCode);
                this.fUniqueRemainTableAdapter.Fill(this.dsSalaryCredit1.fUniqueRemain, xPriceCode, Lib.Util.xCurPeriod_
                    , Lib.Util.xCurYear + "/" + int.Parse(xMonthTextBox.SelectedValue.ToString()).ToString("00") + "/31"
                    , int.Parse(Lib.Util.ComboNotZero(this.cmxCenter.SelectedValue))
                    );
                foreach(dsSalaryCredit.fUniqueRemainRow dr in this.dsSalaryCredit1.fUniqueRemain.OrderByDescending(x => x.xFullName).Where(x => !AddNewPersonel || x.xRemain < 0))
                {
                    if (AddNewPersonel)
                    {
                        if (bsSalaryCreditDetails.Cast<System.Data.DataRowView>().Any(x => (x.Row["xCode_"] ?? "-1").ToString() == dr.xUnique_.ToString()))
                            continue;
                        object o = bsSalaryCreditDetails.AddNew();
                        dsSalaryCredit.spSalaryCreditDetails_SelectRow srw = (dsSalaryCredit.spSalaryCreditDetails_SelectRow)(o as System.Data.DataRowView).Row;
                        srw.xCode_ = dr.xUnique_;
                        srw.xCode = dr["xCode"].ToString();
                        srw.xCode_Name = dr["xFullName"].ToString();
                        srw.xCreditPrice = dr.xRemain < 0? dr.xRemainABS: 0;
                        (o as System.Data.DataRowView).EndEdit();
                    }
                    else
                    {
                        if (bsSalaryCreditDetails.Cast<System.Data.DataRowView>().Any(x => (x.Row["xCode_"] ?? "-1").ToString() == dr.xUnique_.ToString()))
                            bsSalaryCreditDetails.Cast<System.Data.DataRowView>().First(x => (x.Row["xCode_"] ?? "-1").ToString() == dr.xUnique_.ToString()).Row["xCreditPrice"]
                                = dr.xRemain < 0 ? dr.xRemainABS : 0;
                    }
                }
            }
        }

        private void dataGridView1_Enter(object sender, System.EventArgs e)
        {
            if (bsSalaryCredit.Current == null) return;
            if (Navigator.Editable && bsSalaryCreditDetails.Count == 0)
            {
                dataGridView1_OnKeyInsertPress(sender, null);
            }
            dataGridView1.CurrentCell = null;
        }
        private void dataGridView1_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
        }
        private void obneniaNavigator1_OnViewReport(object sender, CancelEventArgs e)
        {
            if (FReport.Parameters.FindByName("x_") != null)
            FReport.SetParameterValue("x_", (int)Navigator["x_"]);
        }
        private void obneniaNavigator1_AfterPositionChange(object sender, EventArgs e)
        {
        }
        private void dataGridView1_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            if (!Navigator.Editable) return;
            if (dataGridView1.EditingControl == null) return;
            if (!Navigator.Editable) return;
            if (!dataGridView1.CurrentCell.ReadOnly) dataGridView1.BeginEdit(true);
            if (dataGridView1.EditingControl == null) return;
            if (dataGridView1.isInsertBetween) return;
            if (bsCode.Count == 0) RefreshCodeSimple();
            string df;
            DataRow dr = (bsSalaryCreditDetails[e.RowIndex] as DataRowView).Row;
            if (e.ColumnIndex == xCodeDataGridViewTextBoxColumn1.Index)
                if (dataGridView1.EditingControl.Text != "")
                {
                    DataTable fCode = Lib.Info.CurrentProgram != Lib.Info.Programs.Group
                        ? dsSalaryCredit1.spCode_ComboSimple
                        : (DataTable)dsSalaryCredit1.spUnique_Combo;
                    string xCode_ = Lib.Info.CurrentProgram != Lib.Info.Programs.Group ? "xCode_" : "x_";
                    if (!fCode.Rows.Cast<DataRow>().Any(x => x["xCode"].ToString() == dataGridView1.EditingControl.Text))
                    {
                        Lib.MsgLib.Alarm("کد وارد شده صحیح نیست.");
                        e.Cancel = true;
                        return;
                    }
                    df = fCode.Rows.Cast<DataRow>().First(x => x["xCode"].ToString() == dataGridView1.EditingControl.Text)[xCode_].ToString();
                    string xOld = (dr["xCode_"] ?? "").ToString();
                    dr["xCode_"] = df;
                    if (xOld != df)
                    {
                        SetNames(int.Parse(df), e.RowIndex);
                        this.xCode_ = int.Parse(df);
                    }
                }
                else if ((dataGridView1.EditingControl.Tag ?? "").ToString() == "EnterPressed")
                {
                    dataGridView1.EditingControl.Tag = "";
                    Accounting.frmCodeListBase f = Accounting.HesabLib.frmCodeListNew(0, Accounting.frmCodeListBase.WhichList.SoltaneBed);
                    f.ShowDialog();
                    if (f.DialogResult == DialogResult.Cancel)
                    {
                        dr["xCode_"] = DBNull.Value;
                        dr["xCode_Name"] = "";
                        e.Cancel = true;
                        return;
                    }
                    RefreshCodeSimple();
                    dr["xCode_"] = f.xCode_.ToString();
                    SetNames(f.xCode_, e.RowIndex);
                    dataGridView1[xCreditPriceDataGridViewTextBoxColumn.Index
                        , dataGridView1.CurrentRow.Index].Selected = true;
                    this.xCode_ = (int)f.xCode_;
                    this.dataGridView1.EndEdit();
                    bsSalaryCreditDetails.EndEdit();
                    return;
                }
            if ((dataGridView1.EditingControl.Tag ?? "").ToString() != "EnterPressed")
            {
                if (e.ColumnIndex == xCodeDataGridViewTextBoxColumn1.Index)
                {
                    DataRow row = (bsSalaryCreditDetails[e.RowIndex] as DataRowView).Row;
                    if ((row["xCode_"] == DBNull.Value) && row["xCode"].ToString() == "")
                    {
                        row["xCode"] = "";
                        if (dataGridView1.EditingControl != null && (row["xCode_"] == DBNull.Value))
                        {
                            dataGridView1.EditingControl.Tag = "";
                            if (dataGridView1.RowCount <= 1) return;
                            bsSalaryCreditDetails.RemoveAt(e.RowIndex);
                            return;
                        }
                    }
                }
            }

        }
        public void SetNames(int xCode_, int RowIndex)
        {
            DataTable dtc = Lib.Info.CurrentProgram != Lib.Info.Programs.Group
                ? dsSalaryCredit1.fCodeRemain : (DataTable)dsSalaryCredit1.fUniqueRemain;
            string xCode_Name = Lib.Info.CurrentProgram != Lib.Info.Programs.Group ? "xCode_" : "xUnique_";
            // The balances are read by RegPersonlAndCredit; a saved document opened for editing has not read them yet.
            if (!dtc.Rows.Cast<DataRow>().Any(x => x[xCode_Name].ToString() == xCode_.ToString()))
            {
                string xDate = Lib.Util.xCurYear + "/" + int.Parse(xMonthTextBox.SelectedValue.ToString()).ToString("00") + "/31";
                int xPriceCode = 0;
                int.TryParse(Accounting.HesabLib.LinkerCode[Accounting.HesabLib.LnkEnum.DoranteUniqueCode], out xPriceCode);
                if (Lib.Info.CurrentProgram != Lib.Info.Programs.Group)
                    this.vCodeRemainTableAdapter.Fill(this.dsSalaryCredit1.fCodeRemain, -2, Lib.Util.xCurPeriod_, xDate, -2);
                else
                    this.fUniqueRemainTableAdapter.Fill(this.dsSalaryCredit1.fUniqueRemain, xPriceCode, Lib.Util.xCurPeriod_, xDate
                        , int.Parse(Lib.Util.ComboNotZero(this.cmxCenter.SelectedValue)));
            }
            DataRow dr = dtc.Rows.Cast<DataRow>().First(x => x[xCode_Name].ToString() == xCode_.ToString());
            dataGridView1[xCodeDataGridViewTextBoxColumn1.Index, RowIndex].Value = dr["xCode"];
            dataGridView1[xCodeNameDataGridViewTextBoxColumn.Index, RowIndex].Value = dr["xFullName"].ToString();
            dataGridView1[xCreditPriceDataGridViewTextBoxColumn.Index, RowIndex].Value = dr["xRemainABS"];
            if (dataGridView1.EditingControl != null)
            {
                if (dataGridView1.CurrentCell.ColumnIndex == xCodeDataGridViewTextBoxColumn1.Index)
                    dataGridView1.EditingControl.Text = dr["xCode"].ToString();
                else if (dataGridView1.CurrentCell.ColumnIndex == xCodeNameDataGridViewTextBoxColumn.Index)
                    dataGridView1.EditingControl.Text = dr["xFullName"].ToString();
            }
            obneniaNavigator2.EndEdit();
        }
        private void dataGridView1_OnKeyInsertPress(object sender, KeyPressEventArgs e)
        {
            if (obneniaNavigator1.Editable)
                obneniaNavigator2.btnInsert_Click(sender, e);
        }
        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
        {
            string xx = "";
            xx = msg.WParam.ToString();
            if (msg.WParam.ToInt32() == (int)(Keys.F2) && ModifierKeys == Keys.Control)
                btnInsert.PerformClick();
            return base.ProcessCmdKey(ref msg, keyData);
        }

        protected override void SetPositionWithKey()
        {
            int xState = 0;
            if (_xSalaryCredit < 0)
                xState = (int)this.xOpenState;
            if (this.xOpenState == OpenState.Advance && this.Navigator.EnableInsert)
                xState = 0;
            this.Navigator.GetX(xState);
        }

        public override bool FillAction()
        {
            _SearchTitle_SelectTableAdapter.Connection.ConnectionString = spCode_ComboSimpleTableAdapter.Connection.ConnectionString
                = Lib.Datum.Organ.GetConnectionStr();
            this.spCode_ComboSimpleTableAdapter.Fill(this.dsSalaryCredit1.spCode_ComboSimple
                  , new System.Nullable<int>(((int)(0)))
                  , new System.Nullable<int>(((int)(0)))
                  , new System.Nullable<int>(((int)(-2)))
                  , new System.Nullable<int>(((int)(-2)))
                  , new System.Nullable<int>(((int)(0)))
                  , new System.Nullable<int>(((int)(-2)))
                  , new System.Nullable<int>(((int)(-2)))
            );
            _SearchTitle_SelectTableAdapter.Fill(this.dsSalaryCredit1._SearchTitle_Select, 0, 17);
            if (Lib.Info.CurrentProgram == Lib.Info.Programs.Group)
                this.spUnique_ComboTableAdapter.Fill(this.dsSalaryCredit1.spUnique_Combo);
            return true;
        }

        //============================================================================================= UpdateAction
        public override bool UpdateAction(Lib.obneniaNavigator.CommandKind cmx)
        {
            
            RemoveEmptyRow();
            dataGridView1.EndEdit();
            tbDate.Focus();
            bsSalaryCredit.EndEdit();
            bsSalaryCreditDetails.EndEdit();
            if (dsSalaryCredit1.spSalaryCredit_Select.First().RowState == DataRowState.Added
                || dsSalaryCredit1.spSalaryCredit_Select.First().RowState == DataRowState.Detached)
            {
                this.spSalaryCredit_SelectTableAdapter.Update(this.dsSalaryCredit1.spSalaryCredit_Select);
                this.spSalaryCreditDetails_SelectTableAdapter.Update(this.dsSalaryCredit1.spSalaryCreditDetails_Select);
            }
            else
            {
                this.spSalaryCreditDetails_SelectTableAdapter.Update(this.dsSalaryCredit1.spSalaryCreditDetails_Select);
                this.spSalaryCredit_SelectTableAdapter.Update(this.dsSalaryCredit1.spSalaryCredit_Select);
            }
            if ((int)cmx != 0 && cmx != Lib.obneniaNavigator.CommandKind.Delete)
            {
                this.spSalaryCredit_RegArticleTableAdapter.Fill(this.dsSalaryCredit1.spSalaryCredit_RegArticle,
                    (int)Navigator["x_"]);
                if (this.dsSalaryCredit1.spSalaryCredit_RegArticle.Count > 0)
                    Lib.MsgLib.Alarm(this.dsSalaryCredit1.spSalaryCredit_RegArticle.First().xMessage);
            }
            return true;
        }
        private void RemoveEmptyRow()
        {
            System.Collections.ArrayList al=new System.Collections.ArrayList();
            for (int i = 0; i < dataGridView1.Rows.Count; i++)
            {
                if (dataGridView1[xCodeDataGridViewTextBoxColumn1.Index, i].Value.ToString() == "")
                    al.Add(dataGridView1.Rows[i]);
            }
            foreach (DataGridViewRow dr in al)
            {
                if (dr.Index >- 1)
                dataGridView1.Rows.Remove(dr); 
            }
        }
        private void btnBankExport_Click(object sender, EventArgs e)
        {
            long xMaxPrice = long.Parse(Lib.Registery.SystemRecord[Lib.Registery.SR.SalaryBankPayMaxPriceInPay]);
            AccountingGold.frmRegMaxSalaryBankPays f = new AccountingGold.frmRegMaxSalaryBankPays(xMaxPrice);
            f.Text = "سقف پرداخت در هر لیست";
            f.LabelText = "سقف پرداخت:";
            f.ShowDialog();
            if (f.DialogResult != DialogResult.OK)
                return;
            if (f._Prices.Count() == 0)
                return;
            Lib.Registery.SystemRecord[Lib.Registery.SR.SalaryBankPayMaxPriceInPay] = new[] { f._Prices.First() }.First().ToString();
            long[] prc = f._Prices;
            this.tPersonAccountTableAdapter.Fill(this.dsSalaryCredit1.tPersonAccount, -2);
            System.Windows.Forms.SaveFileDialog dlg = new System.Windows.Forms.SaveFileDialog();
            dlg.Filter = "Text File (*.txt)|*.txt";
            if (dlg.ShowDialog() == DialogResult.Cancel) return;
            string xString = "", xKeepString = "";
            long xSum = 0;
            int xRowNumber = 1, xIna = 0, PriceIndex = 0;
            string xFileName="";
            foreach (dsSalaryCredit.spSalaryCreditDetails_SelectRow dr in this.dsSalaryCredit1.spSalaryCreditDetails_Select.Where(x => x.RowState != DataRowState.Deleted).OrderBy(x => x.xCode_Name))
            {
                long xPrice = prc[PriceIndex];
                if (xSum + long.Parse(dr["xCreditPrice"].ToString()) > xPrice)
                {
                    if (prc.Count() > PriceIndex+1) PriceIndex++;
                    xString = xIna.ToString().PadLeft(10, '0') + xSum.ToString().PadLeft(15, '0') + "\r\n" + xString;
                    xFileName = System.IO.Path.ChangeExtension(dlg.FileName, null)
                            + "-" + xRowNumber + ".txt";
                    if (System.IO.File.Exists(xFileName))
                        System.IO.File.Delete(xFileName);
                    try
                    {
                        using (System.IO.FileStream fs = System.IO.File.Create(xFileName, 1024,
                            System.IO.FileOptions.WriteThrough))
                        {
                            byte[] info = new System.Text.UTF8Encoding(true).GetBytes(xString);
                            // Add some information to the file.
                            fs.Write(info, 0, info.Length);
                        }

                    }
                    catch (Exception ex)
                    {
                        Lib.MsgLib.Alarm(ex.Message);
                    }
                    xRowNumber++;
                    xString = "";
                    xIna = 0;
                    xSum = 0;
                }
                xIna++;
                dsSalaryCredit.tPersonAccountRow tr = this.dsSalaryCredit1.tPersonAccount.FirstOrDefault(x => x.xCode_ == dr.xCode_);
                if (tr == null) { Lib.MsgLib.Alarm("حساب بانکی " + dr.xCode_Name + " ثبت نشده است"); return; }
                xString += tr["xBankAccount"].ToString().PadLeft(10, '0') + dr["xCreditPrice"].ToString().PadLeft(15, '0') + "\r\n";
                xSum += long.Parse(dr["xCreditPrice"].ToString());
            }
            xString = xIna.ToString().PadLeft(10, '0') + xSum.ToString().PadLeft(15, '0') + "\r\n" + xString;
            xFileName = System.IO.Path.ChangeExtension(dlg.FileName, null)
                        + "-" + xRowNumber + ".txt";            
            if (System.IO.File.Exists(xFileName))
                System.IO.File.Delete(xFileName);
            try
            {
                using (System.IO.FileStream fs = System.IO.File.Create(xFileName, 1024,
                    System.IO.FileOptions.WriteThrough))
                {
                    byte[] info = new System.Text.UTF8Encoding(true).GetBytes(xString);
                    // Add some information to the file.
                    fs.Write(info, 0, info.Length);
                }

            }
            catch (Exception ex)
            {
                Lib.MsgLib.Alarm(ex.Message);
            }
        }
        private void obneniaNavigator2_BeforeInsert(object sender, CancelEventArgs e)
        {
            if (this.dsSalaryCredit1.spSalaryCreditDetails_Select.Any(x => x.RowState != DataRowState.Deleted))
                dsSalaryCredit1.spSalaryCreditDetails_Select.xRowColumn.DefaultValue 
                    = this.dsSalaryCredit1.spSalaryCreditDetails_Select.Where(x => x.RowState != DataRowState.Deleted)
                        .Max(x => x.xRow) + 1;
            else
                dsSalaryCredit1.spSalaryCreditDetails_Select.xRowColumn.DefaultValue = 1;
        }
        private void obneniaNavigator2_AfterDelete(object sender, EventArgs e)
        {
            SetSumDetails();
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Lib.Permission.CanUser canUser1 = new Lib.Permission.CanUser();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            Lib.Permission.CanUser canUser2 = new Lib.Permission.CanUser();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSalaryPay));
            this.sqlConnection1 = new System.Data.SqlClient.SqlConnection();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.obneniaNavigator1 = new Lib.obneniaNavigator();
            this.bsSalaryCredit = new System.Windows.Forms.BindingSource(this.components);
            this.dsSalaryCredit1 = new dsSalaryCredit();
            this.dataGridView1 = new Components.DataGridViewMrg();
            this.xRow = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.xCodeDataGridViewTextBoxColumn1 = new Components.obneniaDataGridViewTextAndButtonColumn();
            this.xCodeNameDataGridViewTextBoxColumn = new Components.obneniaDataGridViewTextBoxColumn();
            this.xNationalCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.xCreditPriceDataGridViewTextBoxColumn = new Components.CalvezaDataGridViewPriceTextBoxColumn();
            this.bsSalaryCreditDetails = new System.Windows.Forms.BindingSource(this.components);
            this.btnBankExport = new System.Windows.Forms.ToolStripButton();
            this.obneniaNavigator2 = new Lib.obneniaNavigator();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tbSum = new Components.CalvezaPrice();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cmxCenter = new Components.UCostCenter();
            this.cmxBon = new AccountingPro.SelectCodeUniques();
            this.xMonthTextBox = new Components.obneniaComboBox(this.components);
            this.bsMonth = new System.Windows.Forms.BindingSource(this.components);
            this.xYearTextBox = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tbComments = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.btnInsert = new System.Windows.Forms.Button();
            this.scCode1 = new Accounting.SelectCodeNew();
            this.label21 = new System.Windows.Forms.Label();
            this.tbArticleNo = new System.Windows.Forms.TextBox();
            this.lbArticleNo = new System.Windows.Forms.Label();
            this.tbDate = new Components.obneniaDateTextbox();
            this.label7 = new System.Windows.Forms.Label();
            this.obneniaDateTextbox1 = new Components.obneniaDateTextbox();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.sqldaCashInsert = new System.Data.SqlClient.SqlDataAdapter();
            this.sqlCommand5 = new System.Data.SqlClient.SqlCommand();
            this.bsPerson = new System.Windows.Forms.BindingSource(this.components);
            this.spSalaryCredit_SelectTableAdapter = new Salary.dsSalaryCreditTableAdapters.spSalaryCredit_SelectTableAdapter();
            this.spSalaryCreditDetails_SelectTableAdapter = new Salary.dsSalaryCreditTableAdapters.spSalaryCreditDetails_SelectTableAdapter();
            this.vCodeRemainTableAdapter = new Salary.dsSalaryCreditTableAdapters.fCodeRemainTableAdapter();
            this.tPersonAccountTableAdapter = new Salary.dsSalaryCreditTableAdapters.tPersonAccountTableAdapter();
            this.spCode_ComboSimpleTableAdapter = new Salary.dsSalaryCreditTableAdapters.spCode_ComboSimpleTableAdapter();
            this.bsCode = new System.Windows.Forms.BindingSource(this.components);
            this._SearchTitle_SelectTableAdapter = new Salary.dsSalaryCreditTableAdapters._SearchTitle_SelectTableAdapter();
            this.fUniqueRemainTableAdapter = new Salary.dsSalaryCreditTableAdapters.fUniqueRemainTableAdapter();
            this.spUnique_ComboTableAdapter = new Salary.dsSalaryCreditTableAdapters.spUnique_ComboTableAdapter();
            this.spSalaryCredit_RegArticleTableAdapter = new Salary.dsSalaryCreditTableAdapters.spSalaryCredit_RegArticleTableAdapter();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.obneniaNavigator1)).BeginInit();
            this.obneniaNavigator1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bsSalaryCredit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsSalaryCredit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsSalaryCreditDetails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.obneniaNavigator2)).BeginInit();
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bsMonth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsPerson)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsCode)).BeginInit();
            this.SuspendLayout();
            // 
            // sqlConnection1
            // 
            this.sqlConnection1.ConnectionString = "Data Source=.\\sql2008;Initial Catalog=_LoanNew;Integrated Security=True";
            this.sqlConnection1.FireInfoMessageEventOnUserErrors = false;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.obneniaNavigator1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 1);
            this.tableLayoutPanel1.Font = new System.Drawing.Font("B Yekan", 10F);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(794, 740);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // obneniaNavigator1
            // 
            this.obneniaNavigator1.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.obneniaNavigator1.AddNewItem = null;
            this.obneniaNavigator1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.obneniaNavigator1.AskBeforeSave = true;
            this.obneniaNavigator1.AutoSaveAndInsertNewRowOnLastRow = false;
            this.obneniaNavigator1.AutoSize = false;
            this.obneniaNavigator1.Bindingsrc = this.bsSalaryCredit;
            this.obneniaNavigator1.btnInsertIsClickedNow = true;
            this.obneniaNavigator1.BtnPading = 0;
            this.obneniaNavigator1.ButtonsDisplayStyle = default(Lib.obneniaNavigator.NavigatorDisplayStyle);
            this.obneniaNavigator1.CanUser = canUser1;
            this.obneniaNavigator1.CheckBeforeArticlePermission = false;
            this.obneniaNavigator1.CheckDeleteLastArticle = null;
            this.obneniaNavigator1.CountItemFormat = " از ";
            this.obneniaNavigator1.Dock = System.Windows.Forms.DockStyle.None;
            this.obneniaNavigator1.ds = this.dsSalaryCredit1;
            this.obneniaNavigator1.Editable = false;
            this.obneniaNavigator1.EnableDelete = false;
            this.obneniaNavigator1.EnableEdit = true;
            this.obneniaNavigator1.EnableFirst = false;
            this.obneniaNavigator1.EnableInsert = false;
            this.obneniaNavigator1.EnableLast = false;
            this.obneniaNavigator1.EnableNext = false;
            this.obneniaNavigator1.EnableOnView = false;
            this.obneniaNavigator1.EnablePrevious = false;
            this.obneniaNavigator1.EnablePrint = false;
            this.obneniaNavigator1.EnableRefresh = false;
            this.obneniaNavigator1.EnableSave = false;
            this.obneniaNavigator1.ExportFilePath = null;
            this.obneniaNavigator1.ExportGridView = this.dataGridView1;
            this.obneniaNavigator1.ExportKindFormat = default(Lib.obneniaNavigator.ExportKind);
            this.obneniaNavigator1.ExportRadGridView = null;
            this.obneniaNavigator1.FilterForExport = null;
            this.obneniaNavigator1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.obneniaNavigator1.GridViewIsReadOnly = false;
            this.obneniaNavigator1.GripMargin = new System.Windows.Forms.Padding(0);
            this.obneniaNavigator1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.obneniaNavigator1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnBankExport});
            this.obneniaNavigator1.LableMessage = "";
            this.obneniaNavigator1.Location = new System.Drawing.Point(3, 5);
            this.obneniaNavigator1.MaintblName = null;
            this.obneniaNavigator1.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.obneniaNavigator1.Name = "obneniaNavigator1";
            this.obneniaNavigator1.NotWorkInGrid = false;
            this.obneniaNavigator1.nvgtrDetails = this.obneniaNavigator2;
            this.obneniaNavigator1.PositionItem = null;
            this.obneniaNavigator1.RecordFarsi = "رکورد";
            this.obneniaNavigator1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.obneniaNavigator1.SelectPrintKey = null;
            this.obneniaNavigator1.ShowCount = true;
            this.obneniaNavigator1.ShowDelete = true;
            this.obneniaNavigator1.ShowEdit = true;
            this.obneniaNavigator1.ShowInsert = true;
            this.obneniaNavigator1.ShowIObuttons = default(Lib.obneniaNavigator.ShowIOKind);
            this.obneniaNavigator1.ShowNavigationButtons = true;
            this.obneniaNavigator1.ShowPrint = true;
            this.obneniaNavigator1.ShowRefresh = true;
            this.obneniaNavigator1.ShowRepeat = false;
            this.obneniaNavigator1.ShowSave = true;
            this.obneniaNavigator1.ShowSearch = false;
            this.obneniaNavigator1.Size = new System.Drawing.Size(788, 25);
            this.obneniaNavigator1.Sort = "";
            this.obneniaNavigator1.State = Lib.obneniaNavigator.NavigatorState.Master;
            this.obneniaNavigator1.TabIndex = 25;
            this.obneniaNavigator1.Text = "bindingNavigator1";
            this.obneniaNavigator1.BeforeSave += new System.ComponentModel.CancelEventHandler(this.obneniaNavigator1_BeforeSave);
            this.obneniaNavigator1.BeforeInsert += new System.ComponentModel.CancelEventHandler(this.obneniaNavigator1_BeforeInsert);
            this.obneniaNavigator1.AfterPositionChange += new System.EventHandler(this.obneniaNavigator1_AfterPositionChange);
            this.obneniaNavigator1.AfterEditableChange += new System.EventHandler(this.obneniaNavigator1_AfterEditableChange);
            this.obneniaNavigator1.AfterSave += new System.EventHandler(this.obneniaNavigator1_AfterSave);
            this.obneniaNavigator1.OnViewReport += new System.ComponentModel.CancelEventHandler(this.obneniaNavigator1_OnViewReport);
            // 
            // bsSalaryCredit
            // 
            this.bsSalaryCredit.DataMember = "spSalaryCredit_Select";
            this.bsSalaryCredit.DataSource = this.dsSalaryCredit1;
            // 
            // dsSalaryCredit1
            // 
            this.dsSalaryCredit1.DataSetName = "dsSalaryCredit";
            this.dsSalaryCredit1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView1.AutoGenerateColumns = false;
            this.dataGridView1.AutoNavigateToNextControlOnLastRow = false;
            this.dataGridView1.AutoSizeHeight = false;
            this.dataGridView1.BackgroundColor = System.Drawing.SystemColors.ControlLight;
            this.dataGridView1.ColumnHeadersHeight = 30;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.xRow,
            this.xCodeDataGridViewTextBoxColumn1,
            this.xCodeNameDataGridViewTextBoxColumn,
            this.xNationalCode,
            this.xCreditPriceDataGridViewTextBoxColumn});
            this.dataGridView1.DataSource = this.bsSalaryCreditDetails;
            this.dataGridView1.DeSelectAfterLostFocus = false;
            this.dataGridView1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dataGridView1.Font = new System.Drawing.Font("B Yekan", 10F);
            this.dataGridView1.Location = new System.Drawing.Point(3, 134);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.NextControl = null;
            this.dataGridView1.PerControl = null;
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToDisplayedHeaders;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.dataGridView1.RowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView1.RowTemplate.Height = 26;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(782, 527);
            this.dataGridView1.TabIndex = 2;
            this.dataGridView1.OnKeyInsertPress += new System.Windows.Forms.KeyPressEventHandler(this.dataGridView1_OnKeyInsertPress);
            this.dataGridView1.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dataGridView1_CellValidating);
            this.dataGridView1.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellValueChanged);
            this.dataGridView1.Enter += new System.EventHandler(this.dataGridView1_Enter);
            // 
            // xRow
            // 
            this.xRow.DataPropertyName = "xRow";
            this.xRow.HeaderText = "ردیف";
            this.xRow.Name = "xRow";
            this.xRow.ReadOnly = true;
            this.xRow.Width = 45;
            // 
            // xCodeDataGridViewTextBoxColumn1
            // 
            this.xCodeDataGridViewTextBoxColumn1.AllowLeftEmpty = false;
            this.xCodeDataGridViewTextBoxColumn1.ButtonText = "";
            this.xCodeDataGridViewTextBoxColumn1.ButtonWidth = 0;
            this.xCodeDataGridViewTextBoxColumn1.CellKeyPress = Components.CMP.CellKeyPress.AlwaysConvert;
            this.xCodeDataGridViewTextBoxColumn1.DataPropertyName = "xCode";
            this.xCodeDataGridViewTextBoxColumn1.GroupHeaderText = null;
            this.xCodeDataGridViewTextBoxColumn1.HeaderText = "کد";
            this.xCodeDataGridViewTextBoxColumn1.Name = "xCodeDataGridViewTextBoxColumn1";
            this.xCodeDataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // xCodeNameDataGridViewTextBoxColumn
            // 
            this.xCodeNameDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.xCodeNameDataGridViewTextBoxColumn.CellKeyPress = Components.CMP.CellKeyPress.AlwaysConvert;
            this.xCodeNameDataGridViewTextBoxColumn.DataPropertyName = "xCode_Name";
            this.xCodeNameDataGridViewTextBoxColumn.GroupHeaderText = null;
            this.xCodeNameDataGridViewTextBoxColumn.HeaderText = "نام حساب";
            this.xCodeNameDataGridViewTextBoxColumn.Name = "xCodeNameDataGridViewTextBoxColumn";
            this.xCodeNameDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // xNationalCode
            // 
            this.xNationalCode.DataPropertyName = "xNationalCode";
            this.xNationalCode.HeaderText = "کد ملی";
            this.xNationalCode.Name = "xNationalCode";
            // 
            // xCreditPriceDataGridViewTextBoxColumn
            // 
            this.xCreditPriceDataGridViewTextBoxColumn.CellKeyPress = Components.CMP.CellKeyPress.AlwaysConvert;
            this.xCreditPriceDataGridViewTextBoxColumn.DataPropertyName = "xCreditPrice";
            this.xCreditPriceDataGridViewTextBoxColumn.GroupHeaderText = null;
            this.xCreditPriceDataGridViewTextBoxColumn.HeaderText = "مانده بستانکار";
            this.xCreditPriceDataGridViewTextBoxColumn.IsBenefitPrice = false;
            this.xCreditPriceDataGridViewTextBoxColumn.IsBuyPrice = false;
            this.xCreditPriceDataGridViewTextBoxColumn.IsSellPrice = false;
            this.xCreditPriceDataGridViewTextBoxColumn.Name = "xCreditPriceDataGridViewTextBoxColumn";
            this.xCreditPriceDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.xCreditPriceDataGridViewTextBoxColumn.Show4User = true;
            this.xCreditPriceDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.xCreditPriceDataGridViewTextBoxColumn.UseStarCaracter = false;
            this.xCreditPriceDataGridViewTextBoxColumn.Width = 200;
            // 
            // bsSalaryCreditDetails
            // 
            this.bsSalaryCreditDetails.DataSource = this.bsSalaryCredit;
            this.bsSalaryCreditDetails.DataMember = "FK_spSalaryCredit_Select_spSalaryCreditDetails_Select";
            // 
            // btnBankExport
            // 
            this.btnBankExport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnBankExport.Image = global::Salary.Properties.Resources.txtExport;
            this.btnBankExport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnBankExport.Name = "btnBankExport";
            this.btnBankExport.Size = new System.Drawing.Size(23, 22);
            this.btnBankExport.Text = "خروجی فایل برای بانک";
            this.btnBankExport.Click += new System.EventHandler(this.btnBankExport_Click);
            // 
            // obneniaNavigator2
            // 
            this.obneniaNavigator2.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.obneniaNavigator2.AddNewItem = null;
            this.obneniaNavigator2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.obneniaNavigator2.AskBeforeSave = true;
            this.obneniaNavigator2.AutoSaveAndInsertNewRowOnLastRow = false;
            this.obneniaNavigator2.AutoSize = false;
            this.obneniaNavigator2.Bindingsrc = this.bsSalaryCreditDetails;
            this.obneniaNavigator2.btnInsertIsClickedNow = false;
            this.obneniaNavigator2.BtnPading = 0;
            this.obneniaNavigator2.ButtonsDisplayStyle = default(Lib.obneniaNavigator.NavigatorDisplayStyle);
            this.obneniaNavigator2.CanUser = canUser2;
            this.obneniaNavigator2.CheckBeforeArticlePermission = false;
            this.obneniaNavigator2.CheckDeleteLastArticle = null;
            this.obneniaNavigator2.CountItemFormat = " از ";
            this.obneniaNavigator2.Dock = System.Windows.Forms.DockStyle.None;
            this.obneniaNavigator2.ds = this.dsSalaryCredit1;
            this.obneniaNavigator2.Editable = false;
            this.obneniaNavigator2.EnableDelete = false;
            this.obneniaNavigator2.EnableEdit = false;
            this.obneniaNavigator2.EnableFirst = false;
            this.obneniaNavigator2.EnableInsert = false;
            this.obneniaNavigator2.EnableLast = false;
            this.obneniaNavigator2.EnableNext = false;
            this.obneniaNavigator2.EnableOnView = false;
            this.obneniaNavigator2.EnablePrevious = false;
            this.obneniaNavigator2.EnablePrint = false;
            this.obneniaNavigator2.EnableRefresh = false;
            this.obneniaNavigator2.EnableSave = false;
            this.obneniaNavigator2.ExportFilePath = null;
            this.obneniaNavigator2.ExportGridView = this.dataGridView1;
            this.obneniaNavigator2.ExportKindFormat = default(Lib.obneniaNavigator.ExportKind);
            this.obneniaNavigator2.ExportRadGridView = null;
            this.obneniaNavigator2.FilterForExport = null;
            this.obneniaNavigator2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.obneniaNavigator2.GridView = this.dataGridView1;
            this.obneniaNavigator2.GridViewIsReadOnly = false;
            this.obneniaNavigator2.GripMargin = new System.Windows.Forms.Padding(0);
            this.obneniaNavigator2.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.obneniaNavigator2.LableMessage = "";
            this.obneniaNavigator2.Location = new System.Drawing.Point(255, 664);
            this.obneniaNavigator2.MaintblName = null;
            this.obneniaNavigator2.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.obneniaNavigator2.Name = "obneniaNavigator2";
            this.obneniaNavigator2.NotWorkInGrid = false;
            this.obneniaNavigator2.PositionItem = null;
            this.obneniaNavigator2.RecordFarsi = "رکورد";
            this.obneniaNavigator2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.obneniaNavigator2.SelectPrintKey = null;
            this.obneniaNavigator2.ShowCount = true;
            this.obneniaNavigator2.ShowDelete = true;
            this.obneniaNavigator2.ShowEdit = false;
            this.obneniaNavigator2.ShowInsert = true;
            this.obneniaNavigator2.ShowIObuttons = Lib.obneniaNavigator.ShowIOKind.All;
            this.obneniaNavigator2.ShowNavigationButtons = true;
            this.obneniaNavigator2.ShowPrint = false;
            this.obneniaNavigator2.ShowRefresh = false;
            this.obneniaNavigator2.ShowRepeat = false;
            this.obneniaNavigator2.ShowSave = false;
            this.obneniaNavigator2.ShowSearch = false;
            this.obneniaNavigator2.Size = new System.Drawing.Size(530, 28);
            this.obneniaNavigator2.Sort = "";
            this.obneniaNavigator2.State = Lib.obneniaNavigator.NavigatorState.Detail;
            this.obneniaNavigator2.TabIndex = 3;
            this.obneniaNavigator2.Text = "bindingNavigator1";
            this.obneniaNavigator2.BeforeInsert += new System.ComponentModel.CancelEventHandler(this.obneniaNavigator2_BeforeInsert);
            this.obneniaNavigator2.AfterDelete += new System.EventHandler(this.obneniaNavigator2_AfterDelete);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.tbSum);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.obneniaNavigator2);
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Controls.Add(this.dataGridView1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Font = new System.Drawing.Font("B Yekan", 10F);
            this.panel1.Location = new System.Drawing.Point(3, 38);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(788, 699);
            this.panel1.TabIndex = 0;
            // 
            // tbSum
            // 
            this.tbSum.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.tbSum.DataBindings.Add(new System.Windows.Forms.Binding("Price", this.bsSalaryCredit, "xSumPrice", true));
            this.tbSum.IsBenefitPrice = false;
            this.tbSum.IsBuyPrice = false;
            this.tbSum.IsSellPrice = false;
            this.tbSum.Location = new System.Drawing.Point(9, 667);
            this.tbSum.MaxLength = 23;
            this.tbSum.Name = "tbSum";
            this.tbSum.Price = "0";
            this.tbSum.ReadOnly = true;
            this.tbSum.Show4User = true;
            this.tbSum.Size = new System.Drawing.Size(142, 28);
            this.tbSum.TabIndex = 4;
            this.tbSum.Tag = "B";
            this.tbSum.Text = "0";
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("B Yekan", 10F);
            this.label1.Location = new System.Drawing.Point(157, 670);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 21);
            this.label1.TabIndex = 11;
            this.label1.Text = "جمع:";
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.cmxCenter);
            this.groupBox1.Controls.Add(this.cmxBon);
            this.groupBox1.Controls.Add(this.xMonthTextBox);
            this.groupBox1.Controls.Add(this.xYearTextBox);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.tbComments);
            this.groupBox1.Controls.Add(this.label15);
            this.groupBox1.Controls.Add(this.btnInsert);
            this.groupBox1.Controls.Add(this.scCode1);
            this.groupBox1.Controls.Add(this.label21);
            this.groupBox1.Controls.Add(this.tbArticleNo);
            this.groupBox1.Controls.Add(this.lbArticleNo);
            this.groupBox1.Controls.Add(this.tbDate);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Location = new System.Drawing.Point(3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(782, 125);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // cmxCenter
            // 
            this.cmxCenter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmxCenter.Checked = false;
            this.cmxCenter.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.bsSalaryCredit, "xCenter_", true));
            this.cmxCenter.Font = new System.Drawing.Font("B Yekan", 10F);
            this.cmxCenter.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmxCenter.Location = new System.Drawing.Point(163, 85);
            this.cmxCenter.Name = "cmxCenter";
            this.cmxCenter.ReadOnly = false;
            this.cmxCenter.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.cmxCenter.SelectedIndex = 0;
            this.cmxCenter.Size = new System.Drawing.Size(254, 30);
            this.cmxCenter.TabIndex = 1000000118;
            this.cmxCenter.WithhAll = false;
            // 
            // cmxBon
            // 
            this.cmxBon.AllowLeftEmpty = true;
            this.cmxBon.AutoSize = true;
            this.cmxBon.Bindingsrc = null;
            this.cmxBon.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cmxBon.CodeListFilter = "";
            this.cmxBon.ComboCodeWidth = 90;
            this.cmxBon.DataBindings.Add(new System.Windows.Forms.Binding("xUniques", this.bsSalaryCredit, "xBankUC", true));
            this.cmxBon.FilterTag = AccountingPro.AccLib.FilterTag.All;
            this.cmxBon.Font = new System.Drawing.Font("B Yekan", 10F);
            this.cmxBon.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmxBon.HasExistingBindingSource = false;
            this.cmxBon.lbAccountNameText = "";
            this.cmxBon.ListType = default(Accounting.frmCodeListBase.CodeListType);
            this.cmxBon.Location = new System.Drawing.Point(121, 50);
            this.cmxBon.Margin = new System.Windows.Forms.Padding(0);
            this.cmxBon.MinimumSize = new System.Drawing.Size(0, 31);
            this.cmxBon.Name = "cmxBon";
            this.cmxBon.ReadOnly = false;
            this.cmxBon.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.cmxBon.Size = new System.Drawing.Size(319, 31);
            this.cmxBon.TabIndex = 1000000116;
            this.cmxBon.WithNull = true;
            this.cmxBon.xCodeText = "";
            this.cmxBon.xCodeUniques = ";";
            this.cmxBon.xParentCode_ = 0;
            this.cmxBon.xUniques = "";
            // 
            // xMonthTextBox
            // 
            this.xMonthTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.xMonthTextBox.AutoDropDown = false;
            this.xMonthTextBox.BackColor = System.Drawing.SystemColors.Window;
            this.xMonthTextBox.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.bsSalaryCredit, "xMonth", true));
            this.xMonthTextBox.DataSource = this.bsMonth;
            this.xMonthTextBox.DisplayMember = "xTitle";
            this.xMonthTextBox.Font = new System.Drawing.Font("B Yekan", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.xMonthTextBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this.xMonthTextBox.IntegralHeight = false;
            this.xMonthTextBox.Location = new System.Drawing.Point(632, 49);
            this.xMonthTextBox.MaxLength = 23;
            this.xMonthTextBox.Name = "xMonthTextBox";
            this.xMonthTextBox.ReadOnly = false;
            this.xMonthTextBox.Size = new System.Drawing.Size(96, 28);
            this.xMonthTextBox.TabIndex = 1000000115;
            this.xMonthTextBox.ValueMember = "xIntValue";
            this.xMonthTextBox.WithEmptyRow = false;
            // 
            // bsMonth
            // 
            this.bsMonth.DataMember = "_SearchTitle_Select";
            this.bsMonth.DataSource = this.dsSalaryCredit1;
            // 
            // xYearTextBox
            // 
            this.xYearTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.xYearTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsSalaryCredit, "xYear", true));
            this.xYearTextBox.Font = new System.Drawing.Font("B Yekan", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.xYearTextBox.Location = new System.Drawing.Point(585, 49);
            this.xYearTextBox.MaxLength = 23;
            this.xYearTextBox.Name = "xYearTextBox";
            this.xYearTextBox.ReadOnly = true;
            this.xYearTextBox.Size = new System.Drawing.Size(46, 28);
            this.xYearTextBox.TabIndex = 1000000114;
            this.xYearTextBox.Text = "0";
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.Font = new System.Drawing.Font("B Yekan", 10F);
            this.label2.Location = new System.Drawing.Point(732, 52);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(43, 23);
            this.label2.TabIndex = 1000000113;
            this.label2.Text = "ماه:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbComments
            // 
            this.tbComments.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tbComments.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsSalaryCredit, "xDescription", true));
            this.tbComments.Font = new System.Drawing.Font("B Yekan", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.tbComments.ForeColor = System.Drawing.Color.Black;
            this.tbComments.Location = new System.Drawing.Point(441, 85);
            this.tbComments.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tbComments.Name = "tbComments";
            this.tbComments.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbComments.Size = new System.Drawing.Size(287, 28);
            this.tbComments.TabIndex = 1000000109;
            this.tbComments.Tag = "Enter";
            // 
            // label15
            // 
            this.label15.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label15.Font = new System.Drawing.Font("B Yekan", 10F);
            this.label15.Location = new System.Drawing.Point(720, 88);
            this.label15.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(55, 23);
            this.label15.TabIndex = 1000000110;
            this.label15.Text = "شرح:";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnInsert
            // 
            this.btnInsert.Font = new System.Drawing.Font("Tahoma", 9F);
            this.btnInsert.Image = global::Salary.Properties.Resources.Personel;
            this.btnInsert.Location = new System.Drawing.Point(6, 18);
            this.btnInsert.Name = "btnInsert";
            this.btnInsert.Size = new System.Drawing.Size(110, 65);
            this.btnInsert.TabIndex = 1;
            this.btnInsert.Text = "افزودن همه افراد  (CTRL+F2)";
            this.btnInsert.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.btnInsert.UseVisualStyleBackColor = true;
            this.btnInsert.Click += new System.EventHandler(this.btnInsert_Click);
            // 
            // scCode1
            // 
            this.scCode1._WithFilterCode = false;
            this.scCode1.AllowLeftEmpty = false;
            this.scCode1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.scCode1.AutoSize = true;
            this.scCode1.CodeListFilter = "";
            this.scCode1.ComboCodeWidth = 100;
            this.scCode1.Filter = null;
            this.scCode1.Font = new System.Drawing.Font("B Yekan", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.scCode1.HasExistingBindingSource = false;
            this.scCode1.lbAccountNameText = "";
            this.scCode1.lbCodeNameText = "";
            this.scCode1.Location = new System.Drawing.Point(163, 49);
            this.scCode1.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.scCode1.Name = "scCode1";
            this.scCode1.ReadOnly = false;
            this.scCode1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.scCode1.SelectedIndex = -1;
            this.scCode1.SelectedValue = resources.GetObject("scCode1.SelectedValue");
            this.scCode1.SetLastCodeOnSelectedCodeChange = true;
            this.scCode1.ShowDialogOnEnter = true;
            this.scCode1.Size = new System.Drawing.Size(277, 32);
            this.scCode1.TabIndex = 1000000012;
            this.scCode1.Tag = "B";
            this.scCode1.xCrsName = "";
            this.scCode1.xParentCode_ = 0;
            // 
            // label21
            // 
            this.label21.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label21.Font = new System.Drawing.Font("B Yekan", 10F);
            this.label21.Location = new System.Drawing.Point(441, 49);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(105, 32);
            this.label21.TabIndex = 1000000013;
            this.label21.Text = "پرداخت از حساب:";
            this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbArticleNo
            // 
            this.tbArticleNo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tbArticleNo.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsSalaryCredit, "xDocNo", true));
            this.tbArticleNo.Font = new System.Drawing.Font("B Yekan", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.tbArticleNo.ForeColor = System.Drawing.Color.Black;
            this.tbArticleNo.Location = new System.Drawing.Point(338, 18);
            this.tbArticleNo.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tbArticleNo.Name = "tbArticleNo";
            this.tbArticleNo.ReadOnly = true;
            this.tbArticleNo.Size = new System.Drawing.Size(102, 28);
            this.tbArticleNo.TabIndex = 1000000010;
            // 
            // lbArticleNo
            // 
            this.lbArticleNo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbArticleNo.Font = new System.Drawing.Font("B Yekan", 10F);
            this.lbArticleNo.Location = new System.Drawing.Point(462, 18);
            this.lbArticleNo.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbArticleNo.Name = "lbArticleNo";
            this.lbArticleNo.Size = new System.Drawing.Size(84, 25);
            this.lbArticleNo.TabIndex = 1000000011;
            this.lbArticleNo.Text = "مدرک:";
            this.lbArticleNo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbDate
            // 
            this.tbDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tbDate.DataBindings.Add(new System.Windows.Forms.Binding("Date", this.bsSalaryCredit, "xDate", true));
            this.tbDate.Date = "0000/01/01";
            this.tbDate.Font = new System.Drawing.Font("B Yekan", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.tbDate.ForeColor = System.Drawing.Color.White;
            this.tbDate.Location = new System.Drawing.Point(621, 15);
            this.tbDate.Name = "tbDate";
            this.tbDate.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.tbDate.Size = new System.Drawing.Size(107, 28);
            this.tbDate.TabIndex = 0;
            this.tbDate.Tag = 9999;
            this.tbDate.Text = "0000/01/01";
            this.tbDate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label7
            // 
            this.label7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("B Yekan", 10F);
            this.label7.Location = new System.Drawing.Point(734, 19);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(41, 21);
            this.label7.TabIndex = 6;
            this.label7.Text = "تاریخ:";
            // 
            // obneniaDateTextbox1
            // 
            this.obneniaDateTextbox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.obneniaDateTextbox1.DataBindings.Add(new System.Windows.Forms.Binding("Date", this.bsSalaryCredit, "xBirthDate", true));
            this.obneniaDateTextbox1.Date = "0000/01/01";
            this.obneniaDateTextbox1.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.obneniaDateTextbox1.ForeColor = System.Drawing.Color.White;
            this.obneniaDateTextbox1.Location = new System.Drawing.Point(435, 99);
            this.obneniaDateTextbox1.Name = "obneniaDateTextbox1";
            this.obneniaDateTextbox1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.obneniaDateTextbox1.Size = new System.Drawing.Size(154, 24);
            this.obneniaDateTextbox1.TabIndex = 9;
            this.obneniaDateTextbox1.Tag = 9999;
            this.obneniaDateTextbox1.Text = "0000/01/01";
            this.obneniaDateTextbox1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // sqldaCashInsert
            // 
            this.sqldaCashInsert.SelectCommand = this.sqlCommand5;
            this.sqldaCashInsert.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "spDepositDetails_CashInsert", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("x_", "x_"),
                        new System.Data.Common.DataColumnMapping("xDeposit_", "xDeposit_"),
                        new System.Data.Common.DataColumnMapping("xPerson_", "xPerson_"),
                        new System.Data.Common.DataColumnMapping("xPrice", "xPrice"),
                        new System.Data.Common.DataColumnMapping("xArticleDetails_", "xArticleDetails_")})});
            // 
            // sqlCommand5
            // 
            this.sqlCommand5.CommandText = "dbo.spDepositDetails_CashInsert";
            this.sqlCommand5.CommandType = System.Data.CommandType.StoredProcedure;
            this.sqlCommand5.Connection = this.sqlConnection1;
            this.sqlCommand5.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@RETURN_VALUE", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.ReturnValue, false, ((byte)(0)), ((byte)(0)), "", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@xDeposit_", System.Data.SqlDbType.Int, 4)});
            // 
            // bsPerson
            // 
            this.bsPerson.DataMember = "FK_spSalaryCredit_Select_spSalaryCreditDetails_Select";
            this.bsPerson.DataSource = this.bsSalaryCredit;
            // 
            // spSalaryCredit_SelectTableAdapter
            // 
            this.spSalaryCredit_SelectTableAdapter.ClearBeforeFill = true;
            // 
            // spSalaryCreditDetails_SelectTableAdapter
            // 
            this.spSalaryCreditDetails_SelectTableAdapter.ClearBeforeFill = true;
            // 
            // vCodeRemainTableAdapter
            // 
            this.vCodeRemainTableAdapter.ClearBeforeFill = true;
            // 
            // tPersonAccountTableAdapter
            // 
            this.tPersonAccountTableAdapter.ClearBeforeFill = true;
            // 
            // spCode_ComboSimpleTableAdapter
            // 
            this.spCode_ComboSimpleTableAdapter.ClearBeforeFill = true;
            // 
            // bsCode
            // 
            this.bsCode.DataMember = "spCode_ComboSimple";
            this.bsCode.DataSource = this.dsSalaryCredit1;
            // 
            // _SearchTitle_SelectTableAdapter
            // 
            this._SearchTitle_SelectTableAdapter.ClearBeforeFill = true;
            // 
            // fUniqueRemainTableAdapter
            // 
            this.fUniqueRemainTableAdapter.ClearBeforeFill = true;
            // 
            // spUnique_ComboTableAdapter
            // 
            this.spUnique_ComboTableAdapter.ClearBeforeFill = true;
            // 
            // spSalaryCredit_RegArticleTableAdapter
            // 
            this.spSalaryCredit_RegArticleTableAdapter.ClearBeforeFill = true;
            // 
            // frmSalaryPay
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.CheckSecurity = false;
            this.ClientSize = new System.Drawing.Size(784, 740);
            this.Controls.Add(this.tableLayoutPanel1);
            this.HasRowInGrid = true;
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.MaximumSize = new System.Drawing.Size(800, 3000);
            this.Name = "frmSalaryPay";
            this.Navigator = this.obneniaNavigator1;
            this.Tag = "frmSalaryPay";
            this.Text = "تسویه حقوق پرسنل";
            this.Load += new System.EventHandler(this.frmUser_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.obneniaNavigator1)).EndInit();
            this.obneniaNavigator1.ResumeLayout(false);
            this.obneniaNavigator1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bsSalaryCredit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsSalaryCredit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsSalaryCreditDetails)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.obneniaNavigator2)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bsMonth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsPerson)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsCode)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
