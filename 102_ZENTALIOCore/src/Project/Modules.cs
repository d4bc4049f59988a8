/*
 * Container of tournament modules with its own relative folder. Sorting orders the modules and
 * then each module's file list. GetActiveModule returns the first active module with a given role.
 */
using System;
using ZENTALIO.Core.Base;

namespace ZENTALIO.Core.Project
{
	/// <summary>
	/// Summary description for Modules.
	/// </summary>
	public class Modules : TournamentContainer<Module>, IRelativeFolderItem
	{
		#region IRelativeFolderItem Members

		private string folder;

		public string Folder
		{
			// Falls back to "Modules" while no folder is set, and assigning null restores that
			// default.
			get { return folder ?? "Modules"; }
			set { folder = value; }
		}

		#endregion
		
		/// <summary>
		/// Sorts the modules first and then each module's Files.
		/// </summary>
		public override void Sort()
		{
			base.Sort();
			//
			sortFiles();
		}

		private void sortFiles()
		{
			for (int i = 0; i < Count; i++)
			{
				this[i].Files.Sort();
			}
		}

		/// <summary>
		/// The cast requires the base Add to return a Module for typeof(Module).
		/// </summary>
		public Module AddModule()
		{
			return (Module)Add(typeof(Module));
		}

		/// <summary>
		/// Gets active module with specified role.
		/// </summary>
		/// <param name="role"></param>
		/// <returns></returns>
		public Module GetActiveModule(ModuleRoleEnum role)
		{
			Module module = null;

			// Returns the first module in container order that is both active and has the role, or
			// null if none matches.
			for(int i = 0; i < Count; i++)
			{
				if(this[i].Active && this[i].Role == role)
				{
					module = this[i];
					break;
				}
			}

			return module;
		}
	}
}
