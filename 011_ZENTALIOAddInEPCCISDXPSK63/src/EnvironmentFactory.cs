/*
 * Names ActionParams as the parameter type that the referee expects when it casts
 * Site.ActionParams.
 */
using System;
using ZENTALIO.Core.Action;
#pragma warning disable 1591

namespace ZENTALIO.AddIn.EPCCISDXPSK63
{
  public class EnvironmentFactory : DefaultEnvironmentFactory
  {
    protected override Type GetActionParamsType()
    {
      return typeof(ActionParams);
    }
  }
}
