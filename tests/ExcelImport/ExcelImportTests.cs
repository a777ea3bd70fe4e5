using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ClosedXML.Excel;
using Tests.Accounting;
using Xunit;

namespace Tests.ExcelImport
{
    /// <summary>
    /// The payroll document's Excel import (through the column mapper) and its column chooser, as
    /// the main window opens the document; the modal dialogs are answered as the user would.
    /// </summary>
    public class ExcelImportTests : IClassFixture<AccountingDb>, IDisposable
    {
        readonly AccountingDb db;
        readonly Form main;
        readonly Timer timer = new Timer { Interval = 40 };
        readonly Dictionary<string, Queue<Action<Form>>> answers = new Dictionary<string, Queue<Action<Form>>>();
        readonly List<string> opened = new List<string>();
        readonly string dir = Path.Combine(Path.GetTempPath(), "xlsimport_" + Guid.NewGuid().ToString("N"));
        bool busy;

        public ExcelImportTests(AccountingDb db)
        {
            this.db = db;
            db.Messages.Clear();
            db.Exec("DELETE FROM dbo.tArticle; DELETE FROM dbo.tSalaryCredit; DELETE FROM dbo.tSystemRecord WHERE xKey IN ('Report_Excel_Bank_Credit_Path', 'DGColumns')");
            if (Convert.ToInt32(db.Scalar("SELECT COUNT(*) FROM dbo.tPerson")) == 0)
                db.Exec("INSERT INTO dbo.tPerson (xCode, xFullName, xPersonelNo, xInsuranceAble, xHasUnemployment) VALUES ('101', N'علی رضایی', 'P1', 1, 1), ('102', N'مریم احمدی', 'P2', 1, 0)");
            Directory.CreateDirectory(dir);
            timer.Tick += (s, e) =>
            {
                var d = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && (f.Modal || f.GetType().Name == "DialogForm"));
                Queue<Action<Form>> q;
                if (d == null || busy || !answers.TryGetValue(d.GetType().Name, out q) || q.Count == 0) return;
                var act = q.Dequeue();
                busy = true;
                opened.Add(d.GetType().Name);
                d.BeginInvoke(new Action(() => { busy = false; act(d); }));
            };
            timer.Start();
            main = new global::Accounting.frmMain();
            main.Show();
            Do();
        }

        public void Dispose()
        {
            timer.Stop();
            foreach (var f in main.MdiChildren) { F<Lib.obneniaNavigator>(f, "navigator")?.CancelChanges(); f.Close(); }
            main.Close();
            main.Dispose();
            try { Directory.Delete(dir, true); } catch { }
        }

        static T F<T>(object o, string name) { return AccountingDb.Field<T>(o, name); }
        static void Do() { Application.DoEvents(); }
        static void Press(Form f, string button) { F<Button>(f, button).PerformClick(); Do(); }

        void Answer(string form, Action<Form> act)
        {
            if (!answers.ContainsKey(form)) answers[form] = new Queue<Action<Form>>();
            answers[form].Enqueue(act);
        }

        /// <summary>The file dialog gets the file's name and Open.</summary>
        void Choose(string file)
        {
            Answer("DialogForm", d =>
            {
                var all = Descendants(d).ToList();
                all.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = file;
                all.OfType<Button>().First(b => b.Text.Contains("Open")).PerformClick();
            });
        }

        static IEnumerable<Control> Descendants(Control p)
        {
            foreach (Control c in p.Controls) { yield return c; foreach (var x in Descendants(c)) yield return x; }
        }

        /// <summary>An .xlsx with a header row and rows, made as a user's spreadsheet would be.</summary>
        string Xlsx(string name, params object[][] rows)
        {
            string path = Path.Combine(dir, name);
            using (var wb = new XLWorkbook())
            {
                var ws = wb.AddWorksheet("Sheet1");
                for (int i = 0; i < rows.Length; i++)
                    for (int j = 0; j < rows[i].Length; j++)
                        ws.Cell(i + 1, j + 1).Value = rows[i][j] is string ? (XLCellValue)(string)rows[i][j] : (XLCellValue)Convert.ToDouble(rows[i][j]);
                wb.SaveAs(path);
            }
            return path;
        }

