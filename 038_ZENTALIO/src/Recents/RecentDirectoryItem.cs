using System;

namespace ZENTALIO.Recents
{
	/// <summary>
	/// A recent directory; two items are the same directory when their paths match, whatever the
	/// case.
	/// </summary>
	public class RecentDirectoryItem : RecentItem, IEquatable<RecentDirectoryItem>
	{
		public bool Equals(RecentDirectoryItem other)
		{
			return other != null && string.Equals(Name, other.Name, StringComparison.OrdinalIgnoreCase);
		}
	}
}
