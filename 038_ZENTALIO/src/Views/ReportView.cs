/*
 * Shows a generated report in three tabs: a rendered HTML preview, the plain text and the editable
 * HTML source. SetDescriptor titles the view, points both text editors at .txt and .htm files
 * named after the report kind in the tournament folder, and starts a build. performCreateReport
 * resets status, log and progress, gets a report from ReportFactory, subscribes to its events and
 * runs it asynchronously. While the report is busy, closing and every command except Cancel are
 * refused. reportCompleted fills the tabs with the result, logs phase timings and releases the
 * report, which ends the busy state.
 */
using System;
using System.Diagnostics;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Common.SynEdit.Syntax;
using ZENTALIO;
using ZENTALIO.Classes;
using ZENTALIO.Commands;
using ZENTALIO.Core.Action;
using ZENTALIO.Core.Action.Reporting;
using ZENTALIO.Core.Base;
using ZENTALIO.Core.Project;
using ZENTALIO.Core.Storage;
using ZENTALIO.EventLog;
using ZENTALIO.Forms;
using ZENTALIO.ProgressBar;
using ZENTALIO.Properties;
using ZENTALIO.StatusBar;

namespace ZENTALIO.Views { 
    public partial class ReportView: CustomReportView { 

        public ReportView() {
            InitializeComponent();
            // Runtime setup is skipped when DesignMode reports true, leaving only the
            // designer-built layout.
            if(!this.DesignMode) { 
                initialize();
            }
        } // ReportView

        /// <summary>
        /// Replaces designer defaults: every control fills its parent, both editors force a save
        /// dialog, and only the HTML source editor gets HTML syntax highlighting.
        /// </summary>
        private void initialize() { // +
            tabControl.Dock = DockStyle.Fill;

            htmlViewControl.Dock = DockStyle.Fill;

            textViewControl.Dock = DockStyle.Fill;
            textViewControl.SaveDialogForced = true;

            textHtmlViewControl.Dock = DockStyle.Fill;
            textHtmlViewControl.SetDefaultSyntax(SyntaxLanguage.HTML);
            textHtmlViewControl.SaveDialogForced = true;

            this.FormClosing += new FormClosingEventHandler(formClosingHandler);
        } // initialize

        public override void SetDescriptor(ReportDescriptor descriptor) {
            // The base call comes first because setText and the checks below read this.Descriptor
            // rather than the parameter.
            base.SetDescriptor(descriptor);
            setText();
            if(this.Descriptor != null && this.Descriptor.TournamentItem != null) { 
                // For kind name "Results" and tournament folder F, the text editor gets F combined
                // with Results.txt and the HTML editor F combined with Results.htm; without a
                // tournament item, no file names are set and no build starts.
                textViewControl.SetFileName(System.IO.Path.Combine(TournamentStorage.GetTournamentFolderName(this.Descriptor.TournamentItem.Tournament), Report.GetKindName(this.Descriptor.Kind) + ".txt"));
                textHtmlViewControl.SetFileName(System.IO.Path.Combine(TournamentStorage.GetTournamentFolderName(this.Descriptor.TournamentItem.Tournament), Report.GetKindName(this.Descriptor.Kind) + ".htm"));
                performCreateReport();
            }
        } // SetDescriptor

        private void formClosingHandler(object sender, FormClosingEventArgs e) {
            // Refuses to close while a build is running; once reportCompleted releases the report,
            // closing can go ahead.
            e.Cancel = this.isBusy;
        } // formClosingHandler

        private void setText() {
            this.Text = Report.GetKindName(this.Descriptor.Kind);
        } // setText

        public override bool IsSupportCommand(CommandKind kind) { // v
            // Commands the view advertises: Cancel, saving, Run and Compile for rebuilding,
            // clipboard and undo editing, and search.
            return kind == CommandKind.Cancel ||

                kind == CommandKind.Save || 
                kind == CommandKind.SaveAs ||

                kind == CommandKind.Run || 
                kind == CommandKind.Compile || 

                kind == CommandKind.Copy ||
                kind == CommandKind.Cut ||
                kind == CommandKind.Paste ||
                kind == CommandKind.SelectAll ||
                kind == CommandKind.Undo ||
                kind == CommandKind.Redo ||

                kind == CommandKind.Find ||
                kind == CommandKind.FindNext ||
                kind == CommandKind.FindReplace;
        } // IsSupportCommand

