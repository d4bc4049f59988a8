/*
 * A status message with its kind; a new instance defaults to Info with an empty message, and both
 * values can be changed after construction.
 */
namespace ZENTALIO.StatusBar
{
	public class StatusEvent : IStatusEvent
	{
		private StatusEventKind kind = StatusEventKind.Info;
		private string message = string.Empty;

		public StatusEvent()
		{

		}

		public StatusEvent(StatusEventKind kind, string message)
		{
			this.kind = kind;
			this.message = message;
		}
		
		public StatusEventKind Kind
		{
			get
			{
				return kind;
			}
			set
			{
				kind = value;
			}
		}

		public string Message
		{
			get
			{
				return message;
			}
			set
			{
				message = value;
			}
		}
	}
}
