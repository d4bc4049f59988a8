namespace ZENTALIO.Commands
{
    /// <summary>
    /// Signature for handlers that receive a command together with its sender.
    /// </summary>
    public delegate void CommandHandler(object sender, Command command);
}
