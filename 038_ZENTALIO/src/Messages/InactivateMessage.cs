/*
 * A CustomTargetMessage subtype whose constructor only passes its target to the base.
 */
namespace ZENTALIO.Messages
{
	public class InactivateMessage : CustomTargetMessage
	{
		public InactivateMessage(object target) : base(target)
		{
		}
	}
}
