using System;

namespace ZENTALIO.Licenses
{
	/// <summary>
	/// What the owner sends to the maker to ask for a licence.
	/// </summary>
	public class ApplicationLicenseRequest
	{
		public string FirstName { get; set; }
		public string LastName { get; set; }
		public string Callsign { get; set; }
		public string Address { get; set; }
		public string EMail { get; set; }
		public string Phone { get; set; }
		public DateTime SendDate { get; set; }
	}
}
