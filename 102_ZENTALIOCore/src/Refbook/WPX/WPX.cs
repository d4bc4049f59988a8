using System;

namespace ZENTALIO.Core.Refbook.WPX
{
	/// <summary>
	/// Prefixes counted in WPX-style contests: the letters and digits of a callsign up to its
	/// last digit before the suffix ("UA3AA" gives "UA3", "9A1A" gives "9A1"). A call worked
	/// from abroad takes the foreign designator ("DL/UA3AA" gives "DL0"), and a call signed with
	/// a district digit takes that digit ("UA3AA/9" gives "UA9").
	/// </summary>
	public static class WPX
	{
		public static string GetPrefix(string callsign)
		{
			string call = Callsign.CleanOptional(callsign);
			string[] parts = call.Split(new char[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
			if (parts.Length == 0)
				return string.Empty;
			string main = parts[0];
			string designator = null;
			for (int i = 1; i < parts.Length; i++)
			{
				string part = parts[i];
				if (part.Length == 1 && Char.IsDigit(part[0]))
				{
					string prefix = getPrefix(main);
					return prefix.Length > 0 ? prefix.Substring(0, prefix.Length - 1) + part : prefix;
				}
				if (part == "P" || part == "M" || part == "MM" || part == "AM" || part == "QRP")
					continue;
				if (part.Length < main.Length)
					designator = part;
				else
				{
					designator = main;
					main = part;
				}
			}
			if (designator != null)
				return hasDigit(designator) ? designator : designator + "0";
			return getPrefix(main);
		}

		private static bool hasDigit(string value)
		{
			foreach (char c in value)
				if (Char.IsDigit(c)) return true;
			return false;
		}

		private static string getPrefix(string call)
		{
			int suffix = call.Length;
			while (suffix > 0 && !Char.IsDigit(call[suffix - 1]))
				suffix--;
			if (suffix == 0)
				return call.Length > 0 ? call + "0" : string.Empty;
			return call.Substring(0, suffix);
		}
	}
}
