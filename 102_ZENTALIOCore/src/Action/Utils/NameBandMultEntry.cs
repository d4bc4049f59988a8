using ZENTALIO.Core.Utils;

namespace ZENTALIO.Core.Action.Utils
{
	/// <summary>
	/// A multiplier counted once per band, such as a region or a locator: equal when the names
	/// match ignoring case and the bands are equal.
	/// </summary>
	public class NameBandMultEntry : DefaultMultEntry
	{
		Band band;

		public NameBandMultEntry(string name, Band band)
			: base(name)
		{
			this.band = band;
		}

		public Band Band
		{
			get { return band ?? Band.Empty; }
		}

		public override bool Equals(object obj)
		{
			return base.Equals(obj) && Band.Equals(((NameBandMultEntry)obj).Band);
		}

		public override int GetHashCode()
		{
			return base.GetHashCode() ^ Band.GetHashCode();
		}

		public override string GetCaption()
		{
			return string.Format("Mult '{0}' band {1}", Name, Band.CaptionMHz);
		}
	}
}
