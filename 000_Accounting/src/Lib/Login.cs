using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using Components;

namespace Lib
{
    /// <summary>
    /// Opens the session: the company database, user and fiscal period named in the program's
    /// settings file; the period's dates, year and closed flag from the database.
    /// </summary>
    public static class Login
    {
        public class Credential
        {
            public string UserName = "";
            public int User_ = -1;
            public int Period_ = -1;
            /// <summary>The year of the period.</summary>
            public string Period = "";
        }

        public static Credential CrdBase = new Credential();

        /// <summary>Reads the settings file (appSettings ConnectionString, UserName, Period) and starts.</summary>
        public static void Start()
        {
            var s = ConfigurationManager.AppSettings;
            int period;
            Start(s["ConnectionString"], s["UserName"], int.TryParse(s["Period"], out period) ? period : -1, DateTime.Today);
        }

        /// <summary>
        /// Fills Util, Organ.ConnectionStr and the Components defaults for the given user and
        /// period. A period of -1 takes the newest one. Throws when the user or period is unknown.
        /// </summary>
        public static void Start(string connectionString, string userName, int period_, DateTime today)
        {
            Datum.Organ.ConnectionStr = connectionString;
            DataTable u = DataTier.GetTableData("SELECT x_, xUserName FROM dbo.tUser WHERE xUserName = @n", new SqlParameter("@n", userName ?? ""));
            if (u.Rows.Count == 0) throw new ApplicationException("کاربر «" + userName + "» تعریف نشده است.");
            DataTable p = DataTier.GetTableData(
                "SELECT x_, xYear, xStartDate, xEndDate, xTitle, xIsClosed FROM dbo.tPeriod WHERE x_ = @p OR (@p = -1 AND x_ = (SELECT MAX(x_) FROM dbo.tPeriod))",
                new SqlParameter("@p", period_));
            if (p.Rows.Count == 0) throw new ApplicationException("دوره مالی " + period_ + " تعریف نشده است.");

            DataRow pr = p.Rows[0];
            Util.xCurUser_ = Convert.ToInt32(u.Rows[0]["x_"]);
            Util.xCurUserName = u.Rows[0]["xUserName"].ToString();
            Util.xCurPeriod_ = Convert.ToInt32(pr["x_"]);
            Util.xCurPeriodTitle = pr["xTitle"].ToString();
            Util.xCurPeriodYaer = pr["xYear"].ToString();
            Util.xCurPeriodStartDate = pr["xStartDate"].ToString();
            Util.xCurPeriodEndDate = pr["xEndDate"].ToString();
            Util.xIsClosedPeriod = pr["xIsClosed"] != DBNull.Value && Convert.ToBoolean(pr["xIsClosed"]);
            Util.xCurDate = Util.ToPersian(today);
            Util.xCurYear = Util.xCurDate.Substring(0, 4);
            Util.xCurMonth = int.Parse(Util.xCurDate.Substring(5, 2)).ToString();

            int depot;
            Util.xCurrentStorage_ = int.TryParse(ConfigurationManager.AppSettings["Depot"], out depot) ? depot : FirstDepot();

            CrdBase = new Credential { UserName = Util.xCurUserName, User_ = Util.xCurUser_, Period_ = Util.xCurPeriod_, Period = Util.xCurPeriodYaer };
            SetComponentsDefaults();
        }

        /// <summary>The first depot of the company (the current one when the settings name none); -1 when it has none.</summary>
        static int FirstDepot()
        {
            try
            {
                DataTable t = DataTier.GetTableData("SELECT MIN(x_) AS x_ FROM dbo.tDepot", CommandType.Text);
                return t.Rows.Count == 0 || t.Rows[0][0] == DBNull.Value ? -1 : Convert.ToInt32(t.Rows[0][0]);
            }
            catch (SqlException) { return -1; }
        }

        /// <summary>The start-up values of the controls library, as the host sets them.</summary>
        public static void SetComponentsDefaults()
        {
            CMP.xCurrentDate = Util.xCurDate;
            CMP.xStartPeriod = Util.xCurPeriodStartDate;
            CMP.xEndPeriod = Util.xCurPeriodEndDate;
            CMP.PriceDecimalPoint = 0;
            CMP.PriceFormat = "#,##0;#,##0-;0";
            CMP.CurPriceDecimalPoint = 2;
            CMP.CurPriceFormat = "#,##0.##;#,##0.##-;0";
            CMP.DecimalFormat = GUI.GetDecimalFormat(CMP.DecimalPoint);
            CMP.FontOfForm = new System.Drawing.Font("Tahoma", 8.25F);
            CMP.IsGregorianDate = false;
            CMP.AppIsEn = false;
        }
    }
}
