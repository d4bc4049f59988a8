/*
 * A named category a categorizer may assign, flagged when it is unknown.
 */
namespace ZENTALIO.Core.Action.Categorize
{
    public interface ICategorizerCategory
    {
        string Name { get; }
        bool IsUnknown { get; }
    }
}
