/*
 * Scores each QSO after the round, band and duplicate checks. A contact whose received exchange
 * starts with W earns extra points and can count as a multiplier once per callsign, band and mode.
 * Static helpers that detect and normalize W exchanges are shared with the parser and the report
 * grouping.
 */
using System;
using ZENTALIO.Core.Action;
using ZENTALIO.Core.Action.Utils;
using ZENTALIO.Core.Diagnostics;
using ZENTALIO.Core.Utils;

namespace ZENTALIO.AddIn.WolfHunting13
{
	class Referee : DefaultReferee
	{
		static readonly int POINTS = 1;
		static readonly int POINTS_W = 3;
		static readonly int MULT = 1;

		public override void Evaluate(IQSO fighter, IQSO partner)
		{
			// определяем номер раунда
			int round = GetRoundNumber(fighter);

			// проверка раунда
			if (DiscoverRoundViolation(fighter, round)) return;

			// проверка диапазона
			if (DiscoverBandViolation(fighter)) return;

			// The duplicate key includes the round, so the same station can be worked again in
			// another round.
			var keyBase = new CallBandModeRoundSingularityEntry(fighter.Fields.RcvdCall, fighter.Fields.Band, fighter.Fields.Mode, round);

			// проверка дубля
			if (DiscoverDuplicate(fighter, keyBase)) return;

			// считаем очки
			int points = 0;
			int mult = 0;

			// For example, a received "w12" matches regardless of case and scores POINTS_W, which
			// is 3. Any other exchange scores 1 and never earns a multiplier.
			bool isW=IsW(fighter.Fields.RcvdExch);

			if (isW)
			{
				points = POINTS_W;
			}
			else
			{
				points =POINTS;
			}

			if (isW)
			{
				var baseMult = new NameBandModeMultEntry(fighter.Fields.RcvdCall, fighter.Fields.Band, fighter.Fields.Mode);
				if (DiscoverMult(baseMult))
				{
					mult = MULT;
					fighter.Diagnosis.Add(ActionDiagnose.Create(String.Format("Mult '{0}' band: {1} mode: {2}", baseMult.Name, baseMult.Band.CaptionMHz, baseMult.Mode)));
				}
			}

			fighter.ActionArgs.Score = points;
			fighter.ActionArgs.Mult = mult;
		}

		internal static bool IsW(string value)
		{
			return value.StartsWith("W", StringComparison.OrdinalIgnoreCase);
		}

		internal static string GetNormalizeExch(string value)
		{
			// The number after W loses its leading zeros: "W005" becomes "W5".
			if(value.StartsWith("W", StringComparison.OrdinalIgnoreCase) && value.Length>1)
			{
				string wnum = StrUtils.TrimLeadingZeros(value.Substring(1));
				return "W"+wnum;
			}
			return value;
		}
	}
}
