/*
 * Wraps an Outlook post COM object. Its received time and its conversation-index clearing are
 * passed straight to the underlying object.
 */
using Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Classes;
using Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Interfaces;
using System;

namespace Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Classes
{
    public class PostItem : BaseBasicEntryItem, IPostItem
    {
        internal PostItem(object comObject, IApplication application) : base(comObject, application)
        {
        }

        /// <summary>
        /// Read from the COM object on every access; nothing is cached.
        /// </summary>
        public DateTime ReceivedTime => ComObject.ReceivedTime;

        public void ClearConversationIndex()
        {
            ComObject.ClearConversationIndex();
        }
    }
}
