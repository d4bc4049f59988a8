/*
 * Scores one log's QSOs, where each QSO's points depend on the distance between the sender's
 * locator and the received locator. BeforeFight must run first: it creates the band-change counter
 * and caches the sender locator, its coordinates and flags from the log's first QSO, and every
 * later QSO is judged against that one locator. BeforeProcessingFighter then updates the counter
 * for each QSO before Evaluate checks it. Evaluate stops at the first rejection; otherwise it sets
 * the score and awards a bonus mult the first time a locator prefix appears on a band.
 */
using System;
using ZENTALIO.Core.Action;
using ZENTALIO.Core.Diagnostics;
using QTHLocator = ZENTALIO.Core.Refbook.QTHLocator;
using ZENTALIO.Core.Action.Utils;

namespace ZENTALIO.AddIn.RussiaCup
{
    class Referee : DefaultReferee
    {
        private static readonly int MAX_BAND_CHANGE_PER_HOUR = 10;
        private static readonly int EXTRA_POINTS = 100;
        private static readonly int POINTS_BELOW_1001 = 31;
        private static readonly int POINTS_1001_2000 = 35;
        private static readonly int POINTS_2001_3000 = 38;
        private static readonly int POINTS_3001_4000 = 42;
        private static readonly int POINTS_4001_5000 = 47;
        private static readonly int POINTS_5001_6000 = 52;
        private static readonly int POINTS_6001_7000 = 57;
        private static readonly int POINTS_ABOVE_7001 = 62;
        /// <summary>
        /// These fields are set once per log in BeforeFight and read for every QSO; they keep their
        /// defaults when the log has no QSOs.
        /// </summary>
        private string fighter_loc = string.Empty;
        private QTHLocator.Coordinates fighterCoordinates = QTHLocator.Coordinates.Empty;
        private ChangeBandPerHourCounter bandChanges;
        private bool is_valid_fighter_loc = false;
        private bool is_polar_fighter_loc = false;

        public override void BeforeFight(IActionBox fighterActionBox)
        {
            bandChanges = new ChangeBandPerHourCounter();

            // Only the first QSO's sent exchange is read, so a different locator sent later in the
            // log is ignored.
            IQSO fQso = ActionBox.GetFirstQSO(fighterActionBox);
            if (fQso != null)
            {
                fighter_loc = getQTHLoc(fQso.Fields.SentExch2);
                is_valid_fighter_loc = QTHLocator.Utils.IsValidLocator(fighter_loc);
                if (is_valid_fighter_loc)
                {
                    is_polar_fighter_loc = isPolar(fighter_loc);
                    fighterCoordinates = QTHLocator.Utils.LocatorToCoordinates(fighter_loc);
                }
            }
        }

        public override void BeforeProcessingFighter(ZENTALIO.Core.Action.IQSO fighter)
        {
            bandChanges.Update(fighter);
        }

