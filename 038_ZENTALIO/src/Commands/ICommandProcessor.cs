/*
 * Handles Commands; IsSupportCommand lets callers check a kind before ProcessCommand.
 */
namespace ZENTALIO.Commands
{
    public interface ICommandProcessor
    {
        bool IsSupportCommand(CommandKind kind);
        void ProcessCommand(Command command);
    }
}
