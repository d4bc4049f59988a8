/*
 * Saves or loads an item's recent-use data through a storage backend created fresh on each call,
 * which createStorage always makes registry-based; a null item or a null backend makes either call
 * do nothing.
 */
namespace ZENTALIO.Recents {
    public class RecentStorage {
        public static void Save(IRecentStorageItem item) { // +
            if(item != null) {
                IRecentStorage storage = createStorage();
                if(storage != null) {
                    storage.Save(item);
                } // if
            } // if
        } // Save

        public static void Load(IRecentStorageItem item) { // +
            if(item != null) { 
                IRecentStorage storage = createStorage();
                if(storage != null) {
                    storage.Load(item);
                } // if
            } // if
        } // Load

        private static IRecentStorage createStorage() { // +
            return new RecentRegistryStorage();
        } // createStorage
    } // RecentStorage
}
