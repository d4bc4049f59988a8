/*
 * Declares setup elements that carry custom properties and supply a display caption.
 */
using ZENTALIO.Core.Base;

namespace ZENTALIO.Core.Setup
{
    public interface ISetupElement : ICustomProperties
    {
        string GetCaption();
    }
}
