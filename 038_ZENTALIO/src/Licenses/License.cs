using System.Text;

namespace ZENTALIO.Licenses
{
	/// <summary>
	/// A licence the maker has issued; it lists its terms as text lines.
	/// </summary>
	public abstract class License
	{
		public abstract void AppendLinesTo(StringBuilder buffer);
	}
}
