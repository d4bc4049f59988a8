/*
 * Groups report members: an item whose callsign Referee.isGeorgian accepts falls in a single "4L"
 * group captioned for Georgian participants, and any other item gets no group values.
 */
using System;
using ZENTALIO.Core.Action;

namespace ZENTALIO.AddIn.GeorgiaContest
{
	internal class CustomGroupCondition : IReportGroupCondition
	{
		#region IReportGroupCondition implementation

		public string[] GetValues(object item)
		{
			if (
				item is IReportMemberItem &&
				Referee.isGeorgian(((IReportMemberItem)item).Callsign)
			   )
			{
				return new string[] { "4L" };
			}
			return null;
		}

		public string GetGroupCaption(string value)
		{
			if (value.Equals("4L"))
			{
				return "Georgian participants";
			}
			return string.Empty;
		}

		#endregion
	}
}
