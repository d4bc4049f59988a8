namespace ZENTALIO.Messages
{
	/// <summary>
	/// Tells that the target's state, such as the commands it supports, has changed.
	/// </summary>
	public class StateChangedMessage : CustomTargetMessage
	{
		public StateChangedMessage(object target) : base(target)
		{
		}
	}
}
