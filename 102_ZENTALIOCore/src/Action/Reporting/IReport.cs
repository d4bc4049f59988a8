/*
 * An asynchronous report tied to a tournament item. RunAsync starts the build, CancelAsync asks it
 * to stop, and IsBusy, IsCancelled and IsError give its state. The result is read as text or as
 * HTML, with separate HTML pages for processing, cancelled and error states. Events signal
 * progress, the end of the build and completion.
 */
using System;
using ZENTALIO.Core.Base;
using ZENTALIO.Core.Project;

namespace ZENTALIO.Core.Action.Reporting
{
    public interface IReport : IActionSiteItem
    {
        ITournamentItem TournamentItem { get; set; }

        #region base methods

        void RunAsync();

        void CancelAsync();

        bool IsBusy { get; }
        
        bool IsCancelled { get; }

        bool IsError { get; }

        #endregion

        #region Text

        string GetText();
        
        #endregion

        #region Html

        string GetHtml();

        string GetHtmlProcessing();

        string GetHtmlCancelled();

        string GetHtmlError();

        #endregion

        #region events

        event EventHandler<ProgressEventArgs> ProgressChanged;
        event EventHandler AfterBuild;
        event EventHandler Completed;

        #endregion
    }
}
