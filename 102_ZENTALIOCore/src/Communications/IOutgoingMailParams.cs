/*
 * Recipient, subject and body text for one outgoing mail message.
 */
namespace ZENTALIO.Core.Communications
{
    public interface IOutgoingMailParams
    {
        string ToAddress { get; }
        string Subject { get; }
        string BodyText { get; }
    }
}
