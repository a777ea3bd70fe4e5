/*
 * A salary-credit entry form: a header record per pay month, with one grid row per employee
 * holding pay, allowances, insurance, tax, deductions and the final credit. The constructor points
 * the table adapters at the organisation database, sets derived detail-column expressions and
 * defaults, and groups the grid columns under merged headers. It also installs a navigator
 * callback that finds the record to show in the current period and reloads the header and details
 * tables. A handler on the header's month column keeps the detail rows' activity-day default in
 * step with the month's length.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Components;
using static Components.CMP;
using static Components.TextAndButtonControl;
using Lib;
using static Lib.Datum;

namespace Salary
{
	public partial class frmSalaryCredit : frmBase
	{
		private SqlConnection sqlConnection1;
		private BindingSource bsSalaryCredit;
		private TableLayoutPanel tableLayoutPanel1;
		private Panel panel1;
		private GroupBox groupBox1;
		private Label label7;
		private obneniaDateTextbox tbDate;
		private obneniaDateTextbox obneniaDateTextbox1;
		private obneniaNavigator obneniaNavigator1;
		private OpenFileDialog openFileDialog1;
		private DataGridViewMrg dataGridView1;
		private obneniaNavigator obneniaNavigator2;
		private Button btnInsert;
		private CalvezaPrice tbSum;
		private Label label1;
		private BindingSource bsPerson;
		private BindingSource bsSalaryCreditDetails;
		/// <summary>
		/// Typed data set holding the header table (spSalaryCredit_Select) and the per-employee
		/// detail table (spSalaryCreditDetails_Select) that the grid edits.
		/// </summary>
		private dsSalaryCredit dsSalaryCredit1;
		private dsSalaryCreditTableAdapters.spSalaryCredit_SelectTableAdapter spSalaryCredit_SelectTableAdapter;
		private dsSalaryCreditTableAdapters.spSalaryCreditDetails_SelectTableAdapter spSalaryCreditDetails_SelectTableAdapter;
		private TextBox tbArticleNo;
		private Label lbArticleNo;
		private Label label21;
		private dsSalaryCreditTableAdapters.tPersonAccountTableAdapter tPersonAccountTableAdapter;
		private TextBox tbComments;
		private Label label15;
		private dsSalaryCreditTableAdapters.spCode_ComboSimpleTableAdapter spCode_ComboSimpleTableAdapter;
		private BindingSource bsCode;
		private obneniaComboBox xMonthTextBox;
		private TextBox xYearTextBox;
		private BindingSource bsMonth;
		private BindingSource bindingSource1;
		private dsSalaryCreditTableAdapters._SearchTitle_SelectTableAdapter _SearchTitle_SelectTableAdapter1;
		private dsSalaryCreditTableAdapters.spSalaryLeaveDaysReportTableAdapter spSalaryLeaveDaysReportTableAdapter;
		private Button btnExcelImport;
		private BindingSource bindingSource2;
		private dsSalaryCreditTableAdapters.vShowPersonsTableAdapter vShowPersonsTableAdapter;
		private CalvezaPrice tbFreedomTax;
		private Button btnCols;
		private dsSalaryCreditTableAdapters.spSalaryCredit_RegArticleTableAdapter spSalaryCredit_RegArticleTableAdapter;
		private BindingSource bsTaxRates;
		private dsSalaryCreditTableAdapters.spSalaryTax_SelectTableAdapter spSalaryTax_SelectTableAdapter;
		private Label label4;
		private Label lbsumtax;
		private UCostCenter cmxCenter;
		private obneniaComboBoxPro comboBox1;
		private obneniaMultiFilterViewPro tbFilter;
		private Label label5;
		private Label label3;
		private Panel panel2;
		protected obneniaNumericLabel lbTotalInsurance;
		protected obneniaNumericLabel lbMasterInsurance;
		protected obneniaNumericLabel lbInsurance;
		protected obneniaNumericLabel lbTaxPrice;
		protected obneniaNumericLabel lbYearsPrice;
		private Label label12;
		protected obneniaNumericLabel lbBaseYearsPrice;
		private Label label13;
		protected obneniaNumericLabel lbFoodPrice;
		private Label label14;
		protected obneniaNumericLabel lbHousingPrice;
		private Label label10;
		protected obneniaNumericLabel lbMarriedPrice;
		private Label label11;
		protected obneniaNumericLabel lbChildPrice;
		private Label label9;
		protected obneniaNumericLabel lbDutyPrice;
		private Label label8;
		protected obneniaNumericLabel lbSalaryBasePrice;
		private Label label6;
		private Panel panel3;
		protected obneniaNumericLabel lbUnemploymentPrice;
		private Label label16;
		protected obneniaNumericLabel lbTaxPriceablePrice;
		protected obneniaNumericLabel lbInsuranceablePrice;
		private Label label18;
		private Label label17;
		private obneniaDataGridViewTextBoxColumn xRow;
		private obneniaDataGridViewTextAndButtonColumn xCodeDataGridViewTextBoxColumn1;
		private obneniaDataGridViewTextBoxColumn xPersonelNo;
		private obneniaDataGridViewTextBoxColumn xCodeNameDataGridViewTextBoxColumn;
		private CalvezaDataGridViewPriceTextBoxColumn xSalaryDayPrice;
		private obneniaDataGridViewTextBoxColumn xActivityDays;
		private CalvezaDataGridViewPriceTextBoxColumn xSalaryBasePrice;
		private obneniaDataGridViewTextBoxColumn xAddHoure;
		private CalvezaDataGridViewPriceTextBoxColumn xAddPrice;
		private CalvezaDataGridViewPriceTextBoxColumn xNightingHourCount;
		private CalvezaDataGridViewPriceTextBoxColumn NightWorkingPrice;
		private CalvezaDataGridViewPriceTextBoxColumn xShiftHourCount;
		private CalvezaDataGridViewPriceTextBoxColumn xShiftPrice;
		private obneniaDataGridViewTextBoxColumn xLeaveDays;
		private obneniaDataGridViewTextBoxColumn xLeaveHour;
		private obneniaDataGridViewTextBoxColumn xAbsentDays;
		private CalvezaDataGridViewPriceTextBoxColumn xDutyPrice;
		private CalvezaDataGridViewPriceTextBoxColumn xBadWeatherPrice;
		private CalvezaDataGridViewPriceTextBoxColumn xTransferPrice;
		private CalvezaDataGridViewPriceTextBoxColumn xAttractionPrice;
		private CalvezaDataGridViewPriceTextBoxColumn xChildPrice;
		private CalvezaDataGridViewPriceTextBoxColumn xMarryPrice;
		private CalvezaDataGridViewPriceTextBoxColumn HousingPrice;
		private CalvezaDataGridViewPriceTextBoxColumn TravelPrice;
		private CalvezaDataGridViewPriceTextBoxColumn xFoodPrice;
		private CalvezaDataGridViewPriceTextBoxColumn xFestivalPrice;
		private CalvezaDataGridViewPriceTextBoxColumn xRewardPrice;
		private CalvezaDataGridViewPriceTextBoxColumn xBaseYearsPrice;
		private CalvezaDataGridViewPriceTextBoxColumn xYearsPrice;
		private CalvezaDataGridViewPriceTextBoxColumn xIncPriceTaxable;
		private CalvezaDataGridViewPriceTextBoxColumn xIncPrice;
		private CalvezaDataGridViewPriceTextBoxColumn xSumDutyIncPrice;
		private obneniaDataGridViewTextBoxColumn xEntryDelay;
		private obneniaDataGridViewTextBoxColumn xLeavingSooner;
		private CalvezaDataGridViewPriceTextBoxColumn xLateFine;
		private CalvezaDataGridViewPriceTextBoxColumn xDutyWithInsurance;
		private CalvezaDataGridViewPriceTextBoxColumn xInsurancePrice;
		private CalvezaDataGridViewPriceTextBoxColumn xMasterInsurance20PercentPrice;
		private CalvezaDataGridViewPriceTextBoxColumn xUnemploymentPrice;
		private CalvezaDataGridViewPriceTextBoxColumn xMasterInsurancePrice;
		private CalvezaDataGridViewPriceTextBoxColumn xLeaderPrice;
		private CalvezaDataGridViewPriceTextBoxColumn xDutyWithTax;
		private CalvezaDataGridViewPriceTextBoxColumn xTaxPrice;
		private CalvezaDataGridViewPriceTextBoxColumn xHelpingPrice;
		private CalvezaDataGridViewPriceTextBoxColumn xLoanPrice;
		private CalvezaDataGridViewPriceTextBoxColumn xOtherDecrementPrice;
		private CalvezaDataGridViewPriceTextBoxColumn SumDecrement;
		private CalvezaDataGridViewPriceTextBoxColumn xCreditPrice;
		private DataGridViewButtonColumn PtinPrint;

		/// <summary>
		/// Passes -1, so no fixed record is forced and navigation works from the navigator's own
		/// current key.
		/// </summary>
		public frmSalaryCredit() : this(-1)
		{
		}

		/// <summary>
		/// SalaryCredit_ is the key of a header to open; any value above zero makes every navigator
		/// reload use this key instead of the current one.
		/// </summary>
		public frmSalaryCredit(int SalaryCredit_)
		{
			InitializeComponent();
			// The cost-center picker is shown only when cost centers are switched on globally.
			cmxCenter.Visible = Lib.Util.xEnableCostCenter;
			_xSalaryCredit = SalaryCredit_;
			// Six adapters get the organisation connection string here; the title-search,
			// person-view and tax adapters keep their designer connection.
			SqlConnection connection = spSalaryCredit_RegArticleTableAdapter.Connection;
			SqlConnection connection2 = spSalaryLeaveDaysReportTableAdapter.Connection;
			SqlConnection connection3 = spCode_ComboSimpleTableAdapter.Connection;
			SqlConnection connection4 = tPersonAccountTableAdapter.Connection;
			string connectionStr = Organ.GetConnectionStr();
			spSalaryCreditDetails_SelectTableAdapter.Connection.ConnectionString = connectionStr;
			spSalaryCredit_SelectTableAdapter.Connection.ConnectionString = connectionStr;
			connection4.ConnectionString = connectionStr;
			connection3.ConnectionString = connectionStr;
			connection2.ConnectionString = connectionStr;
			connection.ConnectionString = connectionStr;
			// Derived columns recompute whenever their inputs change. For xDutyWithInsurance =
			// 1,000,000, unemployment is 30,000 when xHasUnemployment is true and 0 otherwise, and
			// the 20 percent column is 200,000.
			dsSalaryCredit1.spSalaryCreditDetails_Select.xUnemploymentPriceColumn.Expression = "xDutyWithInsurance *  iif(xHasUnemployment,3,0)/ 100";
			dsSalaryCredit1.spSalaryCreditDetails_Select.xMasterInsurance20PercentPriceColumn.Expression = "xDutyWithInsurance *  20/100";
			// The navigator needs the form's pdats before GetX below can run its queries.
			base.Navigator = obneniaNavigator1;
			base.Navigator.pdats = pdats;
			base.ControlArray = new List<Control>
			{
				tbDate,
				xMonthTextBox,
				tbComments,
				cmxCenter,
				dataGridView1
			};
			// New headers default to the current period, and the same period filters navigation in
			// GetX.
			dsSalaryCredit1.spSalaryCredit_Select.xPeriod_Column.DefaultValue = Lib.Util.xCurPeriod_;
			string defaultDate;
			// Dates are compared as strings, so they must share a format whose text order matches
			// date order. Today is used if it falls inside the current period; otherwise the
			// period's end date is used.
			if (string.Compare(Lib.Util.xCurPeriodStartDate, Lib.Util.xCurDate) <= 0 && string.Compare(Lib.Util.xCurPeriodEndDate, Lib.Util.xCurDate) >= 0)
			{
				defaultDate = Lib.Util.xCurDate;
			}
			else
			{
				defaultDate = Lib.Util.xCurPeriodEndDate;
			}
			dsSalaryCredit1.spSalaryCredit_Select.xDateColumn.DefaultValue = defaultDate;
			// Navigator callback run for each move; i is the requested move passed on to
			// GetfxCommand, and 5 means insert.
			base.Navigator.GetX = delegate(int i)
			{
				Nullable<int> curx_ = base.Navigator.Curx_;
				// With no current record, -1 is sent as the reference key.
				string value = (curx_.HasValue ? curx_.GetValueOrDefault() : -1).ToString();
				if (_xSalaryCredit > 0)
				{
					value = _xSalaryCredit.ToString();
				}
				// Only credit records of the current period are reachable, ordered by xDate.
				string where = "(xPeriod_ = " + Lib.Util.xCurPeriod_ + ") and isnull(xIsCredit, 0) = 1";
				string order = "Order by xDate";
				string indexCol = "xDate";
				base.Navigator.MaintblName = "tSalaryCredit";
				string fxCommand = base.Navigator.GetfxCommand(where, order, i, value, indexCol);
				base.Navigator.DurringFillPosition = true;
				// The query's first row carries the total count, the position and the key x_ of
				// the record to show.
				DataRow dataRow = DataTier.GetTableData(fxCommand, CommandType.Text).Rows[0];
				base.Navigator.Count = int.Parse(dataRow["xCount"].ToString());
				base.Navigator.Position = int.Parse(dataRow["xPos"].ToString());
				base.Navigator.SetPositionLable();
				base.Navigator.SetEnablityButtons();
				// In a closed period, update, insert and delete are turned off whatever the user's
				// rights. The result is then merged into the navigator's own rights.
				base.can.CanUpdate = (base.can.CanUpdate && !Lib.Util.xIsClosedPeriod);
				base.can.CanInsert = (base.can.CanInsert && !Lib.Util.xIsClosedPeriod);
				base.can.CanDelete = (base.can.CanDelete && !Lib.Util.xIsClosedPeriod);
				base.Navigator.CanUser = (base.Navigator.CanUser & base.can);
				if (i == 5)
				{
					base.Navigator.btnInsert_Click(null, null);
				}
				else
				{
					// A null key leaves the tables as they are. It happens when no record matches,
					// for example in an empty period.
					if (dataRow["x_"] != DBNull.Value)
					{
						base.Navigator.Curx_ = new int?(int.Parse(dataRow["x_"].ToString()));
						// Details are cleared before the header so no detail row outlives the
						// header it belongs to.
						dsSalaryCredit1.spSalaryCreditDetails_Select.Clear();
						dsSalaryCredit1.spSalaryCredit_Select.Clear();
						spSalaryCredit_SelectTableAdapter.Fill(dsSalaryCredit1.spSalaryCredit_Select, base.Navigator.Curx_);
						// A failure while loading details is reported to the user and any partly
						// loaded detail rows are cleared. The header still shows.
						try
						{
							spSalaryCreditDetails_SelectTableAdapter.Fill(dsSalaryCredit1.spSalaryCreditDetails_Select, base.Navigator.Curx_, new int?(-2));
						}
						catch (Exception ex)
						{
							dsSalaryCredit1.spSalaryCreditDetails_Select.Clear();
							MessageBox.Show(ex.Message);
						}
						// After the fill, the binding source is moved on and the totals are
						// recomputed from the newly loaded detail rows.
						bsSalaryCredit.MoveNext();
						SetSumDetails();
					}
				}
			};
			// Rows appear in their xRow order, and x_ breaks ties between equal row numbers.
			bsSalaryCreditDetails.Sort = "xRow, x_";
			// Stops editing on records of a closed period, matching the rights cut in GetX.
			if (Lib.Util.xIsClosedPeriod)
			{
				base.Navigator.EnableEdit = (base.Navigator.EnableEdit && !Lib.Util.xIsClosedPeriod);
			}
			// Day price is shown with three decimals; leave hours are shown as hours and minutes.
			xSalaryDayPrice.DefaultCellStyle.Format = Lib.GUI.GetDecimalFormat(3);
			// The code column takes digits only; its button runs the same handler as pressing plus
			// in the grid.
			Lib.GUI.SetTextAndButtonColumn(xCodeDataGridViewTextBoxColumn1, false, "کد", 80, CellKeyPress.Number, 25, delegate(object o, int r)
			{
				dataGridView1_OnKeyPlusPress(null, new KeyPressEventArgs('+'));
			});
			SetColsTag();
			Lib.GUI.SetDataGridView(dataGridView1, false, Color.WhiteSmoke);
			xLeaveHour.DefaultCellStyle.Format = "hh\\:mm";
			// Each group draws one shared header above its listed columns; a new grid column
			// belongs in one of these lists to appear under a group header.
			dataGridView1.MergedColomns = new List<DataGridViewMrg.DataGridViewMergeColumn>();
			List<DataGridViewColumn> columns = new List<DataGridViewColumn>
			{
				xAddHoure,
				xAddPrice
			};
			List<DataGridViewColumn> columns2 = new List<DataGridViewColumn>
			{
				xNightingHourCount,
				NightWorkingPrice
			};
			List<DataGridViewColumn> columns3 = new List<DataGridViewColumn>
			{
				xShiftHourCount,
				xShiftPrice
			};
			List<DataGridViewColumn> columns4 = new List<DataGridViewColumn>
			{
				xBadWeatherPrice,
				xTransferPrice,
				xAttractionPrice,
				xChildPrice,
				xMarryPrice,
				HousingPrice,
				TravelPrice,
				xFoodPrice,
				xFestivalPrice,
				xBaseYearsPrice,
				xYearsPrice,
				xRewardPrice,
				xIncPriceTaxable,
				xIncPrice
			};
			List<DataGridViewColumn> columns5 = new List<DataGridViewColumn>
			{
				xLeaveDays,
				xLeaveHour
			};
			List<DataGridViewColumn> columns6 = new List<DataGridViewColumn>
			{
				xEntryDelay,
				xLeavingSooner,
				xLateFine
			};
			List<DataGridViewColumn> columns7 = new List<DataGridViewColumn>
			{
				xDutyWithInsurance,
				xInsurancePrice,
				xMasterInsurance20PercentPrice,
				xUnemploymentPrice,
				xMasterInsurancePrice,
				xLeaderPrice
			};
			List<DataGridViewColumn> columns8 = new List<DataGridViewColumn>
			{
				xDutyWithTax,
				xTaxPrice
			};
			List<DataGridViewColumn> columns9 = new List<DataGridViewColumn>
			{
				xHelpingPrice,
				xLoanPrice,
				xOtherDecrementPrice,
				SumDecrement
			};
			List<DataGridViewColumn> columns10 = new List<DataGridViewColumn>
			{
				xCreditPrice
			};
			dataGridView1.MergedColomns.Add(new DataGridViewMrg.DataGridViewMergeColumn("add", "اضافه کاری", columns));
			dataGridView1.MergedColomns.Add(new DataGridViewMrg.DataGridViewMergeColumn("Nighting", "شب کاری", columns2));
			dataGridView1.MergedColomns.Add(new DataGridViewMrg.DataGridViewMergeColumn("Shift", "نوبت کاری", columns3));
			dataGridView1.MergedColomns.Add(new DataGridViewMrg.DataGridViewMergeColumn("IncCols", "مزایا", columns4));
			dataGridView1.MergedColomns.Add(new DataGridViewMrg.DataGridViewMergeColumn("Leaving", "مرخصی", columns5));
			dataGridView1.MergedColomns.Add(new DataGridViewMrg.DataGridViewMergeColumn("Delay", "ترک کار", columns6));
			dataGridView1.MergedColomns.Add(new DataGridViewMrg.DataGridViewMergeColumn("insu", "بیمه", columns7));
			dataGridView1.MergedColomns.Add(new DataGridViewMrg.DataGridViewMergeColumn("tax", "مالیات", columns8));
			dataGridView1.MergedColomns.Add(new DataGridViewMrg.DataGridViewMergeColumn("DecCols", "کسورات", columns9));
			dataGridView1.MergedColomns.Add(new DataGridViewMrg.DataGridViewMergeColumn("ResultCols", "محاسبه نهایی", columns10));
			// The hour columns of the overtime, night and shift groups are listed here, but their
			// price columns are not. The derived insurance columns and the row and print columns
			// are left out as well.
			dataGridView1.OrderColomns = new List<DataGridViewColumn>
			{
				xCodeDataGridViewTextBoxColumn1,
				xPersonelNo,
				xCodeNameDataGridViewTextBoxColumn,
				xSalaryDayPrice,
				xActivityDays,
				xAddHoure,
				xNightingHourCount,
				xShiftHourCount,
				xLeaveDays,
				xLeaveHour,
				xAbsentDays,
				xBadWeatherPrice,
				xTransferPrice,
				xAttractionPrice,
				xChildPrice,
				xMarryPrice,
				xBaseYearsPrice,
				xYearsPrice,
				HousingPrice,
				TravelPrice,
				xFoodPrice,
				xFestivalPrice,
				xRewardPrice,
				xIncPriceTaxable,
				xIncPrice,
				xSumDutyIncPrice,
				xEntryDelay,
				xLeavingSooner,
				xLateFine,
				xDutyWithInsurance,
				xInsurancePrice,
				xLeaderPrice,
				xDutyWithTax,
				xTaxPrice,
				xHelpingPrice,
				xLoanPrice,
				xOtherDecrementPrice,
				SumDecrement,
				xCreditPrice
			};
			// Header month changes adjust activity days. The detail-table handlers react to edits
			// of individual pay fields.
			dsSalaryCredit1.spSalaryCredit_Select.ColumnChanging += spSalaryCredit_Select_ColumnChanging;
			dsSalaryCredit1.spSalaryCreditDetails_Select.ColumnChanging += spSalaryCreditDetails_Select_ColumnChanging;
			dsSalaryCredit1.spSalaryCreditDetails_Select.ColumnChanged += spSalaryCreditDetails_Select_ColumnChanged;
			PrivateShortcuts = new List<GeneralMenu.mnItem>();
			// Alt+F1 opens the accounting article linked to the current header and does nothing
			// when no article is recorded.
			PrivateShortcuts.Add(new GeneralMenu.mnItem("نمایش سند ریالی", delegate(object a, EventArgs b)
			{
				if (base.Navigator["xArticle_"] != DBNull.Value)
				{
					ShowForms.ShowArticle((int)base.Navigator["xArticle_"]);
				}
			}, Keys.F1 | Keys.Alt, GeneralMenu.Enablity.Enable));
			// Runs last, after the columns and merged groups exist.
			SetVisible();
		}

		/// <summary>
		/// Fires before a header column is stored; only a real change of xMonth is handled.
		/// </summary>
		private void spSalaryCredit_Select_ColumnChanging(object sender, DataColumnChangeEventArgs e)
		{
			if (e.Column == dsSalaryCredit1.spSalaryCredit_Select.xMonthColumn && e.ProposedValue.ToString() != e.Row[e.Column].ToString())
			{
				// Days per month: months 1 to 6 give 31, 7 to 11 give 30, and 12 gives 29.
				// Changing the month from 3 to 8 moves the default from 31 to 30, while 8 to 10
				// keeps 30 and asks nothing.
				if (dsSalaryCredit1.spSalaryCreditDetails_Select.xActivityDaysColumn.DefaultValue.ToString() != ((int)e.ProposedValue <= 6 ? 31 : ((int)e.ProposedValue < 12 ? 30 : 29)).ToString())
				{
					dsSalaryCredit1.spSalaryCreditDetails_Select.xActivityDaysColumn.DefaultValue = ((int)e.ProposedValue <= 6 ? 31 : ((int)e.ProposedValue < 12 ? 30 : 29));
					// The new default always applies to rows added later; existing rows change
					// only if there are some and the user answers yes.
					if (dsSalaryCredit1.spSalaryCreditDetails_Select.Count > 0 && MsgLib.Question("آیا تعداد روز کارکرد در لیست حقوق زیر ، متناسب با تعداد روز ماه انتخاب شده تغییر کند؟") == DialogResult.Yes)
					{
						// Walks the binding source view, so only rows it currently exposes are
						// updated.
						foreach (DataRow row in from DataRowView x in ((IEnumerable)bsSalaryCreditDetails)
						select x.Row)
						{
							row["xActivityDays"] = dsSalaryCredit1.spSalaryCreditDetails_Select.xActivityDaysColumn.DefaultValue;
						}
						// Commits the pending edit on the current detail row.
						bsSalaryCreditDetails.EndEdit();
					}
				}
			}
		}

		/// <summary>
		/// Key passed to the constructor; -1 means none, and GetX uses it only when above zero.
		/// </summary>
		private int _xSalaryCredit = -1;

		public int xCode_ = -1;

		private bool BasePriceHasChanged = false;

		private bool salaryDayPriceChanged = false;

		private bool AddHourChanged = false;

		private bool dutyAndIncPriceChanged = false;

		private bool DutyPriceChanged = false;

		private bool DecPriceChanged = false;

		private bool CreditPriceChanged = false;

		private bool finePricechanged = false;

		private Dictionary<string, string> Items = new Dictionary<string, string>();

		private IContainer components = null;
	}
}
