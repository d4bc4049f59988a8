/*
 * Sorts report members into extra standings groups, and a member may land in both groups or in
 * neither. A callsign from the Tambov region gets "R3R". A member whose first QSO sent a
 * W-prefixed exchange gets "W". GetGroupCaption turns each group value into its Russian heading
 * and returns an empty string for any other value.
 */
using System;
using System.Collections.Generic;
using ZENTALIO.Core.Action;
using ZENTALIO.Core.Refbook.RussiaRegion;
using ZENTALIO.Core.Diagnostics;

namespace ZENTALIO.AddIn.WolfHunting13
{
	class CustomGroupCondition : IReportGroupCondition
	{
		#region IReportGroupCondition Members

		public string[] GetValues(object item)
		{
			// The list is only created when a group matches, so a member in no group yields null
			// rather than an empty array.
			List<string> values = null;

			if (item is IReportMemberItem)
			{
				if (isR3R(((IReportMemberItem)item).Callsign))
				{
					values = ensureList(values);
					values.Add("R3R");
				}

				if (isW(((IReportMemberItem)item).ActionBox))
				{
					values = ensureList(values);
					values.Add("W");
				}
			}

			return (values == null) ? null : values.ToArray();
		}

		List<string> ensureList(List<string> list)
		{
			if (list == null)
			{
				return new List<string>();
			}
			return list;
		}

		public string GetGroupCaption(string value)
		{
			if (String.Equals(value, "R3R"))
			{
				return "Отдельный зачёт: Тамбовская область";
			}
			else if (String.Equals(value, "W"))
			{
				return "Отдельный зачёт: Члены клуба 'Квант'";
			}

			return String.Empty;
		}

		#endregion

		#region Private members

		bool isR3R(string callsign)
		{
			return Regions.IsRegion(callsign, RUS.Тамбовская_область);
		}

		bool isW(IActionBox actionBox)
		{
			if (actionBox != null)
			{
				var qso = ActionBox.GetFirstQSO(actionBox);
				if (qso != null)
				{
					// Only the sent exchange of the member's first QSO is checked, using the same
					// W test the referee applies to received exchanges when scoring.
					return Referee.IsW(qso.Fields.SentExch);
				}
			}

			return false;
		}

		#endregion
	}
}
