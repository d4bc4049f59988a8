/*
 * Static front to one shared CustomDispatcher: listeners register or unregister and messages are
 * sent through it, with shortcuts that wrap a sender in a state-changed, activate or inactivate
 * message.
 */
using Common.Messages;

namespace ZENTALIO.Messages
{
	public static class Dispatcher
	{
		#region Private

		private static CustomDispatcher m_dispatcher = null;
		/// <summary>
		/// Created on the first call, so every later caller shares the same instance.
		/// </summary>
		private static CustomDispatcher internalDispatcher
		{
			get
			{
				if (m_dispatcher == null)
					m_dispatcher = new CustomDispatcher();

				return m_dispatcher;
			}
		}

		#endregion

		public static void Register(IMessageListener listener)
		{
			internalDispatcher.Register(listener);
		}

		public static void Unregister(IMessageListener listener)
		{
			internalDispatcher.Unregister(listener);
		}

		public static void Send(CustomMessage message)
		{
			internalDispatcher.Send(message);
		}

		public static void SendStateChangedMessage(object sender)
		{
			Send(new StateChangedMessage(sender));
		}

		public static void SendActivateMessage(object sender)
		{
			Send(new ActivateMessage(sender));
		}

		public static void SendInactivateMessage(object sender)
		{
			Send(new InactivateMessage(sender));
		}
	}
}
