using System;
using System.Collections;
using System.Collections.Generic;
using ZENTALIO.Core.Diagnostics;

namespace ZENTALIO.Core.Action {
	/// <summary>
	/// Represents QSO container of ActionBox class
	/// </summary>
	public class ActionBoxQSOContainer : IQSOContainer, IActionBoxOwned, IDiagnozable, IEnumerable {
		/// <summary>
		/// Gets owner of the container.
		/// </summary>
		public IActionBox Owner {
			get { return this.owner; }
		}

		/// <summary>
		/// Gets the count of items in container.
		/// </summary>
		public int Count {
			get { return this.qsoList.Count; }
		}

		/// <summary>
		/// Gets QSO for specified index.
		/// </summary>
		/// <param name="index">Zero based index of specified QSO</param>
		/// <returns>Specified QSO</returns>
		public IQSO this[int index] {
			get { return this.qsoList[index]; }
		}

		/// <summary>
		/// Represents the diagnois of container.
		/// </summary>
		public Diagnostics.IDiagnosis Diagnosis {
			get { return this.diagnosis; }
		}

		/// <summary>
		/// Serializes container's items into IQSO[]
		/// </summary>
		/// <returns>Constant array of IQSO</returns>
		public IQSO[] ToArray() {
			// Returns a copy, so changing the array does not change the container.
			return this.qsoList.ToArray();
		}

		/// <summary>
		/// Performs sorting items in container in default order.
		/// </summary>
		public void Sort() {
			// Uses the items' own IComparable. List.Sort throws InvalidOperationException if they
			// lack it, and equal items may change order.
			this.qsoList.Sort();
		}

		/// <summary>
		/// Performs sorting items in container using defined external comparator.
		/// </summary>
		/// <param name="comparison">A comparator to sort items.</param>
		public void Sort(Comparison<IQSO> comparison) {
			this.qsoList.Sort(comparison);
		}

		/// <summary>
		/// Creates a new instance of ActionBoxQSOContainer.
		/// </summary>
		/// <param name="owner">Owner of the newly created container - type of IActionBox</param>
		/// <exception cref="ArgumentNullException">when owner param is null</exception>
		public ActionBoxQSOContainer(IActionBox owner) {
			// The owner is required because the diagnosis built below is bound to this container.
			if (owner == null) {
				throw new ArgumentNullException();
			}
			this.owner = owner;
			// Created once per container and never replaced.
			this.diagnosis = new ActionBoxQSOContainerDiagnosis(this);
		}

		/// <summary>
		/// Clears the container.
		/// </summary>
		public virtual void Clear() {
			this.qsoList.Clear();
		}

		/// <summary>
		/// Adds qso into container.
		/// </summary>
		/// <param name="qso">QSO to add</param>
		/// <exception cref="ArgumentNullException">when qso is null</exception>
		public virtual void Add(IQSO qso) {
			// Rejecting null keeps every stored item non-null, which GetFields relies on when it
			// reads the first item.
			if (qso == null) {
				throw new ArgumentNullException();
			}
			qsoList.Add(qso);
		}

		/// <summary>
		/// Gets enumerator to the container.
		/// </summary>
		/// <returns>Enumerator</returns>
		public virtual IEnumerator GetEnumerator() {
			return this.qsoList.GetEnumerator();
		}

		/// <summary>
		/// The field list comes from the first QSO only, so all QSOs are treated as sharing one
		/// field layout. An empty container gives an empty array, never null.
		/// </summary>
		public virtual string[] GetFields() {
			if (Count > 0) {
				return this[0].GetFields();
			}
			return new string[0];
		}

		private IActionBox owner;
		private Diagnostics.IDiagnosis diagnosis;
		private List<IQSO> qsoList = new List<IQSO>();
	}
}
