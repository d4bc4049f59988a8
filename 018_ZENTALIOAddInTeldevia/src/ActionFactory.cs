/*
 * Plugs this contest's pieces into the default pipeline: its own referee type, a Cabrillo parser
 * set to read RST plus exchange, totals of the multiplication kind, and a score report. That
 * report groups members by the district of the region found from each callsign.
 */
using System;

using ZENTALIO.Core.Action;
using ZENTALIO.Core.Action.Reporting;
using ZENTALIO.Core.Refbook.RussiaRegion;


namespace ZENTALIO.AddIn.Teldevia
{
	/// <summary>
	/// Wires this contest's referee, RST-and-exchange Cabrillo parsing, multiplied totals
	/// and district-grouped score report into the default pipeline.
	/// </summary>
	public class ActionFactory : DefaultActionFactory
	{
		protected override Type GetRefereeType()
		{
			return typeof(Referee);
		}

		protected override void PrepareParser(ICabrilloParser parser)
		{
			parser.CabrilloOptions.ExchFormat = CabrilloExchFormatEnum.RstExch;
		}

		public override void PrepareTotal(IActionBoxTotal total)
		{
			total.Kind = TotalKindEnum.Multiplication;
		}

		protected override Type GetReportScoresType()
		{
			return typeof (ReportScores);
		}
	}

	internal class CustomGroupCondition : IReportGroupCondition
	{
		public string[] GetValues(object item)
		{
			// Returns null when the item is not a report member or its callsign gives no region;
			// otherwise returns one group value, the region's district name.
			var r = item as IReportMemberItem;
			if (r != null)
			{
				var reg = Region.GetEntityWithCheck(r.Callsign);
				if (reg != null)
				{
					return new[] {reg.District.Name};
				}
			}
			return null;
		}

		public string GetGroupCaption(string value)
		{
			return value;
		}
	}

	internal class ReportScores : DefaultReportScores
	{
		protected override Type GetCustomGroupConditionType()
		{
			return typeof(CustomGroupCondition);
		}
	}
}
