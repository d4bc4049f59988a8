/*
 * Scores each QSO in an entrant's log. BeforeFight sets the entrant's own country entry and ITU
 * zone, BeforeProcessingFighter passes each QSO to a band-change counter, and Evaluate rejects,
 * scores and marks multipliers. Evaluate stops at the first failing check, so a QSO dropped early
 * gets no score or mult from it. A received exchange of two letters is treated as CA; any other
 * exchange is read as an ITU zone.
 */
using System;
using ZENTALIO.Core.Action;
using ZENTALIO.Core.Action.Utils;
using ZENTALIO.Core.Diagnostics;
using ZENTALIO.Core.Refbook.CTY;

namespace ZENTALIO.AddIn.NauryzDXContest {

	internal class Referee : DefaultReferee {
		private static readonly int POINTS_CA = 1;
		private static readonly int POINTS_SAME_ITU= 1;
		private static readonly int POINTS_SAME_CONTINENT = 3;
		private static readonly int POINTS_OTHER_CONTINENT = 5;

		private static readonly int MULT = 1;

		private static readonly int MAX_BAND_CHANGE_PER_HOUR = 10;

		private ICtyEntity fighter_cty;
		private string fighter_ituZone;

		private ChangeBandPerHourCounter bandChanges;

		public override void BeforeFight(IActionBox actionBox) {
			base.BeforeFight(actionBox);

			bandChanges = new ChangeBandPerHourCounter();

			fighter_cty = CTY.GetEntity(actionBox.Callsign);

			// A first sent exchange that is not two letters is taken as the entrant's own zone and
			// wins over the CTY value, e.g. sending "29" gives zone "29".
			IQSO first = base.GetFirstQSO(actionBox);
			if (first != null && !Referee.IsCA(first.Fields.SentExch)) {
				fighter_ituZone = first.Fields.SentExch;
				return;
			}

			if (fighter_cty != null) {
				fighter_ituZone = fighter_cty.ITUZone;
			}
		}

		public override void BeforeProcessingFighter(IQSO fighter) {
			this.bandChanges.Update(fighter);
		}

		public override void Evaluate(IQSO fighter, IQSO partner) {
			if (base.DiscoverRoundViolation(fighter)) {
				return;
			}

			if (base.DiscoverBandViolation(fighter)) {
				return;
			}

			CallBandModeSingularityEntry fighter_singular = new CallBandModeSingularityEntry(fighter.Fields.RcvdCall, fighter.Fields.Band, fighter.Fields.Mode);

			if (base.DiscoverDuplicate(fighter, fighter_singular)) {
				return;
			}

			// The check is strictly greater, so eleven counted changes reject the QSO while ten
			// pass.
			if (bandChanges.Count > MAX_BAND_CHANGE_PER_HOUR) {
				fighter.Diagnosis.Add(ActionDiagnose.Create(
						String.Format("ChangeBand limit [{0}] exceeded ({1})",
									   MAX_BAND_CHANGE_PER_HOUR, bandChanges.Count)));
				fighter.ActionArgs.Approved = false;

				return;
			}

			if (fighter_cty == null) {
				fighter.Diagnosis.Add(ActionDiagnose.Create(String.Format("CTY entry unknown for callsign '{0}'", fighter.Owner.Callsign)));
				return;
			}

			ICtyEntity cty = CTY.GetEntity(fighter.Fields.RcvdCall);
			if (cty == null) {
				fighter.Diagnosis.Add(ActionDiagnose.Create(String.Format("CTY entry unknown for callsign '{0}'", fighter.Fields.RcvdCall)));
				return;
			}

			bool cur_isCA = Referee.IsCA(fighter.Fields.RcvdExch);
			string cur_ituZone;

			// A CA exchange carries no zone, so the zone comes from the received call's CTY entry;
			// otherwise the exchange itself is the zone.
			if (cur_isCA) {
				cur_ituZone = cty.ITUZone;
			}
			else {
				cur_ituZone = fighter.Fields.RcvdExch;
			}

			int points = 0;
			int mult = 0;

			if (cur_isCA) {
				points = POINTS_CA;
			}
			else {
				// Zones match only on exact ordinal text. With entrant zone "29", received "29"
				// gives 1 point, "30" on the same continent gives 3, and another continent gives
				// 5.
				if (String.Equals(fighter_ituZone, cur_ituZone, StringComparison.Ordinal)) {
					points = POINTS_SAME_ITU;
				}
				else if (fighter_cty.IsSameContinent(cty)) {
					points = POINTS_SAME_CONTINENT;
					fighter.Diagnosis.Add(ActionDiagnose.Create(String.Format("ITUZone: '{0}'", cur_ituZone)));
				}
				else {
					points = POINTS_OTHER_CONTINENT;
					fighter.Diagnosis.Add(ActionDiagnose.Create(String.Format("Continent '{0}'", cty.Continent)));
				}
			}

			// Mults are keyed by name and band, using the CA code or the zone, so the same zone
			// worked on two bands can add two mults.
			if (cur_isCA) {
				NameBandMultEntry obs_multCA = new NameBandMultEntry(fighter.Fields.RcvdExch, fighter.Fields.Band);

				if (base.DiscoverMult(obs_multCA)) {
					mult += MULT;

					fighter.Diagnosis.Add(ActionDiagnose.Create(String.Format("Mult '{0}' at {1}", obs_multCA.Name, obs_multCA.Band.CaptionMetres)));
				}
			}
			else {
				NameBandMultEntry obs_multITUZone = new NameBandMultEntry(cur_ituZone, fighter.Fields.Band);
				if (base.DiscoverMult(obs_multITUZone)) {
					mult += MULT;

					fighter.Diagnosis.Add(ActionDiagnose.Create(String.Format("Mult 'ITUZone:{0}' at {1}", obs_multITUZone.Name, obs_multITUZone.Band.CaptionMetres)));
				}
			}

			fighter.ActionArgs.Score = points;
			fighter.ActionArgs.Mult = mult;
		}

		/// <summary>
		/// True only for exactly two letters, e.g. "AB"; "29", "A1", null and empty give false.
		/// </summary>
		internal static bool IsCA(string exch) {
			return !String.IsNullOrEmpty(exch) &&
				exch.Length == 2 && char.IsLetter(exch, 0) && char.IsLetter(exch, 1);
		}
	}
}
