/*
 * Describes a report to create: identity, kind, tournament item and custom id.
 */
using ZENTALIO.Core.Project;

namespace ZENTALIO.Core.Action.Reporting
{
    public interface IReportDescriptor
    {
        string GetIdentity();
        ReportKind Kind { get; }
        ITournamentItem TournamentItem { get; }
        string CustomId { get; }
    }
}
