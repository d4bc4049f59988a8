/*
 * Scores listener logs: the factory supplies SWLReferee and sets totals to add multipliers to
 * points. Each entry is checked for round, band and duplicate violations. It then earns 3 points
 * when IsDoubleCatch holds for the observer and the reviewed entry, or 1 otherwise, and its score,
 * mult and total are written back.
 */
using System;
using ZENTALIO.Core;
using ZENTALIO.Core.Action;
using ZENTALIO.Core.Action.SWL;
using ZENTALIO.Core.Action.Utils;
using ZENTALIO.Core.Diagnostics;

namespace ZENTALIO.AddIn.PelroLio
{
    public class SWLActionFactory : DefaultSWLActionFactory
    {
        protected override Type GetRefereeType()
        {
            return typeof(SWLReferee);
        }

        /// <summary>
        /// The mults are added to the points.
        /// </summary>
        public override void PrepareTotal(IActionBoxTotal total)
        {
            total.Kind = TotalKindEnum.Adding;
        }
    }

    class SWLReferee : DefaultSWLReferee
    {
        public override void Evaluate(IQSO observer, IQSO review)
        {
            //находим номер раунда
            int round = GetRoundNumber(observer);

            //если мы не в раунде - расстраиваемся
            if (DiscoverRoundViolation(observer, round)) { return; }

            //если диапазон не совпадает с реальным - расстраиваемся
            if (DiscoverBandViolation(observer)) { return; }

            // The duplicate key is the heard station's SentCall, band and round. Mode is not part
            // of it, so a second mode in the same band and round counts as a duplicate.
            CallBandRoundSingularityEntry entry = new CallBandRoundSingularityEntry(
                observer.Fields.SentCall, observer.Fields.Band, round);

            //если не checksingularity - расстраиваемся
            if (DiscoverDuplicate(observer, entry)) { return; }

            //двойной +3, одиночный +1
            int score = 0;
            // Mult is never raised here, so Total equals the score, 3 or 1.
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
            observer.ActionArgs.Total = score + mult;
        }
    }
}
