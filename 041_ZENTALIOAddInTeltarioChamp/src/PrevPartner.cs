/*
 * Remembers the previous contact so the next one can be checked for a mode change to the same
 * station on the same band within a short window.
 */
using System;
using ZENTALIO.Core;
using ZENTALIO.Core.Action;
using ZENTALIO.Core.Utils;

namespace ZENTALIO.AddIn.TeltarioChamp
{
	internal class PrevPartner
	{
		public static readonly int Default_AllowIntervalMinutes = 5;

		private DateTime dateTime;
		/// <summary>
		/// The window in minutes, which stays at five unless the constructor sets it.
		/// </summary>
		private int allowIntervalMinutes = Default_AllowIntervalMinutes;
		private string callsign = string.Empty;
		private string mode = string.Empty;
		private Band band = Band.Empty;

		public PrevPartner()
		{
		}

		public PrevPartner(int allowIntervalMinutes)
		{
			this.allowIntervalMinutes = allowIntervalMinutes;
		}

		public void AssignFrom(IQSO fighter)
		{
			// Call, mode, band and time of the last contact, for the next one to be checked against.
			mode = fighter.Fields.Mode;
			band = Bands.GetBand(fighter.Fields.FreqKHz);

			dateTime = fighter.Fields.DateTime;

			callsign = fighter.Fields.RcvdCall;
		}

		private double getDiffMinutes(IQSO fighter)
		{
			return (fighter.Fields.DateTime - dateTime).TotalMinutes;
		}

		/// <summary>
		/// True only if the call matches ignoring case, the mode differs, the band matches and the
		/// gap is within the window; for example, a previous contact at 10:00 and the next at 10:04
		/// on another mode gives 4 &lt;= 5.
		/// </summary>
		public bool IsDisallowedRepeat(IQSO fighter)
		{
			return	(
						callsign.Equals(fighter.Fields.RcvdCall, StringComparison.OrdinalIgnoreCase) &&
						!mode.Equals(fighter.Fields.Mode) &&
						band.Equals(fighter.Fields.Band) &&
						getDiffMinutes(fighter) <= allowIntervalMinutes
					);
		}
	}
}
