/*
 * Exposes an object's properties through an ICustomProperties adapter.
 */
namespace ZENTALIO.Props
{
    using ZENTALIO.Core.Base;

    public interface IPropertiesProvider
    {
        ICustomProperties PropertiesAdapter { get; }
    }
}
