/*
 * A named category paired with a count of items.
 */
namespace ZENTALIO.Core.Action.Categorize
{
    public interface ICategoryItem
    {
        string Name { get; }
        int Count { get; }
    }
}
