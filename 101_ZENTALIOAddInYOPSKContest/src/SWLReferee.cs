/*
 * Scores listener logs. BeforeFight loads the single and double point values from ActionParams.
 * Evaluate gives each observed QSO double points when IsDoubleCatch matches it with the reviewed
 * QSO, otherwise single points, and tags it with a matching diagnosis.
 */
using System;

using ZENTALIO.Core.Action;
using ZENTALIO.Core.Action.SWL;
using ZENTALIO.Core.Diagnostics;
using ZENTALIO.Core.Refbook.CTY;

namespace ZENTALIO.AddIn.YOPSKContest
{
    internal class SWLReferee : DefaultSWLReferee
    {
        private int SINGLE_POINTS = 1;
        private int DOUBLE_POINTS = 3;

        public override void BeforeFight(IActionBox fighterActionBox)
        {
            ActionParams args = Site.ActionParams as ActionParams;
            if (args != null) 
            {
                SINGLE_POINTS = args.SWLSinglePoints;
                DOUBLE_POINTS = args.SWLDoublePoints;
            }
        }

        public override void Evaluate(IQSO observer, IQSO review)
        {
            // Multipliers are not counted here and mult stays 0, so Total equals score, for
            // example 3 for a double catch with the default values.
            int score, mult = 0;

            if (IsDoubleCatch(observer, review))
            {
                score = DOUBLE_POINTS;
                observer.Diagnosis.Add(ActionDiagnose.Create("Double"));
            }
            else
            {
                score = SINGLE_POINTS;
                observer.Diagnosis.Add(ActionDiagnose.Create("Single"));
            }

            observer.ActionArgs.Score = score;
            observer.ActionArgs.Mult = mult;
            observer.ActionArgs.Total = score + mult;
        }
    }
}
