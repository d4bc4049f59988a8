/*
 * Makes the default environment create this add-in's ActionParams, so its two contest settings
 * exist.
 */
using System;
using ZENTALIO.Core.Action;

namespace ZENTALIO.AddIn.URDXContest
{
    public class EnvironmentFactory : DefaultEnvironmentFactory
    {
        protected override Type GetActionParamsType()
        {
            return typeof(ActionParams);
        }
    }
}
