using ZENTALIO.Commands;
using ZENTALIO.Core.Base;
using ZENTALIO.Core.Project;

namespace ZENTALIO.Views
{
	/// <summary>
	/// A view of one tournament item; it closes when the item or a folder above it is removed, or
	/// the tournament is closed.
	/// </summary>
	public class CustomTournamentItemView : CustomView, ICustomTournamentItemView
	{
		private ITournamentItem tournamentItem;

		public static string GetIdentity(ITournamentItem item)
		{
			return item.Uid.ToString();
		}

		public static bool IsNeedClose(Command command, ITournamentItem item)
		{
			if (item == null)
				return false;
			if (command.Kind == CommandKind.CloseTournament)
				return true;
			CommandRemoveTournamentItem remove = command as CommandRemoveTournamentItem;
			for (ITournamentItem i = item; remove != null && i != null; i = i.Parent)
			{
				if (i == remove.Item)
					return true;
			}
			return false;
		}

		public override string Identity
		{
			get { return tournamentItem == null ? base.Identity : GetIdentity(tournamentItem); }
		}

		public ITournamentItem TournamentItem
		{
			get { return tournamentItem; }
		}

		/// <summary>
		/// Marks the item's tournament as changed, so it is saved.
		/// </summary>
		protected void SetTournamentModified()
		{
			if (tournamentItem != null && tournamentItem.Tournament != null)
				tournamentItem.Tournament.Modified = true;
		}

		public virtual void SetTournamentItem(ITournamentItem item)
		{
			tournamentItem = item;
			if (item is INamedObject)
				this.Text = ((INamedObject)item).Name;
		}

		public override void ProcessCommand(Command command)
		{
			if (IsNeedClose(command, tournamentItem))
				this.ForcedClose();
			else
				base.ProcessCommand(command);
		}
	}
}
