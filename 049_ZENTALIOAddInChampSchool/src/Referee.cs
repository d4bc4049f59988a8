/*
 * Scores one contest QSO. Round, band and duplicate checks run in that order, and the first one
 * that reports a violation ends scoring. A passing QSO then gets points by mode and a multiplier
 * for its country on that band, and each award is recorded in its diagnoses.
 */
using System;
using ZENTALIO.Core.Action;
using ZENTALIO.Core.Action.Utils;
using ZENTALIO.Core.Diagnostics;
using ZENTALIO.Core.Refbook.CTY;

namespace ZENTALIO.AddIn.ChampSchool
{
	public class Referee : DefaultReferee
	{
		public override void Evaluate(IQSO fighter, IQSO partner)
		{
			// The round number is computed once because it feeds both the round check and the
			// duplicate key.
			Int32 roundNumber = this.GetRoundNumber(fighter);

			if (this.DiscoverRoundViolation(fighter, roundNumber)) return;
			if (this.DiscoverBandViolation(fighter)) return;

			// Because round is part of the key, the same call on the same band and mode counts
			// again in another round.
			CallBandModeRoundSingularityEntry singularity =
				new CallBandModeRoundSingularityEntry(
					fighter.Fields.RcvdCall,
					fighter.Fields.Band,
					fighter.Fields.Mode, roundNumber);

			if (this.DiscoverDuplicate(fighter, singularity)) return;

			Int32 Score = 0;
			Int32 Mult = 0;

			// Any mode other than CW, not only SSB, falls to the 2-point branch.
			if (fighter.Fields.Mode.Equals("CW", StringComparison.OrdinalIgnoreCase))
			{
				Score = 3;
				fighter.Diagnosis.Add(ActionDiagnose.Create("CW(+3)"));
			}
			else
			{
				Score = 2;
				fighter.Diagnosis.Add(ActionDiagnose.Create("SSB(+2)"));
			}

			// A null entity means no country is known, so Mult stays 0 and only a diagnosis is
			// added.
			var xctyFighter = CTY.GetEntity(fighter.Fields.RcvdCall);
			if(xctyFighter != null)
			{
				NameBandMultEntry neFighter = new NameBandMultEntry(xctyFighter.Country, fighter.Fields.Band);

				if (this.DiscoverMult(neFighter))
				{
					Mult = 10;
					fighter.Diagnosis.Add(ActionDiagnose.Create(String.Format("Country '{0}' band {1} (+10)", neFighter.Name, neFighter.Band.CaptionMHz)));
				}
			}
			else
			{
				fighter.Diagnosis.Add(ActionDiagnose.Create(String.Format("CTY entry unknown for callsign '{0}'", fighter.Fields.RcvdCall)));
			}

			// Returns above leave ActionArgs untouched by this method, and Total is not set here.
			fighter.ActionArgs.Score = Score;
			fighter.ActionArgs.Mult = Mult;
		}
	}
}
