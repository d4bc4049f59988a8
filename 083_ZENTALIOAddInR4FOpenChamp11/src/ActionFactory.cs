using System;
using ZENTALIO.Core.Action;

namespace ZENTALIO.AddIn.R4FOpenChamp11
{
	public class ActionFactory : DefaultActionFactory
	{
		protected override Type GetRefereeType()
		{
			return typeof(Referee);
		}

		public override void PrepareTotal(IActionBoxTotal total)
		{
			// Totals are computed with multipliers, matching the Mult value set per contact.
			total.Kind = TotalKindEnum.Multiplication;
		}

		protected override Type GetCustomGroupConditionType()
		{
			return typeof(CustomGroupCondition);
		}

		protected override void PrepareParser(ICabrilloParser parser)
		{
			// Received exchanges are parsed as digits.
			parser.CabrilloOptions.ExchFormat = CabrilloExchFormatEnum.RstExch;
		}
	}
}
