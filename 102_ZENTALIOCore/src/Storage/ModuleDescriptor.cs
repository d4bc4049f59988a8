/*
 * Holds a module's role, kind and file name. The defaults are ActionFactory and CommonAssembly. A
 * file name that was never set reads as an empty string.
 */
namespace ZENTALIO.Core.Storage
{
	public class ModuleDescriptor
	{
		Project.ModuleRoleEnum role = Project.ModuleRoleEnum.ActionFactory;

		public Project.ModuleRoleEnum Role
		{
			get { return role; }
			set { role = value; }
		}

		Project.ModuleKindEnum kind = Project.ModuleKindEnum.CommonAssembly;

		public Project.ModuleKindEnum Kind
		{
			get { return kind; }
			set { kind = value; }
		}

		string fileName;

		public string FileName
		{
			get { return fileName ?? string.Empty; }
			set { fileName = value; }
		}
	}
}
