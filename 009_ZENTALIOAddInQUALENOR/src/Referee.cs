/*
 * Scores each QSO. It first runs the base checks for round, band and duplicates, then looks up CTY
 * entities for the log owner and for the received call. Points come from the YL exchange or from
 * the continent, and a mult is added when DiscoverMult accepts a YL call. BeforeFight must run
 * before Evaluate so that fighter_cty is set for the log.
 */
using System;

using ZENTALIO.Core.Action;
using ZENTALIO.Core.Action.Utils;

using ZENTALIO.Core.Refbook.CTY;

using ZENTALIO.Core.Diagnostics;

namespace ZENTALIO.AddIn.QUALENOR
{
	internal class Referee : DefaultReferee
	{
		private static readonly int POINTS_YL = 5;
		private static readonly int POINTS_SAME_CONTINENT = 1;
		private static readonly int POINTS_OTHER_CONTINENT = 3;
		private static readonly int MULT = 1;

		/// <summary>
		/// Set once per log in BeforeFight; when null, each QSO that passes the earlier checks is
		/// rejected with a diagnosis.
		/// </summary>
		private ICtyEntity fighter_cty;

		public override void BeforeFight(IActionBox actionBox)
		{
			base.BeforeFight(actionBox);

			fighter_cty = CTY.GetEntity(actionBox.Callsign);
		}

		public override void Evaluate(IQSO fighter, IQSO partner)
		{
			int round = GetRoundNumber(fighter);

			if (this.DiscoverRoundViolation(fighter, round))
				return;

			if (this.DiscoverBandViolation(fighter))
				return;

			// Check for duplicate work
			CallBandModeRoundSingularityEntry entry = new CallBandModeRoundSingularityEntry(
				fighter.Fields.RcvdCall,
				fighter.Fields.Band,
				fighter.Fields.Mode,
				round);

			// The key is call, band, mode and round, so the same station can be worked again on
			// another band, mode or round.
			if (this.DiscoverDuplicate(fighter, entry))
				return;

			if (fighter_cty == null)
			{
				fighter.Diagnosis.Add(ActionDiagnose.Create(String.Format("CTY entry unknown for callsign '{0}'", ((IActionBoxOwned)fighter).Owner.Callsign)));
				return;
			}

			ICtyEntity cty = CTY.GetEntity(fighter.Fields.RcvdCall);
			if (cty == null)
			{
				fighter.Diagnosis.Add(ActionDiagnose.Create(String.Format("CTY entry unknown for callsign '{0}'", fighter.Fields.RcvdCall)));
				return;
			}


			int score = 0;
			int mult = 0;

			// The YL check comes before the continent check, so exchange "88" from another
			// continent scores 5, not 3.
			bool isYL = this.isYL(fighter.Fields.RcvdExch);
			if (isYL)
				score = POINTS_YL;
			else if (fighter_cty.IsSameContinent(cty))
			{
				score = POINTS_SAME_CONTINENT;
				fighter.Diagnosis.Add(ActionDiagnose.Create(String.Format("Country '{0}'", cty.Country)));
			}
			else
			{
				score = POINTS_OTHER_CONTINENT;
				fighter.Diagnosis.Add(ActionDiagnose.Create(String.Format("Continent '{0}'", cty.Continent)));
			}

			if (isYL)
			{
				DefaultMultEntry multEntry = new DefaultMultEntry(fighter.Fields.RcvdCall);
				if (this.DiscoverMult(multEntry))
				{
					mult += MULT;
					fighter.Diagnosis.Add(ActionDiagnose.Create(String.Format("Mult '{0}' (+{1})", multEntry.Name, MULT)));
				}
			}


			// QSOs that returned early never reach this point, so their Score and Mult are not set
			// here.
			fighter.ActionArgs.Score = score;
			fighter.ActionArgs.Mult = mult;
		}

		/// <summary>
		/// Exact ordinal match: values like " 88" or "088" are not YL.
		/// </summary>
		private bool isYL(string exch)
		{
			// YL exchange is always 88
			return String.Equals(exch, "88", StringComparison.Ordinal);
		}
	}
}
