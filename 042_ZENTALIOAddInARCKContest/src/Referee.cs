/*
 * Scores each logged QSO for the contest. BeforeFight has to run first, because it looks up the
 * entrant's CTY entity that Evaluate needs. Evaluate stops at the first round, band or duplicate
 * violation, with dupes keyed on call, band, mode and round. It then awards points and counts a
 * mult for each new received exchange.
 */
using System;

using ZENTALIO.Core.Utils;
using ZENTALIO.Core.Diagnostics;
using ZENTALIO.Core.Action;
using ZENTALIO.Core.Action.Utils;

using ZENTALIO.Core.Refbook.CTY;

namespace ZENTALIO.AddIn.ARCKContest
{
    public class Referee : DefaultReferee
    {
        /// <summary>
        /// Set in BeforeFight. It is null when the entrant's call has no CTY entity, and then every
        /// QSO gets a diagnosis and no score.
        /// </summary>
        private ICtyEntity fighter_cty;

        public override void BeforeFight(IActionBox actionBox)
        {
            base.BeforeFight(actionBox);

            fighter_cty = CTY.GetEntity(actionBox.Callsign);
        }

        public override void Evaluate(IQSO fighter, IQSO partner)
        {
            int round = GetRoundNumber(fighter);
            if (DiscoverRoundViolation(fighter, round))
                return;

            if (DiscoverBandViolation(fighter))
                return;

            CallBandModeRoundSingularityEntry fighterEntry = new CallBandModeRoundSingularityEntry(fighter.Fields.RcvdCall,
                fighter.Fields.Band, fighter.Fields.Mode, round);

            if (DiscoverDuplicate(fighter, fighterEntry))
                return;

            if (fighter_cty == null)
            {
                fighter.Diagnosis.Add(ActionDiagnose.Create(string.Format("CTY entry unknown for callsign '{0}'", fighter.Owner.Callsign)));
                return;
            }

            int score = 0;
            int mult = 0;
            bool isARCK = GetIsARCK(fighter.Fields.RcvdExch);
            // One point when the received exchange has a KR prefix or equals the sent exchange.
            // Otherwise CTY lookups of both calls decide: 3 for the same continent, 5 for a
            // different one.
            if (isARCK || string.Equals(fighter.Fields.SentExch, fighter.Fields.RcvdExch))
            {
                score = 1;
            }
            else
            {
                ICtyEntity rcvd_cty = CTY.GetEntity(fighter.Fields.RcvdCall);
                if (rcvd_cty == null)
                {
                    fighter.Diagnosis.Add(ActionDiagnose.Create(string.Format("CTY entry unknown for callsign '{0}'", fighter.Fields.RcvdCall)));
                    return;
                }

                if (fighter_cty.IsSameContinent(rcvd_cty))
                {
                    score = 3;
                }
                else
                {
                    score = 5;
                }
            }

            // The mult key is the received exchange itself, so a given member number or zone
            // counts once. The diagnosis text says member or zone by the KR prefix.
            DefaultMultEntry multEntry = new DefaultMultEntry(fighter.Fields.RcvdExch);

            if (DiscoverMult(multEntry))
            {
                mult++;
                if (isARCK)
                    fighter.Diagnosis.Add(ActionDiagnose.Create(string.Format("ARCK member '{0}'", multEntry.Name)));
                else
                    fighter.Diagnosis.Add(ActionDiagnose.Create(string.Format("ITU zone '{0}'", multEntry.Name)));
            }

            fighter.ActionArgs.Score = score;
            fighter.ActionArgs.Mult = mult;
       }

        #region Support

        internal static bool GetIsARCK(string value)
        {
            return !string.IsNullOrEmpty(value)
                && value.StartsWith("KR", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// KR is split off first, since zeros after it are not leading in the whole string. The
        /// rest is trimmed, and KR is re-added in upper case even when the log had lower case.
        /// </summary>
        internal static string GetNormalizeExch(string value)
        {
            if (!string.IsNullOrEmpty(value)
                && value.StartsWith("KR", StringComparison.OrdinalIgnoreCase))
            {
                //"KR0268"
                return "KR" + StrUtils.TrimLeadingZeros(value.Substring(2));
            }

            return StrUtils.TrimLeadingZeros(value);
        }

        #endregion
    }
}
