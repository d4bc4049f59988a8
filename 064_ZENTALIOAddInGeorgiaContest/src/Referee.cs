/*
 * Scores each QSO of a Georgia contest log. BeforeFight looks up the owner's CTY entry and loads
 * point values from ActionParams. Evaluate stops at the first round, band or duplicate violation.
 * Otherwise it picks one point value from how the worked station relates to the owner, and counts
 * new mults for country, WPX prefix and each distinct Georgian callsign. Score and mult are stored
 * on the QSO's ActionArgs.
 */
using ZENTALIO.Core.Action;
using ZENTALIO.Core.Diagnostics;
using ZENTALIO.Core.Action.Utils;

using ZENTALIO.Core.Refbook.CTY;
using ZENTALIO.Core.Refbook.WPX;

namespace ZENTALIO.AddIn.GeorgiaContest
{
	/// <summary>
	/// Represent referee.
	/// </summary>
	public class Referee : DefaultReferee
	{
		/// <summary>
		/// Points for QSO with station of item country.
		/// </summary>
		private int POINTS_4L = 8;
		/// <summary>
		/// Points for QSO with station of another continent (or if unkown).
		/// </summary>
		private int POINTS_ANOTHER_CONTINENT = 4;
		/// <summary>
		/// Points for QSO with station of item continent.
		/// </summary>
		private int POINTS_SAME_CONTINENT = 2;
		/// <summary>
		/// Points for QSO with station of same country.
		/// </summary>
		private int POINTS_SAME_COUNTRY = 1;

		/// <summary>
		/// CTY entry, which will be used for score calculation.
		/// </summary>
		private ICtyEntity fighter_cty;

		#region IActionReferee members

		/// <summary>
		/// <see cref="DefaultReferee.BeforeFight"/>
		/// </summary>
		public override void BeforeFight(IActionBox actionBox)
		{
			base.BeforeFight(actionBox);
			// Looked up once per log; if it is null, each QSO that passes the violation checks
			// gets a diagnosis and no score.
			this.fighter_cty = CTY.GetEntity(actionBox.Callsign);
			// Without this contest's ActionParams, the field defaults 8/4/2/1 stay in effect.
			ActionParams ap = this.Site.ActionParams as ActionParams;
			if (ap != null)
			{
				POINTS_SAME_COUNTRY = ap.PointsSameCountry;
				POINTS_SAME_CONTINENT = ap.PointsSameContinent;
				POINTS_ANOTHER_CONTINENT = ap.PointsAnotherContinent;
				POINTS_4L = ap.Points4L;
			}
		}
		/// <summary>
		/// <see cref="DefaultReferee.Evaluate"/>
		/// </summary>
		public override void Evaluate(IQSO fighter, IQSO partner)
		{
			int round = base.GetRoundNumber(fighter);
			// The checks run in this order, and the first one that returns true ends evaluation
			// with no score or mult set.
			if (base.DiscoverRoundViolation(fighter, round)) return;
			if (base.DiscoverBandViolation(fighter)) return;
			// Received call, band, mode and round form the duplicate key, so the same station may
			// count again on another band, mode or round.
			CallBandModeRoundSingularityEntry sn = new CallBandModeRoundSingularityEntry(fighter.Fields.RcvdCall, fighter.Fields.Band, fighter.Fields.Mode, round);
			if (base.DiscoverDuplicate(fighter, sn)) return;
			if (this.fighter_cty == null)
			{
				fighter.Diagnosis.Add(ActionDiagnose.Create(string.Format("CTY entry unknown for callsign '{0}'", fighter.Owner.Callsign)));
				return;
			}

			ICtyEntity ctyEntity = CTY.GetEntity(fighter.Fields.RcvdCall);
			if (ctyEntity == null)
			{
				fighter.Diagnosis.Add(ActionDiagnose.Create(string.Format("CTY entry unknown for callsign '{0}'", fighter.Fields.RcvdCall)));
				return;
			}
			//
			// Calculating the score.
			//
			int score = 0;
			int mult = 0;
			bool is4L = false;
			// The order of the branches decides the points. A station in the owner's own country
			// gets the same-country value even if it is Georgian. Any other Georgian station gets
			// the 4L value before the continent test.
			if (this.fighter_cty.IsSameCountry(ctyEntity))
			{
				score = POINTS_SAME_COUNTRY;
				fighter.Diagnosis.Add(ActionDiagnose.Create(string.Format("Same country '{0}'", ctyEntity.Country)));
			}
			else if(isGeorgian(fighter.Fields.RcvdCall))
			{
				score = POINTS_4L;
				is4L = true;
				fighter.Diagnosis.Add(ActionDiagnose.Create("Georgia (4L)"));
			}
			else if (this.fighter_cty.IsSameContinent(ctyEntity))
			{
				score = POINTS_SAME_CONTINENT;
				fighter.Diagnosis.Add(ActionDiagnose.Create(string.Format("Country '{0}/{1}'", ctyEntity.Country, ctyEntity.Continent)));
			}
			else
			{
				score = POINTS_ANOTHER_CONTINENT;
				fighter.Diagnosis.Add(ActionDiagnose.Create(string.Format("Country '{0}/{1}'", ctyEntity.Country, ctyEntity.Continent)));
			}
			//
			// Calculating the multiplicity.
			//
			DefaultMultEntry mn = new DefaultMultEntry(ctyEntity.Country);
			// A QSO can add at most three mults: country, WPX prefix and, for Georgian stations,
			// the callsign itself.
			if (base.DiscoverMult(mn))
			{
				mult++;
				fighter.Diagnosis.Add(ActionDiagnose.Create(string.Format("New country '{0}'", mn.Name)));
			}
			string rcvdPrefix = WPX.GetPrefix(fighter.Fields.RcvdCall);
			if (!string.IsNullOrEmpty(rcvdPrefix))
			{
				mn = new DefaultMultEntry(rcvdPrefix);
				if (base.DiscoverMult(mn))
				{
					mult++;
					fighter.Diagnosis.Add(ActionDiagnose.Create(string.Format("New WPX prefix '{0}'", mn.Name)));
				}
			}
			else
			{
				// A missing prefix is only noted; the QSO keeps its score and any country mult.
				fighter.Diagnosis.Add(ActionDiagnose.Create(string.Format("Undefined WPX prefix for '{0}'", fighter.Fields.RcvdCall)));
			}
			if (is4L)
			{
				mn = new DefaultMultEntry(fighter.Fields.RcvdCall);
				if (base.DiscoverMult(mn))
				{
					mult++;
					fighter.Diagnosis.Add(ActionDiagnose.Create(string.Format("New Georgian station '{0}'", mn.Name)));
				}
			}
			// With the defaults, a first QSO with a Georgian station from another country could
			// carry score 8 and mult 3.
			fighter.ActionArgs.Score = score;
			fighter.ActionArgs.Mult = mult;
		}

		#endregion

		/// <summary>
		/// Is callsign is Georgian.
		/// </summary>
		public static bool isGeorgian(string callsign)
		{
			// Both referees and the report grouping use this test, so changing it changes scoring
			// and grouping together.
			return Countries.IsArea(callsign, Area.Georgia);
		}
	}
}
