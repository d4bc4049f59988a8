namespace ZENTALIO.Commands
{
    /// <summary>
    /// Signature for handlers that receive a command together with its sender.
    /// </summary>
    public delegate void CommandHandler(object sender, Command command);

    /// <summary>
    /// A request routed to the command processors; its kind tells what is asked.
    /// </summary>
    public class Command
    {
        private readonly CommandKind kind;

        public Command(CommandKind kind)
        {
            this.kind = kind;
        }

        public CommandKind Kind
        {
            get { return kind; }
        }

        public static Command GetCommand(CommandKind kind)
        {
            return new Command(kind);
        }
    }
}
