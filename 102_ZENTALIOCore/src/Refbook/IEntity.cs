/*
 * A reference-book entity that exposes its collection of prefix identities.
 */
namespace ZENTALIO.Core.Refbook
{
    public interface IEntity
    {
        IIdentities Identities { get; }
    }
}
