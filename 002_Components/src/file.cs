/*
 * Declares DrawSubItemEventHandler, a delegate for handlers receiving DrawSubItemEventArgs.
 */
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using Telerik.WinControls;
using Telerik.WinControls.UI;

namespace Components
{
    public delegate void DrawSubItemEventHandler(object sender, DrawSubItemEventArgs e);
}
