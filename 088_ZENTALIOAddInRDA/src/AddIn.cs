using System;

using ZENTALIO.Core.Action;
using ZENTALIO.Core.Diagnostics;
using ZENTALIO.Core.Action.Utils;
using ZENTALIO.Core.Refbook.CTY;
using ZENTALIO.Core.Refbook;
using ZENTALIO.Core.Utils;

namespace ZENTALIO.AddIn.RDA
{
	public class ActionFactory : DefaultActionFactory
	{
		/// <summary>
		/// Override this method and new return type
		/// </summary>
		/// <returns></returns>
		override protected Type GetRefereeType()
		{
			return typeof(Referee);
		}

		override public void PrepareTotal(IActionBoxTotal total)
		{
			total.Kind = TotalKindEnum.Multiplication;
		}
	}

	public class Referee : DefaultReferee
	{
		private ICtyEntity fighter_cty;
		
		public override void BeforeFight(IActionBox actionBox)
		{
			base.BeforeFight(actionBox);
			
			// В самом начале получим сведения о позывном
			fighter_cty = CTY.GetEntity(actionBox.Callsign);
		}
	
		private bool isRussia(ICtyEntity cty)
		{
			return Countries.IsArea(cty, Area.Russia);
		}
	
		public override void Evaluate(IQSO fighter, IQSO partner)
		{
			// проверим раунд
			if( DiscoverRoundViolation( fighter ) )
				return;

			// проверим диапазон
			if( DiscoverBandViolation( fighter ) )
				return;

			// проверим дубликат, т.е. позывной/диапазон/моду должны быть уникальны
			ISingularityEntry sing = new CallBandModeSingularityEntry(fighter.Fields.RcvdCall, fighter.Fields.Band, fighter.Fields.Mode);
			// Duplicates are keyed on received call, band and mode, so the same call on another
			// mode still counts.
			if (DiscoverDuplicate(fighter, sing))
				return;

			int score = 0;
			int mult = 0;

			// подстраховка, чтобы не было ошибки null
			if (fighter_cty == null)
			{
				fighter.Diagnosis.Add(
					ActionDiagnose.Create(
					String.Format(
					"CTY entry unknown for callsign '{0}'",
					fighter.Owner.Callsign
					)
					)
					);
				return;
			}
			
			ICtyEntity partner_cty = CTY.GetEntity(fighter.Fields.RcvdCall);

			if (partner_cty == null)
			{
				fighter.Diagnosis.Add(
					ActionDiagnose.Create(
					String.Format(
					"CTY entry unknown for callsign '{0}'",
					fighter.Fields.RcvdCall
					)
					)
					);
				return;
			}
			
			// Проверим, что корреспондент русский
			bool partner_cty_isRussia = isRussia(partner_cty);

			// Если участник русский
			if (isRussia(fighter_cty))
			{
				// A partner whose group tag is C1C2 earns 10 points regardless of country or
				// continent; the check needs the partner's own log, so a null partner falls
				// through to the country rules.
				if (partner != null && partner.Owner.Environment.GroupTag.Equals("C1C2", StringComparison.OrdinalIgnoreCase))
				{
					score = 10;
				}
				else
				{
					if (partner_cty_isRussia)
					{
						// Если на одном континенте
						if (fighter_cty.Continent.Equals(partner_cty.Continent, StringComparison.OrdinalIgnoreCase))
						{
							score = 1;
						}
						else
						{
							score = 2;
						}
					}
					// Если иностранная
					else
					{
						// Если на одном континенте, т.е. в Европе
						if (fighter_cty.Continent.Equals(partner_cty.Continent, StringComparison.OrdinalIgnoreCase))
						{
							score = 3;
						}
						// На разных континентах
						else
						{
							score = 5;
						}
					}
				}

				// Если корреспондент русский, то множитель считается по названию RDA
				if (partner_cty_isRussia)
				{
					// считаем множитель "мастер"
					NameBandMultEntry mult_entry = new NameBandMultEntry(fighter.Fields.RcvdExch, Band.Empty);
					if (DiscoverMult(mult_entry))
					{
						mult = 1; // +1 mult
						fighter.Diagnosis.Add(
							ActionDiagnose.Create(String.Format(
							"RDA '{0}' (mult +1)",
							mult_entry.Name
							)
							)
							);
					}
				}
				// если корреспондент иностранный
				else
				{
					// считаем множитель "страна-диапазон"
					NameBandMultEntry mult_entry = new NameBandMultEntry(partner_cty.Country, fighter.Fields.Band);
					// For a foreign partner the multiplier key is country plus band, so the same
					// country worked on 7 and 14 MHz gives two multipliers.
					if (DiscoverMult(mult_entry))
					{
						mult = 1; // +1 mult
						fighter.Diagnosis.Add(
							ActionDiagnose.Create(
							String.Format(
							"DXCC '{0}' band {1} (mult +1)",
							mult_entry.Name,
							mult_entry.Band.CaptionMHz
							)
							)
							);
					}
				}

			}
			// Если участник иностранный
			else
			{
				// Foreign entrants score only contacts with Russian stations; any other contact
				// stays at 0 points but can still add a multiplier.
				if (partner_cty_isRussia)
				{
					score = 10;
				}

				// Foreign entrants always count the received exchange as an RDA multiplier with no
				// band, so each district counts once over all bands, even when the partner is not
				// Russian.
				NameBandMultEntry mult_entry = new NameBandMultEntry(fighter.Fields.RcvdExch, Band.Empty);
				if (DiscoverMult(mult_entry))
				{
					mult = 1; // +1 mult
					fighter.Diagnosis.Add(
						ActionDiagnose.Create(String.Format(
						"RDA '{0}' (mult +1)",
						mult_entry.Name
						)
						)
						);
				}
			}

			fighter.ActionArgs.Score = score;
			fighter.ActionArgs.Mult = mult;
		}
	}
}
