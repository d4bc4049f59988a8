/*
 * Member kind; Unknown is the first member and the default value.
 */
namespace ZENTALIO.Views
{
    public enum MemberKind
    {
        Unknown,
        Member,
        SWL
    }
}
