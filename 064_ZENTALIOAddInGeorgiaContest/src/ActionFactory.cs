using System;
using ZENTALIO.Core.Action;

namespace ZENTALIO.AddIn.GeorgiaContest
{
	/// <summary>
	/// Represent factory for actions.
	/// </summary>
	public class ActionFactory : DefaultActionFactory
	{
		/// <summary>
		/// <see cref="DefaultActionFactory.GetRefereeType"/>
		/// </summary>
		protected override Type GetRefereeType()
		{
			return typeof(Referee);
		}
		/// <summary>
		/// <see cref="DefaultActionFactory.PrepareTotal"/>
		/// </summary>
		public override void PrepareTotal(IActionBoxTotal total)
		{
			// The points are multiplied by the mults.
			total.Kind = TotalKindEnum.Multiplication;
		}
		/// <summary>
		/// <see cref="DefaultActionFactory.GetCustomGroupConditionType"/>
		/// </summary>
		protected override Type GetCustomGroupConditionType()
		{
			// Adds the report grouping that collects home stations under their own caption.
			return typeof(CustomGroupCondition);
		}
	}
}
