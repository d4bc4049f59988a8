/*
 * Scores each QSO after rejecting round violations and duplicates: one point, two if the received
 * exchange contains a K, and a multiplier for each call not seen before.
 */
using System;

using ZENTALIO.Core.Diagnostics;
using ZENTALIO.Core.Action;
using ZENTALIO.Core.Action.Utils;


namespace ZENTALIO.AddIn.AtamanCup
{
	/// <summary>
	/// Summary description for Referee.
	/// </summary>
	internal class Referee : DefaultReferee
	{

		public override void Evaluate(IQSO fighter, IQSO partner)
		{
			int roundNumber = GetRoundNumber(fighter);
			if(DiscoverRoundViolation(fighter, roundNumber))
				return;

			// Duplicates key on received call, band and round, so a call may score again on
			// another band or round.
			CallBandRoundSingularityEntry singularity =
				new CallBandRoundSingularityEntry(fighter.Fields.RcvdCall, fighter.Fields.Band, roundNumber);

			if(DiscoverDuplicate(fighter, singularity))
				return;

			int realScore = 1;
			int realMult = 0;
			if (isKazak(fighter.Fields.RcvdExch))
			{
				realScore++;
			}
			
			DefaultMultEntry regionEntry = new DefaultMultEntry(fighter.Fields.RcvdCall);
			if(DiscoverMult(regionEntry))
			{
				realMult = 1;
				fighter.Diagnosis.Add(ActionDiagnose.Create(String.Format("New call '{0}' (+1)", regionEntry.Name)));
			}

			fighter.ActionArgs.Score = realScore;
			fighter.ActionArgs.Mult  = realMult;
		}

		internal static bool isKazak(string exch)
		{
			// Null or empty is false; otherwise either K character anywhere, in any case, counts.
			return !String.IsNullOrEmpty(exch) && ((exch.IndexOf("K",StringComparison.CurrentCultureIgnoreCase) >= 0) || (exch.IndexOf("К",StringComparison.CurrentCultureIgnoreCase) >= 0));
		}

	}
}
