/*
 * Plugs a custom referee and a region grouping into the default action factory, and sets totals to
 * the Adding kind. For reports, CustomGroupCondition checks each member item's callsign against
 * the Bryansk and Oryol regions and returns a group key for it. GetGroupCaption turns that key
 * into a heading.
 */
using System;
using ZENTALIO.Core.Action;
using ZENTALIO.Core.Action.Utils;

namespace ZENTALIO.AddIn.ChampSchool
{
	public class ActionFactory : DefaultActionFactory
	{
		protected override Type GetRefereeType()
		{
			return typeof(Referee);
		}

		public override void PrepareTotal(IActionBoxTotal total)
		{
			total.Kind = TotalKindEnum.Adding;
		}

		protected override Type GetCustomGroupConditionType()
		{
			return typeof (CustomGroupCondition);
		}
	}

	public class CustomGroupCondition : IReportGroupCondition
	{
		#region IReportGroupCondition Members

		/// <summary>
		/// Bryansk is tested before Oryol, and the result is a one-element key array; items that
		/// are not member items, or callsigns in other regions, give null.
		/// </summary>
		public string[] GetValues(object item)
		{
			if (item is IReportMemberItem)
			{
				if (is3Y((( IReportMemberItem ) item).Callsign)) return new[] { "R3Y" };
				if (is3E(((IReportMemberItem) item).Callsign)) return new[] { "R3E" };
			}

			return null;
		}

		/// <summary>
		/// Only the two keys from GetValues have captions; any other value gives an empty string,
		/// and a null value throws because Equals is called on it.
		/// </summary>
		public string GetGroupCaption(string value)
		{
			if (value.Equals("R3Y")) return "Отдельный зачёт: Брянская область (R3Y)";
			if (value.Equals("R3E")) return "Отдельный зачёт: Орловская область (R3E)";

			return String.Empty;
		}

		#endregion

		private bool is3Y(String callsign)
		{
			return ZENTALIO.Core.Refbook.RussiaRegion.Regions.IsRegion(callsign, ZENTALIO.Core.Refbook.RussiaRegion.RUS.Брянская_область);
		}

		private bool is3E(String callsign)
		{
			return ZENTALIO.Core.Refbook.RussiaRegion.Regions.IsRegion(callsign, ZENTALIO.Core.Refbook.RussiaRegion.RUS.Орловская_область);
		}
	}
}
