/*
 * Supplies the SWL referee and makes the total add mults to points, as the main factory does.
 */
using System;
using ZENTALIO.Core.Action.SWL;
using ZENTALIO.Core.Action;

namespace ZENTALIO.AddIn.SOLNEDEX
{
	public class SWLActionFactory : DefaultSWLActionFactory
	{
		protected override Type GetRefereeType()
		{
			return typeof( SWLReferee );
		}

		public override void PrepareTotal( IActionBoxTotal total )
		{
			total.Kind = TotalKindEnum.Adding;
		}

	}
}
