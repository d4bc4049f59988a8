/*
 * Builds a club championship report. After the base finalization, each score item is grouped by
 * its Club into a ScoreEntry of summed totals, and GetText and GetHtmlBody render these as a
 * ranked plain-text list or as an HTML table. ScoreEntries holds one ScoreEntry per non-empty club
 * name and returns them sorted by total score, then by confirmed percentage, both descending.
 * ScoreEntry sums the figures of each member's Total and collects member callsigns, which it sorts
 * only when read. The grouping lives in a field filled by Finalization, so text built before
 * Finalization shows only the not-found message.
 */
using System;
using System.Collections.Generic;

namespace ZENTALIO.Core.Action.Reporting
{
    /// <summary>
    /// Report rows are clubs, not individual participants; members with a null or empty club appear
    /// in no row.
    /// </summary>
    public class DefaultReportClubChamp : CustomReportScores
    {
        #region overridden

        /// <summary>
        /// Rebuilds the club totals after the base step; clearing first stops a repeated
        /// finalization from adding every item twice.
        /// </summary>
        protected override void Finalization()
        {
            base.Finalization();
            scoreEntries.Clear();
            foreach (IReportScoreItem item in Scores.ToArray())
            {
                scoreEntries.Update(item);
            }
        }

        #endregion

        #region implementation

        /// <summary>
        /// Plain text: a header line with report kind and folder path, then one numbered line per
        /// club in ranked order, or the not-found message when no club was collected.
        /// </summary>
        public override string GetText()
        {
            System.Text.StringBuilder str = new System.Text.StringBuilder();
            str.AppendLine(string.Format("{0}: \"{1}\"", Report.GetKindName(ReportKind.ClubChamp), GetFolderNamePath()));
            str.AppendLine("");
            if (!scoreEntries.IsEmpty)
            {
                str.Append("Name / QSO / Score / Confirmed");
                str.AppendLine("");
                int num = 0;
                ScoreEntry[] values = scoreEntries.GetValues();
                foreach (ScoreEntry entry in values)
                {
                    string callsigns = string.Join("; ", entry.GetCallsigns());
                    // Fields are rank, club, total/confirmed QSOs, points/extra/total, percent
                    // with one decimal, and callsigns; e.g. 150 QSOs with 120 confirmed print
                    // "150/120" and "80.0%".
                    str.AppendLine(string.Format("{0}.\t{1}\t\t{2}/{3}\t\t{4}/{5}/{6}\t\t{7:F1}%\t\t{8}",
                        ++num, entry.Key, entry.QsoCountTotal, entry.QsoCountApproved, entry.ScorePoints, entry.ScoreExtra, entry.ScoreTotal, entry.QsoPercent, callsigns));
                }
            }
            else
            {
                str.AppendLine(Properties.Resources.Report_ParticipantsNotFound);
            }
            return str.ToString();
        }

        /// <summary>
        /// HTML form of the same ranking as a table with a two-row header; club name and callsign
        /// list are HTML-encoded, numbers are written as they are.
        /// </summary>
        protected override string GetHtmlBody()
        {
            System.Text.StringBuilder str = new System.Text.StringBuilder();
            str.AppendLine(string.Format("<h1>{0}: \"{1}\"</h1><br>", Report.GetKindName(ReportKind.ClubChamp), GetFolderNamePath()));

            if (!scoreEntries.IsEmpty)
            {
                if (!scoreEntries.IsEmpty)
                {
                    str.AppendLine("<table cellspacing=0 border=1>");
                    str.Append("<tr><th rowspan=2>#</th><th rowspan=2>Name</th><th colspan=2>QSO</th><th colspan=3>Score</th><th rowspan=2>Conf. (%)</th><th rowspan=2>Members</th>"); str.AppendLine("</tr>");
                    // The second score column is headed by the site's extra-score name in lower
                    // case.
                    str.AppendLine(string.Format("<tr><th>total</th><th>conf.</th><th>points</th><th>{0}</th><th>total</th></tr>",
                        ActionSiteUtils.GetExtraScoreName(Site).ToLower()));

                    int num = 0;
                    ScoreEntry[] values = scoreEntries.GetValues();
                    foreach (ScoreEntry entry in values)
                    {
                        string callsigns = string.Join("; ", entry.GetCallsigns());
                        // Cell order follows the header: rank, name, total and confirmed QSOs,
                        // points, extra, total, percent, members.
                        str.AppendLine(string.Format("<tr><td>{0}.</td><td>{1}</td><td class=value>{2}</td><td class=value>{3}</td><td class=value>{4}</td><td class=value>{5}</td><td class=value>{6}</td><td class=value>{7:F1}%</td></td><td>{8}</td>",
                            ++num, System.Net.WebUtility.HtmlEncode(entry.Key), entry.QsoCountTotal, entry.QsoCountApproved, entry.ScorePoints, entry.ScoreExtra, entry.ScoreTotal, entry.QsoPercent, System.Net.WebUtility.HtmlEncode(callsigns)));
                        str.AppendLine("</tr>");
                    }
                    str.AppendLine("</table>");
                }
            }
            else
            {
                str.AppendLine("<h1>" + Properties.Resources.Report_ParticipantsNotFound + "</h1>");
            }
            return str.ToString();
        }

        #endregion

