using ZENTALIO.Core.Project;

namespace ZENTALIO.Core.Action.Reporting
{
    /// <summary>
    /// Makes the report a descriptor asks for through the factory of its tournament's action
    /// site, the SWL factory for SWL members and groups except for a custom report, which comes
    /// from the operator factory that lists it; null when the tournament has no site or
    /// its factory does not know the report.
    /// </summary>
    public static class ReportFactory
    {
        public static IReport CreateReport(IReportDescriptor descriptor)
        {
            IActionSite site = descriptor.TournamentItem.Tournament.GetActionSite();
            return site == null ? null : GetActionFactory(site, descriptor).CreateReport(descriptor);
        }

        public static ICustomActionFactory GetActionFactory(IActionSite site, IReportDescriptor descriptor)
        {
            bool swl = descriptor.Kind != ReportKind.Custom && (descriptor.TournamentItem is SWLMembers || descriptor.TournamentItem is SWLGroup);
            return swl ? (ICustomActionFactory)site.SWLActionFactory : site.ActionFactory;
        }
    }
}
