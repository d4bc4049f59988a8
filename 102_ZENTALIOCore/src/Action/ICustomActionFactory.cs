/*
 * Factory a tournament module supplies for a whole check: it builds parsers, action boxes,
 * environments, totals, category filters, engines, referees, text builders for claim, protocol,
 * UBN and defects, reports, categorizers, defectoscopes and custom actions. A referee needs an
 * engine and a context as arguments, so an engine has to exist before its referee can be made. The
 * factory also lists its custom reports and actions, names a group condition type and reports its
 * version string.
 */
using System;

namespace ZENTALIO.Core.Action
{
    public interface ICustomActionFactory : ITournamentFactory, IActionSiteItem
    {
        string Version { get; }

        IActionSiteItem CreateSiteItem(Type siteItemType, Type referenceType);

        IParser CreateParser();

        IActionBox CreateActionBox(ZENTALIO.Core.Project.CustomMember member);

        IActionEnvironment CreateActionEnvironment(ZENTALIO.Core.Project.ITournamentItem tournamentItem);

        IActionBoxTotal CreateTotal();

        ICategoryFilter CreateCategoryFilter(ZENTALIO.Core.Project.ITournamentItem tournamentItem);

        ICustomActionEngine CreateActionEngine();

        ICustomReferee CreateReferee(ICustomActionEngine actionEngine, IActionContext context);

        IActionBoxTextBuilder CreateClaim();

        IActionBoxTextBuilder CreateProtocol();

        IActionBoxTextBuilder CreateUbn();

        IActionBoxTextBuilder CreateDefects();

        ZENTALIO.Core.Action.Reporting.IReport CreateReport(ZENTALIO.Core.Action.Reporting.IReportDescriptor descriptor);

        Type CustomGroupConditionType { get; }

        ZENTALIO.Core.Action.Reporting.ICustomReportItems GetCustomReports();

        ICustomActionItems GetCustomActions();

        ZENTALIO.Core.Action.Categorize.ICategorizer CreateCategorizer();

        ZENTALIO.Core.Action.MissingFileUtils.IMissingFileCreator GetMissingFileCreator();

        ICustomAction CreateCustomAction(ICustomActionDescriptor descriptor);

        ZENTALIO.Core.Diagnostics.IDefectoscope CreateDefectoscope();
    }
}
