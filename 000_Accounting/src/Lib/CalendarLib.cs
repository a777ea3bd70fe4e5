namespace Lib
{
    public static class CalendarLib
    {
        static readonly string[] months = { "فروردین", "اردیبهشت", "خرداد", "تیر", "مرداد", "شهریور", "مهر", "آبان", "آذر", "دی", "بهمن", "اسفند" };

        /// <summary>Persian name of month 1..12; another number comes back as its digits.</summary>
        public static string GetMonthFarsi(int month)
        {
            return month >= 1 && month <= 12 ? months[month - 1] : month.ToString();
        }
    }
}
