/*
 * Scores SWL log entries with the same round, band, duplicate and multiplier checks as the contest
 * referee. The duplicate key uses the sent call. The score comes from IsDoubleCatch against the
 * review entry: 3 and "Double" when it returns true, otherwise 1 and "Single".
 */
using System;
using ZENTALIO.Core;
using ZENTALIO.Core.Action;
using ZENTALIO.Core.Action.SWL;
using ZENTALIO.Core.Action.Utils;
using ZENTALIO.Core.Diagnostics;

namespace ZENTALIO.AddIn.TELTARIO
{
    public class SWLReferee : DefaultSWLReferee
    {
        public override void Evaluate(IQSO observer, IQSO review)
        {
            // определяем тур
            int round = GetRoundNumber(observer);

            // After a round or band violation the method returns, and no score or multiplier is
            // written.
            if (DiscoverRoundViolation(observer, round)) return;
            if (DiscoverBandViolation(observer)) return;

            // Uses SentCall instead of RcvdCall, so one station may appear once per band, mode and
            // round.
            CallBandModeRoundSingularityEntry singularEntry = new CallBandModeRoundSingularityEntry(observer.Fields.SentCall, observer.Fields.Band, observer.Fields.Mode, round);
            if (DiscoverDuplicate(observer, singularEntry)) return;
            
            // Счет
            int score = 0;
            int mult = 0;
            // Here the score depends on whether both sides of the QSO were caught, not on mode.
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
            // The multiplier key matches the contest side: received exchange, band and round.
            NameBandRoundMultEntry multEntry = new NameBandRoundMultEntry(observer.Fields.RcvdExch, observer.Fields.Band, round);
            if (DiscoverMult(multEntry))
            {
                mult = 1;

                observer.Diagnosis.Add(ActionDiagnose.Create(string.Format("RDA '{0}' band {1} round {2}", multEntry.Name, multEntry.Band.CaptionMHz, multEntry.Round)));
            }

            // Mult is always 0 or 1 for a single entry.
            observer.ActionArgs.Score = score;
            observer.ActionArgs.Mult = mult;
        }
    }
}
