/*
 * SMTP connection settings: host, port, SSL flag, user credentials, and sender address with
 * display name.
 */
namespace ZENTALIO.Core.Communications
{
    public interface ISmtpClientParams
    {
        string Host { get; }
        int Port { get; }
        bool EnableSsl { get; }
        string UserName { get; }
        string Password { get; }
        string FromAddress { get; }
        string FromDisplayName { get; }
    }
}
