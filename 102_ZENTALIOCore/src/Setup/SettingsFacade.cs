/*
 * Exposes each tournament setting as a typed property that looks up its element in the
 * SetupElements tree by type on every read. Nothing is cached, so a property always reflects what
 * the tree holds at the time of the call.
 */
namespace ZENTALIO.Core.Setup
{
    /// <summary>
    /// Finds each setting of the tournament by its type in the settings tree.
    /// </summary>
    public class SettingsFacade : ISettingsFacade
    {
        private SetupElements elements;

        public SettingsFacade(SetupElements elements)
        {
            this.elements = elements;
        }

        /// <summary>
        /// The 'as' cast returns null both when the tree has no element of that type and when the
        /// element found is not a T.
        /// </summary>
        private T get<T>() where T : class, ISetupElement
        {
            return elements.GetSetupElement(typeof(T)) as T;
        }

        public RoundsSetupAdapter Rounds
        {
            // Each read builds a new adapter around the rounds group as it is found at that
            // moment, so keeping an adapter does not follow later changes to the tree.
            get { return new RoundsSetupAdapter(get<RoundsSetupGroup>()); }
        }

        public ApproveMissingSetupItem ApproveMissing { get { return get<ApproveMissingSetupItem>(); } }
        public TimeDiffSetupItem TimeDiff { get { return get<TimeDiffSetupItem>(); } }
        public ApprovePartnerMistakesSetupItem ApprovePartnerMistakes { get { return get<ApprovePartnerMistakesSetupItem>(); } }
        public DetectCallsignErrorSetupItem DetectCallsignError { get { return get<DetectCallsignErrorSetupItem>(); } }
        public ReportScoresSetupItem ReportScores { get { return get<ReportScoresSetupItem>(); } }
        public ReportMembersSetupItem ReportMembers { get { return get<ReportMembersSetupItem>(); } }
        public ReportMissingFilesSetupItem ReportMissingFiles { get { return get<ReportMissingFilesSetupItem>(); } }
        public SmtpClientSetupItem SmtpClient { get { return get<SmtpClientSetupItem>(); } }
    }
}
