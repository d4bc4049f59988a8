/*
 * Holds SMTP client settings for editing: host, port, SSL flag, user name, password, sender
 * address and sender display name. The PropertyOrder ranks 10 to 70 follow the order listed. Each
 * setter raises Changed only on an actual change. Assign copies all values from another instance
 * without events, and the caption comes from a resource string.
 */
namespace ZENTALIO.Core.Setup
{
    using System;
 
    using ZENTALIO.Core.Communications;
    using ZENTALIO.Core.Properties;
    using ZENTALIO.Core.Utils;
    using System.ComponentModel;

    ///<summary>
    /// Represents the SMTP client setup
    ///</summary>
    [TypeConverter(typeof(PropertySorter))]
    public class SmtpClientSetupItem : SetupItem, ISmtpClientParams
    {
        /// <summary>
        /// The strings start empty rather than null, because the setters call Equals on the current
        /// value. The port starts at 0 and enableSsl at false.
        /// </summary>
        private string host = String.Empty;
        private int port;
        private bool enableSsl;
        private string userName = String.Empty;
        private string password = String.Empty;
        private string fromAddress = String.Empty;
        private string fromDisplayName = String.Empty;

        [PropertyOrder(10)]
        public string Host
        {
            get { return host; }
            set
            {
                // The string comparison is ordinal and case-sensitive, so a change only in letter
                // case still counts as a change and raises Changed.
                if (!host.Equals(value))
                {
                    host = value;
                    RaiseChanged();
                }
            }
        }

        [PropertyOrder(20)]
        public int Port
        {
            get { return port; }
            set
            {
                // Compares by value, so assigning the same port number raises nothing.
                if (!port.Equals(value))
                {
                    port = value;
                    RaiseChanged();
                }
            }
        }

        [PropertyOrder(30)]
        public bool EnableSsl
        {
            get { return enableSsl; }
            set
            {
                if (!enableSsl.Equals(value))
                {
                    enableSsl = value;
                    RaiseChanged();
                }
            }
        }

        [PropertyOrder(40)]
        public string UserName
        {
            get { return userName; }
            set
            {
                if (!userName.Equals(value))
                {
                    userName = value;
                    RaiseChanged();
                }
            }
        }

        /// <summary>
        /// PasswordPropertyText asks property editors to mask the value when they show it; the
        /// field itself is an ordinary string.
        /// </summary>
        [PasswordPropertyText(true)]
        [PropertyOrder(50)]
        public string Password
        {
            get { return password; }
            set
            {
                if (!password.Equals(value))
                {
                    password = value;
                    RaiseChanged();
                }
            }
        }

        [PropertyOrder(60)]
        public string FromAddress
        {
            get { return fromAddress; }
            set
            {
                if (!fromAddress.Equals(value))
                {
                    fromAddress = value;
                    RaiseChanged();
                }
            }
        }

        [PropertyOrder(70)]
        public string FromDisplayName
        {
            get { return fromDisplayName; }
            set
            {
                if (!fromDisplayName.Equals(value))
                {
                    fromDisplayName = value;
                    RaiseChanged();
                }
            }
        }

        /// <summary>
        /// Writes the fields directly and skips the setters, so copying another item's settings
        /// raises no Changed event. A source of another type changes nothing, since the base Assign
        /// is empty.
        /// </summary>
        public override void Assign(ISetupItem item)
        {
            base.Assign(item);
            if (item is SmtpClientSetupItem)
            {
                this.host = ((SmtpClientSetupItem)item).Host;
                this.port = ((SmtpClientSetupItem)item).Port;
                this.enableSsl = ((SmtpClientSetupItem)item).EnableSsl;
                this.userName = ((SmtpClientSetupItem)item).UserName;
                this.password = ((SmtpClientSetupItem)item).Password;
                this.fromAddress = ((SmtpClientSetupItem)item).FromAddress;
                this.fromDisplayName = ((SmtpClientSetupItem)item).FromDisplayName;
            }
        }

        /// <summary>
        /// Returns a fixed resource text instead of the default name-and-value caption built by
        /// SetupElement.
        /// </summary>
        public override string GetCaption()
        {
            return Resources.SetupItem_SmtpClient_Label;
        }
    }
}
