using ZENTALIO.Core.Project;

namespace ZENTALIO.Core.Action.Reporting
{
    /// <summary>
    /// Makes the report a descriptor asks for through the factory of its tournament's action
    /// site, the SWL factory for SWL members and groups; null when the tournament has no site or
    /// its factory does not know the report.
    /// </summary>
    public static class ReportFactory
    {
        public static IReport CreateReport(IReportDescriptor descriptor)
        {
            IActionSite site = descriptor.TournamentItem.Tournament.GetActionSite();
            return site == null ? null : GetActionFactory(site, descriptor.TournamentItem).CreateReport(descriptor);
        }

        public static ICustomActionFactory GetActionFactory(IActionSite site, ITournamentItem tournamentItem)
        {
            bool swl = tournamentItem is SWLMembers || tournamentItem is SWLGroup;
            return swl ? (ICustomActionFactory)site.SWLActionFactory : site.ActionFactory;
        }
    }
}
