/*
 * Builds the members report. Build walks every box in Fighters and wraps each in a
 * ReportMemberItem, optionally running the action engine in claim mode to attach its totals. It
 * then sorts the list by the configured key and collects the custom, country and continent group
 * values. GetText and GetHtmlBody read those fields to print a summary table and one table per
 * group value, so Build has to run before either renderer. Sections appear only when both the site
 * settings and this report's Options allow them, while column visibility comes from the site
 * settings alone.
 */
#region

using System;
using System.Collections.Generic;
using System.Net;
using System.Text;
using ZENTALIO.Core.Action.Categorize;
using ZENTALIO.Core.Properties;

#endregion

namespace ZENTALIO.Core.Action.Reporting
{
    public class CustomReportMembers : Report
    {
        /// <summary>
        /// Filled by Build in sorted order; both renderers and the group lookups read it as it
        /// stands.
        /// </summary>
        private List<IReportMemberItem> members = new List<IReportMemberItem>();
        /// <summary>
        /// Group values found in Build. Each array stays null until its detail is enabled, and the
        /// renderers skip a group kind whose array is null.
        /// </summary>
        private string[] countries;
        private string[] continents;
        private string[] customGroupValues;

        protected List<IReportMemberItem> Members {
            get { return members; }
        }

        /// <summary>
        /// Each section switch requires both the site-wide setting and the per-report option, so
        /// turning off either one hides the section.
        /// </summary>
        private bool canShowSummary ()
        {
            return Site.Settings.ReportScores.ShowSummary && Options.ShowSummary;
        }

        private bool canShowCustomDetail ()
        {
            return Site.Settings.ReportMembers.ShowCustomDetail && Options.ShowCustomDetail;
        }

        private bool canShowCountryDetail ()
        {
            return Site.Settings.ReportMembers.ShowCountryDetail && Options.ShowCountryDetail;
        }

        private bool canShowContinentDetail ()
        {
            return Site.Settings.ReportMembers.ShowContinentDetail && Options.ShowContinentDetail;
        }

        /// <summary>
        /// Column switches read only the site settings, with no per-report option, and the text and
        /// HTML writers consult them for every row.
        /// </summary>
        private bool isColumnNameVisible ()
        {
            return Site.Settings.ReportMembers.ColumnNameVisible;
        }

        private bool isColumnOperatorsVisible()
        {
            return Site.Settings.ReportMembers.ColumnOperatorsVisible;
        }

        private bool isColumnClubVisible ()
        {
            return Site.Settings.ReportMembers.ColumnClubVisible;
        }

        private bool isColumnSoapboxVisible ()
        {
            return Site.Settings.ReportMembers.ColumnSoapboxVisible;
        }

        private bool isColumnClaimedScoreVisible ()
        {
            return Site.Settings.ReportMembers.ColumnClaimedScoreVisible;
        }

        #region IReport members

        /// <summary>
        /// Rebuilds the member list and the group values. Members gathered before a cancellation
        /// stay in the list, so a partial report can still be rendered.
        /// </summary>
        protected override void Build ()
        {
            // Cleared first so a second Build does not append to the previous run's members.
            members.Clear();

            ICustomActionEngine actionEngine = GetActionEngine();
            // Without an action engine the list stays empty, and both renderers then print the
            // participants-not-found message.
            if (actionEngine == null)
            {
                return;
            }

            ICategoryFilter categoryFilter;
            DefaultActionContext actionContext;

            // Progress is reported through HandleProgressChanged as the index advances over
            // Fighters.Count boxes.
            ProgressMediator pm = new ProgressMediator(Fighters.Count, 20, new EventHandler(HandleProgressChanged));

            for (int i = 0; i < Fighters.Count; ++i)
            {
                IActionBox box = Fighters[i];
                ReportMemberItem item = new ReportMemberItem();
                item.ActionBox = box;

                // Claimed totals are computed only when that column is shown; otherwise Claimed
                // stays unset on the item. For each box the engine runs in Claim mode with Exact
                // precision under that box's category filter, and GetTotal is read right after
                // Fight, so these two calls stay in this order.
                if (isColumnClaimedScoreVisible())
                {
                    categoryFilter = GetCategoryFilter(box);
                    actionContext = DefaultActionContext.Create(ActionModeEnum.Claim, ActionPrecisionEnum.Exact, categoryFilter);
                    actionEngine.Fight(box, actionContext);
                    IActionBoxTotal total = actionEngine.GetTotal(box);
                    item.Claimed = total;
                }

                members.Add(item);

                pm.Update(i);

                // Cancellation is checked after the item is added, so a cancelled build keeps
                // every box processed so far, the current one included, and still sorts and groups
                // them.
                if (IsCancelationEnsure())
                {
                    break;
                }
            }
            // Sorting happens before the group values are gathered and before either renderer
            // reads the list.
            members.Sort(getComparison());
            if (canShowCustomDetail())
            {
                // A null custom condition leaves the custom values untouched, and both renderers
                // also skip the custom sections when the condition is null.
                IReportGroupCondition customGroupCondition = CreateCustomGroupCondition();
                if (customGroupCondition != null)
                {
                    customGroupValues = GetGroupValues(Members, customGroupCondition);
                }
            }
            if (canShowCountryDetail())
            {
                countries = GetGroupValues(Members, new ReportGroupCountryCondition());
            }
            if (canShowContinentDetail())
            {
                continents = GetGroupValues(Members, new ReportGroupContinentCondition());
            }
        }

