using System;

namespace AccWebSiteSynch
{
    /// <summary>
    /// Records a caught exception: the last error goes to the registry and to the service log.
    /// </summary>
    public static class Error
    {
        public static void Handle(string msg, Exception ex)
        {
            var text = (msg ?? "") + (ex == null ? "" : (msg == "" ? "" : ": ") + (ex.InnerException ?? ex).Message);
            try { Regedit.SetError(text); } catch { }
            WebSiteSynchService.WebActions.SetLog(text, WebSiteSynchService.Log.LogKind.Failed);
        }
    }
}
