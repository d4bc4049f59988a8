using System;
using ZENTALIO.Core.Base;

namespace ZENTALIO.Core.Project
{
	/// <summary>
	/// A file of a module, in the module's folder.
	/// </summary>
	public class ModuleFile : TournamentItem, INamedObject, IRelativeFileItem
	{
		string file;

		public string File
		{
			get { return file ?? String.Empty; }
			set { file = value; }
		}

		public string Name
		{
			get { return File; }
		}
	}

	/// <summary>
	/// A compiled add-in assembly.
	/// </summary>
	public class ModuleFileAssembly : ModuleFile
	{
	}

	/// <summary>
	/// A source code file of a module.
	/// </summary>
	public class ModuleFileCode : ModuleFile
	{
	}
}
