using System;

namespace Components
{
    /// <summary>
    /// Arguments of MeasureSubItemEventHandler.
    /// </summary>
    public class MeasureSubItemEventArgs : EventArgs { }

    /// <summary>
    /// Arguments of DrawSubItemEventHandler.
    /// </summary>
    public class DrawSubItemEventArgs : EventArgs { }
}
