namespace ZENTALIO.Core.Action.Reporting
{
    /// <summary>
    /// Makes the report a descriptor asks for through the factory of its tournament's action
    /// site; null when the tournament has no site or its factory does not know the report.
    /// </summary>
    public static class ReportFactory
    {
        public static IReport CreateReport(IReportDescriptor descriptor)
        {
            IActionSite site = descriptor.TournamentItem.Tournament.GetActionSite();
            return site == null ? null : site.ActionFactory.CreateReport(descriptor);
        }
    }
}
