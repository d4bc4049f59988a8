/*
 * Renders the scores report as plain text or HTML, with one numbered row per score item in the
 * order Scores yields them. Each row shows the callsign, claimed and confirmed QSO counts, score
 * points, the QSO percentage to one decimal, and the operators from the entry's Cabrillo header.
 * Both forms start with the report kind name and the folder path.
 */
using System;
using System.Text;

namespace ZENTALIO.AddIn.JRInternal
{
    public class ReportScores : ZENTALIO.Core.Action.Reporting.DefaultReportScores
    {
        private string[] getOperators(ZENTALIO.Core.Action.Reporting.IReportScoreItem scoreItem)
        {
            // Returns an empty array when the item or its ActionBox is null, so the joined
            // operator column comes out empty.
            return (scoreItem == null || scoreItem.ActionBox == null) ? new string[0] : scoreItem.ActionBox.Header.GetFieldValues(ZENTALIO.Core.Action.CabrilloTag.OPERATORS);
        }

        public override string GetText()
        {
            StringBuilder sb = new StringBuilder();

            sb.AppendLine(string.Format("{0}: \"{1}\"", ZENTALIO.Core.Action.Reporting.Report.GetKindName(ZENTALIO.Core.Action.Reporting.ReportKind.Scores), GetFolderNamePath()));
            sb.AppendLine(string.Empty);
            sb.AppendLine("Callsign / QSO / Score / Conf. / Operator(s)");
            sb.AppendLine(string.Empty);

            int num = 0;
            
            foreach (ZENTALIO.Core.Action.Reporting.IReportScoreItem scoreItem in Scores)
            {
                string[] operators = getOperators(scoreItem);
                
                // For 12 claimed and 10 confirmed QSOs, 10 points and 83.333 percent, the middle
                // of the row reads 12/10, 10 and 83.3%. Operators are joined with "; ".
                sb.AppendLine(string.Format("{0}.\t{1}\t\t{2}/{3}\t\t{4}\t\t{5:F1}%\t\t{6}", ++num, scoreItem.Callsign, scoreItem.Total.QsoCountTotal, scoreItem.Total.QsoCountApproved, scoreItem.Total.ScorePoints, scoreItem.Total.QsoPercent, string.Join("; ", operators)));
            }

            return sb.ToString();
        }

        protected override string GetHtmlBody()
        {
            StringBuilder sb = new StringBuilder();

            sb.AppendLine(string.Format("<h1>{0}: \"{1}\"</h1><br>", ZENTALIO.Core.Action.Reporting.Report.GetKindName(ZENTALIO.Core.Action.Reporting.ReportKind.Scores), GetFolderNamePath()));

            // An empty list replaces the table with a heading, while the text form always prints
            // its column header.
            if (Scores.Count > 0)
            {
                sb.AppendLine("<table cellspacing=0 border=1>");
                // There are two header rows: QSO spans the claimed and confirmed sub-columns, and
                // every other column spans both rows.
                sb.AppendLine("<tr><th rowspan=2>#</th><th rowspan=2>Call</th><th colspan=2>QSO</th><th rowspan=2>Score</th><th rowspan=2>%</th><th rowspan=2>Operator(s)</th></tr>");
                sb.AppendLine("<tr><th>claimed</th><th>confirmed</th></tr>");

                int num = 0;

                foreach (ZENTALIO.Core.Action.Reporting.IReportScoreItem scoreItem in Scores)
                {
                    string[] operators = getOperators(scoreItem);
                    // The callsign and each operator are HTML-encoded separately before joining
                    // with <br>, so the line breaks stay as markup.
                    sb.AppendLine(string.Format("<tr><td>{0}.</td><td>{1}</td><td>{2}</td><td>{3}</td><td>{4}</td><td>{5:F1}%</td><td>{6}</td></tr>", ++num, System.Net.WebUtility.HtmlEncode(scoreItem.Callsign), scoreItem.Total.QsoCountTotal, scoreItem.Total.QsoCountApproved, scoreItem.Total.ScorePoints, scoreItem.Total.QsoPercent, string.Join("<br>", Array.ConvertAll(operators, System.Net.WebUtility.HtmlEncode))));
                }

                sb.AppendLine("</table>");
            }
            else
            {
                sb.AppendLine("<h1>No members files found.</h1>");
            }

            return sb.ToString();
        }
    }
}
