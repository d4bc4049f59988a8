using System;

namespace ZENTALIO.Core.Utils {
	using ZENTALIO.Core.Action;

	/// <summary>
	/// Represents a hamradio band item.
	/// </summary>
	public class Band : IEquatable<Band>, ICloneable {
		#region Properties
		/// <summary>
		/// Gets a lower frequency for the band.
		/// </summary>
		public int FromKHz { get { return this.fromKHz; } }

		/// <summary>
		/// Gets an upper frequency for the band.
		/// </summary>
		public int ToKHz { get { return this.toKHz; } }

		/// <summary>
		/// Gets a middle frequency for the band.
		/// </summary>
		public int FreqKHz { get { return this.freqKHz; } }

		/// <summary>
		/// Gets length in metres for the band.
		/// </summary>
		public float LengthMetres { get { return this.lengthMetres; } }

		/// <summary>
		/// Gets a band category from official Cabrillo specification.
		/// </summary>
		public CategoryBandEnum CategoryBand { get { return this.categoryBand; } }

		/// <summary>
		/// Gets a frequency from official Cabrillo specification.
		/// </summary>
		public CategoryFreqEnum CategoryFreq { get { return this.categoryFreq; } }

		/// <summary>
		/// Gets caption of band with MHz.
		/// </summary>
		public string CaptionMHz { get { return Bands.GetCaptionMHz(this.freqKHz); } }

		/// <summary>
		/// Gets caption of band with m(etres).
		/// </summary>
		public string CaptionMetres { get { return Bands.GetCaptionMetres(this.CategoryBand); } }

		/// <summary>
		/// Gets a value indicates whether the band is empty or not.
		/// </summary>
		public bool IsEmpty { get { return (this.CategoryBand == CategoryBandEnum.Empty); } }
		#endregion

		#region Constructors
		/// <summary>
		/// Initializes a new instance of the band.
		/// </summary>
		public Band() { }

		/// <summary>
		/// Initializes a new instance of the band.
		/// </summary>
		/// <param name="fromKHz">A lower band frequency.</param>
		/// <param name="toKHz">An upper band frequency.</param>
		/// <param name="freqKHz">A middle band frequency.</param>
		/// <param name="lengthMetres">Length of the band in metres.</param>
		/// <param name="categoryBand">A band category.</param>
		/// <param name="categoryFreq">A band frequenct category.</param>
		public Band(int fromKHz, int toKHz, int freqKHz, float lengthMetres, CategoryBandEnum categoryBand, CategoryFreqEnum categoryFreq) {
			this.fromKHz = fromKHz;
			this.toKHz = toKHz;
			this.freqKHz = freqKHz;
			this.lengthMetres = lengthMetres;
			this.categoryBand = categoryBand;
			this.categoryFreq = categoryFreq;
		}
		#endregion

		/// <summary>
		/// Gets an empty band object with null values of fields.
		/// </summary>
		public static Band Empty { get { return empty ?? (empty = new Band()); } }

		/// <summary>
		/// Checks whether the band object or the one's band category is empty.
		/// </summary>
		/// <param name="band">An object instance to check.</param>
		/// <returns>true - if the object is null or empty, false - otherwise.</returns>
		public static bool IsNullOrEmpty(Band band) {
			// Equality is by middle frequency, so any band whose FreqKHz is zero counts as empty
			// here, unlike IsEmpty, which checks CategoryBand.
			return (band == null) || Empty.Equals(band);
		}

		/// <summary>
		/// Assigns source band data to the current band object.
		/// </summary>
		/// <param name="band">A source band data to assign.</param>
		public void Assign(Band band) {
			// A null source is ignored and leaves this band unchanged.
			if (band != null) {
				this.fromKHz = band.FromKHz;
				this.toKHz = band.ToKHz;
				this.freqKHz = band.FreqKHz;
				this.lengthMetres = band.LengthMetres;
				this.categoryBand = band.CategoryBand;
				this.categoryFreq = band.categoryFreq;
			}
		}

		#region ICloneable impelementation
		/// <summary>
		/// Explicit, so callers holding a Band get the typed Clone below.
		/// </summary>
		object ICloneable.Clone() {
			return this.Clone();
		}
		#endregion
		#region IEquatable<Band> implementation

		/// <summary>
		/// Performs cloning of the band and returns its instance.
		/// </summary>
		/// <returns>A new clone of the band.</returns>
		public Band Clone() {
			// Copies all six fields through Assign, so a field added to the class must also be
			// copied there.
			Band ret = new Band();
			ret.Assign(this);
			return ret;
		}

		/// <summary>
		/// Compares two band objects and returns true if both of objects are equals.
		/// </summary>
		/// <param name="a">Source band 1 to compare.</param>
		/// <param name="b">Source band 2 to compare.</param>
		public static bool Equals(Band a, Band b) {
			// Two nulls are equal. Exactly one null is not equal.
			if ((a == null && b != null) || (a != null && b == null)) {
				return false;
			}
			if ((a == null && b == null)) {
				return true;
			}
			return a.Equals(b);
		}

		/// <summary>
		/// Compares object instance with a new one and return true, if both of objects are equals.
		/// </summary>
		/// <param name="obj">A new object instance to compare with.</param>
		/// <returns>true - if the objects is equal, false - otherwise.</returns>
		public override bool Equals(object obj) {
			return this.Equals(obj as Band);
		}

		/// <summary>
		/// Compares the band object with another one and return true, if both of objects are equals.
		/// </summary>
		/// <param name="other">Source band object to compare with.</param>
		/// <returns>true - if the objects is equal, false - otherwise.</returns>
		public bool Equals(Band other) {
			// Only the middle frequency is compared. Two bands with FreqKHz 14000 are equal even
			// if their limits or categories differ.
			return ((other != null) && this.FreqKHz.Equals(other.FreqKHz));
		}

		/// <summary>
		/// Returns hashcode of the band object. 
		/// </summary>
		/// <returns>hashcode of the band object.</returns>
		public override int GetHashCode() {
			// Hashes the same single field that Equals compares, so equal bands always hash alike.
			// Change both together.
			return freqKHz.GetHashCode();
		}
		#endregion
		#region Overrides

		public override string ToString() {
			return this.CaptionMHz;
		}
		#endregion
		#region Private variables
		private int fromKHz;
		private int toKHz;
		private int freqKHz;
		private float lengthMetres;
		private CategoryBandEnum categoryBand;
		private CategoryFreqEnum categoryFreq;
		/// <summary>
		/// Created on first access to Empty and shared after that.
		/// </summary>
		private static Band empty;
		#endregion
	}
}
