using System;
using ZENTALIO.Core.Action;
using ZENTALIO.Core.Configuration;
using ZENTALIO.Core.Modularity;

namespace ZENTALIO.AddIn.TriathlonDXContest {
	/// <summary>
	/// Plugs the Referee scoring rules into the default action pipeline and sets how logs are
	/// parsed and totalled.
	/// </summary>
	public class ActionFactory : DefaultActionFactory {
		protected override Type GetRefereeType() { return typeof(Referee); }
		protected override void PrepareParser(ICabrilloParser parser) {
			// Log lines are read with the Trio exchange format.
			parser.CabrilloOptions.ExchFormat = CabrilloExchFormatEnum.Trio;
		}
		public override void PrepareTotal(IActionBoxTotal total) {
			total.Kind = TotalKindEnum.MultAndScore;
		}
	}
}
