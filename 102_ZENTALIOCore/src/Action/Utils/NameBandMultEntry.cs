using System;
using ZENTALIO.Core.Utils;

namespace ZENTALIO.Core.Action.Utils
{
	/// <summary>
	/// A multiplier counted once per band, such as a region or a locator: equal when the names
	/// match ignoring case and the bands are equal.
	/// </summary>
	public class NameBandMultEntry : IMultEntry
	{
		string name;
		Band band;

		public NameBandMultEntry(string name, Band band)
		{
			this.name = name;
			this.band = band;
		}

		public string Name
		{
			get { return name ?? string.Empty; }
		}

		public Band Band
		{
			get { return band ?? Band.Empty; }
		}

		public override bool Equals(object obj)
		{
			NameBandMultEntry entry = obj as NameBandMultEntry;
			return entry != null && entry.GetType() == GetType()
				&& Name.Equals(entry.Name, StringComparison.OrdinalIgnoreCase)
				&& Band.Equals(entry.Band);
		}

		public override int GetHashCode()
		{
			return StringComparer.OrdinalIgnoreCase.GetHashCode(Name) ^ Band.GetHashCode();
		}

		public virtual string GetCaption()
		{
			return string.Format("Mult '{0}' band {1}", Name, Band.CaptionMHz);
		}
	}
}
