namespace Ixledor.Integrations.Microsoft.Outlook.Interfaces.BusinessObjects
{
    /// <summary>
    /// An attachment kept as a file path; embedded content is told apart from real attachments.
    /// </summary>
    public interface IOutlookAttachment
    {
        string ContentId { get; set; }
        string FileName { get; }
        string FilePath { get; }
        bool? IsEmbeddedContent { get; }
    }
}
