/*
 * Scores each QSO of a contest entry. BeforeFight must run first, because it creates the
 * band-change counter and sequence checker for the whole entry. BeforeProcessingFighter then
 * updates the band-change counter for each QSO before Evaluate runs. Evaluate rejects round, band,
 * duplicate, sequence, locator and band-change violations, stopping at the first one. It then
 * awards points by the distance between the sent and received locators, plus a multiplier of 100
 * for each new locator prefix on a band.
 */
using System;
using ZENTALIO.Core.Action;
using ZENTALIO.Core.Action.Utils;
using ZENTALIO.Core.Refbook.QTHLocator;
using ZENTALIO.Core.Diagnostics;

namespace ZENTALIO.AddIn.RTTYCup10
{
    class Referee : DefaultReferee
    {
        /// <summary>
        /// Compared with a strict greater-than, so a count of 10 still passes and 11 rejects the
        /// QSO.
        /// </summary>
        static readonly int MAX_BAND_CHANGE_PER_HOUR = 10;

        /// <summary>
        /// Очки за связь.
        /// </summary>
        static readonly int
            POINTS_BELOW_1000 = 31,
            POINTS_1000_2000 = 35,
            POINTS_2000_3000 = 38,
            POINTS_3000_4000 = 42,
            POINTS_4000_5000 = 47,
            POINTS_5000_6000 = 52,
            POINTS_6000_7000 = 57,
            POINTS_ABOVE_7000 = 62;

        /// <summary>
        /// Per-entry state, replaced in BeforeFight, so counts never carry over from one entry to
        /// the next.
        /// </summary>
        ChangeBandPerHourCounter bandChanges; 
        SequenceDupeChecker seqChecker; ///< Count QSOs sequentally in round.
        
        #region Overrides
        public override void BeforeFight(IActionBox fighterActionBox)
        {
            bandChanges = new ChangeBandPerHourCounter();
            seqChecker = new SequenceDupeChecker();
        }

        public override void BeforeProcessingFighter(IQSO fighter)
        {
            // Runs before Evaluate, so the band-change count that Evaluate checks already includes
            // this QSO.
            bandChanges.Update(fighter);
        }