        Salary.frmSalaryCredit Open()
        {
            F<ToolStripMenuItem>(main, "mnSalary").DropDownItems.Cast<ToolStripItem>().Single(i => (i.Tag as string) == "frmSalaryCredit").PerformClick();
            Do();
            return (Salary.frmSalaryCredit)main.MdiChildren.Last(f => f is Salary.frmSalaryCredit);
        }

        /// <summary>A new document for month 7, no lines yet.</summary>
        Salary.frmSalaryCredit NewDocument()
        {
            var form = Open();
            F<ToolStripButton>(form.Navigator, "btnInsert").PerformClick();
            Do();
            var month = F<ComboBox>(form, "xMonthTextBox");
            month.Focus();
            month.SelectedValue = 7;
            F<TextBox>(form, "tbComments").Focus();
            Do();
            return form;
        }

        static DataRowView[] Lines(Form f) { return F<BindingSource>(f, "bsSalaryCreditDetails").Cast<DataRowView>().ToArray(); }
        static long L(object v) { return v == DBNull.Value ? 0 : Convert.ToInt64(v); }

        /// <summary>In the mapper, the Excel column of a program column: typed, or picked with the cell's button from the file's columns.</summary>
        static void MapColumn(Form mapper, string column, string excel, bool pick)
        {
            var grid = F<DataGridView>(mapper, "dataGridView1");
            var row = grid.Rows.Cast<DataGridViewRow>().Single(r => ((DataRowView)r.DataBoundItem)["xColName"].ToString() == column);
            var cell = row.Cells["excelColNameDataGridViewTextBoxColumn"];
            if (!pick) { cell.Value = excel; return; }
            grid.CurrentCell = cell;
            Do();
            if (grid.EditingControl == null) grid.BeginEdit(true);
            ((Components.TextAndButtonControl)grid.EditingControl).PerformButtonClick();
            Do();
        }

        /// <summary>The pick list gets the row whose column has the value, then OK.</summary>
        void PickInDialog(string column, string value)
        {
            Answer("frmDialog", d =>
            {
                var bs = F<BindingSource>(d, "bs");
                bs.Position = bs.Cast<DataRowView>().ToList().FindIndex(r => r[column].ToString() == value);
                Press(d, "btnOk");
            });
        }

        [Fact]
        public void Job1_ImportFromExcel_MapsTheColumns_FillsAndComputesTheLines_AndKeepsTheMapForTheNextImport()
        {
            var file = Xlsx("july.xlsx",
                new object[] { "کد پرسنلی", "دستمزد روزانه", "روز کارکرد", "اضافه کار", "وام" },
                new object[] { "101", 1000000, 30, 10, 1000000 },
                new object[] { "102", 1000000, 20, 0, 0 });
            var form = NewDocument();
            Choose(file);
            Answer("frmExcelMapper", m =>
            {
                PickInDialog("xExcelColName", "کد پرسنلی");
                MapColumn(m, "xCode", null, true);
                MapColumn(m, "xSalaryDayPrice", "دستمزد روزانه", false);
                MapColumn(m, "xActivityDays", "روز کارکرد", false);
                MapColumn(m, "xAddHoure", "اضافه کار", false);
                MapColumn(m, "xLoanPrice", "وام", false);
                Answer("frmImportExcel", d =>
                {
                    Assert.Equal(2, F<DataTable>(d, "_Maindt").Rows.Count);
                    Press(d, "btnOk");
                });
                Press(m, "btnOk");
            });
            Press(form, "btnExcelImport");
            Assert.Equal(new[] { "DialogForm", "frmExcelMapper", "frmDialog", "frmImportExcel" }, opened);

            var a = Lines(form).Single(r => (string)r["xCode"] == "101");
            Assert.Equal("علی رضایی", a["xCode_Name"]);
            Assert.Equal(30000000L, L(a["xSalaryBasePrice"]));
            Assert.Equal(1909959L, L(a["xAddPrice"]));            // 1,000,000 x 1.4 x 10 / 7.33
            Assert.Equal(1000000L, L(a["xLoanPrice"]));
            Assert.Equal(L(a["xSumDutyIncPrice"]) - L(a["xSumDecrement"]), L(a["xCreditPrice"]));
            var b = Lines(form).Single(r => (string)r["xCode"] == "102");
            Assert.Equal("مریم احمدی", b["xCode_Name"]);
            Assert.Equal(20000000L, L(b["xSalaryBasePrice"]));
            Assert.Equal(Lines(form).Sum(r => L(r["xCreditPrice"])).ToString("#,##0"), F<Control>(form, "tbSum").Text);

            F<ToolStripButton>(form.Navigator, "btnSave").PerformClick();
            Do();
            Assert.Equal(2, Convert.ToInt32(db.Scalar("SELECT COUNT(*) FROM dbo.tSalaryCreditDetails")));

            // The next import reads the file through the kept map: no mapper this time.
            opened.Clear();
            var august = Xlsx("august.xlsx",
                new object[] { "کد پرسنلی", "دستمزد روزانه", "روز کارکرد", "اضافه کار", "وام" },
                new object[] { "102", 2000000, 31, 0, 0 });
            var next = NewDocument();
            Choose(august);
            Answer("frmImportExcel", d => Press(d, "btnOk"));
            Press(next, "btnExcelImport");
            Assert.Equal(new[] { "DialogForm", "frmImportExcel" }, opened);
            Assert.Equal(62000000L, L(Lines(next).Single()["xSalaryBasePrice"]));
        }

