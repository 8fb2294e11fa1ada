using System;
using Ixledor.Common.Lib.Helpers;
using Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Enums;
using Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Interfaces;

namespace Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Classes
{
    public class Attachment : BaseObjectPropertyAccessor, IAttachment
    {
        public const string SchemaAttachmentContentId = "http://schemas.microsoft.com/mapi/proptag/0x3712001E";

        private string _contentId;

        internal Attachment(object comObject, IApplication application) : base(comObject, application)
        {
        }

        public string ContentId
        {
            // Caches the value after the first read. A null result is not cached, so every later
            // read asks the property accessor again.
            get { return _contentId ?? (_contentId = (string)PropertyAccessor.GetProperty(SchemaAttachmentContentId)); }
            set
            {
                // Writes the property before updating the cache, so if SetProperty throws, the
                // cached value stays as it was.
                PropertyAccessor.SetProperty(SchemaAttachmentContentId, value);
                _contentId = value;
            }
        }

        public string DisplayName { get { return ComObject.DisplayName; } set { ComObject.DisplayName = value; } }

        public string FileName { get { return ComObject.FileName; } }

        public string PathName { get { return ComObject.PathName; } }

        public int Size { get { return ComObject.Size; } }

        /// <summary>
        /// The cast does not check the value; a number with no named OlAttachmentType member passes
        /// through unchanged.
        /// </summary>
        public OlAttachmentType Type { get { return (OlAttachmentType)ComObject.Type; } }

        /// <summary>
        /// Returns the buffer of the file represented by this attachment.  
        /// NOTE: If the attachment is embedded in an e-mail, then this will have to write the attachment file to a temporary directory first.  Not a biggie.
        /// </summary>
        public byte[] ReadAllBytes()
        {
            return FileIoHelper.GetBytesFromFile(SaveAsFile);
        }

        public void SaveAsFile(string path)
        {
            ComObject.SaveAsFile(path);
        }
    }
}