        public override void Evaluate(IQSO fighter, IQSO partner)
        {
            // Checks stop at the first failure, so a QSO rejected for round, band or duplicate
            // reasons never reaches the sequence checker.
            int round = GetRoundNumber(fighter);
            if (DiscoverRoundViolation(fighter, round)) return;
            if (DiscoverBandViolation(fighter)) return;

            CallBandModeRoundSingularityEntry dupe = new CallBandModeRoundSingularityEntry(fighter.Fields.RcvdCall, fighter.Fields.Band, fighter.Fields.Mode, round);

            if (DiscoverDuplicate(fighter, dupe)) return;
            // Runs only after the ordinary duplicate check passes, and it records this QSO as the
            // previous one even when it reports a duplicate.
            if (seqChecker.DiscoverDuplicate(fighter.Fields.RcvdCall, fighter.Fields.Band, fighter.Fields.Mode, round))
            {
                fighter.Diagnosis.Add(ActionDiagnose.Create("Sequental duplicate QSO."));
                fighter.ActionArgs.Approved = false;
                return;
            }

            // Four-character locators are padded to six by getQTHLoc before validation.
            string fromLocator = getQTHLoc(fighter.Fields.SentExch);
            if (!Utils.IsValidLocator(fromLocator))
            {
                fighter.Diagnosis.Add(ActionDiagnose.Create(String.Format("Invalid QTH Locator '{0}'", fromLocator)));
                fighter.ActionArgs.Approved = false;
                return;
            }
            string toLocator = getQTHLoc(fighter.Fields.RcvdExch);
            if (!Utils.IsValidLocator(toLocator))
            {
                fighter.Diagnosis.Add(ActionDiagnose.Create(String.Format("Invalid received QTH Locator '{0}'", toLocator)));
                fighter.ActionArgs.Approved = false;
                return;
            }

            // Checked after the locator checks, so a QSO with a bad locator reports that reason
            // instead of the band-change limit.
            if (bandChanges.Count > MAX_BAND_CHANGE_PER_HOUR)
            {
                fighter.Diagnosis.Add(ActionDiagnose.Create(String.Format("ChangeBand limit [{0}] exceeded ({1})", MAX_BAND_CHANGE_PER_HOUR, bandChanges.Count)));
                fighter.ActionArgs.Approved = false;
                return;
            }

            int mult = 0;
            decimal points = 0;
            // Upper bounds are inclusive: exactly 1000 km scores 31, 1000.1 km scores 35, and
            // anything over 7000 km scores 62.
            double distance = Utils.Distance(fromLocator, toLocator);
            fighter.Diagnosis.Add(ActionDiagnose.Create(String.Format("~distance: {0:F0}km", distance)));
            if (distance <= 1000)
            {
                points = POINTS_BELOW_1000;
            }
            else if (distance <= 2000)
            {
                points = POINTS_1000_2000;
            }
            else if (distance <= 3000)
            {
                points = POINTS_2000_3000;
            }
            else if (distance <= 4000)
            {
                points = POINTS_3000_4000;
            }
            else if (distance <= 5000)
            {
                points = POINTS_4000_5000;
            }
            else if (distance <= 6000)
            {
                points = POINTS_5000_6000;
            }
            else if (distance <= 7000)
            {
                points = POINTS_6000_7000;
            }
            else
            {
                points = POINTS_ABOVE_7000;
            }

            // The key is the first two characters of the received exchange plus the band, so
            // 'KO85' and 'KO91' on one band share a key, while 'KO85' on two bands gives two keys.
            // Only when DiscoverMult returns true does the QSO get 100.
            NameBandMultEntry locMultEntry = new NameBandMultEntry(getLocMult(fighter.Fields.RcvdExch), fighter.Fields.Band);
            if (DiscoverMult(locMultEntry))
            {
                mult = 100;
                fighter.Diagnosis.Add(ActionDiagnose.Create(String.Format("Locator '{0}' band {1}", locMultEntry.Name, locMultEntry.Band.CaptionMHz)));
            }

            fighter.ActionArgs.Score = (decimal )points;
            fighter.ActionArgs.Mult = (decimal )mult;
        }

        #endregion

        #region Locator decoding

        /// <summary>
        /// For example, 'KO85' becomes 'KO85mm', and strings of any other length pass through
        /// unchanged.
        /// </summary>
        string getQTHLoc(string value) {
            if (value.Length != 4) return value;
            return value + "mm";
        }

        string getLocMult(string value)
        {
            return value.Substring(0, 2);
        }
        #endregion 

    }

    /// <summary>
    /// Remembers only the last QSO it was asked about. It flags a QSO that repeats the previous
    /// callsign, band and round but in a different mode. Example: UA1A, 14 MHz, round 2 in one
    /// mode, followed by UA1A, 14 MHz, round 2 in another mode, is flagged. A different callsign in
    /// between stops the match.
    /// </summary>
    class SequenceDupeChecker
    {
        String prevCallSign = String.Empty;
        ZENTALIO.Core.Utils.Band prevBand = null;
        string prevMode = String.Empty;
        /// <summary>
        /// Until the first call, a QSO is compared with an empty callsign, a null band and round 0.
        /// </summary>
        int prevRound = 0;

        void assign(string callSign, ZENTALIO.Core.Utils.Band band, string mode, int round)
        {
            this.prevCallSign = callSign;
            this.prevBand = band;
            this.prevMode = mode;
            this.prevRound = round;
        }

        public bool DiscoverDuplicate(string callSign, ZENTALIO.Core.Utils.Band band, string mode, int round)
        {
            bool result = string.Equals(this.prevCallSign, callSign)
                && ZENTALIO.Core.Utils.Band.Equals(prevBand, band)
                && prevRound.Equals(round)
                && !string.Equals(this.prevMode, mode);
            this.assign(callSign, band, mode, round);
            return result;
        }
    }

}
