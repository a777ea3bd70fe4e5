// Stand-in for FastReport (a report renderer can't be had here): loads a report file, takes its data and parameters, and writes them as plain text where a print or preview would go.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;

namespace FastReport
{
    /// <summary>
    /// A report: Load reads the report file (XML: a Dictionary of the data sources the report
    /// uses, by ReferenceName or Name, and of its Parameters); RegisterData gives it data;
    /// Prepare checks that every data source the report uses was registered and lays out the
    /// parameters and the rows of those sources as text; Print writes that text, with the
    /// printer and copy count, into a file of PrintFolder (the stand-in's printer).
    /// </summary>
    public class Report
    {
        /// <summary>Where prints go: FASTREPORT_PRINT_DIR, else "FastReport-print" in the temp folder.</summary>
        public static string PrintFolder = Environment.GetEnvironmentVariable("FASTREPORT_PRINT_DIR") is string d && d != ""
            ? d : Path.Combine(Path.GetTempPath(), "FastReport-print");

        readonly List<string> needed = new List<string>();
        readonly Dictionary<string, object> data = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

        public string FileName { get; private set; }
        /// <summary>The report's title (ReportInfo.Name of the file, else its file name).</summary>
        public string ReportName { get; private set; }
        public ParameterCollection Parameters { get; } = new ParameterCollection();
        public PrintSettings PrintSettings { get; } = new PrintSettings();
        /// <summary>The text Prepare laid out; null before it.</summary>
        public string PreparedText { get; private set; }

        public void Load(string fileName)
        {
            if (!File.Exists(fileName)) throw new FileNotFoundException("فایل گزارش پیدا نشد: " + fileName, fileName);
            var root = XDocument.Load(fileName).Root;
            if (root == null || root.Name.LocalName != "Report") throw new InvalidDataException("فایل گزارش نیست: " + fileName);
            FileName = fileName;
            ReportName = (string)root.Attribute("ReportInfo.Name") ?? Path.GetFileNameWithoutExtension(fileName);
            needed.Clear();
            Parameters.Clear();
            PreparedText = null;
            foreach (var dict in root.Elements().Where(e => e.Name.LocalName == "Dictionary"))
                foreach (var e in dict.Elements())
                {
                    string name = (string)e.Attribute("ReferenceName") ?? (string)e.Attribute("Name");
                    if (string.IsNullOrEmpty(name)) continue;
                    if (e.Name.LocalName == "Parameter")
                        Parameters.Add(new Parameter { Name = name });
                    else if (!needed.Contains(name, StringComparer.OrdinalIgnoreCase))
                        needed.Add(name);
                }
        }

        public void RegisterData(DataTable data, string name) { this.data[name] = data; }

        /// <summary>A typed table is a table (it is also a list of its rows).</summary>
        public void RegisterData<T>(TypedTableBase<T> data, string name) where T : DataRow { this.data[name] = data; }

        /// <summary>Registers a list of rows or objects (e.g. a table's Rows) as a data source.</summary>
        public void RegisterData(IEnumerable data, string name) { this.data[name] = data; }

        /// <summary>Sets a parameter; one the report does not declare is added.</summary>
        public void SetParameterValue(string name, object value)
        {
            var p = Parameters.FindByName(name);
            if (p == null) Parameters.Add(p = new Parameter { Name = name });
            p.Value = value;
        }

        /// <summary>Checks the report's data was registered and lays out its text; throws when some is missing.</summary>
        public bool Prepare()
        {
            if (FileName == null) throw new InvalidOperationException("گزارشی بارگذاری نشده است.");
            var missing = needed.Where(n => !data.ContainsKey(n)).ToList();
            if (missing.Count > 0)
                throw new InvalidOperationException("داده‌ی «" + string.Join("»، «", missing) + "» که گزارش «" + ReportName + "» می‌خواهد ثبت نشده است.");
            var sb = new StringBuilder();
            sb.AppendLine("گزارش: " + ReportName + " (" + Path.GetFileName(FileName) + ")");
            sb.AppendLine("[پارامترها]");
            foreach (var p in Parameters) sb.AppendLine(p.Name + " = " + Text(p.Value));
            foreach (var n in needed) Write(sb, n, data[n]);
            PreparedText = sb.ToString();
            return true;
        }

        /// <summary>Prints: writes the printer, the copy count and the prepared text into a new file of PrintFolder.</summary>
        public void Print()
        {
            if (PreparedText == null) Prepare();
            Directory.CreateDirectory(PrintFolder);
            string stem = Path.Combine(PrintFolder, DateTime.Now.ToString("yyyyMMdd-HHmmss-fff", CultureInfo.InvariantCulture) + "-" + Path.GetFileNameWithoutExtension(FileName));
            string file = stem + ".txt";
            for (int i = 2; File.Exists(file); i++) file = stem + "-" + i + ".txt";
            File.WriteAllText(file, "چاپگر: " + (string.IsNullOrEmpty(PrintSettings.Printer) ? "(پیش فرض)" : PrintSettings.Printer) + Environment.NewLine
                + "نسخه: " + PrintSettings.Copies + Environment.NewLine + PreparedText, new UTF8Encoding(false));
        }

        static void Write(StringBuilder sb, string name, object source)
        {
            var table = source as DataTable ?? (source as DataView)?.Table;
            var rows = source is DataTable ? table.Rows : (IEnumerable)source;
            var items = rows.Cast<object>().Select(o => o is DataRowView ? ((DataRowView)o).Row : o)
                .Where(o => !(o is DataRow) || ((DataRow)o).RowState != DataRowState.Deleted && ((DataRow)o).RowState != DataRowState.Detached).ToList();
            List<string> cols;
            Func<object, string, object> get;
            if (table != null || items.FirstOrDefault() is DataRow)
            {
                var t = table ?? ((DataRow)items[0]).Table;
                cols = t.Columns.Cast<DataColumn>().Select(c => c.ColumnName).ToList();
                get = (o, c) => ((DataRow)o)[c];
            }
            else
            {
                var props = items.Count == 0 ? new PropertyDescriptorCollection(null) : TypeDescriptor.GetProperties(items[0]);
                cols = props.Cast<PropertyDescriptor>().Select(p => p.Name).ToList();
                get = (o, c) => TypeDescriptor.GetProperties(o)[c]?.GetValue(o);
            }
            sb.AppendLine("[" + name + "] " + items.Count + " ردیف");
            sb.AppendLine(string.Join("\t", cols));
            foreach (var o in items) sb.AppendLine(string.Join("\t", cols.Select(c => Text(get(o, c)))));
        }

        static string Text(object v)
        {
            return v == null || v == DBNull.Value ? "" : Convert.ToString(v, CultureInfo.InvariantCulture).Replace("\t", " ").Replace("\r", " ").Replace("\n", " ");
        }
    }
}
