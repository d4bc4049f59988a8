/*
 * Scores each QSO at one point plus up to ten mult points, after rejecting it on a round or band
 * violation or on a repeat of the same call within a round. The received code that Parser splits
 * off feeds both bonuses. The static helpers divide an exchange at its first non-digit: for "12AB"
 * the number is "12" and the code "AB".
 */
using System;
using ZENTALIO.Core;
using ZENTALIO.Core.Diagnostics;
using ZENTALIO.Core.Utils;
using ZENTALIO.Core.Action;
using ZENTALIO.Core.Action.Utils;


namespace ZENTALIO.AddIn.CyraVo
{
    internal class Referee : DefaultReferee
    {
        public override void Evaluate(IQSO fighter, IQSO partner)
        {
            int round = GetRoundNumber(fighter);
            // Any early return leaves Score and Mult unset on this QSO.
            if (this.DiscoverRoundViolation(fighter, round)) return;
            if (this.DiscoverBandViolation(fighter)) return;
            CallRoundSingularityEntry callRoundEntry = new CallRoundSingularityEntry(fighter.Fields.RcvdCall, round);
            if (this.DiscoverDuplicate(fighter, callRoundEntry)) return;

            /// 1 pt per QSO
            int qsoPoints = 1;
            /// 5 pts for bonus station
            int multPoints = 0;

            // A QSO with no received code earns only its single QSO point.
            if (!string.IsNullOrEmpty(fighter.Fields.RcvdExch2))
            {
                NameRoundMultEntry nameRoundEntry = new NameRoundMultEntry(fighter.Fields.RcvdExch2, round);

                if (this.DiscoverMult(nameRoundEntry))
                {
                    /// found unique qun in round => give 5 pts
                    multPoints += 5;
                    fighter.Diagnosis.Add(ActionDiagnose.Create(string.Format("'{0}' round {1} (+5pts)", nameRoundEntry.Name, nameRoundEntry.Round)));
                }

                // Partner may be null; otherwise its sent code must equal the code received here,
                // ignoring case, so both bonuses can stack to 10.
                if (partner != null && string.Equals(fighter.Fields.RcvdExch2, partner.Fields.SentExch2, StringComparison.OrdinalIgnoreCase))
                {
                    /// bonus station => give 5pts.
                    multPoints += 5;
                    fighter.Diagnosis.Add(ActionDiagnose.Create(string.Format("Bonus '{0}' (+5pts)", fighter.Fields.RcvdExch2)));
                }
            }

            /// score = 1 * qso
            /// mult  = 5 * mult

            fighter.ActionArgs.Score = qsoPoints;
            fighter.ActionArgs.Mult = multPoints;
        }

        internal static string GetExchNumber(string value)
        {
            if (string.IsNullOrEmpty(value))
                return string.Empty;

            for (int inx = 0; inx < value.Length; inx++)
            {
                // Stops at the first non-digit; all-digit input such as "123" falls through and is
                // returned whole, and "AB12" yields an empty number.
                if (!Char.IsDigit(value, inx))
                {
                    string number = value.Substring(0, inx);
                    return number;
                }
            }

            return value;
        }

        internal static string GetExchCode(string value)
        {
            if (string.IsNullOrEmpty(value))
                return string.Empty;

            for (int inx = 0; inx < value.Length; inx++)
            {
                if (!Char.IsDigit(value, inx))
                {
                    string code = value.Substring(inx);
                    return code;
                }
            }

            // All-digit input has no code part, so "123" gives an empty code.
            return string.Empty;
        }
    }
}
