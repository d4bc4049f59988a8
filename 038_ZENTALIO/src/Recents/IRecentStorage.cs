/*
 * Persists recent lists by saving or loading an IRecentStorageItem.
 */
namespace ZENTALIO.Recents
{
    public interface IRecentStorage
    {
        void Save(IRecentStorageItem item);
        void Load(IRecentStorageItem item); 
    }
}
