using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Lib;

namespace AccountingGold
{
    public enum PrintKind { Direct, Preview }

    /// <summary>
    /// Print options: the reports of a kind (the files in Reports/&lt;kind&gt;/ under
    /// Util.FReportPath, titled by their ReportInfo.Name), the printer, the copy count and
    /// whether to print at once or preview. OK gives xReportPath (relative to Util.FReportPath),
    /// SelectedPrinter ("" for the default one), CopyCount and PrintViewKind.
    /// </summary>
    public class frmPayIOPrintDialog : frmBaseDialog
    {
        readonly string kind;
        readonly List<string> files = new List<string>();
        readonly ListBox lstReports = new ListBox();
        readonly ComboBox cmbPrinter = new ComboBox();
        readonly NumericUpDown nudCopies = new NumericUpDown();
        readonly RadioButton rbDirect = new RadioButton();
        readonly RadioButton rbPreview = new RadioButton();

        public Form OwnerForm { get; set; }
        public obneniaNavigator frmnvgtr { get; set; }
        public int CopyCount { get; set; }
        public string SelectedPrinter { get; set; } = "";
        public string xReportPath { get; set; } = "";
        public PrintKind PrintViewKind { get; set; } = PrintKind.Direct;

        public frmPayIOPrintDialog(string kind)
        {
            this.kind = kind ?? "";
            CheckSecurity = false;
            InitializeComponent();
        }

        /// <summary>The report files of the kind, relative to Util.FReportPath.</summary>
        public static List<string> ReportsOf(string kind)
        {
            string dir = Path.Combine(Util.FReportPath, "Reports", kind ?? "");
            if (kind == "" || !Directory.Exists(dir)) return new List<string>();
            return Directory.GetFiles(dir, "*.frx").OrderBy(f => f, StringComparer.Ordinal)
                .Select(f => "Reports/" + kind + "/" + Path.GetFileName(f)).ToList();
        }

        static string Title(string relative)
        {
            try { return (string)XDocument.Load(Path.Combine(Util.FReportPath, relative)).Root.Attribute("ReportInfo.Name") ?? Path.GetFileNameWithoutExtension(relative); }
            catch (Exception) { return Path.GetFileNameWithoutExtension(relative); }
        }

        void InitializeComponent()
        {
            SuspendLayout();
            var lbReport = new Label { Text = "گزارش:", Location = new Point(300, 12), AutoSize = true };
            lstReports.Name = "lstReports";
            lstReports.Location = new Point(12, 12);
            lstReports.Size = new Size(280, 120);
            lstReports.DoubleClick += (s, e) => btnOk.PerformClick();
            var lbPrinter = new Label { Text = "چاپگر:", Location = new Point(300, 144), AutoSize = true };
            cmbPrinter.Name = "cmbPrinter";
            cmbPrinter.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbPrinter.Location = new Point(12, 140);
            cmbPrinter.Size = new Size(280, 21);
            var lbCopies = new Label { Text = "تعداد نسخه:", Location = new Point(300, 174), AutoSize = true };
            nudCopies.Name = "nudCopies";
            nudCopies.RightToLeft = RightToLeft.No;
            nudCopies.Minimum = 1;
            nudCopies.Maximum = 99;
            nudCopies.Location = new Point(212, 170);
            nudCopies.Size = new Size(80, 21);
            rbDirect.Name = "rbDirect";
            rbDirect.Text = "چاپ مستقیم";
            rbDirect.Location = new Point(180, 200);
            rbDirect.Size = new Size(112, 22);
            rbPreview.Name = "rbPreview";
            rbPreview.Text = "پیش نمایش";
            rbPreview.Location = new Point(60, 200);
            rbPreview.Size = new Size(112, 22);
            btnOk.Location = new Point(200, 236);
            btnOk.Size = new Size(90, 26);
            btnOk.Click += (s, e) => Accept();
            btnCancel.Location = new Point(104, 236);
            btnCancel.Size = new Size(90, 26);
            btnCancel.Click += (s, e) => { DialogResult = DialogResult.Cancel; Close(); };
            Controls.AddRange(new Control[] { lbReport, lstReports, lbPrinter, cmbPrinter, lbCopies, nudCopies, rbDirect, rbPreview });
            ClientSize = new Size(390, 274);
            ControlArray = new List<Control> { lstReports, cmbPrinter, nudCopies, rbDirect, rbPreview, btnOk };
            ResumeLayout(false);
        }

        public override bool FillAction()
        {
            Text = "چاپ" + (OwnerForm == null ? "" : " " + OwnerForm.Text);
            files.Clear();
            files.AddRange(ReportsOf(kind));
            lstReports.Items.Clear();
            foreach (var f in files) lstReports.Items.Add(Title(f));
            int i = files.FindIndex(f => f == xReportPath);
            if (lstReports.Items.Count > 0) lstReports.SelectedIndex = i >= 0 ? i : 0;
            cmbPrinter.Items.Clear();
            cmbPrinter.Items.Add("(پیش فرض)");
            try
            {
                foreach (string p in System.Drawing.Printing.PrinterSettings.InstalledPrinters) cmbPrinter.Items.Add(p);
            }
            catch (Exception) { }
            int k = string.IsNullOrEmpty(SelectedPrinter) ? 0 : cmbPrinter.Items.IndexOf(SelectedPrinter);
            cmbPrinter.SelectedIndex = k > 0 ? k : 0;
            nudCopies.Value = Math.Min(nudCopies.Maximum, Math.Max(nudCopies.Minimum, CopyCount));
            rbDirect.Checked = PrintViewKind == PrintKind.Direct;
            rbPreview.Checked = PrintViewKind == PrintKind.Preview;
            return false;
        }

        void Accept()
        {
            if (lstReports.SelectedIndex < 0)
            {
                MsgLib.Note(files.Count == 0 ? "هیچ گزارشی در مورد فرم زیر یافت نشد.\n" + (OwnerForm?.Text ?? kind) : "گزارشی انتخاب نشده است.");
                return;
            }
            xReportPath = files[lstReports.SelectedIndex];
            SelectedPrinter = cmbPrinter.SelectedIndex > 0 ? cmbPrinter.SelectedItem.ToString() : "";
            CopyCount = (int)nudCopies.Value;
            PrintViewKind = rbPreview.Checked ? PrintKind.Preview : PrintKind.Direct;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
