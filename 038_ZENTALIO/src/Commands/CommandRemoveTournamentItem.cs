/*
 * Command that marks one tournament item with the RemoveTournamentItem kind and adds no members to
 * its base.
 */
using ZENTALIO.Core.Project;

namespace ZENTALIO.Commands
{
    public class CommandRemoveTournamentItem : CustomTournamentItemCommand
    {
        public CommandRemoveTournamentItem(ITournamentItem item)
            : base(item, CommandKind.RemoveTournamentItem)
        {
        }
    }
}
