/*
 * Groups report items by club: each member item yields one value, its Club, and group captions
 * read "Club: X".
 */
using ZENTALIO.Core.Action;

namespace ZENTALIO.AddIn.OBVETIA
{
    class ClubGroupCondition : IReportGroupCondition
    {
        public string[] GetValues(object item)
        {
            if (item is IReportMemberItem)
            {
                return new string[] { ((IReportMemberItem)item).Club };
            }

            // Items that are not member items have no group values.
            return null;
        }

        public string GetGroupCaption(string value)
        {
            return string.Format("Club: {0}", value);
        }
    }
}
