/*
 * Scores each SWL entry after band, round and duplicate checks: three points when IsDoubleCatch
 * holds, otherwise one, plus one for a K in the sent exchange; multipliers stay zero.
 */
using System;

using ZENTALIO.Core.Diagnostics;
using ZENTALIO.Core.Action;
using ZENTALIO.Core.Action.SWL;
using ZENTALIO.Core.Action.Utils;


namespace ZENTALIO.AddIn.AtamanCup
{
	internal class SWLReferee : DefaultSWLReferee
	{

		public override void Evaluate(IQSO observer, IQSO review)
		{
			if(DiscoverBandViolation(observer))
				return;

			int roundNumber = GetRoundNumber(observer);
			if(DiscoverRoundViolation(observer, roundNumber))
				return;

			// Here the duplicate key uses SentCall, unlike Referee, which uses RcvdCall.
			CallBandRoundSingularityEntry singularity =
				new CallBandRoundSingularityEntry(observer.Fields.SentCall, observer.Fields.Band, roundNumber);
			if(DiscoverDuplicate(observer, singularity))
				return;

			int realScore = 0;
			int realMult  = 0;
			if(IsDoubleCatch(observer, review))
			{
				realScore = 3;
				observer.Diagnosis.Add(ActionDiagnose.Create("Double"));
			}
			else
			{
				realScore = 1;
				observer.Diagnosis.Add(ActionDiagnose.Create("Single"));
			}
			// Example: a double catch with sent exchange "k" scores 3 + 1 = 4.
			if (Referee.isKazak(observer.Fields.SentExch))
			{
				realScore++;
			}
			observer.ActionArgs.Score = realScore;
			observer.ActionArgs.Mult  = realMult;

		}

	}
}