        /// <summary>
        /// Maps the SortBy setting to a comparison; any value other than the three listed falls
        /// back to callsign order.
        /// </summary>
        private Comparison<IReportMemberItem> getComparison ()
        {
            switch (Site.Settings.ReportMembers.SortBy)
            {
                case ReportMembersSortBy.Callsign:
                    return comparisonCallsign;
                case ReportMembersSortBy.ClaimedScore:
                    return comparisonClaimedScore;
                case ReportMembersSortBy.QSO:
                    return comparisonQSO;
                default:
                    return comparisonCallsign;
            }
        }

        private int comparisonCallsign (IReportMemberItem x, IReportMemberItem y)
        {
            if (x != null && y != null)
            {
                return x.Callsign.CompareTo(y.Callsign);
            }
            return 0;
        }

        /// <summary>
        /// The arguments are swapped to sort in descending order. With x at 500 and y at 300,
        /// 300.CompareTo(500) is -1, so x comes first. This reads Claimed, which Build fills only
        /// when the claimed-score column is visible.
        /// </summary>
        private int comparisonClaimedScore(IReportMemberItem x, IReportMemberItem y)
        {
            if (x != null && y != null)
            {
                return y.Claimed.ScoreTotal.CompareTo(x.Claimed.ScoreTotal);
            }
            return 0;
        }

        /// <summary>
        /// Same descending order, by total QSO count.
        /// </summary>
        private int comparisonQSO(IReportMemberItem x, IReportMemberItem y)
        {
            if (x != null && y != null)
            {
                return y.Claimed.QsoCountTotal.CompareTo(x.Claimed.QsoCountTotal);
            }
            return 0;
        }

        /// <summary>
        /// GetGroupItems returns plain objects; each is cast back to IReportMemberItem, and an
        /// element of another type throws InvalidCastException.
        /// </summary>
        private IReportMemberItem[] asMemberItems (object[] items)
        {
            return Array.ConvertAll<object, IReportMemberItem>(items, convertItem);
        }

        private IReportMemberItem convertItem (object item)
        {
            return (IReportMemberItem)item;
        }
        /// <summary>
        /// Writes the plain-text report. A header gives the report kind and the quoted folder path,
        /// followed by the summary table and then the custom, country and continent sections in
        /// that order. Each section is a blank line, a caption and a table.
        /// </summary>
        public override string GetText ()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(String.Format("{0}: \"{1}\"", GetKindName(ReportKind.Members), GetFolderNamePath()));

            if (Members.Count > 0)
            {
                if (canShowSummary())
                {
                    writeTextMembers(sb, Members.ToArray());
                }
                if (canShowCustomDetail() && customGroupValues != null)
                {
                    IReportGroupCondition customGroupCondition = CreateCustomGroupCondition();
                    if (customGroupCondition != null)
                    {
                        foreach (string item in customGroupValues)
                        {
                            IReportMemberItem[] coll =
                                asMemberItems(GetGroupItems(Members, customGroupCondition, item));
                            sb.AppendLine(String.Empty);
                            sb.AppendLine(customGroupCondition.GetGroupCaption(item));
                            writeTextMembers(sb, coll);
                        }
                    }
                }
                // A country section is printed when there are at least two countries or when the
                // summary is hidden; with a single country and the summary shown, it is left out.
                // Countries are numbered 1, 2, 3 in the order of the countries array.
                if (canShowCountryDetail() && countries != null && (countries.Length > 1 || !canShowSummary()))
                {
                    ReportGroupCountryCondition condition = new ReportGroupCountryCondition();
                    int rank = 0;
                    foreach (string item in countries)
                    {
                        IReportMemberItem[] coll = asMemberItems(GetGroupItems(Members, condition, item));
                        sb.AppendLine(String.Empty);
                        sb.AppendLine(String.Format("{0}. {1}", ++rank, condition.GetGroupCaption(item)));
                        writeTextMembers(sb, coll);
                    }
                }
                // Same rule for continents: at least two values, or no summary.
                if (canShowContinentDetail() && continents != null && (continents.Length > 1 || !canShowSummary()))
                {
                    ReportGroupContinentCondition condition = new ReportGroupContinentCondition();
                    int rank = 0;
                    foreach (string item in continents)
                    {
                        IReportMemberItem[] coll = asMemberItems(GetGroupItems(Members, condition, item));
                        sb.AppendLine(String.Empty);
                        sb.AppendLine(String.Format("{0}. {1}", ++rank, condition.GetGroupCaption(item)));
                        writeTextMembers(sb, coll);
                    }
                }
            }
            else
            {
                // With no members, only this message follows the header.
                sb.AppendLine(Resources.Report_ParticipantsNotFound);
            }