        public override void ProcessCommand(Command command) { // v
            // Cancel is handled before the busy guard so it can still reach a running build; it
            // does not return, so when idle it also falls through to the active control.
            if(command.Kind == CommandKind.Cancel) { 
                performCancel();
            } // if
            // While busy, every other command, including a second Run, is ignored, so only one
            // build runs at a time.
            if(this.isBusy) {
                return; // no commands
            }
            //
            if(command.Kind == CommandKind.Run || 
                command.Kind == CommandKind.Compile) {
                // After the build starts, the command still goes on to the active tab's control
                // and to the base class.
                performCreateReport();
            } // if
            //
            switch(this.viewPage) {
                case ReportViewPage.Preview:
                    htmlViewControl.ProcessCommand(command);
                    break;
                case ReportViewPage.Text:
                    textViewControl.ProcessCommand(command);
                    break;
                case ReportViewPage.HTML:
                    textHtmlViewControl.ProcessCommand(command);
                    break; 
            } // switch
            base.ProcessCommand(command);
        } // ProcessCommand

        protected override void OnClosed(EventArgs e) {
            textViewControl.Close();
            textHtmlViewControl.Close();
            base.OnClosed(e);
        } // OnClosed

        public override ICustomProperties PropertiesAdapter { // v
            get { 
                // Only the text and HTML source tabs expose properties; the preview tab yields
                // null.
                switch(this.viewPage) { 
                    case ReportViewPage.Text:
                        return this.textViewControl.PropertiesAdapter;
                    case ReportViewPage.HTML:
                        return this.textHtmlViewControl.PropertiesAdapter;
                    default:
                        return null;
                }
            }
        } // PropertiesAdapter

        private ReportViewPage viewPage { // v
            get { 
                // Maps the selected tab to a page value; a selection that matches none of the
                // three pages, such as null, throws.
                if(this.tabControl.SelectedTabPage == this.tabPagePreview) {
                    return ReportViewPage.Preview;
                }
                if(this.tabControl.SelectedTabPage == this.tabPageText) { 
                    return ReportViewPage.Text;
                }
                if(this.tabControl.SelectedTabPage == this.tabPageHtml) {
                    return ReportViewPage.HTML;
                }
                throw new ArgumentOutOfRangeException("viewPage");
            } // get
            set { // v
                // Selecting a page also moves focus to that page's control.
                switch(value) {
                    case ReportViewPage.Preview:
                        this.tabControl.SelectedTabPage = this.tabPagePreview;
                        this.htmlViewControl.Focus();
                        break;
                    case ReportViewPage.Text:
                        this.tabControl.SelectedTabPage = this.tabPageText;
                        this.textViewControl.Focus();
                        break;
                    case ReportViewPage.HTML:
                        this.tabControl.SelectedTabPage = this.tabPageHtml;
                        this.textHtmlViewControl.Focus();
                        break; 
                    default:
                        throw new ArgumentOutOfRangeException("viewPage");
                } // switch
            } // set
        } // viewPage

        private void tabControl_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e) {
            if(this.tabControl.SelectedTabPage == this.tabPagePreview) {
                // Entering Preview re-renders it from the HTML source editor, so edits made there
                // show up in the preview.
                htmlViewControl.SetHtmlText(textHtmlViewControl.Text);
            } // if
            // PropertiesAdapter depends on the active page, so the view's properties are
            // invalidated on every switch.
            InvalidateViewProperties();
        } // tabControl_SelectedPageChanged

        //---------------------------------------------------------------

        private void logActionEnvironment(IActionSite site) { // +
            // Logs the role name, type name and version of the action factory for this descriptor,
            // or nothing when the lookup returns null.
            ICustomActionFactory actionFactory = ReportFactory.GetActionFactory(site, this.Descriptor);
            if(actionFactory != null) {
                Log.WriteInfo(string.Format("{0}: {1} ({2})", Module.GetRoleName(ModuleRoleEnum.ActionFactory), actionFactory.GetType().ToString(), actionFactory.Version));
            } // if
        } // logActionEnvironment

        //---------------------------------------------------------------

        private IReport report = null;
        /// <summary>
        /// Measures the whole run, from just before RunAsync until reportCompleted.
        /// </summary>
        private Stopwatch stopwatchTotal = null;

        private bool isBusy { // +
            get { 
                // True only while a report is held and its IsBusy is set; reportCompleted releases
                // the report.
                return this.report != null && this.report.IsBusy;
            } // get
        } // isBusy

        private void performCreateReport() { // v
            if(this.isBusy) {
                return;
            }
            //
            Status.WriteInfo(Resources.ReportViewControl_BuildingReport);
            Log.Clear();
            Log.WriteInfo(string.Format("{0}...", Report.GetKindName(this.Descriptor.Kind))); 
            Log.BeginUpdates();
            Progress.Reset();
            //
            this.report = ReportFactory.CreateReport(this.Descriptor);
            if(this.report == null) {
                return;
            }
            // Handlers are attached before RunAsync, so no progress or completion event is raised
            // before they are in place.
            this.report.ProgressChanged += progressChangedHandler;
            this.report.AfterBuild += this.reportAfterBuild;
            this.report.Completed += this.reportCompleted;
            //
            logActionEnvironment(((IActionSiteItem)this.report).Site);
            createStartProcessingView(this.report);
            this.stopwatchTotal = Stopwatch.StartNew();
            this.report.RunAsync();
        } // performCreateReport

