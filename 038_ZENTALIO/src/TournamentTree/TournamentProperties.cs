/*
 * Property-grid view of a tournament. The file name without its path, the folder and the modified
 * flag are read-only. Name and description write through to the tournament and raise Changed only
 * when the new value differs.
 */
using System;
using System.ComponentModel;
using System.IO;

using ZENTALIO.Core.Project;

namespace ZENTALIO.TournamentTree
{
	public class TournamentProperties : CustomNodeProperties
	{
		private Tournament tournament { get { return (Tournament)Target; } }

		public string File { get { return Path.GetFileName(tournament.FileName); } }
		public string Folder { get { return tournament.FolderName; } }
		public string Name
		{
			get { return tournament.Name; }
			set
			{
				if (!tournament.Name.Equals(value))
				{
					tournament.Name = value;
					RaiseChanged();
				}
			}
		}

		public string Description
		{
			get { return tournament.Description; }
			set
			{
				if (!tournament.Description.Equals(value))
				{
					tournament.Description = value;
					RaiseChanged();
				}
			}
		}

		public bool Modified
		{
			get { return tournament.Modified; }
		}
	}
}
