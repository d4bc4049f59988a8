/*
 * Builds the missing-files report. Build asks the site's action factory for an engine and forwards
 * the engine's progress percent as report progress. The configured mode then selects the list:
 * Fine takes the pure missing-file list and Draft takes the plain one. GetText and GetHtmlBody
 * render the same list, one as tab-separated lines and one as an HTML table. Each row holds a
 * running number, the callsign, its count and the reference callsigns joined by spaces. If the
 * list is unset, both renderers print an undefined-engine message; an empty list prints a
 * not-found message instead.
 */
namespace ZENTALIO.Core.Action.Reporting
{
    using System;
    using System.Net;
    using System.Text;

    public class DefaultReportMissingFiles : Report
    {
        private IMissingFiles missingFiles;

        protected IMissingFiles MissingFiles
        {
            get { return missingFiles; }
        }

        protected override void Build()
        {
            // The as-cast leaves engine null when the factory returns another type, and then the
            // list is not set.
            IActionEngine engine = Site.ActionFactory.CreateActionEngine() as IActionEngine;
            if (engine != null)
            {
                IProgressMediator mediator = new ProgressMediator();
                // The handler is attached before the engine call, so progress during the scan
                // reaches the report.
                mediator.Changed += handleProgressChanged;
                // Any other mode value leaves missingFiles as it was.
                switch (Site.Settings.ReportMissingFiles.Mode)
                {
                    case Setup.ReportMissingFilesMode.Fine:
                        {
                            this.missingFiles = engine.GetPureMissingFiles(mediator);
                            break;
                        }
                    case Setup.ReportMissingFilesMode.Draft:
                        {
                            this.missingFiles = engine.GetMissingFiles(mediator);
                            break;
                        }
                }
            }
        }

        private void handleProgressChanged(object sender, EventArgs e)
        {
            // Only a mediator sender carries a percent; other senders are ignored.
            if (sender is IProgressMediator)
            {
                FireProgressChanged(((IProgressMediator)sender).Percent);
            }
        }

        public override string GetText()
        {
            StringBuilder result = new StringBuilder();
            result.AppendLine(string.Format("{0}: \"{1}\"", Report.GetKindName(ReportKind.MissingFiles), GetFolderNamePath()));
            result.AppendLine(string.Empty);
            if (this.MissingFiles != null)
            {
                if (this.MissingFiles.Count > 0)
                {
                    int number = 0;
                    foreach (IMissingFile missingFile in this.MissingFiles)
                    {
                        string refs = string.Join(" ", missingFile.GetRefCallsigns());
                        // Produces lines such as "1.\tCALL\t\t3\t\tA B", numbering from 1.
                        result.AppendLine(string.Format("{0}.\t{1}\t\t{2}\t\t{3}", ++number, missingFile.Callsign, missingFile.Count, refs));
                    }
                }
                else
                {
                    result.AppendLine("No missing file(s) found.");
                }
            }
            else
            {
                result.AppendLine("Undefined missing file(s) engine.");
            }
            return result.ToString();
        }

        protected override string GetHtmlBody()
        {
            StringBuilder result = new StringBuilder();
            result.AppendLine(string.Format("<h1>{0}: \"{1}\"</h1><br>", Report.GetKindName(ReportKind.MissingFiles), GetFolderNamePath()));
            if (this.MissingFiles != null)
            {
                if (this.MissingFiles.Count > 0)
                {
                    result.AppendLine(@"<table cellspacing=0 border=1>");
                    result.AppendLine(@"<tr><th>#</th><th>Call</th><th>Count</th><th>Refs.</th></tr>");
                    int number = 0;
                    foreach (IMissingFile missingFile in this.MissingFiles)
                    {
                        string refs = string.Join(" ", missingFile.GetRefCallsigns());
                        // Callsign and refs are HTML-encoded; number and count are integers and
                        // are inserted as they are.
                        result.AppendLine(string.Format(@"<tr><td>{0}.</td><td>{1}</td><td>{2}</td><td>{3}</td></tr>", ++number, WebUtility.HtmlEncode(missingFile.Callsign), missingFile.Count, WebUtility.HtmlEncode(refs)));
                    }
                    result.AppendLine(@"</table>");
                }
                else
                {
                    result.AppendLine("<h1>No missing file(s) found.</h1>");
                }
            }
            else
            {
                result.AppendLine("<h1>Undefined missing file(s) engine.</h1>");
            }
            return result.ToString();
        }
    }
}
