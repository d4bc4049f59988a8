/*
 * Sorts report entries into two extra standings by the region of the member's callsign: GetValues
 * returns the key R3Y or R3E, and GetGroupCaption turns that same key back into the Russian
 * heading for its group.
 */
namespace ZENTALIO.AddIn.ChampSchool3E
{
    using ZENTALIO.Core.Action;
    using ZENTALIO.Core.Refbook.RussiaRegion;

    internal class CustomGroupCondition : IReportGroupCondition
    {
        public string[] GetValues(object item)
        {
            if (item is IReportMemberItem)
            {
                // Bryansk is tested first, so a callsign matching both regions lands only in R3Y.
                if (is3Y(((IReportMemberItem)item).Callsign))
                {
                    return new string[] { "R3Y" };
                }

                if (is3E(((IReportMemberItem)item).Callsign))
                {
                    return new string[] { "R3E" };
                }
            }

            // Items that are not members, and callsigns from neither region, get null instead of
            // an empty array.
            return null;
        }

        public string GetGroupCaption(string value)
        {
            if (value.Equals("R3Y"))
            {
                return "Отдельный зачёт: Брянская область (R3Y)";
            }

            if (value.Equals("R3E"))
            {
                return "Отдельный зачёт: Орловская область (R3E)";
            }

            // Any key other than the two above gets an empty caption.
            return string.Empty;
        }

        private bool is3Y(string callsign)
        {
            return Regions.IsRegion(callsign, RUS.Брянская_область);
        }

        private bool is3E(string callsign)
        {
            return Regions.IsRegion(callsign, RUS.Орловская_область);
        }
    }
}
