/*
 * Keeps the default category name from the Cabrillo header, but appends " _UKRAINE_" when the
 * header callsign resolves to Ukraine. A missing or empty callsign gets the plain name.
 */
using ZENTALIO.Core.Action;
using ZENTALIO.Core.Action.Categorize;
using ZENTALIO.Core.Refbook.CTY;

namespace ZENTALIO.AddIn.URDXContest
{
    public class Categorizer : DefaultCategorizer
    {
        protected override string GetCategoryNameFromHeader(CabrilloFileHeader header)
        {
            if (!string.IsNullOrEmpty(header.CallSign) && Countries.IsArea(header.CallSign, Area.Ukraine))
                return base.GetCategoryNameFromHeader(header) + " _UKRAINE_";

            return base.GetCategoryNameFromHeader(header);
        }
    }
}
