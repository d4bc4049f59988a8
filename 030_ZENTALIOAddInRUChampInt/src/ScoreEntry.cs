/*
 * Holds the running totals for one club. Update adds a participant item's score parts and QSO
 * counts, and records the participant's callsign once. The read-only properties expose the sums,
 * with the confirmed percentage worked out on each read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ZENTALIO.Core.Action.Reporting;

namespace ZENTALIO.AddIn.RUChampInt
{
    class ScoreEntry
    {
        string key;
        int scorePoints=0;
        int scoreExtra=0;
        int scoreTotal=0;
        int qsoCountApproved=0;
        int qsoCountTotal=0;
        List<string> callsigns = new List<string>();
   

        public ScoreEntry(string key)
        {
            this.key = key;
        }

        /// <summary>
        /// A null key reads back as an empty string, so callers never get null.
        /// </summary>
        public string Key { get { return key??string.Empty; } }

        public void Update(IReportScoreItem item)
        {
            scorePoints += item.Total.ScorePoints;
            scoreExtra += item.Total.ScoreExtra;
            scoreTotal += item.Total.ScoreTotal;
            qsoCountApproved += item.Total.QsoCountApproved;
            qsoCountTotal += item.Total.QsoCountTotal;
            // A callsign is listed once even if several items carry it, but every item's totals
            // are still added. Callsigns keep the order in which they were first seen.
            if (!callsigns.Contains(item.Callsign))
                callsigns.Add(item.Callsign);
        }

        public int ScorePoints { get { return scorePoints; } }
        public int ScoreExtra { get { return scoreExtra; } }
        public int ScoreTotal { get { return scoreTotal; } }
        public int QsoCountApproved { get { return qsoCountApproved; } }
        public int QsoCountTotal { get { return qsoCountTotal; } }
        public decimal QsoPercent { get { return getQsoPercent(); } }

        private decimal getQsoPercent()
        {
            // With 8 approved out of 10 total this gives 80. A club with no QSOs reports 0 rather
            // than dividing by zero.
            if (qsoCountTotal != 0)
                return ((decimal)qsoCountApproved * 100) / qsoCountTotal;

            return 0;
        }

        public string[] GetCallsigns()
        {
            return callsigns.ToArray();
        }
    }
}
