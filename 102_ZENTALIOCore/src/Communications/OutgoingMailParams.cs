namespace ZENTALIO.Core.Communications
{
    /// <summary>
    /// A message to send: the recipient, the subject and the text.
    /// </summary>
    public class OutgoingMailParams : IOutgoingMailParams
    {
        public string ToAddress { get; set; }
        public string Subject { get; set; }
        public string BodyText { get; set; }
    }
}
