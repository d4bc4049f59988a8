using System;
using ZENTALIO.Core.Utils;
using ZENTALIO.Core.Action;

namespace ZENTALIO.AddIn.KomiRuhrgebiet
{
    static class Helper
    {

        /// <summary>
        /// Codes matched whole and case-sensitively, unlike the "L" prefix rule below.
        /// </summary>
        private static string[] RUHR_DOK_EXT = new string[] { "Z40", "Z45", "Z59", "Z63", "Z81" };

        /// <summary>
        /// Gets a value indicating whether the specified exchange value is of Komi RDA.
        /// </summary>
        /// <param name="exchValue">The exchange value.</param>
        /// <returns>
        ///   <c>true</c> if the exchange value is Komi RDA; otherwise, <c>false</c>.
        /// </returns>
        internal static bool IsKomiRDA(string exchValue)
        {
            // Needs at least one character after "KO", so "KO" alone is not Komi RDA; a null value
            // throws here.
            if (exchValue.Length < 3) return false;
            return exchValue.StartsWith("KO", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Gets a value indicating whether the specified exchange value is of Ruhrgebiet DOK.
        /// </summary>
        /// <param name="exchValue">The exchange value.</param>
        /// <returns>
        ///   <c>true</c> if the exchange value is Ruhrgebiet DOK; otherwise, <c>false</c>.
        /// </returns>
        internal static bool IsRuhrDOK(string exchValue)
        {
            // A single "L" is rejected; two characters are enough for an "L" code.
            if (exchValue.Length < 2) return false;
            return exchValue.StartsWith("L", StringComparison.OrdinalIgnoreCase) || (Array.IndexOf<string>(RUHR_DOK_EXT, exchValue) >= 0);
        }

        /// <summary>
        /// Normalize the exchange value of Komi RDA and Ruhrgebiet DOK by remove the leading 0 digits.
        /// </summary>
        /// <param name="exchValue">The exchange value.</param>
        /// <returns>The normalized value.</returns>
        internal static string NormalizeExch(string exchValue)
        {
            // Zeros are trimmed only after the prefix, e.g. "KO005" becomes "KO5" and "L07"
            // becomes "L7".
            if (IsKomiRDA(exchValue)) return exchValue.Substring(0, 2) + StrUtils.TrimLeadingZeros(exchValue.Substring(2));
            if (IsRuhrDOK(exchValue)) return exchValue.Substring(0, 1) + StrUtils.TrimLeadingZeros(exchValue.Substring(1));
            // Exchanges of neither group are returned unchanged.
            return exchValue;
        }
    }
}
