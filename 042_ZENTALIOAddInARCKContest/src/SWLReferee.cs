/*
 * Scores each listener-log entry. The same round, band and duplicate checks run in order, and an
 * entry earns 3 when IsDoubleCatch holds for it and its review record, else 1, with no mults.
 */
using System;

using ZENTALIO.Core.Diagnostics;
using ZENTALIO.Core.Action;
using ZENTALIO.Core.Action.SWL;
using ZENTALIO.Core.Action.Utils;

namespace ZENTALIO.AddIn.ARCKContest
{
    class SWLReferee : DefaultSWLReferee
    {
        public override void Evaluate(IQSO observer, IQSO review)
        {
            int round = GetRoundNumber(observer);
            if (DiscoverRoundViolation(observer, round))
                return;

            if (DiscoverBandViolation(observer))
                return;

            // Dupes here are keyed on sent call, band and round, without mode.
            CallBandRoundSingularityEntry observerEntry = new CallBandRoundSingularityEntry(observer.Fields.SentCall,
                observer.Fields.Band, round);

            if (DiscoverDuplicate(observer, observerEntry))
                return;

            int score = 0;
            int mult = 0;
            if (IsDoubleCatch(observer, review))
            {
                score = 3;
                observer.Diagnosis.Add(ActionDiagnose.Create("Double"));
            }
            else
            {
                score = 1;
                observer.Diagnosis.Add(ActionDiagnose.Create("Single"));
            }

            observer.ActionArgs.Score = score;
            observer.ActionArgs.Mult = mult;
            // Total is set explicitly and equals the score, since mult stays zero.
            observer.ActionArgs.Total = score + mult;
        }

    }
}
