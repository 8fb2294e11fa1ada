/*
 * Enumerable collection of IAttachment. Add returns the new wrapper and takes an optional position
 * and display name, while the AddFileAttachment overloads return nothing.
 */
using Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Enums;

namespace Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Interfaces
{
    public interface IAttachments : IBaseObjectEnumerable<IAttachment>
    {
        IAttachment Add(string source, OlAttachmentType attachmentType, int? position = null, string displayName = null);
        void AddFileAttachment(string filePath);
        /// <summary>
        /// The contentId here can later be matched through IAttachment.ContentId or
        /// IMailItem.IsEmbeddedContent.
        /// </summary>
        void AddFileAttachment(string filePath, string contentId);
    }
}
