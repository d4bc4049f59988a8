/*
 * Puts members with a callsign in the Tula region into a separate report group: GetValues tags
 * them with the key R3P, and GetGroupCaption turns that key into the displayed caption.
 */
using System;

using ZENTALIO.Core.Action;
using ZENTALIO.Core.Refbook.RussiaRegion;

namespace ZENTALIO.AddIn.R3PChamp11
{
    class CustomGroupCondition : IReportGroupCondition
    {
        public string[] GetValues(object item)
        {
            if (item is IReportMemberItem && isCustomRegion(((IReportMemberItem)item).Callsign))
            {
                return new string[] { "R3P" };
            }

            // Items that are not members, and callsigns outside the region, return null rather
            // than an empty array.
            return null;
        }

        public string GetGroupCaption(string value)
        {
            if (value.Equals("R3P")) {
                return "Отдельный зачёт: Тульская область";
            }

            // Any key other than R3P gets an empty caption; the value must not be null, because
            // Equals is called on it.
            return String.Empty;
        }

        private bool isCustomRegion(string callsign)
        {
            return Regions.IsRegion(callsign, RUS.Тульская_область);
        }

    }
}
