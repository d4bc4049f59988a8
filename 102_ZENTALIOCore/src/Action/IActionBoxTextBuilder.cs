/*
 * Accumulates text built from an action box, read back with GetText and reset by Clear.
 */
namespace ZENTALIO.Core.Action
{
	public interface IActionBoxTextBuilder
	{
        void Clear();
        void Build(IActionBox actionBox);
        string GetText();
    }
}
