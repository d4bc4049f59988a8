namespace ZENTALIO.AddIn.RTTYCup
{
	using System;
	using ZENTALIO.Core.Action;
	using ZENTALIO.Core.Action.Utils;
	using ZENTALIO.Core.Utils;

	/// <summary>
	/// Provides RTTYCup specific ActionFactory implementation
	/// </summary>
	public class ActionFactory : DefaultActionFactory
	{					
		protected override Type GetRefereeType()
		{
			// Contacts are judged by this add-in's Referee for round, band, locator, band-change
			// and distance scoring.
			return typeof (Referee);
		}

		public override void PrepareTotal(IActionBoxTotal total)
		{
			// The mults are added to the points.
			total.Kind = TotalKindEnum.Adding;
		}
	}
}
