/*
 * A mult record that holds the call that earned it, which kind of bonus it is, and how many mult
 * points it is worth.
 */
using ZENTALIO.Core.Action.Utils;

namespace ZENTALIO.AddIn.TeltarioChamp
{
	internal enum MultEntryKind
	{
		Jubilee = 0,
		MultiOp = 1,
		Teltario = 2,
		HK = 3
	}

	internal class MultEntry : DefaultMultEntry
	{
		private MultEntryKind kind;
		private int value;

		public MultEntry(string callsign, MultEntryKind kind, int value) :
			base(callsign)
		{
			this.kind = kind;
			this.value = value;
		}

		internal MultEntryKind Kind
		{
			get { return kind; }
		}

		internal int Value
		{
			get { return value; }
		}
	}
}
