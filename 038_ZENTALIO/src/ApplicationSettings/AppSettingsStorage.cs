/*
 * Saves or loads an AppSettings object through a storage backend picked in createStorage, and does
 * nothing when the settings are null.
 */
namespace ZENTALIO.ApplicationSettings
{
    public class AppSettingsStorage
    {
        public static void Save(AppSettings settings)
        {
            if (settings != null)
            {
                IAppSettingsStorage storage = createStorage();
                if (storage != null)
                    storage.Save(settings);
            }
        }

        public static void Load(AppSettings settings)
        {
            if (settings != null)
            {
                IAppSettingsStorage storage = createStorage();
                if (storage != null)
                    storage.Load(settings);
            }
        }

        /// <summary>
        /// Builds a new backend on every call, and the only one it returns is the registry-based
        /// storage.
        /// </summary>
        private static IAppSettingsStorage createStorage()
        {
            return new AppSettingsRegistryStorage();
        }
    }
}
