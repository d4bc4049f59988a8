/*
 * Tracks the command processor that is currently active and forwards command queries and commands
 * to it. The constructor registers the instance with the message dispatcher. ActivateMessage sets
 * the current processor, InactivateMessage clears it only when it targets that same processor, and
 * StateChangedMessage for that processor re-raises ProcessorChanged. While no processor is
 * current, IsSupportCommand returns false and Process does nothing.
 */
using System;

using ZENTALIO.Messages;

using Common.Messages;

namespace ZENTALIO.Commands
{
	public class CommandObserver : ZENTALIO.Messages.IMessageListener
	{
		private ICommandProcessor currentProcessor;
		private event EventHandler processorChanged;

		public CommandObserver()
		{
			ZENTALIO.Messages.Dispatcher.Register(this);
		}
	
		private void setCurrentProcessor(ICommandProcessor processor)
		{
			currentProcessor = processor;
			raiseProcessorChanged();
		}

		#region IMessageListener Members
		public void ProcessMessage(Common.Messages.CustomMessage message)
		{
			if (message is ActivateMessage)
			{
				// A target that does not implement ICommandProcessor becomes null, which has the
				// same effect as a deactivation.
				setCurrentProcessor(((ActivateMessage)message).Target as ICommandProcessor);
			}
			else
			if ((message is InactivateMessage) &&
				(((InactivateMessage)message).Target == currentProcessor))
			{
				setCurrentProcessor(null);
			}
            else
            if ((message is StateChangedMessage) &&
                (((StateChangedMessage)message).Target == currentProcessor))
            {
                raiseProcessorChanged();
            }
		}
		#endregion

		public bool IsSupportCommand(CommandKind commandKind)
		{
			return ((currentProcessor != null) && (currentProcessor.IsSupportCommand(commandKind)));
		}

		public void Process(Command command)
		{
			if (currentProcessor != null)
				currentProcessor.ProcessCommand(command);
		}

		#region Events
		
		public event EventHandler ProcessorChanged
		{
			add { processorChanged += value; }
			remove { processorChanged -= value; }
		}

		private void raiseProcessorChanged()
		{
			// Copying the delegate to a local means a handler removed after the null check cannot
			// cause a null call.
			EventHandler handler = processorChanged;
			if (handler != null)
				handler(this, EventArgs.Empty);
		}

		#endregion
	}
}
