/*
 * Sets up SWL scoring with SWLReferee and RST-plus-exchange Cabrillo parsing; totals add rather
 * than multiply, since SWLReferee always reports zero multipliers.
 */
using System;
using ZENTALIO.Core.Action;
using ZENTALIO.Core.Action.SWL;

namespace ZENTALIO.AddIn.AtamanCup
{
	public class SWLActionFactory : DefaultSWLActionFactory
	{
		protected override Type GetRefereeType()
		{
			return typeof(SWLReferee);
		}

		protected override void PrepareParser(ICabrilloParser parser)
		{
			// QSO lines carry RST and one exchange field each way.
			parser.CabrilloOptions.ExchFormat = CabrilloExchFormatEnum.RstExch;
		}

		public override void PrepareTotal(IActionBoxTotal total)
		{
			total.Kind = TotalKindEnum.Adding;
		}
	}
}
