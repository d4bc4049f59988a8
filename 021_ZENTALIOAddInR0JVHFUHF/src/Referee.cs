/*
 * Scores each QSO of a contest log from QTH locators carried in the exchange. BeforeFight takes
 * the operator's locator from the first QSO's sent exchange. Evaluate then stops at round
 * violations, duplicates and repeats of the same call within five minutes, and checks both
 * locators. It awards 2 points for the same square, or otherwise the rounded distance (doubled on
 * 70 cm), plus a mult when DiscoverMult reports the received locator as new. The previous-call
 * fields make results depend on the order in which QSOs are evaluated.
 */
using System;
using ZENTALIO.Core.Action;
using ZENTALIO.Core.Action.Utils;
using ZENTALIO.Core.Diagnostics;
using ZENTALIO.Core.Refbook.QTHLocator;
using ZENTALIO.Core.Utils;

namespace ZENTALIO.AddIn.R0JVHFUHF
{
    internal class Referee : DefaultReferee
    {
        /// <summary>
        /// Call and time of the last QSO whose call differed from the one before it, so a run with
        /// the same call keeps the time of its first QSO.
        /// </summary>
        private DateTime prevCallTime = DateTime.MinValue;
        private string prevCall;
        /// <summary>
        /// Stays null if the log has no QSOs.
        /// </summary>
        private string fighterLocator;

        private static readonly int TIME_DIFF_MINUTES = 5;

        public override void BeforeFight(IActionBox actionBox)
        {
            base.BeforeFight(actionBox);
            if (actionBox.QSO.Count > 0)
            {
                // Only the first QSO's sent exchange is read, so every QSO is measured from that
                // square.
                fighterLocator = GetLocator(actionBox.QSO[0].Fields.SentExch);
            }
        }

        public override void Evaluate(
            IQSO fighter,
            IQSO partner)
        {

            int roundNumber = GetRoundNumber(fighter);
            if (DiscoverRoundViolation(fighter, roundNumber))
                return;

            var spec = new CallBandModeRoundSingularityEntry(
                fighter.Fields.RcvdCall, fighter.Fields.Band, fighter.Fields.Mode, roundNumber);

            // The time ban is checked only for QSOs that are not duplicates for call, band, mode
            // and round.
            if (!IsDuplicate(spec))
            {
                if (string.Equals(prevCall, fighter.Fields.RcvdCall))
                {
                    TimeSpan span = fighter.Fields.DateTime - prevCallTime;
                    // Example: the same call at 10:00 and 10:04 gives 4 minutes, under 5, so it is
                    // rejected; at 10:05 it passes.
                    if (span.TotalMinutes < TIME_DIFF_MINUTES)
                    {
                        fighter.Diagnosis.Add(ActionDiagnose.Create(string.Format("{0} minutes ban for '{1}'", TIME_DIFF_MINUTES, spec.Callsign)));
                        fighter.ActionArgs.Approved = false;
                        return;
                    }
                }
                else
                {
                    prevCall = fighter.Fields.RcvdCall;
                    prevCallTime = fighter.Fields.DateTime;
                }
            }
            else if (DiscoverDuplicate(fighter, spec))
            {
                return;
            }

            
            int score = 0;
            int mult = 0;
            
            if (!Utils.IsValidLocator(fighterLocator))
            {
                fighter.Diagnosis.Add(ActionDiagnose.Create(string.Format("Invalid QTH Locator '{0}'", fighterLocator)));
                fighter.ActionArgs.Approved = false;
                return;
            }

            var qthLocator = GetLocator(fighter.Fields.RcvdExch);
            if (!Utils.IsValidLocator(qthLocator))
            {
                fighter.Diagnosis.Add(ActionDiagnose.Create(string.Format("Invalid received QTH Locator '{0}'", qthLocator)));
                fighter.ActionArgs.Approved = false;
                return;
            }
            
            if (string.Equals(fighterLocator, qthLocator, StringComparison.OrdinalIgnoreCase))
            {
                score = 2;
            }
            else
            {
                var distance = Utils.Distance(fighterLocator, qthLocator);
                // Example: 123.6 km rounds to 124 points, or 248 on 70 cm.
                var points = (int)Math.Round(distance);
                if (Bands.IsBand(fighter.Fields.Band, CategoryBandEnum.UHF70CM)) points = points*2;

                fighter.Diagnosis.Add(ActionDiagnose.Create(string.Format("~{0:F0}km", distance)));

                score = points;
            }
            var multEntry = new DefaultMultEntry(qthLocator);
            // Mult is 1 only when DiscoverMult reports the locator as new; otherwise it stays 0.
            if (DiscoverMult(multEntry))
            {
                mult = 1;
                fighter.Diagnosis.Add(ActionDiagnose.Create(string.Format("New square '{0}'", multEntry.Name)));
            }

            fighter.ActionArgs.Score = score;
            fighter.ActionArgs.Mult = mult;
        }

        /// <summary>
        /// An exchange longer than six characters gives its first six, upper-cased: "ko85ab12"
        /// gives "KO85AB", but "KO85AB" alone gives an empty string.
        /// </summary>
        internal static string GetLocator(string exch)
        {
            return exch != null && exch.Length > 6
                ? exch.Substring(0, 6).ToUpper()
                : string.Empty;
        }

        /// <summary>
        /// Uses the same length rule and returns the rest, so "KO85AB012" gives "012".
        /// </summary>
        internal static string GetNumber(string exch)
        {
            return exch != null && exch.Length > 6
                ? exch.Substring(6)
                : string.Empty;
        }
    }
}
