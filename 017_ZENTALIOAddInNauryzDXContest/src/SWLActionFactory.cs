using System;
using ZENTALIO.Core.Action;
using ZENTALIO.Core.Action.SWL;

namespace ZENTALIO.AddIn.NauryzDXContest {

	public class SWLActionFactory : DefaultSWLActionFactory {

		protected override Type GetRefereeType() {
			return typeof(SWLReferee);
		}

		public override void PrepareTotal(IActionBoxTotal total) {
			// Listener totals also count multipliers per band, as for contest logs.
			total.Kind = TotalKindEnum.Multiplication;
		}
	}
}
