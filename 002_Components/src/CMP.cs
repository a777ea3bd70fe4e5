/*
 * Holds process-wide mutable static settings that other components read. These include date
 * strings, code segment lengths, grid row height and font, numeric formats and decimal counts,
 * shared delegate types and a key-press category enum. Every member is static, so a value changed
 * by one form is seen at once by all the others.
 */
namespace Components
{
    public class CMP
    {
        public static string xCurrentDate = "0001/01/01";
        public static string xStartPeriod = "0001/01/01";
        public static string xEndPeriod = "0001/01/01";
        /// <summary>
        /// The three segment lengths below add up to this total: 2 + 2 + 4 = 8.
        /// </summary>
        public static int xCodeLen = 8;
        public static int xCode1Len = 2;
        public static int xCode2Len = 2;
        public static int xCode3Len = 4;
        /// <summary>
        /// The masked text box editing control uses this value as its FontHeight.
        /// </summary>
        public static int RowTemplateHeight = 26;
        public static System.Drawing.Font FontOfForm = null;
        public static System.Drawing.Color GridbgColor =
            System.Drawing.SystemColors.ControlLightLight;
        public static string DecimalFormat = "";
        public static string CurPriceFormat = "";
        public static int CurPriceDecimalPoint = 0;
        public static int PriceDecimalPoint = 0;
        public static string PriceFormat = "";
        public static bool IsRefreshData = false;
        public delegate bool ActBoolPar1(string str);
        public delegate void ActPar1(ref string str);
        public delegate bool Action();
        public enum CellKeyPress
        {
            AllKeys,
            DigitalWithdivision,
            DigitalWithDecimalPoint,
            DigitalOnly,
            DigitalWithDecimalDevision,
            NoLimitation,
            DigitOnly,
            Float,
            Double,
            Number,
            None,
            EnterKey,
            F5,
            Ignore,
            AlwaysConvert
        }
        public static int DecimalPoint = 2;
        public static bool IsGregorianDate = false;
        public static bool AppIsEn = false;
    }
}
