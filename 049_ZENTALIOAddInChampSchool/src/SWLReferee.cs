/*
 * Scores a listener entry at 3 points when IsDoubleCatch holds for the observer and review
 * entries, and at 1 point otherwise. The multiplier is always 0, so Total equals the score, for
 * example 3 + 0 = 3.
 */
using System;
using ZENTALIO.Core.Action;
using ZENTALIO.Core.Action.SWL;
using ZENTALIO.Core.Diagnostics;

namespace ZENTALIO.AddIn.ChampSchool
{
	public class SWLReferee : DefaultSWLReferee
	{
		public override void Evaluate(IQSO observer, IQSO review)
		{
			Int32 score;
			Int32 mult = 0;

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
			observer.ActionArgs.Total = (score + mult);
		}
	}
}
