using System;
using System.Globalization;

namespace Lib
{
    /// <summary>
    /// The session of the running program: user, fiscal period and dates. Login.Start fills it
    /// from the settings file and the company database; dates are Persian "yyyy/MM/dd".
    /// </summary>
    public static class Util
    {
        public static int xCurUser_ = -1;
        public static string xCurUserName = "";
        public static int xCurPeriod_ = -1;
        public static string xCurPeriodTitle = "";
        public static string xCurDate = "";
        public static string xCurPeriodStartDate = "";
        public static string xCurPeriodEndDate = "";
        public static string xCurYear = "";
        public static string xCurPeriodYaer = "";
        public static string xCurMonth = "";
        public static bool xIsClosedPeriod = false;
        public static int xCurrentStorage_ = -1;
        public static bool xEnableCostCenter = false;
        public static string xCalcMatterPriceRemainKind = "0";
        public static string FReportPath = AppDomain.CurrentDomain.BaseDirectory;
        public static char MooChar = 'µ';

        static readonly PersianCalendar pc = new PersianCalendar();

        /// <summary>Persian date of d as "yyyy/MM/dd".</summary>
        public static string ToPersian(DateTime d)
        {
            return pc.GetYear(d).ToString("0000") + "/" + pc.GetMonth(d).ToString("00") + "/" + pc.GetDayOfMonth(d).ToString("00");
        }

        /// <summary>Code and name of a coded item joined by MooChar, as the code-and-label grid cells split them.</summary>
        public static string GetMerge(string code, string name)
        {
            return code + MooChar + name;
        }

        /// <summary>The combo's value as text, or "-2" (no filter) when it is empty or zero.</summary>
        public static string ComboNotZero(object value)
        {
            if (value == null || value == DBNull.Value) return "-2";
            string s = value.ToString();
            return s == "" || s == "0" ? "-2" : s;
        }
    }
}
