using System;
using ZENTALIO.Core.Action;
using ZENTALIO.Core.Action.SWL;

namespace ZENTALIO.AddIn.AtamanCup
{
	/// <summary>
	/// Listener-log factory: pairs SWLReferee with the Ataman exchange format and total kind,
	/// matching the operator factory.
	/// </summary>
	public class SWLActionFactory : DefaultSWLActionFactory
	{
		protected override Type GetRefereeType()
		{
			return typeof(SWLReferee);
		}

		protected override void PrepareParser(ICabrilloParser parser)
		{
			// Exchanges must be parsed in the Ataman format so SentExch carries the Cossack marker
			// that SWLReferee tests.
			parser.CabrilloOptions.ExchFormat = CabrilloExchFormatEnum.RstExch;
		}

		public override void PrepareTotal(IActionBoxTotal total)
		{
			total.Kind = TotalKindEnum.Adding;
		}
	}
}
