using System;
using ZENTALIO.Core.Base;

namespace ZENTALIO.Core.Project
{
	/// <summary>
	/// A file kept with the tournament, such as the rules or a reference list. FileId is the key
	/// an add-in finds it by (see Tournament.GetNoteFileName).
	/// </summary>
	public class Note : TournamentItem, INamedObject, IRelativeFileItem
	{
		string name;
		string description;
		string file;
		string fileId;

		public string Name
		{
			get { return name ?? String.Empty; }
			set { name = value; }
		}

		public string Description
		{
			get { return description ?? String.Empty; }
			set { description = value; }
		}

		public string File
		{
			get { return file ?? String.Empty; }
			set { file = value; }
		}

		public string FileId
		{
			get { return fileId ?? String.Empty; }
			set { fileId = value; }
		}
	}
}
