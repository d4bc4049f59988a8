/*
 * Scores each QSO after the base class has rejected round, band and duplicate violations: 1 point
 * for a same-country contact, 2 otherwise, plus a bonus when the received exchange ends in a club
 * suffix, and a multiplier when the base class accepts the received call's WPX prefix on that
 * band. BeforeFight must run before Evaluate, because it caches the log owner's CTY entity and
 * bonus status in fields that Evaluate reads.
 */
using System;
using ZENTALIO.Core.Action;
using ZENTALIO.Core.Action.Utils;
using ZENTALIO.Core.Refbook.CTY;
using ZENTALIO.Core.Refbook.WPX;
using CALLLOG = ZENTALIO.Core.Diagnostics.ActionDiagnose;

namespace ZENTALIO.AddIn.TAC
{
	internal class Referee : DefaultReferee
	{
		/// <summary>
		/// Case-insensitive endings of an exchange that mark a bonus club member.
		/// </summary>
		private static string[] KNOWN_SUFFIX = new string[] { "TOPS", "/TOPS", "PRO", "/PRO" };
		private ICtyEntity fighter_cty;
		private bool fighter_isBonus;

		public override void BeforeFight(IActionBox actionBox)
		{
			base.BeforeFight(actionBox);
			this.fighter_cty = CTY.GetEntity(actionBox.Callsign);
			// The owner's bonus status is fixed once per log here, not per QSO.
			this.fighter_isBonus = isBonusClub(actionBox);
		}

		public override void Evaluate(IQSO fighter, IQSO partner)
		{
			if (base.DiscoverRoundViolation(fighter))
			{
				return;
			}

			if (base.DiscoverBandViolation(fighter))
			{
				return;
			}

			// Duplicates are judged by received call and band together.
			CallBandSingularityEntry singularityEntry = new CallBandSingularityEntry(fighter.Fields.RcvdCall, fighter.Fields.Band);
			if (base.DiscoverDuplicate(fighter, singularityEntry))
			{
				return;
			}

			int score = 0;
			int mult = 0;

			// Any return from here on leaves Score and Mult unset by this method.
			if (this.fighter_cty == null)
			{
				fighter.Diagnosis.Add(CALLLOG.Create(String.Format("CTY entry unknown for callsign '{0}'", fighter.Owner.Callsign)));
				return;
			}

			ICtyEntity call_cty = CTY.GetEntity(fighter.Fields.RcvdCall);
			if (call_cty == null)
			{
				fighter.Diagnosis.Add(CALLLOG.Create(String.Format("CTY entry unknown for callsign '{0}'", fighter.Fields.RcvdCall)));
				return;
			}

			if (this.fighter_cty.IsSameCountry(call_cty))
			{
				score += 1;
				fighter.Diagnosis.Add(CALLLOG.Create("Same country (1 point)"));
			}
			else
			{
				score += 2;
			}

			// Example: a bonus owner working a foreign station sending "12TOPS" gets 2 + 6 = 8
			// points; a non-bonus owner gets 2 + 2 = 4.
			bool rcvdPts = isBonusClub(fighter.Fields.RcvdExch);
			if (rcvdPts)
			{
				if (this.fighter_isBonus)
				{
					score += 6;
					fighter.Diagnosis.Add(CALLLOG.Create("Extra-bonus 6 points"));
				}
				else
				{
					score += 2;
					fighter.Diagnosis.Add(CALLLOG.Create("Extra-bonus 2 points"));
				}
			}

			string fight_prefix = WPX.GetPrefix(fighter.Fields.RcvdCall);
			if (!String.IsNullOrEmpty(fight_prefix))
			{
				NameBandMultEntry multEntry = new NameBandMultEntry(fight_prefix, fighter.Fields.Band);
				if (base.DiscoverMult(multEntry))
				{
					mult = 1;
					fighter.Diagnosis.Add(CALLLOG.Create(String.Format("WPX prefix '{0}' band {1}", multEntry.Name, multEntry.Band.CaptionMHz)));
				}
			}
			else
			{
				fighter.Diagnosis.Add(CALLLOG.Create(String.Format("Undefined WPX prefix for '{0}'", fighter.Fields.RcvdCall)));
			}

			fighter.ActionArgs.Score = score;
			fighter.ActionArgs.Mult = mult;
		}

		private bool isBonusClub(IActionBox actionBox)
		{
			// The owner counts as a bonus member if its group tag is BONUS, otherwise by the
			// suffix of the sent exchange in its first QSO only.
			if (actionBox.Environment.GroupTag.Equals("BONUS", StringComparison.OrdinalIgnoreCase))
			{
				return true;
			}
			// An empty log cannot be checked by exchange, so it counts as non-bonus.
			return (actionBox.QSO.Count > 0) &&
				isBonusClub(actionBox.QSO[0].Fields.SentExch);
		}

		private bool isBonusClub(string exchValue)
		{
			// Null or empty exchanges are never bonus.
			if (!String.IsNullOrEmpty(exchValue))
			{
				for (int i = 0; i < KNOWN_SUFFIX.Length; i++)
				{
					if (exchValue.EndsWith(KNOWN_SUFFIX[i], StringComparison.OrdinalIgnoreCase))
					{
						return true;
					}
				}
			}
			return false;
		}

		/// <summary>
		/// Returns the run of leading digits: "123TOPS" gives "123", "TOPS" gives "", and an
		/// all-digit, null or empty value comes back unchanged.
		/// </summary>
		internal static string GetExchNumber(string draftValue)
		{
			string result = draftValue;
			if (!String.IsNullOrEmpty(draftValue))
			{
				for (int i = 0; i < draftValue.Length; i++)
				{
					if (!Char.IsDigit(draftValue, i))
					{
						result = draftValue.Substring(0, i);
						break;
					}
				}
			}
			return result;
		}
	}
}
