/*
 * Builds a club-by-club score report in plain text and in HTML. DefineOptions leaves only custom
 * detail switched on, and ClubGroupCondition supplies that grouping. GetText and GetHtmlBody both
 * write a heading, then filter the scores for each group value down to that club. For each club
 * they write a numbered table followed by its own totals row. The two outputs share this structure
 * and differ only in layout and HTML encoding.
 */
using System;
using System.Net;
using System.Text;

using ZENTALIO.Core.Action;
using ZENTALIO.Core.Action.Reporting;
using ZENTALIO.Core.Diagnostics;

namespace ZENTALIO.AddIn.OBVETIA
{
    class ReportClubScores : DefaultReportScores
    {
        protected override void DefineOptions(ReportOptions options)
        {
            // With summary, continent and country detail off, club grouping is the only detail
            // section requested.
            options.ShowSummary = false;
            options.ShowContinentDetail = false;
            options.ShowCountryDetail = false;
            options.ShowCustomDetail = true;
        }

        protected override Type GetCustomGroupConditionType()
        {
            return typeof(ClubGroupCondition);
        }

        public override string GetText()
        {
            var sb = new StringBuilder();

            sb.AppendLine(string.Format("{0}: \"{1}\"", Report.GetKindName(ReportKind.Scores), GetFolderNamePath()));

            // The fallback message covers an empty score list or missing group values; if the
            // condition cannot be created, only the heading is written.
            if (Scores.Count > 0 && CustomGroupValues != null)
            {
                var condition = CreateCustomGroupCondition();
                if (condition != null)
                {
                    foreach (var club in CustomGroupValues)
                    {
                        // GetGroupItems receives one club value from CustomGroupValues, so each
                        // table holds only that club's members.
                        IReportScoreItem[] items = AsScoreItems(GetGroupItems(Scores, condition, club));
                        sb.AppendLine(string.Empty);
                        sb.AppendLine(condition.GetGroupCaption(club));
                        writeTextScores(sb, items);
                    }
                }
            }
            else
            {
                sb.AppendLine("No members files found.");
            }

            return sb.ToString();
        }

        void writeTextScores(StringBuilder sb, IReportScoreItem[] items)
        {
            sb.AppendLine(string.Empty);
            sb.AppendLine("Callsign / QSO / Score / Confirmed / Name / Club");
            sb.AppendLine(string.Empty);

            // Numbering restarts at 1 for each club because ++i is evaluated before each row is
            // formatted.
            int i = 0;
            foreach (var member in items)
            {
                // QsoPercent is printed with one decimal, so 87.46 shows as 87.5%.
                sb.AppendLine(string.Format("{0}.\t{1}\t\t{2}/{3}\t\t{4}/{5}/{6}\t\t{7:F1}%\t\t{8} {9}",
                    ++i,
                    member.Callsign,
                    member.Total.QsoCountTotal,
                    member.Total.QsoCountApproved,
                    member.Total.ScorePoints,
                    member.Total.ScoreExtra,
                    member.Total.ScoreTotal,
                    member.Total.QsoPercent,
                    member.Name,
                    member.Club));
            }

            // The summary is computed from this group's items only, so each club gets its own
            // totals row rather than a grand total.
            IReportScoreSummary total = ReportScoreSummary.Create(items);
            sb.AppendLine(string.Empty);
            //                   +-#--+--CALL--+-------QSO-------+-------SCORE-------
            sb.AppendLine(string.Format("{0}\t{1}\t\t{2}/{3}\t\t{4}/{5}/{6}\t\t{7:F1}%",
                "Total", "",
                total.QsoCountTotal,
                total.QsoCountApproved,
                total.ScorePoints,
                total.ScoreMult,
                total.ScoreTotal,
                total.QsoPercent));
        }

        protected override string GetHtmlBody()
        {
            var sb = new StringBuilder();
            sb.AppendLine(string.Format("<h1>{0}: \"{1}\"</h1><br>", Report.GetKindName(ReportKind.Scores), GetFolderNamePath()));

            if (Scores.Count > 0 && CustomGroupValues != null)
            {
                var condition = CreateCustomGroupCondition();
                if (condition != null)
                {
                    foreach (var club in CustomGroupValues)
                    {
                        IReportScoreItem[] items = AsScoreItems(GetGroupItems(Scores, condition, club));
                        // The caption is encoded because it contains the club text taken from
                        // member data.
                        sb.AppendLine(string.Format("<h1>{0}</h1><br>", WebUtility.HtmlEncode(condition.GetGroupCaption(club))));
                        writeHtmlScores(sb, items);
                    }
                }
            }
            else
            {
                // Unlike the text version, this message is written as a heading.
                sb.AppendLine("<h1>No members files found.</h1>");
            }

            return sb.ToString();
        }

        void writeHtmlScores(StringBuilder sb, IReportScoreItem[] items)
        {
            sb.AppendLine("<table cellspacing=0 border=1>");
            // The first header row uses rowspan for single columns and colspan to group QSO into
            // two and Score into three, so the table has ten columns.
            sb.AppendLine("<tr><th rowspan=2>#</th><th rowspan=2>Call</th><th colspan=2>QSO</th><th colspan=3>Score</th><th rowspan=2>Conf. (%)</th><th rowspan=2>Name</th><th rowspan=2>Club</th></tr>");
            sb.AppendLine("<tr><th>total</th><th>conf.</th><th>points</th><th>mult</th><th>total</th></tr>");

            int i = 0;
            foreach (var member in items)
            {
                // Callsign, name and club are HTML-encoded before insertion.
                sb.AppendLine(string.Format("<tr><td>{0}.</td><td>{1}</td><td>{2}</td><td>{3}</td><td>{4}</td><td>{5}</td><td>{6}</td><td>{7:F1}%</td><td>{8}</td><td>{9}</td></tr>",
                    ++i,
                    WebUtility.HtmlEncode(member.Callsign),
                    member.Total.QsoCountTotal,
                    member.Total.QsoCountApproved,
                    member.Total.ScorePoints,
                    member.Total.ScoreExtra,
                    member.Total.ScoreTotal,
                    member.Total.QsoPercent,
                    WebUtility.HtmlEncode(member.Name),
                    WebUtility.HtmlEncode(member.Club)));
            }

            IReportScoreSummary total = ReportScoreSummary.Create(items);
            // Empty strings pad the number, name and club cells so this row keeps the same ten
            // columns as the header.
            sb.AppendLine(string.Format("<tr><th>{0}</th><th>{1}</th><th>{2}</th><th>{3}</th><th>{4}</th><th>{5}</th><th>{6}</th><th>{7:F1}%</th><th>{8}</th><th>{9}</th></tr>",
                "",
                "Total",
                total.QsoCountTotal,
                total.QsoCountApproved,
                total.ScorePoints,
                total.ScoreMult,
                total.ScoreTotal,
                total.QsoPercent,
                "",
                ""));

            sb.AppendLine("</table>");
        }
    }
}
