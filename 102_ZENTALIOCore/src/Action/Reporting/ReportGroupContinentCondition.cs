/*
 * Groups report items by continent: each item yields exactly one value, its Continent, or an empty
 * string when the item is not an IReportMemberItem.
 */
namespace ZENTALIO.Core.Action.Reporting
{
    using System;

    public class ReportGroupContinentCondition : IReportGroupCondition
    {
        public string[] GetValues(object item)
        {
            string[] result = new string[1];
            result[0] = item is IReportMemberItem ? ((IReportMemberItem)item).Continent : string.Empty;
            return result;
        }

        public string GetGroupCaption(string value)
        {
            return String.Format("Continent: {0}", value);
        }
    }
}
