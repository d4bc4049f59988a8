/*
 * Sets up a contest scorer: the factory names the referee type, reads Cabrillo exchanges as RST
 * plus two fields, and makes totals add up. Before scoring, the referee reads the first QSO's sent
 * exchange into two numbers, and each QSO then passes round, band and call/band/round duplicate
 * checks, earning 2 points and a multiplier equal to the digit distance between sent and received
 * exchanges.
 */
namespace ZENTALIO.AddIn.ArckR0
{
	using System;

	using ZENTALIO.Core.Action;
	using ZENTALIO.Core.Action.Utils;

	public class ActionFactory : DefaultActionFactory
	{
		protected override Type GetRefereeType()
		{
			return typeof(Referee);
		}

		protected override void PrepareParser(ICabrilloParser parser)
		{
			parser.CabrilloOptions.ExchFormat = CabrilloExchFormatEnum.RstExchExch2;
		}

		public override void PrepareTotal(IActionBoxTotal total)
		{
			total.Kind = TotalKindEnum.Adding;
		}
	}

	class Referee : DefaultReferee
	{
		public override void BeforeFight(IActionBox actionBox)
		{
			base.BeforeFight(actionBox);

			// With no QSOs, fighter_extra stays zero, so every multiplier is 0.
			if (actionBox.QSO.Count > 0)
				fighter_extra.Parse(actionBox.QSO[0].Fields.SentExch);
		}

		public override void Evaluate(IQSO fighter, IQSO partner)
		{
			int round = GetRoundNumber(fighter);
			if (DiscoverRoundViolation(fighter, round)) return;

			if (DiscoverBandViolation(fighter)) return;

			CallBandRoundSingularityEntry entry = new CallBandRoundSingularityEntry(fighter.Fields.RcvdCall, fighter.Fields.Band, round);
			if (DiscoverDuplicate(fighter, entry)) return;

			int score = 0;
			int mult = 0;

			score = 2;

			ExtraPoints rcvdExtra = new ExtraPoints(fighter.Fields.RcvdExch);
			// For example, sent "59" and received "31" give |5-3| + |9-1| = 10.
			mult = fighter_extra.GetPoints(rcvdExtra);

			fighter.ActionArgs.Score = score;
			fighter.ActionArgs.Mult = mult;
		}

		private ExtraPoints fighter_extra = new ExtraPoints();
	}

	class ExtraPoints
	{
		public ExtraPoints()
		{
		}

		public ExtraPoints(string value)
		{
			Parse(value);
		}

		public void Parse(string value)
		{
			// The first character is one value and the rest is the other; a failed parse keeps the
			// earlier values.
			if (string.IsNullOrEmpty(value) || value.Length < 2)
			{
				val1 = 0;
				val2 = 0;
				return;
			}

			int v1;
			int v2;

			if (int.TryParse(value.Substring(0, 1), out v1)
				&&
				int.TryParse(value.Substring(1), out v2))
			{
				val1 = v1;
				val2 = v2;
			}
		}

		public bool IsEmpty
		{
			// A zero in either part makes GetPoints return 0.
			get { return val1 == 0 || val2 == 0; }
		}

		public int Value1
		{
			get { return val1; }
		}

		public int Value2
		{
			get { return val2; }
		}


		public int GetPoints(ExtraPoints extraPoints)
		{
			if (IsEmpty || extraPoints == null || extraPoints.IsEmpty)
			{
				return 0;
			}
			return Math.Abs(Value1 - extraPoints.Value1) + Math.Abs(Value2 - extraPoints.Value2);
		}

		private int val1;
		private int val2;
	}
}
