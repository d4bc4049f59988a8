/*
 * A tree node that shows a project module as its role name and kind name, and picks one of two
 * image indexes from the module's Active flag each time it is updated.
 */
using ZENTALIO.Core.Project;
using ZENTALIO.Properties;

namespace ZENTALIO.TournamentTree
{

	public class ModuleNode : CustomNode
	{
		public ModuleNode(ZENTALIO.Core.Project.Module value,ObserverControl observer)
			: base(value,observer)
        {
        }

        protected override System.Type GetPropertiesType()
        {
            return typeof(ModuleProperties);
        }

		/// <summary>
		/// Casts the base target to Module; any other target type would make this cast throw
		/// InvalidCastException.
		/// </summary>
		private ZENTALIO.Core.Project.Module Target
		{
			get 
			{
				return (ZENTALIO.Core.Project.Module)base.Target;
			}
		}

		protected override void Update()
		{
			// The base update runs first, so the text and image set below replace whatever the
			// base class set.
			base.Update();

			if (Target != null)
			{
				// The label has the form "role : kind". Both names come from the static lookups on
				// Module for the target's Role and Kind values.
				Text = string.Format("{0} : {1}",ZENTALIO.Core.Project.Module.GetRoleName(Target.Role),ZENTALIO.Core.Project.Module.GetKindName(Target.Kind));
				// Image 16 is used when the module is active and 17 when it is not, so toggling
				// Active changes the picture on the next Update.
				SetImageIndex(Target.Active?16:17);
			}
		}

	}
}
