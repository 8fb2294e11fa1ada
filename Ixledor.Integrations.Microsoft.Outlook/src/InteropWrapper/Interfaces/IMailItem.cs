/*
 * Mail message contract on top of IBaseExtendedEntryItem. It adds the body format and HTML body,
 * codepage, priority, receipt and received-by fields, and recipient name strings. Forward, Reply
 * and ReplyAll each return a new IMailItem to edit and send.
 */
using Ixledor.Common.Lib.Enums;
using Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Enums;

namespace Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Interfaces
{
    public interface IMailItem : IBaseExtendedEntryItem
    {
        OlBodyFormat BodyFormat { get; set; }
        /// <summary>
        /// BodyFormat and HtmlBody are settable separately, and the interface does not say how they
        /// interact.
        /// </summary>
        string HtmlBody { get; set; }
        long InternetCodepage { get; set; }
        Priority Priority { get; set; }
        bool ReadReceiptRequested { get; set; }
        string ReceivedByEntryId { get; }
        string ReceivedByName { get; }
        string ReceivedOnBehalfOfEntryId { get; }
        string ReceivedOnBehalfOfName { get; }
        string RecipientNamesBcc { get; }
        string RecipientNamesCc { get; }
        string RecipientNamesTo { get; }

        /// <summary>
        /// Compares a content id against the item's embedded content. Such ids come from
        /// IAttachment.ContentId or AddFileAttachment(filePath, contentId).
        /// </summary>
        bool IsEmbeddedContent(string contentId);
        void ClearConversationIndex();
        void ClearTaskFlag();
        IMailItem Forward();
        IMailItem Reply();
        IMailItem ReplyAll();
    }
}
