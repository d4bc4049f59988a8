/*
 * Scores each contact in order: round and band checks, a repeated-call check, and a
 * per-call/band/mode/round duplicate check. A contact that passes all of these scores 1. It also
 * earns a multiplier of 1 when its exchange starts with "NN" and DiscoverMult accepts that
 * exchange for the band, mode and round. ActionFactory wires in this referee and the custom group
 * condition, and sets the total kind to multiplication.
 */
using System;

using ZENTALIO.Core.Action;
using ZENTALIO.Core.Refbook;
using ZENTALIO.Core.Action.Utils;
using ZENTALIO.Core.Diagnostics;


namespace ZENTALIO.AddIn.TalneTro
{
	class Referee : DefaultReferee
	{

		/// <summary>
		/// Holds the received call of the last contact that got past the band and round checks, and
		/// persists across Evaluate calls.
		/// </summary>
		private string prevCall;


		public override void Evaluate (IQSO fighter, IQSO partner)
		{
			int roundNumber = GetRoundNumber(fighter);

			if (DiscoverRoundViolation(fighter, roundNumber))
				return;

			if (DiscoverBandViolation(fighter))
				return;

			// prevCall is not updated on rejection, so for calls A, A, A the second and third are
			// both rejected. For A, B, A, none is rejected here, and the third is left to the
			// duplicate check.
			if (string.Equals(fighter.Fields.RcvdCall, prevCall))
			{
				fighter.Diagnosis.Add(ActionDiagnose.Create(string.Format("Repeated call '{0}'", prevCall)));
				fighter.ActionArgs.Approved = false;
				return;
			}
			else
			{
				prevCall = fighter.Fields.RcvdCall;
			}

			CallBandModeRoundSingularityEntry singularityEntry = new CallBandModeRoundSingularityEntry(
				fighter.Fields.RcvdCall,
				fighter.Fields.Band,
				fighter.Fields.Mode,
				roundNumber);

			if(DiscoverDuplicate(fighter, singularityEntry))
				return;



			int score = 0;
			int mult = 0;



			score = 1;

			if (is3T_RDA(fighter.Fields.RcvdExch))
			{
				NameBandModeRoundMultEntry multEntry = new NameBandModeRoundMultEntry(
					fighter.Fields.RcvdExch,
					fighter.Fields.Band,
					fighter.Fields.Mode,
					roundNumber);

				if(DiscoverMult(multEntry))
				{
					mult = 1;
					fighter.Diagnosis.Add(ActionDiagnose.Create(
						string.Format("RDA R3T '{0}' {1} {2} round {3}",
						              fighter.Fields.RcvdExch,
						              multEntry.Mode,
						              multEntry.Band.CaptionMHz,
						              roundNumber)));
				}
			}



			fighter.ActionArgs.Score = (decimal)score;
			fighter.ActionArgs.Mult = (decimal)mult;                 // странное решение..
		}


		private bool is3T_RDA(string value)
		{
			return (!string.IsNullOrEmpty(value) && 
					value.StartsWith("NN", StringComparison.OrdinalIgnoreCase));
		}

	}
	
	public class ActionFactory : DefaultActionFactory
	{
		protected override Type GetRefereeType ()
		{
			return typeof(Referee);
		}

		public override void PrepareTotal(IActionBoxTotal total)
		{
			total.Kind = TotalKindEnum.Multiplication;
		}


		protected override Type GetCustomGroupConditionType()
		{
			return typeof(CustomGroupCondition);
		}

	}

}
