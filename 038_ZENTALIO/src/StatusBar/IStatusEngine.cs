/*
 * Declares the status bar contract: an engine records status events and notifies registered
 * observers through StatusUpdated.
 */
#region Using directives

using System.Windows.Forms;

#endregion    

namespace ZENTALIO.StatusBar
{
    /// <summary>
    /// Empty is the first member and the default value.
    /// </summary>
    public enum StatusEventKind
    {
        Empty,
        Ready,
        Info,
        Warning,
        Error
    }

    public interface IStatusEvent
    {
        StatusEventKind Kind { get; set; }
        string Message { get; set; }
    }

    public interface IStatusObserver
    {
        /// <summary>
        /// The arguments hold no message; StatusEventArgs asks its engine for the status each time
        /// it is read.
        /// </summary>
        void StatusUpdated( StatusEventArgs e );
    }

    // { IStatusEngine }

    public interface IStatusEngine
    {
        void RegisterObserver( IStatusObserver observer );
        void UnregisterObserver( IStatusObserver observer );

        void Clear();
        void WriteEvent( StatusEventKind kind, string message );
    }
}
