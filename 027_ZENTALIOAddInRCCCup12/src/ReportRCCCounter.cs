/*
 * Builds a report of approved QSOs whose received exchange starts with RCC. Finalization runs
 * after the base class and rebuilds the counter entries from the score items. It counts each such
 * QSO under its mode and in the total, and it keeps only participants with at least one. GetText
 * and GetHtmlBody render the same data: one table over all modes, then one table per mode in
 * sorted order, or a no-data line when nothing was counted. Both read what Finalization built, so
 * it must run first.
 */
using System.Text;
using ZENTALIO.Core.Action;
using ZENTALIO.Core.Action.Reporting;
using ZENTALIO.Core.Action.Utils;
using ZENTALIO.Core.Refbook.CTY;

namespace ZENTALIO.AddIn.RCCCup12
{
	// Отчёт по связям с членами клуба RCC
	class ReportRCCCounter : DefaultReportScores
	{
		private CounterEntries сounterEntries = new CounterEntries();

		protected override void Finalization()
		{
			base.Finalization();

			// Cleared first so that a repeated Finalization does not append the same participants
			// again.
			сounterEntries.Clear();

			IReportScoreItem[] items = Scores.ToArray();

			foreach (IReportScoreItem item in items)
			{
				CounterEntry counterEntry = CounterEntry.Create(item);
				foreach (IQSO qso in item.ActionBox.QSO)
				{
					if (qso.ActionArgs.Approved && Referee.IsRCCPartner(qso))
					{
						// The mode serves as the counter name, so each mode gets its own section;
						// a QSO with an empty mode reaches only the total.
						counterEntry.Inc(qso.Fields.Mode);						
					}
				}
				// Participants without any counted QSO are left out of every table.
				if (counterEntry.GetValue() > 0) сounterEntries.Add(counterEntry);
			}
		}

		public override string GetText()
		{
			StringBuilder sb = new StringBuilder();
			sb.AppendLine("Cвязи проведённые с членами Russian Contest Club");
			sb.AppendLine("");

			if (!сounterEntries.IsEmpty)
			{
				CounterValue[] values = сounterEntries.GetValues();

				sb.AppendLine("Все виды");
				sb.AppendLine("");

				writeText(sb, values);

				foreach (string counter in сounterEntries.GetCounters())
				{
					values = сounterEntries.GetValues(counter);

					sb.AppendLine("");
					sb.AppendLine(counter);
					sb.AppendLine("");

					writeText(sb, values);
				}
			}
			else
			{
				sb.AppendLine("Нет данных");
			}

			return sb.ToString();
		}

		/// <summary>
		/// Rows are numbered from 1 in the order returned by GetValues. The last column marks with
		/// * participants whose own first sent exchange starts with RCC. The total row sums the
		/// listed counts and appears only when CanShowGroupTotal allows it.
		/// </summary>
		void writeText(StringBuilder sb, CounterValue[] values)
		{
			sb.AppendLine("# / Callsign / Count / Name / RCC");
			sb.AppendLine("");

			int i = 0;
			int total = 0;
			foreach (CounterValue value in values)
			{
				sb.AppendLine(string.Format("{0}.\t{1}\t\t{2}\t\t{3}\t\t{4}",
					++i, value.ScoreItem.Callsign, value.Value, value.ScoreItem.Name, Referee.IsRCC(value.ScoreItem.ActionBox) ? "*" : ""));

				total += value.Value;
			}

			if (this.CanShowGroupTotal())
			{
				sb.AppendLine("");
				sb.AppendLine(string.Format("{0}\t{1}\t\t{2}\t\t{3}\t\t{4}", "Total", "", total, "", ""));
			}
		}

		protected override string GetHtmlBody()
		{
			StringBuilder sb = new StringBuilder();
			sb.AppendLine("<h1>Cвязи проведённые с членами Russian Contest Club</h1><br>");

			if (!сounterEntries.IsEmpty)
			{
				CounterValue[] values = сounterEntries.GetValues();

				sb.AppendLine("<h1>Все виды</h1><br>");

				writeHtml(sb, values);

				foreach (string counter in сounterEntries.GetCounters())
				{
					values = сounterEntries.GetValues(counter);

					sb.AppendLine(string.Format("<h1>{0}</h1><br>", counter));

					writeHtml(sb, values);
				}
			}
			else
			{
				sb.AppendLine("<h1>Нет данных</h1>");
			}

			return sb.ToString();
		}

		void writeHtml(StringBuilder sb, CounterValue[] values)
		{
			sb.AppendLine("<table cellspacing=0 border=1>");
			sb.AppendLine("<tr><th>#</th><th>Callsign</th><th>Count</th><th>Name</th><th>RCC</th></tr>");

			int i = 0;
			int total = 0;
			foreach (CounterValue value in values)
			{
				// Callsign and name are HTML-encoded before insertion, while the row number, count
				// and marker are written as they are.
				sb.AppendLine(string.Format(
				"<tr><td>{0}.</td><td>{1}</td><td>{2}</td><td>{3}</td><td>{4}</td></tr>",
				  ++i, System.Net.WebUtility.HtmlEncode(value.ScoreItem.Callsign), value.Value, System.Net.WebUtility.HtmlEncode(value.ScoreItem.Name), Referee.IsRCC(value.ScoreItem.ActionBox) ? "*" : ""));

				total += value.Value;
			}

			if (this.CanShowGroupTotal())
			{
				sb.AppendLine(string.Format(
								"<tr><th>{0}</th><th>{1}</th><th>{2}</th><th>{3}</th><th>{4}</th></tr>", "", "Total",
								total, "", ""));
			}

			sb.AppendLine("</table>");
		}
	}
}
