namespace ZENTALIO.Core.Action.SWL
{
	/// <summary>
	/// The factory that checks and scores the listeners' (SWL) logs.
	/// </summary>
	public interface ISWLActionFactory : ICustomActionFactory
	{
	}
}
