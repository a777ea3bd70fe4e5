/*
 * Edits production factors. Each factor is a header row (product, quantity, depots, date, costs)
 * with two child lists, consumed items and by-products, all held in dsProductFactor1 and bound
 * through bsFactor, bsFactorDetails and bsFactorDerives. obneniaNavigator1 drives browsing through
 * its GetX delegate, set in the constructor. GetX asks the server for the count, position and key
 * of the wanted factor, then refills the header and both child tables for that key. Choosing a
 * product loads its recipe into both lists (InsertDetails); SetAmount and SetPrice keep line sums,
 * overhead, total and unit cost in step. Saving runs BeforeSave, then UpdateAction writes the
 * header and lines in an order that depends on whether the header is new, and hands the collected
 * change keys to CalcProductFinishedPrice.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Accounting;
using Lib;
using Components;

namespace Product
{
    /// <summary>
    /// The form keeps two kinds of state across handlers: the navigator's current key
    /// (Navigator.Curx_) and a list of change keys (DetailsHasChange) that grows on row deletes and
    /// saves. curDg records which grid last took a cell, so shared helpers know whether to write
    /// through nvgtrProductDetails or nvgtrProductDrives.
    /// </summary>
    public class frmProductFactor : frmBase
    {
        /// <summary>
        /// Opens the form in Dynamic mode for the current period, with no particular factor ("-2").
        /// </summary>
        public frmProductFactor()
            : this(ShowForms.Which.Dynamic, Util.xCurPeriod_.ToString(), "-2")
        {
        }

        /// <summary>
        /// Opens one factor by its key in History mode; the period argument "-2" falls back to the
        /// current period.
        /// </summary>
        public frmProductFactor(string xFactor_)
            : this(ShowForms.Which.History, "-2", xFactor_)
        {
        }

        /// <summary>
        /// Key of a factor to open, as text; "-2" means none. GetX prefers it over the navigator's
        /// current key whenever it parses to a number above 0, and SetPositionWithKey tests it
        /// against "-2".
        /// </summary>
        string xCurFactor_ = "-2";

        /// <summary>
        /// Keeps a period only when one was passed explicitly; after a "-2" argument it stays "".
        /// </summary>
        string xCurPeriod_ = "";

        /// <summary>
        /// Setup order matters: Navigator must be assigned before pdats, Sort and GetX are set on
        /// it, and the column defaults must be in place before the navigator inserts a row.
        /// </summary>
        public frmProductFactor(Lib.ShowForms.Which xWhich, string xPeriod_, string xFactor_)
        {
            InitializeComponent();

            dsProductFactor1.spProduct_Combo.ColumnChanging += new DataColumnChangeEventHandler(spProduct_Combo_ColumnChanging);
            tbPrice.WithDecimal = false;

            xCurFactor_ = xFactor_;

            // A "-2" period is replaced by the current period in the local parameter only, so the
            // field above stays "" in that case.
            if (xPeriod_ == "-2")
                xPeriod_ = Util.xCurPeriod_.ToString();
            else
                xCurPeriod_ = xPeriod_;
            Navigator = obneniaNavigator1;

            // Registers the four lookup tables with their adapters. The navigator shares this
            // list, and the depot pickers below reach spDepot_Combo through it to refresh the list
            // from inside the dialog.
            pdats.AddRange(new Datum.Organ[]{
		         new Datum.Organ(dsProductFactor1, "spMatter_Combo", this.sqldaMatterCombo, false )
		            ,
		                   new Datum.Organ(dsProductFactor1, "spDepot_Combo", this.sqldaDepot_Combo, false )
                ,
                     new Datum.Organ(dsProductFactor1, "spProduct_Combo", this.sqldaProduct_Combo, false )
                ,
                 new Datum.Organ(dsProductFactor1, "SecUser_Combo", sqldaUser, false)
                
            });
            Navigator.pdats = pdats;

            // Both lookups are asked for with @xWithAll set to "0". The same chained assignment
            // leaves "0" in x, which is overwritten a few lines down.
            System.Data.SqlClient.SqlParameter xPrm = sqldaUser.SelectCommand.Parameters["@xWithAll"];
            System.Data.SqlClient.SqlParameter xPrm2 = sqldaProduct_Combo.SelectCommand.Parameters["@xWithAll"];
            object x = xPrm2.Value = xPrm.Value = "0";

            // Each entry ties a bound column to a caption on bsFactor, bsFactorDetails or
            // bsFactorDerives. Lib.Datum.SetDVC checks the current row against these entries in
            // BeforeSave and in tbAleki_Enter and can set Cancel. The depot entry's fourth
            // argument comes from a system setting compared with "1".
            this.DVCs = new Datum.DVCs{
            		new Datum.DVC(bsFactor, "شماره فاکتور", this.dsProductFactor1.spProductFactor_Select.xNoColumn,false, true)
		            ,
		             new Datum.DVC(bsFactor, "تاریخ", this.dsProductFactor1.spProductFactor_Select.xDateColumn,false, false)
                     ,
                     new Datum.DVC(bsFactor, "محصول", this.dsProductFactor1.spProductFactor_Select.xProduct_Column,false, false, "")
                     ,
                     new Datum.DVC(bsFactor, "انبار", this.dsProductFactor1.spProductFactor_Select.xDepot_Column, Registery.SystemRecord[Registery.SR.استفاده_از_انبار_در_خطوط_محصول] != "1", false)
                     ,
                     new Datum.DVC(bsFactor, "فی", this.dsProductFactor1.spProductFactor_Select.xPriceColumn,false, false, 0)
                     ,
                     new Datum.DVC(bsFactor, "مقدار", this.dsProductFactor1.spProductFactor_Select.xAmountColumn,false, false, 0)
                     ,
                     new Datum.DVC(bsFactorDetails, "کالا", this.dsProductFactor1.spProductFactorDetails_Select.xMatter_Column,false, false, 0)
                    ,
                     new Datum.DVC(bsFactorDetails, "انبار مواد", this.dsProductFactor1.spProductFactorDetails_Select.xDepot_Column,false, false, 0)
                     ,
                     new Datum.DVC(bsFactorDerives, "انبار مشتقات", this.dsProductFactor1.spProductFactorDerives_Select.xDepot_Column,false, false, 0)
                };

            // Hands the base form the data-entry controls in this order, including the two narrow
            // tbAleki boxes that act as focus stops.
            this.ControlArray = new List<Control>
                            {
                                tbFactorNo,
                                tbDate,
                                cmxProductCode,
                                tbAmount,
                                cmxPrdDepot,
                                cmxDepot,
                                calvezaDatagrid1,
                                tbAleki2,
                                tbExpense,
                                dgvFactorDerives,
                                tbPrice,
                                tbAleki
                            };

            // A new header row takes the current user as both creator and editor without any
            // input.
            dsProductFactor1.spProductFactor_Select.xUser_Creator_Column.DefaultValue =
            dsProductFactor1.spProductFactor_Select.xUser_Editor_Column.DefaultValue = x = Util.xCurUser_;

            dsProductFactor1.spProductFactor_Select.xPeriod_Column.DefaultValue = Util.xCurPeriod_;
            dsProductFactor1.spProductFactor_Select.xDepot_Column.DefaultValue = Util.xCurrentStorage_;
            dsProductFactor1.spProductFactor_Select.xAmountColumn.DefaultValue = 0;
            dsProductFactor1.spProductFactor_Select.xPriceColumn.DefaultValue = 0;
            dsProductFactor1.spProductFactor_Select.xPriceSumColumn.DefaultValue = 0;
            // The chained assignment gives both the header's product depot and the consumed-item
            // depot the current storage as their default.
            dsProductFactor1.spProductFactor_Select.xPrdDepot_Column.DefaultValue = x =

            dsProductFactor1.spProductFactorDetails_Select.xDepot_Column.DefaultValue = Util.xCurrentStorage_;
            dsProductFactor1.spProductFactorDetails_Select.xAmountColumn.DefaultValue = 0;


            dsProductFactor1.spProductFactorDerives_Select.xDepot_Column.DefaultValue = Util.xCurrentStorage_;
            dsProductFactor1.spProductFactorDerives_Select.xAmountColumn.DefaultValue = 0;

            // The default date is today, unless today falls outside the current period. For
            // example, when the period ended before today, the period's end date is used instead,
            // so a new factor always starts inside its period.
            object value = Util.xCurDate;

            if (Util.xCurPeriodStartDate.CompareTo(Util.xCurDate) > 0
                || Util.xCurPeriodEndDate.CompareTo(Util.xCurDate) < 0)
                value = Util.xCurPeriodEndDate;
            else
                value = Util.xCurDate;
            dsProductFactor1.spProductFactor_Select.xDateColumn.DefaultValue = value;

            // The year part stays read-only. AfterEditableChanged sets it again because it toggles
            // tbDate.ReadOnly as a whole.
            tbDate.tbYear.ReadOnly = true;

            // These are the sort choices the navigator offers. x_ is the register order and also
            // breaks ties in GetX.
            this.SortColumns = new List<Datum.SortColumn>{	
									new Datum.SortColumn("xNo", "شماره سند"),
									new Datum.SortColumn("xDate", "تاریخ سند"),
									    new Datum.SortColumn("x_", "ترتیب ثبت")
	                             };

            // A stored value of "0" means the user never chose a sort, so register order x_ is
            // used. Any other value is taken as a column name.
            if (Registery.UserRecord[Registery.UR.SortProductFactor] == "0")
            {
                Navigator.Sort = "x_";
            }
            else
                Navigator.Sort = Registery.UserRecord[Registery.UR.SortProductFactor];

            // Loads one factor given a navigation code i. It builds a filter and order for
            // tProductFactor, lets the navigator turn them into SQL, reads back count, position
            // and key, and then either starts an insert (i == 5) or refills the header, both child
            // tables and the cost-shared list for that key.
            Navigator.GetX = i =>
            {
                // The starting key is the navigator's current key, or "-2" when there is none. A
                // key given to the constructor (above 0) wins.
                string xCur = (Navigator.Curx_ ?? -2).ToString();
                if (int.Parse(xCurFactor_) > 0)
                    xCur = xCurFactor_;
                // With no current factor, code 0 is turned into 2.
                if (xCur == "-2" && i == 0) i = 2;
 
                // (int)xWhich selects one branch. 1 limits to the current period, 2 to the single
                // key xFactor_ captured from the constructor, and 3 applies no filter. xFactor_ is
                // "-2" in Dynamic mode.
                String xWhere = @"(
                                        (" + (int)xWhich + @" = 1 AND xPeriod_ = " + Util.xCurPeriod_ + @")
                                     OR (" + (int)xWhich + " = 2 AND x_ = " + xFactor_ + @")
                                     Or (" + (int)xWhich + @" = 3 )
                                        )";
                // This is the current row's value of the sort column, written as an SQL literal. A
                // date is quoted with inner quotes doubled, so O'x becomes 'O''x'; xNo goes
                // through GetNumberLiteral. Sorting by x_ or by an unknown column gives "".
                string xOrder = Navigator.Sort == "x_" ? "" : Navigator.Sort == "xDate" ? "'" + ((object)Navigator["xDate"] ?? "").ToString().Replace("'", "''") + "'" : Navigator.Sort == "xNo" ? GetNumberLiteral(Navigator["xNo"]) : "";

                // When the sort is empty this yields "Order by x_"; x_ stays alone; otherwise it
                // yields, for example, "Order by xDate, x_", so rows with equal dates keep a fixed
                // order.
                String Order = "Order by " + ((Navigator.Sort ?? "") == "" ? "x_" : Navigator.Sort == "x_" ? Navigator.Sort : Navigator.Sort + ", x_");

                Navigator.MaintblName = "tProductFactor";
                string sql = Navigator.GetfxCommand(xWhere, Order, i, xCur, xOrder);

                Navigator.DurringFillPosition = true;
                // Rows[0] assumes the command always returns one row. That row carries xCount,
                // xPos and x_.
                var row = Lib.DataTier.GetTableData(sql, CommandType.Text).Rows[0];

                Navigator.Count = Int32.Parse(row["xCount"].ToString());
                Navigator.Position = Int32.Parse(row["xPos"].ToString());

                Navigator.SetPositionLable();
                Navigator.SetEnablityButtons();

                // Code 5 ends in the navigator's insert, so no factor is loaded.
                if (i == 5)
                {
                    Navigator.btnInsert_Click(null, null);
                }
                else
                {
                    // A null key means nothing matched; the tables keep what they held.
                    if (row["x_"] == DBNull.Value) return;
                    Navigator.Curx_ = int.Parse(row["x_"].ToString());
                    // Child tables are cleared before the header table so that no line is left
                    // pointing at a removed factor row. The recipe tables are cleared too, so
                    // SetAmount reloads them for this factor's product.
                    dsProductFactor1.spProductFactorDerives_Select.Clear();
                    dsProductFactor1.spProductFactorDetails_Select.Clear();
                    dsProductFactor1.spProductFactor_Select.Clear();
                    dsProductFactor1.spProductDetails_Select.Clear();
                    dsProductFactor1.spProductDerives_Select.Clear();
                    // All three fills pass the mode 2 with the current period, the chosen key and
                    // the current user. The child fills also pass -2 in their fifth place.
                    spProductFactor_SelectTableAdapter.Fill(dsProductFactor1.spProductFactor_Select, 2, Util.xCurPeriod_, Navigator.Curx_, Util.xCurUser_);
                    spProductFactorDetails_SelectTableAdapter.Fill(dsProductFactor1.spProductFactorDetails_Select, 2, Util.xCurPeriod_, Navigator.Curx_, -2, Util.xCurUser_);
                    spProductFactorDerives_SelectTableAdapter.Fill(dsProductFactor1.spProductFactorDerives_Select, 2, Util.xCurPeriod_, Navigator.Curx_, -2, Util.xCurUser_);
                    FillCostshared();
                    SetHeight();
                }
            };

            // The depot change is handled in two steps. ColumnChanging raises pDepotChanged, and
            // ColumnChanged copies the new depot to the consumed lines. The by-product table
            // shares the consumed-item delete handler, because both tables carry xProductFactor_.
            dsProductFactor1.spProductFactor_Select.RowDeleting += new DataRowChangeEventHandler(spProductFactor_Select_RowDeleting);
            dsProductFactor1.spProductFactor_Select.ColumnChanging += new DataColumnChangeEventHandler(spProductFactor_Select_ColumnChanging);
            dsProductFactor1.spProductFactor_Select.ColumnChanged += new DataColumnChangeEventHandler(spProductFactor_Select_ColumnChanged);
            dsProductFactor1.spProductFactorDetails_Select.RowDeleting += new DataRowChangeEventHandler(spProductFactorDetails_Select_RowDeleting);
            dsProductFactor1.spProductFactorDerives_Select.RowDeleting += new DataRowChangeEventHandler(spProductFactorDetails_Select_RowDeleting);


            // The button in the consumed-item depot column opens a picker over bsDepot. The dialog
            // can refresh spDepot_Combo. On OK the chosen key goes into xDepot_ and a
            // code-and-name label into xDepotNo. When a cell editor is open, the grid cell and
            // editor text are updated too, so the editor does not write back the old text on
            // EndEdit.
            GUI.SetTextAndButtonAndLabelColumn(
                xDepotNo, false,
                "انبار", 50, CMP.CellKeyPress.None, 25, new
                TextAndButtonAndLabelControl.ButtonClick((o, r) =>
                {
                    Dictionary<String, String> ColumnHeadersVisible = new Dictionary<string, string>();
                    ColumnHeadersVisible.Add("xDepotNo", "کد");
                    ColumnHeadersVisible.Add("xDepot_Name", "نام انبار");

                    frmDialog frmd = new frmDialog(bsDepot, ColumnHeadersVisible, "x_", "انتخاب انبار",
                        () =>
                        {
                            pdats["spDepot_Combo"].RefreshTable();
                        }, "frmDepot");
                    if (frmd.ShowDialog() == DialogResult.Cancel) return;

                    nvgtrProductDetails["xDepot_"] = frmd.SelectedRow["x_"].ToString();
                    nvgtrProductDetails["xDepotNo"] = Util.GetMerge(frmd.SelectedRow["xDepotNo"].ToString(), frmd.SelectedRow["xDepot_Name"].ToString());

                    if (calvezaDatagrid1.EditingControl != null)
                    {
                        nvgtrProductDetails.GridView[xDepotNo.Index, r].Value = Util.GetMerge(frmd.SelectedRow["xDepotNo"].ToString(), frmd.SelectedRow["xDepot_Name"].ToString());
                        ((calvezaDatagrid1.EditingControl as obneniaDataGridViewTextAndButtonAndLabelEditingControl).Text) = ((object)nvgtrProductDetails["xDepotNo"]).ToString();
                    }
                    // The grid edit and then the binding source are committed, so the row holds
                    // the picked depot at once.
                    calvezaDatagrid1.EndEdit();
                    bsFactorDetails.EndEdit();
                }));
            xDepotNo.LabelFont = calvezaDatagrid1.DefaultCellStyle.Font;
            xDepotNo.LabelColor = Color.DarkRed;

            // The matter column's button behaves like pressing '+' in the cell and opens the
            // matter list.
            GUI.SetTextAndButtonAndLabelColumn(
               xMatterCode, false,
               "کالا", 250, CMP.CellKeyPress.F5, 25, new
               TextAndButtonAndLabelControl.ButtonClick((o, r) =>
               {
                   calvezaDatagrid1_OnKeyPlusPress(null, new KeyPressEventArgs('+'));
               }));
            xMatterCode.LabelFont = calvezaDatagrid1.DefaultCellStyle.Font;
            xMatterCode.LabelColor = Color.DarkBlue;

            GUI.SetCustomizeColumn(xUnit_Name, true, "واحد", GUI.W050, CMP.CellKeyPress.None);

            GUI.SetAmountColumn(xAmountDataGridViewTextBoxColumn, false, "مقدار", GUI.W050);
            GUI.SetDataGridView(calvezaDatagrid1, false, Color.Aqua, false);

            GUI.SetPriceColumn(xPriceDataGridViewTextBoxColumn, false, "فی", GUI.W075);
            GUI.SetPriceColumn(xSumDataGridViewTextBoxColumn, true, "مبلغ", 100);

            // The by-product depot column is shown only when the system setting reads "1".
            xDepotDataGridViewTextBoxColumn.Visible = Registery.SystemRecord[Registery.SR.استفاده_از_انبار_در_خطوط_محصول] == "1";

            // This is the by-product copy of the depot picker. It writes through
            // nvgtrProductDrives and dgvFactorDerives instead of the consumed-item pair.
            GUI.SetTextAndButtonAndLabelColumn(xDepotDataGridViewTextBoxColumn, false,
                           "انبار", 50, CMP.CellKeyPress.None, 25, new
                               TextAndButtonAndLabelControl.ButtonClick((o, r) =>
                               {
                                   Dictionary<String, String> ColumnHeadersVisible = new Dictionary<string, string>();
                                   ColumnHeadersVisible.Add("xDepotNo", "کد");
                                   ColumnHeadersVisible.Add("xDepot_Name", "نام انبار");

                                   frmDialog frmd = new frmDialog(bsDepot, ColumnHeadersVisible, "x_", "انتخاب انبار",
                                       () =>
                                       {
                                           pdats["spDepot_Combo"].RefreshTable();
                                       }, "frmDepot");
                                   if (frmd.ShowDialog() == DialogResult.Cancel) return;

                                   nvgtrProductDrives["xDepot_"] = frmd.SelectedRow["x_"].ToString();
                                   nvgtrProductDrives["xDepotNo"] = Util.GetMerge(frmd.SelectedRow["xDepotNo"].ToString(), frmd.SelectedRow["xDepot_Name"].ToString());

                                   if (dgvFactorDerives.EditingControl != null)
                                   {
                                       nvgtrProductDrives.GridView[xDepotDataGridViewTextBoxColumn.Index, r].Value = Util.GetMerge(frmd.SelectedRow["xDepotNo"].ToString(), frmd.SelectedRow["xDepot_Name"].ToString());
                                       ((dgvFactorDerives.EditingControl as obneniaDataGridViewTextAndButtonAndLabelEditingControl).Text) = ((object)nvgtrProductDrives["xDepotNo"]).ToString();
                                   }
                                   dgvFactorDerives.EndEdit();
                                   bsFactorDerives.EndEdit();
                               }));
            xDepotDataGridViewTextBoxColumn.LabelFont = calvezaDatagrid1.DefaultCellStyle.Font;
            xDepotDataGridViewTextBoxColumn.LabelColor = Color.DarkRed;

            GUI.SetTextAndButtonAndLabelColumn(xMatterCodeDataGridViewTextBoxColumn, false,
               "کالا", 250, CMP.CellKeyPress.F5, 25, new
               TextAndButtonAndLabelControl.ButtonClick((o, r) =>
               {
                   // The by-product matter button goes to that grid's own plus-press handler.
                   dgvFactorDerives_OnKeyPlusPress(null, new KeyPressEventArgs('+'));
               }));
            xMatterCodeDataGridViewTextBoxColumn.LabelFont = calvezaDatagrid1.DefaultCellStyle.Font;
            xMatterCodeDataGridViewTextBoxColumn.LabelColor = Color.DarkBlue;

            GUI.SetCustomizeColumn(xUnitNameDataGridViewTextBoxColumn, true, "واحد", GUI.W050, CMP.CellKeyPress.None);

            GUI.SetAmountColumn(xAmountDataGridViewTextBoxColumn1, false, "مقدار", GUI.W050);
            GUI.SetDataGridView(dgvFactorDerives, false, Color.Aqua, false);

            GUI.SetPriceColumn(xPriceDataGridViewTextBoxColumn1, false, "فی", GUI.W075);
            GUI.SetPriceColumn(xSumDataGridViewTextBoxColumn1, true, "مبلغ", 100);

            // Sets the column order list of the consumed-item grid; the list also names the
            // by-product grid's columns.
            calvezaDatagrid1.OrderColomns = new List<DataGridViewColumn> {
	            xDepotNo
	            ,xMatterCode
	            ,xAmountDataGridViewTextBoxColumn
	            ,xPriceDataGridViewTextBoxColumn
	            ,xDepotDataGridViewTextBoxColumn
	            ,xMatterCodeDataGridViewTextBoxColumn
	            ,xAmountDataGridViewTextBoxColumn1
	            ,xPriceDataGridViewTextBoxColumn1
            };


            // Sets the column order list of the by-product grid, holding its own four editable
            // columns.
            dgvFactorDerives.OrderColomns = new List<DataGridViewColumn>
	                                  {
	                                      xDepotDataGridViewTextBoxColumn
	                                      ,
	                                       xMatterCodeDataGridViewTextBoxColumn
	                                      ,
	                                       xAmountDataGridViewTextBoxColumn1
	                                      ,
	                                       xPriceDataGridViewTextBoxColumn1
	                                  };


            GUI.SetDataGridView(calvezaDatagrid1, false, Color.WhiteSmoke);
            GUI.SetDataGridView(dgvFactorDerives, false, Color.WhiteSmoke);
            GUI.DigitizeWithDecimalPoint(tbAmount);
            // Alt+F runs the same action as btnInsertDetails. Its condition limits it to edit
            // mode, and ProcessCmdKey checks it on each key press.
            this.PrivateShortcuts = new System.Collections.Generic.List<Lib.GeneralMenu.mnItem> {
                new Lib.GeneralMenu.mnItem("درج اقلام فاکتور تولید", new EventHandler(toolStripButton1_Click),Keys.Alt | Keys.F,new Lib.GeneralMenu.mnItem.Condition(()=> Navigator.Editable)
                                       ,btnInsertDetails.Image, "")
            };
            // Both side panels start collapsed. Their Expanded and Collapsed events call SetHeight
            // to share the space.
            radCollapsiblePanel1.Collapse();
            radCollapsiblePanel2.Collapse();
        }

        /// <summary>
        /// Runs after a header column has been stored. When the header depot changed during
        /// editing, every consumed line gets the new depot key and its code-and-name label. First
        /// throws if the key is not in spDepot_Combo. By-product lines are left as they are.
        /// </summary>
        private void spProductFactor_Select_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            if (e.Column == dsProductFactor1.spProductFactor_Select.xDepot_Column && pDepotChanged)
            {
                // The flag is reset before the loop so that row writes inside it cannot start the
                // copy again.
                pDepotChanged = false;
                foreach (var r in
                from System.Data.DataRowView x in bsFactorDetails select x.Row)
                {

                    r["xDepot_"] = e.ProposedValue;
                    Product.Input.ds.dsProductFactor.spDepot_ComboRow ComboRow = (dsProductFactor1.spDepot_Combo).First(x => x.x_ == (int)e.ProposedValue);
                    r["xDepot_"] = ComboRow["x_"].ToString();
                    r["xDepotNo"] = Util.GetMerge(ComboRow["xDepotNo"].ToString(), ComboRow["xDepot_Name"].ToString());
                }
            }
        }

        /// <summary>
        /// Turns a value into invariant number text for SQL. Null, DBNull or text that does not
        /// parse give "". For example "1,200" gives 1200 and "12.50" keeps its scale as 12.50.
        /// </summary>
        private static string GetNumberLiteral(object value)
        {
            if (value == null || value == DBNull.Value) return "";
            decimal number;
            if (!decimal.TryParse(value.ToString(), NumberStyles.Number, CultureInfo.InvariantCulture, out number)) return "";
            return number.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Reloads the cost-shared rows for the current factor into the list shown in dgvRequest
        /// and puts their total in tbSumCostPrice. Each xPrice is parsed as a long, so "1500" and
        /// "250.5" add up to 1500; text that is not a whole number counts as 0.
        /// </summary>
        private void FillCostshared()
        {
            spProductFactorCostSharedTableAdapter.Fill(dsProductFactor1.spProductFactorCostShared, Navigator.Curx_);
            long xPrice = 0;
            long xPriceSum = dsProductFactor1.spProductFactorCostShared
                .Sum(x => long.TryParse(x["xPrice"].ToString(), out xPrice) ? xPrice : 0L);
            tbSumCostPrice.Price = xPriceSum.ToString();
        }

        private void spProduct_Combo_ColumnChanging(object sender, DataColumnChangeEventArgs e)
        {
        }

        /// <summary>
        /// Writes a depot into the current row of nvgtr (consumed items or by-products) by key. A
        /// negative key means no depot and is ignored. First throws if the key is not in spDepot_Combo.
        /// </summary>
        private void SetDepot(int xDepot_, Lib.obneniaNavigator nvgtr)
        {
            if (xDepot_ < 0) return;
            Product.Input.ds.dsProductFactor.spDepot_ComboRow ComboRow = dsProductFactor1.spDepot_Combo.First(x => x.x_ == xDepot_);

            nvgtr["xDepot_"] = ComboRow["x_"].ToString();
            nvgtr["xDepotNo"] = Util.GetMerge(ComboRow["xDepotNo"].ToString(), ComboRow["xDepot_Name"].ToString());

            nvgtr.GridView.EndEdit();
            nvgtr.Bindingsrc.EndEdit();
        }

        /// <summary>
        /// Inside a closed period, update, insert and delete are removed from this form's
        /// permissions. The navigator combines its own permission with that through the type's
        /// &amp; operator. The by-product navigator copies the consumed-item navigator's
        /// permission.
        /// </summary>
        private void frmMatter_Load(object sender, EventArgs e)
        {

            if (DesignMode) return;
            can.CanUpdate = can.CanUpdate && !Util.xIsClosedPeriod;
            can.CanInsert = can.CanInsert && !Util.xIsClosedPeriod;
            can.CanDelete = can.CanDelete && !Util.xIsClosedPeriod;
            Navigator.CanUser = Navigator.CanUser & can;
            nvgtrProductDrives.CanUser = nvgtrProductDetails.CanUser;
        }

        /// <summary>
        /// Reacts to header edits before they are stored. A real change of xAmount rescales the
        /// lines, and a depot change made in edit mode sets the flag that ColumnChanged reads.
        /// </summary>
        void spProductFactor_Select_ColumnChanging(object sender, DataColumnChangeEventArgs e)
        {
            if (e.Column == dsProductFactor1.spProductFactor_Select.xAmountColumn)
            {
                decimal xValueOld = 0;
                decimal xValueNew = 0;
                // Both sides are parsed as decimals, so "2" and "2.0" count as equal and do not
                // trigger a rescale.
                decimal.TryParse(e.Row["xAmount"].ToString(), out xValueOld);
                decimal.TryParse(e.ProposedValue.ToString(), out xValueNew);
                // SetAmount runs during ColumnChanging, before the new amount is stored. It reads
                // the quantity from tbAmount.Text, not from the row. With no product chosen yet
                // there is nothing to scale; choosing it runs SetAmount.
                if (xValueOld != xValueNew && cmxProductCode.SelectedItem != null)
                    SetAmount();
            }

            // Outside edit mode (for example while GetX fills the table) a depot change is not
            // copied to the lines.
            if (e.Column == dsProductFactor1.spProductFactor_Select.xDepot_Column)
            {
                if (Navigator.Editable)
                    if (e.Row["xDepot_"].ToString() != e.ProposedValue.ToString())
                    {
                        pDepotChanged = true;
                    }
            }

        }

        /// <summary>
        /// Set by ColumnChanging and consumed once by ColumnChanged.
        /// </summary>
        bool pDepotChanged = false;
        /// <summary>
        /// Records a removed header as a change key "factor-matter-depot-2" for
        /// CalcProductFinishedPrice. It does so only when the row has a matter.
        /// </summary>
        void spProductFactor_Select_RowDeleting(object sender, DataRowChangeEventArgs e)
        {
            if ((e.Row["xMatter_"] ?? DBNull.Value) != DBNull.Value)
                DetailsHasChange.Add(e.Row["x_"] + "-" + e.Row["xMatter_"] + "-" + e.Row["xDepot_"] + "-2");
        }

        /// <summary>
        /// Records a removed consumed or by-product line the same way, keyed by its parent factor,
        /// matter and depot, so the finished price can be recalculated on the next save.
        /// </summary>
        void spProductFactorDetails_Select_RowDeleting
      (object sender, DataRowChangeEventArgs e)
        {
            if ((e.Row["xMatter_"] ?? DBNull.Value) != DBNull.Value)
                DetailsHasChange.Add(e.Row["xProductFactor_"] + "-" + e.Row["xMatter_"] + "-" + e.Row["xDepot_"] + "-2");
        }

        /// <summary>
        /// Runs around edit-mode switches. On entering edit it keeps a copy of the current header's
        /// values. On leaving edit it drops grid rows that have no matter code, from both grids. In
        /// both cases any open cell edit in the consumed-item grid is committed first.
        /// </summary>
        private void obneniaNavigator1_BeforeEditableChange(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (!obneniaNavigator1.Editable && bsFactor.Current != null)
            {
                // The copy is taken only when the current item is a row of the header table.
                if (dsProductFactor1.spProductFactor_Select.Contains((Product.Input.ds.dsProductFactor.spProductFactor_SelectRow)(bsFactor.Current as System.Data.DataRowView).Row))
                    FactorRowItemArrayBeforeEdit = (bsFactor.Current as System.Data.DataRowView).Row.ItemArray;
            }

            if (calvezaDatagrid1.Focused || calvezaDatagrid1.EditingControl != null)
            {
                calvezaDatagrid1.CurrentCell = null;
                nvgtrProductDetails.EndEdit();
            }

            // The cleanup below runs only when leaving edit mode.
            if (!obneniaNavigator1.Editable) return;

            // Rows are collected first and removed afterwards, because removing inside the index
            // loop would shift the indexes still to be visited. The Index check skips rows already
            // detached.
            System.Collections.ArrayList DRA = new ArrayList();
            for (int i = 0; i < calvezaDatagrid1.Rows.Count; i++)
            {
                if (calvezaDatagrid1[xMatterCodeDataGridViewTextBoxColumn.Index, i].Value.ToString() == "")
                    DRA.Add(calvezaDatagrid1.Rows[i]);
            }
            foreach (System.Windows.Forms.DataGridViewRow dr in DRA)
            {
                if (dr.Index > -1)
                    calvezaDatagrid1.Rows.Remove(dr);
            }

            var DRA2 = new ArrayList();
            for (int i = 0; i < dgvFactorDerives.Rows.Count; i++)
            {
                // In both grids the matter column sits in the second position, so either grid's
                // column index reaches it.
                if (dgvFactorDerives[xMatterCode.Index, i].Value.ToString() == "")
                    DRA2.Add(dgvFactorDerives.Rows[i]);
            }
            foreach (System.Windows.Forms.DataGridViewRow dr in DRA2)
            {
                if (dr.Index > -1)
                    dgvFactorDerives.Rows.Remove(dr);
            }
            if (calvezaDatagrid1.Focused || calvezaDatagrid1.EditingControl != null)
            {
                calvezaDatagrid1.CurrentCell = null;
                nvgtrProductDetails.EndEdit();
            }
        }

        /// <summary>
        /// Locks or unlocks the header controls and both line navigators together with the main
        /// navigator's edit state, then puts focus on the factor number.
        /// </summary>
        private void obneniaNavigator1_AfterEditableChanged(object sender, EventArgs e)
        {
            cmxProductCode.ReadOnly = dgvFactorDerives.ReadOnly
                = cmxPrdDepot.ReadOnly = tbPrice.ReadOnly = tbFactorNo.ReadOnly = tbExpense.ReadOnly
                 = tbDate.ReadOnly = cmxDepot.ReadOnly = tbAmount.ReadOnly = !obneniaNavigator1.Editable;

            nvgtrProductDrives.Editable = nvgtrProductDetails.Editable = obneniaNavigator1.Editable;
            tbDate.tbYear.ReadOnly = true;

            tbFactorNo.Select();
        }

        /// <summary>
        /// Runs before the navigator saves. The DVC checks can cancel the save, then totals are
        /// recomputed and all pending edits (lines before header) are committed, so UpdateAction
        /// sees the final values.
        /// </summary>
        private void obneniaNavigator1_BeforeSave(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (bsFactor.Current == null) return;
            Lib.Datum.SetDVC(DVCs, bsFactor, e);

            SetPrice();

            nvgtrProductDetails.EndEdit();
            nvgtrProductDrives.EndEdit();

            Navigator.EndEdit();
        }

        /// <summary>
        /// Change keys gathered from deletes and saves; UpdateAction passes the whole list to
        /// CalcProductFinishedPrice.
        /// </summary>
        System.Collections.ArrayList DetailsHasChange = new System.Collections.ArrayList();

        private void obneniaNavigator1_AfterSave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Points the four generated table adapters at the shared connection string before any fill
        /// runs.
        /// </summary>
        public override bool FillAction()
        {
            spProductFactorCostSharedTableAdapter.Connection.ConnectionString
                        = spProductFactor_SelectTableAdapter.Connection.ConnectionString
                        = spProductFactorDerives_SelectTableAdapter.Connection.ConnectionString
                        = spProductFactorDetails_SelectTableAdapter.Connection.ConnectionString
                           = Lib.Datum.Organ.ConnectionStr;

            return true;
        }

        /// <summary>
        /// Commits pending edits and writes the three tables, choosing the order from the header's
        /// state. First() throws if the header table is empty.
        /// </summary>
        public override bool UpdateAction(Lib.obneniaNavigator.CommandKind command)
        {
            bsFactor.EndEdit();
            bsFactorDetails.EndEdit();
            bsFactorDerives.EndEdit();

            var xFactorState = dsProductFactor1.spProductFactor_Select.First().RowState;
            // For a new header, the header row is written first so that its lines can refer to it.
            if (xFactorState == DataRowState.Added || xFactorState == DataRowState.Detached)
            {
                spProductFactor_SelectTableAdapter.Update(dsProductFactor1.spProductFactor_Select);
                spProductFactorDetails_SelectTableAdapter.Update(dsProductFactor1.spProductFactorDetails_Select);
                spProductFactorDerives_SelectTableAdapter.Update(dsProductFactor1.spProductFactorDerives_Select);
            }
            else
            {
                // For an existing header, lines are written before the header.
                spProductFactorDetails_SelectTableAdapter.Update(dsProductFactor1.spProductFactorDetails_Select);
                spProductFactorDerives_SelectTableAdapter.Update(dsProductFactor1.spProductFactorDerives_Select);
                spProductFactor_SelectTableAdapter.Update(dsProductFactor1.spProductFactor_Select);
            }

            // Outside inserts, a key with "*2" for matter and depot stands for the whole factor.
            // The calculation then runs over every key gathered so far.
            if (command != Lib.obneniaNavigator.CommandKind.Insert)
                DetailsHasChange.Add(Navigator["x_"] + "-*2-*2-2");
            Lib.DataTier.CalcProductFinishedPrice(DetailsHasChange, true);
            return true;
        }

        private void obneniaNavigator1_AfterInsert(object sender, EventArgs e)
        {
            tbFactorNo.Select();
        }

        /// <summary>
        /// Picks the first navigation code. When no factor key was given it is the open state's
        /// integer value, and when opened for insert with insert allowed it is 0. With a key given
        /// it stays 0, and GetX then uses that key.
        /// </summary>
        protected override void SetPositionWithKey()
        {
            int Key = 0;
            if (xCurFactor_ == "-2")
                Key = (int)xOpenState;
            if (xOpenState == OpenState.Start && Navigator.EnableInsert)
                Key = 0;
            Navigator.GetX(Key);
        }

        /// <summary>
        /// tbAleki is a one-character focus stop. Tabbing into it commits the header, validates,
        /// runs the DVC checks and, only if they pass, leaves edit mode.
        /// </summary>
        private void tbAleki_Enter(object sender, EventArgs e)
        {
            Navigator.EndEdit();
            if (!Navigator.Editable)
            {
                return;
            }

            Validate();
            var e1 = new System.ComponentModel.CancelEventArgs();
            Lib.Datum.SetDVC(DVCs, bsFactor, e1);
            if (e1.Cancel) return;

            Navigator.Editable = false;
        }

        /// <summary>
        /// Overhead typed by hand changes the total and unit cost, so they are recomputed after the
        /// field validates.
        /// </summary>
        private void tbExpense_Validated(object sender, EventArgs e)
        {
            if (!Navigator.Editable) return;
            if (bsFactor.Current == null) return;
            SetPrice();
        }

        /// <summary>
        /// tbAleki2 only passes focus on, backwards with Shift and forwards otherwise, so Tab steps
        /// out of the consumed-item grid.
        /// </summary>
        private void tbAleki2_Enter(object sender, EventArgs e)
        {
            if (Control.ModifierKeys == Keys.Shift)
                PreviousControl(tbAleki2);
            else
                NextControl(tbAleki2);
        }

        /// <summary>
        /// While browsing, a click in the recipe list jumps to the header whose x_ equals the
        /// clicked row's x_.
        /// </summary>
        private void calvezaDatagrid1_RowHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Mono moves these lists' position while the form is built, before Navigator is set.
            if (Navigator == null || Navigator.Editable) return;
            if (bsProductDetailsList.Current == null) return;
            // Find returns -1 when no header matches, and that value is passed to Position as is.
            bsFactor.Position = bsFactor.Find("x_", (bsProductDetailsList.Current as System.Data.DataRowView)["x_"]);

        }

        /// <summary>
        /// Keyboard moves in the recipe list go through the same jump.
        /// </summary>
        private void bsFactorList_PositionChanged(object sender, EventArgs e)
        {
            calvezaDatagrid1_RowHeaderMouseClick(sender, null);
        }

        /// <summary>
        /// Runs when the product picker is left in edit mode. If the product really changed, and
        /// the user does not decline the prompt shown while lines exist, the recipe is loaded into
        /// both lists. An empty choice or the same product leaves everything as it was.
        /// </summary>
        private void cmxProductName_Validating(object sender, CancelEventArgs e)
        {
            if (!Navigator.Editable) return;
            bsFactorDetails.EndEdit();
            string xOldProduct_ = "";
            if (bsProduct.Current != null)
                xOldProduct_ = (Navigator["xProduct_"]).ToString();

            object xCur = (sender as SelectProduct).SelectedValue;

            if ((xCur ?? DBNull.Value) == DBNull.Value) return;
            if (xOldProduct_ == xCur.ToString()) return;
            // The prompt is skipped when there are no lines to lose; declining puts the old
            // product back.
            if (bsFactorDetails.Count > 0 || bsFactorDerives.Count > 0)
            if (Lib.MsgLib.Question("آیا اقلام فاکتور متناسب با محصول انتخابی تغییر کند؟") == DialogResult.No)
            {
                (sender as SelectProduct).SelectedValue = xOldProduct_;
                return;
            }

            // The pick is in the row before InsertDetails (SetAmount) reads it.
            Navigator["xProduct_"] = xCur;
            bsFactor.EndEdit();
            InsertDetails(xCur);
        }

        /// <summary>
        /// Replaces both line lists with the recipe of NewProduct. Each line copies depot, matter,
        /// amount, label, price and unit, and its sum is price × amount (2500 × 4 = 10000).
        /// Overhead is the product's per-unit xExpense × quantity, rounded down, so 1250.5 × 3
        /// gives 3751. SetAmount then rescales the lines, and an error from the final commit is
        /// ignored.
        /// </summary>
        private void InsertDetails(object NewProduct)
        {
            // spGetProductPrice runs into a throwaway table, so its result set is not kept on the
            // form.
            if ((cmxProductCode.SelectedValue ?? DBNull.Value) != DBNull.Value)
                Datum.Transmit.Fill(sqldaSetProductPrice, new DataTable(),
                    new Datum.Organ.SqlInParameter[]
                    {
                        new Datum.Organ.SqlInParameter("@xDate", tbDate.Date),
                        new Datum.Organ.SqlInParameter("@xProduct_", NewProduct.ToString()),
                        new Datum.Organ.SqlInParameter("@xPeriod_", Util.xCurPeriod_.ToString()),
                        new Datum.Organ.SqlInParameter("@xUser_", Util.xCurUser_.ToString())
                    }, null, false);

            dsProductFactor1.spProductDetails_Select.Clear();
            Datum.Transmit.Fill(sqldaProductDetailsSelect, dsProductFactor1.spProductDetails_Select,
                new Datum.Organ.SqlInParameter[] { new Datum.Organ.SqlInParameter("@xProduct_", NewProduct.ToString()) }, null, false);

            // Existing consumed lines are removed before the recipe lines are added.
            foreach (object item in bsFactorDetails)
                bsFactorDetails.Remove(item);

            foreach (DataRow dr in dsProductFactor1.spProductDetails_Select.Rows)
            {
                // The new line becomes current (Mono's AddNew leaves the position where it was).
                bsFactorDetails.Position = bsFactorDetails.IndexOf(bsFactorDetails.AddNew());
                nvgtrProductDetails["xDepot_"] = dr["xDepot_"];
                // SetDepot also writes the depot's label and commits. It throws when the recipe
                // depot is missing from spDepot_Combo.
                SetDepot((int)dr["xDepot_"], nvgtrProductDetails);
                nvgtrProductDetails["xMatter_"] = dr["xMatter_"];
                nvgtrProductDetails["xAmount"] = dr["xAmount"];
                // Consumed lines show code and name merged; by-product lines below keep the plain
                // code.
                nvgtrProductDetails["xMatterCode"] = Util.GetMerge(dr["xMatterCode"].ToString(), dr["xMatterName"].ToString());
                nvgtrProductDetails["xMatterName"] = dr["xMatterName"];
                nvgtrProductDetails["xPrice"] = dr["xPrice"];
                // The line is tied to the header's current key, which is still unset on a header
                // not yet saved.
                nvgtrProductDetails["xProductFactor_"] = Navigator["x_"];

                decimal xPrice = 0;
                decimal xAmount = 0;
                decimal.TryParse(dr["xPrice"].ToString(), out xPrice);
                decimal.TryParse(dr["xAmount"].ToString(), out xAmount);
                nvgtrProductDetails["xSum"] = xPrice * xAmount;
                nvgtrProductDetails["xUnit_Name"] = dr["xUnit_Name"];
            }

            decimal xExpense = 0;
            // SelectedItem must hold a product row here; the callers reach this only with a
            // product selected.
            decimal.TryParse((cmxProductCode.SelectedItem as DataRowView).Row["xExpense"].ToString(), out xExpense);
            decimal xProductAmount = 0;
            // An empty or unparsable quantity counts as 0 here, which makes overhead 0, unlike
            // SetAmount, which uses 1.
            decimal.TryParse(tbAmount.Text, out xProductAmount);
            xExpense = Math.Floor(xExpense * xProductAmount);
            tbExpense.Price = xExpense.ToString();
            bsFactorDetails.EndEdit();

            dsProductFactor1.spProductDerives_Select.Clear();
            Datum.Transmit.Fill(sqldaProductDerives_Select, dsProductFactor1.spProductDerives_Select,
                new Datum.Organ.SqlInParameter[] { new Datum.Organ.SqlInParameter("@xProduct_", NewProduct.ToString()) }, null, false);

            foreach (object item in bsFactorDerives)
                bsFactorDerives.Remove(item);

            foreach (DataRow dr in dsProductFactor1.spProductDerives_Select.Rows)
            {
                bsFactorDerives.Position = bsFactorDerives.IndexOf(bsFactorDerives.AddNew());
                nvgtrProductDrives["xDepot_"] = dr["xDepot_"];
                SetDepot((int)dr["xDepot_"], nvgtrProductDrives);
                nvgtrProductDrives["xMatter_"] = dr["xMatter_"];
                nvgtrProductDrives["xAmount"] = dr["xAmount"];
                nvgtrProductDrives["xMatterCode"] = dr["xMatterCode"];
                nvgtrProductDrives["xMatterName"] = dr["xMatterName"];
                nvgtrProductDrives["xPrice"] = dr["xPrice"];
                nvgtrProductDrives["xProductFactor_"] = Navigator["x_"];

                decimal xPrice = 0;
                decimal xAmount = 0;
                decimal.TryParse(dr["xPrice"].ToString(), out xPrice);
                decimal.TryParse(dr["xAmount"].ToString(), out xAmount);
                nvgtrProductDrives["xSum"] = xPrice * xAmount;
                nvgtrProductDrives["xUnit_Name"] = dr["xUnit_Name"];
            }
            bsFactorDerives.EndEdit();

            // The amounts from the recipe are per product unit; SetAmount multiplies them by the
            // quantity and refreshes the totals.
            SetAmount();

            try
            {
                Navigator.EndEdit();
            }
            catch
            {
            }
        }

        /// <summary>
        /// A locked factor (xIsLocked reads as the text of true) gets a narrowed permission built
        /// from can. It keeps the show, insert and print flags and has false in the other two
        /// places. An unlocked factor gets can unchanged.
        /// </summary>
        private void obneniaNavigator1_OnPositionChange(object sender, EventArgs e)
        {
            if (bsFactor.Current != null) Navigator.CanUser = bool.TrueString == Navigator["xIsLocked"].ToString() ? new Lib.Permission.CanUser(can.CanShow, false, can.CanInsert, false,can.CanPrint) : can;
        }

        /// <summary>
        /// The grid that last took a cell. SetNames and SetMatterName write through the navigator
        /// that matches it.
        /// </summary>
        Components.obneniaDataGridView curDg = new Components.obneniaDataGridView();

        private void calvezaDatagrid1_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            curDg = calvezaDatagrid1;
        }

        /// <summary>
        /// Checks a consumed-item cell as it is left in edit mode. A depot code must exist in
        /// bsDepot; a matter code must exist in spMatter_Combo, and a new matter fills name, unit
        /// and price. Leaving amount or price recomputes the totals. A rejected code cancels the
        /// move and keeps the editor open.
        /// </summary>
        private void calvezaDatagrid1_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            if (!Navigator.Editable) return;
            if (calvezaDatagrid1.EditingControl == null) return;

            DataRow row = (bsFactorDetails[e.RowIndex] as DataRowView).Row;

            if (e.ColumnIndex == xDepotNo.Index)
            {
                if (calvezaDatagrid1.EditingControl.Text != "")
                {
                    // The lookup uses the code typed in the editor's text box, not the cell's
                    // merged label.
                    int I_ = bsDepot.Find("xDepotNo", (calvezaDatagrid1.EditingControl as obneniaDataGridViewTextAndButtonAndLabelEditingControl).textbox1.Text);
                    if (I_ == -1)
                    {
                        MsgLib.Alarm("کد انبار وارد شده صحیح نیست.");
                        e.Cancel = true;
                        return;
                    }

                    DataRow dr = (bsDepot[I_] as DataRowView).Row;
                    string x_ = dr["x_"].ToString();
                    row["xDepot_"] = x_;
                    row["xDepotNo"] = Util.GetMerge(dr["xDepotNo"].ToString(), dr["xDepot_Name"].ToString());
                    if (calvezaDatagrid1.EditingControl != null)
                    {
                        (calvezaDatagrid1.CurrentRow.Cells[xDepotNo.Index]).Value = Util.GetMerge(dr["xDepotNo"].ToString(), dr["xDepot_Name"].ToString());
                    }
                    return;
                }
                else if ((calvezaDatagrid1.EditingControl.Tag ?? "").ToString() == "EnterPressed")
                {
                    calvezaDatagrid1.EditingControl.Tag = "";
                    e.Cancel = true;
                    calvezaDatagrid1_OnKeyPlusPress(sender, null);
                    return;
                }
            }
            if (e.ColumnIndex == xMatterCode.Index)
            {
                int xOldV = -1;
                int.TryParse(nvgtrProductDetails["xMatter_"].ToString(), out xOldV);
                string xData = (calvezaDatagrid1.EditingControl as obneniaDataGridViewTextAndButtonAndLabelEditingControl).textbox1.Text;

                // The typed code is matched exactly, with single quotes doubled for the filter
                // expression.
                System.Data.DataRow[] drs = dsProductFactor1.spMatter_Combo.Select("xMatterCode = '" + xData.Replace("'", "''") + "'");

                // An empty code is accepted without change; an unknown non-empty code is rejected.
                if (drs.Length < 1)
                {
                    if (xData != "")
                    {
                        MsgLib.Alarm("کد کالای وارد شده وجود ندارد.");
                        e.Cancel = true;
                    }
                    return;
                }

                object xNewV = drs[0]["x_"];

                // Name, unit and price are fetched only when the matter key really changed.
                if (xOldV != (int)xNewV)
                {
                    nvgtrProductDetails["xMatter_"] = xNewV;
                    SetMatterName(new DataGridViewCellEventArgs(e.ColumnIndex, e.RowIndex));
                }
            }

            if (e.ColumnIndex == xAmountDataGridViewTextBoxColumn.Index || e.ColumnIndex == xPriceDataGridViewTextBoxColumn.Index)
            {
                SetPrice();
            }
        }

        /// <summary>
        /// Rescales both line lists to the product quantity in tbAmount and rebuilds the totals.
        /// Each line whose matter is in the recipe gets amount = recipe amount × quantity and sum =
        /// price × amount. For example 0.5 per unit × 40 = 20 and 20 × 3000 = 60000. Lines with no
        /// matching recipe matter are left as they are and are not counted.
        /// </summary>
        private void SetAmount()
        {
            // The recipe tables are loaded for the header's product only when empty, so GetX's
            // clearing makes them reload for the factor now shown.
            if (dsProductFactor1.spProductDetails_Select.Rows.Count < 1)
            {
                Datum.Transmit.Fill(sqldaProductDetailsSelect, dsProductFactor1.spProductDetails_Select,
                    new Datum.Organ.SqlInParameter[] { new Datum.Organ.SqlInParameter("@xProduct_", Navigator["xProduct_"].ToString()) }, null, false);
            }
            if (dsProductFactor1.spProductDerives_Select.Rows.Count < 1)
            {
                Datum.Transmit.Fill(sqldaProductDerives_Select, dsProductFactor1.spProductDerives_Select,
                    new Datum.Organ.SqlInParameter[] { new Datum.Organ.SqlInParameter("@xProduct_", Navigator["xProduct_"].ToString()) }, null, false);
            }

            decimal xPriceSum = 0;
            // CurrentRows leaves out deleted lines.
            foreach (DataRow dr in dsProductFactor1.spProductFactorDetails_Select.Select("", "", DataViewRowState.CurrentRows))
            {
                DataRow[] drs = dsProductFactor1.spProductDetails_Select.Select("xMatter_ =" + dr["xMatter_"]);
                if (drs.Length < 1) continue;

                decimal xPrice = 0;
                decimal xAmount = 0;
                decimal xCount = 0;
                decimal.TryParse(dr["xPrice"].ToString(), out xPrice);
                decimal.TryParse(drs[0]["xAmount"].ToString(), out xAmount);
                decimal.TryParse(tbAmount.Text, out xCount);
                dr["xAmount"] = xAmount * xCount;
                dr["xSum"] = xPrice * xAmount * xCount;
                xPriceSum += xPrice * xAmount * xCount;
            }
            bsFactorDetails.EndEdit();

            // By-product lines are rescaled the same way, but their sums are not added to the
            // factor's total.
            foreach (DataRow dr in dsProductFactor1.spProductFactorDerives_Select.Select("", "", DataViewRowState.CurrentRows))
            {
                DataRow[] drs = dsProductFactor1.spProductDerives_Select.Select("xMatter_ =" + dr["xMatter_"]);
                if (drs.Length < 1) continue;

                decimal xPrice = 0;
                decimal xAmount = 0;
                decimal xCount = 0;
                decimal.TryParse(dr["xPrice"].ToString(), out xPrice);
                decimal.TryParse(drs[0]["xAmount"].ToString(), out xAmount);
                decimal.TryParse(tbAmount.Text, out xCount);
                dr["xAmount"] = xAmount * xCount;
                dr["xSum"] = xPrice * xAmount * xCount;
            }
            bsFactorDerives.EndEdit();

            decimal xProductAmount;
            decimal.TryParse(tbAmount.Text, out xProductAmount);
            // A quantity of 0 is treated as 1, which keeps the division below defined.
            if (xProductAmount == 0) xProductAmount++;

            decimal xExpense = 0;
            decimal.TryParse((cmxProductCode.SelectedItem as DataRowView).Row["xExpense"].ToString(), out xExpense);
            // Overhead is the product's per-unit expense × quantity, rounded down. With 60000 in
            // lines and 250 × 40 = 10000 overhead, the total is 70000 and the unit cost is 70000 /
            // 40 = 1750.
            xExpense = Math.Floor(xExpense * xProductAmount);
            tbExpense.Price = xExpense.ToString();
            xPriceSum += xExpense;

            tbPrice.Price = Math.Floor(xPriceSum / xProductAmount).ToString();
            tbPriceSum.Price = xPriceSum.ToString();
        }

        /// <summary>
        /// Recomputes totals from the lines as they stand. For the current line in a focused or
        /// editing grid, its sum is rebuilt from price and amount, taking the editor's text for
        /// whichever of the two is being edited. Overhead is then read from tbExpense as entered,
        /// not recomputed from the product. By-product lines only get their current line's sum
        /// refreshed.
        /// </summary>
        private void SetPrice()
        {
            if (bsFactor.Current == null) return;
            // Totals are recomputed here while the consumed-item table has a row.
            if (dsProductFactor1.spProductFactorDetails_Select.Rows.Count > 0)
            {
                decimal xPrice = 0;
                decimal xAmount = 0;
                if (calvezaDatagrid1.Focused
                    || calvezaDatagrid1.EditingControl != null)
                {
                if (calvezaDatagrid1.EditingControl != null && calvezaDatagrid1.CurrentCell.ColumnIndex == xPriceDataGridViewTextBoxColumn.Index)
                    decimal.TryParse(calvezaDatagrid1.EditingControl.Text, out xPrice);
                else
                    decimal.TryParse((nvgtrProductDetails["xPrice"]).ToString(), out xPrice);


                if (calvezaDatagrid1.EditingControl != null && calvezaDatagrid1.CurrentCell.ColumnIndex == xAmountDataGridViewTextBoxColumn.Index)
                    decimal.TryParse(calvezaDatagrid1.EditingControl.Text, out xAmount);
                else
                    decimal.TryParse((nvgtrProductDetails["xAmount"]).ToString(), out xAmount);

                nvgtrProductDetails["xSum"] = xPrice * xAmount;

                }

                long xPriceSum = 0;
                long xSum;
                // Each line sum is parsed as a long; a sum that is not a whole number adds 0. The
                // unit cost is the total divided by the quantity (0 counts as 1), rounded down.
                foreach (System.Data.DataRowView drv in bsFactorDetails.List)
                {
                    long.TryParse(drv.Row["xSum"].ToString(), out xSum);
                    xPriceSum += xSum;
                }
                decimal xAmount2 = 0;
                decimal.TryParse(tbAmount.Text, out xAmount2);

                if (xAmount2 == 0) xAmount2++;

                long xExpense_ = 0;
                long.TryParse(tbExpense.Price, out xExpense_);

                xPriceSum += xExpense_;

                tbPrice.Price = Math.Floor(xPriceSum / xAmount2).ToString();
                tbPriceSum.Price = xPriceSum.ToString();
            }

            if (dsProductFactor1.spProductFactorDerives_Select.Rows.Count > 0)
            {
                decimal xPrice = 0;
                decimal xAmount = 0;
                if (dgvFactorDerives.Focused
                    || dgvFactorDerives.EditingControl != null)
                {
                    if (dgvFactorDerives.EditingControl != null && dgvFactorDerives.CurrentCell.ColumnIndex == xPriceDataGridViewTextBoxColumn1.Index)
                        decimal.TryParse(dgvFactorDerives.EditingControl.Text, out xPrice);
                    else
                        decimal.TryParse((nvgtrProductDrives["xPrice"]).ToString(), out xPrice);


                    if (dgvFactorDerives.EditingControl != null && dgvFactorDerives.CurrentCell.ColumnIndex == xAmountDataGridViewTextBoxColumn.Index)
                        decimal.TryParse(dgvFactorDerives.EditingControl.Text, out xAmount);
                    else
                        decimal.TryParse((nvgtrProductDrives["xAmount"]).ToString(), out xAmount);

                    nvgtrProductDrives["xSum"] = xPrice * xAmount;
                }
            }

        }

        /// <summary>
        /// Fills the matter key, merged code-and-name label, unit and current price into row
        /// RowIndex of the grid in curDg. The price comes from dbo.fGetMatterPrice for the period,
        /// matter, remain kind and factor date. First throws if the matter is not in
        /// spMatter_Combo.
        /// </summary>
        public void SetNames(int Matter_, int RowIndex)
        {
            Product.Input.ds.dsProductFactor.spMatter_ComboRow MatterRow = dsProductFactor1.spMatter_Combo.First(x => x.x_ == Matter_);

            if (curDg == calvezaDatagrid1)
                nvgtrProductDetails["xMatter_"] = (int)MatterRow["x_"];
            else
                nvgtrProductDrives["xMatter_"] = (int)MatterRow["x_"];

            // The consumed-item grid's column indexes are used for either grid; the by-product
            // grid has its matter, unit and price columns in the same positions.
            curDg[xMatterCode.Index, RowIndex].Value = Util.GetMerge(MatterRow["xMatterCode"].ToString(), MatterRow["xMatterName"].ToString());
            curDg[xUnit_Name.Index, RowIndex].Value = MatterRow["xUnit_Name"].ToString();

            string sql = "select dbo.fGetMatterPrice(" + Util.xCurPeriod_ + ", " + Matter_ + ", " + Util.xCalcMatterPriceRemainKind
                + ", '" + tbDate.Date.ToString().Replace("'", "''") + "')";
            DataTable dt = Lib.DataTier.GetTableData(sql, CommandType.Text);
            curDg[xPriceDataGridViewTextBoxColumn.Index, RowIndex].Value = dt.Rows[0][0];

            // While the matter cell is still being edited, the editor text is replaced too, so
            // ending the edit keeps the label.
            if (curDg.EditingControl != null && curDg.CurrentCell.ColumnIndex == xMatterCode.Index)
                curDg.EditingControl.Text = Util.GetMerge(MatterRow["xMatterCode"].ToString(), MatterRow["xMatterName"].ToString());
        }

        private void bsProductDerivesList_PositionChanged(object sender, EventArgs e)
        {
            dgvFactorDerives_RowHeaderMouseClick(sender, null);
        }

        /// <summary>
        /// The next factor number is placed as the column default before the navigator creates the
        /// row, so the new row starts with it.
        /// </summary>
        private void obneniaNavigator1_BeforeInsert(object sender, CancelEventArgs e)
        {
            dsProductFactor1.spProductFactor_Select.xNoColumn.DefaultValue = GetNewNo();
        }

        /// <summary>
        /// Asks the server for the next factor number for the current period, passing
        /// (int)Motion.Export as the second argument.
        /// </summary>
        private string GetNewNo()
        {
            string sql = "SELECT dbo.fGetProductFactorNewNo (" + Util.xCurPeriod_ + "," + (int)Motion.Export + ");";

            DataRow dr = Lib.DataTier.GetTableData(sql, CommandType.Text).Rows[0];
            return dr[0].ToString();
        }

        /// <summary>
        /// Opens the product form in state 1 and reloads the product list. While still editing, it
        /// selects the product with the largest key, taken to be the newest.
        /// </summary>
        private void cmxProductCode_OnF3(object sender, EventArgs e)
        {
            if (!Navigator.Editable) return;
            frmProduct frmP = new frmProduct();
            frmP._State = 1;
            frmP.ShowDialog();
            Navigator.RefreshTable("spProduct_Combo");
            if (!Navigator.Editable) return;
            string x_ = "";
            if (dsProductFactor1.spProduct_Combo.Count > 0)
            {
                x_ = dsProductFactor1.spProduct_Combo.Select("x_ = Max(x_)")[0]["x_"].ToString();

                cmxProductCode.SelectedValue = x_;
            }
        }

        /// <summary>
        /// Keeps the chosen sort in the user's settings; the constructor reads it back on the next
        /// open.
        /// </summary>
        private void obneniaNavigator1_OnSorting(object sender, EventArgs e)
        {
            Registery.UserRecord[Registery.UR.SortProductFactor] = Navigator.Sort;
        }

        /// <summary>
        /// Reloads the recipe for the product already chosen, replacing both line lists; it does
        /// nothing outside edit mode or without a product.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            if (!Navigator.Editable) return;
            object xCur = cmxProductCode.SelectedValue;
            if ((xCur ?? DBNull.Value) == DBNull.Value) return;
            InsertDetails(xCur);
        }

		/// <summary>
		/// Checks the pressed keys, with modifiers added, against this form's shortcuts before
		/// normal processing. A shortcut runs when its condition returns true. Failing that, it
		/// runs when its enable state allows the current edit mode. A shortcut that runs consumes
		/// the key.
		/// </summary>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			foreach (var item in this.PrivateShortcuts)
			{
				if ((ModifierKeys | keyData) == item.ShortCutKeys) {
					if (item.EnableCondition != null && item.EnableCondition())
					{
						item.Act(this, null);
						return true;
					}
					else
					if (item.EnableState == Lib.GeneralMenu.Enablity.Both
						|| item.EnableState == Lib.GeneralMenu.Enablity.Win && Navigator.Editable
						|| item.EnableState == Lib.GeneralMenu.Enablity.Web && !Navigator.Editable)
					{
						item.Act(this, null);
						return true;
					}
				}
			}
			return base.ProcessCmdKey(ref msg, keyData);
		}

        /// <summary>
        /// Marks the by-product grid as active for the shared matter helpers.
        /// </summary>
        private void dgvFactorDerives_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            curDg = dgvFactorDerives;
        }

        /// <summary>
        /// This is the by-product copy of the consumed-item cell check. Depot codes are looked up
        /// in bsDepot and matter codes in spMatter_Combo, with writes going through
        /// nvgtrProductDrives. Leaving amount or price recomputes the totals.
        /// </summary>
        private void dgvFactorDerives_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            if (!Navigator.Editable) return;
            if (dgvFactorDerives.EditingControl == null) return;

            DataRow row = (bsFactorDerives[e.RowIndex] as DataRowView).Row;

            if (e.ColumnIndex == xDepotDataGridViewTextBoxColumn.Index)
            {
                if (dgvFactorDerives.EditingControl.Text != "")
                {
                    int I_ = bsDepot.Find("xDepotNo", (dgvFactorDerives.EditingControl as obneniaDataGridViewTextAndButtonAndLabelEditingControl).textbox1.Text);
                    if (I_ == -1)
                    {
                        MsgLib.Alarm("کد انبار وارد شده صحیح نیست.");
                        e.Cancel = true;
                        return;
                    }
                    else
                    {
                        DataRow dr = (bsDepot[I_] as DataRowView).Row;
                        string x_ = dr["x_"].ToString();
                        row["xDepot_"] = x_;
                        row["xDepotNo"] = Util.GetMerge(dr["xDepotNo"].ToString(), dr["xDepot_Name"].ToString());
                        if (dgvFactorDerives.EditingControl != null)
                        {

                            (dgvFactorDerives.CurrentRow.Cells[xDepotNo.Index]).Value = Util.GetMerge(dr["xDepotNo"].ToString(), dr["xDepot_Name"].ToString());
                        }
                    }
                    return;
                }
                else if ((dgvFactorDerives.EditingControl.Tag ?? "").ToString() == "EnterPressed")
                {
                    dgvFactorDerives.EditingControl.Tag = "";
                    e.Cancel = true;
                    dgvFactorDerives_OnKeyPlusPress(sender, null);
                    return;
                }
            }
            if (e.ColumnIndex == xMatterCode.Index)
            {
                int xOldV = -1;
                int.TryParse(nvgtrProductDrives["xMatter_"].ToString(), out xOldV);
                string xData = (dgvFactorDerives.EditingControl as obneniaDataGridViewTextAndButtonAndLabelEditingControl).textbox1.Text;

                System.Data.DataRow[] drs = dsProductFactor1.spMatter_Combo.Select("xMatterCode = '" + xData.Replace("'", "''") + "'");

                if (drs.Length < 1)
                {
                    if (xData != "")
                    {
                        MsgLib.Alarm("کد کالای وارد شده وجود ندارد.");
                        e.Cancel = true;
                    }
                    return;
                }

                object xNewV = drs[0]["x_"];

                if (xOldV != (int)xNewV)
                {
                    nvgtrProductDrives["xMatter_"] = xNewV;
                    SetMatterName(new DataGridViewCellEventArgs(e.ColumnIndex, e.RowIndex));
                }
            }


            if (e.ColumnIndex == xAmountDataGridViewTextBoxColumn.Index || e.ColumnIndex == xPriceDataGridViewTextBoxColumn.Index)
            {
                SetPrice();
            }
        }

        /// <summary>
        /// Refreshes name, unit and price for the active grid's current matter, unless its key
        /// equals xCurMatter_ parsed as a number (0 when it does not parse).
        /// </summary>
        private void SetMatterName(DataGridViewCellEventArgs e)
        {
            int xValue = -1;
            if (curDg == calvezaDatagrid1)
                int.TryParse(nvgtrProductDetails["xMatter_"].ToString(), out xValue);
            else
                int.TryParse(nvgtrProductDrives["xMatter_"].ToString(), out xValue);

            int xOld = 0;
            if (xValue == (int.TryParse(xCurMatter_, out xOld) ? xOld : 0)) return;

            SetNames(xValue, e.RowIndex);
        }

        /// <summary>
        /// While browsing, a click in the by-product recipe list jumps to the header with the same
        /// x_, just as the consumed-item version does.
        /// </summary>
        private void dgvFactorDerives_RowHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (Navigator == null || Navigator.Editable) return;
            if (bsProductDerivesList.Current == null) return;
            bsFactor.Position = bsFactor.Find("x_", (bsProductDerivesList.Current as System.Data.DataRowView)["x_"]);
        }

        /// <summary>
        /// Opens the matter list in the matter column of the current consumed line during editing,
        /// preselecting the line's matter (-1 when none). On OK the matter list is reloaded, the
        /// picked key from frmMatterList._xMatter is written when not empty, and name, unit and
        /// price are filled in. Cancel changes nothing.
        /// </summary>
        private void calvezaDatagrid1_OnKeyPlusPress(object sender, KeyPressEventArgs e)
        {
            if (calvezaDatagrid1.CurrentCell.ColumnIndex != xMatterCode.Index) return;
            if (!Navigator.Editable) return;
            if (bsFactorDetails.Current == null) return;
            int xMatter = int.Parse(nvgtrProductDetails["xMatter_"] == DBNull.Value ? "-1" : nvgtrProductDetails["xMatter_"].ToString());

            frmMatterList frmN = new frmMatterList(xMatter);
            frmN.LoadedInFactor = true;
            frmN.OpenToInsertMatter = true;
            if (frmN.ShowDialog() == DialogResult.Cancel) return;
            Navigator.RefreshTable("spMatter_Combo");
            if (frmMatterList._xMatter.ToString() != "")
                nvgtrProductDetails["xMatter_"] = frmMatterList._xMatter.ToString();
            
            SetMatterName(new DataGridViewCellEventArgs(xMatterCode.Index, calvezaDatagrid1.CurrentRow.Index));
            bsFactorDetails.EndEdit();
        }

        /// <summary>
        /// This is the by-product copy of the matter picker, writing through nvgtrProductDrives.
        /// </summary>
        private void dgvFactorDerives_OnKeyPlusPress(object sender, KeyPressEventArgs e)
        {
            if (dgvFactorDerives.CurrentCell.ColumnIndex != xMatterCodeDataGridViewTextBoxColumn.Index) return;
            if (!Navigator.Editable) return;
            if (bsFactorDerives.Current == null) return;
            int xMatter = int.Parse(nvgtrProductDrives["xMatter_"] == DBNull.Value ? "-1" : nvgtrProductDrives["xMatter_"].ToString());

            frmMatterList frmN = new frmMatterList(xMatter);
            frmN.OpenToInsertMatter = true;
            frmN.LoadedInFactor = true;
            if (frmN.ShowDialog() == DialogResult.Cancel) return;
            Navigator.RefreshTable("spMatter_Combo");
            if (frmMatterList._xMatter.ToString() != "")
                nvgtrProductDrives["xMatter_"] = frmMatterList._xMatter.ToString();
            SetMatterName(new DataGridViewCellEventArgs(xMatterCodeDataGridViewTextBoxColumn.Index, dgvFactorDerives.CurrentRow.Index));
            bsFactorDerives.EndEdit();
        }

        void sqldaProductDetailsSelect_RowUpdated(object sender, SqlRowUpdatedEventArgs e)
        {
        }

        private void bsDepot_CurrentChanged(object sender, EventArgs e)
        {

        }

        void sqldaProductDerives_Select_RowUpdated(object sender, SqlRowUpdatedEventArgs e)
        {
        }

        private void groupBox1_Enter(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Shares the height between the consumed-item grid (row 2), the cost-shared panel (row 4)
        /// and the by-product panel (row 6). Counting the base row, 1 to 3 are open. With one open
        /// the grid gets 100 and the panels 0. With two, 50 each for the grid and the open panel.
        /// With all three, 34, 33 and 33. Open panels size by percent and closed ones size to their
        /// header.
        /// </summary>
        protected void SetHeight()
        {
            int _HeightState = 1;
            if (radCollapsiblePanel1.IsExpanded) _HeightState++;
            if (radCollapsiblePanel2.IsExpanded) _HeightState++;

            tableLayoutPanel1.RowStyles[2].Height = (_HeightState == 1 ? 100 : (_HeightState == 2 ? 50 : 34));
            tableLayoutPanel1.RowStyles[4].Height = _HeightState == 1 || !radCollapsiblePanel1.IsExpanded
                ? 0 : (_HeightState == 2
                ? 50
                : 33);
            tableLayoutPanel1.RowStyles[6].Height = _HeightState == 1 || !radCollapsiblePanel2.IsExpanded
                ? 0 : (_HeightState == 2
                ? 50
                : 33);

            if (radCollapsiblePanel1.IsExpanded)
            {
                tableLayoutPanel1.RowStyles[4].SizeType = SizeType.Percent;
            }
            else
                tableLayoutPanel1.RowStyles[4].SizeType = SizeType.AutoSize;

            if (radCollapsiblePanel2.IsExpanded)
                tableLayoutPanel1.RowStyles[6].SizeType = SizeType.Percent;
            else
                tableLayoutPanel1.RowStyles[6].SizeType = SizeType.AutoSize;
            tableLayoutPanel1.Refresh();
        }

        /// <summary>
        /// The Insert key adds a consumed line through the line navigator's insert handler. It acts
        /// only when the grid has focus or an open editor, and only in edit mode after any open
        /// edit is committed.
        /// </summary>
        void calvezaDatagrid1_OnKeyInsertPress(object sender, KeyPressEventArgs e)
        {
            if (!calvezaDatagrid1.Focused && calvezaDatagrid1.EditingControl == null) return;
            nvgtrProductDetails.EndEdit();
            if (!Navigator.Editable) return;
            nvgtrProductDetails.btnInsert_Click(new ToolStripButton(), e);
        }

        /// <summary>
        /// This is the by-product copy of the Insert key handler.
        /// </summary>
        void dgvFactorDerives_OnKeyInsertPress(object sender, KeyPressEventArgs e)
        {
            if (!dgvFactorDerives.Focused && dgvFactorDerives.EditingControl == null) return;
            nvgtrProductDrives.EndEdit();
            if (!Navigator.Editable) return;
            nvgtrProductDrives.btnInsert_Click(new ToolStripButton(), e);
        }

        /// <summary>
        /// Wired to both panels' Expanded and Collapsed events, so any change re-balances the rows.
        /// </summary>
        private void radCollapsiblePanel2_Expanded(object sender, EventArgs e)
        {
            SetHeight();
        }


        #region Private Fields...

        /// <summary>
        /// The header's values as they were when editing began, taken in BeforeEditableChange.
        /// </summary>
        private object[] FactorRowItemArrayBeforeEdit = null;

        #endregion


        /// <summary>
        /// Compared with the active line's matter key in SetMatterName; it is "" unless set
        /// elsewhere, which parses as nothing and is read as 0.
        /// </summary>
        string xCurMatter_ = "";

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the components container, which owns the binding sources created with it, then
        /// the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls, adapters and bindings. Header controls bind to columns of bsFactor.
        /// bsFactorDetails and bsFactorDerives follow bsFactor through the two foreign-key
        /// relations, so they show only the current factor's lines. The four generated table
        /// adapters clear their tables before each fill, and the handlers the code above depends on
        /// are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Lib.Permission.CanUser canUser1 = new Lib.Permission.CanUser();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmProductFactor));
            Lib.Permission.CanUser canUser2 = new Lib.Permission.CanUser();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            Lib.Permission.CanUser canUser3 = new Lib.Permission.CanUser();
            Lib.Permission.CanUser canUser4 = new Lib.Permission.CanUser();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.sqlConnection1 = new System.Data.SqlClient.SqlConnection();
            this.sqlDeleteCommand = new System.Data.SqlClient.SqlCommand();
            this.sqldaUser = new System.Data.SqlClient.SqlDataAdapter();
            this.sqlCommand3 = new System.Data.SqlClient.SqlCommand();
            this.obneniaNavigator1 = new Lib.obneniaNavigator();
            this.bsFactor = new System.Windows.Forms.BindingSource(this.components);
            this.dsProductFactor1 = new Product.Input.ds.dsProductFactor();
            this.btnInsertDetails = new System.Windows.Forms.ToolStripButton();
            this.nvgtrProductDetails = new Lib.obneniaNavigator();
            this.bsFactorDetails = new System.Windows.Forms.BindingSource(this.components);
            this.calvezaDatagrid1 = new Components.DataGridViewMrg();
            this.xDepotNo = new Components.obneniaDataGridViewTextAndButtonAndLabelColumn();
            this.xMatterCode = new Components.obneniaDataGridViewTextAndButtonAndLabelColumn();
            this.xAmountDataGridViewTextBoxColumn = new Components.obneniaDataGridViewTextBoxColumn();
            this.xUnit_Name = new Components.obneniaDataGridViewTextBoxColumn();
            this.xPriceDataGridViewTextBoxColumn = new Components.CalvezaDataGridViewPriceTextBoxColumn();
            this.xSumDataGridViewTextBoxColumn = new Components.CalvezaDataGridViewPriceTextBoxColumn();
            this.tbAleki2 = new System.Windows.Forms.TextBox();
            this.tbAmount = new Components.DecimalTextBox(this.components);
            this.tbAleki = new System.Windows.Forms.TextBox();
            this.sqldaProduct_Combo = new System.Data.SqlClient.SqlDataAdapter();
            this.sqlCommand1 = new System.Data.SqlClient.SqlCommand();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.radCollapsiblePanel2 = new Telerik.WinControls.UI.RadCollapsiblePanel();
            this.dgvFactorDerives = new Components.obneniaDataGridView();
            this.xDepotDataGridViewTextBoxColumn = new Components.obneniaDataGridViewTextAndButtonAndLabelColumn();
            this.xMatterCodeDataGridViewTextBoxColumn = new Components.obneniaDataGridViewTextAndButtonAndLabelColumn();
            this.xAmountDataGridViewTextBoxColumn1 = new Components.obneniaDataGridViewTextBoxColumn();
            this.xUnitNameDataGridViewTextBoxColumn = new Components.obneniaDataGridViewTextBoxColumn();
            this.xPriceDataGridViewTextBoxColumn1 = new Components.CalvezaDataGridViewPriceTextBoxColumn();
            this.xSumDataGridViewTextBoxColumn1 = new Components.CalvezaDataGridViewPriceTextBoxColumn();
            this.bsFactorDerives = new System.Windows.Forms.BindingSource(this.components);
            this.nvgtrProductDrives = new Lib.obneniaNavigator();
            this.radCollapsiblePanel1 = new Telerik.WinControls.UI.RadCollapsiblePanel();
            this.obneniaNavigator2 = new Lib.obneniaNavigator();
            this.dgvRequest = new Components.obneniaDataGridView();
            this.xDateDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.xCodeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.xCodeNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.xPriceDataGridViewTextBoxColumn2 = new Components.CalvezaDataGridViewPriceTextBoxColumn();
            this.bsProductCostShared = new System.Windows.Forms.BindingSource(this.components);
            this.groupBox1 = new System.Windows.Forms.Panel();
            this.cmxPrdDepot = new Accounting.SelectDepot();
            this.bsPrdDepot = new System.Windows.Forms.BindingSource(this.components);
            this.label14 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.cmxProductCode = new SelectProduct();
            this.label8 = new System.Windows.Forms.Label();
            this.tbDate = new Components.obneniaDateTextbox();
            this.cmxUser = new Components.obneniaComboBoxPro(this.components);
            this.bsUser = new System.Windows.Forms.BindingSource(this.components);
            this.tbFactorNo = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.chbCanRegSouDepotInDetails = new Components.CheckBox();
            this.cmxDepot = new Accounting.SelectDepot();
            this.bsDepot = new System.Windows.Forms.BindingSource(this.components);
            this.label7 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.calvezaPrice1 = new Components.CalvezaPrice();
            this.label9 = new System.Windows.Forms.Label();
            this.tbSumCostPrice = new Components.CalvezaPrice();
            this.label16 = new System.Windows.Forms.Label();
            this.tbExpense = new Components.CalvezaPrice();
            this.label13 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.tbPriceSum = new Components.CalvezaPrice();
            this.tbPrice = new Components.CalvezaPrice();
            this.label4 = new System.Windows.Forms.Label();
            this.bsProduct = new System.Windows.Forms.BindingSource(this.components);
            this.bsProductDetailsList = new System.Windows.Forms.BindingSource(this.components);
            this.sqldaDepot_Combo = new System.Data.SqlClient.SqlDataAdapter();
            this.sqlCommand2 = new System.Data.SqlClient.SqlCommand();
            this.sqldaProductDetailsSelect = new System.Data.SqlClient.SqlDataAdapter();
            this.sqlCommand4 = new System.Data.SqlClient.SqlCommand();
            this.sqldaSetProductPrice = new System.Data.SqlClient.SqlDataAdapter();
            this.sqlCommand5 = new System.Data.SqlClient.SqlCommand();
            this.bsDepot4D = new System.Windows.Forms.BindingSource(this.components);
            this.sqldaMatterCombo = new System.Data.SqlClient.SqlDataAdapter();
            this.sqlCommand11 = new System.Data.SqlClient.SqlCommand();
            this.bsMatter = new System.Windows.Forms.BindingSource(this.components);
            this.sqldaProductDerives_Select = new System.Data.SqlClient.SqlDataAdapter();
            this.sqlCommand16 = new System.Data.SqlClient.SqlCommand();
            this.bsProductDerivesList = new System.Windows.Forms.BindingSource(this.components);
            this.spProductFactor_SelectTableAdapter = new Product.Input.ds.dsProductFactorTableAdapters.spProductFactor_SelectTableAdapter();
            this.spProductFactorDetails_SelectTableAdapter = new Product.Input.ds.dsProductFactorTableAdapters.spProductFactorDetails_SelectTableAdapter();
            this.spProductFactorDerives_SelectTableAdapter = new Product.Input.ds.dsProductFactorTableAdapters.spProductFactorDerives_SelectTableAdapter();
            this.spProductFactorCostSharedTableAdapter = new Product.Input.ds.dsProductFactorTableAdapters.spProductFactorCostSharedTableAdapter();
            ((System.ComponentModel.ISupportInitialize)(this.obneniaNavigator1)).BeginInit();
            this.obneniaNavigator1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bsFactor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsProductFactor1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nvgtrProductDetails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsFactorDetails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.calvezaDatagrid1)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radCollapsiblePanel2)).BeginInit();
            this.radCollapsiblePanel2.PanelContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFactorDerives)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsFactorDerives)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nvgtrProductDrives)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radCollapsiblePanel1)).BeginInit();
            this.radCollapsiblePanel1.PanelContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.obneniaNavigator2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRequest)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsProductCostShared)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bsPrdDepot)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsUser)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bsDepot)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bsProduct)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsProductDetailsList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsDepot4D)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsMatter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsProductDerivesList)).BeginInit();
            this.SuspendLayout();
            // 
            // checkBox1
            // 
            this.checkBox1.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(126, 15);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(48, 26);
            this.checkBox1.TabIndex = 1000032;
            this.checkBox1.Text = "اصلاح";
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            this.openFileDialog1.RestoreDirectory = true;
            this.openFileDialog1.Title = "انتخاب تصویر";
            // 
            // sqlConnection1
            // 
            this.sqlConnection1.ConnectionString = "Data Source=.\\sql2008;Initial Catalog=_AccTreeCodingNew;Integrated Security=True";
            this.sqlConnection1.FireInfoMessageEventOnUserErrors = false;
            // 
            // sqlDeleteCommand
            // 
            this.sqlDeleteCommand.CommandText = "dbo.spProductFactor_Delete";
            this.sqlDeleteCommand.CommandType = System.Data.CommandType.StoredProcedure;
            this.sqlDeleteCommand.Connection = this.sqlConnection1;
            this.sqlDeleteCommand.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@RETURN_VALUE", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.ReturnValue, false, ((byte)(0)), ((byte)(0)), "", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@x_", System.Data.SqlDbType.Int, 4, "x_")});
            // 
            // sqldaUser
            // 
            this.sqldaUser.SelectCommand = this.sqlCommand3;
            this.sqldaUser.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "SecUser_Combo", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("x_", "x_"),
                        new System.Data.Common.DataColumnMapping("xUserName", "xUserName")})});
            // 
            // sqlCommand3
            // 
            this.sqlCommand3.CommandText = "dbo.SecUser_Combo";
            this.sqlCommand3.CommandType = System.Data.CommandType.StoredProcedure;
            this.sqlCommand3.Connection = this.sqlConnection1;
            this.sqlCommand3.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@RETURN_VALUE", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.ReturnValue, false, ((byte)(0)), ((byte)(0)), "", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@xWithAll", System.Data.SqlDbType.Int, 4)});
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
            this.obneniaNavigator1.Bindingsrc = this.bsFactor;
            this.obneniaNavigator1.btnInsertIsClickedNow = false;
            this.obneniaNavigator1.BtnPading = 0;
            this.obneniaNavigator1.ButtonsDisplayStyle = default(Lib.obneniaNavigator.NavigatorDisplayStyle);
            this.obneniaNavigator1.CanUser = canUser1;
            this.obneniaNavigator1.CheckBeforeArticlePermission = false;
            this.obneniaNavigator1.CheckDeleteLastArticle = null;
            this.obneniaNavigator1.CountItemFormat = " از ";
            this.obneniaNavigator1.Dock = System.Windows.Forms.DockStyle.None;
            this.obneniaNavigator1.ds = this.dsProductFactor1;
            this.obneniaNavigator1.Editable = false;
            this.obneniaNavigator1.EnableDelete = false;
            this.obneniaNavigator1.EnableEdit = false;
            this.obneniaNavigator1.EnableFirst = false;
            this.obneniaNavigator1.EnableInsert = false;
            this.obneniaNavigator1.EnableLast = false;
            this.obneniaNavigator1.EnableNext = false;
            this.obneniaNavigator1.EnableOnView = false;
            this.obneniaNavigator1.EnablePrevious = false;
            this.obneniaNavigator1.EnablePrint = true;
            this.obneniaNavigator1.EnableRefresh = false;
            this.obneniaNavigator1.EnableSave = false;
            this.obneniaNavigator1.ExportFilePath = null;
            this.obneniaNavigator1.ExportGridView = null;
            this.obneniaNavigator1.ExportKindFormat = default(Lib.obneniaNavigator.ExportKind);
            this.obneniaNavigator1.ExportRadGridView = null;
            this.obneniaNavigator1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.obneniaNavigator1.GridViewIsReadOnly = false;
            this.obneniaNavigator1.GripMargin = new System.Windows.Forms.Padding(0);
            this.obneniaNavigator1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.obneniaNavigator1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnInsertDetails});
            this.obneniaNavigator1.LableMessage = "";
            this.obneniaNavigator1.Location = new System.Drawing.Point(3, 5);
            this.obneniaNavigator1.MaintblName = null;
            this.obneniaNavigator1.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.obneniaNavigator1.Name = "obneniaNavigator1";
            this.obneniaNavigator1.NotWorkInGrid = false;
            this.obneniaNavigator1.nvgtrDetails = this.nvgtrProductDetails;
            this.obneniaNavigator1.PositionItem = null;
            this.obneniaNavigator1.RecordFarsi = "رکورد";
            this.obneniaNavigator1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.obneniaNavigator1.SelectPrintKey = null;
            this.obneniaNavigator1.ShowCount = true;
            this.obneniaNavigator1.ShowDelete = true;
            this.obneniaNavigator1.ShowEdit = true;
            this.obneniaNavigator1.ShowInsert = true;
            this.obneniaNavigator1.ShowIObuttons = Lib.obneniaNavigator.ShowIOKind.Show;
            this.obneniaNavigator1.ShowNavigationButtons = true;
            this.obneniaNavigator1.ShowPrint = true;
            this.obneniaNavigator1.ShowRefresh = true;
            this.obneniaNavigator1.ShowRepeat = false;
            this.obneniaNavigator1.ShowSave = true;
            this.obneniaNavigator1.ShowSearch = true;
            this.obneniaNavigator1.Size = new System.Drawing.Size(988, 25);
            this.obneniaNavigator1.Sort = "";
            this.obneniaNavigator1.State = Lib.obneniaNavigator.NavigatorState.Master;
            this.obneniaNavigator1.TabIndex = 0;
            this.obneniaNavigator1.Text = "bindingNavigator1";
            this.obneniaNavigator1.OnSorting += new System.EventHandler(this.obneniaNavigator1_OnSorting);
            this.obneniaNavigator1.BeforeSave += new System.ComponentModel.CancelEventHandler(this.obneniaNavigator1_BeforeSave);
            this.obneniaNavigator1.BeforeEditableChange += new System.ComponentModel.CancelEventHandler(this.obneniaNavigator1_BeforeEditableChange);
            this.obneniaNavigator1.BeforeInsert += new System.ComponentModel.CancelEventHandler(this.obneniaNavigator1_BeforeInsert);
            this.obneniaNavigator1.AfterDelete += new System.EventHandler(this.obneniaNavigator1_AfterSave);
            this.obneniaNavigator1.AfterEditableChange += new System.EventHandler(this.obneniaNavigator1_AfterEditableChanged);
            this.obneniaNavigator1.AfterSave += new System.EventHandler(this.obneniaNavigator1_AfterSave);
            this.obneniaNavigator1.OnPositionChange += new System.EventHandler(this.obneniaNavigator1_OnPositionChange);
            // 
            // bsFactor
            // 
            this.bsFactor.DataMember = "spProductFactor_Select";
            this.bsFactor.DataSource = this.dsProductFactor1;
            // 
            // dsProductFactor1
            // 
            this.dsProductFactor1.DataSetName = "dsProductFactor";
            this.dsProductFactor1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // btnInsertDetails
            // 
            this.btnInsertDetails.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.btnInsertDetails.AutoSize = false;
            this.btnInsertDetails.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnInsertDetails.Image = ((System.Drawing.Image)(resources.GetObject("btnInsertDetails.Image")));
            this.btnInsertDetails.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnInsertDetails.Name = "btnInsertDetails";
            this.btnInsertDetails.Size = new System.Drawing.Size(23, 22);
            this.btnInsertDetails.Tag = "Alt + F";
            this.btnInsertDetails.Text = "درج اقلام فاکتور تولید";
            this.btnInsertDetails.ToolTipText = "درج اقلام فاکتور تولید  Alt + F";
            this.btnInsertDetails.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // nvgtrProductDetails
            // 
            this.nvgtrProductDetails.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.nvgtrProductDetails.AddNewItem = null;
            this.nvgtrProductDetails.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.nvgtrProductDetails.AskBeforeSave = true;
            this.nvgtrProductDetails.AutoSaveAndInsertNewRowOnLastRow = false;
            this.nvgtrProductDetails.AutoSize = false;
            this.nvgtrProductDetails.Bindingsrc = this.bsFactorDetails;
            this.nvgtrProductDetails.btnInsertIsClickedNow = false;
            this.nvgtrProductDetails.BtnPading = 0;
            this.nvgtrProductDetails.ButtonsDisplayStyle = default(Lib.obneniaNavigator.NavigatorDisplayStyle);
            this.nvgtrProductDetails.CanUser = canUser2;
            this.nvgtrProductDetails.CheckBeforeArticlePermission = false;
            this.nvgtrProductDetails.CheckDeleteLastArticle = null;
            this.nvgtrProductDetails.CountItemFormat = " از ";
            this.nvgtrProductDetails.Dock = System.Windows.Forms.DockStyle.None;
            this.nvgtrProductDetails.ds = this.dsProductFactor1;
            this.nvgtrProductDetails.Editable = false;
            this.nvgtrProductDetails.EnableDelete = false;
            this.nvgtrProductDetails.EnableEdit = false;
            this.nvgtrProductDetails.EnableFirst = false;
            this.nvgtrProductDetails.EnableInsert = false;
            this.nvgtrProductDetails.EnableLast = false;
            this.nvgtrProductDetails.EnableNext = false;
            this.nvgtrProductDetails.EnableOnView = false;
            this.nvgtrProductDetails.EnablePrevious = false;
            this.nvgtrProductDetails.EnablePrint = true;
            this.nvgtrProductDetails.EnableRefresh = false;
            this.nvgtrProductDetails.EnableSave = false;
            this.nvgtrProductDetails.ExportFilePath = null;
            this.nvgtrProductDetails.ExportGridView = this.calvezaDatagrid1;
            this.nvgtrProductDetails.ExportKindFormat = default(Lib.obneniaNavigator.ExportKind);
            this.nvgtrProductDetails.ExportRadGridView = null;
            this.nvgtrProductDetails.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.nvgtrProductDetails.GridView = this.calvezaDatagrid1;
            this.nvgtrProductDetails.GridViewIsReadOnly = false;
            this.nvgtrProductDetails.GripMargin = new System.Windows.Forms.Padding(0);
            this.nvgtrProductDetails.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.nvgtrProductDetails.LableMessage = "";
            this.nvgtrProductDetails.Location = new System.Drawing.Point(3, 284);
            this.nvgtrProductDetails.MaintblName = null;
            this.nvgtrProductDetails.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.nvgtrProductDetails.Name = "nvgtrProductDetails";
            this.nvgtrProductDetails.NotWorkInGrid = false;
            this.nvgtrProductDetails.PositionItem = null;
            this.nvgtrProductDetails.RecordFarsi = "رکورد";
            this.nvgtrProductDetails.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.nvgtrProductDetails.SelectPrintKey = null;
            this.nvgtrProductDetails.ShowCount = true;
            this.nvgtrProductDetails.ShowDelete = true;
            this.nvgtrProductDetails.ShowEdit = false;
            this.nvgtrProductDetails.ShowInsert = true;
            this.nvgtrProductDetails.ShowIObuttons = Lib.obneniaNavigator.ShowIOKind.Show;
            this.nvgtrProductDetails.ShowNavigationButtons = true;
            this.nvgtrProductDetails.ShowPrint = false;
            this.nvgtrProductDetails.ShowRefresh = false;
            this.nvgtrProductDetails.ShowRepeat = false;
            this.nvgtrProductDetails.ShowSave = false;
            this.nvgtrProductDetails.ShowSearch = false;
            this.nvgtrProductDetails.Size = new System.Drawing.Size(988, 25);
            this.nvgtrProductDetails.Sort = "";
            this.nvgtrProductDetails.State = Lib.obneniaNavigator.NavigatorState.Detail;
            this.nvgtrProductDetails.TabIndex = 1000037;
            this.nvgtrProductDetails.Text = "bindingNavigator1";
            // 
            // bsFactorDetails
            // 
            this.bsFactorDetails.DataMember = "FK_spProductFactor_Select_spProductFactorDetails_Select";
            this.bsFactorDetails.DataSource = this.bsFactor;
            // 
            // calvezaDatagrid1
            // 
            this.calvezaDatagrid1.AllowUserToAddRows = false;
            this.calvezaDatagrid1.AllowUserToDeleteRows = false;
            this.calvezaDatagrid1.AllowUserToResizeRows = false;
            this.calvezaDatagrid1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.calvezaDatagrid1.AutoGenerateColumns = false;
            this.calvezaDatagrid1.AutoNavigateToNextControlOnLastRow = false;
            this.calvezaDatagrid1.AutoSizeHeight = false;
            this.calvezaDatagrid1.BackgroundColor = System.Drawing.SystemColors.ControlLight;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.BottomCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("B Yekan", 10F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.calvezaDatagrid1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.calvezaDatagrid1.ColumnHeadersHeight = 30;
            this.calvezaDatagrid1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.xDepotNo,
            this.xMatterCode,
            this.xAmountDataGridViewTextBoxColumn,
            this.xUnit_Name,
            this.xPriceDataGridViewTextBoxColumn,
            this.xSumDataGridViewTextBoxColumn});
            this.calvezaDatagrid1.DataSource = this.bsFactorDetails;
            this.calvezaDatagrid1.DeSelectAfterLostFocus = false;
            this.calvezaDatagrid1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.calvezaDatagrid1.Font = new System.Drawing.Font("B Yekan", 10F);
            this.calvezaDatagrid1.HandleInputKeyInEditingControl = true;
            this.calvezaDatagrid1.Location = new System.Drawing.Point(3, 55);
            this.calvezaDatagrid1.MergedColomns = null;
            this.calvezaDatagrid1.Name = "calvezaDatagrid1";
            this.calvezaDatagrid1.NextControl = this.tbAleki2;
            this.calvezaDatagrid1.PerControl = this.tbAmount;
            this.calvezaDatagrid1.ReadOnly = true;
            this.calvezaDatagrid1.RowHeadersWidth = 40;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.calvezaDatagrid1.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.calvezaDatagrid1.RowTemplate.Height = 26;
            this.calvezaDatagrid1.Size = new System.Drawing.Size(985, 111);
            this.calvezaDatagrid1.TabIndex = 3;
            this.calvezaDatagrid1.OnKeyPlusPress += new System.Windows.Forms.KeyPressEventHandler(this.calvezaDatagrid1_OnKeyPlusPress);
            this.calvezaDatagrid1.OnKeyInsertPress += new System.Windows.Forms.KeyPressEventHandler(this.calvezaDatagrid1_OnKeyInsertPress);
            this.calvezaDatagrid1.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.calvezaDatagrid1_CellEnter);
            this.calvezaDatagrid1.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.calvezaDatagrid1_CellValidating);
            // 
            // xDepotNo
            // 
            this.xDepotNo.AllowLeftEmpty = false;
            this.xDepotNo.ButtonText = "";
            this.xDepotNo.ButtonWidth = 25;
            this.xDepotNo.CellKeyPress = CMP.CellKeyPress.None;
            this.xDepotNo.DataPropertyName = "xDepotNo";
            this.xDepotNo.HeaderText = "xDepotNo";
            this.xDepotNo.LabelColor = System.Drawing.Color.Empty;
            this.xDepotNo.LabelFont = null;
            this.xDepotNo.Name = "xDepotNo";
            this.xDepotNo.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.xDepotNo.SideStyle = default(Components.TextAndButtonAndLabelControl.CSStyle);
            this.xDepotNo.TextBoxWidth = 30;
            // 
            // xMatterCode
            // 
            this.xMatterCode.AllowLeftEmpty = false;
            this.xMatterCode.ButtonText = "";
            this.xMatterCode.ButtonWidth = 0;
            this.xMatterCode.CellKeyPress = CMP.CellKeyPress.None;
            this.xMatterCode.DataPropertyName = "xMatterCode";
            this.xMatterCode.HeaderText = "xMatterCode";
            this.xMatterCode.LabelColor = System.Drawing.Color.Empty;
            this.xMatterCode.LabelFont = null;
            this.xMatterCode.Name = "xMatterCode";
            this.xMatterCode.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.xMatterCode.SideStyle = default(Components.TextAndButtonAndLabelControl.CSStyle);
            this.xMatterCode.TextBoxWidth = 120;
            // 
            // xAmountDataGridViewTextBoxColumn
            // 
            this.xAmountDataGridViewTextBoxColumn.CellKeyPress = CMP.CellKeyPress.None;
            this.xAmountDataGridViewTextBoxColumn.DataPropertyName = "xAmount";
            this.xAmountDataGridViewTextBoxColumn.HeaderText = "xAmount";
            this.xAmountDataGridViewTextBoxColumn.Name = "xAmountDataGridViewTextBoxColumn";
            this.xAmountDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.xAmountDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // xUnit_Name
            // 
            this.xUnit_Name.CellKeyPress = CMP.CellKeyPress.None;
            this.xUnit_Name.DataPropertyName = "xUnit_Name";
            this.xUnit_Name.HeaderText = "xUnit_Name";
            this.xUnit_Name.Name = "xUnit_Name";
            // 
            // xPriceDataGridViewTextBoxColumn
            // 
            this.xPriceDataGridViewTextBoxColumn.CellKeyPress = CMP.CellKeyPress.None;
            this.xPriceDataGridViewTextBoxColumn.DataPropertyName = "xPrice";
            this.xPriceDataGridViewTextBoxColumn.HeaderText = "xPrice";
            this.xPriceDataGridViewTextBoxColumn.Name = "xPriceDataGridViewTextBoxColumn";
            this.xPriceDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.xPriceDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.xPriceDataGridViewTextBoxColumn.UseStarCaracter = false;
            // 
            // xSumDataGridViewTextBoxColumn
            // 
            this.xSumDataGridViewTextBoxColumn.CellKeyPress = CMP.CellKeyPress.None;
            this.xSumDataGridViewTextBoxColumn.DataPropertyName = "xSum";
            this.xSumDataGridViewTextBoxColumn.HeaderText = "xSum";
            this.xSumDataGridViewTextBoxColumn.Name = "xSumDataGridViewTextBoxColumn";
            this.xSumDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.xSumDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.xSumDataGridViewTextBoxColumn.UseStarCaracter = false;
            // 
            // tbAleki2
            // 
            this.tbAleki2.Font = new System.Drawing.Font("B Yekan", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.tbAleki2.ForeColor = System.Drawing.Color.Black;
            this.tbAleki2.Location = new System.Drawing.Point(440, 54);
            this.tbAleki2.Name = "tbAleki2";
            this.tbAleki2.Size = new System.Drawing.Size(13, 28);
            this.tbAleki2.TabIndex = 1000034;
            this.tbAleki2.Enter += new System.EventHandler(this.tbAleki2_Enter);
            // 
            // tbAmount
            // 
            this.tbAmount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tbAmount.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsFactor, "xAmount", true));
            this.tbAmount.Font = new System.Drawing.Font("B Yekan", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.tbAmount.ForeColor = System.Drawing.Color.Black;
            this.tbAmount.Location = new System.Drawing.Point(362, 37);
            this.tbAmount.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tbAmount.Name = "tbAmount";
            this.tbAmount.Size = new System.Drawing.Size(105, 28);
            this.tbAmount.TabIndex = 6;
            // 
            // tbAleki
            // 
            this.tbAleki.Font = new System.Drawing.Font("B Yekan", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.tbAleki.ForeColor = System.Drawing.Color.Black;
            this.tbAleki.Location = new System.Drawing.Point(119, 200);
            this.tbAleki.Name = "tbAleki";
            this.tbAleki.Size = new System.Drawing.Size(13, 28);
            this.tbAleki.TabIndex = 1000027;
            this.tbAleki.Enter += new System.EventHandler(this.tbAleki_Enter);
            // 
            // sqldaProduct_Combo
            // 
            this.sqldaProduct_Combo.SelectCommand = this.sqlCommand1;
            this.sqldaProduct_Combo.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "spProduct_Combo", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("x_", "x_"),
                        new System.Data.Common.DataColumnMapping("xMatter_", "xMatter_"),
                        new System.Data.Common.DataColumnMapping("xMatterCode", "xMatterCode"),
                        new System.Data.Common.DataColumnMapping("xMatterName", "xMatterName"),
                        new System.Data.Common.DataColumnMapping("xFinalValue", "xFinalValue"),
                        new System.Data.Common.DataColumnMapping("xPackageCount", "xPackageCount"),
                        new System.Data.Common.DataColumnMapping("xExpense", "xExpense")})});
            // 
            // sqlCommand1
            // 
            this.sqlCommand1.CommandText = "dbo.spProduct_Combo";
            this.sqlCommand1.CommandType = System.Data.CommandType.StoredProcedure;
            this.sqlCommand1.Connection = this.sqlConnection1;
            this.sqlCommand1.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@RETURN_VALUE", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.ReturnValue, false, ((byte)(0)), ((byte)(0)), "", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@xWithAll", System.Data.SqlDbType.Int, 4),
            new System.Data.SqlClient.SqlParameter("@xWithNull", System.Data.SqlDbType.Int, 4)});
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.radCollapsiblePanel2, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.nvgtrProductDetails, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.radCollapsiblePanel1, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.groupBox1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.groupBox2, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.obneniaNavigator1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel2, 0, 5);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Font = new System.Drawing.Font("B Yekan", 10F);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 8;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 72F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(994, 670);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // radCollapsiblePanel2
            // 
            this.radCollapsiblePanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radCollapsiblePanel2.EnableAnimation = false;
            this.radCollapsiblePanel2.EnableGestures = false;
            this.radCollapsiblePanel2.ExpandDirection = Telerik.WinControls.UI.RadDirection.Up;
            this.radCollapsiblePanel2.Font = new System.Drawing.Font("B Yekan", 10F);
            this.radCollapsiblePanel2.HeaderText = "مشتقات تولید";
            this.radCollapsiblePanel2.Location = new System.Drawing.Point(3, 558);
            this.radCollapsiblePanel2.Name = "radCollapsiblePanel2";
            this.radCollapsiblePanel2.OwnerBoundsCache = new System.Drawing.Rectangle(0, 0, 988, 194);
            // 
            // radCollapsiblePanel2.PanelContainer
            // 
            this.radCollapsiblePanel2.PanelContainer.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.radCollapsiblePanel2.PanelContainer.Controls.Add(this.dgvFactorDerives);
            this.radCollapsiblePanel2.PanelContainer.Controls.Add(this.nvgtrProductDrives);
            this.radCollapsiblePanel2.PanelContainer.Font = new System.Drawing.Font("B Yekan", 10F);
            this.radCollapsiblePanel2.PanelContainer.Size = new System.Drawing.Size(986, 77);
            this.radCollapsiblePanel2.RootElement.MinSize = new System.Drawing.Size(0, 0);
            this.radCollapsiblePanel2.Size = new System.Drawing.Size(988, 108);
            this.radCollapsiblePanel2.TabIndex = 1000052;
            this.radCollapsiblePanel2.Expanded += new System.EventHandler(this.radCollapsiblePanel2_Expanded);
            this.radCollapsiblePanel2.Collapsed += new System.EventHandler(this.radCollapsiblePanel2_Expanded);
            // 
            // dgvFactorDerives
            // 
            this.dgvFactorDerives.AllowUserToAddRows = false;
            this.dgvFactorDerives.AllowUserToDeleteRows = false;
            this.dgvFactorDerives.AllowUserToResizeRows = false;
            this.dgvFactorDerives.AutoGenerateColumns = false;
            this.dgvFactorDerives.AutoNavigateToNextControlOnLastRow = false;
            this.dgvFactorDerives.AutoSizeHeight = false;
            this.dgvFactorDerives.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dgvFactorDerives.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.xDepotDataGridViewTextBoxColumn,
            this.xMatterCodeDataGridViewTextBoxColumn,
            this.xAmountDataGridViewTextBoxColumn1,
            this.xUnitNameDataGridViewTextBoxColumn,
            this.xPriceDataGridViewTextBoxColumn1,
            this.xSumDataGridViewTextBoxColumn1});
            this.dgvFactorDerives.DataSource = this.bsFactorDerives;
            this.dgvFactorDerives.DeSelectAfterLostFocus = false;
            this.dgvFactorDerives.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvFactorDerives.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dgvFactorDerives.Font = new System.Drawing.Font("B Yekan", 10F);
            this.dgvFactorDerives.HandleInputKeyInEditingControl = true;
            this.dgvFactorDerives.Location = new System.Drawing.Point(0, 0);
            this.dgvFactorDerives.Name = "dgvFactorDerives";
            this.dgvFactorDerives.NextControl = null;
            this.dgvFactorDerives.PerControl = null;
            this.dgvFactorDerives.RowHeadersWidth = 40;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.dgvFactorDerives.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvFactorDerives.RowTemplate.Height = 26;
            this.dgvFactorDerives.Size = new System.Drawing.Size(986, 52);
            this.dgvFactorDerives.TabIndex = 3;
            this.dgvFactorDerives.OnKeyPlusPress += new System.Windows.Forms.KeyPressEventHandler(this.dgvFactorDerives_OnKeyPlusPress);
            this.dgvFactorDerives.OnKeyInsertPress += new System.Windows.Forms.KeyPressEventHandler(this.dgvFactorDerives_OnKeyInsertPress);
            this.dgvFactorDerives.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvFactorDerives_CellEnter);
            this.dgvFactorDerives.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dgvFactorDerives_CellValidating);
            // 
            // xDepotDataGridViewTextBoxColumn
            // 
            this.xDepotDataGridViewTextBoxColumn.AllowLeftEmpty = false;
            this.xDepotDataGridViewTextBoxColumn.ButtonText = "";
            this.xDepotDataGridViewTextBoxColumn.ButtonWidth = 0;
            this.xDepotDataGridViewTextBoxColumn.CellKeyPress = CMP.CellKeyPress.None;
            this.xDepotDataGridViewTextBoxColumn.DataPropertyName = "xDepotNo";
            this.xDepotDataGridViewTextBoxColumn.HeaderText = "xDepot_";
            this.xDepotDataGridViewTextBoxColumn.LabelColor = System.Drawing.Color.Empty;
            this.xDepotDataGridViewTextBoxColumn.LabelFont = null;
            this.xDepotDataGridViewTextBoxColumn.Name = "xDepotDataGridViewTextBoxColumn";
            this.xDepotDataGridViewTextBoxColumn.SideStyle = default(Components.TextAndButtonAndLabelControl.CSStyle);
            this.xDepotDataGridViewTextBoxColumn.TextBoxWidth = 50;
            // 
            // xMatterCodeDataGridViewTextBoxColumn
            // 
            this.xMatterCodeDataGridViewTextBoxColumn.AllowLeftEmpty = false;
            this.xMatterCodeDataGridViewTextBoxColumn.ButtonText = "";
            this.xMatterCodeDataGridViewTextBoxColumn.ButtonWidth = 0;
            this.xMatterCodeDataGridViewTextBoxColumn.CellKeyPress = CMP.CellKeyPress.None;
            this.xMatterCodeDataGridViewTextBoxColumn.DataPropertyName = "xMatterCode";
            this.xMatterCodeDataGridViewTextBoxColumn.HeaderText = "xMatterCode";
            this.xMatterCodeDataGridViewTextBoxColumn.LabelColor = System.Drawing.Color.Empty;
            this.xMatterCodeDataGridViewTextBoxColumn.LabelFont = null;
            this.xMatterCodeDataGridViewTextBoxColumn.Name = "xMatterCodeDataGridViewTextBoxColumn";
            this.xMatterCodeDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.xMatterCodeDataGridViewTextBoxColumn.SideStyle = default(Components.TextAndButtonAndLabelControl.CSStyle);
            this.xMatterCodeDataGridViewTextBoxColumn.TextBoxWidth = 100;
            // 
            // xAmountDataGridViewTextBoxColumn1
            // 
            this.xAmountDataGridViewTextBoxColumn1.CellKeyPress = CMP.CellKeyPress.None;
            this.xAmountDataGridViewTextBoxColumn1.DataPropertyName = "xAmount";
            this.xAmountDataGridViewTextBoxColumn1.HeaderText = "xAmount";
            this.xAmountDataGridViewTextBoxColumn1.Name = "xAmountDataGridViewTextBoxColumn1";
            // 
            // xUnitNameDataGridViewTextBoxColumn
            // 
            this.xUnitNameDataGridViewTextBoxColumn.CellKeyPress = CMP.CellKeyPress.None;
            this.xUnitNameDataGridViewTextBoxColumn.DataPropertyName = "xUnit_Name";
            this.xUnitNameDataGridViewTextBoxColumn.HeaderText = "xUnit_Name";
            this.xUnitNameDataGridViewTextBoxColumn.Name = "xUnitNameDataGridViewTextBoxColumn";
            // 
            // xPriceDataGridViewTextBoxColumn1
            // 
            this.xPriceDataGridViewTextBoxColumn1.CellKeyPress = CMP.CellKeyPress.None;
            this.xPriceDataGridViewTextBoxColumn1.DataPropertyName = "xPrice";
            this.xPriceDataGridViewTextBoxColumn1.HeaderText = "xPrice";
            this.xPriceDataGridViewTextBoxColumn1.Name = "xPriceDataGridViewTextBoxColumn1";
            this.xPriceDataGridViewTextBoxColumn1.UseStarCaracter = false;
            // 
            // xSumDataGridViewTextBoxColumn1
            // 
            this.xSumDataGridViewTextBoxColumn1.CellKeyPress = CMP.CellKeyPress.None;
            this.xSumDataGridViewTextBoxColumn1.DataPropertyName = "xSum";
            this.xSumDataGridViewTextBoxColumn1.HeaderText = "xSum";
            this.xSumDataGridViewTextBoxColumn1.Name = "xSumDataGridViewTextBoxColumn1";
            this.xSumDataGridViewTextBoxColumn1.UseStarCaracter = false;
            // 
            // bsFactorDerives
            // 
            this.bsFactorDerives.DataMember = "FK_spProductFactor_Select_spProductFactorDerives_Select";
            this.bsFactorDerives.DataSource = this.bsFactor;
            // 
            // nvgtrProductDrives
            // 
            this.nvgtrProductDrives.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.nvgtrProductDrives.AddNewItem = null;
            this.nvgtrProductDrives.AskBeforeSave = true;
            this.nvgtrProductDrives.AutoSaveAndInsertNewRowOnLastRow = false;
            this.nvgtrProductDrives.AutoSize = false;
            this.nvgtrProductDrives.Bindingsrc = this.bsFactorDerives;
            this.nvgtrProductDrives.btnInsertIsClickedNow = false;
            this.nvgtrProductDrives.BtnPading = 0;
            this.nvgtrProductDrives.ButtonsDisplayStyle = default(Lib.obneniaNavigator.NavigatorDisplayStyle);
            this.nvgtrProductDrives.CanUser = canUser3;
            this.nvgtrProductDrives.CheckBeforeArticlePermission = false;
            this.nvgtrProductDrives.CheckDeleteLastArticle = null;
            this.nvgtrProductDrives.CountItemFormat = " از ";
            this.nvgtrProductDrives.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.nvgtrProductDrives.ds = this.dsProductFactor1;
            this.nvgtrProductDrives.Editable = false;
            this.nvgtrProductDrives.EnableDelete = false;
            this.nvgtrProductDrives.EnableEdit = false;
            this.nvgtrProductDrives.EnableFirst = false;
            this.nvgtrProductDrives.EnableInsert = false;
            this.nvgtrProductDrives.EnableLast = false;
            this.nvgtrProductDrives.EnableNext = false;
            this.nvgtrProductDrives.EnableOnView = false;
            this.nvgtrProductDrives.EnablePrevious = false;
            this.nvgtrProductDrives.EnablePrint = true;
            this.nvgtrProductDrives.EnableRefresh = false;
            this.nvgtrProductDrives.EnableSave = false;
            this.nvgtrProductDrives.ExportFilePath = null;
            this.nvgtrProductDrives.ExportGridView = this.dgvFactorDerives;
            this.nvgtrProductDrives.ExportKindFormat = default(Lib.obneniaNavigator.ExportKind);
            this.nvgtrProductDrives.ExportRadGridView = null;
            this.nvgtrProductDrives.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.nvgtrProductDrives.GridView = this.dgvFactorDerives;
            this.nvgtrProductDrives.GridViewIsReadOnly = false;
            this.nvgtrProductDrives.GripMargin = new System.Windows.Forms.Padding(0);
            this.nvgtrProductDrives.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.nvgtrProductDrives.LableMessage = "";
            this.nvgtrProductDrives.Location = new System.Drawing.Point(0, 52);
            this.nvgtrProductDrives.MaintblName = null;
            this.nvgtrProductDrives.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.nvgtrProductDrives.Name = "nvgtrProductDrives";
            this.nvgtrProductDrives.NotWorkInGrid = false;
            this.nvgtrProductDrives.PositionItem = null;
            this.nvgtrProductDrives.RecordFarsi = "رکورد";
            this.nvgtrProductDrives.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.nvgtrProductDrives.SelectPrintKey = null;
            this.nvgtrProductDrives.ShowCount = true;
            this.nvgtrProductDrives.ShowDelete = true;
            this.nvgtrProductDrives.ShowEdit = false;
            this.nvgtrProductDrives.ShowInsert = true;
            this.nvgtrProductDrives.ShowIObuttons = Lib.obneniaNavigator.ShowIOKind.Show;
            this.nvgtrProductDrives.ShowNavigationButtons = true;
            this.nvgtrProductDrives.ShowPrint = false;
            this.nvgtrProductDrives.ShowRefresh = false;
            this.nvgtrProductDrives.ShowRepeat = false;
            this.nvgtrProductDrives.ShowSave = false;
            this.nvgtrProductDrives.ShowSearch = false;
            this.nvgtrProductDrives.Size = new System.Drawing.Size(986, 25);
            this.nvgtrProductDrives.Sort = "";
            this.nvgtrProductDrives.State = Lib.obneniaNavigator.NavigatorState.Detail;
            this.nvgtrProductDrives.TabIndex = 1000048;
            this.nvgtrProductDrives.Text = "bindingNavigator1";
            // 
            // radCollapsiblePanel1
            // 
            this.radCollapsiblePanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radCollapsiblePanel1.EnableAnimation = false;
            this.radCollapsiblePanel1.EnableGestures = false;
            this.radCollapsiblePanel1.ExpandDirection = Telerik.WinControls.UI.RadDirection.Up;
            this.radCollapsiblePanel1.Font = new System.Drawing.Font("B Yekan", 10F);
            this.radCollapsiblePanel1.HeaderText = "هزینه های تسهیم شده";
            this.radCollapsiblePanel1.Location = new System.Drawing.Point(3, 317);
            this.radCollapsiblePanel1.Name = "radCollapsiblePanel1";
            this.radCollapsiblePanel1.OwnerBoundsCache = new System.Drawing.Rectangle(0, 0, 988, 194);
            // 
            // radCollapsiblePanel1.PanelContainer
            // 
            this.radCollapsiblePanel1.PanelContainer.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.radCollapsiblePanel1.PanelContainer.Controls.Add(this.obneniaNavigator2);
            this.radCollapsiblePanel1.PanelContainer.Controls.Add(this.dgvRequest);
            this.radCollapsiblePanel1.PanelContainer.Font = new System.Drawing.Font("B Yekan", 10F);
            this.radCollapsiblePanel1.PanelContainer.Size = new System.Drawing.Size(986, 133);
            this.radCollapsiblePanel1.RootElement.MinSize = new System.Drawing.Size(0, 0);
            this.radCollapsiblePanel1.Size = new System.Drawing.Size(988, 164);
            this.radCollapsiblePanel1.TabIndex = 1000051;
            this.radCollapsiblePanel1.Expanded += new System.EventHandler(this.radCollapsiblePanel2_Expanded);
            this.radCollapsiblePanel1.Collapsed += new System.EventHandler(this.radCollapsiblePanel2_Expanded);
            // 
            // obneniaNavigator2
            // 
            this.obneniaNavigator2.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.obneniaNavigator2.AddNewItem = null;
            this.obneniaNavigator2.AskBeforeSave = true;
            this.obneniaNavigator2.AutoSaveAndInsertNewRowOnLastRow = false;
            this.obneniaNavigator2.AutoSize = false;
            this.obneniaNavigator2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.obneniaNavigator2.btnInsertIsClickedNow = false;
            this.obneniaNavigator2.BtnPading = 0;
            this.obneniaNavigator2.ButtonsDisplayStyle = default(Lib.obneniaNavigator.NavigatorDisplayStyle);
            this.obneniaNavigator2.CanUser = canUser4;
            this.obneniaNavigator2.CheckBeforeArticlePermission = false;
            this.obneniaNavigator2.CheckDeleteLastArticle = null;
            this.obneniaNavigator2.CountItemFormat = " از ";
            this.obneniaNavigator2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.obneniaNavigator2.ds = this.dsProductFactor1;
            this.obneniaNavigator2.Editable = false;
            this.obneniaNavigator2.EnableDelete = false;
            this.obneniaNavigator2.EnableEdit = false;
            this.obneniaNavigator2.EnableFirst = false;
            this.obneniaNavigator2.EnableInsert = false;
            this.obneniaNavigator2.EnableLast = false;
            this.obneniaNavigator2.EnableNext = false;
            this.obneniaNavigator2.EnableOnView = false;
            this.obneniaNavigator2.EnablePrevious = false;
            this.obneniaNavigator2.EnablePrint = true;
            this.obneniaNavigator2.EnableRefresh = false;
            this.obneniaNavigator2.EnableSave = false;
            this.obneniaNavigator2.ExportFilePath = null;
            this.obneniaNavigator2.ExportGridView = this.calvezaDatagrid1;
            this.obneniaNavigator2.ExportKindFormat = default(Lib.obneniaNavigator.ExportKind);
            this.obneniaNavigator2.ExportRadGridView = null;
            this.obneniaNavigator2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.obneniaNavigator2.GridView = this.calvezaDatagrid1;
            this.obneniaNavigator2.GridViewIsReadOnly = false;
            this.obneniaNavigator2.GripMargin = new System.Windows.Forms.Padding(0);
            this.obneniaNavigator2.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.obneniaNavigator2.LableMessage = "";
            this.obneniaNavigator2.Location = new System.Drawing.Point(0, 108);
            this.obneniaNavigator2.MaintblName = null;
            this.obneniaNavigator2.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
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
            this.obneniaNavigator2.ShowIObuttons = Lib.obneniaNavigator.ShowIOKind.Show;
            this.obneniaNavigator2.ShowNavigationButtons = true;
            this.obneniaNavigator2.ShowPrint = false;
            this.obneniaNavigator2.ShowRefresh = false;
            this.obneniaNavigator2.ShowRepeat = false;
            this.obneniaNavigator2.ShowSave = false;
            this.obneniaNavigator2.ShowSearch = false;
            this.obneniaNavigator2.Size = new System.Drawing.Size(986, 25);
            this.obneniaNavigator2.Sort = "";
            this.obneniaNavigator2.State = Lib.obneniaNavigator.NavigatorState.Detail;
            this.obneniaNavigator2.TabIndex = 1000039;
            this.obneniaNavigator2.Text = "bindingNavigator1";
            // 
            // dgvRequest
            // 
            this.dgvRequest.AllowUserToAddRows = false;
            this.dgvRequest.AllowUserToDeleteRows = false;
            this.dgvRequest.AllowUserToResizeRows = false;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(237)))), ((int)(((byte)(254)))));
            this.dgvRequest.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvRequest.AutoGenerateColumns = false;
            this.dgvRequest.AutoNavigateToNextControlOnLastRow = false;
            this.dgvRequest.AutoSizeHeight = false;
            this.dgvRequest.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dgvRequest.ColumnHeadersHeight = 30;
            this.dgvRequest.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.xDateDataGridViewTextBoxColumn,
            this.xCodeDataGridViewTextBoxColumn,
            this.xCodeNameDataGridViewTextBoxColumn,
            this.xPriceDataGridViewTextBoxColumn2});
            this.dgvRequest.DataSource = this.bsProductCostShared;
            this.dgvRequest.DeSelectAfterLostFocus = false;
            this.dgvRequest.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvRequest.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dgvRequest.Font = new System.Drawing.Font("B Yekan", 10F);
            this.dgvRequest.Location = new System.Drawing.Point(0, 0);
            this.dgvRequest.Name = "dgvRequest";
            this.dgvRequest.NextControl = null;
            this.dgvRequest.PerControl = null;
            this.dgvRequest.RowHeadersWidth = 5;
            this.dgvRequest.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("B Yekan", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvRequest.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.dgvRequest.RowTemplate.Height = 26;
            this.dgvRequest.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvRequest.Size = new System.Drawing.Size(986, 133);
            this.dgvRequest.TabIndex = 1000040;
            // 
            // xDateDataGridViewTextBoxColumn
            // 
            this.xDateDataGridViewTextBoxColumn.DataPropertyName = "xDate";
            this.xDateDataGridViewTextBoxColumn.HeaderText = "تاریخ";
            this.xDateDataGridViewTextBoxColumn.Name = "xDateDataGridViewTextBoxColumn";
            // 
            // xCodeDataGridViewTextBoxColumn
            // 
            this.xCodeDataGridViewTextBoxColumn.DataPropertyName = "xCode";
            this.xCodeDataGridViewTextBoxColumn.HeaderText = "کد";
            this.xCodeDataGridViewTextBoxColumn.Name = "xCodeDataGridViewTextBoxColumn";
            // 
            // xCodeNameDataGridViewTextBoxColumn
            // 
            this.xCodeNameDataGridViewTextBoxColumn.DataPropertyName = "xCode_Name";
            this.xCodeNameDataGridViewTextBoxColumn.HeaderText = "حساب";
            this.xCodeNameDataGridViewTextBoxColumn.Name = "xCodeNameDataGridViewTextBoxColumn";
            this.xCodeNameDataGridViewTextBoxColumn.Width = 240;
            // 
            // xPriceDataGridViewTextBoxColumn2
            // 
            this.xPriceDataGridViewTextBoxColumn2.CellKeyPress = CMP.CellKeyPress.None;
            this.xPriceDataGridViewTextBoxColumn2.DataPropertyName = "xPrice";
            this.xPriceDataGridViewTextBoxColumn2.HeaderText = "مبلغ";
            this.xPriceDataGridViewTextBoxColumn2.Name = "xPriceDataGridViewTextBoxColumn2";
            this.xPriceDataGridViewTextBoxColumn2.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.xPriceDataGridViewTextBoxColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.xPriceDataGridViewTextBoxColumn2.UseStarCaracter = false;
            this.xPriceDataGridViewTextBoxColumn2.Width = 130;
            // 
            // bsProductCostShared
            // 
            this.bsProductCostShared.DataMember = "spProductFactorCostShared";
            this.bsProductCostShared.DataSource = this.dsProductFactor1;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cmxPrdDepot);
            this.groupBox1.Controls.Add(this.label14);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.cmxProductCode);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.tbAleki);
            this.groupBox1.Controls.Add(this.tbAmount);
            this.groupBox1.Controls.Add(this.tbDate);
            this.groupBox1.Controls.Add(this.cmxUser);
            this.groupBox1.Controls.Add(this.tbFactorNo);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Font = new System.Drawing.Font("B Yekan", 10F);
            this.groupBox1.Location = new System.Drawing.Point(0, 35);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(994, 72);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.Enter += new System.EventHandler(this.groupBox1_Enter);
            // 
            // cmxPrdDepot
            // 
            this.cmxPrdDepot.AllowLeftEmpty = false;
            this.cmxPrdDepot.AutoSize = true;
            this.cmxPrdDepot.Bindingsrc = this.bsPrdDepot;
            this.cmxPrdDepot.CodeListFilter = null;
            this.cmxPrdDepot.ComboCodeWidth = 0;
            this.cmxPrdDepot.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.bsFactor, "xPrdDepot_", true));
            this.cmxPrdDepot.Filter = null;
            this.cmxPrdDepot.Font = new System.Drawing.Font("B Yekan", 10F);
            this.cmxPrdDepot.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmxPrdDepot.HasExistingBindingSource = true;
            this.cmxPrdDepot.lbAccountNameText = " ";
            this.cmxPrdDepot.lbCodeNameText = "";
            this.cmxPrdDepot.Location = new System.Drawing.Point(13, 37);
            this.cmxPrdDepot.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.cmxPrdDepot.Name = "cmxPrdDepot";
            this.cmxPrdDepot.ReadOnly = false;
            this.cmxPrdDepot.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.cmxPrdDepot.SelectedIndex = -1;
            this.cmxPrdDepot.SelectedItem = null;
            this.cmxPrdDepot.SelectedValue = resources.GetObject("cmxPrdDepot.SelectedValue");
            this.cmxPrdDepot.Size = new System.Drawing.Size(197, 30);
            this.cmxPrdDepot.TabIndex = 10000042;
            this.cmxPrdDepot.xMatterHeader_ = -2;
            // 
            // bsPrdDepot
            // 
            this.bsPrdDepot.DataMember = "spDepot_Combo";
            this.bsPrdDepot.DataSource = this.dsProductFactor1;
            // 
            // label14
            // 
            this.label14.Font = new System.Drawing.Font("B Yekan", 10F);
            this.label14.Location = new System.Drawing.Point(218, 40);
            this.label14.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(71, 26);
            this.label14.TabIndex = 10000043;
            this.label14.Text = "انبار مقصد:";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label6
            // 
            this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label6.Font = new System.Drawing.Font("B Yekan", 10F);
            this.label6.Location = new System.Drawing.Point(912, 40);
            this.label6.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(77, 26);
            this.label6.TabIndex = 1000035;
            this.label6.Text = "محصول:";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmxProductCode
            // 
            this.cmxProductCode.AllowLeftEmpty = false;
            this.cmxProductCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmxProductCode.AutoSize = true;
            this.cmxProductCode.CodeListFilter = null;
            this.cmxProductCode.ComboCodeWidth = 0;
            this.cmxProductCode.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.bsFactor, "xProduct_", true));
            this.cmxProductCode.Filter = null;
            this.cmxProductCode.Font = new System.Drawing.Font("B Yekan", 10F);
            this.cmxProductCode.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmxProductCode.HasExistingBindingSource = false;
            this.cmxProductCode.lbAccountNameText = null;
            this.cmxProductCode.lbCodeNameText = "";
            this.cmxProductCode.ListType = default(Accounting.frmCodeListBase.CodeListType);
            this.cmxProductCode.Location = new System.Drawing.Point(528, 37);
            this.cmxProductCode.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.cmxProductCode.Name = "cmxProductCode";
            this.cmxProductCode.ReadOnly = false;
            this.cmxProductCode.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.cmxProductCode.SelectedIndex = -1;
            this.cmxProductCode.SelectedItem = null;
            this.cmxProductCode.SelectedValue = resources.GetObject("cmxProductCode.SelectedValue");
            this.cmxProductCode.Size = new System.Drawing.Size(383, 30);
            this.cmxProductCode.TabIndex = 2;
            this.cmxProductCode.xMatterHeader_ = -2;
            this.cmxProductCode.Validating += new System.ComponentModel.CancelEventHandler(this.cmxProductName_Validating);
            // 
            // label8
            // 
            this.label8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label8.Font = new System.Drawing.Font("B Yekan", 10F);
            this.label8.Location = new System.Drawing.Point(467, 40);
            this.label8.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(53, 26);
            this.label8.TabIndex = 1000031;
            this.label8.Text = "مقدار:";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbDate
            // 
            this.tbDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tbDate.DataBindings.Add(new System.Windows.Forms.Binding("Date", this.bsFactor, "xDate", true));
            this.tbDate.Font = new System.Drawing.Font("B Yekan", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.tbDate.ForeColor = System.Drawing.Color.Black;
            this.tbDate.Location = new System.Drawing.Point(365, 5);
            this.tbDate.Name = "tbDate";
            this.tbDate.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.tbDate.Size = new System.Drawing.Size(102, 28);
            this.tbDate.TabIndex = 1;
            this.tbDate.Tag = "";
            this.tbDate.Text = "0001/01/01";
            this.tbDate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // cmxUser
            // 
            this.cmxUser.AutoDropDown = false;
            this.cmxUser.BackColor = System.Drawing.SystemColors.Control;
            this.cmxUser.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.bsFactor, "xUser_Editor_", true));
            this.cmxUser.DataSource = this.bsUser;
            this.cmxUser.DisplayMember = "xUserName";
            this.cmxUser.DropDownStyle = System.Windows.Forms.ComboBoxStyle.Simple;
            this.cmxUser.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cmxUser.Font = new System.Drawing.Font("B Yekan", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.cmxUser.ForeColor = System.Drawing.SystemColors.InfoText;
            this.cmxUser.FormattingEnabled = true;
            this.cmxUser.InFiltering = false;
            this.cmxUser.IntegralHeight = false;
            this.cmxUser.Location = new System.Drawing.Point(85, 5);
            this.cmxUser.Name = "cmxUser";
            this.cmxUser.ReadOnly = true;
            this.cmxUser.Size = new System.Drawing.Size(125, 28);
            this.cmxUser.TabIndex = 9;
            this.cmxUser.TabStop = false;
            this.cmxUser.ValueMember = "x_";
            this.cmxUser.WithEmptyRow = false;
            // 
            // bsUser
            // 
            this.bsUser.DataMember = "SecUser_Combo";
            this.bsUser.DataSource = this.dsProductFactor1;
            // 
            // tbFactorNo
            // 
            this.tbFactorNo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tbFactorNo.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsFactor, "xNo", true));
            this.tbFactorNo.Font = new System.Drawing.Font("B Yekan", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.tbFactorNo.ForeColor = System.Drawing.Color.Black;
            this.tbFactorNo.Location = new System.Drawing.Point(806, 5);
            this.tbFactorNo.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tbFactorNo.Name = "tbFactorNo";
            this.tbFactorNo.Size = new System.Drawing.Size(105, 28);
            this.tbFactorNo.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.Font = new System.Drawing.Font("B Yekan", 10F);
            this.label1.Location = new System.Drawing.Point(936, 5);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 26);
            this.label1.TabIndex = 1000006;
            this.label1.Text = "شماره:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("B Yekan", 10F);
            this.label2.Location = new System.Drawing.Point(237, 4);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(52, 26);
            this.label2.TabIndex = 1000006;
            this.label2.Text = "اپراتور:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label5.Font = new System.Drawing.Font("B Yekan", 10F);
            this.label5.Location = new System.Drawing.Point(470, 7);
            this.label5.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 26);
            this.label5.TabIndex = 1000011;
            this.label5.Text = "تاریخ:";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.chbCanRegSouDepotInDetails);
            this.groupBox2.Controls.Add(this.cmxDepot);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.calvezaDatagrid1);
            this.groupBox2.Controls.Add(this.tbAleki2);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.groupBox2.Location = new System.Drawing.Point(3, 110);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(988, 166);
            this.groupBox2.TabIndex = 1000046;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "اقلام مصرفی تولید";
            // 
            // chbCanRegSouDepotInDetails
            // 
            this.chbCanRegSouDepotInDetails.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bsFactor, "xCanRegSouDepotInDetails", true));
            this.chbCanRegSouDepotInDetails.Font = new System.Drawing.Font("B Yekan", 10F);
            this.chbCanRegSouDepotInDetails.Location = new System.Drawing.Point(299, 19);
            this.chbCanRegSouDepotInDetails.Name = "chbCanRegSouDepotInDetails";
            this.chbCanRegSouDepotInDetails.Size = new System.Drawing.Size(159, 30);
            this.chbCanRegSouDepotInDetails.TabIndex = 1000038;
            this.chbCanRegSouDepotInDetails.Text = "نمایش انبار سطری";
            this.chbCanRegSouDepotInDetails.UseVisualStyleBackColor = true;
            // 
            // cmxDepot
            // 
            this.cmxDepot.AllowLeftEmpty = false;
            this.cmxDepot.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmxDepot.AutoSize = true;
            this.cmxDepot.Bindingsrc = this.bsDepot;
            this.cmxDepot.CodeListFilter = null;
            this.cmxDepot.ComboCodeWidth = 0;
            this.cmxDepot.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.bsFactor, "xDepot_", true));
            this.cmxDepot.Filter = null;
            this.cmxDepot.Font = new System.Drawing.Font("B Yekan", 10F);
            this.cmxDepot.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmxDepot.HasExistingBindingSource = true;
            this.cmxDepot.lbAccountNameText = "";
            this.cmxDepot.lbCodeNameText = "";
            this.cmxDepot.Location = new System.Drawing.Point(579, 19);
            this.cmxDepot.Margin = new System.Windows.Forms.Padding(0);
            this.cmxDepot.Name = "cmxDepot";
            this.cmxDepot.ReadOnly = false;
            this.cmxDepot.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.cmxDepot.SelectedIndex = -1;
            this.cmxDepot.SelectedItem = null;
            this.cmxDepot.SelectedValue = resources.GetObject("cmxDepot.SelectedValue");
            this.cmxDepot.Size = new System.Drawing.Size(332, 30);
            this.cmxDepot.TabIndex = 1000036;
            this.cmxDepot.xMatterHeader_ = -2;
            // 
            // bsDepot
            // 
            this.bsDepot.DataMember = "spDepot_Combo";
            this.bsDepot.DataSource = this.dsProductFactor1;
            this.bsDepot.CurrentChanged += new System.EventHandler(this.bsDepot_CurrentChanged);
            // 
            // label7
            // 
            this.label7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label7.Font = new System.Drawing.Font("B Yekan", 10F);
            this.label7.Location = new System.Drawing.Point(899, 21);
            this.label7.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(90, 24);
            this.label7.TabIndex = 1000037;
            this.label7.Text = "انبار مبدأ:";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel2
            // 
            this.panel2.AutoSize = true;
            this.panel2.Controls.Add(this.calvezaPrice1);
            this.panel2.Controls.Add(this.label9);
            this.panel2.Controls.Add(this.tbSumCostPrice);
            this.panel2.Controls.Add(this.label16);
            this.panel2.Controls.Add(this.tbExpense);
            this.panel2.Controls.Add(this.label13);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.tbPriceSum);
            this.panel2.Controls.Add(this.tbPrice);
            this.panel2.Controls.Add(this.label4);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Font = new System.Drawing.Font("B Yekan", 10F);
            this.panel2.Location = new System.Drawing.Point(3, 487);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(988, 65);
            this.panel2.TabIndex = 1000049;
            // 
            // calvezaPrice1
            // 
            this.calvezaPrice1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.calvezaPrice1.DataBindings.Add(new System.Windows.Forms.Binding("Price", this.bsFactor, "xSum", true));
            this.calvezaPrice1.Font = new System.Drawing.Font("B Yekan", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.calvezaPrice1.ForeColor = System.Drawing.Color.Black;
            this.calvezaPrice1.IsBenefitPrice = false;
            this.calvezaPrice1.IsBuyPrice = false;
            this.calvezaPrice1.Location = new System.Drawing.Point(732, 2);
            this.calvezaPrice1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.calvezaPrice1.MaxLength = 23;
            this.calvezaPrice1.Name = "calvezaPrice1";
            this.calvezaPrice1.Price = "0";
            this.calvezaPrice1.ReadOnly = true;
            this.calvezaPrice1.Size = new System.Drawing.Size(138, 28);
            this.calvezaPrice1.TabIndex = 1000000068;
            this.calvezaPrice1.Tag = "";
            this.calvezaPrice1.Text = "0";
            // 
            // label9
            // 
            this.label9.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label9.Font = new System.Drawing.Font("B Yekan", 10F);
            this.label9.Location = new System.Drawing.Point(869, 2);
            this.label9.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(109, 28);
            this.label9.TabIndex = 1000000069;
            this.label9.Text = "بهای مواد:";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbSumCostPrice
            // 
            this.tbSumCostPrice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tbSumCostPrice.DataBindings.Add(new System.Windows.Forms.Binding("Price", this.bsFactor, "xSumCostPrice", true));
            this.tbSumCostPrice.Font = new System.Drawing.Font("B Yekan", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.tbSumCostPrice.ForeColor = System.Drawing.Color.Black;
            this.tbSumCostPrice.IsBenefitPrice = false;
            this.tbSumCostPrice.IsBuyPrice = false;
            this.tbSumCostPrice.Location = new System.Drawing.Point(732, 32);
            this.tbSumCostPrice.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tbSumCostPrice.MaxLength = 23;
            this.tbSumCostPrice.Name = "tbSumCostPrice";
            this.tbSumCostPrice.Price = "0";
            this.tbSumCostPrice.ReadOnly = true;
            this.tbSumCostPrice.Size = new System.Drawing.Size(138, 28);
            this.tbSumCostPrice.TabIndex = 1000000066;
            this.tbSumCostPrice.Tag = "";
            this.tbSumCostPrice.Text = "0";
            // 
            // label16
            // 
            this.label16.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label16.Font = new System.Drawing.Font("B Yekan", 10F);
            this.label16.Location = new System.Drawing.Point(869, 32);
            this.label16.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(109, 28);
            this.label16.TabIndex = 1000000067;
            this.label16.Text = "سربار تسهیم شده:";
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbExpense
            // 
            this.tbExpense.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tbExpense.DataBindings.Add(new System.Windows.Forms.Binding("Price", this.bsFactor, "xExpense", true));
            this.tbExpense.Font = new System.Drawing.Font("B Yekan", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.tbExpense.ForeColor = System.Drawing.Color.Black;
            this.tbExpense.IsBenefitPrice = false;
            this.tbExpense.IsBuyPrice = false;
            this.tbExpense.Location = new System.Drawing.Point(467, 2);
            this.tbExpense.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tbExpense.MaxLength = 23;
            this.tbExpense.Name = "tbExpense";
            this.tbExpense.Price = "0";
            this.tbExpense.Size = new System.Drawing.Size(151, 28);
            this.tbExpense.TabIndex = 1000044;
            this.tbExpense.Tag = "";
            this.tbExpense.Text = "0";
            this.tbExpense.Validated += new System.EventHandler(this.tbExpense_Validated);
            // 
            // label13
            // 
            this.label13.Font = new System.Drawing.Font("B Yekan", 10F);
            this.label13.Location = new System.Drawing.Point(199, 32);
            this.label13.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(112, 28);
            this.label13.TabIndex = 1000043;
            this.label13.Text = "بهای تمام شده کل:";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.Font = new System.Drawing.Font("B Yekan", 10F);
            this.label3.Location = new System.Drawing.Point(608, 2);
            this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(90, 28);
            this.label3.TabIndex = 1000045;
            this.label3.Text = "هزینه سربار:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbPriceSum
            // 
            this.tbPriceSum.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsFactor, "xPriceSum", true));
            this.tbPriceSum.Font = new System.Drawing.Font("B Yekan", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.tbPriceSum.ForeColor = System.Drawing.Color.Black;
            this.tbPriceSum.IsBenefitPrice = false;
            this.tbPriceSum.IsBuyPrice = false;
            this.tbPriceSum.Location = new System.Drawing.Point(3, 32);
            this.tbPriceSum.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tbPriceSum.MaxLength = 23;
            this.tbPriceSum.Name = "tbPriceSum";
            this.tbPriceSum.Price = "0";
            this.tbPriceSum.ReadOnly = true;
            this.tbPriceSum.Size = new System.Drawing.Size(145, 28);
            this.tbPriceSum.TabIndex = 1000041;
            this.tbPriceSum.Tag = "";
            this.tbPriceSum.Text = "0";
            // 
            // tbPrice
            // 
            this.tbPrice.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsFactor, "xPrice", true));
            this.tbPrice.Font = new System.Drawing.Font("B Yekan", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.tbPrice.ForeColor = System.Drawing.Color.Black;
            this.tbPrice.IsBenefitPrice = false;
            this.tbPrice.IsBuyPrice = false;
            this.tbPrice.Location = new System.Drawing.Point(3, 2);
            this.tbPrice.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tbPrice.MaxLength = 23;
            this.tbPrice.Name = "tbPrice";
            this.tbPrice.Price = "0";
            this.tbPrice.ReadOnly = true;
            this.tbPrice.Size = new System.Drawing.Size(145, 28);
            this.tbPrice.TabIndex = 1000040;
            this.tbPrice.Tag = "";
            this.tbPrice.Text = "0";
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("B Yekan", 10F);
            this.label4.Location = new System.Drawing.Point(148, 2);
            this.label4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(163, 28);
            this.label4.TabIndex = 1000042;
            this.label4.Text = "بهای تمام شده واحد محصول:";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // bsProduct
            // 
            this.bsProduct.DataMember = "spProduct_Combo";
            this.bsProduct.DataSource = this.dsProductFactor1;
            // 
            // bsProductDetailsList
            // 
            this.bsProductDetailsList.DataMember = "spProductDetails_Select";
            this.bsProductDetailsList.DataSource = this.dsProductFactor1;
            this.bsProductDetailsList.PositionChanged += new System.EventHandler(this.bsFactorList_PositionChanged);
            // 
            // sqldaDepot_Combo
            // 
            this.sqldaDepot_Combo.SelectCommand = this.sqlCommand2;
            this.sqldaDepot_Combo.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "spDepot_Combo", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("x_", "x_"),
                        new System.Data.Common.DataColumnMapping("xDepot_Name", "xDepot_Name")})});
            // 
            // sqlCommand2
            // 
            this.sqlCommand2.CommandText = "dbo.spDepot_Combo";
            this.sqlCommand2.CommandType = System.Data.CommandType.StoredProcedure;
            this.sqlCommand2.Connection = this.sqlConnection1;
            this.sqlCommand2.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@RETURN_VALUE", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.ReturnValue, false, ((byte)(0)), ((byte)(0)), "", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@xWithAll", System.Data.SqlDbType.Int, 4)});
            // 
            // sqldaProductDetailsSelect
            // 
            this.sqldaProductDetailsSelect.SelectCommand = this.sqlCommand4;
            this.sqldaProductDetailsSelect.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "spProductDetails_Select", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("x_", "x_"),
                        new System.Data.Common.DataColumnMapping("xProduct_", "xProduct_"),
                        new System.Data.Common.DataColumnMapping("xMatter_", "xMatter_"),
                        new System.Data.Common.DataColumnMapping("xCount", "xCount"),
                        new System.Data.Common.DataColumnMapping("xAmount", "xAmount"),
                        new System.Data.Common.DataColumnMapping("xDepot_", "xDepot_"),
                        new System.Data.Common.DataColumnMapping("xPrice", "xPrice"),
                        new System.Data.Common.DataColumnMapping("xPriceType", "xPriceType"),
                        new System.Data.Common.DataColumnMapping("xAmountType", "xAmountType"),
                        new System.Data.Common.DataColumnMapping("xMatterName", "xMatterName"),
                        new System.Data.Common.DataColumnMapping("xMatterCode", "xMatterCode"),
                        new System.Data.Common.DataColumnMapping("xUnit_Name", "xUnit_Name"),
                        new System.Data.Common.DataColumnMapping("xPriceTypeName", "xPriceTypeName"),
                        new System.Data.Common.DataColumnMapping("xAmountTypeName", "xAmountTypeName"),
                        new System.Data.Common.DataColumnMapping("xDepot_Name", "xDepot_Name")})});
            this.sqldaProductDetailsSelect.RowUpdated += new System.Data.SqlClient.SqlRowUpdatedEventHandler(this.sqldaProductDetailsSelect_RowUpdated);
            // 
            // sqlCommand4
            // 
            this.sqlCommand4.CommandText = "dbo.spProductDetails_Select";
            this.sqlCommand4.CommandType = System.Data.CommandType.StoredProcedure;
            this.sqlCommand4.Connection = this.sqlConnection1;
            this.sqlCommand4.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@RETURN_VALUE", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.ReturnValue, false, ((byte)(0)), ((byte)(0)), "", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@xProduct_", System.Data.SqlDbType.Int, 4)});
            // 
            // sqldaSetProductPrice
            // 
            this.sqldaSetProductPrice.SelectCommand = this.sqlCommand5;
            this.sqldaSetProductPrice.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "spProduct_Combo", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("x_", "x_"),
                        new System.Data.Common.DataColumnMapping("xMatter_", "xMatter_"),
                        new System.Data.Common.DataColumnMapping("xMatterCode", "xMatterCode"),
                        new System.Data.Common.DataColumnMapping("xMatterName", "xMatterName")})});
            // 
            // sqlCommand5
            // 
            this.sqlCommand5.CommandText = "dbo.spGetProductPrice";
            this.sqlCommand5.CommandType = System.Data.CommandType.StoredProcedure;
            this.sqlCommand5.Connection = this.sqlConnection1;
            this.sqlCommand5.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@RETURN_VALUE", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.ReturnValue, false, ((byte)(0)), ((byte)(0)), "", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@xDate", System.Data.SqlDbType.Char, 10),
            new System.Data.SqlClient.SqlParameter("@xProduct_", System.Data.SqlDbType.Int, 4),
            new System.Data.SqlClient.SqlParameter("@xPeriod_", System.Data.SqlDbType.Int, 4),
            new System.Data.SqlClient.SqlParameter("@xUser_", System.Data.SqlDbType.Int, 4),
            new System.Data.SqlClient.SqlParameter("@xResult", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.InputOutput, false, ((byte)(0)), ((byte)(0)), "", System.Data.DataRowVersion.Current, null)});
            // 
            // bsDepot4D
            // 
            this.bsDepot4D.DataMember = "spDepot_Combo";
            this.bsDepot4D.DataSource = this.dsProductFactor1;
            // 
            // sqldaMatterCombo
            // 
            this.sqldaMatterCombo.SelectCommand = this.sqlCommand11;
            this.sqldaMatterCombo.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "spMatter_Combo", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("x_", "x_"),
                        new System.Data.Common.DataColumnMapping("xMatterCode", "xMatterCode"),
                        new System.Data.Common.DataColumnMapping("xBarCode", "xBarCode"),
                        new System.Data.Common.DataColumnMapping("xMatterName", "xMatterName"),
                        new System.Data.Common.DataColumnMapping("xUnit_", "xUnit_"),
                        new System.Data.Common.DataColumnMapping("xUnit_Name", "xUnit_Name"),
                        new System.Data.Common.DataColumnMapping("xBuyPrice", "xBuyPrice"),
                        new System.Data.Common.DataColumnMapping("xMatterPath", "xMatterPath"),
                        new System.Data.Common.DataColumnMapping("xPackageCount", "xPackageCount"),
                        new System.Data.Common.DataColumnMapping("xSellTax", "xSellTax"),
                        new System.Data.Common.DataColumnMapping("xBuyTax", "xBuyTax"),
                        new System.Data.Common.DataColumnMapping("xAmountRemain", "xAmountRemain"),
                        new System.Data.Common.DataColumnMapping("xShowExpress", "xShowExpress")})});
            // 
            // sqlCommand11
            // 
            this.sqlCommand11.CommandText = "dbo.spMatter_Combo";
            this.sqlCommand11.CommandType = System.Data.CommandType.StoredProcedure;
            this.sqlCommand11.Connection = this.sqlConnection1;
            this.sqlCommand11.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@RETURN_VALUE", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.ReturnValue, false, ((byte)(0)), ((byte)(0)), "", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@xPeriod_", System.Data.SqlDbType.Int, 4),
            new System.Data.SqlClient.SqlParameter("@xWithAll", System.Data.SqlDbType.Int, 4),
            new System.Data.SqlClient.SqlParameter("@xIsHeader", System.Data.SqlDbType.Int, 4),
            new System.Data.SqlClient.SqlParameter("@xMatterKind_", System.Data.SqlDbType.Int, 4),
            new System.Data.SqlClient.SqlParameter("@xWithNull", System.Data.SqlDbType.Int, 4)});
            // 
            // bsMatter
            // 
            this.bsMatter.DataMember = "spMatter_Combo";
            this.bsMatter.DataSource = this.dsProductFactor1;
            // 
            // sqldaProductDerives_Select
            // 
            this.sqldaProductDerives_Select.SelectCommand = this.sqlCommand16;
            this.sqldaProductDerives_Select.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "spProductDerives_Select", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("x_", "x_"),
                        new System.Data.Common.DataColumnMapping("xProduct_", "xProduct_"),
                        new System.Data.Common.DataColumnMapping("xMatter_", "xMatter_"),
                        new System.Data.Common.DataColumnMapping("xCount", "xCount"),
                        new System.Data.Common.DataColumnMapping("xAmount", "xAmount"),
                        new System.Data.Common.DataColumnMapping("xPrice", "xPrice"),
                        new System.Data.Common.DataColumnMapping("xDepot_", "xDepot_"),
                        new System.Data.Common.DataColumnMapping("xPriceType", "xPriceType"),
                        new System.Data.Common.DataColumnMapping("xAmountType", "xAmountType"),
                        new System.Data.Common.DataColumnMapping("xMatterName", "xMatterName"),
                        new System.Data.Common.DataColumnMapping("xMatterCode", "xMatterCode"),
                        new System.Data.Common.DataColumnMapping("xUnit_Name", "xUnit_Name"),
                        new System.Data.Common.DataColumnMapping("xPriceTypeName", "xPriceTypeName"),
                        new System.Data.Common.DataColumnMapping("xAmountTypeName", "xAmountTypeName"),
                        new System.Data.Common.DataColumnMapping("xDepot_Name", "xDepot_Name")})});
            this.sqldaProductDerives_Select.RowUpdated += new System.Data.SqlClient.SqlRowUpdatedEventHandler(this.sqldaProductDerives_Select_RowUpdated);
            // 
            // sqlCommand16
            // 
            this.sqlCommand16.CommandText = "dbo.spProductDerives_Select";
            this.sqlCommand16.CommandType = System.Data.CommandType.StoredProcedure;
            this.sqlCommand16.Connection = this.sqlConnection1;
            this.sqlCommand16.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@RETURN_VALUE", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.ReturnValue, false, ((byte)(0)), ((byte)(0)), "", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@xProduct_", System.Data.SqlDbType.Int, 4)});
            // 
            // bsProductDerivesList
            // 
            this.bsProductDerivesList.DataMember = "spProductDerives_Select";
            this.bsProductDerivesList.DataSource = this.dsProductFactor1;
            this.bsProductDerivesList.PositionChanged += new System.EventHandler(this.bsProductDerivesList_PositionChanged);
            // 
            // table adapters
            // 
            this.spProductFactor_SelectTableAdapter.ClearBeforeFill = true;
            this.spProductFactorDetails_SelectTableAdapter.ClearBeforeFill = true;
            this.spProductFactorDerives_SelectTableAdapter.ClearBeforeFill = true;
            this.spProductFactorCostSharedTableAdapter.ClearBeforeFill = true;
            // 
            // frmProductFactor
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(994, 670);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.Name = "frmProductFactor";
            this.ShowEditionMode = Lib.Info.EditionMode.All;
            this.Tag = "frmProductFactor";
            this.Text = "فاکتور تولید";
            this.Load += new System.EventHandler(this.frmMatter_Load);
            ((System.ComponentModel.ISupportInitialize)(this.obneniaNavigator1)).EndInit();
            this.obneniaNavigator1.ResumeLayout(false);
            this.obneniaNavigator1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bsFactor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsProductFactor1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nvgtrProductDetails)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsFactorDetails)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.calvezaDatagrid1)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.radCollapsiblePanel2.PanelContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radCollapsiblePanel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFactorDerives)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsFactorDerives)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nvgtrProductDrives)).EndInit();
            this.radCollapsiblePanel1.PanelContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radCollapsiblePanel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.obneniaNavigator2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRequest)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsProductCostShared)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bsPrdDepot)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsUser)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bsDepot)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bsProduct)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsProductDetailsList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsDepot4D)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsMatter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsProductDerivesList)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        /// <summary>
        /// The header list over spProductFactor_Select; its current row is the factor on screen,
        /// and the line lists hang off it.
        /// </summary>
        private System.Windows.Forms.BindingSource bsFactor;
        private System.Data.SqlClient.SqlCommand sqlDeleteCommand;
        private System.Data.SqlClient.SqlConnection sqlConnection1;
        /// <summary>
        /// The main navigator. The constructor assigns it to Navigator, and its Before and After
        /// events run the save, insert and edit-mode logic.
        /// </summary>
        private Lib.obneniaNavigator obneniaNavigator1;
        private System.Data.SqlClient.SqlDataAdapter sqldaUser;
        private System.Data.SqlClient.SqlCommand sqlCommand3;
        private System.Data.SqlClient.SqlDataAdapter sqldaProduct_Combo;
        private System.Data.SqlClient.SqlCommand sqlCommand1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private Product.Input.ds.dsProductFactor dsProductFactor1;
        private System.Windows.Forms.Panel groupBox1;
        private System.Windows.Forms.TextBox tbAleki;
        /// <summary>
        /// Bound to the header's xAmount. SetAmount and SetPrice read the quantity from its text,
        /// not from the row.
        /// </summary>
        private Components.DecimalTextBox tbAmount;
        private Components.obneniaDateTextbox tbDate;
        private Components.obneniaComboBoxPro cmxUser;
        private System.Windows.Forms.TextBox tbFactorNo;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label5;
        /// <summary>
        /// Bound to the header's xProduct_. Its Validating handler loads the recipe when the
        /// product changes.
        /// </summary>
        private SelectProduct cmxProductCode;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.BindingSource bsUser;
        private System.Windows.Forms.BindingSource bsProduct;
        private System.Data.SqlClient.SqlDataAdapter sqldaDepot_Combo;
        private System.Data.SqlClient.SqlCommand sqlCommand2;
        private System.Windows.Forms.BindingSource bsDepot;
        private System.Data.SqlClient.SqlDataAdapter sqldaProductDetailsSelect;
        private System.Data.SqlClient.SqlCommand sqlCommand4;
        /// <summary>
        /// Recipe lines for consumed items, loaded from spProductDetails_Select. They are the
        /// per-unit source for SetAmount, and their position changes jump the header.
        /// </summary>
        private System.Windows.Forms.BindingSource bsProductDetailsList;
        private System.Data.SqlClient.SqlDataAdapter sqldaSetProductPrice;
        private System.Data.SqlClient.SqlCommand sqlCommand5;
        private System.Windows.Forms.Label label1;
        private Components.DataGridViewMrg calvezaDatagrid1;
        private Lib.obneniaNavigator nvgtrProductDetails;
        /// <summary>
        /// Consumed lines of the current factor, through the relation from bsFactor.
        /// </summary>
        private System.Windows.Forms.BindingSource bsFactorDetails;
        private Components.CalvezaPrice tbPriceSum;
        /// <summary>
        /// Unit cost, bound to the header's xPrice, and written by SetAmount and SetPrice.
        /// </summary>
        private Components.CalvezaPrice tbPrice;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.BindingSource bsDepot4D;
        private System.Data.SqlClient.SqlDataAdapter sqldaMatterCombo;
        private System.Data.SqlClient.SqlCommand sqlCommand11;
        private System.Windows.Forms.BindingSource bsMatter;
        private System.Windows.Forms.Label label3;
        /// <summary>
        /// Overhead, bound to the header's xExpense. It is computed from the product but can be
        /// typed, and SetPrice reads it as typed.
        /// </summary>
        private Components.CalvezaPrice tbExpense;
        private System.Windows.Forms.TextBox tbAleki2;
        private System.Data.SqlClient.SqlDataAdapter sqldaProductDerives_Select;
        private System.Data.SqlClient.SqlCommand sqlCommand16;
        private System.Windows.Forms.GroupBox groupBox2;
        private Lib.obneniaNavigator nvgtrProductDrives;
        private Components.obneniaDataGridView dgvFactorDerives;
        /// <summary>
        /// By-product lines of the current factor, through the second relation from bsFactor.
        /// </summary>
        private System.Windows.Forms.BindingSource bsFactorDerives;
        /// <summary>
        /// Recipe lines for by-products, used by SetAmount the same way as bsProductDetailsList.
        /// </summary>
        private System.Windows.Forms.BindingSource bsProductDerivesList;
        private System.Windows.Forms.ToolStripButton btnInsertDetails;
        private System.Windows.Forms.Label label6;
        private Components.obneniaDataGridViewTextAndButtonAndLabelColumn xDepotNo;
        private Components.obneniaDataGridViewTextAndButtonAndLabelColumn xMatterCode;
        private Components.obneniaDataGridViewTextBoxColumn xAmountDataGridViewTextBoxColumn;
        private Components.obneniaDataGridViewTextBoxColumn xUnit_Name;
        private Components.CalvezaDataGridViewPriceTextBoxColumn xPriceDataGridViewTextBoxColumn;
        private Components.CalvezaDataGridViewPriceTextBoxColumn xSumDataGridViewTextBoxColumn;
        private Product.Input.ds.dsProductFactorTableAdapters.spProductFactor_SelectTableAdapter spProductFactor_SelectTableAdapter;
        private Product.Input.ds.dsProductFactorTableAdapters.spProductFactorDetails_SelectTableAdapter spProductFactorDetails_SelectTableAdapter;
        private Product.Input.ds.dsProductFactorTableAdapters.spProductFactorDerives_SelectTableAdapter spProductFactorDerives_SelectTableAdapter;
        private System.Windows.Forms.Panel panel2;
        private Components.obneniaDataGridViewTextAndButtonAndLabelColumn xDepotDataGridViewTextBoxColumn;
        private Components.obneniaDataGridViewTextAndButtonAndLabelColumn xMatterCodeDataGridViewTextBoxColumn;
        private Components.obneniaDataGridViewTextBoxColumn xAmountDataGridViewTextBoxColumn1;
        private Components.obneniaDataGridViewTextBoxColumn xUnitNameDataGridViewTextBoxColumn;
        private Components.CalvezaDataGridViewPriceTextBoxColumn xPriceDataGridViewTextBoxColumn1;
        private Components.CalvezaDataGridViewPriceTextBoxColumn xSumDataGridViewTextBoxColumn1;
        private Accounting.SelectDepot cmxPrdDepot;
        private System.Windows.Forms.Label label14;
        private Components.CheckBox chbCanRegSouDepotInDetails;
        private Accounting.SelectDepot cmxDepot;
        private System.Windows.Forms.Label label7;
        private Telerik.WinControls.UI.RadCollapsiblePanel radCollapsiblePanel1;
        private Lib.obneniaNavigator obneniaNavigator2;
        private Components.obneniaDataGridView dgvRequest;
        private Telerik.WinControls.UI.RadCollapsiblePanel radCollapsiblePanel2;
        /// <summary>
        /// Bound to the header's xSumCostPrice; FillCostshared overwrites it with the sum of the
        /// cost-shared rows.
        /// </summary>
        private Components.CalvezaPrice tbSumCostPrice;
        private System.Windows.Forms.Label label16;
        /// <summary>
        /// The cost-shared rows shown in dgvRequest, refilled by FillCostshared for each factor
        /// GetX loads.
        /// </summary>
        private System.Windows.Forms.BindingSource bsProductCostShared;
        private Product.Input.ds.dsProductFactorTableAdapters.spProductFactorCostSharedTableAdapter spProductFactorCostSharedTableAdapter;
        private System.Windows.Forms.DataGridViewTextBoxColumn xDateDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn xCodeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn xCodeNameDataGridViewTextBoxColumn;
        private Components.CalvezaDataGridViewPriceTextBoxColumn xPriceDataGridViewTextBoxColumn2;
        private System.Windows.Forms.BindingSource bsPrdDepot;
        /// <summary>
        /// Read-only, bound to the header's xSum.
        /// </summary>
        private Components.CalvezaPrice calvezaPrice1;
        private System.Windows.Forms.Label label9;
        }
}
