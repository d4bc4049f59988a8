/*
 * Property adapters for tree nodes; the members one exposes the Folder of its SWLMembers target.
 */
using ZENTALIO.Core.Project;
using ZENTALIO.Props;

namespace ZENTALIO.TournamentTree
{
	public class CustomNodeProperties : CustomProperties
	{
	}

	public class SWLMembersProperties : CustomNodeProperties
	{
		private SWLMembers members { get { return (SWLMembers)Target; } }

		public string Folder { get { return members.Folder; } }
	}
}
