using System.IO;
using System.Xml.Serialization;

namespace ZENTALIO.Licenses
{
	/// <summary>
	/// Writes licence requests and reads licences. A licence is signed by the maker and can only be
	/// read with the maker's key; this build holds no such key, so no value is taken as a licence
	/// and the program stays unlicensed.
	/// </summary>
	public static class LicenseFactory
	{
		public static License GetLicense(string value)
		{
			return null;
		}

		/// <summary>
		/// The request as the text the owner sends to the maker.
		/// </summary>
		public static string CreateRequest(ApplicationLicenseRequest request)
		{
			using (StringWriter writer = new StringWriter())
			{
				new XmlSerializer(typeof(ApplicationLicenseRequest)).Serialize(writer, request);
				return writer.ToString();
			}
		}
	}
}
