using System;

using ZENTALIO.Core.Action;

namespace ZENTALIO.AddIn.FenvaNor {

	public class ActionFactory : DefaultActionFactory {

		protected override Type GetParserType() {
			return typeof(Parser);
		}

		protected override Type GetRefereeType() {
			return typeof(Referee);
		}

		/// <summary>
		/// Totals use the coded-number kind, matching the listener-log factory.
		/// </summary>
		public override void PrepareTotal( IActionBoxTotal total) {
			total.Kind = TotalKindEnum.Multiplication;
		}
	}
}
