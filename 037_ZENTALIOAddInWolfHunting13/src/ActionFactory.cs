/*
 * Plugs this contest's own parser, referee and report-group condition into the default action
 * factory. It reads QSO lines as RST plus one exchange field each way, and sets the total kind to
 * multiplication.
 */
using System;
using ZENTALIO.Core.Action;

namespace ZENTALIO.AddIn.WolfHunting13
{
	public class ActionFactory : DefaultActionFactory
	{
		/// <summary>
		/// QSO lines carry RST and one exchange field each way.
		/// </summary>
		protected override void PrepareParser(ICabrilloParser parser)
		{
			parser.CabrilloOptions.ExchFormat = CabrilloExchFormatEnum.RstExch;
		}

		protected override Type GetParserType()
		{
			return typeof(Parser);
		}

		protected override Type GetRefereeType()
		{
			return typeof(Referee);
		}

		public override void PrepareTotal(IActionBoxTotal total)
		{
			total.Kind = TotalKindEnum.Multiplication;
		}

		protected override Type GetCustomGroupConditionType()
		{
			return typeof(CustomGroupCondition);
		}
	}
}
