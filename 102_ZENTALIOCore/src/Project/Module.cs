/*
 * A tournament item describing a module by its role, kind, folder and active state. It owns a
 * ModuleFiles list and a ModuleParams object, and both are linked back to this module when it is
 * constructed. Its display name is built from the role and kind. The static helpers map a role or
 * kind to a resource caption, or to an empty string when none is defined. They also produce a
 * fresh GUID folder name. The first-file helpers skip entries whose file name is empty and return
 * an empty string when every entry is empty.
 */
using System;

using ZENTALIO.Core.Base;
using ZENTALIO.Core.Properties;
using ZENTALIO.Core.Storage;

namespace ZENTALIO.Core.Project
{
	public class Module : TournamentItem, INamedObject, IRelativeFolderItem
	{
		ModuleRoleEnum role;
		ModuleKindEnum kind;
		string folder;
		bool active;
		ModuleFiles files;
		ModuleParams parameters;

		public Module()
		{
			// The files list and the parameters both receive this module as their owner, so they
			// exist for the whole lifetime of the module.
			files = new ModuleFiles();
			files.Holder = this;
			parameters = new ModuleParams(this);
		}

		public ModuleRoleEnum Role
		{
			get { return role; }
			set { role = value; }
		}

		public ModuleKindEnum Kind
		{
			get { return kind; }
			set { kind = value; }
		}

		public string Folder
		{
			// Readers get an empty string instead of null when no folder has been set.
			get { return folder ?? string.Empty; }
			set { folder = value; }
		}

		public bool Active
		{
			get { return active; }
			set { active = value; }
		}

		public ModuleFiles Files
		{
			get { return files; }
		}

		public ModuleParams Parameters
		{
			get { return parameters; }
		}

		public string Name
		{
			get { return GetName(); }
		}

		protected virtual string GetName()
		{
			// This produces, for example, "ActionFactory : Assembly" from the enum names, not the
			// localized names returned by GetRoleName or GetKindName.
			return string.Format("{0} : {1}", Role.ToString(), Kind.ToString());
		}

		public static string GetRoleName(ModuleRoleEnum role)
		{
			// ActionFactory is the only role with a caption here; every other role yields an empty
			// string.
			switch (role)
			{
				case ModuleRoleEnum.ActionFactory:
					return Resources.ModuleRoleName_ActionFactory;
				default:
					return string.Empty;
			}
		}

		public static string GetKindName(ModuleKindEnum kind)
		{
			switch (kind)
			{
				case ModuleKindEnum.Assembly:
					return Resources.ModuleKindName_Assembly;
				case ModuleKindEnum.CommonAssembly:
					return Resources.ModuleKindName_CommonAssembly;
				case ModuleKindEnum.SourceCodeCSharp:
					return Resources.ModuleKindName_SourceCodeCSharp;
				case ModuleKindEnum.SourceCodeVB:
					return Resources.ModuleKindName_SourceCodeVB;
				default:
					return string.Empty;
			}
		}

		public static string GetNewFolderName()
		{
			// Each call returns a new GUID string, for example "3f2b…-…", so two modules never get
			// the same folder name from this method.
			return Guid.NewGuid().ToString();
		}

		private ModuleFile getFirstNonEmptyFile()
		{
			// This returns the first entry, in list order, whose File is neither null nor empty,
			// or null when there is no such entry.
			for (int i = 0; i < Files.Count; i++)
			{
				if (!string.IsNullOrEmpty(Files[i].File))
				{
					return Files[i];
				}
			}
			return null;
		}

		public string GetFirstFilePath()
		{
			ModuleFile file = getFirstNonEmptyFile();
			if (file == null)
			{
				return string.Empty;
			}
			// The path comes from TournamentStorage for that first non-empty entry.
			return TournamentStorage.GetPath(file);
		}

		public string GetFirstFileName()
		{
			ModuleFile file = getFirstNonEmptyFile();
			if (file == null)
			{
				return string.Empty;
			}
			return file.File;
		}
	}
}
