/*
 * Factory that hands the DefaultSWL engine, referee, scores report and members report types to the
 * base factory. It also makes totals accumulate by adding.
 */
using System;

namespace ZENTALIO.Core.Action.SWL
{
	public class DefaultSWLActionFactory : CustomActionFactory, ISWLActionFactory
	{
		protected override Type GetActionEngineType()
		{
			return typeof(DefaultSWLActionEngine);
		}

		protected override Type GetRefereeType()
		{
			return typeof(DefaultSWLReferee);
		}

		protected override Type GetReportScoresType()
		{
			return typeof(DefaultSWLReportScores);
		}

		protected override Type GetReportMembersType()
		{
			return typeof(DefaultSWLReportMembers);
		}

		/// <summary>
		/// A null total is silently ignored.
		/// </summary>
		public override void PrepareTotal(IActionBoxTotal total)
		{
			if (total != null)
			{
				total.Kind = TotalKindEnum.Adding;
			}
		}
	}
}
