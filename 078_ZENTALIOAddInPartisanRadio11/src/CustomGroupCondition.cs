/*
 * Puts report members whose callsign falls in the Брянская_область region of the region reference
 * into an extra "R3Y" group and gives that group its caption; other items get no group.
 */
using ZENTALIO.Core.Action;
using ZENTALIO.Core.Refbook.RussiaRegion;

namespace ZENTALIO.AddIn.PartisanRadio11
{
    internal class CustomGroupCondition : IReportGroupCondition
    {
        #region IGroupConditions Members

        public string[] GetValues(object item)
        {
            // Non-member items and other callsigns yield null rather than an empty array.
            if (item is IReportMemberItem && isR3Y(((IReportMemberItem)item).Callsign))
            {
                return new string[] { "R3Y" };
            }
            return null;
        }

        public string GetGroupCaption(string value)
        {
            if (value.Equals("R3Y"))
            {
                return "Отдельный зачёт: Брянская область";
            }
            // Any value other than "R3Y" gets an empty caption.
            return string.Empty;
        }

        #endregion

        private bool isR3Y(string callsign)
        {
            return Regions.IsRegion(callsign, RUS.Брянская_область);
        }
    }
}
