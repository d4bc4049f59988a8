using ZENTALIO.Core.Project;

namespace ZENTALIO.Commands
{
    /// <summary>
    /// Tells the views that the tournament is closing, so those that show its items close.
    /// </summary>
    public class CommandCloseTournament : CustomTournamentItemCommand
    {
        public CommandCloseTournament(Tournament tournament)
            : base(tournament, CommandKind.CloseTournament)
        {
        }
    }
}
