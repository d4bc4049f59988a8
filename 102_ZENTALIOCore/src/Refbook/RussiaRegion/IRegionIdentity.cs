/*
 * Marks identities of the Russian region book; it adds nothing to IIdentity.
 */
namespace ZENTALIO.Core.Refbook.RussiaRegion
{
	public interface IRegionIdentity : IIdentity
	{
	}
}
