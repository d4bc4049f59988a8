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
			// Logs carry the YL exchange, which the referee reads back as RcvdExch.
			parser.CabrilloOptions.ExchFormat = CabrilloExchFormatEnum.RstExch;
		}


		public override void PrepareTotal(IActionBoxTotal total)
		{
			// Totals are broken down by section and band.
			total.Kind = TotalKindEnum.Multiplication;
		}
	}
}
