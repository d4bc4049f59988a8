/*
 * Scores each listener-log entry. Round and band rule breaks reject it, and so do duplicates keyed
 * on the heard sent callsign, band and round. An entry that IsDoubleCatch confirms earns three
 * points; any other earns one. No multiplier is given.
 */
using System;

using ZENTALIO.Core.Action;
using ZENTALIO.Core.Action.SWL;
using ZENTALIO.Core.Action.Utils;
using ZENTALIO.Core.Diagnostics;

namespace ZENTALIO.AddIn.MoscowChamp12
{
    public class SWLReferee : DefaultSWLReferee
    {
        public override void Evaluate(IQSO observer, IQSO review)
        {
            int roundNumber = GetRoundNumber(observer);
            if (DiscoverRoundViolation(observer, roundNumber))
            {
                return;
            }

            if (DiscoverBandViolation(observer))
            {
                return;
            }

            // The key uses SentCall, so each heard station counts once per band and round.
            CallBandRoundSingularityEntry dupEntry = new CallBandRoundSingularityEntry(observer.Fields.SentCall, observer.Fields.Band, roundNumber);
            if (DiscoverDuplicate(observer, dupEntry))
            {
                return;
            }

            int decObserverScore = 0;
            int decObserverMult = 0;

            if (IsDoubleCatch(observer, review))
            {
                decObserverScore = 3;
                observer.Diagnosis.Add(ActionDiagnose.Create("Double"));
            }
            else
            {
                decObserverScore = 1;
                observer.Diagnosis.Add(ActionDiagnose.Create("Single"));
            }

            observer.ActionArgs.Score = decObserverScore;
            observer.ActionArgs.Mult = decObserverMult;
            // Mult is always zero here, so Total equals the score: 3 for a double catch, 1
            // otherwise.
            observer.ActionArgs.Total = decObserverScore + decObserverMult;
        }
    }
}
