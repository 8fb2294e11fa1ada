using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.Documents.DataTransferObjects
{
    public interface IDocumentRecordLinkSelectDto : ICommonDataTransferObject
    {
            int DocumentId { get; set; }
        int TableId { get; set; }
        int RecordId { get; set; }
        /// <summary>
        /// Marks the link to the document's primary record.
        /// </summary>
        bool IsPrimary { get; set; }
        string DocumentName { get; set; }
        int? DocumentFileId { get; set; }
        string DocumentFileName { get; set; }
        /// <summary>
        /// The LinkedPerson name parts are separate so callers can format the full name.
        /// </summary>
        string LinkedPersonTitle { get; set; }
        string LinkedPersonFirstName { get; set; }
        string LinkedPersonMiddleName { get; set; }
        string LinkedPersonLastName { get; set; }
        string CompanyName { get; set; }
        string JobTitle { get; set; }
        long? FileSize { get; set; }
        int? PermissionGroupId { get; set; }
}
}
