/*
 * Groups participant score items by club and returns the clubs ranked. Update routes each item to
 * a ScoreEntry keyed by the club name, creating the entry on first sight. GetValues sorts by total
 * score and then by confirmed percentage.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ZENTALIO.Core.Action.Reporting;
using ZENTALIO.Core.Action;

namespace ZENTALIO.AddIn.RUChampInt
{
    class ScoreEntries
    {
        Dictionary<string, ScoreEntry> entries = new Dictionary<string, ScoreEntry>();

        public void Clear()
        {
            entries.Clear();
        }

        public bool IsEmpty { get { return entries.Count == 0; } }

        public void Update(IReportScoreItem item)
        {
            string groupKey = getGroupKey(item);
            // Participants with no club are left out of the club standings entirely.
            if (!string.IsNullOrEmpty(groupKey))
            {
                ScoreEntry entry;
                if (!entries.TryGetValue(groupKey, out entry))
                {
                    entry = new ScoreEntry(groupKey);
                    entries.Add(groupKey, entry);
                }
                entry.Update(item);
            }
        }

        string getGroupKey(IReportScoreItem item)
        {
            return item.Club;
        }

        public ScoreEntry[] GetValues()
        {
            List<ScoreEntry> list=new List<ScoreEntry>(entries.Count);
            
            foreach(var pair in entries)
                list.Add(pair.Value);
 
            list.Sort(valueComparison);

            return list.ToArray();
        }

        /// <summary>
        /// Sorts in descending order. A club with 500 points comes before one with 400. Between two
        /// clubs tied at 500, the one with 90% confirmed comes before the one with 80%.
        /// </summary>
        int valueComparison(ScoreEntry x, ScoreEntry y)
        {
            if (x == null || y == null)
                return 0;
            if(x.ScoreTotal==y.ScoreTotal)
                return y.QsoPercent.CompareTo(x.QsoPercent);

            return y.ScoreTotal.CompareTo(x.ScoreTotal);
        }
    }
}
