/*
 * Holds two classification rules used by Membership and Parser. One checks whether a CTY entity's
 * primary prefix is in PFX_BS_REGION by exact match. The other checks whether an exchange is a
 * BSCC member code, which NormalizeBSExch rewrites into a single form.
 */
using System;
using ZENTALIO.Core.Refbook.CTY;
using ZENTALIO.Core.Utils;


namespace ZENTALIO.AddIn.BSCI
{
    static class Helper
    {
        static string[] PFX_BS_REGION =
            new[] { "OE", "ZA", "EU", "LZ", "E7", "HA", "DL", "4L", "I",
        "Z3", "ER", "SP", "UA", "YO", "OM", "S5", "TA", "UR",
        "9A", "4O", "OK", "HB", "YU" };


        private static bool isPrefixExists(ICtyEntity entity, string[] values)
        {
            return entity != null && Array.IndexOf(values, entity.PrimaryPrefix) >= 0;
        }

        internal static bool IsBSCountry(ICtyEntity entity)
        {
            return isPrefixExists(entity, PFX_BS_REGION);
        }

        internal static bool IsBSCountry(string callsign)
        {
            return IsBSCountry(CTY.GetEntity(callsign));
        }



        internal static bool IsBSCCMember(string exchValue)
        {
            // Needs more than two characters, a case-insensitive "BS" start and a digit in third
            // place: "bs07" passes, while "BS" and "BSX1" fail.
            return exchValue.Length > 2 && exchValue.StartsWith("BS", StringComparison.OrdinalIgnoreCase) && char.IsDigit(exchValue, 2);
        }

        internal static string NormalizeBSExch(string exchValue)
        { 
            if (IsBSCCMember(exchValue))
                return "BS" + exchValue.Substring(2).TrimLeadingZeros();

            return exchValue;
        }
    }
}
