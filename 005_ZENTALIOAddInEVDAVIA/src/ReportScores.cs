/*
 * Adds extra report groups for Russian participants: ReportScores plugs CustomGroupCondition into
 * the default report, which asks it for each member's group values and for the captions of those
 * groups.
 */
using System;
using System.Collections.Generic;
using ZENTALIO.Core.Action;
using ZENTALIO.Core.Action.Reporting;
using ZENTALIO.Core.Refbook.CTY;

namespace ZENTALIO.AddIn.EVDAVIA
{
    class CustomGroupCondition : IReportGroupCondition
    {
        #region IReportGroupCondition Members

        /// <summary>
        /// For a Russian callsign, returns the district of its region when the region lookup
        /// succeeds, and the reported LOCATION when it is a valid two-letter code. Either may be
        /// missing, giving two, one or no values. Any other item, including non-Russian members,
        /// gives null.
        /// </summary>
        public string[] GetValues(object item)
        {
            IReportMemberItem rm = item as IReportMemberItem;
            if (rm != null)
            {
                bool isRussia = Countries.IsArea(rm.Callsign, ZENTALIO.Core.Refbook.CTY.Area.Russia);
                if (isRussia)
                {
                    List<string> res = new List<string>();
                    ZENTALIO.Core.Refbook.RussiaRegion.IRegionEntity region = ZENTALIO.Core.Refbook.RussiaRegion.Region.GetEntityWithCheck(rm.Callsign);
                    if (region != null)
                    {
                        res.Add(region.District.Name);
                    }
                    string locReported = rm.ActionBox.Header.GetField(ZENTALIO.Core.Action.CabrilloTag.LOCATION);
                    if (RusRegion.IsValidTwoLetter(locReported))
                    {
                        res.Add(locReported);
                    }
                    return res.ToArray();
                }
            }
            return null;
        }

        /// <summary>
        /// Only exact, case-sensitive "RUSSIA" and "WORLD" get a caption; any other value, such as
        /// a district name or region code, is shown as it is.
        /// </summary>
        public string GetGroupCaption(string value)
        {
            if (value.Equals("RUSSIA", StringComparison.Ordinal)) return "Отдельный зачёт: RUSSIA";
            if (value.Equals("WORLD", StringComparison.Ordinal)) return "Отдельный зачёт: WORLD";
            return value;
        }

        #endregion
    }

    class ReportScores : DefaultReportScores
    {
        protected override Type GetCustomGroupConditionType()
        {
            return typeof(CustomGroupCondition);
        }
    }
}
