/*
 * Plugs a custom referee, a multiplicative total and a report grouping into the default action
 * framework. BeforeFight caches the log owner's CTY entity, its Russia flag and the "epc_ru" note
 * file, and Evaluate reads them for each QSO, so BeforeFight must run first. Evaluate scores each
 * QSO by how the two stations' countries and continents relate, doubles the score on 160m, and
 * counts up to three new multipliers per QSO. The report groups members as Russia, by district, or
 * World.
 */
using System;
using ZENTALIO.Core;
using ZENTALIO.Core.Action;

using ZENTALIO.Core.Utils;
using ZENTALIO.Core.Action.Utils;
using ZENTALIO.Core.Refbook.CTY;
using ZENTALIO.Core.Action.Reporting;
using ZENTALIO.Core.Diagnostics;
using ZENTALIO.Core.Refbook.RussiaRegion;

namespace ZENTALIO.AddIn.WELSAVO
{
	public class ActionFactory : DefaultActionFactory
	{
		protected override Type GetRefereeType()
		{
			return typeof (Referee);
		}

		/// <summary>
		/// Evaluate sets a Score and a Mult on each QSO, and the total is set to combine them by
		/// multiplication.
		/// </summary>
		public override void PrepareTotal(IActionBoxTotal total)
		{
			total.Kind = TotalKindEnum.Multiplication;
		}

		protected override Type GetReportScoresType()
		{
			return typeof (ReportScores);
		}

	}

	class ReportScores : DefaultReportScores
	{
		protected override Type GetCustomGroupConditionType()
		{
			return typeof (CustomGroupCondition);
		}
	}

	class Referee : DefaultReferee
	{
		/// <summary>
		/// Set in BeforeFight from the owner's callsign; it stays null when CTY has no entry for
		/// that callsign.
		/// </summary>
		ICtyEntity fighter_cty;
		private bool fighter_is_Russia;
		private IActionNoteFile epc_ru;

		public override void BeforeFight(IActionBox actionBox)
		{
			base.BeforeFight(actionBox);

			epc_ru = Site.Utils.GetNoteFile("epc_ru");

			fighter_cty = CTY.GetEntity(actionBox.Callsign);
			fighter_is_Russia = Countries.IsArea(fighter_cty, Area.Russia);

		}

