/*
 * XML-persistent repository entry with a Key and a Selectable flag.
 */
namespace ZENTALIO.Repository
{
    using ZENTALIO.Core.Base;

    public interface IRepositoryItem : IXmlPersistent
    {
        bool Selectable { get; }

        string Key { get;}
    }
}
