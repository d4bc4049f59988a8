/*
 * Adds no members of its own; everything it does is inherited from Identity and exposed through
 * IRegionIdentity.
 */
using ZENTALIO.Core.Utils;

namespace ZENTALIO.Core.Refbook.RussiaRegion
{
	class RegionIdentity : Identity, IRegionIdentity
	{
	}
}
