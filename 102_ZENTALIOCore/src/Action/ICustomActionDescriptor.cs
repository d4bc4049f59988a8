/*
 * Identifies a custom action by identity, tournament item and custom id.
 */
namespace ZENTALIO.Core.Action
{
    public interface ICustomActionDescriptor
    {
        string GetIdentity();
        ZENTALIO.Core.Project.ITournamentItem TournamentItem { get; }
        string CustomId { get; }
    }
}
