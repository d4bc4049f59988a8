using System;
using ZENTALIO.Core.Action;

namespace ZENTALIO.AddIn.SELMEZO
{
	public class ActionFactory :  DefaultActionFactory
	{
		protected override Type GetRefereeType() { return typeof(Referee); }
		public override void PrepareTotal(IActionBoxTotal total) 
		{
			// Totals for this contest use the double total kind.
			total.Kind = TotalKindEnum.Multiplication;
		}
	}
}
