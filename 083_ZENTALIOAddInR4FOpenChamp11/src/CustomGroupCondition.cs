/*
 * Puts each report member whose callsign Referee.isR4F accepts into one "R4F" group and gives that
 * group its caption. Any other item gets null, so it joins no group.
 */
using ZENTALIO.Core.Action;

namespace ZENTALIO.AddIn.R4FOpenChamp11
{
	public class CustomGroupCondition : IReportGroupCondition
	{
		#region IReportGroupCondition Members

		public string[] GetValues(object item)
		{
			if (item is IReportMemberItem && Referee.isR4F(((IReportMemberItem)item).Callsign))
				return new string[] { "R4F" };
			return null;
		}

		public string GetGroupCaption(string value)
		{
			if (value.Equals("R4F")) return "Отдельный зачёт: Пензенская область";
			return string.Empty;
		}
		#endregion
	}
}
