using System;
using System.Data;
using System.IO;
using System.Linq;
using ClosedXML.Excel;

namespace Lib
{
    /// <summary>
    /// Reads an .xlsx workbook (ClosedXML): the first used row of the first sheet gives the column
    /// names (a blank header takes its column letter), each later used row is one DataRow. Cells
    /// keep their kind: number (double), text, date, time, true/false; an empty cell is DBNull.
    /// </summary>
    public class Excel
    {
        public DataTable Read(string path)
        {
            var dt = new DataTable("Excel");
            using (var fs = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (var wb = new XLWorkbook(fs))
            {
                var range = wb.Worksheet(1).RangeUsed();
                if (range == null) return dt;
                foreach (var c in range.FirstRow().Cells())
                {
                    string name = c.GetString().Trim();
                    if (name == "") name = c.Address.ColumnLetter;
                    while (dt.Columns.Contains(name)) name += "_";
                    dt.Columns.Add(name, typeof(object));
                }
                foreach (var row in range.RowsUsed().Skip(1))
                    dt.Rows.Add(Enumerable.Range(1, dt.Columns.Count).Select(i => Value(row.Cell(i))).ToArray());
            }
            return dt;
        }

        static object Value(IXLCell c)
        {
            var v = c.Value;
            if (v.IsBlank) return DBNull.Value;
            if (v.IsNumber) return v.GetNumber();
            if (v.IsBoolean) return v.GetBoolean();
            if (v.IsDateTime) return v.GetDateTime();
            if (v.IsTimeSpan) return v.GetTimeSpan();
            return v.ToString();
        }
    }
}
