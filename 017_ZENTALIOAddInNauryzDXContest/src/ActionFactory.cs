using System;
using ZENTALIO.Core;
using ZENTALIO.Core.Action;

namespace ZENTALIO.AddIn.NauryzDXContest {

	public class ActionFactory : DefaultActionFactory {

		protected override Type GetRefereeType() {
			return typeof(Referee);
		}

		protected override void PrepareParser(ICabrilloParser parser) {
			// Exchange fields are read without separators between their parts.
			parser.CabrilloOptions.ExchFormat = CabrilloExchFormatEnum.RstExch;
		}

		public override void PrepareTotal(IActionBoxTotal total) {
			// Multipliers are totalled per band, matching the per-band multiplier keys.
			total.Kind = TotalKindEnum.Multiplication;
		}
	}
}
