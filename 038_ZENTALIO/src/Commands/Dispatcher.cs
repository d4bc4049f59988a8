using System;

namespace ZENTALIO.Commands
{
	/// <summary>
	/// Routes commands: Process goes to the processor that is active now (the last one that sent
	/// an activate message), ProcessBroadcast to every registered processor.
	/// </summary>
	public static class Dispatcher
	{
		private static CustomDispatcher dispatcher = new CustomDispatcher();
		private static CommandObserver observer;

		public static void Initialize()
		{
			if (observer == null)
				observer = new CommandObserver();
		}

		private static CommandObserver Observer
		{
			get
			{
				Initialize();
				return observer;
			}
		}

		public static void Register(ICommandProcessor processor)
		{
			dispatcher.Register(processor);
		}

		public static void Unregister(ICommandProcessor processor)
		{
			dispatcher.Unregister(processor);
		}

		public static bool IsSupportCommand(CommandKind kind)
		{
			return Observer.IsSupportCommand(kind);
		}

		public static void Process(Command command)
		{
			Observer.Process(command);
		}

		public static void ProcessBroadcast(Command command)
		{
			dispatcher.Process(command);
		}

		public static event EventHandler ProcessorChanged
		{
			add { Observer.ProcessorChanged += value; }
			remove { Observer.ProcessorChanged -= value; }
		}
	}
}
