/*
 * Ranks the members' scores and renders them as a tab-separated text listing and as an HTML table.
 * Comparison puts higher scores first and breaks ties between two Total results by the earlier
 * last time. Both outputs list only items whose total is a Total.
 */
using System;
using System.Net;
using System.Text;
using ZENTALIO.Core.Action.Reporting;
using ZENTALIO.Core.Action;

namespace ZENTALIO.AddIn.VolgaOpenExtern
{
	/// <summary>
	/// Overloaded ReportScores
	/// </summary>
	public class ReportScores : DefaultReportScores
	{
		/// <summary>
		/// Compares two IReportScoreItems.
		/// </summary> 
		/// <param name="x">The first item.</param>
		/// <param name="y">The second item.</param>
		protected override int Comparison(IReportScoreItem x, IReportScoreItem y)
		{
			// If either item or its total is missing, the pair counts as equal.
			if (x != null && x.Total != null && y != null && y.Total != null)
			{
				int score = y.Total.ScoreTotal;
				// On a tied score the earlier LastTime sorts first: two logs with 12 points and
				// last times 10:40 and 11:05 put the 10:40 one ahead. Otherwise y is compared to
				// x, so higher scores come first.
				if (score.Equals(x.Total.ScoreTotal) && x.Total is Total && y.Total is Total)
					return ((Total)x.Total).LastTime.CompareTo(((Total)y.Total).LastTime);
				return y.Total.ScoreTotal.CompareTo(x.Total.ScoreTotal);
			}
			return 0;
		}

		/// <summary>
		/// Gets the text.
		/// </summary>
		/// <returns>Returns the text.</returns>
		public override string GetText()
		{
			StringBuilder builder =
				new StringBuilder();

			builder.AppendLine(string.Format("{0}: \"{1}\"",
				Report.GetKindName(ReportKind.Scores), GetFolderNamePath()));
			builder.AppendLine(string.Empty);
			builder.AppendLine("Callsign / Score / Time / Name / Club");
			builder.AppendLine(string.Empty);

			// The counter advances only when a line is written, so skipped items leave no gaps in
			// the numbering.
			int index = 0;
			foreach (var item in this.Scores)
				if (item.Total is Total)
					builder.AppendLine(string.Format("{0}.\t{1}\t\t{2}\t\t{3}\t\t{4} {5}", ++index,
						item.Callsign, item.Total.ScoreTotal, ((Total)item.Total).LastTime.ToString("HH:mm"), item.Name, item.Club));
			return builder.ToString();
		}

		/// <summary>
		/// Gets the HTML body.
		/// </summary>
		/// <returns>The HTML body.</returns>
		protected override string GetHtmlBody()
		{
			StringBuilder builder =
				new StringBuilder();

			// Text values are HTML-encoded, while the numeric score and the formatted time go in
			// as they are.
			builder.AppendLine(string.Format(
				"<h1>{0}: \"{1}\"</h1><br>",
				WebUtility.HtmlEncode(Report.GetKindName(ReportKind.Scores)), WebUtility.HtmlEncode(GetFolderNamePath())));

			// An empty score list gives a message instead of a table. A list whose items are all
			// skipped still gives a table with only its header row.
			if (this.Scores.Count > 0)
			{
				builder.AppendLine("<table cellspacing=0 border=1>");
				builder.AppendLine("<tr><th>#</th><th>Callsign</th><th>Score</th><th>Time</th><th>Name</th><th>Club</th></tr>");

				int index = 0;
				foreach (var item in this.Scores)
					if (item.Total is Total)
						builder.AppendLine(string.Format("<tr><td>{0}.</td><td>{1}</td><td>{2}</td><td>{3}</td><td>{4}</td><td>{5}</td></tr>", ++index,
							WebUtility.HtmlEncode(item.Callsign), item.Total.ScoreTotal, ((Total)item.Total).LastTime.ToString("HH:mm"),
							WebUtility.HtmlEncode(item.Name), WebUtility.HtmlEncode(item.Club)));

				builder.AppendLine("</table>");
			}
			else
				builder.AppendLine("<h1>No members files found.</h1>");

			return builder.ToString();
		}
	}
}
