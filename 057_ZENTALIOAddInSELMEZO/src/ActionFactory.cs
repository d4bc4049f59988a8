using System;
using ZENTALIO.Core.Action;

namespace ZENTALIO.AddIn.SELMEZO
{
	public class ActionFactory :  DefaultActionFactory
	{
		protected override Type GetRefereeType() { return typeof(Referee); }
		public override void PrepareTotal(IActionBoxTotal total) 
		{
			// The points are multiplied by the mults.
			total.Kind = TotalKindEnum.Multiplication;
		}
	}
}
