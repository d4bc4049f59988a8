/*
 * Makes the default environment build this add-in's ActionParams as its parameter object.
 */
using System;
using ZENTALIO.Core.Action;

namespace ZENTALIO.AddIn.ArcticCupDigital 
{
	public class EnvironmentFactory : DefaultEnvironmentFactory
	{
    protected override Type GetActionParamsType()
		{
			return typeof(ActionParams);
		}
	}
}
