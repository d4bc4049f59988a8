/*
 * Keys for counting multipliers: two entries are the same multiplier when their names match
 * ignoring case and, in the derived types, their round, band or mode match as well. Each type
 * overrides Equals and GetHashCode together, so entries that are equal also hash alike, as a
 * hash-based set or dictionary needs. GetCaption gives the text that names the multiplier.
 */
using System;
using ZENTALIO.Core.Utils;

namespace ZENTALIO.Core.Action.Utils
{
	/// <summary>
	/// A multiplier counted once in the whole contest, by its name ignoring case.
	/// </summary>
	public class DefaultMultEntry : IMultEntry
	{
		/// <summary>
		/// May be null; Name turns null into the empty string, so a null name and an empty name are
		/// the same multiplier.
		/// </summary>
		string name;

		public DefaultMultEntry(string name)
		{
			this.name = name;
		}

		public string Name
		{
			get { return name ?? string.Empty; }
		}

		public override bool Equals(object obj)
		{
			DefaultMultEntry entry = obj as DefaultMultEntry;
			// The runtime type must match too, so DefaultMultEntry("ab") equals
			// DefaultMultEntry("AB") but never NameRoundMultEntry("AB", 1).
			return entry != null && entry.GetType() == GetType() && Name.Equals(entry.Name, StringComparison.OrdinalIgnoreCase);
		}

		public override int GetHashCode()
		{
			// Hashing with the same case-insensitive comparer keeps "AB" and "ab" in the same
			// bucket, which Equals requires.
			return StringComparer.OrdinalIgnoreCase.GetHashCode(Name);
		}

		public virtual string GetCaption()
		{
			return string.Format("Mult '{0}'", Name);
		}
	}

	/// <summary>
	/// A multiplier counted once per round.
	/// </summary>
	public class NameRoundMultEntry : DefaultMultEntry
	{
		int round;

		public NameRoundMultEntry(string name, int round)
			: base(name)
		{
			this.round = round;
		}

		public int Round
		{
			get { return round; }
		}

		public override bool Equals(object obj)
		{
			// The cast cannot fail because base.Equals has already required the same runtime type.
			return base.Equals(obj) && round == ((NameRoundMultEntry)obj).round;
		}

		public override int GetHashCode()
		{
			// Round 0 hashes to 0, so the hash then equals the name's hash alone; entries
			// differing only in round still differ through Equals.
			return base.GetHashCode() ^ round.GetHashCode();
		}

		public override string GetCaption()
		{
			return string.Format("Mult '{0}' round {1}", Name, Round);
		}
	}

	/// <summary>
	/// A multiplier counted once per band in each round.
	/// </summary>
	public class NameBandRoundMultEntry : NameBandMultEntry
	{
		int round;

		public NameBandRoundMultEntry(string name, Band band, int round)
			: base(name, band)
		{
			this.round = round;
		}

		public int Round
		{
			get { return round; }
		}

		public override bool Equals(object obj)
		{
			// Equal only when name, band and round all match; the band check comes from
			// NameBandMultEntry.Equals.
			return obj is NameBandRoundMultEntry && base.Equals(obj) && round == ((NameBandRoundMultEntry)obj).round;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode() ^ round.GetHashCode();
		}

		public override string GetCaption()
		{
			return string.Format("Mult '{0}' band {1} round {2}", Name, Band.CaptionMHz, Round);
		}
	}

	/// <summary>
	/// A multiplier counted once per band and mode in each round.
	/// </summary>
	public class NameBandModeRoundMultEntry : NameBandModeMultEntry
	{
		int round;

		public NameBandModeRoundMultEntry(string name, Band band, string mode, int round)
			: base(name, band, mode)
		{
			this.round = round;
		}

		public int Round
		{
			get { return round; }
		}

		public override bool Equals(object obj)
		{
			// The name, band and mode checks come from NameBandModeMultEntry.Equals, and the round
			// is compared here on top of them.
			return obj is NameBandModeRoundMultEntry && base.Equals(obj) && round == ((NameBandModeRoundMultEntry)obj).round;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode() ^ round.GetHashCode();
		}

		public override string GetCaption()
		{
			return string.Format("Mult '{0}' band {1} mode '{2}' round {3}", Name, Band.CaptionMHz, Mode, Round);
		}
	}
}
