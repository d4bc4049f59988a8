/*
 * Base message type for the application, plus a variant that carries a settable target object.
 */
namespace ZENTALIO.Messages
{
	public class CustomMessage : Common.Messages.CustomMessage
	{
	}

	public class CustomTargetMessage : CustomMessage
	{
		private object target;

		public CustomTargetMessage(object target)
		{
			this.target = target;
		}

		public object Target
		{
			get { return target; }
			set { target = value; }
		}
	}
}