        [Fact]
        public void Job2_ColumnChooser_ShowsOnlyTheTickedPayColumns_AndKeepsTheChoice()
        {
            var form = Open();
            Assert.True(F<DataGridViewColumn>(form, "xChildPrice").Visible);      // nothing chosen yet: all show
            Answer("frmDialog", d =>
            {
                var rows = F<BindingSource>(d, "bs").Cast<DataRowView>().ToList();
                Assert.Contains(rows, r => (string)r["Value"] == "اضافه کاری");
                foreach (var r in rows) r.Row["xIsSelected"] = (string)r["Key"] == "Add" || (string)r["Key"] == "NightWorking";
                Press(d, "btnOk");
            });
            Press(form, "btnCols");
            foreach (var c in new[] { "xAddHoure", "xAddPrice", "xNightingHourCount", "NightWorkingPrice" })
                Assert.True(F<DataGridViewColumn>(form, c).Visible, c);
            foreach (var c in new[] { "xChildPrice", "xShiftHourCount", "xLoanPrice", "xTaxPrice" })
                Assert.False(F<DataGridViewColumn>(form, c).Visible, c);
            Assert.True(F<DataGridViewColumn>(form, "xActivityDays").Visible);   // untagged columns always show

            form.Close();
            Do();
            var again = Open();
            Assert.True(F<DataGridViewColumn>(again, "xNightingHourCount").Visible);
            Assert.False(F<DataGridViewColumn>(again, "xChildPrice").Visible);
            Answer("frmDialog", d =>
            {
                var ticked = F<BindingSource>(d, "bs").Cast<DataRowView>().Where(r => r["xIsSelected"] is bool && (bool)r["xIsSelected"]).Select(r => (string)r["Key"]);
                Assert.Equal(new[] { "Add", "NightWorking" }, ticked.ToArray());
                Press(d, "btnCancel");
            });
            Press(again, "btnCols");
            Assert.Equal(new[] { "frmDialog", "frmDialog" }, opened);
            Assert.False(F<DataGridViewColumn>(again, "xChildPrice").Visible);
        }

