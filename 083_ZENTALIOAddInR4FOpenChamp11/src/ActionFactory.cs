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
			// The points are multiplied by the mults.
			total.Kind = TotalKindEnum.Multiplication;
		}

		protected override Type GetCustomGroupConditionType()
		{
			return typeof(CustomGroupCondition);
		}

		protected override void PrepareParser(ICabrilloParser parser)
		{
			// QSO lines carry RST and one exchange field each way.
			parser.CabrilloOptions.ExchFormat = CabrilloExchFormatEnum.RstExch;
		}
	}
}
