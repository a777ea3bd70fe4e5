/*
 * Loads a stored-procedure result for one year into a dataset and shows it in a grid whose month
 * columns are built at run time. Pressing Show fills the table for the year in numericUpDown1 and
 * strips every grid column except the code columns. It then adds one column per month for each of
 * the four kinds named by the prefixes sbp, ah, ld and ad. visibleCols hides the month columns
 * whose prefix doesn't match the checked radio button, and the radio handlers rerun it, so
 * switching kind needs no new query.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Accounting;
using Components;
using Lib;
using Telerik.WinControls.UI;
using System.Drawing;
using System.ComponentModel;
using static Lib.Datum;

namespace Salary
{
    public partial class SalaryAgentSummaryInMonth : Lib.frmBase
    {
        public SalaryAgentSummaryInMonth()
        {
            InitializeComponent();
            this.Navigator = this.obneniaNavigator1;
            // frmUser_Load selects entry 0, the year box, so it has to stay first.
            ControlArray = new List<Control>()
            { 
                numericUpDown1,
                btnShow,
                dgvRequest,
            };

            GUI.SetDataGridView(dgvRequest, true,Color.WhiteSmoke);
            // The year box accepts only 1399 to 2000 (set in the designer), so NumericUpDown
            // throws if Util.xCurYear parses outside that range; int.Parse throws on a non-numeric
            // value.
            numericUpDown1.Value = int.Parse(Util.xCurYear);
        }

        private void ClearDetails(object sender, EventArgs e)
        {
        }

        private void frmUser_Load(object sender, EventArgs e)
        {
            dgvRequest.AutoGenerateColumns = false;
            filterView1.Navigator = obneniaNavigator1;
            // Filtering stays off until btnShow_Click has loaded at least one row.
            filterView1.Enabled = false;
            filterView1.FilterColoumn = "xFullName";
            ControlArray[0].Select();
            visibleCols();
        }



        private void obneniaNavigator1_OnViewReport(object sender, CancelEventArgs e)
        {
        }

        private void filterView1_AfterFilterChange(object sender, EventArgs e)
        {

        }

        private void btnShow_Click(object sender, EventArgs e)
        {
            ClearDetails(sender, e);
            // The connection string is taken from Organ.GetConnectionStr() on every Show,
            // replacing the designer's, before Fill uses it.
            spSalaryAgentSummaryInMonthTableAdapter.Connection.ConnectionString = Organ.GetConnectionStr();
            try
            {
                // ClearBeforeFill is set in the designer, so each Show replaces the previous rows
                // instead of appending to them.
                this.spSalaryAgentSummaryInMonthTableAdapter.Fill(dsSalaryAgentSummaryInMonth1.spSalaryAgentSummaryInMonth,(int)numericUpDown1.Value);
            }
            catch (Exception exx)
            {
                // A failed Fill is reported, and the method still goes on to rebuild the columns
                // from the table's current schema.
                Error.Handle("", exx);
            }
            // The buttons are tested in this order; with none of the first three checked, suffix
            // falls to "ad".
            string suffix = rbPayeh.Checked ? "sbp" : rbEzafe.Checked ? "ah" : rbMorakhasi.Checked ? "ld" : "ad";
            // One column is removed per pass, so the collection is never changed while being
            // enumerated. Afterwards only columns whose DataPropertyName contains "Code" remain,
            // which drops the month columns of an earlier Show.
            while (dgvRequest.Columns.Cast<DataGridViewColumn>().Any(x => x.DataPropertyName.Contains("Code") == false))
            {
                dgvRequest.Columns.Remove(dgvRequest.Columns.Cast<DataGridViewColumn>().First(x => x.DataPropertyName.Contains("Code") == false));

            }
            xCodeNameDataGridViewTextBoxColumn.Visible = true;

            // "1=2" matches no row, so the grid shows no rows while columns are added; clearing
            // the filter afterwards brings every row back.
            bsLetterBook.Filter = "1=2";
            int i = 1;
            // Only table columns not yet bound to a grid column are visited, so the code columns
            // aren't added twice. Every kind's months are added whatever the selection;
            // visibleCols hides the others.
            foreach (DataColumn c in dsSalaryAgentSummaryInMonth1.spSalaryAgentSummaryInMonth.Columns.Cast<DataColumn>().Where(x=> dgvRequest.Columns.Cast<DataGridViewColumn>().Select(y=>y.DataPropertyName).
                Contains(x.ColumnName)==false))
            {
                // i is the month number after the first '_' in the column name, so every kind's
                // column of every month is taken, e.g. "ah_11_m" as month 11. A column without a
                // number there is not a month column and is skipped.
                if (!int.TryParse(c.ColumnName.Split('_').ElementAtOrDefault(1), out i)) continue;
                // The header is that month number.
                if (c.ColumnName.StartsWith("sbp"))
                {

                    // sbp months use the price column type, and the other three kinds use plain
                    // text columns. For example, "sbp_3" gets the Name "sbp3" and the header
                    // CalendarLib.GetMonthFarsi(3).
                    var pricepersian = new CalvezaDataGridViewPriceTextBoxColumn()
                    {
                        CellKeyPress = default(CMP.CellKeyPress),
                        DataPropertyName = c.ColumnName,
                        HeaderText = CalendarLib.GetMonthFarsi(
                            int.Parse(c.ColumnName.Split('_')[1])),
                        IsBenefitPrice = false,
                        IsBuyPrice = false,
                        IsSellPrice = false,
                        Name = $"sbp{i}",
                        ReadOnly = true,
                        Show4User = true,
                        UseStarCaracter = false
                    };
                    dgvRequest.Columns.Add(pricepersian);
                }
                if (c.ColumnName.StartsWith("ah"))
                {
                    DataGridViewTextBoxColumn ahcolumn = new DataGridViewTextBoxColumn()
                    {
                        DataPropertyName = c.ColumnName,
                        HeaderText = CalendarLib.GetMonthFarsi(
                            int.Parse(c.ColumnName.Split('_')[1])),
                        Name = $"ah{i}",
                        ReadOnly = true
                    };
                    dgvRequest.Columns.Add(ahcolumn);

                }
                if (c.ColumnName.StartsWith("ld"))
                {
                    DataGridViewTextBoxColumn ldcolumn = new DataGridViewTextBoxColumn()
                    {
                        DataPropertyName = c.ColumnName,
                        HeaderText = CalendarLib.GetMonthFarsi(
                            int.Parse(c.ColumnName.Split('_')[1])),
                        Name = $"ld{i}",
                        ReadOnly = true
                    };
                    dgvRequest.Columns.Add(ldcolumn);
                }
                if (c.ColumnName.StartsWith("ad"))
                {
                    DataGridViewTextBoxColumn adcolumn = new DataGridViewTextBoxColumn()
                    {
                        DataPropertyName = c.ColumnName,
                        HeaderText = CalendarLib.GetMonthFarsi(
                            int.Parse(c.ColumnName.Split('_')[1])),
                        Name = $"ad{i}",
                        ReadOnly = true
                    };
                    dgvRequest.Columns.Add(adcolumn);
                }
                // i is read again from the next column's name.
                if (!c.ColumnName.StartsWith(suffix))
                {
                    continue;
                }
                i++;
            }
            bsLetterBook.Filter = "";
            // Filtering is enabled only when the fill returned rows.
            filterView1.Enabled = bsLetterBook.Count > 0;
            SetLable();
            // Applies the current radio selection to the newly added columns.
            visibleCols();
        }

        private void SetLable()
        { }

        private void obneniaNavigator1_AfterPositionChange(object sender, EventArgs e)
        {
            SetLable();
        }

        /// <summary>
        /// rbAd has no CheckedChanged handler of its own. A switch to or from it still reaches
        /// visibleCols, because WinForms also raises CheckedChanged on the other button in the
        /// group, the one being unchecked.
        /// </summary>
        private void radioButton1_CheckedChanged(object sender, EventArgs e)
        {
            visibleCols();
        }

        void visibleCols()
        {
            foreach (DataGridViewColumn c in dgvRequest.Columns)
            {
                // Columns without one of the four prefixes, such as the code columns, keep their
                // visibility.
                if (!c.DataPropertyName.StartsWith("sbp") &&
                    !c.DataPropertyName.StartsWith("ld") &&
                    !c.DataPropertyName.StartsWith("ad") &&
                    !c.DataPropertyName.StartsWith("ah"))
                    continue;
                // Only the first checked button in this order counts. If none is checked, the
                // month columns keep their current visibility.
                if (rbPayeh.Checked)
                    c.Visible = c.DataPropertyName.StartsWith("sbp");
                else if (rbMorakhasi.Checked)
                    c.Visible = c.DataPropertyName.StartsWith("ld");
                else if (rbAd.Checked)
                    c.Visible = c.DataPropertyName.StartsWith("ad");
                else if (rbEzafe.Checked)
                    c.Visible = c.DataPropertyName.StartsWith("ah");
            }
        }

        private void radioButton2_CheckedChanged(object sender, EventArgs e)
        {
            visibleCols();
        }

        private void radioButton3_CheckedChanged(object sender, EventArgs e)
        {
            visibleCols();
        }
    }
}
