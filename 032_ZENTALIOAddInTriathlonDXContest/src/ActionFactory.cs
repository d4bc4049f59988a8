using System;
using ZENTALIO.Core.Action;

namespace ZENTALIO.AddIn.TriathlonDXContest {
	/// <summary>
	/// Plugs the Referee scoring rules into the default action pipeline and sets how logs are
	/// parsed and totalled.
	/// </summary>
	public class ActionFactory : DefaultActionFactory {
		protected override Type GetRefereeType() { return typeof(Referee); }
		protected override void PrepareParser(ICabrilloParser parser) {
			// QSO lines carry RST and two exchange fields each way.
			parser.CabrilloOptions.ExchFormat = CabrilloExchFormatEnum.RstExchExch2;
		}
		public override void PrepareTotal(IActionBoxTotal total) {
			total.Kind = TotalKindEnum.Multiplication;
		}
	}
}
