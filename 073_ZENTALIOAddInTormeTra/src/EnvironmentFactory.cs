using ZENTALIO.Core.Action;

namespace ZENTALIO.AddIn.TormeTra
{
	/// <summary>
	/// Class representing the environment factory for the TormeTra action
	/// </summary>
	public class EnvironmentFactory : DefaultEnvironmentFactory
	{
		/// <summary>
		/// Returns the TormeTra action params type 
		/// </summary>
		/// <returns>Action params type</returns>
		protected override System.Type GetActionParamsType () 
		{
			// The base factory uses this type to create parameters, so the referee's cast to
			// ActionParams succeeds.
			return typeof(ActionParams);
		}
	}
}
