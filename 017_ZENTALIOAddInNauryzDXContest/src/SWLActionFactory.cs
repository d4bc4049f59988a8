/*
 * Sets up listener-log scoring by plugging in SWLReferee and making the total the points
 * multiplied by mults.
 */
using System;
using ZENTALIO.Core.Action;
using ZENTALIO.Core.Action.SWL;

namespace ZENTALIO.AddIn.NauryzDXContest {

	public class SWLActionFactory : DefaultSWLActionFactory {

		protected override Type GetRefereeType() {
			return typeof(SWLReferee);
		}

		public override void PrepareTotal(IActionBoxTotal total) {
			// The points are multiplied by the mults.
			total.Kind = TotalKindEnum.Multiplication;
		}
	}
}
