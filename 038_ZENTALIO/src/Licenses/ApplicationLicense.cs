/*
 * Holds a licence's owner and validity window and renders them as text lines.
 */
using System;
using System.Text;

namespace ZENTALIO.Licenses
{
	/// <summary>
	/// The licence of the program: its owner, the day it starts and, where it expires, the day it
	/// ends.
	/// </summary>
	public class ApplicationLicense : License
	{
		private string firstName;
		private string lastName;
		private string callsign;
		private DateTime since;
		private bool expiration;
		private DateTime expire;

		public string FirstName
		{
			get { return firstName; }
			set { firstName = value; }
		}

		public string LastName
		{
			get { return lastName; }
			set { lastName = value; }
		}

		public string Callsign
		{
			get { return callsign; }
			set { callsign = value; }
		}

		public DateTime Since
		{
			get { return since; }
			set { since = value; }
		}

		public bool Expiration
		{
			get { return expiration; }
			set { expiration = value; }
		}

		public DateTime Expire
		{
			get { return expire; }
			set { expire = value; }
		}

		public bool IsExpired(DateTime date)
		{
			// Both ends are strict, so Since and Expire themselves are valid days; a date before
			// Since counts as expired even when Expiration is false.
			return date < Since || (Expiration && date > Expire);
		}

		public override void AppendLinesTo(StringBuilder buffer)
		{
			// Trim only strips the ends: with no callsign the trailing space goes, but an empty
			// last name leaves two spaces between first name and callsign.
			buffer.AppendLine(string.Format("{0} {1} {2}", FirstName, LastName, Callsign).Trim());
			buffer.AppendLine(Since.ToString("d"));
			if (Expiration)
				buffer.AppendLine(Expire.ToString("d"));
		}
	}
}
