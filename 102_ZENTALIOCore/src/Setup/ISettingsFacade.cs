/*
 * Collects the program's setup objects behind one interface: rounds come through an adapter, and
 * each other setting is a setup item, all exposed as get-only properties.
 */
namespace ZENTALIO.Core.Setup
{
    public interface ISettingsFacade
    {
        RoundsSetupAdapter Rounds { get; }
        ApproveMissingSetupItem ApproveMissing { get; }
        TimeDiffSetupItem TimeDiff { get; }
        ApprovePartnerMistakesSetupItem ApprovePartnerMistakes { get; }
        DetectCallsignErrorSetupItem DetectCallsignError { get; }
        ReportScoresSetupItem ReportScores { get; }
        ReportMembersSetupItem ReportMembers { get; }
        ReportMissingFilesSetupItem ReportMissingFiles { get; }
        SmtpClientSetupItem SmtpClient { get; }
    }
}
