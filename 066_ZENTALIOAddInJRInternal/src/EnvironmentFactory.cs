/*
 * Names ActionParams as this add-in's parameter type, the type that Referee.BeforeFight reads.
 */
using System;
using ZENTALIO.Core.Action;

namespace ZENTALIO.AddIn.JRInternal
{
    public class EnvironmentFactory : DefaultEnvironmentFactory
    {
        protected override Type GetActionParamsType()
        {
            return typeof(ActionParams);
        }
    }
}
