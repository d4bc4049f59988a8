/*
 * Scores one QSO after the round, band and duplicate checks, stopping at the first check that
 * reports a problem. A received exchange starting with "BA", in any letter case, earns 4 points;
 * anything else earns 1. Multipliers are counted per band: the BA exchange text and the callsign's
 * WPX prefix can each add one when first discovered, so a QSO carries 0 to 2.
 */
using System;

using ZENTALIO.Core.Action;
using ZENTALIO.Core.Action.Utils;
using ZENTALIO.Core.Diagnostics;
using ZENTALIO.Core.Refbook.WPX;

namespace ZENTALIO.AddIn.Teldevia
{
	internal class Referee : DefaultReferee
	{
		public override void Evaluate(IQSO fighter, IQSO partner)
		{
			var round = GetRoundNumber(fighter);

			// Each early return skips the score and multiplier assignment at the end.
			if (DiscoverRoundViolation(fighter, round)) return;
			if (DiscoverBandViolation(fighter)) return;

			var sEntry = new CallBandRoundSingularityEntry(fighter.Fields.RcvdCall, fighter.Fields.Band, round);
			if (DiscoverDuplicate(fighter, sEntry))
			{
				return;
			}

			var score = 0;

			var multCounter = 0;

			var isBa = isBA(fighter.Fields.RcvdExch);

			if (isBa)
			{
				score = 4;
			}
			else
			{
				score = 1;
			}

			if (isBa)
			{
				var mult = new NameBandMultEntry(fighter.Fields.RcvdExch, fighter.Fields.Band);
				if (DiscoverMult(mult))
				{
					multCounter++;
					fighter.Diagnosis.Add(ActionDiagnose.Create(string.Format("RDA '{0}' band {1}", mult.Name,
						mult.Band.CaptionMHz)));
				}
			}

			var prefix = WPX.GetPrefix(fighter.Fields.RcvdCall);

			if (!string.IsNullOrEmpty(prefix))
			{
				var mult = new NameBandMultEntry(prefix, fighter.Fields.Band);
				if (DiscoverMult(mult))
				{
					multCounter++;
					fighter.Diagnosis.Add(ActionDiagnose.Create(string.Format("WPX prefix '{0}' band {1}", mult.Name,
						mult.Band.CaptionMHz)));
				}
			}
			else
			{
				fighter.Diagnosis.Add(
					ActionDiagnose.Create(string.Format("Undefined WPX prefix for '{0}'", fighter.Fields.RcvdCall)));
			}

			// For example, a non-BA exchange with a newly seen prefix gives Score 1 and Mult 1.
			fighter.ActionArgs.Score = score;
			fighter.ActionArgs.Mult = multCounter;
		}

		private bool isBA(string exch)
		{
			return (exch != null) && exch.StartsWith("BA", StringComparison.OrdinalIgnoreCase);
		}
	}
}
