/*
 * Tournament factory that creates the action parameter objects for a site.
 */
namespace ZENTALIO.Core.Action
{
    public interface IEnvironmentFactory : ITournamentFactory, IActionSiteItem
	{
        IActionParams CreateActionParams();
	}
}
