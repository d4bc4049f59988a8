using System;

namespace ZENTALIO.Core.Refbook
{
	/// <summary>
	/// Callsign forms used for look-ups: the logged text is cleaned, and a portable call is
	/// reduced to the part that names the country.
	/// </summary>
	public static class Callsign
	{
		/// <summary>
		/// Upper-cases and trims the callsign; null reads as empty.
		/// </summary>
		public static string CleanOptional(string callsign)
		{
			return (callsign ?? string.Empty).Trim().ToUpperInvariant();
		}

		/// <summary>
		/// The part of a callsign that decides its country: "DL/UA3AA" and "UA3AA/DL" give "DL",
		/// while "UA3AA/P", "UA3AA/M" or "UA3AA/3" give "UA3AA".
		/// </summary>
		public static string GetEffectiveCallPfx(string callsign)
		{
			string call = CleanOptional(callsign);
			string[] parts = call.Split(new char[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
			if (parts.Length < 2)
				return call;
			string result = parts[0];
			for (int i = 1; i < parts.Length; i++)
			{
				string part = parts[i];
				if (part.Length < 2 || part == "QRP" || part == "MM" || part == "AM")
					continue;
				if (part.Length < result.Length)
					result = part;
			}
			return result;
		}
	}
}
