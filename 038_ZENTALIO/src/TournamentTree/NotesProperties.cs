/*
 * Shows the Folder of the Notes object held as Target, casting Target again on every read.
 */
using ZENTALIO.Props;
using ZENTALIO.Core.Project;

namespace ZENTALIO.TournamentTree
{
	public class NotesProperties : CustomProperties
	{
		#region Components *********************************************

		/// <summary>
		/// Reading this throws InvalidCastException if Target is not Notes.
		/// </summary>
		Notes notes {get {return (Notes)Target;}}

		#endregion ****************************

		public string Folder {get {return notes.Folder;}}
		
		public NotesProperties()
		{
		}
	}
}
