namespace ZENTALIO.Core.Diagnostics {
	/// <summary>
	/// Represents a base implementation of IDiagnozable interface.
	/// </summary>
	public class BaseDiagnozable : IDiagnozable {
		/// <summary>
		/// Initializes a new instance of the object.
		/// </summary>
		public BaseDiagnozable() {
			// Calls a virtual method from the constructor, so an override runs before the subclass
			// constructor body and cannot rely on fields set there.
			diagnosis = CreateDiagnosis();
		}

		/// <summary>
		/// Creates a new instance of diagnosis appropriate with diagnozable item. 
		/// </summary>
		/// <returns>A new instance of diagnosis.</returns>
		protected virtual IDiagnosis CreateDiagnosis() {
			// Subclasses override this to supply their own diagnosis type.
			return new Diagnosis();
		}

		#region IDiagnozable implementation
		/// <summary>
		/// Gets the diagnosis of the diagnozable object.
		/// </summary>
		public IDiagnosis Diagnosis {
			get { return this.diagnosis; }
		}
		#endregion
		
		#region Private variables
		private IDiagnosis diagnosis;
		#endregion
	}
}
