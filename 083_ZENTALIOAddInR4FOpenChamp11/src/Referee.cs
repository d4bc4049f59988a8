/*
 * Scores each QSO in a log. Evaluate stops at a round violation, at a mode change against the QSO
 * just before it, and at a call/band/mode/round duplicate. Otherwise it gives 2 points to stations
 * that isR4F accepts and 1 to the rest. A two-letter suffix in the received exchange is taken as a
 * region, which is a multiplier once per round. AfterProcessingQSO stores each QSO in PrevPartner,
 * so the next Evaluate compares against it.
 */
using System.Collections.Generic;
using ZENTALIO.Core.Action;
using ZENTALIO.Core.Action.Utils;
using ZENTALIO.Core.Diagnostics;
using ZENTALIO.Core.Refbook;

namespace ZENTALIO.AddIn.R4FOpenChamp11
{
	public class Referee : DefaultReferee
	{
		const int POINTS_R4F = 2;
		const int POINTS_OTHER = 1;

		/// <summary>
		/// Filled on first use by r4f_regions; maps two-letter district codes to district names.
		/// </summary>
		static Dictionary<string, string> m_r4f_regions;

		/// <summary>
		/// Call, mode and round of the last QSO given to AfterProcessingQSO; one per Referee
		/// instance.
		/// </summary>
		PrevPartner prevPartner = new PrevPartner();

		public override void AfterProcessingQSO(IQSO fighter)
		{
			base.AfterProcessingQSO(fighter);

			// Stored after base processing, so the next Evaluate sees this QSO as its predecessor.
			prevPartner.AssignFrom(fighter, GetRoundNumber(fighter));
		}

		public override void Evaluate(IQSO fighter, IQSO partner)
		{
			int round = GetRoundNumber(fighter);

			// выявление маркера нарушения
			if (DiscoverRoundViolation(fighter, round)) return;

			// Same received call and same round as the previous QSO, but a different mode, is
			// rejected without score. For example, X on CW in round 1 followed by X on SSB in
			// round 1. The same call in a later round passes.
			if (prevPartner.IsModeJump(fighter, round))
			{
				fighter.Diagnosis.Add(ActionDiagnose.Create(string.Format("Duplicate [QSO {0}]. Illegal mode change.", fighter.Index - 1)));
				fighter.ActionArgs.Approved = false;
				return;
			}

			// The key includes the round, so a call may be worked again on the same band and mode
			// in a later round.
			var entry = new CallBandModeRoundSingularityEntry(fighter.Fields.RcvdCall, fighter.Fields.Band, fighter.Fields.Mode, round);
			// выявление дубликата
			if (DiscoverDuplicate(fighter, entry)) return;

			decimal score = 0;
			decimal mult = 0;

			if (isR4F(fighter.Fields.RcvdCall))
				score = POINTS_R4F;
			else
				score = POINTS_OTHER;

			string region = getRegion(fighter.Fields.RcvdExch);
			if (!string.IsNullOrEmpty(region))
			{
				// Region plus round is the key, so each region counts once per round; a repeat
				// leaves mult at 0.
				NameRoundMultEntry multEntry = new NameRoundMultEntry(region, round);
				// выявляем мультипликатор области
				if (DiscoverMult(multEntry))
				{
					mult = 1;
					string district;
					// The table lookup only picks the diagnostic wording; any two-letter suffix,
					// listed or not, earns the mult.
					if (tryGetR4FDistrict(region, out district))
						fighter.Diagnosis.Add(ActionDiagnose.Create(string.Format("R4F region '{0}' ({1}) round {2} (mult+1)", multEntry.Name, district, multEntry.Round)));
					else
						fighter.Diagnosis.Add(ActionDiagnose.Create(string.Format("Region '{0}' round {1} (mult+1)", multEntry.Name, multEntry.Round)));
				}
			}

			fighter.ActionArgs.Score = score;
			fighter.ActionArgs.Mult = mult;
		}

		#region support methods

