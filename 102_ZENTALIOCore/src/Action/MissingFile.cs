using System;
using System.Collections.Generic;

namespace ZENTALIO.Core.Action {
	/// <summary>
	/// Represents a raw item to construct missing member at additional exploring step.
	/// </summary>
	public class MissingFile : IMissingFile, IComparable {
		/// <summary>
		/// Constructs a new instance of the item with given callsign.
		/// </summary>
		/// <param name="callsign">Callsign of missing member.</param>
		public MissingFile(string callsign) {
			this.callsign = callsign;
		}

		/// <summary>
		/// Gets callsign of the missing member.
		/// </summary>
		public string Callsign {
			// A null callsign reads as empty, so comparison and equality never see null.
			get { return (callsign != null) ? callsign : string.Empty; }
		}

		/// <summary>
		/// Gets count of logfiles which references to given missing member.
		/// </summary>
		public int Count {
			get { return count; }
		}

		/// <summary>
		/// Increases counter of reference.
		/// </summary>
		/// <param name="refCallsign">Callsign which referenced to the missing member.</param>
		public void IncCount(string refCallsign) {
			count++;
			// Count and the reference list grow together, and the same referencing callsign may be
			// stored more than once.
			refCallsigns.Add(refCallsign);
		}

		/// <summary>
		/// Gets reference callsigns as array
		/// </summary>
		public string[] GetRefCallsigns() {
			return refCallsigns.ToArray();
		}

		#region IComparable implementation
		public int CompareTo(object obj) {
			IMissingFile other = (IMissingFile)obj;
			int missingFileCount = other.Count;
			// Sorts by reference count descending, then by callsign ascending. With counts 5 and
			// 2, the one with 5 comes first.
			return (missingFileCount.Equals(this.Count)) ? this.Callsign.CompareTo(other.Callsign) : other.Count.CompareTo(this.Count);
		}
		#endregion

		#region Overrided Members
		public override bool Equals(object obj) {
			// Callsigns are matched ignoring case. Passing an object that is not IMissingFile
			// throws InvalidCastException.
			return this.Callsign.Equals(((IMissingFile)obj).Callsign, StringComparison.OrdinalIgnoreCase);
		}

		public override int GetHashCode() {
			return StringComparer.OrdinalIgnoreCase.GetHashCode(this.Callsign);
		}
		#endregion

		#region Internal variables
		private string callsign;
		private int count = 0;
		private List<string> refCallsigns = new List<string>();
		#endregion
	}
}
