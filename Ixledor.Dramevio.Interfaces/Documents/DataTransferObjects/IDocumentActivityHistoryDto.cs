using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.Documents.DataTransferObjects
{
    public interface IDocumentActivityHistoryDto : ICommonDataTransferObject
    {
        int DocumentId { get; set; }
        int ActivityType { get; set; }
        string Details { get; set; }
        string MachineName { get; set; }
        string LocalFilePath { get; set; }
        int? DocumentFileId { get; set; }
    }
}
