/*
 * Renders the scores report both as plain text and as an HTML body. Each has one numbered row per
 * score item, in the order Scores enumerates them, showing total and confirmed QSO counts, points,
 * confirmation percentage, name and club.
 */
using System.Net;
using System.Text;
using ZENTALIO.Core.Action;
using ZENTALIO.Core.Action.Reporting;

namespace ZENTALIO.AddIn.FirstSalute
{
public class ReportScores : DefaultReportScores
{
	public override string GetText()
	{
		StringBuilder text = new StringBuilder();
		text.AppendLine(string.Format("{0}: \"{1}\"", Report.GetKindName(ReportKind.Scores), GetFolderNamePath()));
		text.AppendLine(string.Empty);
		text.AppendLine("Callsign / QSO / Score / Conf. / Name / Club");
		text.AppendLine(string.Empty);
		int n = 0;
		foreach (IReportScoreItem item in Scores)
		{
			text.AppendLine(string.Format("{0}.\t{1}\t\t{2}/{3}\t\t{4}\t\t{5:F1}%\t\t{6} {7}",
				++n, item.Callsign, item.Total.QsoCountTotal, item.Total.QsoCountApproved, item.Total.ScorePoints,
				item.Total.QsoPercent, item.Name, item.Club));
		}
		return text.ToString();
	}

	protected override string GetHtmlBody()
	{
		StringBuilder html = new StringBuilder();
		// The folder path, callsign, name and club are HTML-encoded because they go into markup,
		// while numbers are written as they are.
		html.AppendLine(string.Format("<h1>{0}: \"{1}\"</h1><br>", Report.GetKindName(ReportKind.Scores), WebUtility.HtmlEncode(GetFolderNamePath())));
		// With no items, a notice replaces the table, whereas the text report still prints its
		// headings.
		if (Scores.Count > 0)
		{
			html.AppendLine("<table cellspacing=0 border=1>");
			// There are two header rows: QSO spans the total and confirmed columns, Score spans
			// one points column, and the rest span both rows.
			html.AppendLine(@"<tr><th rowspan=2>#</th><th rowspan=2>Call</th><th colspan=2>QSO</th><th colspan=1>Score</th><th rowspan=2>Conf. (%)</th><th rowspan=2>Name</th><th rowspan=2>Club</th></tr>");
			html.AppendLine("<tr><th>total</th><th>conf.</th><th>points</th></tr>");
			int n = 0;
			foreach (IReportScoreItem item in Scores)
			{
				html.AppendLine(string.Format("<tr><td>{0}.</td><td>{1}</td><td>{2}</td><td>{3}</td><td>{4}</td><td>{5:F1}%</td><td>{6}</td><td>{7}</td></tr>",
					++n, WebUtility.HtmlEncode(item.Callsign), item.Total.QsoCountTotal, item.Total.QsoCountApproved, item.Total.ScorePoints,
					item.Total.QsoPercent, WebUtility.HtmlEncode(item.Name), WebUtility.HtmlEncode(item.Club)));
			}
			html.AppendLine("</table>");
		}
		else
		{
			html.AppendLine("<h1>No members files found.</h1>");
		}
		return html.ToString();
	}
}
}
