/*
 * Adds message-level members on top of IBaseBasicEntryItem: recipients, sender, send state,
 * headers and MD5 values. It is the common base of the mail, appointment, meeting and sharing item
 * contracts.
 */
using Ixledor.Common.Lib.Enums.Email;
using System;

namespace Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Interfaces
{
    public interface IBaseExtendedEntryItem : IBaseBasicEntryItem
    {
        string MessageMd5 { get; }
        /// <summary>
        /// Marked [Obsolete], so every reference to it draws a build warning. MessageMd5 is the
        /// current counterpart.
        /// </summary>
        [Obsolete]
        string OldMessageMd5 { get; }
        DateTime ReceivedTime { get; }
        IRecipients Recipients { get; }
        IRecipients ReplyRecipients { get; }
        IAddressEntry Sender { get; set; }
        string SenderEmailAddress { get; }
        SenderEmailType SenderEmailType { get; }
        string SenderName { get; }
        IAccount SendUsingAccount { get; set; }
        bool Sent { get; }
        DateTime SentOn { get; }
        bool Submitted { get; }

        IHeaders GetHeaders();
        void Send();
        /// <summary>
        /// Overload of Send that also takes a sentTag string. IBaseBasicEntryItem exposes a SentTag
        /// property of the same type.
        /// </summary>
        void Send(string sentTag);
    }
}
