/*
 * An immutable caption and identity pair that can only be made through Create. A null value reads
 * back as an empty string.
 */
using System;

namespace ZENTALIO.Core.Action.Reporting
{
	public class CustomReportItem : ICustomReportItem
	{
		private string caption;
		private string identity;

		private CustomReportItem()
		{
		}

		public static CustomReportItem Create(string caption, string identity)
		{
			CustomReportItem result = new CustomReportItem();
			result.caption = caption;
			result.identity = identity;
			return result;
		}

		public string Caption
		{
			get { return caption ?? string.Empty; }
		}

		public string Identity
		{
			get { return identity ?? string.Empty; }
		}
	}
}
