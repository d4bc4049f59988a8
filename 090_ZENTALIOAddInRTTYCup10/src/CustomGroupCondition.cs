/*
 * Groups report members by the district of the region found from their callsign; an item that is
 * not a report member, or whose callsign resolves to no region, yields null.
 */
using ZENTALIO.Core.Action ;
using ZENTALIO.Core.Refbook.RussiaRegion ;

namespace ZENTALIO.AddIn.RTTYCup10
{
    class CustomGroupCondition : IReportGroupCondition
    {
        public string[] GetValues(object item)
        {
            if (item is IReportMemberItem) {
                IRegionEntity region = Region.GetEntity(((IReportMemberItem)item).Callsign);
                if (region != null)
                {                        
                    return new string[] { region.District.Name };
                }
            }
            return null;
        }
        /// <summary>
        /// Group values are already district names, so each caption is the value unchanged.
        /// </summary>
        public string GetGroupCaption(string value) { return value; }
    }
}
