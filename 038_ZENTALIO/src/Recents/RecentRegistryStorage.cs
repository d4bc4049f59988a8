/*
 * Persists recent items as XML strings under the registry's recents key, with one value per item
 * named by its Identity.
 */
namespace ZENTALIO.Recents
{
    using Common.Registry;

    public class RecentRegistryStorage : IRecentStorage
    {
        public void Load(IRecentStorageItem item)
        {
            using (IRegistryKey key = Engine.Registry.GetRecentsKey())
            {
                // If the key is unavailable, the item is left unchanged. A missing value reaches
                // FromXml as an empty string.
                if (key != null)
                {
                    item.FromXml(key.ReadString(item.Identity, string.Empty));
                }
            }
        }

        public void Save(IRecentStorageItem item)
        {
            using (IRegistryKey key = Engine.Registry.GetRecentsKey())
            {
                if (key != null)
                {
                    key.WriteString(item.Identity, item.ToXml());
                }
            }
        }
    }
}
