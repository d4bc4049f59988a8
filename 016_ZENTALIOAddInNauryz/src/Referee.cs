/*
 * Scores one participant QSO. It rejects the QSO on a round violation or on a duplicate of
 * received call, band, mode and round. Otherwise it awards points by mode and at most one
 * multiplier, for a letter-led exchange that DiscoverMult accepts. Score and Mult are written to
 * ActionArgs only when both checks pass.
 */
using System;
using ZENTALIO.Core.Action;
using ZENTALIO.Core.Action.Utils;
using ZENTALIO.Core.Action.SWL;
using ZENTALIO.Core.Diagnostics;
namespace ZENTALIO.AddIn.Nauryz
{
    class Referee : DefaultReferee
    {
        #region IReferee Members

        public override void Evaluate(IQSO fighter, IQSO partner)
        {
            // The round is part of both the duplicate key and the mult key, so a repeat in another
            // round builds a different key.
            int round = this.GetRoundNumber(fighter);
            if (this.DiscoverRoundViolation(fighter, round))
            {
                return;
            }

            // check dup
            var dup = new CallBandModeRoundSingularityEntry(fighter.Fields.RcvdCall,
                fighter.Fields.Band,
                fighter.Fields.Mode,
                round);
            if (this.DiscoverDuplicate(fighter, dup))
            {
                return;
            }

            int score = 0;
            int mult = 0;
            // Phone earns 1 point and any other mode, such as CW, earns 2; the match ignores case,
            // so "ph" is phone.
            if (fighter.Fields.Mode.Equals("PH", StringComparison.OrdinalIgnoreCase))
            {
                score = 1;
            }
            else
            {
                score = 2;
            }

            if (isKDA(fighter.Fields.RcvdExch))
            {
                 var entry = new NameBandModeRoundMultEntry(fighter.Fields.RcvdExch, 
                    fighter.Fields.Band,
                    fighter.Fields.Mode,
                    round);
                if (base.DiscoverMult(entry))
                {
                    mult = 1;
                    fighter.Diagnosis.Add(ActionDiagnose.Create(string.Format(
                        "KDA '{0}' {1} round {2}",
                         entry.Name,
                         entry.Mode,
                         entry.Round)));
                }
            }
            
            fighter.ActionArgs.Score = score;
            fighter.ActionArgs.Mult = mult;
        }

        internal static bool isKDA(string value)
        {
            // A leading letter marks a KDA exchange: "AB" qualifies, while "599", an empty value
            // or null does not.
            return !string.IsNullOrEmpty(value) && Char.IsLetter(value, 0);
        }
        #endregion
    }
}
