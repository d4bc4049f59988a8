/*
 * Settings object; BeginUpdates and EndUpdates bracket changes, while Load and Save persist them.
 */
namespace ZENTALIO.Params
{
    using Common.Properties;

    public interface IParams
    {
        void BeginUpdates();
        void EndUpdates();
        void Load();
        void Save();        
    }
}
