using System;
using ZENTALIO.Core.Utils;

namespace ZENTALIO.Core.Action.Utils
{
	/// <summary>
	/// A key that a QSO may count under only once in a log; a second QSO with an equal key is
	/// a duplicate.
	/// </summary>
	public interface ISingularityEntry
	{
		string GetCaption();
	}

	/// <summary>
	/// The same station counts once in the whole contest. Callsigns compare ignoring case, and
	/// entries of different types never compare equal.
	/// </summary>
	public class DefaultSingularityEntry : ISingularityEntry
	{
		string callsign;

		public DefaultSingularityEntry(string callsign)
		{
			this.callsign = callsign;
		}

		public string Callsign
		{
			get { return callsign ?? string.Empty; }
		}

		public override bool Equals(object obj)
		{
			DefaultSingularityEntry entry = obj as DefaultSingularityEntry;
			return entry != null && entry.GetType() == GetType() && Callsign.Equals(entry.Callsign, StringComparison.OrdinalIgnoreCase);
		}

		public override int GetHashCode()
		{
			return StringComparer.OrdinalIgnoreCase.GetHashCode(Callsign);
		}

		public virtual string GetCaption()
		{
			return string.Format("'{0}'", Callsign);
		}
	}

	/// <summary>
	/// The same station counts once per band.
	/// </summary>
	public class CallBandSingularityEntry : DefaultSingularityEntry
	{
		Band band;

		public CallBandSingularityEntry(string callsign, Band band)
			: base(callsign)
		{
			this.band = band;
		}

		public Band Band
		{
			get { return band ?? Band.Empty; }
		}

		public override bool Equals(object obj)
		{
			return base.Equals(obj) && Band.Equals(((CallBandSingularityEntry)obj).Band);
		}

		public override int GetHashCode()
		{
			return base.GetHashCode() ^ Band.GetHashCode();
		}

		public override string GetCaption()
		{
			return string.Format("'{0}' band {1}", Callsign, Band.CaptionMHz);
		}
	}

	/// <summary>
	/// The same station counts once per band and mode.
	/// </summary>
	public class CallBandModeSingularityEntry : CallBandSingularityEntry
	{
		string mode;

		public CallBandModeSingularityEntry(string callsign, Band band, string mode)
			: base(callsign, band)
		{
			this.mode = mode;
		}

		public string Mode
		{
			get { return mode ?? string.Empty; }
		}

		public override bool Equals(object obj)
		{
			return base.Equals(obj) && Mode.Equals(((CallBandModeSingularityEntry)obj).Mode, StringComparison.OrdinalIgnoreCase);
		}

		public override int GetHashCode()
		{
			return base.GetHashCode() ^ StringComparer.OrdinalIgnoreCase.GetHashCode(Mode);
		}

		public override string GetCaption()
		{
			return string.Format("'{0}' band {1} mode '{2}'", Callsign, Band.CaptionMHz, Mode);
		}
	}

	/// <summary>
	/// The same station counts once per band in each round.
	/// </summary>
	public class CallBandRoundSingularityEntry : CallBandSingularityEntry
	{
		int round;

		public CallBandRoundSingularityEntry(string callsign, Band band, int round)
			: base(callsign, band)
		{
			this.round = round;
		}

		public int Round
		{
			get { return round; }
		}

		public override bool Equals(object obj)
		{
			return base.Equals(obj) && round == ((CallBandRoundSingularityEntry)obj).round;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode() ^ round.GetHashCode();
		}

		public override string GetCaption()
		{
			return string.Format("'{0}' band {1} round {2}", Callsign, Band.CaptionMHz, Round);
		}
	}

	/// <summary>
	/// The same station counts once per band and mode in each round.
	/// </summary>
	public class CallBandModeRoundSingularityEntry : CallBandModeSingularityEntry
	{
		int round;

		public CallBandModeRoundSingularityEntry(string callsign, Band band, string mode, int round)
			: base(callsign, band, mode)
		{
			this.round = round;
		}

		public int Round
		{
			get { return round; }
		}

		public override bool Equals(object obj)
		{
			return base.Equals(obj) && round == ((CallBandModeRoundSingularityEntry)obj).round;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode() ^ round.GetHashCode();
		}

		public override string GetCaption()
		{
			return string.Format("'{0}' band {1} mode '{2}' round {3}", Callsign, Band.CaptionMHz, Mode, Round);
		}
	}

	/// <summary>
	/// The same station counts once in each round.
	/// </summary>
	public class CallRoundSingularityEntry : DefaultSingularityEntry
	{
		int round;

		public CallRoundSingularityEntry(string callsign, int round)
			: base(callsign)
		{
			this.round = round;
		}

		public int Round
		{
			get { return round; }
		}

		public override bool Equals(object obj)
		{
			return base.Equals(obj) && round == ((CallRoundSingularityEntry)obj).round;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode() ^ round.GetHashCode();
		}

		public override string GetCaption()
		{
			return string.Format("'{0}' round {1}", Callsign, Round);
		}
	}
}
