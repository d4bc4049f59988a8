/*
 * Receives progress updates and can be reset, shown or hidden; VisibilityChanged signals changes
 * to Visible.
 */
namespace ZENTALIO.ProgressBar
{
    using System;

    using ZENTALIO.Core.Base;

    public interface IProgressObserver
    {
        void Reset();

        void Show();
        void Hide();

        void ProgressChanged(ProgressEventArgs e);

        bool Visible { get; }

        event EventHandler VisibilityChanged;
    }
}
