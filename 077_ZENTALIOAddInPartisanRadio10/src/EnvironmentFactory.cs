using System;

using ZENTALIO.Core;
using ZENTALIO.Core.Action;

namespace ZENTALIO.AddIn.PartisanRadio10
{
	/// <summary>
	/// Фабрика для <see cref="Environment"/> среды запуска топ-конструктора.
	/// Фабрики могут быть расширены в DLL AddIn-ах.
	/// </summary>
	public class EnvironmentFactory : DefaultEnvironmentFactory
	{
		/// <summary>
		/// Makes the environment create this add-in's ActionParams, which the Referee then reads in
		/// BeforeFight.
		/// </summary>
		protected override Type GetActionParamsType() { return typeof(ActionParams); }
	}
}
