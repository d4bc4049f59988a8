/*
 * Scores each contest QSO. After round, band and duplicate checks, it requires valid sent and
 * received QTH locators, awards mode points plus one point per started 1000 km of distance, and
 * adds a multiplier for each new received locator per band. BeforeFight must run first, because
 * Evaluate reads the sender locator it caches from the log's first QSO.
 */
using ZENTALIO.Core.Action.Utils;
using ZENTALIO.Core.Diagnostics;

namespace ZENTALIO.AddIn.ChampSchool12 {
	using System;
	using ZENTALIO.Core.Action;
	using ZENTALIO.Core.Refbook.CTY;
	using ZENTALIO.Core.Refbook.QTHLocator;
	using ZENTALIO.Core.Refbook.RussiaRegion;

	internal class Referee : DefaultReferee {
		string fighter_loc;

		public override void BeforeFight(ZENTALIO.Core.Action.IActionBox fighterActionBox) {
			if (fighterActionBox.QSO.Count > 0) {
				this.fighter_loc = this.getQTHLoc(fighterActionBox.QSO[0].Fields.SentExch2);
			}
		}

		public override void Evaluate(IQSO fighter, IQSO partner) {
			int rnd = base.GetRoundNumber(fighter);

			if (base.DiscoverRoundViolation(fighter, rnd)) {
				return;
			}

			if (base.DiscoverBandViolation(fighter)) {
				return;
			}

			// Discovered: check for duplicate QSO (station's callsign at band & on this round)
			CallBandRoundSingularityEntry dupeEntry = new CallBandRoundSingularityEntry(fighter.Fields.RcvdCall,
                                                                                        fighter.Fields.Band, 
                                                                                        rnd);
			if (base.DiscoverDuplicate(fighter, dupeEntry)) {
				return;
			}

			// A failing locator check marks the QSO unapproved and returns before Score and Mult
			// are assigned.
			if (!ZENTALIO.Core.Refbook.QTHLocator.Utils.IsValidLocator(this.fighter_loc)) {
                fighter.Diagnosis.Add( ActionDiagnose.Create( string.Format("Invalid QTH Locator '{0}'", this.fighter_loc)));
				fighter.ActionArgs.Approved = false;
				return;
			}

			string partner_loc = this.getQTHLoc(fighter.Fields.RcvdExch2);
			if (!ZENTALIO.Core.Refbook.QTHLocator.Utils.IsValidLocator(partner_loc)) {
				fighter.Diagnosis.Add( ActionDiagnose.Create( string.Format("Invalid received QTH Locator '{0}'", partner_loc)));
				fighter.ActionArgs.Approved = false;
				return;
			}

			int scoreOutput = 0;
			int multOutput = 0;

			// Discovered: score
			if (fighter.Fields.Mode.Equals("CW", StringComparison.OrdinalIgnoreCase)) {
				scoreOutput = 3;
				fighter.Diagnosis.Add( ActionDiagnose.Create( "CW(3pts)"));
			} else {
				scoreOutput = 2;
				fighter.Diagnosis.Add( ActionDiagnose.Create( "SSB(2pts)"));
			}

			// Discovered: get distance between locators
			double distance = ZENTALIO.Core.Refbook.QTHLocator.Utils.Distance(this.fighter_loc, partner_loc);

			// Every started 1000 km adds a point: 1500 km gives ceil(1.5) = 2, and 800 km gives 1.
			int dist_score = (int)Math.Ceiling(distance / 1000.0d);
			scoreOutput += dist_score;
			fighter.Diagnosis.Add( ActionDiagnose.Create(string.Format("~{0:F0}km:(+{1}pts)", distance, dist_score)));

			// Discovered: Multiply

			// find a locator multiply at fighter's band
			var multEntry = new NameBandMultEntry(fighter.Fields.RcvdExch2, fighter.Fields.Band);
			// The multiplier key is the raw received exchange plus band, not the padded locator. A
			// new key adds 2 to the multiplier.
			if (base.DiscoverMult(multEntry)) {
				multOutput += 2;

				fighter.Diagnosis.Add( ActionDiagnose.Create(string.Format("Locator '{0}' at {1} (+2pts)", multEntry.Name, multEntry.Band.CaptionMHz)));
			}

			fighter.ActionArgs.Score = scoreOutput;
			fighter.ActionArgs.Mult = multOutput;
		}

		/// <summary>
		/// Appends 'mm' only to 4-character values, so 'KO85' becomes 'KO85mm'. Values of any other
		/// length pass through unchanged for IsValidLocator to judge.
		/// </summary>
		string getQTHLoc(string value) {
			if (value.Length != 4) {
				return value;
			} else {
				return value + "mm";
			}
		}

		/// <summary>
		/// True only when the callsign is both in the Russia area and in the Central federal
		/// district.
		/// </summary>
		internal static bool IsCFO(string callsign) {
			return Countries.IsArea(callsign, Area.Russia)
                    && Regions.IsDistrict(callsign, FO.Центральный_федеральный_округ);
		}
	}
}
