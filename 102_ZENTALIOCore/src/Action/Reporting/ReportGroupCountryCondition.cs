/*
 * Groups report items by country. A member item yields its country as the single group key, and
 * any other item yields an empty string. The caption puts "Country: " in front of the value.
 */
namespace ZENTALIO.Core.Action.Reporting
{
    using System;
    using ZENTALIO.Core.Properties;
    using ZENTALIO.Core.Refbook.RussiaRegion;

    public class ReportGroupCountryCondition : IReportGroupCondition
    {
        public string[] GetValues(object item)
        {
            return new string[] { item is IReportMemberItem ? ((IReportMemberItem)item).Country : string.Empty };
        }

        public string GetGroupCaption(string value)
        {
            return string.Format("Country: {0}", value);
        }
    }
}
