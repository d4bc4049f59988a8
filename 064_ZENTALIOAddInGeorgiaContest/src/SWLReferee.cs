using System;
using System.Collections;
using ZENTALIO.Core.Action;
using ZENTALIO.Core.Action.SWL;
using ZENTALIO.Core.Action.Utils;
using ZENTALIO.Core.Diagnostics;

using ZENTALIO.Core.Refbook.CTY;
using ZENTALIO.Core.Refbook.WPX;

namespace ZENTALIO.AddIn.GeorgiaContest
{
	/// <summary>
	/// Represent SWL referee.
	/// </summary>
	public class SWLReferee : DefaultSWLReferee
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
		/// Points for single catch.
		/// </summary>
		private int SINGLE_POINTS = 1;
		/// <summary>
		/// Points for double catch.
		/// </summary>
		private int DOUBLE_POINTS = 3;
		/// <summary>
		/// Maximum count of observes during research.
		/// </summary>
		private int MAX_OBSERVE_COUNT = 5;

		/// <summary>
		/// Watching agent about too many observes.
		/// </summary>
		private ObserveWatcher watcher;
		/// <summary>
		/// CTY entry, which will be used for score calculation.
		/// </summary>
		private ICtyEntity observer_cty;

		#region IActionReferee members

		/// <summary>
		/// <see cref="DefaultSWLReferee.BeforeFight"/>
		/// </summary>
		public override void BeforeFight(IActionBox actionBox)
		{
			base.BeforeFight(actionBox);
			ActionParams ap = this.Site.ActionParams as ActionParams;
			if (ap != null)
			{
				POINTS_SAME_COUNTRY = ap.PointsSameCountry;
				POINTS_SAME_CONTINENT = ap.PointsSameContinent;
				POINTS_ANOTHER_CONTINENT = ap.PointsAnotherContinent;
				POINTS_4L = ap.Points4L;
				SINGLE_POINTS = ap.SWLSinglePoints;
				DOUBLE_POINTS = ap.SWLDoublePoints;
			}
			// A fresh watcher per log, so the limit counts start again for each log.
			watcher = new ObserveWatcher(MAX_OBSERVE_COUNT);
			this.observer_cty = CTY.GetEntity(actionBox.Callsign);
		}
		/// <summary>
		/// <see cref="DefaultReferee.Evaluate"/>
		/// </summary>
		public override void Evaluate(IQSO observer, IQSO review)
		{
			int round = base.GetRoundNumber(observer);
			// The limit is checked before anything else. Each call is allowed five times per
			// round; the sixth and later are marked "Duplicate" and unapproved.
			if (watcher.IsViolation(observer.Fields.SentCall, round))
			{
				observer.Diagnosis.Add(ActionDiagnose.Create("Duplicate"));
				observer.ActionArgs.Approved = false;
				return;
			}
			// From here, rejected contacts get a diagnosis but keep their approval flag.
			if (this.observer_cty == null)
			{
				observer.Diagnosis.Add(ActionDiagnose.Create(string.Format("CTY entry unknown for callsign '{0}'", observer.Owner.Callsign)));
				return;
			}

			ICtyEntity ctyEntity = CTY.GetEntity(observer.Fields.SentCall);
			if (ctyEntity == null)
			{
				observer.Diagnosis.Add(ActionDiagnose.Create(string.Format("CTY entry unknown for callsign '{0}'", observer.Fields.SentCall)));
				return;
			}
			//
			// Calculating the score.
			//
			int score = 0;
			int mult = 0;
			bool is4L = false;
			// Base points come from the catch type and the location points are added on top.
			// Example: a double catch of a home station from another country gives 3 + 8 = 11.
			if (base.IsDoubleCatch(observer, review))
			{
				score = DOUBLE_POINTS;
				observer.Diagnosis.Add(ActionDiagnose.Create(string.Format("Double ({0}pts)", DOUBLE_POINTS)));
			}
			else
			{
				score = SINGLE_POINTS;
				observer.Diagnosis.Add(ActionDiagnose.Create(string.Format("Single ({0}pts)", SINGLE_POINTS)));
			}
			// Same order as the contact referee: same country wins over the home-station test.
			if (this.observer_cty.IsSameCountry(ctyEntity))
			{
				score += POINTS_SAME_COUNTRY;
				observer.Diagnosis.Add(ActionDiagnose.Create(string.Format("Same country '{0}'(+{1}pts)", ctyEntity.Country, POINTS_SAME_COUNTRY)));
			}
			else if (Referee.isGeorgian(observer.Fields.SentCall))
			{
				score += POINTS_4L;
				is4L = true;
				observer.Diagnosis.Add(ActionDiagnose.Create(string.Format("Georgia (+{0}pts)", POINTS_4L)));
			}
			else if (this.observer_cty.IsSameContinent(ctyEntity))
			{
				score += POINTS_SAME_CONTINENT;
				observer.Diagnosis.Add(ActionDiagnose.Create(string.Format("Country '{0}/{1}'(+{2}pts)", ctyEntity.Country, ctyEntity.Continent, POINTS_SAME_CONTINENT)));
			}
			else
			{
				score += POINTS_ANOTHER_CONTINENT;
				observer.Diagnosis.Add(ActionDiagnose.Create(string.Format("Country '{0}/{1}'(+{2}pts)", ctyEntity.Country, ctyEntity.Continent, POINTS_ANOTHER_CONTINENT)));
			}
			//
			// Calculating the multiplicity.
			//
			DefaultMultEntry mn = new DefaultMultEntry(ctyEntity.Country);
			if (base.DiscoverMult(mn))
			{
				mult++;
				observer.Diagnosis.Add(ActionDiagnose.Create(string.Format("Country '{0}'(+1 mult)", mn.Name)));
			}
			string sentPrefix = WPX.GetPrefix(observer.Fields.SentCall);
			if (!string.IsNullOrEmpty(sentPrefix))
			{
				mn = new DefaultMultEntry(sentPrefix);
				if (base.DiscoverMult(mn))
				{
					mult++;
					observer.Diagnosis.Add(ActionDiagnose.Create(string.Format("WPX prefix '{0}'(+1 mult)", mn.Name)));
				}
			}
			else
			{
				observer.Diagnosis.Add(ActionDiagnose.Create(string.Format("Undefined WPX prefix for '{0}'", observer.Fields.SentCall)));
			}
			if (is4L)
			{
				mn = new DefaultMultEntry(observer.Fields.SentCall);
				if (base.DiscoverMult(mn))
				{
					mult++;
					observer.Diagnosis.Add(ActionDiagnose.Create(string.Format("Georgian station '{0}'(+1 mult)", mn.Name)));
				}
			}
			observer.ActionArgs.Score = score;
			observer.ActionArgs.Mult = mult;
		}
		#endregion
	}

	/// <summary>
	/// Watcher about observes.
	/// </summary>
	internal class ObserveWatcher
	{
		/// <summary>
		/// Maximum count of obseves.
		/// </summary>
		private int maxObserveCount = 5;
		/// <summary>
		/// Internal observation registry.
		/// </summary>
		private Hashtable observes = new Hashtable();

		/// <summary>
		/// Constructor using properties.
		/// </summary>
		/// <param name="maxObserveCount">
		/// Maximum count of observes.
		/// </param>
		public ObserveWatcher(int maxObserveCount)
		{
			this.maxObserveCount = maxObserveCount;
		}
		/// <summary>
		/// Is callsign has exceeded observe limit during round.
		/// </summary>
		public bool IsViolation(string callsign, int round)
		{
			// Keyed on call and round, so the limit applies separately in each round.
			CallRoundSingularityEntry key = new CallRoundSingularityEntry(callsign, round);
			if (observes.Contains(key))
			{
				int count = (int)observes[key];
				// The count stops at the limit and does not grow after it is reached.
				if (count >= maxObserveCount)
				{
					return true;
				}
				else observes[key] = count + 1;
			}
			else
			{
				observes.Add(key, 1);
			}
			return false;
		}
	}
}