        /// <summary>
        /// Shows an empty text tab and the report's in-progress HTML in both HTML tabs, marking
        /// both editors unmodified.
        /// </summary>
        private void createStartProcessingView(IReport report) { // +
            if(report == null) {
                return;
            }
            //
            textViewControl.Open();
            textViewControl.ClearText();
            textViewControl.Modified = false;
            //
            string text = report.GetHtmlProcessing();
            textHtmlViewControl.Open();
            textHtmlViewControl.ClearText();
            textHtmlViewControl.Text = text;
            textHtmlViewControl.Modified = false;
            htmlViewControl.SetHtmlText(text);
        } // createStartProcessingView

        private void performCancel() { // v
            // Only requests cancellation; the tabs are filled later by reportCompleted, which then
            // picks the cancelled page.
            if(this.report != null && this.report.IsBusy) {
                this.report.CancelAsync();
            } // if
        } // performCancel

        private void reportAfterBuild(object sender, EventArgs e) {
            // License restrictions apply only to the concrete Report type; other IReport
            // implementations pass unchanged.
            if(this.report is Report) {
                LicenseEngine.ApplyRestrictions((Report)this.report);
            } // if
        } // reportAfterBuild

        private void reportCompleted(object sender, EventArgs e) { // v
            if(this.report == null) {
                return;
            }
            //
            textViewControl.Open();
            textViewControl.ClearText();
            textViewControl.Text = this.report.GetText();
            // Unlike the placeholder, the finished text is marked modified.
            textViewControl.Modified = true;
            //
            string text = "";
            // An error outranks cancellation: a report that is both errored and cancelled shows
            // the error page; otherwise a cancelled report shows the cancelled page, and any other
            // report shows the normal HTML.
            if(this.report.IsError) {
                text = this.report.GetHtmlError();
            } else {
                if(this.report.IsCancelled) {
                    text = this.report.GetHtmlCancelled();
                } else {
                    text = this.report.GetHtml();
                } // if
            }
            textHtmlViewControl.Open();
            textHtmlViewControl.ClearText();
            textHtmlViewControl.Text = text;
            textHtmlViewControl.Modified = true;
            htmlViewControl.SetHtmlText(text);
            //
            this.stopwatchTotal.Stop();
            Report builtReport = this.report as Report;
            if(builtReport != null) {
                // Phases with zero elapsed milliseconds are skipped; with initialization 0, build
                // 120, finalization 5 and total 130, the log gets the build, finalization and
                // total strings, each followed by a space.
                StringBuilder sb = new StringBuilder();
                appendStopwatch(sb, builtReport.StopwatchInitialization, Resources.ReportViewControl_TimerInitialization_Fmt);
                appendStopwatch(sb, builtReport.StopwatchBuild, Resources.ReportViewControl_TimerBuild_Fmt);
                appendStopwatch(sb, builtReport.StopwatchFinalization, Resources.ReportViewControl_TimerFinalization_Fmt);
                appendStopwatch(sb, this.stopwatchTotal, Resources.ReportViewControl_TimerTotal_Fmt);
                Log.WriteInfo(sb.ToString());
            } else {
                // Reports other than Report have no phase stopwatches, so only the total is
                // logged.
                Log.WriteInfo(string.Format(Resources.ReportViewControl_ReportTimer_Fmt, this.stopwatchTotal.ElapsedMilliseconds));
            } // if
            if(builtReport != null && builtReport.IsRestricted) {
                Log.WriteError(Resources.ReportViewControl_LicenseRestrictionApplied);
            } // if
            // Closes the log batch begun in performCreateReport, then clears the status and hides
            // progress.
            Log.EndUpdates();
            Status.Clear();
            Progress.Hide();
            //
            if(builtReport != null && builtReport.IsRestricted) {
                // The restriction warning is shown only after the log, status and progress are
                // finalized.
                Dialog.WarningDlg(Resources.ReportViewControl_LicenseRestrictionApplied);
            } // if
            // Releasing the report ends the busy state, which lets commands and closing go ahead
            // again.
            this.report = null;
        } // reportCompleted

        private void progressChangedHandler(object sender, ProgressEventArgs e) { // +
            Progress.Update(e);
        } // progressChangedHandler

        private void appendStopwatch(StringBuilder sb, Stopwatch stopwatch, string fmt) {
            // Appends nothing for a stopwatch under one millisecond, since ElapsedMilliseconds is
            // then 0.
            if(stopwatch.ElapsedMilliseconds > 0) {
                sb.Append(string.Format(fmt, stopwatch.ElapsedMilliseconds));
                sb.Append(" ");
            } // if
        } // appendStopwatch
    } // ReportView
}