		public override void Evaluate(IQSO fighter, IQSO partner)
		{
			// Round, band and duplicate checks run before any scoring, and a QSO that fails one
			// returns with no Score or Mult set.
			if (DiscoverRoundViolation(fighter)) return;
			if (DiscoverBandViolation(fighter)) return;

			// The duplicate key is received call plus band, so the same station worked on another
			// band is not a duplicate.
			CallBandSingularityEntry singularityEntry = new CallBandSingularityEntry(
				fighter.Fields.RcvdCall, fighter.Fields.Band);

			if (DiscoverDuplicate(fighter, singularityEntry)) return;

			// When the owner's own CTY entry is unknown, every QSO gets only this diagnosis and no
			// score.
			if (fighter_cty == null)
			{
				fighter.Diagnosis.Add(ActionDiagnose.Create(String.Format("CTY entry unknown for callsign '{0}'",
				                                            fighter.Owner.Callsign)));
				return;
			}

			var cty = CTY.GetEntity(fighter.Fields.RcvdCall);

			if (cty == null)
			{
				fighter.Diagnosis.Add(ActionDiagnose.Create(String.Format("CTY entry unknown for callsign '{0}'",
					fighter.Fields.RcvdCall)));
				return;
			}

			int point = 0;

			int mult = 0;

			var partnerIsRussia = Countries.IsArea(cty, Area.Russia);

			// When both stations are in Russia, a QSO on the same continent scores 1 and one on
			// another continent scores 2.
			if (fighter_is_Russia && partnerIsRussia)
			{
				if (fighter_cty.IsSameContinent(cty))
					point = 1;
				else
				{
					point = 2;
					fighter.Diagnosis.Add(ActionDiagnose.Create(String.Format("Continent '{0}'", cty.Continent)));
				}

			}
			else
			{
				// Otherwise, a callsign listed in epc_ru scores 4 wherever it is. Any other call
				// scores 1 in the same country, 2 on the same continent and 3 elsewhere.
				bool abonentIsSELMEZO = isSELMEZO(fighter.Fields.RcvdCall);

				if (abonentIsSELMEZO)
				{
					point = 4;
					fighter.Diagnosis.Add(ActionDiagnose.Create(String.Format("ECP RU Member '{0}'",
																fighter.Fields.RcvdCall)));

				}
				else
					// речь о любом другом абоненте
					if (fighter_cty.IsSameCountry(cty))
					point = 1;
				else if (fighter_cty.IsSameContinent(cty))
				{
					point = 2;
					fighter.Diagnosis.Add(ActionDiagnose.Create(String.Format("Country '{0}'",
																cty.Country)));
				}
				else
				{
					point = 3;
					fighter.Diagnosis.Add(ActionDiagnose.Create(String.Format("Continent '{0}'",
																cty.Continent)));
				}
			}


			// Doubling comes after the base points, so a 3-point QSO on 160m scores 6.
			if (Bands.IsBand(fighter.Fields.Band, CategoryBandEnum.MF160M))
			{
				point *= 2;
				fighter.Diagnosis.Add(ActionDiagnose.Create("Band 160m: Score*2"));
			}

			// Each multiplier is keyed by name and band, so the same country on two bands counts
			// twice. It counts only when DiscoverMult reports it.
			NameBandMultEntry multEntry = new NameBandMultEntry(cty.Country, fighter.Fields.Band);

			if (DiscoverMult(multEntry))
			{
				mult++;
				fighter.Diagnosis.Add(ActionDiagnose.Create(String.Format("Mult '{0}' band {1}",
					multEntry.Name, multEntry.Band.CaptionMHz)));
			}

			// For example, the exchange "AB12XY" gives "AB12". A null or empty exchange adds no
			// multiplier.
			string s_loc = getLoc(fighter.Fields.RcvdExch);

			if (!String.IsNullOrEmpty( s_loc ))
			{
				multEntry = new NameBandMultEntry(s_loc, fighter.Fields.Band);

				if (DiscoverMult(multEntry))
				{
					mult++;
					fighter.Diagnosis.Add(ActionDiagnose.Create(String.Format("Mult '{0}' band {1}",
						multEntry.Name, multEntry.Band.CaptionMHz)));
				}
			}

			IRegionEntity regionEntity = Region.GetEntityWithCheck( fighter.Fields.RcvdCall );
			if (regionEntity != null)
			{
				multEntry = new NameBandMultEntry(regionEntity.Name, fighter.Fields.Band);

				if (DiscoverMult(multEntry))
				{
					mult++;
					fighter.Diagnosis.Add(ActionDiagnose.Create(String.Format("Mult '{0}' band {1}",
						multEntry.Name, multEntry.Band.CaptionMHz)));
				}
			}

			fighter.ActionArgs.Score = point;
			fighter.ActionArgs.Mult = mult;
		}

		/// <summary>
		/// Exchanges of four characters or fewer, and null, are returned unchanged.
		/// </summary>
		private string getLoc( string exch )
		{
			if (exch != null && exch.Length > 4) // грубая проверка корректности поля QSO.RcvdExch
				return exch.Substring( 0, 4 );

			return exch;
		}

		/// <summary>
		/// Returns false when the note file could not be loaded.
		/// </summary>
		private bool isSELMEZO( string callsign )
		{
			return epc_ru != null && epc_ru.Contains( callsign );
		}
	}

	class CustomGroupCondition : IReportGroupCondition
	{
		/// <summary>
		/// A member with a region entity gets two group values, "RUSSIA" and its district name. Any
		/// other member gets "WORLD", and an item that is not a member gets null.
		/// </summary>
		public string[] GetValues(object item)
		{
			if (item is IReportMemberItem)
			{
				IRegionEntity regionEntity = Region.GetEntityWithCheck(((IReportMemberItem) item).Callsign);
				if (regionEntity != null)
					return new string[] {"RUSSIA", regionEntity.District.Name};

				return new string[] { "WORLD" };
			}

			return null;
		}

		/// <summary>
		/// Only the two fixed keys get a Russian caption, and district names pass through as they
		/// are.
		/// </summary>
		public string GetGroupCaption(string value)
		{
			
			if (value.Equals("RUSSIA")) return "Отдельный зачёт: RUSSIA";

			if (value.Equals("WORLD")) return "Отдельный зачёт: WORLD";

			return value;
		}
	}
}
