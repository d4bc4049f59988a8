/*
 * Wraps a tournament item with a command kind, so the command carries the item it acts on.
 */
using ZENTALIO.Core.Project;

namespace ZENTALIO.Commands
{
    public class CustomTournamentItemCommand : Command
    {
        private ITournamentItem item = null;

        public CustomTournamentItemCommand(ITournamentItem item, CommandKind kind) : base(kind)
        {
            this.item = item;    
        }

        public ITournamentItem Item
        {
            get { return item; }
        }
    }
}
