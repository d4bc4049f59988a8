/*
 * Sort keys for the members report: callsign, claimed score or QSO count.
 */
using System;

namespace ZENTALIO.Core.Action.Reporting
{
    public enum ReportMembersSortBy
    {
        Callsign,
        ClaimedScore,
        QSO,
    }
}
