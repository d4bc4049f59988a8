namespace ZENTALIO.Core.Action
{
	/// <summary>
	/// Marks the factories that a module's assembly supplies to a tournament; ActionActivator
	/// takes the first type of the assembly that implements the one asked for.
	/// </summary>
	public interface ITournamentFactory
	{
	}
}
