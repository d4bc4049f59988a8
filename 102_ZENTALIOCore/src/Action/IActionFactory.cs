namespace ZENTALIO.Core.Action
{
	/// <summary>
	/// The factory that checks and scores the participants' logs.
	/// </summary>
	public interface IActionFactory : ICustomActionFactory
	{
	}
}
