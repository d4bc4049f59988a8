namespace ZENTALIO.Core.Action.EDI
{
	/// <summary>
	/// Settings of the EDI parser.
	/// </summary>
	public interface IEDIParserOptions : IParserOptions
	{
	}
}
