using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.Documents.DataTransferObjects
{
    public interface IDocumentRecordLinkSelectDto : IDocumentRecordLinkDto
    {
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
