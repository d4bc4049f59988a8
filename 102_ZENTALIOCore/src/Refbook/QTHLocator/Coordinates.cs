using System;
using System.Globalization;

namespace ZENTALIO.Core.Refbook.QTHLocator
{
	/// <summary>
	/// A place on the earth in degrees: east longitude and north latitude are positive.
	/// </summary>
	public class Coordinates
	{
		private double longitude;
		private double latitude;
		private bool isEmpty = true;

		public Coordinates()
		{
		}

		public Coordinates(double longitude, double latitude)
		{
			this.longitude = longitude;
			this.latitude = latitude;
			this.isEmpty = false;
		}

		public static Coordinates Empty
		{
			get { return new Coordinates(); }
		}

		public bool IsEmpty
		{
			get { return isEmpty; }
		}

		public double Longitude
		{
			get { return longitude; }
		}

		public double Latitude
		{
			get { return latitude; }
		}

		public override string ToString()
		{
			return isEmpty ? string.Empty : string.Format(CultureInfo.InvariantCulture, "{0:0.####}/{1:0.####}", latitude, longitude);
		}
	}

	/// <summary>
	/// Maidenhead locators (such as KO85) and great-circle distance and bearing.
	/// </summary>
	public static class Utils
	{
		private const double EarthRadiusKm = 6371.0;

		/// <summary>
		/// Two letters A-R, two digits, then optionally two letters A-X.
		/// </summary>
		public static bool IsValidLocator(string locator)
		{
			if (string.IsNullOrEmpty(locator)) return false;
			string l = locator.Trim().ToUpperInvariant();
			if (l.Length != 4 && l.Length != 6) return false;
			if (l[0] < 'A' || l[0] > 'R' || l[1] < 'A' || l[1] > 'R') return false;
			if (!Char.IsDigit(l[2]) || !Char.IsDigit(l[3])) return false;
			if (l.Length == 6 && (l[4] < 'A' || l[4] > 'X' || l[5] < 'A' || l[5] > 'X')) return false;
			return true;
		}

		/// <summary>
		/// The centre of the locator's square; an invalid locator gives empty coordinates.
		/// </summary>
		public static Coordinates LocatorToCoordinates(string locator)
		{
			if (!IsValidLocator(locator)) return Coordinates.Empty;
			string l = locator.Trim().ToUpperInvariant();
			double longitude = (l[0] - 'A') * 20 - 180 + (l[2] - '0') * 2;
			double latitude = (l[1] - 'A') * 10 - 90 + (l[3] - '0');
			if (l.Length == 6)
			{
				longitude += (l[4] - 'A') * 5.0 / 60 + 2.5 / 60;
				latitude += (l[5] - 'A') * 2.5 / 60 + 1.25 / 60;
			}
			else
			{
				longitude += 1;
				latitude += 0.5;
			}
			return new Coordinates(longitude, latitude);
		}

		public static string CoordinatesToLocator(Coordinates coordinates)
		{
			if (coordinates == null || coordinates.IsEmpty) return string.Empty;
			double longitude = Math.Min(Math.Max(coordinates.Longitude + 180, 0), 359.9999);
			double latitude = Math.Min(Math.Max(coordinates.Latitude + 90, 0), 179.9999);
			char[] l = new char[6];
			l[0] = (char)('A' + (int)(longitude / 20));
			l[1] = (char)('A' + (int)(latitude / 10));
			l[2] = (char)('0' + (int)(longitude % 20 / 2));
			l[3] = (char)('0' + (int)(latitude % 10));
			l[4] = (char)('A' + (int)(longitude % 2 * 12));
			l[5] = (char)('A' + (int)(latitude % 1 * 24));
			return new string(l);
		}

		/// <summary>
		/// Great-circle distance in kilometres.
		/// </summary>
		public static double Distance(Coordinates a, Coordinates b)
		{
			double lat1 = toRadians(a.Latitude), lat2 = toRadians(b.Latitude);
			double dLat = lat2 - lat1, dLon = toRadians(b.Longitude - a.Longitude);
			double h = Math.Sin(dLat / 2) * Math.Sin(dLat / 2) + Math.Cos(lat1) * Math.Cos(lat2) * Math.Sin(dLon / 2) * Math.Sin(dLon / 2);
			return 2 * EarthRadiusKm * Math.Asin(Math.Min(1, Math.Sqrt(h)));
		}

		/// <summary>
		/// Distance in kilometres between the centres of two locators.
		/// </summary>
		public static double Distance(string locatorA, string locatorB)
		{
			return Distance(LocatorToCoordinates(locatorA), LocatorToCoordinates(locatorB));
		}

		/// <summary>
		/// The square of a locator, its first four characters ("KO85" of "KO85UR"); empty for an
		/// invalid locator.
		/// </summary>
		public static string GetSmallSquare(string locator)
		{
			return IsValidLocator(locator) ? locator.Trim().Substring(0, 4).ToUpperInvariant() : string.Empty;
		}

		/// <summary>
		/// Initial bearing from a to b in degrees, clockwise from north.
		/// </summary>
		public static double Azimuth(Coordinates a, Coordinates b)
		{
			double lat1 = toRadians(a.Latitude), lat2 = toRadians(b.Latitude);
			double dLon = toRadians(b.Longitude - a.Longitude);
			double y = Math.Sin(dLon) * Math.Cos(lat2);
			double x = Math.Cos(lat1) * Math.Sin(lat2) - Math.Sin(lat1) * Math.Cos(lat2) * Math.Cos(dLon);
			return (Math.Atan2(y, x) * 180 / Math.PI + 360) % 360;
		}

		private static double toRadians(double degrees)
		{
			return degrees * Math.PI / 180;
		}
	}
}
