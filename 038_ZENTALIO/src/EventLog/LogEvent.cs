/*
 * Holds one log entry as a mutable kind and message pair behind ILogEvent.
 */
namespace ZENTALIO.EventLog
{
    public class LogEvent : ILogEvent
    {
        /// <summary>
        /// A LogEvent built without arguments starts as Info, with an empty message until a caller
        /// sets one.
        /// </summary>
        private LogEventKind kind = LogEventKind.Info;
        private string message = string.Empty;

        public LogEvent()
        {
        }

        public LogEvent(LogEventKind kind, string message)
        {
            this.kind = kind;
            this.message = message;
        }
        #region ILogEvent Members
        public LogEventKind Kind
        {
            get { return kind; }
            set { kind = value; }
        }
        public string Message
        {
            get { return message; }
            set { message = value; }
        }
		#endregion
	}
}
