using ZENTALIO.Core.Project;

namespace ZENTALIO.TournamentTree
{
	class FolderStatEnvironment : ZENTALIO.Forms.ProcessEnvironment
	{
		// decided to calculate statistisc for members and swl separately
		// whole member/swl info is passed in these 2 fields
		// otherwise - it's pretty hard to pass statistisc for each member/swl in tree

		private string membersNodeText;
		public string MembersNodeText
		{
			set { this.membersNodeText = value; }
			// Never returns null; an unset value reads as an empty string.
			get { return this.membersNodeText == null ? "" : this.membersNodeText; }
		}

		/// <summary>
		/// No default is set, so this stays null until assigned.
		/// </summary>
		private CustomMember[] members;
		public CustomMember[] Members
		{
			get { return this.members; }
			set { this.members = value; }
		}
		private CustomMember[] swls;
		public CustomMember[] SWLs
		{
			get { return this.swls; }
			set { this.swls = value; }
		}

		// object used for calculating
		private StatProcessor membersStat;
		private StatProcessor swlsStat;

		/// <summary>
		/// Created on first access; the same instance is returned afterwards and is not reset here,
		/// so call Clear before reuse.
		/// </summary>
		public StatProcessor MembersStat
		{
			get { return this.membersStat == null ? this.membersStat = new StatProcessor() : this.membersStat; }
		}
		public StatProcessor SWLsStat
		{
			get { return this.swlsStat == null ? this.swlsStat = new StatProcessor() : this.swlsStat; }
		}
	}
}
