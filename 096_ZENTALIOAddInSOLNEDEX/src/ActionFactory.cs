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
			// Logs are parsed with a serial-number exchange.
			parser.CabrilloOptions.ExchFormat = CabrilloExchFormatEnum.RstExch;
		}

		public override void PrepareTotal( IActionBoxTotal total )
		{
			// Totals are shown as a state counter.
			total.Kind = TotalKindEnum.Adding;
		}
	}
}
