using Ixledor.Common.Lib.Enums.Email;

namespace Ixledor.Integrations.Microsoft.Outlook.Interfaces.BusinessObjects
{
    /// <summary>
    /// A recipient of a message or an appointment.
    /// </summary>
    public interface IOutlookRecipient
    {
        string DisplayName { get; }
        string EmailAddress { get; }
        EmailRecipientType MailRecipientType { get; }
    }
}
