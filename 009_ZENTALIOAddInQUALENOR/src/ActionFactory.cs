using System;

using ZENTALIO.Core.Action;
using ZENTALIO.Core.Action.Utils;

namespace ZENTALIO.AddIn.QUALENOR
{
	// Contest action factory
	public class ActionFactory : DefaultActionFactory
	{
		protected override Type GetRefereeType()
		{
			return typeof(Referee);
		}

		protected override void PrepareParser(ICabrilloParser parser)
		{
			// QSO lines carry RST and one exchange field each way.
			parser.CabrilloOptions.ExchFormat = CabrilloExchFormatEnum.RstExch;
		}


		public override void PrepareTotal(IActionBoxTotal total)
		{
			// The points are multiplied by the mults.
			total.Kind = TotalKindEnum.Multiplication;
		}
	}
}
