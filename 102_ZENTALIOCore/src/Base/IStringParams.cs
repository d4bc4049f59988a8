/*
 * Named string parameters with an indexer, a name list, a presence test and Clear.
 */
namespace ZENTALIO.Core.Base
{
    public interface IStringParams
    {
        string this[string name] { get; set; }
        string[] GetNames();
        bool HasParam(string name);
        void Clear();
    }
}
