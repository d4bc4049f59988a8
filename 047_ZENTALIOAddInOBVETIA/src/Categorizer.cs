using System;

using ZENTALIO.Core.Action;
using ZENTALIO.Core.Action.Categorize;

namespace ZENTALIO.AddIn.OBVETIA
{
    /// <summary>
    /// Marks club entrants by adding a suffix to the standard category name.
    /// </summary>
    public class Categorizer : DefaultCategorizer
    {
        protected override string GetCategoryNameFromHeader(CabrilloFileHeader header)
        {
            // Case and surrounding spaces are ignored, so " obvetia-1" still counts as a club
            // entry.
            string club = header.GetTag(CabrilloTag.CLUB).Trim().ToUpper();
            if (club.StartsWith("OBVETIA") || club.StartsWith("АТСС"))
            {
                // клубный
                return base.GetCategoryNameFromHeader(header) + " _OBVETIA_";
            }

            // не клубный
            return base.GetCategoryNameFromHeader(header);
        }
    }
}
