using System;

namespace ZENTALIO.Core.Action {
	/// <summary>
	/// Represents a basic implementation of arguments of QSO action.
	/// </summary>
	public class ActionArgs : IQSOActionArgs {
		/// <summary>
		/// Initializes a new instance of action args.
		/// </summary>
		public ActionArgs() { }

		/// <summary>
		/// Clears action args.
		/// </summary>
		public void Clear() {
			// Resets every field so one instance can be reused across QSOs. A field added to the
			// class must be reset here too, or its value from the previous QSO carries over.
			this.approved = false;
			this.excluded = false;
			this.score = 0;
			this.mult = 0;
			this.total = 0;
		}

		#region IQSOActionArgs implementation
		/// <summary>
		/// Gets or sets a value indicates whether the current QSO excluded from exploring or not.
		/// </summary>
		public bool Excluded { get { return this.excluded; } set { this.excluded = value; } }

		/// <summary>
		/// Gets or sets a value indicates whether the current QSO is approved by rules or not.
		/// </summary>
		public bool Approved { get { return this.approved; } set { this.approved = value; } }

		/// <summary>
		/// Gets or sets a score value of the current QSO.
		/// </summary>
		public decimal Score { get { return this.score; } set { this.score = value; } }

		/// <summary>
		/// Gets or sets a mult value of the current QSO.
		/// </summary>
		public decimal Mult { get { return this.mult; } set { this.mult = value; } }

		/// <summary>
		/// Gets or sets a total value of the current qso.
		/// </summary>
		public decimal Total { get { return this.total; } set { this.total = value; } }
		#endregion

		#region Private variables
		/// <summary>
		/// Fields start as false and zero, the same state Clear produces.
		/// </summary>
		private bool excluded;
		private bool approved;
		private decimal score;
		private decimal mult;
		private decimal total;
		#endregion
	}
}
