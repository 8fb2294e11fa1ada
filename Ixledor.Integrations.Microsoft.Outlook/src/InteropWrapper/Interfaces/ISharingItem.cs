/*
 * Sharing message contract that parallels IMailItem's body, codepage, receipt and recipient-name
 * members. Its Priority-typed member is named Importance, and Forward, Reply and ReplyAll return
 * ISharingItem rather than IMailItem.
 */
using Ixledor.Common.Lib.Enums;
using Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Enums;

namespace Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Interfaces
{
    public interface ISharingItem : IBaseExtendedEntryItem
    {
        OlBodyFormat BodyFormat { get; set; }
        string HtmlBody { get; set; }
        Priority Importance { get; set; }
        long InternetCodepage { get; set; }
        bool ReadReceiptRequested { get; set; }
        string RecipientNamesBcc { get; }
        string RecipientNamesCc { get; }
        string RecipientNamesTo { get; }

        void ClearConversationIndex();
        void ClearTaskFlag();
        ISharingItem Forward();
        ISharingItem Reply();
        ISharingItem ReplyAll();
    }
}
