using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AccountingGold;
using ClosedXML.Excel;
using Tests.Accounting;
using Xunit;

namespace Tests.Printing
{
    /// <summary>
    /// Printing, preview and export from the forms as the main window opens them: the print dialog
    /// is answered as a user would, prints land as text files in the report stand-in's printer
    /// folder, exports are read back from the .xlsx. Then the rules: a report file that is gone,
    /// data a report needs that nobody gave it.
    /// </summary>
    public class PrintingTests : IClassFixture<AccountingDb>, IDisposable
    {
        readonly AccountingDb db;
        readonly Form main;
        readonly string dir = Path.Combine(Path.GetTempPath(), "print_test_" + Guid.NewGuid().ToString("N"));
        // The folder the program runs from, as Util.FReportPath gives it to the report paths (xunit's lacks the end separator).
        readonly string reportPath = Lib.Util.FReportPath.TrimEnd('/', '\\') + Path.DirectorySeparatorChar;
        readonly Queue<Action<Form>> answers = new Queue<Action<Form>>();
        readonly Timer timer = new Timer { Interval = 40 };
        readonly List<string> shown = new List<string>();
        readonly string station = Lib.Registery.StationFile, printer = FastReport.Report.PrintFolder;

        public PrintingTests(AccountingDb db)
        {
            this.db = db;
            db.Messages.Clear();
            if (Convert.ToInt32(db.Scalar("SELECT COUNT(*) FROM dbo.tPerson")) == 0) db.SeedPayroll();
            FastReport.Report.PrintFolder = Path.Combine(dir, "printer");
            Lib.Util.FReportPath = reportPath;
            Lib.Registery.StationFile = Path.Combine(dir, "station.txt");
            // Answers the modal windows in turn, each after the tick that found it.
            timer.Tick += (s, e) =>
            {
                var d = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible && !shown.Contains(f.GetHashCode() + ""));
                if (d == null || answers.Count == 0) return;
                shown.Add(d.GetHashCode() + "");
                var act = answers.Dequeue();
                d.BeginInvoke(new Action(() => act(d)));
            };
            timer.Start();
            main = new global::Accounting.frmMain();
            main.Show();
            Do();
        }

        public void Dispose()
        {
            timer.Stop();
            timer.Dispose();
            foreach (var f in main.MdiChildren) f.Close();
            main.Close();
            main.Dispose();
            Lib.Util.FReportPath = reportPath;
            Lib.Registery.StationFile = station;
            FastReport.Report.PrintFolder = printer;
            try { Directory.Delete(dir, true); } catch { }
        }

        static T F<T>(object o, string name) { return AccountingDb.Field<T>(o, name); }
        static void Do() { for (int i = 0; i < 3; i++) Application.DoEvents(); }

        Form Open(string tag)
        {
            var item = main.MainMenuStrip.Items.Cast<ToolStripItem>().OfType<ToolStripMenuItem>()
                .SelectMany(m => m.DropDownItems.Cast<ToolStripItem>()).First(i => (i.Tag as string) == tag);
            item.PerformClick();
            Do();
            return main.MdiChildren.Last();
        }

        static void Click(Lib.obneniaNavigator nav, string text)
        {
            nav.Items.Cast<ToolStripItem>().First(i => i.Text == text).PerformClick();
            Do();
        }

        /// <summary>The print dialog's answer: the report titled so, the copies and the kind, then OK.</summary>
        void Choose(string report, int? copies = null, PrintKind? kind = null, Action<frmPayIOPrintDialog> before = null)
        {
            answers.Enqueue(f =>
            {
                var d = (frmPayIOPrintDialog)f;
                var list = F<ListBox>(d, "lstReports");
                list.SelectedIndex = list.Items.IndexOf(report);
                if (copies != null) F<NumericUpDown>(d, "nudCopies").Value = copies.Value;
                if (kind != null) F<RadioButton>(d, kind == PrintKind.Preview ? "rbPreview" : "rbDirect").Checked = true;
                before?.Invoke(d);
                F<Button>(d, "btnOk").PerformClick();
            });
        }

        /// <summary>The prints made so far, oldest first.</summary>
        string[] Prints()
        {
            var p = FastReport.Report.PrintFolder;
            return Directory.Exists(p) ? Directory.GetFiles(p).OrderBy(f => File.GetLastWriteTimeUtc(f)).ThenBy(f => f).Select(File.ReadAllText).ToArray() : new string[0];
        }

