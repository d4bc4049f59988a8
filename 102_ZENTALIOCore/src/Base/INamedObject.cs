/*
 * Any object that exposes a read-only Name.
 */
namespace ZENTALIO.Core.Base
{
    public interface INamedObject
    {
        string Name { get; }
    }
}
