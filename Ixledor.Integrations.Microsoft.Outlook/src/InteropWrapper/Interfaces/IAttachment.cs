/*
 * Describes one attachment's metadata on top of the property-accessor and lifetime members. Its
 * content is read into memory with ReadAllBytes or written to a path with SaveAsFile.
 */
using Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Enums;

namespace Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Interfaces
{
    public interface IAttachment : IBaseObjectPropertyAccessor
    {
        string ContentId { get; set; }
        string DisplayName { get; set; }
        string FileName { get; }
        string PathName { get; }
        int Size { get; }
        OlAttachmentType Type { get; }

        byte[] ReadAllBytes();
        void SaveAsFile(string path);
    }
}
