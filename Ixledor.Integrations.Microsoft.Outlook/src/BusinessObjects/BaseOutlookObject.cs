/*
 * Holds the properties shared by Outlook items: subject, plain and HTML bodies, timestamps, an
 * entry id and a list of attachments. The attachment list is created on first read, and
 * attachments are added as file paths, optionally with a content id.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Ixledor.Common.Lib.Enums.Email;
using Ixledor.Integrations.Microsoft.Outlook.Interfaces.BusinessObjects;

namespace Ixledor.Integrations.Microsoft.Outlook.BusinessObjects
{
    public class BaseOutlookObject : IBaseOutlookObject
    {
        private IList<IOutlookAttachment> _attachments;

        /// <summary>
        /// Created on first access, so callers never get null here; HasAttachments reads the field
        /// directly and so never creates the list.
        /// </summary>
        public IList<IOutlookAttachment> Attachments => _attachments ??= new List<IOutlookAttachment>();

        /// <summary>
        /// Text up to the first CR or LF, trimmed, or null for null or empty text; for "Hi
        /// \r\nmore" the result is "Hi".
        /// </summary>
        public string BodyFirstLine
        {
            get
            {
                if (string.IsNullOrEmpty(BodyPlainText))
                {
                    return null;
                }
                else
                {
                    var result = BodyPlainText;
                    var index = result.IndexOfAny(new[] { '\r', '\n' });

                    if (index > 0)
                    {
                        result = result.Substring(0, index);
                    }

                    return result.Trim();
                }
            }
        }

        public EmailBodyFormat BodyFormat { get; set; }

        public string BodyPlainText { get; internal set; }

        public DateTime CreatedDateTime { get; set; }

        public string EntryId { get; set; }

        /// <summary>
        /// Counts only attachments whose IsEmbeddedContent is exactly false; true and null do not
        /// count, and a list never read gives false.
        /// </summary>
        public bool HasAttachments => _attachments?.Any(i => i.IsEmbeddedContent == false) ?? false;

        public string HtmlBody { get; set; }

        public DateTime ModifiedDateTime { get; set; }

        public string Subject { get; set; }

        /// <summary>
        /// Always returns true; the new attachment's FileName is derived from the path by the
        /// FilePath setter.
        /// </summary>
        public bool AddAttachment(string filePath)
        {
            Attachments.Add(new OutlookAttachment { FilePath = filePath });

            return true;
        }

        public bool AddAttachment(string filePath, string contentId)
        {
            Attachments.Add(new OutlookAttachment { ContentId = contentId, FilePath = filePath });

            return true;
        }
    }
}
