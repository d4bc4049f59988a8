namespace ZENTALIO.Messages
{
	/// <summary>
	/// A listener of the program's messages, registered with the Dispatcher.
	/// </summary>
	public interface IMessageListener : Common.Messages.IMessageListener
	{
	}
}
