using System;

namespace WebSiteSynchService
{
    /// <summary>
    /// One line of a job's or the service's log.
    /// </summary>
    [Serializable]
    public class Log
    {
        public enum LogKind { Normal, Failed, Finished }

        public Log(string text, LogKind kind)
        {
            xLog = text;
            xKind = kind;
            xDate = DateTime.Now;
        }
        public string xLog { get; private set; }
        public LogKind xKind { get; private set; }
        public DateTime xDate { get; private set; }
    }
}
