/*
 * A name-and-band mult entry extended with a mode string. Equality and hashing add the mode,
 * compared without regard to case, so a null mode matches an empty one.
 */
using System;
using ZENTALIO.Core.Utils;

namespace ZENTALIO.Core.Action.Utils
{
	public class NameBandModeMultEntry : NameBandMultEntry
	{
		string mode;

		public NameBandModeMultEntry(string name, Band band, string mode)
			: base(name, band)
		{
			this.mode = mode;
		}

		public string Mode
		{
			get { return mode ?? string.Empty; }
		}

		public override bool Equals(object obj)
		{
			// The mode is compared ordinally and case-insensitively, so "CW" equals "cw". It is
			// checked only after the base part of the entry matches.
			return obj is NameBandModeMultEntry
				&& base.Equals(obj)
				&& Mode.Equals(((NameBandModeMultEntry)obj).Mode, StringComparison.OrdinalIgnoreCase);
        }

        public override int GetHashCode()
		{
			// This uses the same case-insensitive comparer as Equals, so entries that compare
			// equal also hash equal.
			return base.GetHashCode() ^ StringComparer.OrdinalIgnoreCase.GetHashCode(Mode);
		}

		public override string GetCaption()
		{
			return string.Format("Mult '{0}' band {1} mode '{2}'", Name, Band.CaptionMHz, Mode);
		}
	}
}
