/*
 * Scores one entry of an SWL log. It first rejects round and band violations and repeats of the
 * same sent call, band, mode and round. A remaining entry earns three points when IsDoubleCatch
 * holds for the entry and its review counterpart, and one point otherwise. No multiplier is set.
 */
using System;

using ZENTALIO.Core.Action;
using ZENTALIO.Core.Action.SWL;
using ZENTALIO.Core.Action.Utils;
using ZENTALIO.Core.Diagnostics;

namespace ZENTALIO.AddIn.R3PChamp11
{
    class SWLReferee : DefaultSWLReferee
    {
        public override void Evaluate(IQSO observer, IQSO review)
        {
            // get round
            int round = GetRoundNumber(observer);


            // violations
            if ( DiscoverRoundViolation(observer, round) ) { return; }

            if ( DiscoverBandViolation(observer) ) { return; }


            // duplicate
            CallBandModeRoundSingularityEntry singularity = new CallBandModeRoundSingularityEntry(
                    observer.Fields.SentCall,
                    observer.Fields.Band,
                    observer.Fields.Mode,
                    round);

            // Unlike Referee, the repeat key is built from SentCall.
            if ( DiscoverDuplicate(observer, singularity) ) { return; }


            // out
            int Score = 0;

            // The Double or Single tag is added to the diagnosis together with the 3 or 1 points.
            if (IsDoubleCatch(observer, review)) 
            {
                Score = 3;
                observer.Diagnosis.Add(ActionDiagnose.Create("Double"));
            }
            else
            {
                Score = 1;
                observer.Diagnosis.Add(ActionDiagnose.Create("Single"));
            }

            observer.ActionArgs.Score = Score;
        }

    }
}
