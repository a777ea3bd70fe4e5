using System.Configuration;

namespace Lib
{
    /// <summary>The edition of the program, from the setting "Edition" (Standard when unset).</summary>
    public static class Info
    {
        public enum Programs { Standard, Pro, Gold, Group }

        public enum EditionMode { All, Enterprise, CheckBox }

        public static Programs CurrentProgram
        {
            get
            {
                Programs p;
                return System.Enum.TryParse(ConfigurationManager.AppSettings["Edition"] ?? "", out p) ? p : Programs.Standard;
            }
        }
    }
}
