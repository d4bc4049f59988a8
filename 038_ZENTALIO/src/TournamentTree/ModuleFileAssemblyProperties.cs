/*
 * Read-only property-grid view of a module assembly file, listing name, file, description and URL
 * in PropertyOrder order. Name, description and URL come from the repository entry that matches
 * the file; it is looked up once and then cached. If no entry matches, an empty AssemblyItem is
 * used, so those properties return its defaults.
 */
using System.IO;

using ZENTALIO.Core.Project;
using ZENTALIO.Core.Utils;
using ZENTALIO.Repository;

namespace ZENTALIO.TournamentTree
{
	[System.ComponentModel.TypeConverter(typeof(PropertySorter))]
	public class ModuleFileAssemblyProperties : ZENTALIO.Props.CustomProperties
	{
		private ModuleFileAssembly module { get { return (ModuleFileAssembly)Target; } }
		private IAssemblyItem m_assemblyDescriptor;
		private IAssemblyItem assemblyDescriptor
		{
			get
			{
				if (m_assemblyDescriptor == null)
				{
					m_assemblyDescriptor = RepositoryAssemblies.Items.GetAssemblyItemByFileName(module.File);
					// The fallback is cached as well, so a repository entry added later is not
					// picked up by this instance.
					if (m_assemblyDescriptor == null)
						m_assemblyDescriptor = new AssemblyItem();
				}
				
				return m_assemblyDescriptor;
			}
		}

		[PropertyOrder(10)]
		public string Name
		{
			get { return assemblyDescriptor.Name; }
		}

		[PropertyOrder(20)]
		public string File
		{
			get { return module.File; }
		}

		[PropertyOrder(30)]
		public string Description
		{
			get { return assemblyDescriptor.Description; }
		}

		[PropertyOrder(40)]
		public string Url
		{
			get { return assemblyDescriptor.Url; }
		}
	}
}
