/*
 * Shows a module's parameters as a system node. Its properties object comes from the add-in's
 * environment factory, or from a default factory when none is found, and is filled from storage.
 * Changes made in the grid are saved back to storage after the base handling.
 */
using ZENTALIO.Core.Action;
using ZENTALIO.Core.Base;
using ZENTALIO.Core.Project;
using ZENTALIO.Core.Storage;

namespace ZENTALIO.TournamentTree
{
	/// <summary>
	/// The parameters of a module: the add-in's action parameters, read from and saved to the
	/// module's parameters file.
	/// </summary>
	public class ModuleParamsNode : CustomNode
	{
		public ModuleParamsNode(ModuleParams value, ObserverControl observer)
			: base(value, observer)
		{
		}

		private new ModuleParams Target
		{
			get { return (ModuleParams)base.Target; }
		}

		protected override bool GetIsSystem()
		{
			return true;
		}

		protected override ICustomProperties GetProperties()
		{
			IEnvironmentFactory factory = ActionActivator.GetFactory(Target.Holder, typeof(IEnvironmentFactory)) as IEnvironmentFactory;
			// A fresh parameters object is built and loaded each time properties are requested.
			IActionParams result = (factory ?? new DefaultEnvironmentFactory()).CreateActionParams();
			TournamentStorage.LoadModuleParams(Target.Holder, result);
			return result;
		}

		protected override void PropertiesChanged()
		{
			base.PropertiesChanged();
			// PropertiesAdapter is cast back to IActionParams, the type GetProperties returned.
			TournamentStorage.SaveModuleParams(Target.Holder, (IActionParams)PropertiesAdapter);
		}

		protected override void Update()
		{
			base.Update();
			if (Target != null)
			{
				this.Text = ZENTALIO.Properties.Resources.TournamentObserver_FolderParameters;
				this.SetImageIndex(ObserverImages.II_PARAMS);
			}
		}
	}
}
