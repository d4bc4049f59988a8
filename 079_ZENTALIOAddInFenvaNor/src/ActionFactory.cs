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
		/// The points are multiplied by the mults.
		/// </summary>
		public override void PrepareTotal( IActionBoxTotal total) {
			total.Kind = TotalKindEnum.Multiplication;
		}
	}
}
