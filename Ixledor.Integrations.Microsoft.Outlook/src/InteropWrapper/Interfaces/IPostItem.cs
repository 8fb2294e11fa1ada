/*
 * Post item contract. It adds ReceivedTime and ClearConversationIndex to IBaseBasicEntryItem.
 */
using System;

namespace Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Interfaces
{
    public interface IPostItem : IBaseBasicEntryItem
    {
        DateTime ReceivedTime { get; }

        void ClearConversationIndex();
    }
}
