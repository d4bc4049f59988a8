namespace ZENTALIO.Core.Action
{
	/// <summary>
	/// Settings of a log parser; each format adds its own.
	/// </summary>
	public interface IParserOptions
	{
	}
}
