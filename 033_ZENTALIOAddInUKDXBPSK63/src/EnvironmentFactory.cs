/*
 * Supplies ActionParams as the parameter type for this add-in's environment.
 */
using System;
using ZENTALIO.Core.Action;

namespace ZENTALIO.AddIn.UKDXBPSK63 {
    public class EnvironmentFactory : DefaultEnvironmentFactory {
        protected override Type GetActionParamsType() {
            return typeof(ActionParams);
        }
    }
}
