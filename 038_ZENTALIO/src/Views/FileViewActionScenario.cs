/*
 * Chooses which actions a view offers: a member view gets QSO navigation, statistics and sorting
 * by time, and every other view gets only Properties.
 */
using ZENTALIO.Actions;

namespace ZENTALIO.Views
{
	internal class FileViewActionScenario
    {
		private static ActionEnum[] CABRILLO = new ActionEnum[] { ActionEnum.GoToQSO, ActionEnum.QSOStatistics, ActionEnum.SortQSOByTime };
		private static ActionEnum[] DEFAULT = new ActionEnum[] { ActionEnum.Properties };

		internal static ActionEnum[] GetActionState(ICustomView view)
		{
			if (view is MemberView)
				return CABRILLO;
			else
				return DEFAULT;
		}
	}
}
