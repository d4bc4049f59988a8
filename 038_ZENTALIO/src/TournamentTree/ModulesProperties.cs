/*
 * Property-grid view of a Modules node that exposes only its folder, read-only.
 */
using ZENTALIO.Core.Project;

namespace ZENTALIO.TournamentTree
{
	public class ModulesProperties : ZENTALIO.Props.CustomProperties
	{
		private Modules modules { get { return (Modules)Target; } }

		public string Folder
		{
			get { return modules.Folder; }
		}
	}
}
