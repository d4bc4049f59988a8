/*
 * Recent list identified by Identity that converts to and from XML.
 */
namespace ZENTALIO.Recents
{
    public interface IRecentStorageItem
    {
        string Identity { get;}
        string ToXml();
        void FromXml(string xml);

        void Load();
        void Save();
    }
}
