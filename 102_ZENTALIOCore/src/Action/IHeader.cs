/*
 * Log header fields, listed, tested for presence, and read singly or as several values.
 */
namespace ZENTALIO.Core.Action
{
	public interface IHeader : IActionBoxOwned, Diagnostics.IDiagnozable
	{
		string[] GetFields();

		bool HasField(string name);

		string GetField(string name);

		string[] GetFieldValues(string name);
	}
}
