/*
 * Wraps a tournament item in an item command of the Open kind.
 */
using ZENTALIO.Core.Project;

namespace ZENTALIO.Commands
{
public class CommandOpenTournamentItem : CustomTournamentItemCommand {
	public CommandOpenTournamentItem(ITournamentItem item) : base(item, CommandKind.Open) {
	}
}
}
