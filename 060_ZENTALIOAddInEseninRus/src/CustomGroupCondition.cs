using System;

using ZENTALIO.Core.Action;
using ZENTALIO.Core.Refbook.RussiaRegion;

namespace ZENTALIO.AddIn.EseninRus
{
    /// <summary>
    /// Puts entrants whose callsign is in the Ryazan region (RUS.Рязанская_область) into one extra group named
    /// "R3S"; everyone else gets no custom group.
    /// </summary>
    class CustomGroupCondition : IReportGroupCondition
    {
        public string[] GetValues(object item)
        {
            //
            // Результаты для Рязанской области выделять в отдельную группу. 
            //
            if (item is IReportMemberItem && isR3S(((IReportMemberItem)item).Callsign))
            {
                string[] values = new string[1];
                values[0] = "R3S";
                return values;
            }
            // Null means the item joins no custom group.
            return null;
        }

        public string GetGroupCaption(string value)
        {
            // Must match the "R3S" value returned by GetValues; any other value gets an empty
            // caption.
            if (value.Equals("R3S"))
            {
                return "Отдельный зачёт: Рязанская область";
            }

            return string.Empty;
        }

        private bool isR3S(string callsign)
        {
            return Regions.IsRegion(callsign, RUS.Рязанская_область);
        }
    }
}
