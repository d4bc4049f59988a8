/*
 * Kinds take distinct bits, so they combine, e.g. SimpleRounds|TimeDiff = 3; Empty is 0.
 */
namespace ZENTALIO.Core.Setup
{
    public enum SetupItemKind
    {
        Empty = 0,

        SimpleRounds = 1,

        TimeDiff = 1 << 1,

        AcceptClaimedLog = 1 << 2
    }
}
