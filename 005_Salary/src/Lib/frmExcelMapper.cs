/*
 * Lets the user pair each listed column with a column from an Excel file. The constructor fills
 * tExcelCols from the comma-separated ExcelCols, and tExcelMapper from MappedCols, whose parts are
 * split on Util.MooChar and hold four comma-separated fields each. The grid shows tExcelMapper
 * rows, and its button cell opens a picker over tExcelCols. OK joins the rows back into
 * _MappedCols, which the caller reads after the dialog closes.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Linq;
using Components;

namespace Lib
{
     public partial class frmExcelMapper : Lib.frmBaseDialog
    {

        public int _Code = -1;
        public int _Level = 3;
        
        public string _MappedCols = "";

        public frmExcelMapper( string MappedCols , string ExcelCols)
        {

            InitializeComponent();
            if (DesignMode)
                return;
            
            // An empty ExcelCols adds no rows; otherwise each comma-separated item, empty ones
            // included, becomes one tExcelCols row.
            if (ExcelCols != "")
            {
                foreach (string item in ExcelCols.Split(','))
                    dsExcelMapper.tExcelCols.AddtExcelColsRow( item);
            }

            //--مقدار دهی اولیه جدول اول
            _MappedCols = MappedCols.TrimStart('0').Trim();
            // Leading '0' characters and outer whitespace are already stripped, so an input such
            // as "0" adds no rows.
            if (_MappedCols != "")
            {
                foreach (string Part in (_MappedCols).Split(Util.MooChar))
                {
                    // Each part needs at least four comma-separated fields, or the [3] index
                    // throws; for example, "A,B,C,D" gives xColName A, xColFarsi B, xDataType C
                    // and xExcelColName D.
                    dsExcelMapper.tExcelMapper.AddtExcelMapperRow(Part.Split(',').First(), Part.Split(',')[1], Part.Split(',')[2], Part.Split(',')[3]);
                }
            }

            // Widening the button from the designer's 0 to 20 makes the picker button usable.
            excelColNameDataGridViewTextBoxColumn.ButtonWidth = 20;
            excelColNameDataGridViewTextBoxColumn.OnButtonClick = new Components.TextAndButtonControl.ButtonClick(excelColName_ButtonClick);


        }

        private void frmExcelMapper_Load(object sender, EventArgs e)
        {

        }

        private void button1_Click(object sender, EventArgs e)
        {

            DialogResult = DialogResult.OK;
            // Commits any pending grid edit so the join below reads the latest values; each row
            // becomes its four fields joined by commas, and rows are joined by "µ".
            bsUniqueKindList.EndEdit();
            _MappedCols = string.Join("µ", dsExcelMapper.tExcelMapper.Select(x => x.xColName + "," + x.xColFarsi + "," + x.xDataType + "," + x.xExcelColName ).ToArray());
            this.Close();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Offers the Excel file's column names (tExcelCols) for the row; the one picked becomes the
        /// row's xExcelColName, in the open cell editor too.
        /// </summary>
        private void excelColName_ButtonClick(object value, int RowIndex)
        {
            var headers = new System.Collections.Generic.Dictionary<string, string> { { "xExcelColName", "ستون فایل Excel" } };
            var dlg = new frmDialog(bsExcelCol, headers, "xExcelColName", "انتخاب ستون Excel");
            if (dlg.ShowDialog() != DialogResult.OK || dlg.SelectedRow == null)
                return;
            var xName = dlg.SelectedRow["xExcelColName"].ToString();
            // Keeps an open cell editor in step with the value written to the row.
            if (dataGridView1.EditingControl != null)
                dataGridView1.EditingControl.Text = xName;
            (bsUniqueKindList[RowIndex] as DataRowView)["xExcelColName"] = xName;
            bsUniqueKindList.EndEdit();
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {

            switch (msg.WParam.ToInt32())
            {

                case (int)Keys.Down:
                    // Up and Down move the current row only within its bounds and are reported as
                    // handled, so the grid does not move a second time; other keys go to the base
                    // class.
                    if (bsUniqueKindList.Position < bsUniqueKindList.Count - 1)
                        bsUniqueKindList.MoveNext();
                    return true;      // indicate that you handled this keystroke

                case (int)Keys.Up:

                    if (bsUniqueKindList.Position > 0)
                        bsUniqueKindList.MovePrevious();
                    return true;      // indicate that you handled this keystroke
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        

    }
}
