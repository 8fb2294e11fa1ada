using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.Documents.DataTransferObjects
{
    public interface IDocumentSelectDto : IDocumentDto
    {
        long FileSize { get; set; }
        int? PrimaryTableId { get; set; }
        int? PrimaryRecordId { get; set; }
        string CategoryName { get; set; }
        int? CategoryColour { get; set; }
        /// <summary>
        /// Main and minor link counts are returned separately.
        /// </summary>
        int MainLinkCount { get; set; }
        int MinorLinkCount { get; set; }
        int? CheckedOutUserId { get; set; }
        DateTime? CheckedOutDateTime { get; set; }
        string CheckedOutUserFirstName { get; set; }
        string CheckedOutUserLastName { get; set; }
        string CheckedOutMachineName { get; set; }
        string CheckedOutLocalFilePath { get; set; }
        int DocumentRecordLinkId { get; set; }
        bool IsPrimary { get; set; }
        byte? CompressionVersion { get; set; }
        byte? EncryptionVersion { get; set; }
        DateTime? FileDateTime { get; set; }
        byte[] FileHeader { get; set; }
        byte[] FileContent { get; set; }
        string SearchText { get; set; }
        string ReadingText { get; set; }
        int RecordType { get; set; }
        /// <summary>
        /// RowNumber and RecordCount carry paging: the row's position and the total row count.
        /// </summary>
        int RowNumber { get; set; }
        int RecordCount { get; set; }
    }
}
