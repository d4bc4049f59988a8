using ZENTALIO.Core.Action;
using ZENTALIO.Core.Diagnostics;

namespace ZENTALIO.AddIn.TormeTra
{
	/// <summary>
	/// Class representing the action factory for the TormeTra action
	/// </summary>
	public class ActionFactory  : DefaultActionFactory 
	{
		/// <summary>
		/// Return the TormeTra action referee type
		/// </summary>
		/// <returns>Action referee type</returns>
		protected override System.Type GetRefereeType() 
		{
			return typeof(Referee);
		}

		/// <summary>
		/// Prepare the total functionality
		/// </summary>
		/// <param name="total">Action box total</param>
		public override void PrepareTotal(IActionBoxTotal total) 
		{
			// The mults are added to the points.
			total.Kind = TotalKindEnum.Adding;
		}
	}
}