        [Fact]
        public void Mapper_SplitsTheMapIntoRows_AndJoinsThemBackWithTheColumnPicked()
        {
            string map = "xCode,کد,System.String,کد پرسنلی" + Lib.Util.MooChar + "xActivityDays,کارکرد,System.Decimal,";
            var m = new Lib.frmExcelMapper(map, "کد پرسنلی,روز کارکرد");
            var ds = F<DataSet>(m, "dsExcelMapper");
            Assert.Equal(new[] { "xCode", "xActivityDays" }, ds.Tables["tExcelMapper"].Rows.Cast<DataRow>().Select(r => r["xColName"]).ToArray());
            Assert.Equal(new[] { "کد پرسنلی", "روز کارکرد" }, ds.Tables["tExcelCols"].Rows.Cast<DataRow>().Select(r => r["xExcelColName"]).ToArray());
            Answer("frmExcelMapper", d =>
            {
                PickInDialog("xExcelColName", "روز کارکرد");
                MapColumn(d, "xActivityDays", null, true);
                Press(d, "btnOk");
            });
            Assert.Equal(DialogResult.OK, m.ShowDialog());
            Assert.Equal("xCode,کد,System.String,کد پرسنلی" + Lib.Util.MooChar + "xActivityDays,کارکرد,System.Decimal,روز کارکرد", m._MappedCols);
        }

        [Fact]
        public void Import_KeptMapNamingAColumnTheDocumentLacks_AndAnUnknownPerson()
        {
            // A map kept from before: one program column is gone from the document, one Excel column from the file.
            string µ = Lib.Util.MooChar.ToString();
            Lib.Registery.SystemRecord[Lib.Registery.SR.Report_Excel_Bank_Credit_Path] =
                "xCode,کد,System.String,کد" + µ + "xOldPrice,قدیمی,System.Int64,قدیمی" + µ + "xActivityDays,کارکرد,System.Decimal,کارکرد" + µ + "xLoanPrice,وام,System.Int64,وام";
            var file = Xlsx("sept.xlsx",
                new object[] { "کد", "قدیمی", "کارکرد" },
                new object[] { "101", 5, 30 },
                new object[] { "999", 5, 30 });
            var form = NewDocument();
            Choose(file);
            Answer("frmImportExcel", d => Press(d, "btnOk"));
            Press(form, "btnExcelImport");
            Assert.Equal(new[] { "DialogForm", "frmImportExcel" }, opened);
            Assert.Empty(db.Messages);
            var known = Lines(form).Single(r => (string)r["xCode"] == "101");
            Assert.Equal("علی رضایی", known["xCode_Name"]);
            Assert.Equal(30, known["xActivityDays"]);
            var unknown = Lines(form).Single(r => (string)r["xCode"] == "999");
            Assert.Equal(DBNull.Value, unknown["xCode_"]);
            Assert.Equal("", unknown["xCode_Name"].ToString());

            // The save refuses the line of no person; with the line removed the document saves.
            F<ToolStripButton>(form.Navigator, "btnSave").PerformClick();
            Do();
            Assert.StartsWith("ذخیره انجام نشد.", db.Messages.Single());
            Assert.True(form.Navigator.Editable);
            var bs = F<BindingSource>(form, "bsSalaryCreditDetails");
            bs.RemoveAt(bs.Cast<DataRowView>().ToList().FindIndex(r => (string)r["xCode"] == "999"));
            F<ToolStripButton>(form.Navigator, "btnSave").PerformClick();
            Do();
            Assert.False(form.Navigator.Editable);
            Assert.Equal(1, Convert.ToInt32(db.Scalar("SELECT COUNT(*) FROM dbo.tSalaryCreditDetails")));
        }

        [Fact]
        public void Import_AValueThatDoesNotFitItsColumn_IsRefused_AndCancelImportsNothing()
        {
            Lib.Registery.SystemRecord[Lib.Registery.SR.Report_Excel_Bank_Credit_Path] = "xCode,کد,System.String,کد" + Lib.Util.MooChar + "xActivityDays,کارکرد,System.Decimal,کارکرد";
            var file = Xlsx("bad.xlsx", new object[] { "کد", "کارکرد" }, new object[] { "101", "سی" });
            var form = NewDocument();
            Choose(file);
            Answer("frmImportExcel", d => { Press(d, "btnOk"); Assert.True(d.Visible); Press(d, "btnCancel"); });
            Press(form, "btnExcelImport");
            Assert.Equal(new[] { "مقدار «سی» در سطر 2، ستون «کارکرد» فایل Excel معتبر نیست." }, db.Messages);
            Assert.Empty(Lines(form));
        }
    }
}
