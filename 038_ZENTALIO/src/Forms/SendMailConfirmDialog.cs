/*
 * Shows an outgoing message and its SMTP settings for the user to confirm: the caller assigns
 * MailParams and SmtpParams, and LoadControls copies them into the dialog's fields, skipping each
 * group whose object is null.
 */
using System.Windows.Forms;
using ZENTALIO;
using ZENTALIO.Core;
using ZENTALIO.Core.Communications;
using ZENTALIO.Licenses;

namespace ZENTALIO.Forms
{
    public partial class SendMailConfirmDialog : BaseForm
    {
        private IOutgoingMailParams mailParams = null;
        private ISmtpClientParams smtpParams = null;

        public SendMailConfirmDialog()
        {
            InitializeComponent();
        }

        public IOutgoingMailParams MailParams
        {
            get { return mailParams; }
            set { mailParams = value; }
        }

        public ISmtpClientParams SmtpParams
        {
            get { return smtpParams; }
            set { smtpParams = value; }
        }

        /// <summary>
        /// Both properties must be set before this runs, because it reads them only once; the base
        /// class's loading runs first.
        /// </summary>
        protected override void LoadControls()
        {
            base.LoadControls();
            // заполнение контролов полей отправляемого почтового сообщения
            if (MailParams != null)
            {
                // The sender caption comes from SmtpParams, not MailParams, and is requested even
                // when SmtpParams is null.
                this.textEditFrom.Text = ZENTALIO.Communications.InternetMail.GetMailfromCaption(SmtpParams);
                this.textEditMailTo.Text = MailParams.ToAddress;
                this.textEditSubject.Text = MailParams.Subject;
                this.memoBodyText.Text = MailParams.BodyText;
            }
            // заполнение контролов параметров SMTP-сервера
            if (SmtpParams != null)
            {
                this.textEditHost.Text = this.SmtpParams.Host;
                // The port is shown as text, so 587 becomes "587".
                this.textEditPort.Text = this.SmtpParams.Port.ToString();
                this.checkEditEnableSsl.Checked = this.SmtpParams.EnableSsl;
                // Only the user name is copied; the password box keeps its initial content.
                this.textEditUserName.Text = this.SmtpParams.UserName;
            }
        }
    }
}
