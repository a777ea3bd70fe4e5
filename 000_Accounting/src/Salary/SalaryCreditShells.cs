// Compile-only shells (issue 8) of the print and Excel types frmSalaryCredit names; issues 9 (Excel import, column chooser) and 11 (printing) replace them.
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace FastReport
{
    public class Report
    {
        public class Settings { public string Printer; public int Copies = 1; }
        public class ParameterList { public object FindByName(string name) { return null; } }
        public Settings PrintSettings = new Settings();
        public ParameterList Parameters = new ParameterList();
        public string FileName;
        public void Load(string fileName) { FileName = fileName; }
        public void RegisterData(DataTable data, string name) { }
        public void RegisterData(DataRowCollection data, string name) { }
        public void SetParameterValue(string name, object value) { }
    }
}

namespace AccountingGold
{
    public enum PrintKind { Direct, Preview }

    public class frmPayIOPrintDialog : Form
    {
        public frmPayIOPrintDialog(string kind) { Text = kind; }
        public Form OwnerForm;
        public int CopyCount;
        public Lib.obneniaNavigator frmnvgtr;
        public string SelectedPrinter = "";
        public string xReportPath = "";
        public PrintKind PrintViewKind = PrintKind.Preview;
    }

    public class frmShowFReport : Form
    {
        public frmShowFReport(FastReport.Report report) { }
        public static void SetGeneralParameter(FastReport.Report report, string title) { }
        public static bool PrintDirectly(FastReport.Report report) { return false; }
    }
}

namespace Lib
{
    public class Excel { }

    public class frmImportExcel : Form
    {
        public DataTable _Maindt = new DataTable();
        public frmImportExcel(string path, string map) { }
    }

    public static class ListExtensions
    {
        public static DataTable ToDataTable(this List<KeyValuePair<string, string>> list)
        {
            var dt = new DataTable();
            dt.Columns.Add("Key");
            dt.Columns.Add("Value");
            foreach (var p in list) dt.Rows.Add(p.Key, p.Value);
            return dt;
        }
    }
}
