using System;
using System.IO;

namespace Lib
{
    /// <summary>Shows an error to the user and appends it to error.log beside the program.</summary>
    public static class Error
    {
        public static string LogPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "error.log");

        public static void Handle(string message, Exception ex)
        {
            try { File.AppendAllText(LogPath, DateTime.Now.ToString("s") + " " + message + " " + ex + Environment.NewLine); } catch { }
            MsgLib.Alarm((string.IsNullOrEmpty(message) ? "" : message + "\n") + (ex == null ? "" : ex.Message));
        }
    }
}
