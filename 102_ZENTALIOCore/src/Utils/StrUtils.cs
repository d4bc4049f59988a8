using System;
using System.Globalization;

namespace ZENTALIO.Core.Utils
{
    public static class StrUtils
    {
        /// <summary>
        /// Number of single-character insertions, deletions and substitutions that turn one
        /// string into the other, ignoring case. Null reads as empty.
        /// </summary>
        public static int LevenshteinDistance(string s, string t)
        {
            s = (s ?? string.Empty).ToUpperInvariant();
            t = (t ?? string.Empty).ToUpperInvariant();
            int[] previous = new int[t.Length + 1];
            int[] current = new int[t.Length + 1];
            for (int j = 0; j <= t.Length; j++) previous[j] = j;
            for (int i = 1; i <= s.Length; i++)
            {
                current[0] = i;
                for (int j = 1; j <= t.Length; j++)
                {
                    int cost = s[i - 1] == t[j - 1] ? 0 : 1;
                    current[j] = Math.Min(Math.Min(current[j - 1] + 1, previous[j] + 1), previous[j - 1] + cost);
                }
                int[] swap = previous; previous = current; current = swap;
            }
            return previous[t.Length];
        }

        /// <summary>
        /// Drops the leading zeros of a number, so "001" and "1" compare equal; a value of zeros
        /// only keeps one zero. Null reads as empty.
        /// </summary>
        public static string TrimLeadingZeros(this string value)
        {
            if (string.IsNullOrEmpty(value)) return string.Empty;
            string result = value.TrimStart('0');
            return result.Length == 0 ? "0" : result;
        }

        /// <summary>
        /// Puts the current culture's decimal separator in place of a dot or comma, so that
        /// double.TryParse reads the number in either form.
        /// </summary>
        public static string PrepareDecimalString(string value)
        {
            if (string.IsNullOrEmpty(value)) return string.Empty;
            string separator = NumberFormatInfo.CurrentInfo.NumberDecimalSeparator;
            return value.Trim().Replace(".", separator).Replace(",", separator);
        }
    }
}
