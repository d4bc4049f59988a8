/*
 * Assigns report members whose callsign Regions places in the Tambov region to an extra group
 * keyed "R3R", and gives that group its caption through GetGroupCaption.
 */
using ZENTALIO.Core.Action;
using ZENTALIO.Core.Refbook.RussiaRegion;

namespace ZENTALIO.AddIn.WolfHunting
{
    class CustomGroupCondition : IReportGroupCondition
    {
        public string[] GetValues(object item)
        {
            // Items that are not report members, or callsigns outside the region, yield null.
            if (item is IReportMemberItem && isR3R(((IReportMemberItem)item).Callsign))
                return new string[] { "R3R" };
            else
                return null;
        }

        public string GetGroupCaption(string value)
        {
            if (value.Equals("R3R"))
                return "Отдельный зачёт: Тамбовская область";

            // Any other value gets an empty caption.
            return string.Empty;
        }

        bool isR3R(string callsign)
        {
            return Regions.IsRegion(callsign, RUS.Тамбовская_область);
        }
    }
}
