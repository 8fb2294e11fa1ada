/*
 * One recipient entry. It has separate type properties for mail, meeting and task use, and the
 * right one depends on the owning item.
 */
using Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Enums;

namespace Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Interfaces
{
    public interface IRecipient : IBaseObjectEntryItem
    {
        string Address { get; }
        IAddressEntry AddressEntry { get; set; }
        string DisplayName { get; }
        OlMailRecipientType MailItemType { get; set; }
        OlMeetingRecipientType MeetingItemType { get; set; }
        OlTaskRecipientType TaskItemType { get; set; }

        /// <summary>
        /// Resolve reports success as a bool.
        /// </summary>
        bool Resolve();
    }
}
