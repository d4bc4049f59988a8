/*
 * Builds the club standings report. After the base class has collected per-participant scores,
 * Finalization regroups them by club in a ScoreEntries collection. GetText and GetHtmlBody then
 * both render the same sorted list: a title, and either a no-data line or one numbered row per
 * club. Each row shows QSO totals, score parts, confirmed percentage and the member callsigns. The
 * rendering methods show nothing but the empty-data line until Finalization has filled the
 * collection.
 */
using System;
using System.Linq;
using System.Net;
using System.Text;
using ZENTALIO.Core.Action.Reporting;
using ZENTALIO.Core.Action;
using ZENTALIO.Core.Diagnostics;

namespace ZENTALIO.AddIn.RUChampInt
{
    internal class ReportClubScores : DefaultReportScores
    {
        /// <summary>
        /// Rebuilt on every Finalization and read by both output formats.
        /// </summary>
        ScoreEntries scoreEntries = new ScoreEntries();

        protected override void Finalization()
        {
            // The base pass must run first so that Scores holds the finished participant items.
            base.Finalization();

            // Clearing first stops a repeated finalization from adding each club's totals twice.
            scoreEntries.Clear();
            foreach (IReportScoreItem item in base.Scores.ToArray())
                scoreEntries.Update(item);
        }

        public override string GetText()
        {
            StringBuilder txt = new StringBuilder();
            txt.AppendLine(@"Зачёт среди клубов");
            txt.AppendLine(@"");
            if (scoreEntries.IsEmpty)
                txt.AppendLine(@"Нет данных");
            else
            {
                txt.Append(@"Name / QSO / Score / Confirmed");
                txt.AppendLine(@"");
                int n = 0;
                foreach (ScoreEntry entry in scoreEntries.GetValues())
                {
                    var callsigns = string.Join("; ", entry.GetCallsigns());

                    // A club with 10 QSOs, 8 of them confirmed, prints "10/8", then
                    // points/extra/total, then "80.0%".
                    txt.AppendLine(string.Format("{0}.\t{1}\t\t{2}/{3}\t\t{4}/{5}/{6}\t\t{7:F1}%\t\t{8}",
                        ++n, entry.Key, entry.QsoCountTotal, entry.QsoCountApproved,
                        entry.ScorePoints, entry.ScoreExtra, entry.ScoreTotal, entry.QsoPercent, callsigns
                        ));
                }
            }
            return txt.ToString();
        }

        protected override string GetHtmlBody()
        {
            StringBuilder html = new StringBuilder();
            html.AppendLine(@"<h1>Зачёт среди клубов</h1><br>");
            if (scoreEntries.IsEmpty)
                html.AppendLine(@"<h1>Нет данных</h1>");
            else
            {
                if (!scoreEntries.IsEmpty)
                {
                    html.AppendLine(@"<table cellspacing=0 border=1>");
                    html.Append(@"<tr><th rowspan=2>#</th><th rowspan=2>Call</th><th colspan=2>QSO</th><th colspan=3>Score</th><th rowspan=2>Conf. (%)</th><th rowspan=2>Callsigns</th>");
                    html.AppendLine("</tr>");
                    // The extra-score column heading comes from the current site, lowercased, so
                    // it matches whatever that site calls its extra score.
                    html.AppendLine(String.Format(@"<tr><th>total</th><th>conf.</th><th>points</th><th>{0}</th><th>total</th></tr>", ActionSiteUtils.GetExtraScoreName(Site).ToLower()));
                    int n = 0;
                    foreach (ScoreEntry entry in scoreEntries.GetValues())
                    {
                        // Callsigns and club names are HTML-encoded because they come from
                        // participant data and may contain markup characters.
                        var callsigns=WebUtility.HtmlEncode(string.Join("; ", entry.GetCallsigns()));

                        html.AppendLine(string.Format(@"<tr><td>{0}.</td><td>{1}</td><td class=value>{2}</td><td class=value>{3}</td><td class=value>{4}</td><td class=value>{5}</td><td class=value>{6}</td><td class=value>{7:F1}%</td></td><td>{8}</td>", 
                            ++n, WebUtility.HtmlEncode(entry.Key), entry.QsoCountTotal, entry.QsoCountApproved, 
                            entry.ScorePoints, entry.ScoreExtra, entry.ScoreTotal, entry.QsoPercent,callsigns
                            ));

                        html.AppendLine("</tr>");
                    }

                    html.AppendLine("</table>");
                }
            }
            return html.ToString();
        }
    }
}
