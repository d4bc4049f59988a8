/*
 * Tree creation options; Empty is the first member and the default value.
 */
namespace ZENTALIO.TournamentTree
{
    enum CreateTreeOptions
    {
        Empty,
        ExpandMembers,
        ExpandAllMembers
    }
}
