/*
 * Predicates the referee uses to pick a contact's mult kind, from the received call or from the
 * partner's group tag.
 */
using System;
using ZENTALIO.Core;
using ZENTALIO.Core.Action;

namespace ZENTALIO.AddIn.TeltarioChamp
{
	internal static class Helper
	{
		internal static bool isHK(string callsign)
		{
			// The third and fourth characters must be "0C", so "RA0CXX" matches.
			return callsign != null && callsign.Length >= 4 && callsign.Substring(2, 2).Equals("0C");
		}

		internal static bool isJubilee(string callsign)
		{
			return callsign.Equals("UE0ZZZ", StringComparison.OrdinalIgnoreCase);
		}

		internal static bool isTeltario(string callsign)
		{
			return TeltarioClub.Contains(callsign);
		}

		internal static bool isMultiop(IQSO partner)
		{
			if (partner == null)
			{
				return false;
			}

			// The partner must be an IActionBoxOwned, or the cast throws.
			return ((IActionBoxOwned)partner).Owner.Environment.GroupTag.Equals("MO", StringComparison.OrdinalIgnoreCase);
		}
	}
}