            return sb.ToString();
        }

        /// <summary>
        /// Writes one plain-text table: a blank line, a header naming the visible columns separated
        /// by " / ", two line breaks, then one tab-separated line per member numbered from 1. The
        /// header checks and the row checks run in the same column order, so a column added in one
        /// place needs the matching change in the other.
        /// </summary>
        private void writeTextMembers (StringBuilder sb, IReportMemberItem[] items)
        {
            sb.AppendLine(String.Empty);
            sb.Append("Callsign");
            if (isColumnClaimedScoreVisible())
            {
                sb.Append(" / QSO / Claimed Score");
            }
            if (isColumnNameVisible())
            {
                sb.Append(" / Name");
            }
            if (isColumnOperatorsVisible())
            {
                sb.Append(" / Operator(s)");
            }
            if (isColumnClubVisible())
            {
                sb.Append(" / Club");
            }
            if (isColumnSoapboxVisible())
            {
                sb.Append(" / Soapbox");
            }
            sb.AppendLine(String.Empty);
            sb.AppendLine(String.Empty);
            int rank = 0;
            foreach (IReportMemberItem member in items) {
                sb.Append(String.Format("{0}.\t{1}", ++rank, member.Callsign));
                if (isColumnClaimedScoreVisible())
                {
                    // Claimed shows as the QSO count, a tab, then points/extra/total; with 120,
                    // 300, 15 and 315 the text added is "\t120\t300/15/315".
                    sb.Append(String.Format("\t{0}\t{1}/{2}/{3}", member.Claimed.QsoCountTotal, member.Claimed.ScorePoints, member.Claimed.ScoreExtra, member.Claimed.ScoreTotal));
                }
                if (isColumnNameVisible())
                {
                    sb.Append(String.Format("\t{0}", member.Name));
                }
                if (isColumnOperatorsVisible())
                {
                    sb.Append(String.Format("\t{0}", member.Operators));
                }
                if (isColumnClubVisible())
                {
                    sb.Append(String.Format("\t{0}", member.Club));
                }
                if (isColumnSoapboxVisible())
                {
                    // The soapbox text comes from the SOAPBOX field of the box's Cabrillo header
                    // and is preceded by two tabs.
                    string soapbox = member.ActionBox.Header.GetField(CabrilloTag.SOAPBOX);
                    sb.Append(String.Format("\t\t{0}", soapbox));
                }
                sb.AppendLine(String.Empty);
            }
        }

        /// <summary>
        /// Produces the HTML body with the same sections and visibility rules as GetText, with each
        /// caption as an h1 heading. Callsigns, names, operators, clubs, soapbox text and group
        /// captions pass through WebUtility.HtmlEncode, while numbers are written unencoded.
        /// </summary>
        protected override string GetHtmlBody ()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(String.Format("<h1>{0}: \"{1}\"</h1><br>", GetKindName(ReportKind.Members), GetFolderNamePath()));

            if (Members.Count > 0)
            {
                if (canShowSummary())
                {
                    writeHtmlMembers(sb, Members.ToArray());
                }
                if (canShowCustomDetail() && Options.ShowCustomDetail && customGroupValues != null)
                {
                    IReportGroupCondition customGroupCondition = CreateCustomGroupCondition();
                    if (customGroupCondition != null)
                    {
                        foreach (string item in customGroupValues)
                        {
                            IReportMemberItem[] coll =
                                asMemberItems(GetGroupItems(Members, customGroupCondition, item));
                            sb.AppendLine(String.Format("<h1>{0}</h1><br>", WebUtility.HtmlEncode(customGroupCondition.GetGroupCaption(item))));
                            writeHtmlMembers(sb, coll);
                        }
                    }
                }
                if (canShowCountryDetail() && countries != null && (countries.Length > 1 || !canShowSummary()))
                {
                    ReportGroupCountryCondition condition = new ReportGroupCountryCondition();
                    int rank = 0;
                    foreach (string item in countries)
                    {
                        IReportMemberItem[] coll = asMemberItems(GetGroupItems(Members, condition, item));
                        // Country and continent headings are numbered from 1 within their own
                        // section.
                        sb.AppendLine(String.Format("<h1>{0}. {1}</h1><br>", ++rank, WebUtility.HtmlEncode(condition.GetGroupCaption(item))));
                        writeHtmlMembers(sb, coll);
                    }
                }
                if (canShowContinentDetail() && continents != null && (continents.Length > 1 || !canShowSummary()))
                {
                    ReportGroupContinentCondition condition = new ReportGroupContinentCondition();
                    int rank = 0;
                    foreach (string item in continents)
                    {
                        IReportMemberItem[] coll = asMemberItems(GetGroupItems(Members, condition, item));
                        sb.AppendLine(String.Format("<h1>{0}. {1}</h1><br>", ++rank, WebUtility.HtmlEncode(condition.GetGroupCaption(item))));
                        writeHtmlMembers(sb, coll);
                    }
                }
            }
            else
            {
                sb.AppendLine("<h1>" + Resources.Report_ParticipantsNotFound + "</h1>");
            }

