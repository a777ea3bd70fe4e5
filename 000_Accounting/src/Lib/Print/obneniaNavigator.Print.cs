using System;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using AccountingGold;
using ClosedXML.Excel;
using FastReport;

namespace Lib
{
    /// <summary>Print, preview and export of the strip's form.</summary>
    public partial class obneniaNavigator
    {
        /// <summary>The key of the form's report list (Reports/&lt;key&gt;/): SelectPrintKey, else the form's name.</summary>
        public string PrintKey
        {
            get
            {
                var f = FindForm();
                return !string.IsNullOrEmpty(SelectPrintKey) ? SelectPrintKey : f == null ? "" : f.Name;
            }
        }

        /// <summary>
        /// Prints or previews the form: the print dialog picks a report of the form's list, the
        /// printer and the copies (kept per workstation); the report gets the form's data (every
        /// table of its DataSet; the strip's own table as the user sees it, filtered and sorted)
        /// and OnViewReport sets its parameters (or cancels); then it prints or shows.
        /// </summary>
        public void PrintReport(bool preview)
        {
            var form = FindForm() as frmBase;
            if (form == null || editable) return;
            int copies;
            var dlg = new frmPayIOPrintDialog(PrintKey)
            {
                OwnerForm = form,
                frmnvgtr = this,
                CopyCount = int.TryParse(Registery.StationRecord[Registery.STR.ReportCopyQuantity], out copies) ? copies : 0,
                PrintViewKind = preview ? PrintKind.Preview : PrintKind.Direct,
            };
            if (dlg.ShowDialog(form) != DialogResult.OK) return;
            Registery.StationRecord[Registery.STR.ReportCopyQuantity] = dlg.CopyCount.ToString();
            var ce = new CancelEventArgs();
            try
            {
                form.SelectedFreportPath = Util.FReportPath + dlg.xReportPath;
                form.FReport = new Report();
                form.FReport.Load(form.SelectedFreportPath);
                form.FReport.PrintSettings.Printer = dlg.SelectedPrinter;
                form.FReport.PrintSettings.Copies = dlg.CopyCount;
                RegisterFormData(form.FReport);
                OnViewReport?.Invoke(this, ce);
            }
            catch (Exception ex)
            {
                Error.Handle("گزارش آماده نشد.", ex);
                return;
            }
            if (ce.Cancel) return;
            frmShowFReport.SetGeneralParameter(form.FReport, form.Text);
            if (dlg.PrintViewKind == PrintKind.Direct)
            {
                if (frmShowFReport.PrintDirectly(form.FReport)) form.OnAfterPrint(this, EventArgs.Empty);
            }
            else
                using (var f = new frmShowFReport(form.FReport)) { f.Owner = form; f.ShowDialog(form); }
        }

        static DataView ViewOf(object source)
        {
            var bs = source as BindingSource;
            return (bs != null ? bs.List : source) as DataView ?? (source as DataTable)?.DefaultView;
        }

        /// <summary>Registers the form's data with the report, each table under its name.</summary>
        void RegisterFormData(Report report)
        {
            var view = ViewOf(bindingsrc) ?? ViewOf(GridView?.DataSource);
            DataSet set = ds ?? view?.Table.DataSet;
            if (set != null)
                foreach (DataTable t in set.Tables) report.RegisterData(t, t.TableName);
            if (view != null) report.RegisterData(view, view.Table.TableName);
        }

        /// <summary>
        /// Exports the strip's grid (ExportGridView, else GridView) as the user sees it: its visible
        /// columns in display order under their headers, one line a row. ExportKind.Excel writes an
        /// .xlsx, Text a tab-separated file; the file is ExportFilePath, else the one the user names.
        /// </summary>
        public void ExportGrid()
        {
            var grid = ExportGridView ?? GridView;
            if (grid == null || editable) return;
            string path = ExportFilePath;
            if (string.IsNullOrEmpty(path))
                using (var dlg = new SaveFileDialog())
                {
                    bool excel = ExportKindFormat == ExportKind.Excel;
                    dlg.Filter = excel ? "Excel File (*.xlsx)|*.xlsx" : "Text File (*.txt)|*.txt";
                    dlg.FileName = (FindForm()?.Text ?? "export") + (excel ? ".xlsx" : ".txt");
                    if (dlg.ShowDialog(FindForm()) != DialogResult.OK) return;
                    path = dlg.FileName;
                }
            try
            {
                ExportGrid(grid, path, ExportKindFormat);
            }
            catch (Exception ex)
            {
                Error.Handle("خروجی ساخته نشد.", ex);
                return;
            }
            MsgLib.Note("خروجی در فایل زیر ذخیره شد:\n" + path);
        }

        public static void ExportGrid(DataGridView grid, string path, ExportKind kind)
        {
            var cols = grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).ToList();
            var rows = grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow && r.Visible).ToList();
            // A list column shows its item's text, the others their value.
            Func<DataGridViewRow, DataGridViewColumn, object> value = (r, c) =>
                c is DataGridViewComboBoxColumn ? r.Cells[c.Index].FormattedValue : r.Cells[c.Index].Value;
            if (kind == ExportKind.Text)
            {
                var sb = new StringBuilder();
                sb.AppendLine(string.Join("\t", cols.Select(c => c.HeaderText)));
                foreach (var r in rows) sb.AppendLine(string.Join("\t", cols.Select(c => Convert.ToString(value(r, c)))));
                File.WriteAllText(path, sb.ToString(), Encoding.UTF8);
                return;
            }
            using (var wb = new XLWorkbook())
            {
                var ws = wb.Worksheets.Add("Sheet1");
                ws.RightToLeft = grid.RightToLeft == RightToLeft.Yes;
                for (int j = 0; j < cols.Count; j++) ws.Cell(1, j + 1).Value = cols[j].HeaderText;
                ws.Row(1).Style.Font.Bold = true;
                for (int i = 0; i < rows.Count; i++)
                    for (int j = 0; j < cols.Count; j++)
                    {
                        object v = value(rows[i], cols[j]);
                        var cell = ws.Cell(i + 2, j + 1);
                        if (v == null || v == DBNull.Value) continue;
                        if (v is bool) cell.Value = (bool)v;
                        else if (v is DateTime) cell.Value = (DateTime)v;
                        else if (v is byte || v is short || v is int || v is long || v is decimal || v is double || v is float) cell.Value = Convert.ToDouble(v);
                        else cell.Value = v.ToString();
                    }
                wb.SaveAs(path);
            }
        }
    }
}
