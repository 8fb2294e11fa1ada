using System;

namespace Ixledor.Dramevio.Interfaces.Documents.BusinessObjects
{
    public interface IFileAttachment
    {
        int? DocumentFileId { get; set; }
        int? DocumentId { get; set; }
        DateTime? OriginalFileDateTime { get; set; }
            byte[] FileContent { get; set; }
        string FilePath { get; set; }
        string FileName { get; set; }
}
}
