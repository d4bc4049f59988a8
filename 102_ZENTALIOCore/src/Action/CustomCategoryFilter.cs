using System;

namespace ZENTALIO.Core.Action {
	/// <summary>
	/// A self-indepentend implementation of qso filter for userdefined criteria. 
	/// </summary>
	public class CustomCategoryFilter : BaseActionSiteItem, ICategoryFilter {
		#region ICategoryFilter implementation
		public string Caption { get { return this.GetCaption(); } }
		/// <summary>
		/// By default every QSO is approved. Subclasses override this to filter.
		/// </summary>
		public virtual bool Approve(IQSO qso) { return true; }
		/// <summary>
		/// Defaults to the runtime type name, so each subclass gets its own caption without
		/// overriding.
		/// </summary>
		public virtual string GetCaption() { return this.GetType().Name; }
		#endregion
	}
}
