/*
 * Puts report members whose callsign belongs to Bryansk region into a separate "R3Y" group and
 * supplies that group's caption.
 */
using System;

using ZENTALIO.Core.Action;
using ZENTALIO.Core.Refbook.RussiaRegion;

namespace ZENTALIO.AddIn.PartisanRadio10
{
	/// <summary>
	/// Специальные условия разбивки на группы
	/// </summary>
	internal class CustomGroupCondition : IReportGroupCondition
	{
		/* IReportGroupCondition interface */
		public string[] GetValues(object item)
		{
			if (item is IReportMemberItem)
			{
				/* особая номинация, Брянская область */
				{
					if (isR3Y((item as IReportMemberItem).Callsign))
					{
						return new string[] { "R3Y" };
					}
				}

			}
			// Null means the item joins no custom group, both for non-member items and for
			// callsigns from other regions.
			return null;
		}
		/* IReportGroupCondition interface */
		public string GetGroupCaption(string value)
		{
			/* captions */
			{
				if (value.Equals("R3Y")) return "Отдельный зачёт: Брянская область";
			}

			// Any value other than "R3Y" gets an empty caption.
			return string.Empty;
		}

		private bool isR3Y(string callsign)
		{
			return Regions.IsRegion(callsign, RUS.Брянская_область);
		}
	}
}
