/*
 * A member row that carries its computed Total, plus a summary shape holding QSO counts, points,
 * multiplier score, total and confirmed percentage.
 */
using System;

namespace ZENTALIO.Core.Action.Reporting
{
    public interface IReportScoreItem : IReportMemberItem, IComparable
    {
        IActionBoxTotal Total { get; }
    }
    
    public interface IReportScoreSummary
    {
        int QsoCountTotal { get; }
        int QsoCountApproved { get; }
        #region read only

        int ScorePoints { get; }
        int ScoreMult { get; }

        int ScoreTotal { get; }
        decimal QsoPercent { get; }

        #endregion
    }
}
