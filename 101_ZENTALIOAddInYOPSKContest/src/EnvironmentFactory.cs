/*
 * Registers ActionParams as the settings type, so both referees can cast Site.ActionParams to it.
 */
using System;

using ZENTALIO.Core.Action;

namespace ZENTALIO.AddIn.YOPSKContest
{
    public class EnvironmentFactory : DefaultEnvironmentFactory
    {
        protected override Type GetActionParamsType()
        {
            return typeof(ActionParams);
        }
    }
}
