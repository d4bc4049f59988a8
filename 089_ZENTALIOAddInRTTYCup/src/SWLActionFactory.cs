namespace ZENTALIO.AddIn.RTTYCup
{
	using System;
	using ZENTALIO.Core.Action;
	using ZENTALIO.Core.Action.SWL;

	/// <summary>
	/// SWL Action factory includes SWL referee to compare back QSOs.
	/// </summary>
	public class SWLActionFactory : DefaultSWLActionFactory
	{
		protected override Type GetRefereeType()
		{
			// Listener logs are judged by SWLReferee, which scores single and double catches
			// instead of distance.
			return typeof (SWLReferee);
		}

		public override void PrepareTotal(IActionBoxTotal total)
		{
			// The mults are added to the points.
			total.Kind = TotalKindEnum.Adding;
		}
	}
}