        /// <summary>
        /// Club totals filled by Finalization and read by both renderers.
        /// </summary>
        ScoreEntries scoreEntries = new ScoreEntries();
    }

    /// <summary>
    /// Groups score items by club name, one ScoreEntry per name.
    /// </summary>
    class ScoreEntries
    {
        #region ctor

        public ScoreEntries()
        {

        }

        #endregion

        #region public
        public void Clear()
        {
            entries.Clear();
        }

        public bool IsEmpty
        {
            get { return entries.Count == 0; }
        }

        /// <summary>
        /// Adds the item to its club's entry and creates the entry the first time a key is seen.
        /// Items with a null or empty club are dropped. Keys use the default string comparer, so
        /// "Club" and "club" become two rows.
        /// </summary>
        public void Update(IReportScoreItem item)
        {
            string key = this.getGroupKey(item);
            if (!string.IsNullOrEmpty(key))
            {
                ScoreEntry entry;
                if (!entries.TryGetValue(key, out entry))
                {
                    entry = new ScoreEntry(key);
                    entries.Add(key, entry);
                }
                entry.Update(item);
            }
        }

        /// <summary>
        /// The club name is used exactly as given, so spelling or spacing variants form separate
        /// groups.
        /// </summary>
        private string getGroupKey(IReportScoreItem item)
        {
            return item.Club;
        }

        /// <summary>
        /// Builds a new sorted array on every call, so dictionary order never reaches the output.
        /// </summary>
        public ScoreEntry[] GetValues()
        {
            List<ScoreEntry> values = new List<ScoreEntry>(entries.Count);
            foreach (KeyValuePair<string, ScoreEntry> pair in entries)
            {
                values.Add(pair.Value);
            }
            values.Sort(valueComparison);
            return values.ToArray();
        }

        /// <summary>
        /// Ranks by ScoreTotal descending and breaks ties by QsoPercent descending; e.g. two clubs
        /// at 500 points with 90% and 80% put the 90% club first. Null entries compare equal, and
        /// List.Sort is unstable, so entries equal on both keys have no fixed order.
        /// </summary>
        private int valueComparison(ScoreEntry x, ScoreEntry y)
        {
            if (x == null || y == null)
            {
                return 0;
            }
            if (x.ScoreTotal == y.ScoreTotal)
            {
                return y.QsoPercent.CompareTo(x.QsoPercent);
            }
            return y.ScoreTotal.CompareTo(x.ScoreTotal);
        }

        #endregion

        #region variables

        Dictionary<string, ScoreEntry> entries = new Dictionary<string, ScoreEntry>();

        #endregion
    }

    /// <summary>
    /// Running sums for one club, plus the callsigns of its members.
    /// </summary>
    class ScoreEntry
    {
        #region ctor

        public ScoreEntry(string key)
        {
            this.key = key;
        }

        #endregion

        #region public
        public string Key
        {
            // A null key reads as an empty string.
            get { return this.key ?? string.Empty; }
        }

        /// <summary>
        /// Adds each figure of the item's Total to the sums and records its callsign; e.g. members
        /// with totals 300 and 200 give 500.
        /// </summary>
        public void Update(IReportScoreItem item)
        {
            this.scorePoints += item.Total.ScorePoints;
            this.scoreExtra += item.Total.ScoreExtra;
            this.scoreTotal += item.Total.ScoreTotal;
            this.qsoCountApproved += item.Total.QsoCountApproved;
            this.qsoCountTotal += item.Total.QsoCountTotal;
            callsigns.Add(item.Callsign);
            // Marks the list dirty so the next GetCallsigns call sorts it again.
            this.isSorted = false;
        }

        public int ScorePoints
        {
            get { return this.scorePoints; }
        }

        public int ScoreExtra
        {
            get { return this.scoreExtra; }
        }

        public int ScoreTotal
        {
            get { return this.scoreTotal; }
        }

        public int QsoCountApproved
        {
            get { return this.qsoCountApproved; }
        }

        public int QsoCountTotal
        {
            get { return this.qsoCountTotal; }
        }

        public decimal QsoPercent
        {
            get { return this.getQsoPercent(); }
        }

        /// <summary>
        /// Confirmed share of all QSOs in percent, or 0 when no QSO was counted, which avoids
        /// dividing by zero; e.g. 45 of 60 gives 75.
        /// </summary>
        private decimal getQsoPercent()
        {
            if (qsoCountTotal != 0)
            {
                return (decimal)this.qsoCountApproved * 100m / (decimal)this.qsoCountTotal;
            }
            return 0m;
        }

        /// <summary>
        /// Sorts in place only if callsigns were added since the last sort, using the default
        /// culture-aware string order, then returns a new array, so callers cannot change the
        /// stored list.
        /// </summary>
        public string[] GetCallsigns()
        {
            if (!this.isSorted)
            {
                callsigns.Sort();
                this.isSorted = true;
            }
            return callsigns.ToArray();
        }

        #endregion

        #region variables

        string key;
        List<string> callsigns = new List<string>();
        /// <summary>
        /// Set false by every Update and true after GetCallsigns sorts.
        /// </summary>
        bool isSorted;
        int scorePoints;
        int scoreExtra;
        int scoreTotal;
        int qsoCountApproved;
        int qsoCountTotal;

        #endregion
    }
}
