using System;

using ZENTALIO.Core.Action;
using ZENTALIO.Core.Action.Utils;
using ZENTALIO.Core.Diagnostics;
using ZENTALIO.Core.Refbook.RussiaRegion;
using ZENTALIO.Core.Utils;

namespace ZENTALIO.AddIn.PartisanRadio10
{
	/// <summary>
	/// Судья (рефери).
	/// Перед началом проверки, диспетчер вызывает метод IReferee.BeforeFight(),
	/// что позволяет достаточно посчитать/проинициализировать данные, один раз.
	/// Затем, диспетчер вызывает IReferee.Evaluate() для проверяемого контакта.
	/// После проверки, перед выдачей отчета по проверке, IReferee.AfterFight() метод вызывается.
	/// </summary>
	public class Referee : DefaultReferee
	{
		/// <summary>
		/// Defaults apply until BeforeFight copies the dialog values; they stay if the site params
		/// are not this add-in's ActionParams.
		/// </summary>
		private int CHANGE_BAND_COUNT = ActionParams.Default_ChangeBandCount;
		private int POINTS_CW = ActionParams.Default_PointsCW;
		private int POINTS_SSB = ActionParams.Default_PointsSSB;
		private int MULTIPLIER = ActionParams.Default_Multiplier;

		private ChangeBandCounter bandCounter;

		/* IReferee interface */
		public override void BeforeFight(IActionBox fighterActionBox)
		{
			/* параметры проверки из формы диалога общего вида */
			{
				var actionParams = this.Site.ActionParams as ActionParams;
				if (actionParams != null)
				{
					CHANGE_BAND_COUNT = actionParams.ChangeBandCount;
					POINTS_CW = actionParams.PointsCW;
					POINTS_SSB = actionParams.PointsSSB;
					MULTIPLIER = actionParams.Multiplier;
				}
			}
		}

		/* IReferee interface */
		public override void BeforeProcessingFighter(IQSO fighter)
		{
			// The counter is created once and never reset, so the count keeps growing across every
			// QSO seen by this referee.
			if (bandCounter == null) bandCounter = new ChangeBandCounter();

			// Counts switches between consecutive QSOs in log order, so this must run before
			// Evaluate reads the count.
			bandCounter.UpdateBand(fighter); /* подсчитывать переключения Band, далее по ним контроль на проверку */
		}

		/* IReferee interface */
		public override void Evaluate(IQSO fighter, IQSO partner)
		{
			/* номер раунда из attribNumber */
			int roundNumber = GetRoundNumber(fighter);

			/* проверка, что номер раунда существует */
			if (DiscoverRoundViolation(fighter, roundNumber)) return;

			/* неверный Band в QSO */
			if (DiscoverBandViolation(fighter)) return;

			/* ограничения на смену Band */
			if (bandCounter != null && bandCounter.Count > CHANGE_BAND_COUNT)
			{
				// Once the count passes the limit, every later QSO evaluated is rejected, not only
				// the one that crossed it.
				fighter.Diagnosis.Add(ActionDiagnose.Create(string.Format("Limit of Band change ({0}) is exceeded", CHANGE_BAND_COUNT)));
				fighter.ActionArgs.Approved = false;

				return;
			}

			/* дубликаты QSO по каждому Band,Mode и Call */
			var qsoLikeEntry = new CallBandModeSingularityEntry(fighter.Fields.RcvdCall, fighter.Fields.Band, fighter.Fields.Mode);
			// The duplicate check runs before scoring, so a repeat of the same call, band and mode
			// earns no points or multipliers.
			if (DiscoverDuplicate(fighter, qsoLikeEntry)) return;

			/* взвешивание(баллы) по типу Mode */
			int score = 0;
			int mult = 0;
			// Any mode other than CW, including an empty one, is scored at the phone rate.
			if (fighter.Fields.Mode.Equals("CW", StringComparison.OrdinalIgnoreCase)) /* Telegraph */
			{
				score = POINTS_CW;
				fighter.Diagnosis.Add(ActionDiagnose.Create(string.Format("CW(+{0})", POINTS_CW)));
			}
			else /* Phone */
			{
				score = POINTS_SSB;
				fighter.Diagnosis.Add(ActionDiagnose.Create(string.Format("SSB(+{0})", POINTS_SSB)));
			}

			/* взвешивание(баллы) по множителям регионов */
			{
				IRegionEntity entity = Region.GetEntityWithCheck(fighter.Fields.RcvdCall);
				if (entity != null)
				{
					var multEntry = new NameBandMultEntry(entity.Name, fighter.Fields.Band);
					// A region counts once per band; the same region on another band is a new
					// multiplier.
					if (DiscoverMult(multEntry)) /* ищем уникальные множители-регионы */
					{
						mult += MULTIPLIER;
						fighter.Diagnosis.Add(ActionDiagnose.Create(string.Format("Russia '{0}' band {1} (mult +{2})", multEntry.Name, multEntry.Band.CaptionMHz, MULTIPLIER)));
					}
				}
			}

			/* взвешивание(баллы) по множителям партизан */
			{
				// Region and partisan multipliers are independent, so one QSO can add up to twice
				// MULTIPLIER.
				if (isPartisan(fighter.Fields.RcvdExch))
				{
					var multEntry = new NameBandMultEntry(getNormalizedExch(fighter.Fields.RcvdExch), fighter.Fields.Band);
					if (DiscoverMult(multEntry)) /* ищем уникальные множители-партизаны */
					{
						mult += MULTIPLIER;
						fighter.Diagnosis.Add(ActionDiagnose.Create(string.Format("Partizan '{0}' band {1} (mult +{2})", fighter.Fields.RcvdExch, multEntry.Band.CaptionMHz, MULTIPLIER)));
					}
				}
			}

			/* взвешивание(баллы) */
			fighter.ActionArgs.Score = score;
			fighter.ActionArgs.Mult = mult;
		}

		private bool isPartisan(string value)
		{
			// A partisan code starts with two letters; shorter or digit-led exchanges are plain
			// serials.
			return value.Length >= 2 && char.IsLetter(value, 0) && char.IsLetter(value, 1);
		}
		private string getNormalizedExch(string value)
		{
			// Leading zeros after the prefix are dropped so that, for example, AB007 and AB7 count
			// as the same multiplier.
			if (value.Length > 2) return value.Substring(0, 2) + StrUtils.TrimLeadingZeros(value.Substring(2));
			return value;
		}
	}
}
