/*
 * Deletion removes either only a node's members or the whole node.
 */
namespace ZENTALIO.TournamentTree
{
    public enum DeleteNodeModeEnum
    {
        MembersOnly,
        WholeNode
    }
}
