using System;

namespace Infragistics.Win.Printing
{
    /// <summary>
    /// Event arguments for the <see cref="PageSetupDialogDisplayingEventHandler"/> delegate.
    /// </summary>
    public class PageSetupDialogDisplayingEventArgs : EventArgs
    {
    }

    /// <summary>
    /// Event arguments for the <see cref="PrintingEventHandler"/> delegate.
    /// </summary>
    public class PrintingEventArgs : EventArgs
    {
    }
}
