/*
 * Plugs the contest's Referee into the default action pipeline, parses Cabrillo lines as RST plus
 * exchange, and combines totals by multiplication.
 */
using System;
using ZENTALIO.Core.Action;

namespace ZENTALIO.AddIn.AtamanCup
{
	public class ActionFactory : DefaultActionFactory
	{
		protected override Type GetRefereeType()
		{
			return typeof(Referee);
		}

		protected override void PrepareParser(ICabrilloParser parser)
		{
			parser.CabrilloOptions.ExchFormat = CabrilloExchFormatEnum.RstExch;
		}

		public override void PrepareTotal(IActionBoxTotal total)
		{
			total.Kind = TotalKindEnum.Multiplication;
		}
	}
}
