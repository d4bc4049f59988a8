/*
 * Declares a setup item whose settings can be assigned from another item.
 */
namespace ZENTALIO.Core.Setup
{
    public interface ISetupItem
    {
        void Assign(ISetupItem item);
    }
}
