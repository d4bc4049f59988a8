/*
 * Puts every report member whose callsign belongs to the Нижегородская_область region into one
 * extra group keyed "R3T", and supplies the caption for that group.
 */
using System;

using ZENTALIO.Core.Action;
using ZENTALIO.Core.Refbook;
using RussiaRegion = ZENTALIO.Core.Refbook.RussiaRegion;


namespace ZENTALIO.AddIn.TalneTro
{
	class CustomGroupCondition : IReportGroupCondition
	{

		public string[] GetValues(object item)
		{

			// Items that are not report members, and members from other regions, get null, so they
			// join no extra group.
			if (item is IReportMemberItem && isR3T(((IReportMemberItem)item).Callsign))
				return new string[] { "R3T" };

			return null;
		}

		public string GetGroupCaption(string value)
		{
			if (value.Equals("R3T"))
				return "Отдельный зачёт: Нижегородская область";

			return string.Empty;
		}



		private bool isR3T(string callsign)
		{
			return RussiaRegion.Regions
				.IsRegion(callsign, RussiaRegion.RUS.Нижегородская_область);
		}

	}

}
