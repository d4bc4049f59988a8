/*
 * Scores each QSO in a contest log and sets its points and multiplier. After the inherited round,
 * band and duplicate checks, it compares the worked station's CTY entity with the log owner's
 * entity, which BeforeFight caches and so must run first. The comparison gives 1, 2 or 3 points
 * for same country, same continent or another continent, plus 3 for a Greek station. Multipliers
 * come from each country per band and mode, and from the Greek callsign itself.
 */
using ZENTALIO.Core.Action;
using ZENTALIO.Core.Action.Utils;
using ZENTALIO.Core.Diagnostics;
using ZENTALIO.Core.Refbook.CTY;

namespace ZENTALIO.AddIn.TriathlonDXContest {
	internal class Referee : DefaultReferee {
		/// <summary>
		/// If null, QSOs that pass the earlier checks get a diagnosis and no score.
		/// </summary>
		private ICtyEntity fighter_cty;

		static readonly int POINTS_SAME_COUNTRY = 1;
		static readonly int POINTS_SAME_CONTINENT = 2;
		static readonly int POINTS_OTHER_CONTINENT = 3;

		static readonly int POINTS_ADDITIONAL = 3;

		static readonly int MULT = 1;

		public override void BeforeFight(IActionBox actionBox) {
			base.BeforeFight(actionBox);
			fighter_cty = CTY.GetEntity(actionBox.Callsign);
		}

		public override void Evaluate(IQSO fighter, IQSO partner) {
			if(DiscoverRoundViolation(fighter))
				return;

			if(DiscoverBandViolation(fighter))
				return;

			// Keyed on received call, band and mode, so the same station on another band or mode
			// is not a duplicate.
			CallBandModeSingularityEntry singularityEntry = new CallBandModeSingularityEntry(fighter.Fields.RcvdCall, fighter.Fields.Band, fighter.Fields.Mode);
			if(DiscoverDuplicate(fighter, singularityEntry)) {
				return;
			}

			if(fighter_cty == null) {
				fighter.Diagnosis.Add(ActionDiagnose.Create(string.Concat("CTY entry unknown for callsign '", ((IActionBoxOwned)fighter).Owner.Callsign, "'")));
				return;
			}

			ICtyEntity entity = CTY.GetEntity(fighter.Fields.RcvdCall);
			if(entity == null) {
				fighter.Diagnosis.Add(ActionDiagnose.Create(string.Concat("CTY entry unknown for callsign '", fighter.Fields.RcvdCall, "'")));
				return;
			}

			// Example: a Greek station worked from another continent gives 3 + 3 = 6 points.
			int points = 0;
			int mult = 0;

			if(fighter_cty.IsSameCountry(entity)) {
				points = POINTS_SAME_COUNTRY;
			} else if(fighter_cty.IsSameContinent(entity)) {
				points = POINTS_SAME_CONTINENT;
				fighter.Diagnosis.Add(ActionDiagnose.Create("Country '" + entity.Country + "'"));
			} else {
				points = POINTS_OTHER_CONTINENT;
				fighter.Diagnosis.Add(ActionDiagnose.Create("Continent '" + entity.Continent + "'"));
			}

			bool greek = Countries.IsArea(entity, Area.Greece);
			if(greek) {
				points += POINTS_ADDITIONAL;
				fighter.Diagnosis.Add(ActionDiagnose.Create("Greek station (+" + POINTS_ADDITIONAL + "points)"));
			}

			NameBandModeMultEntry multEntry = new NameBandModeMultEntry(entity.Country, fighter.Fields.Band, fighter.Fields.Mode);
			if(DiscoverMult(multEntry)) {
				mult += MULT;
				fighter.Diagnosis.Add(ActionDiagnose.Create("'" + multEntry.Name + "' at " + multEntry.Band.CaptionMHz + "/" + multEntry.Mode + " (mult +" + MULT + ")"));
			}

			if(greek) {
				// Keyed on the received call alone, with no band or mode.
				DefaultMultEntry greekMultEntry = new DefaultMultEntry(fighter.Fields.RcvdCall);
				if(DiscoverMult(greekMultEntry)) {
					mult += MULT;
					fighter.Diagnosis.Add(ActionDiagnose.Create("Greek station (+" + MULT + "mult)"));
				}
			}

			fighter.ActionArgs.Score = points;
			fighter.ActionArgs.Mult = mult;
		}
	}
}
