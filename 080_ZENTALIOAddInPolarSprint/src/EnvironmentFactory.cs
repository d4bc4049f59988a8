/*
 * Makes the default environment create this contest's ActionParams, so the multiplier scope
 * setting is available.
 */
using ZENTALIO.Core.Action;

namespace ZENTALIO.AddIn.PolarSprint
{
    class EnvironmentFactory : DefaultEnvironmentFactory
    {
        protected override System.Type GetActionParamsType()
        {
            return typeof(ActionParams);
        }
    }
}
