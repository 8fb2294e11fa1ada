using System;
using System.Net.Mail;

namespace Ixledor.Common.Lib.Infrastructure.Net
{
    /// <summary>
    /// Parses an email address, with or without a display name; MailAddress stays null when the
    /// text is not a valid address.
    /// </summary>
    public class MailAddressWrapper
    {
        public MailAddressWrapper(string emailAddress)
        {
            try
            {
                MailAddress = new MailAddress(emailAddress);
            }
            catch (Exception ex) when (ex is FormatException || ex is ArgumentException)
            {
                MailAddress = null;
            }
        }

        public MailAddress MailAddress { get; }
    }
}
