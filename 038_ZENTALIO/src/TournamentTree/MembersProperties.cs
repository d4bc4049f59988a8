/*
 * Property-grid view of a Members node that exposes only its folder, read-only.
 */
using ZENTALIO.Core.Project;

namespace ZENTALIO.TournamentTree
{
	public class MembersProperties : CustomNodeProperties
	{
		private Members members { get { return (Members)Target; } }

		public string Folder
		{
			get { return members.Folder; }
        }
	}
}
