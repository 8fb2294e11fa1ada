using System.Collections.Generic;
using Ixledor.Common.Lib.Enums.Email;

namespace Ixledor.Integrations.Microsoft.Outlook.Interfaces.BusinessObjects
{
    /// <summary>
    /// An Outlook item read into memory: subject, body, entry id and attachments.
    /// </summary>
    public interface IBaseOutlookObject
    {
        IList<IOutlookAttachment> Attachments { get; }
        EmailBodyFormat BodyFormat { get; set; }
        string EntryId { get; set; }
        string HtmlBody { get; set; }
        string Subject { get; set; }
    }
}
