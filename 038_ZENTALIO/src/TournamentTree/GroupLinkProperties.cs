/*
 * Shows the folder path of the GroupLink held as Target, casting Target again on every read.
 */
using ZENTALIO.Props;
using ZENTALIO.Core.Project;

namespace ZENTALIO.TournamentTree
{
	public class GroupLinkProperties : CustomNodeProperties
	{
		#region Components *********************************************

		/// <summary>
		/// Reading this throws InvalidCastException if Target is not a GroupLink.
		/// </summary>
		GroupLink groupLink {get {return (GroupLink)Target;}}

		#endregion

		public string Folder {get {return groupLink.GetFolderPath();}}

		public GroupLinkProperties()
		{
		}
	}
}
