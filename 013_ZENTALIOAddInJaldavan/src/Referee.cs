/*
 * Scores one QSO at a time. It first finds the round number and runs the round, band and duplicate
 * checks, stopping early on a violation. It then assigns points from the received category
 * exchange, adds a bonus on 160m, and always leaves the multiplier at zero.
 */
using System;
using ZENTALIO.Core.Action;
using ZENTALIO.Core.Action.Utils;
using ZENTALIO.Core.Utils;
using ZENTALIO.Core.Diagnostics;

namespace ZENTALIO.AddIn.Jaldavan
{
    /// <summary>
    /// Contest Privotec
    /// </summary>
    class Referee : DefaultReferee
    {
        public override void Evaluate(IQSO fighter, IQSO partner)
        {
            int rndNumber = GetRoundNumber(fighter);

            // Each check returns early, so this method does not set Score or Mult for a rejected
            // QSO.
            if (DiscoverRoundViolation(fighter, rndNumber)) return;
            if (DiscoverBandViolation(fighter)) return;

            // The duplicate key combines received call, band and round, so the same call may be
            // worked again on another band or in another round.
            CallBandRoundSingularityEntry dupEntry = new CallBandRoundSingularityEntry(fighter.Fields.RcvdCall, fighter.Fields.Band, rndNumber);
            if (DiscoverDuplicate(fighter, dupEntry)) return;

            int score = 0;
            int mult = 0;

            // The comparison is exact and ordinal: "1" or "2" gives 3 points, "3" gives 4 and "5"
            // gives 10. Any other value, including "4" or text with spaces, scores 0 and records a
            // diagnosis.
            if (string.Equals(fighter.Fields.RcvdExch, "1", StringComparison.Ordinal) ||
                string.Equals(fighter.Fields.RcvdExch, "2", StringComparison.Ordinal))
            {
                score = 3;
            }
            else if (string.Equals(fighter.Fields.RcvdExch, "3", StringComparison.Ordinal))
            {
                score = 4;
            }
            else if (string.Equals(fighter.Fields.RcvdExch, "5", StringComparison.Ordinal))
            {
                score = 10;
            }
            else
            {
                fighter.Diagnosis.Add(ActionDiagnose.Create(string.Format("Category unknown '{0}'", fighter.Fields.RcvdExch)));
            }

            // Only QSOs with a known category get the bonus; for example, category "3" on 160m
            // scores 5.
            if (score > 0 && fighter.Fields.Band.IsBand(CategoryBandEnum.MF160M))
            {
                score++;
                fighter.Diagnosis.Add(ActionDiagnose.Create("Band 160m: +1 point"));
            }

            fighter.ActionArgs.Score = score;
            fighter.ActionArgs.Mult = mult;
        }
    }
}
