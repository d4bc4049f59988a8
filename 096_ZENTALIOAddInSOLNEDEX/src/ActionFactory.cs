using System;
using ZENTALIO.Core.Action;

namespace ZENTALIO.AddIn.SOLNEDEX
{
	public class ActionFactory : DefaultActionFactory
	{
		protected override Type GetRefereeType()
		{
			return typeof( Referee );
		}

		protected override void PrepareParser( ICabrilloParser parser )
		{
			// QSO lines carry RST and one exchange field each way.
			parser.CabrilloOptions.ExchFormat = CabrilloExchFormatEnum.RstExch;
		}

		public override void PrepareTotal( IActionBoxTotal total )
		{
			// The mults are added to the points.
			total.Kind = TotalKindEnum.Adding;
		}
	}
}
