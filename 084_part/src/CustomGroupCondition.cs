/*
 * Puts report members whose callsign passes Referee.isR4F into one extra group keyed "R4F", and
 * captions that group.
 */
using System;
using ZENTALIO.Core;
using ZENTALIO.Core.Action;
using ZENTALIO.Core.Diagnostics;
using ZENTALIO.Core.Refbook;
using ZENTALIO.Core.Refbook.RussiaRegion;

namespace ZENTALIO.AddIn.R4FOpenTest
{
	public class CustomGroupCondition: IReportGroupCondition
	{
		public string[] GetValues(object item)
		{
			if ((item is IReportMemberItem
				&& Referee.isR4F(((IReportMemberItem)item).Callsign)))
				return new string[1] { "R4F" };
			// Null means the item joins no extra group.
			return null;
		}

		public string GetGroupCaption(string value)
		{
			if (value.Equals("R4F"))
				return "Отдельный зачёт: Пензенская область";
			// Any value other than "R4F" gets an empty caption.
			return String.Empty;
		}
	}
}
