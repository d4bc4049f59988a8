namespace ZENTALIO.Core.Project
{
	/// <summary>
	/// Makes the items of one tournament, already bound to it. The root containers have no parent:
	/// their folders lie directly in the tournament's folder.
	/// </summary>
	public class TournamentItemFactory
	{
		private readonly Tournament tournament;

		public TournamentItemFactory(Tournament tournament)
		{
			this.tournament = tournament;
		}

		private T bind<T>(T item) where T : ITournamentItem
		{
			item.Tournament = tournament;
			return item;
		}

		public Members CreateMembers() { return bind(new Members()); }

		public SWLMembers CreateSWLMembers() { return bind(new SWLMembers()); }

		public Modules CreateModules() { return bind(new Modules()); }

		public Notes CreateNotes() { return bind(new Notes()); }

		public Properties CreateProperties() { return bind(new Properties()); }

		public Group CreateGroup() { return bind(new Group()); }

		public SWLGroup CreateSWLGroup() { return bind(new SWLGroup()); }

		public GroupLink CreateGroupLink() { return bind(new GroupLink()); }
	}
}
