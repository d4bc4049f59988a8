/*
 * Sends one plain-text message over SMTP after checking the server and recipient settings and
 * getting the user's confirmation in a dialog, and builds the sender caption for the same
 * settings. Both methods fall back from an empty from-address to the user name, so the caption
 * matches the sender actually used.
 */
using System;
using System.Net;
using System.Net.Mail;
using System.Text;
using Common.Exceptions;
using ZENTALIO.Core.Communications;
using ZENTALIO.Forms;
using ZENTALIO.Properties;

namespace ZENTALIO.Communications {
	#region declaration
	internal class InternetMail {
	
		//! Sends mail via SMTP server
		//! \exception ArgumentNullException mailParams or smptParams is nil
		public static void Send(IOutgoingMailParams mailParams, ISmtpClientParams smtpParams) {
			if (mailParams == null)
				throw new ArgumentNullException("mailParams");
			if (smtpParams == null)
				throw new ArgumentNullException("smtpParams");

			// Checks for server
			if (string.IsNullOrEmpty(smtpParams.Host))
				throw new GuidedException(Resources.InternetMail_UndefinedOutgoingMailServer_Host);
			// A port of zero counts as unset; host, port and recipient are all checked before the
			// dialog, so incomplete settings raise a GuidedException without prompting.
			if (smtpParams.Port == 0)
				throw new GuidedException(Resources.InternetMail_UndefinedOutgoingMailServer_Port);

			// Checks for fields
			if (string.IsNullOrEmpty(mailParams.ToAddress))
				throw new GuidedException(Resources.InternetMail_UndefinedMailTo);

			// Pound before
			SendMailConfirmDialog confirm = new SendMailConfirmDialog();
			confirm.MailParams = mailParams;
			confirm.SmtpParams = smtpParams;
			// If the dialog is declined, the method returns without sending or raising anything.
			if (confirm.Execute()) {
				// Mail
				MailMessage message = new MailMessage();
				message.From = new MailAddress(
					!string.IsNullOrEmpty(smtpParams.FromAddress) ? 
					smtpParams.FromAddress : smtpParams.UserName,
					smtpParams.FromDisplayName);
				message.To.Add(new MailAddress(mailParams.ToAddress));
				message.Subject = mailParams.Subject;
				message.Body = mailParams.BodyText;
				message.BodyEncoding = Encoding.GetEncoding("utf-8");

				// Sending
				SmtpClient client = new SmtpClient();
				client.Host = smtpParams.Host;
				client.Port = smtpParams.Port;
				client.Credentials = new NetworkCredential(smtpParams.UserName, smtpParams.Password);
				client.EnableSsl = smtpParams.EnableSsl;
				try {
					client.Send(message);
				} catch (Exception e) {
					// Any sending failure is rethrown with a localized message, passing along the
					// original exception.
					throw new GuidedInternalException(Resources.InternetMail_MailSendingFailure, e);
				}
			}
		}
			
		//! Gets and formats mail-from caption based on SMTP parameters
		public static string GetMailfromCaption(ISmtpClientParams smtpParams) {
			if (smtpParams == null)
				return string.Empty;

			if (string.IsNullOrEmpty(smtpParams.FromDisplayName)) {
				if (string.IsNullOrEmpty(smtpParams.FromAddress))
					return smtpParams.UserName;
				else
					return smtpParams.FromAddress;
			} else {
				// Example: display name "Support" with an empty from-address and user name "u"
				// gives "Support <u>"; without a display name only the bare address or user name
				// is returned.
				return string.Format("{0} <{1}>",
					smtpParams.FromDisplayName,
					!string.IsNullOrEmpty(smtpParams.FromAddress) ? smtpParams.FromAddress : smtpParams.UserName);
			}
		}

	}
	#endregion
}
