using System;
using System.Linq;
using ZENTALIO.Core.Action;

namespace ZENTALIO.AddIn.ZALLERELChamp12
{
    /// <summary>
    /// Extended group condition
    /// </summary>
    class CustomGroupCondition : IReportGroupCondition
    {
        /// <summary>
        /// Returns a list of names of groups supported by extended condition and item's membership in them.
        /// </summary>
        /// <param name="item">Check we want to know belongs to item groups.</param>
        /// <returns>Array of strings that are groups this item belongs to.</returns>
        public string[] GetValues(object item)
        {
            // Only report member items are grouped; any other object, or a call outside the
            // region, yields null and so no extra group.
            if ((item is IReportMemberItem) &&
                (Referee.isCustomRegion((item as IReportMemberItem).Callsign)))
            {
                //  If the item belongs to ZALLEREL return a string "ZALLEREL"
                return new string[] { "ZALLEREL" };
            }
            return null;
        }

        /// <summary>
        /// Returns a group caption from it's name.
        /// </summary>
        /// <param name="value">Group name as returned by GetValues</param>
        /// <returns>A fancy group's caption</returns>
        public string GetGroupCaption(string value)
        {
            if (value.Equals("ZALLEREL"))
            {
                // Must match the group name returned by GetValues; any other name gets an empty
                // caption.
                return "Отдельный зачёт: Астраханская область";
            }
            return string.Empty;
        }
    }
}
