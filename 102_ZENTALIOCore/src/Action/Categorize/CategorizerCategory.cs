namespace ZENTALIO.Core.Action.Categorize {
	/// <summary>
	/// Represents a simple base implementation of categorizer category.
	/// </summary>
	public class CategorizerCategory : ICategorizerCategory {
		/// <summary>
		/// Initializes a new instance of the category.
		/// </summary>
		public CategorizerCategory() { }

		#region ICategorizerCategory impelementation
		/// <summary>
		/// Gets or sets a name of the category.
		/// </summary>
		public string Name {
			get { return this.name; }
			set { this.name = value; }
		}

		/// <summary>
		/// Gets or sets a value indicates whether the category is unknown or not.
		/// </summary>
		public bool IsUnknown {
			get { return this.isUnknown; }
			set { this.isUnknown = value; }
		}
		#endregion

		#region Private variables
		/// <summary>
		/// A new category starts as unknown, under the shared unknown-category name, until a caller
		/// sets both properties.
		/// </summary>
		private string name = BaseCategorizer.UNKNOWN_CATEGORY_NAME;
		private bool isUnknown = true;
		#endregion
	}
}
