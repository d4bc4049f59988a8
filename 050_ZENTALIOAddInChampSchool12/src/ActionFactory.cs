/*
 * Configures the contest's action pipeline by overriding base factory hooks: it supplies the
 * referee and group-condition types, sets totals to adding mode, and selects the Cabrillo exchange
 * format.
 */
namespace ZENTALIO.AddIn.ChampSchool12 {
	public class ActionFactory : ZENTALIO.Core.Action.DefaultActionFactory {
		protected override System.Type GetRefereeType() {
			return typeof(Referee);
		}
		public override void PrepareTotal(ZENTALIO.Core.Action.IActionBoxTotal total) {
			total.Kind = ZENTALIO.Core.Action.TotalKindEnum.Adding;
		}
		protected override void PrepareParser(ZENTALIO.Core.Action.ICabrilloParser parser) {
			parser.CabrilloOptions.ExchFormat = ZENTALIO.Core.Action.CabrilloExchFormatEnum.RstExchExch2;
		}
		protected override System.Type GetCustomGroupConditionType() {
			return typeof(CustomGroupCondition);
		}
	}
}
