/*
 * Event data that pairs a log engine with a log event, both set once in the constructor and
 * exposed through getters.
 */
using System;

namespace ZENTALIO.EventLog 
{
	public class LogEventArgs : EventArgs
	{
		private ILogEngine engine;
		private ILogEvent logEvent;

		public LogEventArgs(ILogEngine engine, ILogEvent logEvent)
		{
			this.engine = engine;
			this.logEvent = logEvent;
		}

		public ILogEngine Engine { get { return engine; } }
		public ILogEvent LogEvent { get { return logEvent; } }

	}
}
