/*
 * Plain data of a licence request with a public read-write property per field, the shape
 * XmlSerializer in LicenseFactory.CreateRequest writes out element by element.
 */
using System;

namespace ZENTALIO.Licenses
{
	/// <summary>
	/// What the owner sends to the maker to ask for a licence.
	/// </summary>
	public class ApplicationLicenseRequest
	{
		private string firstName;
		private string lastName;
		private string callsign;
		private string address;
		private string eMail;
		private string phone;
		private DateTime sendDate;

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

		public string Address
		{
			get { return address; }
			set { address = value; }
		}

		public string EMail
		{
			get { return eMail; }
			set { eMail = value; }
		}

		public string Phone
		{
			get { return phone; }
			set { phone = value; }
		}

		/// <summary>
		/// Left unset, it keeps DateTime's default value and is serialized as such.
		/// </summary>
		public DateTime SendDate
		{
			get { return sendDate; }
			set { sendDate = value; }
		}
	}
}
