/*
 * Supplies the default action factory with this add-in's Referee and CustomGroupCondition types,
 * and sets how the box total is combined.
 */
using System;
using ZENTALIO.Core;
using ZENTALIO.Core.Action;

namespace ZENTALIO.AddIn.R4FOpenTest
{
	public class ActionFactory : DefaultActionFactory
	{
		protected override Type GetRefereeType() => typeof(Referee);
		protected override Type GetCustomGroupConditionType() => typeof(CustomGroupCondition);

		public override void PrepareTotal(IActionBoxTotal total)
		{
			// The points are multiplied by the mults.
			total.Kind = TotalKindEnum.Multiplication;
		}
	}
}
