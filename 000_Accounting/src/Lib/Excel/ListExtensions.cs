using System.Collections.Generic;
using System.Data;

namespace Lib
{
    public static class ListExtensions
    {
        /// <summary>The pairs as a table with the text columns Key and Value, in the list's order.</summary>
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
