using System;
using ZENTALIO.Core.Action;
using ZENTALIO.Core.Action.SWL;

namespace ZENTALIO.AddIn.GeorgiaContest
{
	/// <summary>
	/// Represent factory for SWL actions.
	/// </summary>
	public class SWLActionFactory : DefaultSWLActionFactory
	{
		/// <summary>
		/// <see cref="DefaultSWLActionFactory.GetRefereeType"/>
		/// </summary>
		protected override Type GetRefereeType()
		{
			// Listener logs use their own referee, with points per catch and a limit per station.
			return typeof(SWLReferee);
		}
		/// <summary>
		/// <see cref="DefaultSWLActionFactory.PrepareTotal"/>
		/// </summary>
		public override void PrepareTotal(IActionBoxTotal total)
		{
			// The points are multiplied by the mults.
			total.Kind = TotalKindEnum.Multiplication;
		}
	}
}
