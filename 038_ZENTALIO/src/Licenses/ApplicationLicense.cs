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
		public string FirstName { get; set; }
		public string LastName { get; set; }
		public string Callsign { get; set; }
		public DateTime Since { get; set; }
		public bool Expiration { get; set; }
		public DateTime Expire { get; set; }

		public bool IsExpired(DateTime date)
		{
			return date < Since || (Expiration && date > Expire);
		}

		public override void AppendLinesTo(StringBuilder buffer)
		{
			buffer.AppendLine(string.Format("{0} {1} {2}", FirstName, LastName, Callsign).Trim());
			buffer.AppendLine(Since.ToString("d"));
			if (Expiration)
				buffer.AppendLine(Expire.ToString("d"));
		}
	}
}
