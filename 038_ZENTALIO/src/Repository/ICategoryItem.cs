/*
 * Repository category with collapsed and expanded image indexes and nested child items.
 */
namespace ZENTALIO.Repository
{
    using ZENTALIO.Core.Base;

    public interface ICategoryItem : IRepositoryItem, INamedObject
    {
        int ImageIndex { get; set; }
        int ExpandedImageIndex { get; set; }

        IRepositoryItems Childs { get; }
    }
}
