/*
 * Duplicate key built from callsign and band, extended with a round number; entries are equal only
 * if the base comparison and the round both match.
 */
namespace ZENTALIO.AddIn.RTTYCup
{
	using System;
	using ZENTALIO.Core.Action.Utils;
	using ZENTALIO.Core.Utils;

	/// <summary>
	/// Custom singularity entry.
	/// </summary>
	internal class SingularityEntry : CallBandSingularityEntry
	{
		public int Round = 0;
		
		public SingularityEntry(string callsign, Band band, int round) : base(callsign, band)
		{
			this.Round = round;
		}

		public override bool Equals(object obj)
		{
			return obj is SingularityEntry ? base.Equals(obj) && Round.Equals(((SingularityEntry) obj).Round) : false;
		}

		public override int GetHashCode()
		{
			// Mixing in the round keeps equal entries hashing alike.
			return base.GetHashCode() ^ Round.GetHashCode();
		}
	}
}
