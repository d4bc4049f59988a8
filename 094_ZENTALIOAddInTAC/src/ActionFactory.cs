/*
 * Plugs this add-in's Parser and Referee into the default action factory and makes each log's
 * total the multiplication of points and multipliers.
 */
using System;
using ZENTALIO.Core.Action;
using CALLLOG = ZENTALIO.Core.Diagnostics.ActionDiagnose;

namespace ZENTALIO.AddIn.TAC
{
	public class ActionFactory : DefaultActionFactory
	{
		protected override Type GetParserType()
		{
			return typeof(Parser);
		}

		protected override Type GetRefereeType()
		{
			return typeof(Referee);
		}

		/// <summary>
		/// The points are multiplied by the mults.
		/// </summary>
		public override void PrepareTotal(IActionBoxTotal total)
		{
			total.Kind = TotalKindEnum.Multiplication;
		}
	}
}
