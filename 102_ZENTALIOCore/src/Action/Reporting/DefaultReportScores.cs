/*
 * Builds the scores report in two passes. Build runs the action engine on each log and queues an
 * item without a total; Finalization totals the queued items, moves them into the ranked list and
 * collects the custom group values. getSections then slices that ranked list into the summary,
 * custom-group, country and continent tables, and GetText and GetHtmlBody render each table
 * through WriteTextScores or WriteHtmlScores. checkedItems, scores and customGroupValues carry
 * state from pass to pass, so Finalization must follow Build, and rendering reads only what
 * Finalization left.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Text;
using ZENTALIO.Core.Properties;

namespace ZENTALIO.Core.Action.Reporting
{
    /// <summary>
    /// The scores report: every log of the item is checked, totalled and ranked; the ranking is
    /// then repeated for each custom group and, when there is more than one, for each country
    /// and continent.
    /// </summary>
    public class CustomReportScores : Report
    {
        /// <summary>
        /// The ranked list every section is cut from; it is filled and sorted only in Finalization.
        /// </summary>
        private List<IReportScoreItem> scores = new List<IReportScoreItem>();
        /// <summary>
        /// Items made in Build, one per checked log, waiting for Finalization to give them a Total.
        /// </summary>
        private List<ReportScoreItem> checkedItems = new List<ReportScoreItem>();
        /// <summary>
        /// Stays null when the custom detail is off or no custom condition exists, and getSections
        /// then writes no custom-group tables.
        /// </summary>
        private string[] customGroupValues;

        /// <summary>
        /// The values of the custom group condition met in the scores, when that detail is shown.
        /// </summary>
        protected string[] CustomGroupValues
        {
            get { return customGroupValues; }
        }

        /// <summary>
        /// The ranking: higher total first, then the higher share of confirmed QSOs.
        /// </summary>
        protected virtual int Comparison(IReportScoreItem x, IReportScoreItem y)
        {
            return x.CompareTo(y);
        }

        /// <summary>
        /// Hands out the list itself, so a derived report sees the ranking, and a change to it
        /// changes what getSections renders.
        /// </summary>
        protected List<IReportScoreItem> Scores
        {
            get { return scores; }
        }

        protected bool CanShowSummary()
        {
            // The site setting and this report's option must both be on.
            return Site.Settings.ReportScores.ShowSummary && Options.ShowSummary;
        }

        protected bool CanShowGroupTotal()
        {
            // Governed by the site setting alone; there is no per-report option.
            return Site.Settings.ReportScores.ShowGroupTotal;
        }

        protected IReportScoreItem[] AsScoreItems(object[] items)
        {
            // GetGroupItems yields plain objects; an element that is not an IReportScoreItem makes
            // the conversion throw InvalidCastException.
            return Array.ConvertAll<object, IReportScoreItem>(items, delegate(object item) { return (IReportScoreItem)item; });
        }

        /// <summary>
        /// Every log is checked here; the totals are taken in Finalization, after the AfterBuild
        /// handlers (the licence restriction) have had their say on the checked logs. Scores
        /// holds only totalled items, so it stays empty after a cancelled or failed run.
        /// </summary>
        protected override void Build()
        {
            // Clearing both lists keeps a rebuilt report from carrying rows of the previous run.
            scores.Clear();
            checkedItems.Clear();
            ICustomActionEngine actionEngine = GetActionEngine();
            if (actionEngine == null)
            {
                // With no engine both lists stay empty, so the report prints the
                // participants-not-found text.
                return;
            }
            ProgressMediator pm = new ProgressMediator(Fighters.Count, 20, new EventHandler(HandleProgressChanged));
            for (int i = 0; i < Fighters.Count; ++i)
            {
                IActionBox box = Fighters[i];
                // The check works on the box itself; its total is read from the engine only later,
                // in Finalization.
                actionEngine.Fight(box, DefaultActionContext.Create(ActionPrecisionEnum.Exact, GetCategoryFilter(box)));
                ReportScoreItem item = new ReportScoreItem();
                item.ActionBox = box;
                // The item is queued before the cancel check, so a cancelled loop still keeps the
                // log it had just checked.
                checkedItems.Add(item);
                pm.Update(i);
                if (IsCancelationEnsure())
                {
                    break;
                }
            }
        }

        protected override void Finalization()
        {
            ICustomActionEngine actionEngine = GetActionEngine();
            foreach (ReportScoreItem item in checkedItems)
            {
                // GetTotal is called on every queued item.
                item.Total = actionEngine.GetTotal(item.ActionBox);
            }
            scores.AddRange(checkedItems);
            // List.Sort is not stable, so items with equal total and equal confirmed share may
            // come out in either order. Example: totals 1500, 1200 at 90% and 1200 at 95% rank
            // 1500, then 1200 at 95%, then 1200 at 90%.
            scores.Sort(Comparison);
            // Reset first, so turning the detail off does not leave the previous run's groups
            // behind.
            customGroupValues = null;
            if (Site.Settings.ReportScores.ShowCustomDetail && Options.ShowCustomDetail)
            {
                IReportGroupCondition condition = CreateCustomGroupCondition();
                if (condition != null)
                {
                    customGroupValues = GetGroupValues(scores, condition);
                }
            }
        }

        /// <summary>
        /// The ranked sections: summary, custom groups, countries, continents.
        /// </summary>
        private List<KeyValuePair<string, IReportScoreItem[]>> getSections()
        {
            List<KeyValuePair<string, IReportScoreItem[]>> sections = new List<KeyValuePair<string, IReportScoreItem[]>>();
            if (CanShowSummary())
            {
                // The empty key makes both writers print the table without a heading.
                sections.Add(new KeyValuePair<string, IReportScoreItem[]>(string.Empty, scores.ToArray()));
            }
            if (Site.Settings.ReportScores.ShowCustomDetail && Options.ShowCustomDetail)
            {
                IReportGroupCondition condition = CreateCustomGroupCondition();
                // The condition is created again here, so custom tables need both it and the
                // values gathered in Finalization.
                if (condition != null && customGroupValues != null)
                {
                    foreach (string value in customGroupValues)
                    {
                        sections.Add(new KeyValuePair<string, IReportScoreItem[]>(condition.GetGroupCaption(value), AsScoreItems(GetGroupItems(scores, condition, value))));
                    }
                }
            }
            // A slot holds null when its detail is off and is skipped below.
            IReportGroupCondition[] details = new IReportGroupCondition[] {
                Site.Settings.ReportScores.ShowCountryDetail && Options.ShowCountryDetail ? new ReportGroupCountryCondition() : null,
                Site.Settings.ReportScores.ShowContinentDetail && Options.ShowContinentDetail ? new ReportGroupContinentCondition() : null };
            foreach (IReportGroupCondition condition in details)
            {
                if (condition == null) continue;
                string[] values = GetGroupValues(scores, condition);
                // A lone country or continent is left out while the summary is shown, since its
                // table would repeat the summary; with the summary off even one value gets its
                // table. Example: values DL and OK give sections "1. " and "2. " followed by their
                // captions.
                if (values.Length > 1 || !CanShowSummary())
                {
                    int rank = 0;
                    foreach (string value in values)
                    {
                        sections.Add(new KeyValuePair<string, IReportScoreItem[]>(string.Format("{0}. {1}", ++rank, condition.GetGroupCaption(value)), AsScoreItems(GetGroupItems(scores, condition, value))));
                    }
                }
            }
            return sections;
        }

        /// <summary>
        /// One ranked table as tab-separated text, with the group total when it is shown.
        /// </summary>
        protected void WriteTextScores(StringBuilder sb, IReportScoreItem[] items)
        {
            // The header takes the site's name for the extra score, lowercased, as its middle
            // score column.
            sb.AppendLine(string.Format("Callsign / QSO / Score (points/{0}/total) / Conf. / Name / Club", ActionSiteUtils.GetExtraScoreName(Site).ToLower()));
            sb.AppendLine(string.Empty);
            int rank = 0;
            foreach (IReportScoreItem item in items)
            {
                // Numbering restarts at 1 in each table. A row reads rank, callsign, QSOs
                // total/confirmed, then points/extra/total and the confirmed percentage with one
                // decimal, e.g. "250/240", "240/35/8400", "96.0%", then name and club, all
                // tab-separated.
                sb.AppendLine(string.Format("{0}.\t{1}\t\t{2}/{3}\t\t{4}/{5}/{6}\t\t{7:F1}%\t\t{8}\t{9}",
                    ++rank, item.Callsign, item.Total.QsoCountTotal, item.Total.QsoCountApproved, item.Total.ScorePoints,
                    item.Total.ScoreExtra, item.Total.ScoreTotal, item.Total.QsoPercent, item.Name, item.Club));
            }
            if (CanShowGroupTotal())
            {
                // The group total is summed over just this table's items, not over the whole
                // report.
                IReportScoreSummary summary = ReportScoreSummary.Create(items);
                sb.AppendLine(string.Format("Total\t\t\t{0}/{1}\t\t{2}/{3}/{4}\t\t{5:F1}%", summary.QsoCountTotal, summary.QsoCountApproved,
                    summary.ScorePoints, summary.ScoreMult, summary.ScoreTotal, summary.QsoPercent));
            }
        }

        /// <summary>
        /// One ranked table in HTML.
        /// </summary>
        protected void WriteHtmlScores(StringBuilder sb, IReportScoreItem[] items)
        {
            sb.AppendLine("<table cellspacing=0 border=1>");
            // Two header rows: QSO spans two columns and Score three, and the second row names
            // those sub-columns.
            sb.AppendLine("<tr><th rowspan=2>#</th><th rowspan=2>Call</th><th colspan=2>QSO</th><th colspan=3>Score</th><th rowspan=2>Conf. (%)</th><th rowspan=2>Name</th><th rowspan=2>Club</th></tr>");
            sb.AppendLine(string.Format("<tr><th>total</th><th>conf.</th><th>points</th><th>{0}</th><th>total</th></tr>", ActionSiteUtils.GetExtraScoreName(Site).ToLower()));
            int rank = 0;
            foreach (IReportScoreItem item in items)
            {
                // Callsign, name and club come from log headers and are HTML-encoded; the numbers
                // are written as they are.
                sb.AppendLine(string.Format("<tr><td>{0}.</td><td>{1}</td><td class=value>{2}</td><td class=value>{3}</td><td class=value>{4}</td><td class=value>{5}</td><td class=value>{6}</td><td class=value>{7:F1}%</td><td>{8}</td><td>{9}</td></tr>",
                    ++rank, WebUtility.HtmlEncode(item.Callsign), item.Total.QsoCountTotal, item.Total.QsoCountApproved, item.Total.ScorePoints,
                    item.Total.ScoreExtra, item.Total.ScoreTotal, item.Total.QsoPercent, WebUtility.HtmlEncode(item.Name), WebUtility.HtmlEncode(item.Club)));
            }
            sb.AppendLine("</table>");
        }

        public override string GetText()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(string.Format("{0}: \"{1}\"", GetKindName(ReportKind.Scores), GetFolderNamePath()));
            // A cancelled or failed run skipped Finalization, so it has no scores to show.
            if (IsCancelled || IsError)
            {
                // An error takes precedence over a cancellation when both flags are set.
                sb.AppendLine(IsError ? Resources.Report_Txt_Error : Resources.Report_Txt_Cancelled);
                return sb.ToString();
            }
            if (scores.Count == 0)
            {
                sb.AppendLine(Resources.Report_ParticipantsNotFound);
                return sb.ToString();
            }
            foreach (KeyValuePair<string, IReportScoreItem[]> section in getSections())
            {
                sb.AppendLine(string.Empty);
                // Each table is preceded by a blank line, and by its heading when it has one.
                if (section.Key.Length > 0) sb.AppendLine(section.Key);
                WriteTextScores(sb, section.Value);
            }
            return sb.ToString();
        }

        protected override string GetHtmlBody()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(string.Format("<h1>{0}: \"{1}\"</h1><br>", GetKindName(ReportKind.Scores), WebUtility.HtmlEncode(GetFolderNamePath())));
            // scores is filled only in Finalization, so an empty list here covers both a run with
            // no logs and a run that never reached Finalization; both get the same message.
            if (scores.Count == 0)
            {
                sb.AppendLine("<h1>" + Resources.Report_ParticipantsNotFound + "</h1>");
                return sb.ToString();
            }
            foreach (KeyValuePair<string, IReportScoreItem[]> section in getSections())
            {
                if (section.Key.Length > 0) sb.AppendLine(string.Format("<h1>{0}</h1><br>", WebUtility.HtmlEncode(section.Key)));
                WriteHtmlScores(sb, section.Value);
            }
            return sb.ToString();
        }
    }

    /// <summary>
    /// The scores report of the participants.
    /// </summary>
    public class DefaultReportScores : CustomReportScores
    {
    }
}
