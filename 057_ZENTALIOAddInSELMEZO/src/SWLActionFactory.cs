/*
 * Wires the listener contest to SWLReferee and makes totals add mults to points rather than
 * multiply them.
 */
using System;
using ZENTALIO.Core.Action;
using ZENTALIO.Core.Action.SWL;

namespace ZENTALIO.AddIn.SELMEZO
{
	public class SWLActionFactory : DefaultSWLActionFactory
	{
		protected override Type GetRefereeType() { return typeof(SWLReferee); }
		public override void PrepareTotal(IActionBoxTotal total) 
		{
			// The mults are added to the points.
			total.Kind = TotalKindEnum.Adding;
		}
	}
}
