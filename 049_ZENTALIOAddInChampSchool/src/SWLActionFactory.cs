using System;
using ZENTALIO.Core.Action;
using ZENTALIO.Core.Action.SWL;

namespace ZENTALIO.AddIn.ChampSchool
{
	public class SWLActionFactory : DefaultSWLActionFactory
	{
		#region Protected methods

		protected override Type GetRefereeType()
		{
			return typeof(SWLReferee);
		}

		#endregion

		/// <summary>
		/// The mults are added to the points.
		/// </summary>
		public override void PrepareTotal(IActionBoxTotal total)
		{
			total.Kind = TotalKindEnum.Adding;
		}


	}
}
