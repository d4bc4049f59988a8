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
			// The points are multiplied by the mults.
			total.Kind = TotalKindEnum.Multiplication;
		}

		protected override Type GetCustomGroupConditionType() { return typeof(CustomGroupCondition); }
	}
}