        public override void Evaluate(IQSO fighter, IQSO partner)
        {
            int roundNo = base.GetRoundNumber(fighter);
            if (base.DiscoverRoundViolation(fighter, roundNo)) return;

            if (base.DiscoverBandViolation(fighter)) return;

            CallBandRoundSingularityEntry singularityEntry =
                new CallBandRoundSingularityEntry(fighter.Fields.RcvdCall, fighter.Fields.Band, roundNo);
            if (base.DiscoverDuplicate(fighter, singularityEntry)) return;
            
            // Because BeforeProcessingFighter has already counted this QSO, the QSO that pushes
            // the count past 10 is itself rejected.
            if (bandChanges.Count > MAX_BAND_CHANGE_PER_HOUR)
            {
                fighter.Diagnosis.Add(ActionDiagnose.Create(string.Format("ChangeBand limit [{0}] exceeded ({1})", MAX_BAND_CHANGE_PER_HOUR, bandChanges.Count)));
                fighter.ActionArgs.Approved = false;
                return;
            }
            
            // Checked per QSO, so a bad sent locator rejects every otherwise valid QSO in the log.
            if (string.IsNullOrEmpty(fighter_loc) || !is_valid_fighter_loc)
            {
                fighter.Diagnosis.Add(ActionDiagnose.Create(string.Format("Invalid QTH Locator '{0}'", fighter_loc)));
                fighter.ActionArgs.Approved = false;
                return;
            }

            string rcvdLoc = getQTHLoc(fighter.Fields.RcvdExch2);
            if (string.IsNullOrEmpty(rcvdLoc) || !QTHLocator.Utils.IsValidLocator(rcvdLoc))
            {
                fighter.Diagnosis.Add(ActionDiagnose.Create(string.Format("Invalid received QTH Locator '{0}'", rcvdLoc)));
                fighter.ActionArgs.Approved = false;
                return;
            }

            QTHLocator.Coordinates rcvdCoordinates = QTHLocator.Utils.LocatorToCoordinates(rcvdLoc);
            int mult = 0;
            decimal points;

            double distance = QTHLocator.Utils.Distance(fighterCoordinates, rcvdCoordinates);
            // Bands are matched on the rounded kilometre value, so 1001.4 km rounds to 1001 and
            // still scores 31, while 1001.6 km rounds to 1002 and scores 35.
            int iDistance = (int)Math.Round(distance);
            fighter.Diagnosis.Add(ActionDiagnose.Create(string.Format("~{0}km", iDistance)));
            if (iDistance <= 1001) points = POINTS_BELOW_1001;
            else if (iDistance <= 2000) points = POINTS_1001_2000;
            else if (iDistance <= 3000) points = POINTS_2001_3000;
            else if (iDistance <= 4000) points = POINTS_3001_4000;
            else if (iDistance <= 5000) points = POINTS_4001_5000;
            else if (iDistance <= 6000) points = POINTS_5001_6000;
            else if (iDistance <= 7000) points = POINTS_6001_7000;
            else points = POINTS_ABOVE_7001;

            // Decimal scaling can give fractional scores, e.g. 35 becomes 38.5.
            if (is_polar_fighter_loc) points *= 1.1M;
            
            // The mult key is taken from the raw received exchange, not from the extended locator,
            // so exchanges that share their first two characters share one mult per band.
            NameBandMultEntry multEntry = new NameBandMultEntry(getLocMult(fighter.Fields.RcvdExch2), fighter.Fields.Band);
            if (base.DiscoverMult(multEntry))
            {
                // The bonus goes into Mult, which the factory's Adding total adds to the points
                // rather than multiplying.
                mult = EXTRA_POINTS;
                fighter.Diagnosis.Add(ActionDiagnose.Create(string.Format("Locator '{0}' band {1} (+{2} points)", multEntry.Name, multEntry.Band.CaptionMHz, EXTRA_POINTS)));
            }

            fighter.ActionArgs.Score = points;
            fighter.ActionArgs.Mult = mult;
        }

        private string getQTHLoc(string exch)
        {
            // A null exchange concatenates to just "mm", which then goes to the locator validity
            // check.
            return (exch + "mm");
        }

        private string getLocMult(string value)
        {
            // Substring throws for a null value or one shorter than two characters.
            return value.Substring(0, 2);
        }

        /// <summary>
        /// Returns true when the second character is P and the fourth is 6–9, or the second is Q or
        /// R with any digit fourth; the third must be a digit. For example, "KP57mm" passes (P, 5,
        /// 7) and "KP55mm" fails.
        /// </summary>
        private bool isPolar(string locator)
        {
            if (locator.Length >= 4)
            {
                string c2 = locator.Substring(1, 1);
                string c3 = locator.Substring(2, 1);
                string c4 = locator.Substring(3, 1);
                return (c2 == "P" && between(c3, "0", "9") && between(c4, "6", "9"))
                    || (c2 == "Q" && between(c3, "0", "9") && between(c4, "0", "9"))
                    || (c2 == "R" && between(c3, "0", "9") && between(c4, "0", "9"))
                    ;
            }
            return false;
        }

        /// <summary>
        /// Ordinal comparison with bounds accepted in either order, so between("7", "9", "6") is
        /// also true; a null value is compared as empty and fails digit ranges.
        /// </summary>
        private bool between(string val, string begin, string end)
        {
            if (begin == null || end == null) throw new ArgumentNullException();
            if (val == null) val = string.Empty;
            if (string.CompareOrdinal(begin, end) <= 0)
                return string.CompareOrdinal(val, begin) >= 0 &&
                       string.CompareOrdinal(val, end) <= 0;
            else
                return string.CompareOrdinal(val, end) >= 0 &&
                       string.CompareOrdinal(val, begin) <= 0;

        }
    }

}
