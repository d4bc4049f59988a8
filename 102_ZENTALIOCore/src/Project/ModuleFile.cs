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
		string name;

		public string File
		{
			get { return file ?? String.Empty; }
			set { file = value; }
		}

		/// <summary>
		/// The file's name unless another is given.
		/// </summary>
		public string Name
		{
			get { return string.IsNullOrEmpty(name) ? File : name; }
			set { name = value; }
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
		string description;

		/// <summary>
		/// The language of the source, told by the file's extension.
		/// </summary>
		public ModuleLanguageEnum Language
		{
			get { return File.EndsWith(".vb", StringComparison.OrdinalIgnoreCase) ? ModuleLanguageEnum.VB : ModuleLanguageEnum.CSharp; }
		}

		public string Description
		{
			get { return description ?? String.Empty; }
			set { description = value; }
		}
	}
}
