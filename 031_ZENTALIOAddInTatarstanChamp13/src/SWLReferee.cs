/*
 * Scores each listener report. A contact scores 2 when the base check finds a double catch and 1
 * otherwise. The score doubles when either the sent or the received call is in Tatarstan, and each
 * step adds a diagnosis note.
 */
using System;
using ZENTALIO.Core;
using ZENTALIO.Core.Action;
using ZENTALIO.Core.Action.SWL;
using ZENTALIO.Core.Diagnostics;
using ZENTALIO.Core.Action.Utils;

namespace ZENTALIO.AddIn.TatarstanChamp13
{
    class SWLReferee : DefaultSWLReferee
    {
        public override void Evaluate(IQSO observer, IQSO review)
        {
            // Score:
            int score = 0;

            if (base.IsDoubleCatch(observer, review))
            {
                score = 2;
                observer.Diagnosis.Add(ActionDiagnose.Create("Double"));
            }
            else
            {
                score = 1;
                observer.Diagnosis.Add(ActionDiagnose.Create("Single"));
            }


            // For example, a double catch that involves a 4P call scores 2 × 2 = 4.
            if ((Referee.Is4P(observer.Fields.SentCall)) || (Referee.Is4P(observer.Fields.RcvdCall)))
            {
                score = score * 2;
                observer.Diagnosis.Add(ActionDiagnose.Create("Bonus: 4P station! (points *2)"));
            }


            observer.ActionArgs.Score = score;
        }
    }
}
