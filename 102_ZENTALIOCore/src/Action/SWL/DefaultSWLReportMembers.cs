/*
 * Members report for SWL logs. It keeps the base report but turns off the country, continent and
 * custom group sections after the base defaults are applied, and it returns Site.SWLActionFactory
 * as its action factory.
 */
#region

using System;
using ZENTALIO.Core.Action;
using ZENTALIO.Core.Action.Categorize;
using ZENTALIO.Core.Action.Reporting;

#endregion

namespace ZENTALIO.Core.Action.SWL
{
    public class DefaultSWLReportMembers : CustomReportMembers
    {
        protected override void DefineOptions(ReportOptions options)
        {
            base.DefineOptions(options);
            options.ShowCountryDetail = false;
            options.ShowContinentDetail = false;
            options.ShowCustomDetail = false;
        }

        protected override ICustomActionFactory GetActionFactory()
        {
            return Site.SWLActionFactory;
        }
    }
}
