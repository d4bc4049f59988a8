/*
 * Scores each QSO of a participant log. Round and band rule breaks reject a QSO early. So do
 * duplicates keyed on callsign, band and round. A first contact with a callsign is also rejected
 * when PreviousCalls reports under three minutes since that callsign was recorded. For
 * multi-operator entries, QSOs are rejected once band changes exceed thirty. An accepted QSO earns
 * one point and can earn one multiplier: per callsign and band for "MA" exchanges, or per exchange
 * value and band otherwise. BeforeFight sets the multi-op flag that BeforeProcessingFighter needs
 * before it counts band changes.
 */
using System;

using ZENTALIO.Core.Action;
using ZENTALIO.Core.Action.Utils;
using ZENTALIO.Core.Diagnostics;

namespace ZENTALIO.AddIn.MoscowChamp12
{
    class Referee : DefaultReferee
    {
        private static readonly int CHANGE_BAND_COUNT = 30;
        private static readonly int TIME_DIFF_MINUTES = 3;

        private static readonly int POINTS = 1;
        private static readonly int MULT_RUS = 1;
        private static readonly int MULT_MA = 1;

        private PreviousCalls prevCalls = new PreviousCalls();
        private ChangeBandCounter bandCounter = null;

        private bool fighterIsMultiOp = false;

        public override void BeforeFight(IActionBox actionBox)
        {
            base.BeforeFight(actionBox);
            // A GroupTag of "MOST" in any letter case marks a multi-operator entry, and only such
            // entries count and limit band changes.
            fighterIsMultiOp = (string.Compare(actionBox.Environment.GroupTag, "MOST", StringComparison.OrdinalIgnoreCase) == 0);
        }

        public override void BeforeProcessingFighter(IQSO fighter)
        {
            base.BeforeProcessingFighter(fighter);

            if (fighterIsMultiOp)
            {
                // The counter is created on the first fighter of a multi-op entry, so it stays
                // null for other entries and the limit check skips it.
                if (bandCounter == null)
                {
                    bandCounter = new ChangeBandCounter();
                }

                bandCounter.UpdateBand(fighter);
            }
        }

        public override void Evaluate(IQSO fighter, IQSO partner)
        {
            int roundNumber = GetRoundNumber(fighter);
            if (DiscoverRoundViolation(fighter, roundNumber))
            {
                return;
            }

            if (DiscoverBandViolation(fighter))
            {
                return;
            }

            CallBandRoundSingularityEntry dupEntry = new CallBandRoundSingularityEntry(fighter.Fields.RcvdCall, fighter.Fields.Band, roundNumber);
            // A first QSO for this key goes through the time check. A repeat goes to
            // DiscoverDuplicate, which can end evaluation.
            if (!IsDuplicate(dupEntry))
            {
                if (prevCalls.GetTimeDiffMinutes(fighter.Fields.RcvdCall, fighter.Fields.DateTime) < TIME_DIFF_MINUTES)
                {
                    fighter.Diagnosis.Add(ActionDiagnose.Create(string.Format("{0} minutes ban for ['{1}', {2}]", TIME_DIFF_MINUTES, dupEntry.Callsign, dupEntry.Band.CaptionMHz)));
                    fighter.ActionArgs.Approved = false;
                    return;
                }

                // The time is recorded only after the check passes, so a QSO rejected by the ban
                // does not reset that callsign's time.
                prevCalls.Add(fighter.Fields.RcvdCall, fighter.Fields.DateTime);
            }
            else
            {
                if (DiscoverDuplicate(fighter, dupEntry))
                {
                    return;
                }
            }

            // Example: with 31 counted band changes, Count > 30 holds, and the QSO is rejected
            // before any score is set.
            if (fighterIsMultiOp && bandCounter != null && bandCounter.Count > CHANGE_BAND_COUNT)
            {
                fighter.Diagnosis.Add(ActionDiagnose.Create(string.Format("Limit of band change ({0}) is exceeded", CHANGE_BAND_COUNT)));
                fighter.ActionArgs.Approved = false;
                return;
            }

            // Every QSO that gets this far scores POINTS. The multiplier stays 0 unless
            // DiscoverMult accepts a new entry below.
            int decFighterScore = POINTS;
            int decFighterMult = 0;

            // For an "MA" exchange the key is the callsign on this band, so one Moscow station
            // heard on two bands can give two multipliers.
            if (IsMA(fighter.Fields.RcvdExch2))
            {
                NameBandMultEntry mult = new NameBandMultEntry(fighter.Fields.RcvdCall, fighter.Fields.Band);
                if (DiscoverMult(mult))
                {
                    decFighterMult += MULT_MA;
                    fighter.Diagnosis.Add(ActionDiagnose.Create(string.Format("Moscow callsign '{0}' band {1}", mult.Name, mult.Band.CaptionMHz)));
                }
            }
            else if (!string.IsNullOrEmpty(fighter.Fields.RcvdExch2) && string.Compare(fighter.Fields.RcvdExch2, fighter.Fields.SentExch2, StringComparison.OrdinalIgnoreCase) != 0)
            {
                // This branch runs only for a non-empty, non-MA exchange that differs from the
                // sent one in any letter case, so an exchange equal to the fighter's own never
                // counts.
                NameBandMultEntry mult = new NameBandMultEntry(fighter.Fields.RcvdExch2, fighter.Fields.Band);
                if (DiscoverMult(mult))
                {
                    decFighterMult += MULT_RUS;
                    fighter.Diagnosis.Add(ActionDiagnose.Create(string.Format("Mult '{0}' band {1}", mult.Name, mult.Band.CaptionMHz)));
                }
            }

            fighter.ActionArgs.Score = decFighterScore;
            fighter.ActionArgs.Mult = decFighterMult;
        }

        /// <summary>
        /// CustomGroupCondition also uses this, passing callsigns. A null or empty value gives
        /// false.
        /// </summary>
        internal static bool IsMA(string exch)
        {
            return !string.IsNullOrEmpty(exch) && exch.StartsWith("MA", StringComparison.OrdinalIgnoreCase);
        }
    }
}