        /// <summary>The lines of a data source's block in a print: its header and rows.</summary>
        static string[] Block(string print, string source)
        {
            var lines = print.Replace("\r", "").Split('\n');
            int i = Array.FindIndex(lines, l => l.StartsWith("[" + source + "] "));
            Assert.True(i >= 0, source + " is not in the print");
            return lines.Skip(i).TakeWhile((l, k) => k == 0 || (l != "" && !l.StartsWith("["))).ToArray();
        }

        Salary.frmSalaryCredit OpenDocument()
        {
            var form = (Salary.frmSalaryCredit)Open("frmSalaryCredit");
            Assert.NotNull(form.Navigator["x_"]);
            return form;
        }

        [Fact]
        public void Job1_PrintAndPreview_FromTheNavigator_GiveTheReportTheDocumentAndItsParameters()
        {
            var form = OpenDocument();
            int x = (int)form.Navigator["x_"];
            Choose("سند محاسبه حقوق", 2, PrintKind.Direct);
            int printed = 0;
            form.AfterPrint += (s, e) => printed++;
            Click(form.Navigator, "چاپ");
            Assert.Empty(db.Messages);
            var print = Assert.Single(Prints());
            Assert.Contains("نسخه: 2", print);
            Assert.Contains("x_ = " + x, print);
            Assert.Contains("xYear = 1405", print);
            Assert.Contains("xTitle = " + form.Text, print);
            Assert.Equal(1, printed);
            // The document's header and its lines, as the form holds them.
            var head = Block(print, "spSalaryCredit_Select");
            Assert.Equal("[spSalaryCredit_Select] 1 ردیف", head[0]);
            int lines = Convert.ToInt32(db.Scalar("SELECT COUNT(*) FROM dbo.tSalaryCreditDetails WHERE xSalaryCredit_ = @x", new System.Data.SqlClient.SqlParameter("@x", x)));
            Assert.Equal(lines + 2, Block(print, "spSalaryCreditDetails_Select").Length);

            // Preview: the same report in the preview window, nothing printed.
            string page = null;
            Choose("سند محاسبه حقوق", kind: PrintKind.Preview);
            answers.Enqueue(f => { page = ((frmShowFReport)f).PageText; f.Close(); });
            Click(form.Navigator, "پیش نمایش");
            Assert.Contains("x_ = " + x, page);
            Assert.Contains("[spSalaryCreditDetails_Select] " + lines + " ردیف", page);
            Assert.Single(Prints());
            Assert.Empty(db.Messages);
        }

        [Fact]
        public void Job2_Payslip_PrintsOnePersonsLine_WithTheStationsCopyCount_AndKeepsTheNewOne()
        {
            Lib.Registery.StationRecord[Lib.Registery.STR.ReportCopyQuantity] = "3";
            var form = OpenDocument();
            var grid = F<DataGridView>(form, "dataGridView1");
            var person = ((System.Data.DataRowView)grid.Rows[0].DataBoundItem)["xCode"].ToString();
            decimal seen = 0;
            Choose("فیش حقوقی", before: d => seen = F<NumericUpDown>(d, "nudCopies").Value);
            var click = typeof(Salary.frmSalaryCredit).GetMethod("dataGridView1_CellContentClick", BindingFlags.Instance | BindingFlags.NonPublic);
            click.Invoke(form, new object[] { grid, new DataGridViewCellEventArgs(F<DataGridViewColumn>(form, "PtinPrint").Index, 0) });
            Do();
            Assert.Equal(3m, seen);
            var print = Assert.Single(Prints());
            Assert.Contains("نسخه: 3", print);
            var slip = Block(print, "tSalaryCreditDetails");
            Assert.Equal("[tSalaryCreditDetails] 1 ردیف", slip[0]);
            var cols = slip[1].Split('\t');
            Assert.Equal(person, slip[2].Split('\t')[Array.IndexOf(cols, "xCode")]);
            Assert.Contains("xDate1 = 1405/", print);

            Choose("فیش حقوقی", 2);
            click.Invoke(form, new object[] { grid, new DataGridViewCellEventArgs(F<DataGridViewColumn>(form, "PtinPrint").Index, 0) });
            Do();
            Assert.Equal("2", Lib.Registery.StationRecord[Lib.Registery.STR.ReportCopyQuantity]);
            Assert.Contains("نسخه: 2", Prints().Last());
        }

        [Fact]
        public void Job3_LeaveDaysReport_FromTheDocumentsReportList_ListsThePeriodsLeave()
        {
            var form = OpenDocument();
            Choose("گزارش مرخصی و غیبت پرسنل", kind: PrintKind.Direct);
            Click(form.Navigator, "چاپ");
            Assert.Empty(db.Messages);
            var block = Block(Assert.Single(Prints()), "SalaryLeaveDays");
            var expected = db.Query("SELECT * FROM dbo.spSalaryLeaveDaysReport(1)");
            Assert.Equal("[SalaryLeaveDays] " + expected.Rows.Count + " ردیف", block[0]);
            var cols = block[1].Split('\t');
            Assert.Equal(expected.Rows.Cast<System.Data.DataRow>().Select(r => r["xFullName"].ToString()),
                block.Skip(2).Select(l => l.Split('\t')[Array.IndexOf(cols, "xFullName")]));
        }

