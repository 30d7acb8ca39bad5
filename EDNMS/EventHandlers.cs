/*
 * Declares two delegate types for UI event handlers, each taking a sender and EventArgs.
 */
using System;

namespace MELNEMEX.EDNMS.UI
{
    /// <summary>
    /// Unlike VisioEventHandler, handlers return a bool to whoever raises the event.
    /// </summary>
    public delegate bool QueryCancelEventHandler(object sender, EventArgs e);

    public delegate void VisioEventHandler(object sender, EventArgs e);
}