            return sb.ToString();
        }

        /// <summary>
        /// Writes one HTML table. With the claimed-score column, the header takes two rows: every
        /// first-row cell spans both rows except "Claimed Score", which spans three columns whose
        /// sub-headers fill the second row. Without that column, a single header row is written.
        /// Each data row must emit its cells in the same column order as the header.
        /// </summary>
        private void writeHtmlMembers (StringBuilder sb, IReportMemberItem[] items)
        {
            sb.AppendLine("<table cellspacing=0 border=1>");
            if (isColumnClaimedScoreVisible())
            {
                sb.Append("<tr><th rowspan=2>#</th><th rowspan=2>Call</th>");
            }
            else
            {
                sb.Append("<tr><th>#</th><th>Call</th>");
            }
            if (isColumnClaimedScoreVisible())
            {
                sb.Append("<th rowspan=2>QSO</th><th colspan=3>Claimed Score</th>");
            }
            if (isColumnNameVisible())
            {
                // When claimed score is visible, every other column header needs rowspan=2 to line
                // up with the two-row header.
                if (isColumnClaimedScoreVisible())
                {
                    sb.Append("<th rowspan=2>Name</th>");
                }
                else
                {
                    sb.Append("<th>Name</th>");
                }
            }
            if (isColumnOperatorsVisible())
            {
                if (isColumnClaimedScoreVisible())
                {
                    sb.Append("<th rowspan=2>Operator(s)</th>");
                }
                else
                {
                    sb.Append("<th>Operator(s)</th>");
                }
            }
            if (isColumnClubVisible())
            {
                if (isColumnClaimedScoreVisible())
                {
                    sb.Append("<th rowspan=2>Club</th>");
                }
                else
                {
                    sb.Append("<th>Club</th>");
                }
            }
            if (isColumnSoapboxVisible())
            {
                if (isColumnClaimedScoreVisible())
                {
                    sb.Append("<th rowspan=2>Soapbox</th>");
                }
                else
                {
                    sb.Append("<th>Soapbox</th>");
                }
            }
            sb.AppendLine("</tr>");

            if (isColumnClaimedScoreVisible())
            {
                // The sub-headers are points, the site's extra-score name from ActionSiteUtils
                // lowercased, and total.
                sb.AppendLine(String.Format("<tr><th>points</th><th>{0}</th><th>total</th></tr>", ActionSiteUtils.GetExtraScoreName(Site).ToLower()));
            }

            int rank = 0;
            foreach (IReportMemberItem member in items) {
                // Rank restarts at 1 for every table.
                sb.Append(String.Format("<tr><td>{0}.</td><td>{1}</td>", ++rank, WebUtility.HtmlEncode(member.Callsign)));
                if (isColumnClaimedScoreVisible())
                {
                    sb.Append(String.Format("<td class=value>{0}</td><td class=value>{1}</td><td class=value>{2}</td><td class=value>{3}</td>", member.Claimed.QsoCountTotal, member.Claimed.ScorePoints, member.Claimed.ScoreExtra, member.Claimed.ScoreTotal));
                }
                if (isColumnNameVisible())
                {
                    sb.Append(String.Format("<td>{0}</td>", WebUtility.HtmlEncode(member.Name)));
                }
                if (isColumnOperatorsVisible())
                {
                    sb.Append(String.Format("<td>{0}</td>", WebUtility.HtmlEncode(member.Operators)));
                }
                if (isColumnClubVisible())
                {
                    sb.Append(String.Format("<td>{0}</td>", WebUtility.HtmlEncode(member.Club)));
                }
                if (isColumnSoapboxVisible())
                {
                    string soapbox = member.ActionBox.Header.GetField(CabrilloTag.SOAPBOX);
                    sb.Append(String.Format("<td>{0}</td>", WebUtility.HtmlEncode(soapbox)));
                }
                sb.AppendLine("</tr>");
            }
            sb.AppendLine("</table>");
        }

        #endregion
    }
}
