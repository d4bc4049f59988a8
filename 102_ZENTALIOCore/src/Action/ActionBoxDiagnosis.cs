using System;
using System.Text;
using ZENTALIO.Core.Diagnostics;

namespace ZENTALIO.Core.Action {
	/// <summary>
	/// Represents diagnozable item for ActionBox with some self-specific diagnostic purposes.
	/// </summary>
	public class ActionBoxDiagnosis : BaseDiagnosis {
		/// <summary>
		/// Creates a new instance of ActionBox diagnosis for specified owner.
		/// </summary>
		/// <param name="owner">Owner of new created diagnosis.</param>
		/// <exception cref="System.ArgumentNullException">If the owner is null.</exception>
		public ActionBoxDiagnosis(ActionBox owner) {
			// Every member dereferences the owner, so it must be set here.
			if (owner == null) {
				throw new System.ArgumentNullException();
			}
			this.owner = owner;
		}

		/// <summary>
		/// Gets the value indicates whether the diagnosis is empty or not.
		/// </summary>
		public override bool IsEmpty {
			// Holds no diagnoses of its own. It combines the header and QSO diagnoses and is empty
			// only when both are.
			get { return owner.Header.Diagnosis.IsEmpty && owner.QSO.Diagnosis.IsEmpty; }
		}

		/// <summary>
		/// Clears the diagnoses in the diagnosis.
		/// </summary>
		public override void Clear() {
			// Clearing empties both the header part and the QSO part.
			owner.Header.Diagnosis.Clear();
			owner.QSO.Diagnosis.Clear();
		}

		/// <summary>
		/// Adds new diagnose to the diagnosis.
		/// </summary>
		/// <param name="diagnose">New diagnose to add.</param>
		public override void Add(IDiagnose diagnose) {
			// New diagnoses always go to the header's diagnosis, never to the QSO container's.
			owner.Header.Diagnosis.Add(diagnose);
		}

		/// <summary>
		/// Returns the string representation of diagnoses of the diagnosis.
		/// </summary>
		/// <returns>string representation of the diagnoses.</returns>
		public override string ToString() {
			StringBuilder sb = new StringBuilder();
			// Header text comes first, then QSO text, each followed by a line break.
			sb.AppendLine(owner.Header.Diagnosis.ToString());
			sb.AppendLine(owner.QSO.Diagnosis.ToString());
			return sb.ToString();
		}

		/// <summary>
		/// Determines whether one of the diagnoses contains a diagnose which is satisfies given condition.
		/// </summary>
		/// <param name="condition">Source condition to verification.</param>
		/// <returns>true - if at least given diagnose is satisfies, false - otherwise</returns>
		public override bool Contains(IDiagnoseCondition condition) {
			return owner.Header.Diagnosis.Contains(condition) || owner.QSO.Diagnosis.Contains(condition);
		}

		private IDiagnose[] add(IDiagnose[] diags1, IDiagnose[] diags2) {
			// Header diagnoses come first, then QSO ones. With 2 header and 3 QSO diagnoses the
			// result has 5, and indices 0 and 1 are the header's. Both arrays must be non-null.
			IDiagnose[] ret = new IDiagnose[diags1.Length + diags2.Length];
			Array.Copy(diags1, ret, diags1.Length);
			Array.Copy(diags2, 0, ret, diags1.Length, diags2.Length);
			return ret;
		}

		/// <summary>
		/// Gets all diagnose from the diagnosis.
		/// </summary>
		/// <returns>Array of all diagnoses.</returns>
		public override IDiagnose[] GetDiagnoses() {
			IDiagnose[] diags1 = owner.Header.Diagnosis.GetDiagnoses();
			IDiagnose[] diags2 = owner.QSO.Diagnosis.GetDiagnoses();
			return this.add(diags1, diags2);
		}

		/// <summary>
		/// Gets all diagnoses which is satisfies given condition.
		/// </summary>
		/// <param name="condition">Source condition to verification.</param>
		/// <returns>Array of all diagnoses which is satisfies given condition.</returns>
		public override IDiagnose[] GetDiagnoses(IDiagnoseCondition condition) {
			IDiagnose[] diags1 = owner.Header.Diagnosis.GetDiagnoses(condition);
			IDiagnose[] diags2 = owner.QSO.Diagnosis.GetDiagnoses(condition);
			return this.add(diags1, diags2);
		}

		private ActionBox owner;
	}
}
