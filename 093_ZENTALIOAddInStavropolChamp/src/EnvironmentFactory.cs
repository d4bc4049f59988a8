/*
 * Supplies this add-in's ActionParams type to the default environment factory, so the band-change
 * interval setting is available.
 */
using System;
using ZENTALIO.Core.Utils;
using ZENTALIO.Core.Action;

namespace ZENTALIO.AddIn.StavropolChamp
{
    class EnvironmentFactory : DefaultEnvironmentFactory
    {
        protected override Type GetActionParamsType()
        {
            return typeof(ActionParams);
        }
    }
}
