using System;

using ZENTALIO.Core;
using ZENTALIO.Core.Action;

namespace ZENTALIO.AddIn.PartisanRadio10
{
	/// <summary>
	/// Фабрика контестов/проверок 
	/// </summary>
	public class ActionFactory : DefaultActionFactory
	{
		protected override Type GetRefereeType() { return typeof(Referee); }

		public override void PrepareTotal(IActionBoxTotal total)
		{
			// The total is reported in the score-with-multiplier form, combining the Score and
			// Mult set per QSO.
			total.Kind = TotalKindEnum.Multiplication;
		}

		protected override Type GetCustomGroupConditionType() { return typeof(CustomGroupCondition); }
	}
}
