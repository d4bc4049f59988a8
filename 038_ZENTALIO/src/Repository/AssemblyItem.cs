/*
 * Repository entry that describes an assembly: its role, assembly name, description, URL and
 * whether it can be selected. The base class's Selectable is answered from IsSelectable, which
 * defaults to true, so setting it false makes the item report itself as not selectable.
 */
using ZENTALIO.Core.Project;

namespace ZENTALIO.Repository
{
	public class AssemblyItem : RepositoryItem, IAssemblyItem
	{
		private ModuleRoleEnum role;
		private string assemblyName = string.Empty;
		private string description = string.Empty;
		private string url = string.Empty;
		private bool isSelectable = true;

		#region IAssemblyItem interface

		public ModuleRoleEnum Role
		{
			get { return role; }
			set { role = value; }
		}

		public string AssemblyName
		{
			get { return assemblyName; }
			set { assemblyName = value; }
		}

		public string Description
		{
			get { return description; }
			set { description = value; }
		}

		public string Url
		{
			get { return url; }
			set { url = value; }
		}

		public bool IsSelectable
		{
			get { return isSelectable; }
			set { isSelectable = value; }
		}

		public override bool Selectable
		{
			get { return isSelectable; }
		}

		#endregion
	}
}
