/*
 * Maps a tournament and its items onto files and folders. The tournament XML file's directory is
 * the root, and each item's path is built from the File or Folder names along its parent chain.
 * Create methods load or build a Tournament, and save methods write its XML and then its setup as
 * properties.xml. Because paths derive from Tournament.FileName, FileName must be set, by loading
 * or saving, before any path-based helper can resolve under the tournament folder. The dialog
 * overloads return or do nothing when the user cancels.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Text;

using ZENTALIO.Core.Project;
using ZENTALIO.Core.Setup;
using ZENTALIO.Core.Base;
using ZENTALIO.Core.Action;
using ZENTALIO.Core.Properties;

namespace ZENTALIO.Core.Storage
{
	/// <summary>
	/// Deals with tournaments in the file-system.
	/// </summary>
	public static class TournamentStorage
	{
		#region Create

		public static Tournament CreateTournamentFromFile()
		{
			OpenFileDialog ofd = new OpenFileDialog();
			ofd.Filter = Resources.TournamentStorage_OpenFileDialog_Filter;
			ofd.Title = Resources.TournamentStorage_OpenFileDialog_Title;
			//
			if (ofd.ShowDialog() == DialogResult.OK)
				return CreateTournamentFromFile(ofd.FileName);
			//
			return null;
		}
		
		/// <summary>
		/// FileName is assigned before the properties path is computed, since that path is built
		/// from the tournament file's directory. properties.xml is optional, and Modified is
		/// cleared at the end so a freshly loaded tournament is unmodified.
		/// </summary>
		public static Tournament CreateTournamentFromFile(string fileName)
		{
			Tournament result = new Tournament();
			//
			TournamentXMLMemento memento = new TournamentXMLMemento(result);
			memento.LoadFromFile(fileName);
			//
			result.FileName = fileName;
			//
			string path = GetTournamentPropertiesFileName(result);
			if (File.Exists(path))
			{
				SetupXMLMemento m = new SetupXMLMemento();
				SetupElements elements = m.LoadFromFile(path);
				result.Properties.Update(elements);
			}
			//
			result.Modified = false;
			//
			return result;
		}
		
		public static Tournament CreateNewTournament(ProjectDescriptor descriptor)
		{
			string tournamentFolderName = GetTournamentFolderName(descriptor);
			// For example, Location "C:\T" and ProjectFileName "Cup" give the folder "C:\T\Cup"
			// and the file "C:\T\Cup\Cup.xml".
			string tournamentFileName = GetTournamentFileName(descriptor);
			//
			Directory.CreateDirectory(tournamentFolderName);
			//
			Tournament result = new Tournament();
			result.Name = descriptor.Title;
			result.Description = descriptor.Description;
			//
			// Setup.
			SetupElements elements = getSetupElements(descriptor);
			result.Properties.Update(elements);
			//
			//
			SaveTournamentToFile(result, tournamentFileName);
			//
			// Create groups.
			if (descriptor.GroupDescriptors != null)
			{
				// Groups are built only after the first save, which sets FileName so that
				// EnsureFolder can resolve each group's folder under the tournament directory. The
				// second save then stores the groups.
				createGroups(result.Members, descriptor.GroupDescriptors);
			}
			//
			// Persist.
			SaveTournamentToFile(result, tournamentFileName);
			//
			return result;
		}

		/// <summary>
		/// Recursive: each descriptor adds a group to the given members, creates its folder on
		/// disk, and repeats for its child descriptors inside that group.
		/// </summary>
		private static void createGroups(Members members, GroupDescriptors descriptors)
		{
			if (descriptors == null || descriptors.Count == 0) {return;}
			//
			Group group;
			foreach (GroupDescriptor descriptor in descriptors)
			{
				group = members.AddGroup() as Group;
				group.Name = descriptor.Name;
				// A group's folder name equals its name, so sibling groups with the same name
				// share one folder.
				group.Folder = descriptor.Name;
				EnsureFolder(group);
				//
				if (descriptor.Childs.Count > 0)
				{
					createGroups(group.Members, descriptor.Childs);
				}
			}
		}

		/// <summary>
		/// Copies descriptor settings into four setup items: round timing, time difference,
		/// approve-missing with reference count, and partner-mistake approval.
		/// </summary>
		private static SetupElements getSetupElements(ProjectDescriptor descriptor)
		{
			SetupElements result = new SetupElements();
			//
			RoundSetupItem ri = new RoundSetupItem();
			ri.Starts = descriptor.Starts;
			ri.Ends = descriptor.Ends;
			ri.RoundDuration = descriptor.RoundDuration;
			result.Add(ri);
			//
			TimeDiffSetupItem ti = new TimeDiffSetupItem();
			ti.Value = descriptor.TimeDiff;
			result.Add(ti);
			//
            ApproveMissingSetupItem mi = new ApproveMissingSetupItem();
            mi.Approve = descriptor.ApproveMissing;
            mi.RefCount = descriptor.RefCount;
            result.Add(mi);
			//
            ApprovePartnerMistakesSetupItem pi = new ApprovePartnerMistakesSetupItem();
            pi.Value = descriptor.ApprovePartnerMistakes;
            result.Add(pi);
			//
			return result;
		}
		#endregion
		
		#region Save

		public static void SaveTournamentToFile(Tournament tournament)
		{
			SaveFileDialog sfd = new SaveFileDialog();
			sfd.DefaultExt = ".xml";
			sfd.Filter = Resources.TournamentStorage_OpenFileDialog_Filter;
			sfd.Title = Resources.TournamentStorage_SaveFileDialog_Title;
			//
			if (sfd.ShowDialog() == DialogResult.OK)
				SaveTournamentToFile(tournament, sfd.FileName);
		}

		/// <summary>
		/// The setup is saved after FileName is updated, so properties.xml goes into the new file's
		/// folder.
		/// </summary>
		public static void SaveTournamentToFile(Tournament tournament, string fileName)
		{
			TournamentXMLMemento memento = new TournamentXMLMemento(tournament);
			memento.SaveToFile(fileName);
			//
			tournament.FileName = fileName;
			tournament.Modified = false;
			//
			SaveTournamentSetup(tournament);
		}
		
		/// <summary>
		/// The root folders are created first so the properties folder exists before properties.xml
		/// is written into it.
		/// </summary>
		public static void SaveTournamentSetup(Tournament tournament)
		{
			EnsureTournamentRootFolders(tournament);
			//
			SetupXMLMemento m = new SetupXMLMemento();
			m.SaveToFile(GetTournamentPropertiesFileName(tournament), tournament.Properties.Childs);
		}
		#endregion

		#region Helper functions
		
		/// <summary>
		/// properties.xml lives in the folder of the tournament's Properties item.
		/// </summary>
		public static string GetTournamentPropertiesFileName(Tournament tournament)
		{
			return Path.Combine(GetPath(tournament.Properties), "properties.xml");
		}

		/// <summary>
		/// The project folder is named after the project file name, placed under the chosen
		/// location.
		/// </summary>
		public static string GetTournamentFolderName(ProjectDescriptor descriptor)
		{
			return Path.Combine(descriptor.Location,descriptor.ProjectFileName);
		}
		
		public static string GetTournamentFolderName(Tournament tournament)
		{
			if (!String.IsNullOrEmpty(tournament.FileName))
				return Path.GetDirectoryName(tournament.FileName);
			//
			return String.Empty;
		}

		/// <summary>
		/// ChangeExtension replaces any extension already present in ProjectFileName with ".xml".
		/// </summary>
		public static string GetTournamentFileName(ProjectDescriptor descriptor)
		{
			return Path.ChangeExtension(Path.Combine(GetTournamentFolderName(descriptor),descriptor.ProjectFileName),".xml");
		}
		
		public static string GetTournamentFileName(Tournament tournament)
		{
			return GetFileName(tournament.FileName);
		}
		
		public static string GetFileName(string path)
		{
			if (!String.IsNullOrEmpty(path))
				return Path.GetFileName(path);
			//
			return String.Empty;
		}
		
		public static string GetFileNameWithoutExtension(string path)
		{
			if (!String.IsNullOrEmpty(path))
				return Path.GetFileNameWithoutExtension(path);
			//
			return String.Empty;
		}

		/// <summary>
		/// File items contribute their file name, folder items their folder name, and anything else
		/// contributes an empty segment.
		/// </summary>
		public static string GetItemPathName(ITournamentItem item)
		{
			if (item is IRelativeFileItem)
				return ((IRelativeFileItem)item).File;
			//
			if (item is IRelativeFolderItem)
				return ((IRelativeFolderItem)item).Folder;
			//
			return String.Empty;
		}

		/// <summary>
		/// Walks from the item up through its parents, then combines the segments root-first. For
		/// example, a file "a.log" in folder "G" inside folder "M" gives "M\G\a.log", and empty
		/// segments drop out of the combination.
		/// </summary>
		public static string GetRelativePath(ITournamentItem item)
		{
			List<string> pathes = new List<string>();
            ITournamentItem pi;
			//
			for(pi = item; pi != null; pi = pi.Parent)
			{
				pathes.Add(GetItemPathName(pi));
			}
			//
			string result = string.Empty;
			//
			for(int i = pathes.Count - 1; i >= 0; i--)
			{
				result = Path.Combine(result,pathes[i]);
			}
			//
			return result;
		}

		/// <summary>
		/// Prefixes the tournament folder. With no tournament FileName that folder is empty, so the
		/// result stays relative.
		/// </summary>
		public static string GetPath(ITournamentItem item)
		{
			if (item != null)
				return Path.Combine(GetTournamentFolderName(item.Tournament), GetRelativePath(item));
			//
			return String.Empty;
		}

		/// <summary>
		/// Reports true when the path is empty or the item is neither a file item nor a folder
		/// item. Only file and folder items are checked on disk.
		/// </summary>
		public static bool ItemExists(ITournamentItem item)
		{
			bool result  = true;
			string path = GetPath(item);
			//
			if (!String.IsNullOrEmpty(path))
			{
				if (item is IRelativeFileItem)
				{
					result = File.Exists(path);
				}
				else if (item is IRelativeFolderItem)
				{
					result = Directory.Exists(path);
				}
			}
			//
			return result;
		}
		
		public static void EnsureFolder(string path)
		{
			if (!Directory.Exists(path))
			{
				Directory.CreateDirectory(path);
			}
		}
		
		public static void EnsureFolder(ITournamentItem item)
		{
			string path = GetPath(item);
			if (!String.IsNullOrEmpty(path))
				EnsureFolder(path);
		}

		public static void EnsureTournamentRootFolders(Tournament tournament)
		{
			EnsureFolder(tournament.Members);
			EnsureFolder(tournament.SWLMembers);
			EnsureFolder(tournament.Modules);
			EnsureFolder(tournament.Notes);
			EnsureFolder(tournament.Properties);
		}
		
        /// <summary>
        /// The target is the parent's folder plus the source file name. The copy is skipped when
        /// the two paths are exactly equal as strings, and an existing target is overwritten.
        /// </summary>
        public static string CopyItemFile(string sourceFileName, ITournamentItem parentItem)
		{
			string targetFileName = Path.Combine(GetPath(parentItem),GetFileName(sourceFileName));
			// The comparison is case-sensitive, so the same path in different letter case still
			// reaches File.Copy.
			if (!String.IsNullOrEmpty(targetFileName) && !targetFileName.Equals(sourceFileName))
			{
				File.Copy(sourceFileName, targetFileName, true);
			}
			return targetFileName;
		}

		/// <summary>
		/// Files are deleted only if present. Folders are deleted recursively with their contents.
		/// </summary>
		public static void DeleteItem(ITournamentItem item)
		{
			string path = GetPath(item);
			//
			if (!String.IsNullOrEmpty(path))
			{
				if (item is IRelativeFileItem)
				{
					if (File.Exists(path))
						File.Delete(path);
				}
				else
				{
					if (item is IRelativeFolderItem)
					{
						// Any error from the recursive delete is ignored, so the folder or part of
						// it may remain afterwards.
						if (Directory.Exists(path))
							try{ Directory.Delete(path,true); }
							catch {}
					}
				}
			}
		}

		/// <summary>
		/// Deletes the item's file or folder and then recreates its folder, leaving an empty folder
		/// behind.
		/// </summary>
		public static void EmptyTournamentRootFolder(ITournamentItem item)
		{
			DeleteItem(item);
			EnsureFolder(item);
		}
		
        /// <summary>
        /// Reads the whole member file using the member's encoding and closes the reader before
        /// returning.
        /// </summary>
        public static string GetContent(CustomMember member)
		{
			StreamReader sr = new StreamReader(GetPath(member), getEncoding(member));
			string content = sr.ReadToEnd();
			sr.Close();
			//
			return content;
		}

        /// <summary>
        /// Checks that the file exists before reading. When it does not, content is null and the
        /// result is false.
        /// </summary>
        public static bool TryGetContent(CustomMember member, out string content)
        {
            string path = GetPath(member);
            if (File.Exists(path))
            {
                content = GetContent(member);
                return true;
            }
            content = null;
            return false;
        }

        /// <summary>
        /// A non-empty encoding name is resolved with Encoding.GetEncoding. Otherwise the platform
        /// default encoding is used.
        /// </summary>
        private static Encoding getEncoding(CustomMember member)
		{
			if (!String.IsNullOrEmpty(member.Encoding))
			{
				return Encoding.GetEncoding(member.Encoding);
			}
			//
			return Encoding.Default;
		}

		#endregion

		#region ActionParams
		private static string getModuleParamsFileName(Module module)
		{
			return Path.Combine(GetPath(module),"parameters.xml");
		}

		/// <summary>
		/// The module folder is created first so that parameters.xml can be written. Null arguments
		/// make this a no-op.
		/// </summary>
		public static void SaveModuleParams(Module module, IActionParams actionParams)
		{
			if (module != null && actionParams != null)
			{
				EnsureFolder(module);
				//
				string fileName = getModuleParamsFileName(module);
				ModuleParamsXMLMemento.SaveToFile(fileName, actionParams);
			}
		}

		/// <summary>
		/// Reads parameters.xml from the module folder into the given params object without
		/// creating the folder first. Null arguments make this a no-op.
		/// </summary>
		public static void LoadModuleParams(Module module, IActionParams actionParams)
		{
			if (module != null && actionParams != null)
			{
				string fileName = getModuleParamsFileName(module);
				ModuleParamsXMLMemento.LoadFromFile(fileName, actionParams);
			}
		}
		#endregion
	}
}
