using System;

namespace AlleMex.NetControls.HtmlEditor
{
    /// <summary>
    /// Argomenti dell'evento gestito da HtmlExceptionEventHandler.
    /// </summary>
    public class HtmlExceptionEventArgs : EventArgs
    {
    }

    /// <summary>
    /// Argomenti dell'evento gestito da HtmlNavigationEventHandler.
    /// </summary>
    public class HtmlNavigationEventArgs : EventArgs
    {
    }

    /// <summary>
    /// Argomenti dell'evento gestito da TableSizeSelectedEventHandler.
    /// </summary>
    internal class TableSizeEventArgs : EventArgs
    {
    }
}
