/*
 * Scores each QSO for the contest. BeforeFight looks up the log owner's CTY entity once per log,
 * and BeforeProcessingFighter looks up the partner's entity and RCC status for each QSO; Evaluate
 * reads both, so the hooks must run before it. Evaluate stops at round, band or duplicate
 * violations or at an unknown CTY entry, leaving score and mult unset. Otherwise it awards points
 * by the first matching rule and counts up to two new multipliers, adding a diagnosis line for
 * each.
 */
using System;
using ZENTALIO.Core.Action;
using ZENTALIO.Core.Action.Utils;
using ZENTALIO.Core.Refbook.CTY;
using ZENTALIO.Core.Diagnostics;

namespace ZENTALIO.AddIn.RCCCup12
{
	internal class Referee : DefaultReferee
	{
		private static readonly int POINTS_RCC = 1;
		private static readonly int POINTS_SAME_ITU = 1;
		private static readonly int POINTS_SAME_CONTINENT = 3;
		private static readonly int POINTS_ANOTHER_CONTINENT = 5;
		private static readonly string RCC_PREFIX = "RCC";

		/// <summary>
		/// Set by the hooks and read by Evaluate; they hold values for the current log and the
		/// current QSO.
		/// </summary>
		private ICtyEntity fighter_cty;
		private ICtyEntity partner_cty;
		private bool partnerIsRCC;

		public override void BeforeFight(IActionBox actionBox)
		{
			base.BeforeFight(actionBox);
			fighter_cty = CTY.GetEntity(actionBox.Callsign);
		}

		public override void BeforeProcessingFighter(IQSO fighter)
		{
			partner_cty = CTY.GetEntity(fighter.Fields.RcvdCall);
			partnerIsRCC = IsRCCPartner(fighter);
		}

		public override void Evaluate(IQSO fighter, IQSO partner)
		{
			if (DiscoverRoundViolation(fighter)) return;
			if (DiscoverBandViolation(fighter)) return;

			// Duplicates are keyed on received call, band and mode, so the same station on another
			// band or mode is not a duplicate.
			CallBandModeSingularityEntry nsEntry = new CallBandModeSingularityEntry(fighter.Fields.RcvdCall, fighter.Fields.Band, fighter.Fields.Mode);
			if (DiscoverDuplicate(fighter, nsEntry)) return;

			if (null == fighter_cty)
			{
				fighter.Diagnosis.Add(ActionDiagnose.Create(
					String.Format("CTY entry unknown for callsign '{0}'", 
					fighter.Owner.Callsign)));
				return;
			}

			if (null == partner_cty)
			{
				fighter.Diagnosis.Add(ActionDiagnose.Create(
					String.Format("CTY entry unknown for callsign '{0}'",
					fighter.Fields.RcvdCall)));
				return;
			}

			// The point rules are checked in order and the first match wins, so a partner on
			// another continent with an RCC exchange scores 1, not 5.
			int points_fighter = 0;

			// Подсчет очков:
			if (partnerIsRCC)
			{
				points_fighter = POINTS_RCC;
				fighter.Diagnosis.Add(ActionDiagnose.Create(
					String.Format("RCC '{0}'({1}pts)", fighter.Fields.RcvdCall, POINTS_RCC)));
			}
			else if (fighter_cty.IsSameITUZone(partner_cty))
			{
				points_fighter = POINTS_SAME_ITU;
				fighter.Diagnosis.Add(ActionDiagnose.Create(
					String.Format("Same ITUz '{0}'({1}pts)", partner_cty.ITUZone, POINTS_SAME_ITU)));
			}
			else if (fighter_cty.IsSameContinent(partner_cty))
			{
				points_fighter = POINTS_SAME_CONTINENT;
				fighter.Diagnosis.Add(ActionDiagnose.Create(
					String.Format("ITUz '{0}'({1}pts)", partner_cty.ITUZone, POINTS_SAME_CONTINENT)));
			}
			else
			{
				points_fighter = POINTS_ANOTHER_CONTINENT;
				fighter.Diagnosis.Add(ActionDiagnose.Create(
					String.Format("Continent '{0}'({1}pts)", partner_cty.Continent, POINTS_ANOTHER_CONTINENT)));
			}

			int mults = 0;

			// Подсчет множителей:

			NameBandMultEntry multEntry;

			if (partnerIsRCC)
			{
				// The RCC multiplier is keyed on partner callsign and band, so each RCC station
				// counts once per band.
				multEntry = new NameBandMultEntry(fighter.Fields.RcvdCall, fighter.Fields.Band);
				if (DiscoverMult(multEntry))
				{
					mults++;
					fighter.Diagnosis.Add(ActionDiagnose.Create(
						String.Format("RCC '{0}' band {1} (+1 mult)", multEntry.Name, multEntry.Band.CaptionMHz)));
				}
			}

			// Every scored QSO also tries an ITU-zone-per-band multiplier, so one QSO can add 0, 1
			// or 2 mults.
			multEntry = new NameBandMultEntry(partner_cty.ITUZone, fighter.Fields.Band);
			if (DiscoverMult(multEntry))
			{
				mults++;
				fighter.Diagnosis.Add(ActionDiagnose.Create(
						String.Format("ITUz '{0}' band {1} (+1 mult)", multEntry.Name, multEntry.Band.CaptionMHz)));
			}

			fighter.ActionArgs.Score = points_fighter;
			fighter.ActionArgs.Mult = mults;
		}

		internal static bool IsRCCPartner(IQSO fighter)
		{
			return null != fighter && isRCC(fighter.Fields.RcvdExch);
		}

		internal static bool IsRCC(IActionBox actionBox)
		{
			// The owner's RCC status comes from the sent exchange of the first QSO only; a null
			// box or an empty log gives false.
			return null != actionBox && actionBox.QSO.Count > 0 && isRCC(actionBox.QSO[0].Fields.SentExch);
		}

		private static bool isRCC(string value)
		{
			// This is a case-insensitive prefix test, and a null or empty value gives false.
			return !string.IsNullOrEmpty(value) && value.StartsWith(RCC_PREFIX, StringComparison.OrdinalIgnoreCase);
		}

		/// <summary>
		/// Requires a non-null value. Example: "rcc0123" becomes "RCC" followed by
		/// TrimLeadingZeros("0123"), with the prefix rewritten in upper case; values without the
		/// prefix come back unchanged.
		/// </summary>
		internal static string GetNormalizeExch(string value)
		{
			return value.StartsWith(RCC_PREFIX, StringComparison.OrdinalIgnoreCase)
				? RCC_PREFIX + ZENTALIO.Core.Utils.StrUtils.TrimLeadingZeros(value.Substring(RCC_PREFIX.Length))
				: value;
		}
	}
}
