using System.Threading;
using System.Threading.Tasks;
using AccWebSiteSynch;

namespace WebSiteSynchService
{
    /// <summary>
    /// A background job: its kind, its task and token, and the form it runs on.
    /// </summary>
    public class WebAction
    {
        public WebAction(WebActions.ActionKind kind, Task task, CancellationTokenSource cts)
        {
            xKind = kind;
            xTask = task;
            xTokenSource = cts;
        }
        public WebActions.ActionKind xKind { get; private set; }
        public Task xTask { get; private set; }
        public CancellationTokenSource xTokenSource { get; private set; }
        public frmSynchBase xFrm { get; set; }
    }
}
