using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;

namespace Lib
{
    /// <summary>
    /// Settings: SystemRecord for the whole company (table tSystemRecord), UserRecord per user
    /// (tUserRecord) and StationRecord per workstation (a file in the local application data).
    /// An unset setting reads as "".
    /// </summary>
    public static class Registery
    {
        public enum SR
        {
            استفاده_از_انبار_در_خطوط_محصول,
            بهای_تمام_شده_به_صورت_پیش_فاکتور,
            DailyAddHourFactor,
            DailyShiftHourFactor,
            DailyNightHourFactor,
            FreedomTax,
            xPersian,
            Report_Excel_Bank_Credit_Path,
            DGColumns,
            SystemUp,
            SalaryBankPayMaxPriceInPay,
        }

        public enum UR { LastPosition, SortProductFactor }

        public enum STR { ReportCopyQuantity }

        public class Record<T>
        {
            readonly Func<string, string> get;
            readonly Action<string, string> set;
            public Record(Func<string, string> get, Action<string, string> set) { this.get = get; this.set = set; }
            public string this[T key] { get { return get(key.ToString()) ?? ""; } set { set(key.ToString(), value ?? ""); } }
        }

        public static readonly Record<SR> SystemRecord = new Record<SR>(
            k => Scalar("SELECT xValue FROM dbo.tSystemRecord WHERE xKey = @k", new SqlParameter("@k", k)),
            (k, v) => DataTier.Execute("DELETE FROM dbo.tSystemRecord WHERE xKey = @k; INSERT INTO dbo.tSystemRecord (xKey, xValue) VALUES (@k, @v)",
                new SqlParameter("@k", k), new SqlParameter("@v", v)));

        public static readonly Record<UR> UserRecord = new Record<UR>(
            k => Scalar("SELECT xValue FROM dbo.tUserRecord WHERE xUser_ = @u AND xKey = @k", new SqlParameter("@u", Util.xCurUser_), new SqlParameter("@k", k)),
            (k, v) => DataTier.Execute("DELETE FROM dbo.tUserRecord WHERE xUser_ = @u AND xKey = @k; INSERT INTO dbo.tUserRecord (xUser_, xKey, xValue) VALUES (@u, @k, @v)",
                new SqlParameter("@u", Util.xCurUser_), new SqlParameter("@k", k), new SqlParameter("@v", v)));

        public static string StationFile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Accounting", "station.txt");

        public static readonly Record<STR> StationRecord = new Record<STR>(
            k => ReadStation().TryGetValue(k, out var v) ? v : "",
            (k, v) =>
            {
                var d = ReadStation();
                d[k] = v;
                Directory.CreateDirectory(Path.GetDirectoryName(StationFile));
                File.WriteAllLines(StationFile, d.Select(p => p.Key + "=" + p.Value));
            });

        static Dictionary<string, string> ReadStation()
        {
            var d = new Dictionary<string, string>();
            if (File.Exists(StationFile))
                foreach (var l in File.ReadAllLines(StationFile))
                {
                    int i = l.IndexOf('=');
                    if (i > 0) d[l.Substring(0, i)] = l.Substring(i + 1);
                }
            return d;
        }

        static string Scalar(string sql, params SqlParameter[] pars)
        {
            DataTable t = DataTier.GetTableData(sql, pars);
            return t.Rows.Count == 0 || t.Rows[0][0] == DBNull.Value ? "" : t.Rows[0][0].ToString();
        }
    }
}
