namespace ZENTALIO.TournamentTree
{
	using ZENTALIO.Core.Project;
	using ZENTALIO.Forms;

	/// <summary>
	/// The search for a callsign's mentions in the members' logs: what is searched, where, and the
	/// logs that mention it.
	/// </summary>
	internal class FindMentionsEnvironment : ProcessEnvironment
	{
		private string call;
		private CustomMember[] members;
		private MentionBox[] boxes;

		public string Call
		{
			get { return call; }
			set { call = value; }
		}

		public CustomMember[] Members
		{
			get { return members; }
			set { members = value; }
		}

		public MentionBox[] Boxes
		{
			get { return boxes; }
			set { boxes = value; }
		}
	}
}