		internal static bool isR4F(string callsign)
		{
			return ZENTALIO.Core.Refbook.RussiaRegion.Regions.IsRegion(callsign, ZENTALIO.Core.Refbook.RussiaRegion.RUS.Пензенская_область);
		}

		/// <summary>
		/// Returns the last two characters in upper case when both are letters and the value is
		/// longer than 2. For example, "P58PP" gives "PP", while "59" or "P5" gives an empty
		/// string, so there is no mult.
		/// </summary>
		string getRegion(string value)
		{
			// eg P58PP
			if (value.Length > 2 && char.IsLetter(value, value.Length - 2) && char.IsLetter(value, value.Length - 1))
				return value.Substring(value.Length - 2).ToUpper();
			return string.Empty;
		}

		static Dictionary<string, string> r4f_regions
		{
			get
			{
				if (m_r4f_regions == null)
				{
					m_r4f_regions = new Dictionary<string, string>(30);
					m_r4f_regions.Add("BM", "Башмаковский");
					m_r4f_regions.Add("KK", "Камешкирский");
					m_r4f_regions.Add("NL", "Нижнеломовский");
					m_r4f_regions.Add("SS", "Спасский");
					m_r4f_regions.Add("KO", "Колышлейский");
					m_r4f_regions.Add("NK", "Никольский");
					m_r4f_regions.Add("BE", "Бековский");
					m_r4f_regions.Add("KN", "Кондольский");
					m_r4f_regions.Add("PA", "Пачелмский");
					m_r4f_regions.Add("BL", "Белинский");
					m_r4f_regions.Add("KZ", "Кузнецкий");
					m_r4f_regions.Add("PZ", "Пензенский");
					m_r4f_regions.Add("BS", "Бессоновский");
					m_r4f_regions.Add("LO", "Лопатинский");
					m_r4f_regions.Add("PE", "г.Пенза");
					m_r4f_regions.Add("WA", "Вадинский");
					m_r4f_regions.Add("LU", "Лунинский");
					m_r4f_regions.Add("SD", "Сердобский");
					m_r4f_regions.Add("GD", "Городищенский");
					m_r4f_regions.Add("MS", "Малосердобинский");
					m_r4f_regions.Add("SB", "Сосновоборский");
					m_r4f_regions.Add("ZM", "Земетчинский");
					m_r4f_regions.Add("MK", "Мокшанский");
					m_r4f_regions.Add("TM", "Тамалинский");
					m_r4f_regions.Add("IS", "Иссинский");
					m_r4f_regions.Add("NA", "Наровчатский");
					m_r4f_regions.Add("SE", "Шемышейский");
					m_r4f_regions.Add("KA", "Каменский");
					m_r4f_regions.Add("NW", "Неверкинский");
				}
				return m_r4f_regions;
			}
		}

		/// <summary>
		/// Upper-cases the code before lookup; a null or empty value gives false and an empty name.
		/// </summary>
		bool tryGetR4FDistrict(string value, out string name)
		{
			string district;
			if (!string.IsNullOrEmpty(value) && r4f_regions.TryGetValue(value.ToUpper(), out district))
			{
				name = district;
				return true;
			}
			name = string.Empty;
			return false;
		}

		#endregion
	}

	/// <summary>
	/// Starts with an empty call and mode and round 0.
	/// </summary>
	class PrevPartner
	{
		string callsign = string.Empty;
		string mode = string.Empty;
		public int round = 0;

		public void AssignFrom(IQSO fighter, int round)
		{
			callsign = fighter.Fields.RcvdCall;
			mode = fighter.Fields.Mode;
			this.round = round;
		}

		/// <summary>
		/// True only when call and round equal the stored ones and the mode differs; string.Equals
		/// here compares ordinally and case-sensitively.
		/// </summary>
		public bool IsModeJump(IQSO fighter, int round)
		{
			return string.Equals(callsign, fighter.Fields.RcvdCall)
				&& this.round.Equals(round)
				&& !string.Equals(mode, fighter.Fields.Mode);
		}
	}
}
