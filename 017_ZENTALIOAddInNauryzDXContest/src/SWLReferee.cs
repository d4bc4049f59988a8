/*
 * Scores a listener's log, judging each heard QSO by the station heard, whose call and exchange
 * come from the sent fields. BeforeFight stores the listener's own CTY entry, and Evaluate checks
 * duplicates and CTY lookups before setting points and mults. Unlike the entrant referee, zones
 * come from CTY entries rather than the exchange, and no round, band or band-change checks run
 * here.
 */
using System;
using ZENTALIO.Core.Action;
using ZENTALIO.Core.Action.SWL;
using ZENTALIO.Core.Action.Utils;
using ZENTALIO.Core.Diagnostics;
using ZENTALIO.Core.Refbook.CTY;

namespace ZENTALIO.AddIn.NauryzDXContest {

	internal class SWLReferee : DefaultSWLReferee {
		private static readonly int POINTS_CA = 1;
		private static readonly int POINTS_SAME_ITU= 1;
		private static readonly int POINTS_SAME_CONTINENT = 3;
		private static readonly int POINTS_OTHER_CONTINENT = 5;

		private static readonly int MULT = 1;

		private ICtyEntity swl_cty;

		public override void BeforeFight(IActionBox actionBox) {
			base.BeforeFight(actionBox);

			swl_cty = CTY.GetEntity(actionBox.Callsign);
		}

		public override void Evaluate(IQSO observer, IQSO review) {
			// Duplicates are keyed on the heard call, band and mode.
			CallBandModeSingularityEntry obs_singular = new CallBandModeSingularityEntry(observer.Fields.SentCall, observer.Fields.Band, observer.Fields.Mode);

			if (base.DiscoverDuplicate(observer, obs_singular)) {
				return;
			}

			if (swl_cty == null) {
				observer.Diagnosis.Add(ActionDiagnose.Create(String.Format("CTY entry unknown for callsign '{0}'", observer.Owner.Callsign)));
				return;
			}

			ICtyEntity obs_cty = CTY.GetEntity(observer.Fields.SentCall);
			if (obs_cty == null) {
				observer.Diagnosis.Add(ActionDiagnose.Create(String.Format("CTY entry unknown for callsign '{0}'", observer.Fields.SentCall)));
				return;
			}

			int points = 0;
			int mult = 0;

			// The CA test reuses the entrant referee's two-letter rule; other distances run from
			// the listener's country to the heard call's.
			bool obs_isCA = Referee.IsCA(observer.Fields.SentExch);
			if (obs_isCA) {
				points = POINTS_CA;
			}
			else if (swl_cty.IsSameITUZone(obs_cty)) {
				points = POINTS_SAME_ITU;
			}
			else if (swl_cty.IsSameContinent(obs_cty)) {
				points = POINTS_SAME_CONTINENT;
				observer.Diagnosis.Add(ActionDiagnose.Create(String.Format("ITUZone: '{0}'", obs_cty.ITUZone)));
			}
			else {
				points = POINTS_OTHER_CONTINENT;
				observer.Diagnosis.Add(ActionDiagnose.Create(String.Format("Continent '{0}'", obs_cty.Continent)));
			}

			if (obs_isCA) {
				NameBandMultEntry obs_multCA = new NameBandMultEntry(observer.Fields.SentExch, observer.Fields.Band);

				if (base.DiscoverMult(obs_multCA)) {
					mult += MULT;

					observer.Diagnosis.Add(ActionDiagnose.Create(String.Format("Mult '{0}' at {1}", obs_multCA.Name, obs_multCA.Band.CaptionMetres)));
				}
			}

			// The zone mult is checked for every scored QSO, CA or not, so one CA QSO can add two
			// mults on a band.
			NameBandMultEntry obs_multITUZone = new NameBandMultEntry(obs_cty.ITUZone, observer.Fields.Band);
			if (base.DiscoverMult(obs_multITUZone)) {
				mult += MULT;

				observer.Diagnosis.Add(ActionDiagnose.Create(String.Format("Mult 'ITUZone:{0}' at {1}", obs_multITUZone.Name, obs_multITUZone.Band.CaptionMetres)));
			}

			observer.ActionArgs.Score = points;
			observer.ActionArgs.Mult = mult;
		}
	}
}
