/*
 * Plugs this contest's own referee, protocol and scores report types into the default action
 * factory, and makes totals additive.
 */
using ZENTALIO.Core.Action;

namespace ZENTALIO.AddIn.FirstSalute
{
public class ActionFactory : DefaultActionFactory
{
	protected override System.Type GetRefereeType()
	{
		return typeof(Referee);
	}

	public override void PrepareTotal(IActionBoxTotal total)
	{
		// The mults are added to the points.
		total.Kind = TotalKindEnum.Adding;
	}

	protected override System.Type GetProtocolType()
	{
		return typeof(Protocol);
	}

	protected override System.Type GetReportScoresType()
	{
		return typeof(ReportScores);
	}
}
}
