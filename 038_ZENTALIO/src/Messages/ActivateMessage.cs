/*
 * A CustomTargetMessage subtype whose constructor only passes its target to the base.
 */
namespace ZENTALIO.Messages
{
	public class ActivateMessage : CustomTargetMessage
	{
		public ActivateMessage(object target) : base(target)
		{
		}
	}
}
