/*
 * Supplies ActionParams as the settings type the default environment factory creates.
 */
using System;
using ZENTALIO.Core.Action;

namespace ZENTALIO.AddIn.QUAVINOR
{
    class EnvironmentFactory : DefaultEnvironmentFactory
    {
        protected override Type GetActionParamsType()
        {
            return typeof (ActionParams);
        }
    }
}
