/*
 * A point held both as a locator string and as coordinates. Setting either one recomputes the
 * other through Utils, and distance and azimuth are computed from the coordinates.
 */
namespace ZENTALIO.Core.Refbook.QTHLocator
{
	/// <summary>
	/// Summary description for QTHPoint.
	/// </summary>
	public class QTHPoint
	{
		private string locator = string.Empty;
		private Coordinates coordinates = new Coordinates();

		public string Locator
		{
			get { return locator;}
			// A non-empty value stores the locator and derives coordinates from it. Null or empty
			// resets both the locator and the coordinates to empty.
			set
			{
				if (!string.IsNullOrEmpty(value))
				{
					locator = value;
					//
					coordinates = Utils.LocatorToCoordinates(value);
				}
				else
				{
					locator = string.Empty;
					coordinates = Coordinates.Empty;
				}
			}
		}

		public Coordinates Coordinates
		{
			get { return coordinates;}
			// The locator is regenerated from the new coordinates, so it may differ in form from
			// the string last assigned to Locator.
			set
			{
				coordinates = value;
				UpdateLocator();
			}
		}

		public void UpdateLocator()
		{
			locator = Utils.CoordinatesToLocator(coordinates);
		}

		/// <summary>
		/// Looks only at the locator. Points that were never assigned, or were given an empty
		/// locator, count as empty.
		/// </summary>
		public bool IsEmpty()
		{
			return string.IsNullOrEmpty(locator);
		}

		public double Distance(QTHPoint point)
		{
			return Utils.Distance(this.Coordinates, point.Coordinates);
		}

		public double Azimuth(QTHPoint point)
		{
			return Utils.Azimuth(this.Coordinates, point.Coordinates);
		}
	}
}
