using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.Common.DataTransferObjects
{
    public interface ICommunicationLinkSelectDto : ICommonDataTransferObject, ICommunicationLinkDto
    {
        DateTime? ImageDateTime { get; set; }
        int? ImageDocumentFileId { get; set; }
        int? ImageDocumentId { get; set; }
        int? ImageRecordId { get; set; }
        int? ImageTableId { get; set; }
        int? ImagePermissionGroupId { get; set; }
        /// <summary>
        /// Declared with the same name as the base Content, so the derived property hides it; reads
        /// through a base reference will not see this value.
        /// </summary>
        string Content { get; set; }
        string PersonFirstName { get; set; }
        string PersonLastName { get; set; }
        string CompanyName { get; set; }
}
}