        [Fact]
        public void Job4_Export_TheMonthlySummaryGrid_ToAnXlsx_HeadersAndValuesAsShown()
        {
            var form = (Salary.SalaryAgentSummaryInMonth)Open("SalaryAgentSummaryInMonth");
            F<NumericUpDown>(form, "numericUpDown1").Value = 1405;
            F<RadioButton>(form, "rbAd").Checked = true;
            F<Button>(form, "btnShow").PerformClick();
            Do();
            var grid = F<DataGridView>(form, "dgvRequest");
            var nav = F<Lib.obneniaNavigator>(form, "obneniaNavigator1");
            string file = Path.Combine(dir, "summary.xlsx");
            Directory.CreateDirectory(dir);
            nav.ExportFilePath = file;
            Click(nav, "خروجی");
            Assert.Equal(new[] { "خروجی در فایل زیر ذخیره شد:\n" + file }, db.Messages);
            var cols = grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).ToList();
            using (var wb = new XLWorkbook(file))
            {
                var ws = wb.Worksheet(1);
                Assert.Equal(cols.Select(c => c.HeaderText), cols.Select((c, j) => ws.Cell(1, j + 1).GetString()));
                Assert.Equal(grid.Rows.Count, ws.LastRowUsed().RowNumber() - 1);
                for (int i = 0; i < grid.Rows.Count; i++)
                    for (int j = 0; j < cols.Count; j++)
                    {
                        var v = grid.Rows[i].Cells[cols[j].Index].Value;
                        var cell = ws.Cell(i + 2, j + 1);
                        if (v is decimal || v is int || v is long || v is double) Assert.Equal(Convert.ToDouble(v), cell.GetDouble());
                        else Assert.Equal(v == null || v == DBNull.Value ? "" : v.ToString(), cell.GetString());
                    }
                Assert.True(grid.Rows.Count >= 2);
            }
        }

        /// <summary>A copy of the shipped reports to change, as Util.FReportPath.</summary>
        string CopyReports()
        {
            var to = Path.Combine(dir, "app") + Path.DirectorySeparatorChar;
            foreach (var f in Directory.GetFiles(Path.Combine(reportPath, "Reports"), "*.frx", SearchOption.AllDirectories))
            {
                var t = to + f.Substring(reportPath.Length);
                Directory.CreateDirectory(Path.GetDirectoryName(t));
                File.Copy(f, t);
            }
            Lib.Util.FReportPath = to;
            return to;
        }

        [Fact]
        public void Rules_AReportFileThatIsGone_OrDataTheReportNeedsUnregistered_AreToldAndNothingPrints()
        {
            var form = OpenDocument();
            string app = CopyReports();
            string rpt = Path.Combine(app, "Reports", "frmSalaryCredit", "rptSalaryCredit.frx");
            int printed = 0;
            form.AfterPrint += (s, e) => printed++;

            // The file goes between the list and OK.
            Choose("سند محاسبه حقوق", before: d => File.Move(rpt, rpt + ".gone"));
            Click(form.Navigator, "چاپ");
            Assert.Contains(db.Messages, m => m.Contains("گزارش آماده نشد") && m.Contains("rptSalaryCredit.frx"));
            File.Move(rpt + ".gone", rpt);

            // A report that wants data the form does not give: printing refuses it, preview closes.
            File.WriteAllText(rpt, File.ReadAllText(rpt).Replace("<Parameter Name=\"x_\"", "<TableDataSource Name=\"tBank\" ReferenceName=\"tBank\"/><Parameter Name=\"x_\""));
            db.Messages.Clear();
            Choose("سند محاسبه حقوق", kind: PrintKind.Direct);
            Click(form.Navigator, "چاپ");
            Assert.Contains(db.Messages, m => m.Contains("چاپ انجام نشد") && m.Contains("«tBank»"));
            db.Messages.Clear();
            Choose("سند محاسبه حقوق", kind: PrintKind.Preview);
            Click(form.Navigator, "پیش نمایش");
            Do();
            Assert.Contains(db.Messages, m => m.Contains("«tBank»"));
            Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f is frmShowFReport);
            Assert.Empty(Prints());
            Assert.Equal(0, printed);
        }
    }
}
