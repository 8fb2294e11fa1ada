using Ixledor.Common.Interfaces.DataTransferObjects;
using Ixledor.Dramevio.Lib.Common;
using System;

namespace Ixledor.Dramevio.Interfaces.Documents.DataTransferObjects
{
    public interface IDocumentFileDto : ICommonDataTransferObject
    {
        byte[] FileContent { get; set; }
        byte[] FileHeader { get; set; }
        int DocumentId { get; set; }
        byte? CompressionVersion { get; set; }
        byte? EncryptionVersion { get; set; }
        DateTime FileDateTime { get; set; }
        long FileSize { get; set; }
        string ReadingText { get; set; }
        /// <summary>
        /// SaveDocument fills either SearchText or ReadingText from the extracted text, never both.
        /// </summary>
        string SearchText { get; set; }
        bool IsDefault { get; set; }
        DramevioTableId TableId { get; set; }
        int? RecordId { get; set; }
    }
}
