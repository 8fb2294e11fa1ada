/*
 * Saves Outlook attachments into a folder under names that do not overwrite existing files. The
 * name-based overload finds the attachment and hands it to the single-attachment overload, which
 * asks GetNextFileName for a free path before saving.
 */
using System;
using System.IO;
using Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Interfaces;

namespace Ixledor.Integrations.Microsoft.Outlook.Helpers
{
    public static class AttachmentHelper
    {
        public static string ExtractAttachment(IAttachments attachments, string fileName, string folder)
        {
            foreach (IAttachment attachment in attachments)
            {
                // Case-insensitive match under the current culture; the first match wins, and null
                // is returned when none matches.
                if (string.Equals(attachment.FileName, fileName, StringComparison.CurrentCultureIgnoreCase))
                {
                    return ExtractAttachment(attachment, folder);
                }
            }

            return null;
        }

        public static string ExtractAttachment(IAttachment attachment, string folder)
        {
            var filePath = GetNextFileName(folder, attachment.FileName);
            attachment.SaveAsFile(filePath);

            return filePath;
        }

        public static string GetNextFileName(string dir, string fileName)
        {
            if (!Directory.Exists(dir))
            {
                return null;
            }

            fileName = Path.GetFileName(fileName);

            var testFileName = fileName;

            // Tries the plain name, then $0name, $1name and so on; with report.pdf and
            // $0report.pdf taken, the result is $1report.pdf.
            for (var index = 0; File.Exists(Path.Combine(dir, testFileName)); index++)
            {
                testFileName = "$" + index + fileName;
            }

            return Path.Combine(dir, testFileName);
        }
    }
}
