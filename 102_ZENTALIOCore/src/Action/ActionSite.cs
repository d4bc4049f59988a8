/*
 * Carries the shared collaborators that action site items read: the action factories, the
 * tournament, the action parameters and the settings. Everything except settings and utils is set
 * from outside. Settings is built from the tournament on first read, which requires Tournament to
 * be set by then. Utils is created on first read and is given this site.
 */
using System;
using System.Reflection;
using ZENTALIO.Core.Action.SWL;
using ZENTALIO.Core.Project;
using ZENTALIO.Core.Setup;

namespace ZENTALIO.Core.Action
{
	public class ActionSite : IActionSite
	{
		private IActionFactory actionFactory;
		private ISWLActionFactory swlActionFactory;
		private Tournament tournament;
		private ISettingsFacade settings;
		private IActionParams actionParams;
		private IActionSiteUtils utils;

		/// <summary>
		/// The identity is the simple assembly name of the factory's runtime type, so two factories
		/// from the same assembly give the same identity. With no factory set, a fixed constant
		/// string is returned.
		/// </summary>
		public string GetIdentity()
		{
			if (actionFactory != null)
			{
				AssemblyName name = actionFactory.GetType().Assembly.GetName();
				return name.Name;
			}
			return "6c23d263-1565-4500-a7a8-6a1dba340b43";
		}

		public IActionFactory ActionFactory
		{
			get { return actionFactory; }
			set { actionFactory = value; }
		}

		public ISWLActionFactory SWLActionFactory
		{
			get { return swlActionFactory; }
			set { swlActionFactory = value; }
		}

		public Tournament Tournament
		{
			get { return tournament; }
			set { tournament = value; }
		}

		public ISettingsFacade Settings
		{
			get
			{
				// Built once and then cached, so a later change of Tournament does not rebuild the
				// settings. Reading Settings before Tournament is set throws.
				if (settings == null)
				{
					if (this.Tournament != null)
					{
						settings = new SettingsFacade(this.Tournament.Properties.Childs);
					}
					else
					{
						throw new ArgumentNullException("Tournament");
					}
				}
				return settings;
			}
		}

		public IActionParams ActionParams
		{
			get { return actionParams; }
			set { actionParams = value; }
		}

		public IActionSiteUtils Utils
		{
			get { return utils ?? (utils = new ActionSiteUtils(this)); }
		}
	}
}
