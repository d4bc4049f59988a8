/*
 * Scores each listener entry against the reviewed QSO: a double catch earns 3 points and any other
 * entry 1. No multiplier is given here.
 */
namespace ZENTALIO.AddIn.ChampSchool3E
{
    using ZENTALIO.Core.Action;
    using ZENTALIO.Core.Action.SWL;
    using ZENTALIO.Core.Action.Utils;
    using ZENTALIO.Core.Diagnostics;

    public class SWLReferee : DefaultSWLReferee
    {
        public override void Evaluate(IQSO observer, IQSO review)
        {
            int score = 0;
            int mult = 0;

            if (this.IsDoubleCatch(observer, review))
            {
                score = 3;
                observer.Diagnosis.Add(ActionDiagnose.Create("Double (+3)"));
            }
            else
            {
                score = 1;
                observer.Diagnosis.Add(ActionDiagnose.Create("Single (+1)"));
            }
                        
            observer.ActionArgs.Score = score;
            observer.ActionArgs.Mult = mult;
            // Total is set here directly, and because mult stays 0 it always equals the score, 3
            // or 1.
            observer.ActionArgs.Total = score + mult;
        }
    }
}
