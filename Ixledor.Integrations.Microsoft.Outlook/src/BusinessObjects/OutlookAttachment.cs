/*
 * Describes one attachment by file path, a file name derived from it, an optional content id, an
 * index and an embedded flag.
 */
using System.IO;
using Ixledor.Integrations.Microsoft.Outlook.Interfaces.BusinessObjects;

namespace Ixledor.Integrations.Microsoft.Outlook.BusinessObjects
{
    public class OutlookAttachment : IOutlookAttachment
    {
        private string _filePath;

        public string ContentId { get; set; }

        public string FileName { get; internal set; }

        public string FilePath
        {
            get => _filePath;
            // Sets FileName to the path's last segment, so C:\tmp\a.pdf gives a.pdf; a null or
            // empty path leaves FileName as it was.
            internal set
            {
                _filePath = value;

                if (!string.IsNullOrEmpty(_filePath))
                {
                    FileName = Path.GetFileName(FilePath);
                }
            }
        }

        public int? Index { get; internal set; }

        public bool? IsEmbeddedContent { get; internal set; }
    }
}
