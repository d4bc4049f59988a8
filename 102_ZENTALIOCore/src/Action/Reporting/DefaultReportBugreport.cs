/*
 * Produces a bug report listing participants whose logs have critical defects. Build runs the
 * action engine over every fighter in draft precision, with a category filter for each box,
 * reports progress and stops on cancellation. Finalization then asks the engine for each box's
 * defectoscope, keeps boxes with critical defects and sorts them. GetText and GetHtmlBody render
 * that list as plain text or as an HTML table. The bugs list is shared state that Finalization
 * fills and the renderers read, so Finalization has to run before rendering for the list to show
 * anything.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using ZENTALIO.Core.Diagnostics;
using ZENTALIO.Core.Properties;

namespace ZENTALIO.Core.Action.Reporting
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Text;
    using ZENTALIO.Core.Diagnostics;
    using ZENTALIO.Core.Project;

    public class DefaultReportBugreport : Report
    {
        /// <summary>
        /// Filled by Finalization and cleared at its start, so each run replaces the previous
        /// result.
        /// </summary>
        List<IReportBugreportItem> bugs = new List<IReportBugreportItem>();

        protected List<IReportBugreportItem> Bugs
        {
            get { return bugs; }
        }

        protected override ICategoryFilter GetCategoryFilter(IActionBox actionBox)
        {
            // A member is judged with a filter built from its parent category; anything else uses
            // the report's own tournament item.
            if (actionBox.Environment.TournamentItem is CustomMember)
            {
                return ActionFactory.CreateCategoryFilter(((CustomMember)actionBox.Environment.TournamentItem).Parent);
            }

            return ActionFactory.CreateCategoryFilter(TournamentItem);
        }

        protected override void Build()
        {
            ICustomActionEngine actionEngine = GetActionEngine();

            if (actionEngine != null)
            {
                // Progress updates reach the report through handleProgressChanged, which forwards
                // the percentage.
                ProgressMediator progress = new ProgressMediator(Fighters.Count, 20, handleProgressChanged);
                for (int i = 0; i < Fighters.Count; ++i)
                {
                    ICategoryFilter categoryFilter = GetCategoryFilter(Fighters[i]);

                    DefaultActionContext actionContext = DefaultActionContext.Create(ActionPrecisionEnum.Draft, categoryFilter);
                    actionEngine.Fight(Fighters[i], actionContext);
                    progress.Update(i);
                    // Cancellation is checked after each fighter, so the current fighter always
                    // finishes and the remaining ones are skipped.
                    if (IsCancelationEnsure())
                    {
                        return;
                    }
                }
            }
        }

        private void handleProgressChanged(object sender, EventArgs e)
        {
            ProgressMediator progress = sender as ProgressMediator;

            if (progress != null)
            {
                FireProgressChanged(progress.Percent);
            }
        }

        protected virtual IReportBugreportItem CreateBugreportItem(IActionBox actionBox, IDefectoscope defectoscope)
        {
            ReportBugreportItem res = new ReportBugreportItem();
            res.ActionBox = actionBox;
            res.Defectoscope = defectoscope;

            return res;
        }

        protected override void Finalization()
        {
            bugs.Clear();
            ICustomActionEngine actionEngine = GetActionEngine();

            if (actionEngine != null)
            {
                foreach (IActionBox actionBox in Fighters)
                {
                    IDefectoscope defectoscope = actionEngine.GetDefectoscope(actionBox);
                    // An item is built for every box, but only boxes with critical defects are
                    // kept.
                    IReportBugreportItem bugreportItem = CreateBugreportItem(actionBox, defectoscope);

                    if (defectoscope.HasCriticalDefects())
                    {
                        bugs.Add(bugreportItem);
                    }
                }

                bugs.Sort(Comparison);
            }
        }

        /// <summary>
        /// Sorts by defect count, highest first, and breaks ties by callsign in descending order.
        /// For example A(3), B(5), C(3) become B, C, A. Null items or null defectoscopes compare as
        /// equal.
        /// </summary>
        protected virtual int Comparison(IReportBugreportItem x, IReportBugreportItem y)
        {
            if (x != null && x.Defectoscope != null && y != null && y.Defectoscope != null)
            {
                int res = y.Defectoscope.DefectsCount;

                if (res.Equals(x.Defectoscope.DefectsCount))
                {
                    return y.Callsign.CompareTo(x.Callsign);
                }

                return y.Defectoscope.DefectsCount.CompareTo(x.Defectoscope.DefectsCount);
            }
            
            return 0;
        }

        public override string GetText()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(string.Format("{0}: \"{1}\"", GetKindName(ReportKind.Bugreport), GetFolderNamePath()));

            if (Bugs.Count > 0)
            {
                // A local array shadows the field, so the loop walks a snapshot of the list.
                var bugs = Bugs.ToArray();
                sb.AppendLine(string.Empty);
                sb.AppendLine("Callsign / Bug(s) count");
                sb.AppendLine(string.Empty);

                int i = 0;

                foreach (IReportBugreportItem item in bugs)
                {
                    // The pre-increment numbers rows from 1.
                    sb.AppendLine(string.Format("{0}.\t{1}\t\t{2}", ++i, getCallSign(item), item.Defectoscope.DefectsCount));
                }
            }
            else if (Fighters.Count == 0)
            {
                // The "participants not found" message appears only when there are no fighters at
                // all; otherwise an empty list means no known bugs.
                sb.AppendLine(Resources.Report_ParticipantsNotFound);
            }
            else
            {
                sb.AppendLine(Resources.Report_KnownBugsNotFound);
            }

            return sb.ToString();
        }

        protected override string GetHtmlBody()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(string.Format("<h1>{0}: \"{1}\"</h1><br>", GetKindName(ReportKind.Bugreport), GetFolderNamePath()));

            if (Bugs.Count > 0)
            {
                var bugs = Bugs.ToArray();
                sb.AppendLine("<table cellspacing=0 border=1>");
                sb.AppendLine("<tr><th>#</th><th>Callsign</th><th>Bug(s) count</th></tr>");
                
                int i = 0;

                foreach (IReportBugreportItem item in bugs)
                {
                    // The callsign is HTML-encoded because it may come from a log header or a file
                    // name.
                    sb.AppendLine(string.Format("<tr><td>{0}.</td><td>{1}</td><td>{2}</td></tr>", ++i, System.Net.WebUtility.HtmlEncode(getCallSign(item)), item.Defectoscope.DefectsCount));
                }
                
                sb.AppendLine("</table>");
            }
            else if (Fighters.Count == 0)
            {
                sb.AppendLine("<h1>" + Resources.Report_ParticipantsNotFound + "</h1>");
            }
            else
            {
                sb.AppendLine("<h1>" + Resources.Report_KnownBugsNotFound + "</h1>");
            }

            return sb.ToString();
        }

        private string getCallSign(IReportBugreportItem item)
        {
            if (!string.IsNullOrEmpty(item.Callsign))
            {
                return item.Callsign;
            }

            // Falls back to the log file name without extension, e.g. "logs/ab1cd.log" gives
            // "ab1cd".
            return Path.GetFileNameWithoutExtension(item.ActionBox.Environment.FileName);
        }
    }
}
