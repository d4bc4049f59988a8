/*
 * Mirrors status messages into a bar item. Initialize registers with Status and Finalization
 * unregisters; each update writes the message, or an empty caption when the event carries none.
 */
using DevExpress.XtraBars;

namespace ZENTALIO.StatusBar
{
    /// <summary>
    /// Shows the latest status message in a status bar item.
    /// </summary>
    public class XStatusObserver : IStatusObserver
    {
        BarStaticItem plainStatusItem;
        public BarStaticItem PlainStatusItem
        {
            get { return plainStatusItem; }
            set { plainStatusItem = value; }
        }

        public void Initialize()
        {
            Status.RegisterObserver(this);
        }

        public void Finalization()
        {
            Status.UnregisterObserver(this);
        }

        public void StatusUpdated(StatusEventArgs e)
        {
            // Until PlainStatusItem is set, updates are dropped.
            if (plainStatusItem != null)
                plainStatusItem.Caption = e.StatusEvent == null ? string.Empty : e.StatusEvent.Message;
        }
    }
}
