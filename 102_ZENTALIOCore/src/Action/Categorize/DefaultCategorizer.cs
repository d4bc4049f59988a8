/*
 * Reads the header of a Cabrillo file and makes a category from it. The name is the CATEGORY tag
 * when present; otherwise the operator, band, mode, power and overlay tags are joined with spaces.
 * An empty result gives the unknown category name with IsUnknown set.
 */
namespace ZENTALIO.Core.Action.Categorize {
	/// <summary>
	/// Represents a basic implementation of categorizer.
	/// </summary>
	public class DefaultCategorizer : BaseCategorizer {
		#region BaseCategorizer impelementation
		protected override ICategorizerCategory GetCategoryFromFile(string filePath) {
			CabrilloFileHeader header = CabrilloHelper.GetHeaderFromFile(filePath);
			CategorizerCategory ret = new CategorizerCategory();

			string name = this.GetCategoryNameFromHeader(header);
			if (!string.IsNullOrEmpty(name)) {
				ret.Name = name;
				ret.IsUnknown = false;
			}
			else {
				ret.Name = this.GetUnknownCategoryName();
				ret.IsUnknown = true;
			}
			return ret;
		}
		#endregion
	
		/// <summary>
		/// Extracts category name from cabrillo header.
		/// </summary>
		/// <param name="header">Source header of Cabrillo-file.</param>
		/// <returns>A not-formatted category name.</returns>
		protected virtual string GetCategoryNameFromHeader(CabrilloFileHeader header) {
			string ret = header.GetTag(CabrilloTag.CATEGORY);
			if (string.IsNullOrEmpty(ret)) {
				ret = string.Format(
					"{0} {1} {2} {3} {4}",
					header.GetTag(CabrilloTag.CATEGORY_OPERATOR),
					header.GetTag(CabrilloTag.CATEGORY_BAND),
					header.GetTag(CabrilloTag.CATEGORY_MODE),
					header.GetTag(CabrilloTag.CATEGORY_POWER),
					header.GetTag(CabrilloTag.CATEGORY_OVERLAY)
				);
			}
			// Trim drops the spaces left by empty tags, so operator SINGLE-OP and band 40M alone
			// give "SINGLE-OP 40M". If all five tags are empty, the result is an empty string,
			// which GetCategoryFromFile treats as unknown.
			return ret.Trim();
		}
	}
}
