using System;

using ZENTALIO.Core.Action;
using ZENTALIO.Core.Action.SWL;

namespace ZENTALIO.AddIn.FenvaNor {

	public class SWLActionFactory : DefaultSWLActionFactory {

		protected override Type GetRefereeType() {
			return typeof(SWLReferee);
		}

		/// <summary>
		/// The points are multiplied by the mults.
		/// </summary>
		public override void PrepareTotal( IActionBoxTotal total) {
			total.Kind = TotalKindEnum.Multiplication;
		}
	}
}
