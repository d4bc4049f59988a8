/*
 * Moves AppSettings to and from a storage chosen by each implementation.
 */
namespace ZENTALIO.ApplicationSettings
{
    interface IAppSettingsStorage
    {
        void Save(AppSettings settings);
        void Load(AppSettings settings);
    }
}
