namespace ZENTALIO.Core.Communications
{
    /// <summary>
    /// A message to send: the recipient, the subject and the text.
    /// </summary>
    public class OutgoingMailParams : IOutgoingMailParams
    {
        private string toAddress;
        private string subject;
        private string bodyText;

        public string ToAddress
        {
            get { return toAddress; }
            set { toAddress = value; }
        }

        public string Subject
        {
            get { return subject; }
            set { subject = value; }
        }

        public string BodyText
        {
            get { return bodyText; }
            set { bodyText = value; }
        }
    }
}
