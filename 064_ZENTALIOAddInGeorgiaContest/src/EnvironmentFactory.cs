/*
 * Makes the environment create this contest's ActionParams, which both referees read.
 */
using System;
using ZENTALIO.Core.Action;

namespace ZENTALIO.AddIn.GeorgiaContest
{
	public class EnvironmentFactory : DefaultEnvironmentFactory
	{
		protected override Type GetActionParamsType()
		{
			return typeof(ActionParams);
		}
	}
}
